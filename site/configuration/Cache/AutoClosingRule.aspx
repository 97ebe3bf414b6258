<%@ Page Language="C#" Inherits="ASP.configuration_cache_autoclosingrule_aspx" ClassName="configuration_cache_autoclosingrule_view" %>
