<%@ Page Language="C#" AutoEventWireup="false" Inherits="js_helpdesk_master_js_aspx" %>
