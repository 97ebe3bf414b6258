<%@ Page Language="C#" Inherits="Cache_HDReport" %>
