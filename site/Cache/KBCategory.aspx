<%@ Page Language="C#" Inherits="Cache_KBCategory" %>
