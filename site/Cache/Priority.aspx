<%@ Page Language="C#" Inherits="Cache_Priority" %>
