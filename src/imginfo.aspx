<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.imginfo" %>
<%@ Register TagPrefix="uc" TagName="top" Src="~/usercontrol/top.ascx" %>
<%@ Register TagPrefix="uc" TagName="left" Src="~/usercontrol/left.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/usercontrol/bottom.ascx" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%: anli.C_com %>_<%: webc.gonsiname %></title></head>
<body>
<uc:top ID="top1" runat="server" />
<h3><%: leftname %></h3>
<ul><% foreach (var c in list) { %><li><a href="/<%: c.P_jianpin %>/"><%: c.Pclassname %></a></li><% } %></ul>
<uc:left ID="left1" runat="server" />
<div>当前位置：<a href="/">首页</a> &gt; <%: classname %></div>
<h1><%: anli.C_com %></h1>
<p>发布时间：<%: anli.C_addtime %> 浏览：<%: anli.C_lookcount %></p>
<ul class="photo"><%= photoliststr %></ul>
<div><%= anli.Content %></div>
<p>好评 <%: good %>% 差评 <%: bad %>%</p>
<h3>相关推荐</h3>
<ul><% foreach (var c in tuijian) { %><li><a href="<%: infourl(c) %>"><%: c.C_com %></a></li><% } %></ul>
<uc:bottom ID="bottom1" runat="server" />
</body>
</html>
