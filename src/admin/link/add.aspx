<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.link.add" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加链接</title></head>
<body>
<h2>添加链接</h2>
<form method="post" enctype="multipart/form-data">
<p>名称 <input name="name" /></p>
<p>网址 <input name="website" value="http://" /></p>
<p>类型 <input name="type" value="0" /></p>
<p>图片 <input type="file" name="pic" /> 尺寸 <%: linkpic %></p>
<p><input type="submit" value="保存" /></p>
</form>
</body>
</html>
