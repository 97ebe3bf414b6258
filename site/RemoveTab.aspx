<%@ Page Language="C#" Inherits="RemoveTab" %>
