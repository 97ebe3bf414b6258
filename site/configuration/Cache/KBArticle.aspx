<%@ Page Language="C#" Inherits="ASP.configuration_cache_kbarticle_aspx" ClassName="configuration_cache_kbarticle_view" %>
