<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.webimg.editfouces" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改焦点图</title></head>
<body>
<h2>修改焦点图</h2>
<form method="post" enctype="multipart/form-data">
<input type="hidden" name="id" value="<%: fou.ID %>" />
<p>名称 <input name="fname" value="<%: fou.fname %>" /></p>
<p>链接 <input name="flink" value="<%: fou.flink %>" /></p>
<p>类型 <input name="ftype" value="<%: fou.ftype %>" /></p>
<p>图片 <img src="<%: fou.fimg %>" height="40" alt="" /> <input type="file" name="fimg" /> 尺寸 <%: foucespic %></p>
<p><input type="submit" value="保存" /></p>
</form>
</body>
</html>
