<%@ Page Language="C#" AutoEventWireup="false" Inherits="js_jquery_ui_datepicker_variable_js_aspx" %>
