<%@ Page Title="" Language="C#" MasterPageFile="~/Cache/Cache.master" AutoEventWireup="true" CodeFile="AutoClosingRule.ascx.cs" Inherits="Cache_AutoClosingRule" EnableViewState="false" %>
<%@ Import Namespace="LS.Controllers" %>

<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" Runat="Server">
    <%
        int id = int.Parse(Request["id"] ?? "0");

        var items = AutomaticClosingRuleController.GetClonedCachedAutomaticClosingRules();
        if(id == 0)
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
