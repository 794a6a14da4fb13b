<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.news.newclass" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>新闻分类</title></head>
<body>
<h2>新闻分类</h2>
<p><a href="addnewclass.aspx">添加分类</a></p>
<form method="get">上级 <select name="cid"><option value="">全部</option><% foreach (ListItem i in allItems) { %><option value="<%: i.Value %>"><%: i.Text %></option><% } %></select> 关键字 <input name="key" value="<%: Request["key"] %>" /> <input type="submit" value="搜索" /></form>
<table border="1" cellspacing="0" cellpadding="4">
<tr><th>ID</th><th>名称</th><th>排序</th><th>时间</th><th>操作</th></tr>
<% foreach (var x in list) { %><tr><td><%: x.ID %></td><td><%= x.Pclassname %></td><td><%: x.p_sort %></td><td><%: x.Paddtime %></td><td><a href="addnewclass.aspx?id=<%: x.ID %>">修改</a></td></tr><% } %>
</table>
</body>
</html>
