<%@ Page Language="C#" Inherits="ASP.configuration_cache_agent_aspx" ClassName="configuration_cache_agent_view" %>
