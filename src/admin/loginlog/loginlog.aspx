<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.loginlog.loginlog" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>登录日志</title></head>
<body>
<h2>登录日志</h2>
<form method="get">关键字 <input name="key" value="<%: Request["key"] %>" /> <input type="submit" value="搜索" /></form>
<table border="1" cellspacing="0" cellpadding="4">
<tr><th>ID</th><th>用户名</th><th>登录IP</th><th>登录时间</th></tr>
<% foreach (var x in list) { %><tr><td><%: x.ID %></td><td><%: x.Loginname %></td><td><%: x.Loginip %></td><td><%: x.Logintime %></td></tr><% } %>
</table>
<%= PageStr %>
</body>
</html>
