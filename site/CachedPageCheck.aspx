<%@ Page Language="C#" Inherits="CachedPageCheck" %>
