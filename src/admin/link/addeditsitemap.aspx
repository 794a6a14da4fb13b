<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.link.addeditsitemap" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>网站地图</title></head>
<body>
<h2>网站地图</h2>
<form method="post">
<input type="hidden" name="id" value="<%: link.Id %>" />
<p>名称 <input name="name" value="<%: link.name %>" /></p>
<p>网址 <input name="website" value="<%: link.website %>" /></p>
<p><input type="submit" value="保存" /></p>
</form>
</body>
</html>
