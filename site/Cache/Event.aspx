<%@ Page Language="C#" Inherits="Cache_Event" %>
