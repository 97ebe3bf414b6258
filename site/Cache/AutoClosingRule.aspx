<%@ Page Language="C#" Inherits="Cache_AutoClosingRule" %>
