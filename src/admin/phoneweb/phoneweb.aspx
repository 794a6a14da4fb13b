<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.phoneweb.phoneweb" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>手机网站</title></head>
<body>
<h2>手机网站</h2>
<p>手机网站状态: <%: web.P_state == "1" ? "开启" : web.P_state == "0" ? "关闭" : web.P_state %></p>
</body>
</html>
