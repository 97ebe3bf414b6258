<%@ Page Title="" Language="C#" MasterPageFile="~/Cache/Cache.master" AutoEventWireup="true" CodeFile="Event.aspx.cs" Inherits="Cache_Event" EnableViewState="false" %>
<%@ Import Namespace="LS.Controllers.Helpdesk" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <%
        var id = int.Parse(Request["id"] ?? "0");
        var all = EventController.GetClonedCachedEvents();

        if (id == 0)
        {
            foreach (var o in all.Values)
            {
                Response.Write(HttpUtility.HtmlEncode(o).Replace("\n", "</br>"));
                Response.Write("__________________________________");
                Response.Write("</br></br>");
            }
            return;
        }
        else if (all.ContainsKey(id))
        {
            Response.Write(HttpUtility.HtmlEncode(all[id]).Replace("\n", "</br>"));
            return;
        }
        Response.Write("Item not found");
    %>
</asp:Content>
