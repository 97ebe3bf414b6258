<%@ Page Language="C#" Inherits="Asset_Summary_SshVolumes" EnableViewState="false" %>
