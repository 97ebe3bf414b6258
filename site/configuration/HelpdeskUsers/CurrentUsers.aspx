<%@ Page Language="C#" Inherits="configuration_HelpdeskUsers_CurrentUsers" %>
