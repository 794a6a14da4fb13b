<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.link.Sitemap" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>网站地图</title></head>
<body>
<h2>网站地图</h2>
<p>伪静态规则 yi: <%= state == 1 ? "已开启" : "未开启" %></p>
<p><a href="addeditsitemap.aspx">添加网站地图</a></p>
</body>
</html>
