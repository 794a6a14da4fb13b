<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.other.Areaweb" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>地区网站</title></head>
<body>
<h2>地区网站</h2>
<p><a href="weblist.aspx">网站列表</a></p>
</body>
</html>
