<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.news.list" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>新闻列表</title></head>
<body>
<h2>新闻列表</h2>
<p><a href="addnews.aspx">添加新闻</a></p>
<form method="get">分类 <select name="cid"><option value="">全部</option><% foreach (var c in classlist) { %><option value="<%: c.ID %>"><%: c.Pclassname %></option><% } %></select> 关键字 <input name="key" value="<%: Request["key"] %>" /> <input type="submit" value="搜索" /></form>
<table border="1" cellspacing="0" cellpadding="4">
<tr><th>ID</th><th>标题</th><th>分类</th><th>时间</th><th>浏览</th><th>操作</th></tr>
<% foreach (var x in listnew) { %><tr><td><%: x.Id %></td><td><%: x.Title %></td><td><%: getclassnamebyid(x.NewsClass) %></td><td><%: x.addtime %></td><td><%: x.llcount %></td><td><a href="addnews.aspx?id=<%: x.Id %>">修改</a></td></tr><% } %>
</table>
<%= PageStr %>
</body>
</html>
