<%@ Page Language="C#" Inherits="configuration_Cache_Event" %>
