<%@ Control Language="C#" AutoEventWireup="true" Inherits="velvonix.usercontrol.bottom" %>
<div class="bottom">Copyright &copy; <%: webc.gonsiname %> <%: webc.W_webinte %></div>
