<%@ Page Language="C#" Inherits="ASP.configuration_cache_emailtemplate_aspx" ClassName="configuration_cache_emailtemplate_view" %>
