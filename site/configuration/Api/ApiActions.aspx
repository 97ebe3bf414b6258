<%@ Page Language="C#" Inherits="configuration_Api_ApiActions" %>
