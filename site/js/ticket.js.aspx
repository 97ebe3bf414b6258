<%@ Page Language="C#" AutoEventWireup="false" Inherits="js_ticket_js_aspx" %>
