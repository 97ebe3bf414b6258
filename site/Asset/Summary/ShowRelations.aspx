<%@ Page Language="C#" Inherits="Asset_Summary_ShowRelations" EnableViewState="false" %>
