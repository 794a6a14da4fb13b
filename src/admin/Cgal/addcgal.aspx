<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.Cgal.addcgal" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加产品</title></head>
<body>
<h2>添加产品</h2>
<form method="post">
<p>标题 <input name="C_com" /></p>
<p>分类 <select name="classnum"><% foreach (ListItem i in allItems) { %><option value="<%: i.Value %>"><%: i.Text %></option><% } %></select></p>
<p>图片 <input name="Cimg" /></p>
<p>标签 <% foreach (var t in taglist) { %><label><input type="checkbox" name="tag" value="<%: t.Pclassname %>" /><%: t.Pclassname %></label> <% } %></p>
<p>内容<br /><textarea name="Content" rows="10" cols="80"></textarea></p>
<p><input type="submit" value="保存" /></p>
</form>
</body>
</html>
