<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.webimg.addimg" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加焦点图</title></head>
<body>
<h2>添加焦点图</h2>
<form method="post" enctype="multipart/form-data">
<p>名称 <input name="fname" /></p>
<p>链接 <input name="flink" /></p>
<p>类型 <input name="ftype" value="0" /></p>
<p>图片 <input type="file" name="fimg" /> 尺寸 <%: foucespic %></p>
<p><input type="submit" value="保存" /></p>
</form>
</body>
</html>
