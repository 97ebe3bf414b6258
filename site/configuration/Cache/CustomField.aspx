<%@ Page Language="C#" Inherits="ASP.configuration_cache_customfield_aspx" ClassName="configuration_cache_customfield_view" %>
