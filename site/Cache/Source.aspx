<%@ Page Language="C#" Inherits="Cache_Source" %>
