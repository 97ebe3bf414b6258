<%@ Page Language="C#" Inherits="det" %>
