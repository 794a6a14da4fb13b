<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.list" %>
<%@ Register TagPrefix="uc" TagName="top" Src="~/usercontrol/top.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="~/usercontrol/left.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/usercontrol/bottom.ascx" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%: title %></title><meta name="description" content="<%: description %>" /><meta name="keywords" content="<%: keywords %>" /></head>
<body>
<uc:top ID="top1" runat="server" />
<h3><%: leftname %></h3>
<ul><% foreach (var c in classlist) { %><li><a href="/<%: c.P_jianpin %>/"><%: c.Pclassname %></a></li><% } %></ul>
<uc:left ID="left1" runat="server" />
<div>当前位置：<a href="/">首页</a> &gt; <%= rightname %></div>
<% if (listpros != null) { %>
<ul><% foreach (var c in listpros) { %><li><a href="<%: infourl(c) %>"><img src="<%: GetHtmlImageUrlList(c) %>" alt="" /><%: c.C_com %></a> <%: c.C_addtime %></li><% } %></ul>
<%= PageStr %>
<% } %>
<uc:bottom ID="bottom1" runat="server" />
</body>
</html>
