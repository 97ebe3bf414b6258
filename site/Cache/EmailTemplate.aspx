<%@ Page Language="C#" Inherits="Cache_EmailTemplate" %>
