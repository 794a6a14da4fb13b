<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.other.weblist" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>网站列表</title></head>
<body>
<h2>网站列表</h2>
<table border="1" cellspacing="0" cellpadding="4">
<tr><th>网站名称</th><th>网址</th></tr>
<% foreach (System.Data.DataRow r in dt.Rows) { %><tr><td><%: r["webname"] %></td><td><a href="<%: r["url"] %>"><%: r["url"] %></a></td></tr><% } %>
</table>
</body>
</html>
