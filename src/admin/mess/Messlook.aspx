<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.mess.Messlook" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>查看留言</title></head>
<body>
<h2>查看留言</h2>
<table border="1" cellspacing="0" cellpadding="4">
<tr><th>姓名</th><td><%: ms.M_Name %></td></tr>
<tr><th>类型</th><td><%: ms.M_type == 1 ? "订单" : "留言" %></td></tr>
<tr><th>时间</th><td><%: ms.M_addtime %></td></tr>
<tr><th>内容</th><td><%: ms.M_text %></td></tr>
</table>
</body>
</html>
