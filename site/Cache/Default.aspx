<%@ Page Language="C#" Inherits="Cache_Default" %>
