<%@ Page Language="C#" Inherits="Asset_Summary_Diskspace" EnableViewState="false" %>
