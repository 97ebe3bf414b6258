<%@ Page Language="C#" Inherits="configuration_HelpdeskSetup_ShowDays" %>
