<%@ Page Language="C#" AutoEventWireup="false" MasterPageFile="~/helpdesk/helpdesk.master" Inherits="System.Web.UI.Page" Title="Helpdesk" %>
<%-- An example page in the helpdesk frame (~/helpdesk/helpdesk.master): ?tid=N shows ticket N, else the ticket list of filter tab ?fid. --%>
<asp:Content ContentPlaceHolderID="helpdeskcontent" runat="server"><table id="ticketstable"></table></asp:Content>
