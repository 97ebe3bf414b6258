<%@ Page Language="C#" Inherits="Cache_EventType" %>
