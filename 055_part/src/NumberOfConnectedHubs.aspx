<%@ Page Language="C#" AutoEventWireup="true" CodeFile="NumberOfConnectedHubs.aspx.cs" Inherits="Widgets_NumberOfConnectedHubs" EnableViewState="false" %><% Response.CacheControl = "no-cache"; Response.AddHeader("Pragma", "no-cache"); Response.Expires = -1; %>
<style type="text/css">
    #container<%= TabControlID %> {
        width: 100%;
        padding: 30px 0;
        text-align: center;
    }
    #container<%= TabControlID %> a.numberLink {
        color: light-dark(#333333, var(--global-white-100));
        text-decoration: none;
    }
    #container<%= TabControlID %> a.numberLink:hover {
        color: #FF6600;
    }

    #container<%= TabControlID %> span.value {
        font-size: 30px;
    }
    #container<%= TabControlID %> span.title {
        font-size: 16px;
    }
</style>

<form id="WidgetForm" runat="server" target="frmwidget">
    <div id="container<%= TabControlID %>">
        <a class="numberLink" href="<%= LS.General.PathPrefix() %>Configuration/HubLinkOverview/">
            <div>
                <span class="value"><b><%: Count %></b></span>
                <br class="clear"/><br />
                <span class="title"><%: Text %></span>
            </div>
        </a>
    </div>
</form>
<%= AutoRefresh(60) %>
