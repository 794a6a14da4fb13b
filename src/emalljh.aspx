<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.emalljh" %>
