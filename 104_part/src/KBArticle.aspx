<%@ Page Language="C#" AutoEventWireup="true" CodeFile="KBArticle.aspx.cs" Inherits="Knowledgebase_KBArticle" EnableViewState="false" %>
<%@ Import Namespace="System.Linq" %>
<%@ Import Namespace="LS.Models.Helpdesk" %>

<div id="kbmess">
    <%= kbData.Values.First().GetMessageTranslation(null) %>
</div>
