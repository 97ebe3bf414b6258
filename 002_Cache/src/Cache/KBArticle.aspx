<%@ Page Language="C#" MasterPageFile="Cache.master" AutoEventWireup="true" CodeFile="KBArticle.ascx.cs" Inherits="Cache_KBArticle" EnableViewState="false" %>
<%@ Import Namespace="LS.Controllers.Helpdesk" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <%
        int id = int.Parse(Request["id"] ?? "0");

        var items = KBArticleController.GetClonedCachedArticles();
        if (id == 0)
        {
            foreach (var i in items.Values)
            {
                Response.Write(HttpUtility.HtmlEncode(i).Replace("\n", "</br>"));
                Response.Write("__________________________________");
                Response.Write("</br></br>");
            }
        }
        else
        {
            if (items.ContainsKey(id))
            {
                Response.Write(HttpUtility.HtmlEncode(items[id]).Replace("\n", "</br>"));
            }
            else
                Response.Write("Item not found");
        }
    %>
</asp:Content>
