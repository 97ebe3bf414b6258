<%@ Page Language="C#" AutoEventWireup="false" MasterPageFile="~/helpdesk/helpdesk.master" Inherits="System.Web.UI.Page" Title="Helpdesk" %>
<%-- An example page in the helpdesk frame (~/helpdesk/helpdesk.master): ?tid=N shows ticket N with the ticket script, else the
     ticket list of filter tab ?fid with the ticket list script. It sets what those scripts read from the ticket screens that
     host them: Isetpersonal (whether this agent just made the ticket personal), titlealign (aligns the screen's title bar;
     this page has none), removeTicketNotification (drops a ticket's notification; this page shows none),
     Visibility (the page visibility library), the form token field and, for a ticket, the ticket's id,
     state, whether the user is an agent and sendstatus (the flag shown by the last-updated time; '1' none), which the ticket
     menus read, and the note box txtmail, whose editor the ticket script reads when it polls for new notes. --%>
<asp:Content ContentPlaceHolderID="helpdeskcontent" runat="server"><table id="ticketstable"></table><%= LS.General.GetCsrfHtml() %>
    <script type="text/javascript">
        var Isetpersonal = false;
        function titlealign() { }
        function removeTicketNotification(ids) { }
    </script>
    <script type="text/javascript" src="<%= LS.General.PathPrefix() %>js/visibility.core.js"></script>
    <script type="text/javascript" src="<%= LS.General.PathPrefix() %>js/moment.min.js"></script>
    <script type="text/javascript" src="<%= LS.General.PathPrefix() %>js/jquery.TabWindowVisibilityManager.js"></script>
    <% LS.User user = LS.User.Current();
       if (Request["tid"] != null) { %>
    <script type="text/javascript">
        window.ticketid = '<%= int.Parse(Request["tid"]) %>';
        window.ticketstateid = '<%= LS.DB.ExecuteScalar("SELECT ticketstateid FROM htblticket WHERE ticketid = @id", LS.DB.NewDBParameter("@id", int.Parse(Request["tid"]))) %>';
        window.isagent = <%= user.IsAgent() ? "true" : "false" %>;
        var sendstatus = '1';
    </script>
    <script type="text/javascript" src="<%= LS.General.PathPrefix() %>js/ticket.js.aspx?access=1&amp;tid=<%= int.Parse(Request["tid"]) %>"></script>
    <% } else { %>
    <script type="text/javascript" src="<%= LS.General.PathPrefix() %>js/Tickets.js.aspx?aa=<%= user.IsInRole(LS.Enums.Permission.Administrator) ? 1 : 0 %>&amp;agent=<%= user.IsAgent() ? 1 : 0 %>&amp;otheragentstates=<%= user.IsInRole(LS.Enums.Permission.TicketChangeTicketsOfOtherAgents) ? 0 : 1 %>"></script>
    <% } %>
</asp:Content>
