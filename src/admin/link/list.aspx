<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.link.list" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>友情链接</title></head>
<body>
<h2>友情链接</h2>
<p><a href="add.aspx">添加链接</a></p>
<form method="get">关键字 <input name="key" value="<%: Request["key"] %>" /> <input type="submit" value="搜索" /></form>
<table border="1" cellspacing="0" cellpadding="4">
<tr><th>ID</th><th>名称</th><th>网址</th><th>类型</th><th>操作</th></tr>
<% foreach (var x in list1) { %><tr><td><%: x.Id %></td><td><%: x.name %></td><td><%: x.website %></td><td><%: x.type %></td><td><a href="editlink.aspx?id=<%: x.Id %>">修改</a></td></tr><% } %>
</table>
<%= PageStr %>
</body>
</html>
