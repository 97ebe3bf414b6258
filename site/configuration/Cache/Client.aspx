<%@ Page Language="C#" Inherits="ASP.configuration_cache_client_aspx" ClassName="configuration_cache_client_view" %>
