<%@ Page Language="C#" Inherits="Cache_KBArticle" %>
