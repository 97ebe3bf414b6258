<%@ Page Language="C#" Inherits="ASP.configuration_cache_eventtype_aspx" ClassName="configuration_cache_eventtype_view" %>
