<%@ Page Language="C#" MasterPageFile="Cache.master" AutoEventWireup="true" CodeFile="Priority.aspx.cs" Inherits="Cache_Priority" EnableViewState="false" %>
<%@ Import Namespace="LS.Controllers.Helpdesk" %>
<asp:Content ID="BodyContent" ContentPlaceHolderID="ContentPlaceHolder1" runat="Server">
    <%
        var id = int.Parse(Request["id"] ?? "0");
        var all = PriorityController.GetClonedCachedPriorities();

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
