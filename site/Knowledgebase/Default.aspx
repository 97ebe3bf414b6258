<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/helpdesk/helpdesk.master" Inherits="Knowledgebase_Knowledgebase_Default" Title="Knowledge base" %>
<%@ Import Namespace="System.Linq" %>
<%-- The knowledge base's start page: each category with its up to maxkbarticles last changed articles, linking to KBArticle.aspx. --%>
<asp:Content ContentPlaceHolderID="helpdeskcontent" runat="server">
<% var articles = LS.Controllers.Helpdesk.KBArticleController.GetClonedCachedKbArticles().Values;
   foreach (var category in kbcategories.Values) { %>
    <div class="kbcategory">
        <h3><%: category.GetNameTranslation() %></h3>
        <ul>
        <% foreach (var article in articles.Where(a => a.Category.KBCatergoryID == category.KBCatergoryID).OrderByDescending(a => a.Altered).Take(maxkbarticles)) { %>
            <li><a href="<%= LS.General.PathPrefix() %>Knowledgebase/KBArticle.aspx?kbid=<%= article.KBID %>"><%: article.GetNameTranslation() %></a></li>
        <% } %>
        </ul>
    </div>
<% } %>
</asp:Content>
