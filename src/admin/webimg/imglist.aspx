<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.webimg.imglist" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>焦点图列表</title></head>
<body>
<h2>焦点图列表</h2>
<p><a href="addimg.aspx">添加焦点图</a></p>
<form method="get">关键字 <input name="key" value="<%: Request["key"] %>" /> <input type="submit" value="搜索" /></form>
<table border="1" cellspacing="0" cellpadding="4">
<tr><th>ID</th><th>名称</th><th>链接</th><th>类型</th><th>图片</th><th>操作</th></tr>
<% foreach (var x in list) { %><tr><td><%: x.ID %></td><td><%: x.fname %></td><td><%: x.flink %></td><td><%: x.ftype %></td><td><img src="<%: x.fimg %>" height="40" alt="" /></td><td><a href="editfouces.aspx?id=<%: x.ID %>">修改</a></td></tr><% } %>
</table>
<%= PageStr %>
</body>
</html>
