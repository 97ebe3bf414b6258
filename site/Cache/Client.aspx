<%@ Page Language="C#" Inherits="Cache_Client" %>
