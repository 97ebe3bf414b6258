<%@ Page Language="C#" Inherits="Asset_Aws_SummarySection" EnableViewState="false" %>
