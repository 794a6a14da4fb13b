<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix._4041" %>
<%@ Register TagPrefix="uc" TagName="top" Src="~/usercontrol/top.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/usercontrol/bottom.ascx" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>404 页面不存在</title></head>
<body>
<uc:top ID="top1" runat="server" />
<h1>404</h1>
<p>您访问的页面不存在。<a href="/">返回首页</a></p>
<uc:bottom ID="bottom1" runat="server" />
</body>
</html>
