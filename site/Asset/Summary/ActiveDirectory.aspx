<%@ Page Language="C#" Inherits="Asset_Summary_ActiveDirectory" EnableViewState="false" %>
