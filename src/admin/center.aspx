<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.center" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>后台首页</title></head>
<body>
<h2>后台首页</h2>
<table border="1" cellspacing="0" cellpadding="4">
<tr><th>网站名称</th><td><%: mode.gonsiname %></td></tr>
<tr><th>网站描述</th><td><%: mode.W_webinte %></td></tr>
<tr><th>留言邮件通知</th><td><%= mode.W_state == "0" ? "已激活" : "未激活 <a href='/emalljh.aspx' target='_blank'>激活</a>" %></td></tr>
<tr><th>上次登录时间</th><td><%: log.Logintime %></td></tr>
<tr><th>上次登录IP</th><td><%: log.Loginip %></td></tr>
</table>
</body>
</html>
