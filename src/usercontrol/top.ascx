<%@ Control Language="C#" AutoEventWireup="true" Inherits="velvonix.usercontrol.top" %>
<div class="top">
<h1><a href="/"><%: webc.gonsiname %></a></h1>
<ul class="nav"><li><a href="/">首页</a></li><% foreach (var c in nav) { %><li><a href="/<%: c.P_jianpin %>/"><%: c.Pclassname %></a></li><% } %></ul>
</div>
