<%@ Page Language="C#" Inherits="configuration_Cache_Source" %>
