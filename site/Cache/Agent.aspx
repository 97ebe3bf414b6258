<%@ Page Language="C#" Inherits="Cache_Agent" %>
