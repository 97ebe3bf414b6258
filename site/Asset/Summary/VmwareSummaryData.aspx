<%@ Page Language="C#" Inherits="Asset_Summary_VmwareSummaryData" EnableViewState="false" %>
