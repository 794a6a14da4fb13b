<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.video.videolist" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>视频管理</title></head>
<body>
<h2>视频管理</h2>
<p><a href="add.aspx">添加视频</a></p>
<form method="get">关键字 <input name="key" value="<%: Request["key"] %>" /> <input type="submit" value="搜索" /></form>
<table border="1" cellspacing="0" cellpadding="4">
<tr><th>ID</th><th>标题</th><th>地址</th><th>时间</th></tr>
<% foreach (var x in list) { %><tr><td><%: x.ID %></td><td><%: x.Videotitle %></td><td><%: x.V_url %></td><td><%: x.V_addtime %></td></tr><% } %>
</table>
<%= PageStr %>
</body>
</html>
