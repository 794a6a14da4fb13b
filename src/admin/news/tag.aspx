<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.news.tag" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>标签</title></head>
<body>
<h2>标签</h2>
<table border="1" cellspacing="0" cellpadding="4">
<tr><th>ID</th><th>名称</th><th>时间</th></tr>
<% foreach (var x in list) { %><tr><td><%: x.ID %></td><td><%: x.Pclassname %></td><td><%: x.Paddtime %></td></tr><% } %>
</table>
</body>
</html>
