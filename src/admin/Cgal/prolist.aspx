<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.Cgal.prolist" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>产品列表</title></head>
<body>
<h2>产品列表</h2>
<p><a href="addcgal.aspx">添加产品</a></p>
<form method="get">分类 <select name="cid"><option value="">全部</option><% foreach (ListItem i in allItems) { %><option value="<%: i.Value %>"><%: i.Text %></option><% } %></select> 关键字 <input name="key" value="<%: Request["key"] %>" /> <input type="submit" value="搜索" /></form>
<table border="1" cellspacing="0" cellpadding="4">
<tr><th>ID</th><th>图片</th><th>标题</th><th>分类</th><th>时间</th><th>操作</th></tr>
<% foreach (var x in list) { %><tr><td><%: x.ID %></td><td><img src="<%: getimg(x.Cimg) %>" width="60" alt="" /></td><td><%: x.C_com %></td><td><%: getnamebyid(x.classnum) %></td><td><%: x.C_addtime %></td><td><a href="editanli.aspx?id=<%: x.ID %>">修改</a></td></tr><% } %>
</table>
<%= PageStr %>
</body>
</html>
