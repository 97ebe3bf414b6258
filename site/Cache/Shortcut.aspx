<%@ Page Language="C#" Inherits="Cache_Shortcut" %>
