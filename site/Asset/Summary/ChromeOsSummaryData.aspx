<%@ Page Language="C#" Inherits="Asset_Summary_ChromeOsSummaryData" EnableViewState="false" %>
