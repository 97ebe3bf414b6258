<%@ Page Language="C#" Inherits="ASP.configuration_cache_hdreport_aspx" ClassName="configuration_cache_hdreport_view" %>
