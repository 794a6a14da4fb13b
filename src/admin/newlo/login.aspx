<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.newlo.login" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>后台登录</title></head>
<body>
<h1>后台登录</h1>
<form method="post" action="/admin/newlo/login.aspx">
<p class="msg"><%: msg %></p>
<p>用户名 <input name="username" /></p>
<p>密码 <input type="password" name="password" /></p>
<p><input type="submit" value="登录" /></p>
</form>
</body>
</html>
