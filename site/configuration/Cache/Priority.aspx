<%@ Page Language="C#" Inherits="ASP.configuration_cache_priority_aspx" ClassName="configuration_cache_priority_view" %>
