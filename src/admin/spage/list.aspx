<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.spage.list" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>单页列表</title></head>
<body>
<h2>单页列表</h2>
<form method="get">关键字 <input name="key" value="<%: Request["key"] %>" /> <input type="submit" value="搜索" /></form>
<table border="1" cellspacing="0" cellpadding="4">
<tr><th>ID</th><th>标题</th></tr>
<% foreach (var x in list1) { %><tr><td><%: x.ID %></td><td><%: x.Title %></td></tr><% } %>
</table>
<%= PageStr %>
</body>
</html>
