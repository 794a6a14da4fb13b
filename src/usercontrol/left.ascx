<%@ Control Language="C#" AutoEventWireup="true" Inherits="velvonix.usercontrol.left" %>
<div class="left">
<h3>产品分类</h3>
<ul><% foreach (var c in proclass) { %><li><a href="/<%: c.P_jianpin %>/"><%: c.Pclassname %></a></li><% } %></ul>
</div>
