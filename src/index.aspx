<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.index" %>
<%@ Register TagPrefix="uc" TagName="top" Src="~/usercontrol/top.ascx" %>
<%@ Register TagPrefix="uc" TagName="bottom" Src="~/usercontrol/bottom.ascx" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%: webc.gonsiname %></title><meta name="description" content="<%: webc.W_webinte %>" /></head>
<body>
<uc:top ID="top1" runat="server" />
<div class="focus"><% foreach (var f in foucesbomlist) { %><a href="<%: f.flink %>"><img src="<%: f.fimg %>" alt="<%: f.fname %>" /></a><% } %></div>
<h2>产品中心</h2>
<ul class="pro"><% foreach (var c in pro) { %><li><a href="<%: infourl(c) %>"><img src="<%: GetHtmlImageUrlList(c) %>" alt="" /><%: c.C_com %></a></li><% } %></ul>
<h2>成功案例</h2>
<ul class="pro"><% foreach (var c in anli) { %><li><a href="<%: infourl(c) %>"><img src="<%: GetHtmlImageUrlList(c) %>" alt="" /><%: c.C_com %></a></li><% } %></ul>
<h2>公司新闻</h2>
<ul><% foreach (var c in gongsi) { %><li><a href="<%: infourl(c) %>"><%: c.C_com %></a> <%: c.C_addtime %></li><% } %></ul>
<h2>行业新闻</h2>
<ul><% foreach (var c in hangye) { %><li><a href="<%: infourl(c) %>"><%: c.C_com %></a> <%: c.C_addtime %></li><% } %></ul>
<h2>常见问题</h2>
<ul><% foreach (var c in wenti) { %><li><a href="<%: infourl(c) %>"><%: c.C_com %></a></li><% } %></ul>
<h2>资质荣誉</h2>
<ul class="pro"><% foreach (var c in zizhi) { %><li><a href="<%: infourl(c) %>"><img src="<%: GetHtmlImageUrlList(c) %>" alt="" /><%: c.C_com %></a></li><% } %></ul>
<h2>友情链接</h2>
<ul><% foreach (var l in list) { %><li><a href="<%: l.website %>"><%: l.name %></a></li><% } %></ul>
<uc:bottom ID="bottom1" runat="server" />
</body>
</html>
