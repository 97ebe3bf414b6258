<%@ Page Language="C#" Inherits="ASP.configuration_cache_credentialmapping_aspx" ClassName="configuration_cache_credentialmapping_view" %>
