<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.link.editlink" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改链接</title></head>
<body>
<h2>修改链接</h2>
<form method="post" enctype="multipart/form-data">
<input type="hidden" name="id" value="<%: link.Id %>" />
<p>名称 <input name="name" value="<%: link.name %>" /></p>
<p>网址 <input name="website" value="<%: link.website %>" /></p>
<p>类型 <input name="type" value="<%: link.type %>" /></p>
<p>图片 <input type="file" name="pic" /> 尺寸 <%: linkpic %></p>
<p><input type="submit" value="保存" /></p>
</form>
</body>
</html>
