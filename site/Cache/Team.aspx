<%@ Page Language="C#" Inherits="Cache_Team" %>
