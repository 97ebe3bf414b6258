<%@ Page Language="C#" Inherits="Cache_CustomField" %>
