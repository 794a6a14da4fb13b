<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.mess.order" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>订单</title></head>
<body>
<h2>订单</h2>
<form method="get">关键字 <input name="key" value="<%: Request["key"] %>" /> <input type="submit" value="搜索" /></form>
<table border="1" cellspacing="0" cellpadding="4">
<tr><th>ID</th><th>姓名</th><th>内容</th><th>时间</th><th>状态</th><th>操作</th></tr>
<% foreach (var x in list) { %><tr><td><%: x.ID %></td><td><%: x.M_Name %></td><td><%: x.M_text %></td><td><%: x.M_addtime %></td><td><%: x.M_islook == 1 ? "未读" : "已读" %></td><td><a href="Messlook.aspx?id=<%: x.ID %>">查看</a></td></tr><% } %>
</table>
<%= PageStr %>
</body>
</html>
