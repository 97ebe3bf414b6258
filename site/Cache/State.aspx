<%@ Page Language="C#" Inherits="Cache_State" %>
