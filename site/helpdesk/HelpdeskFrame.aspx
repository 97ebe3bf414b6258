<%@ Page Language="C#" AutoEventWireup="false" MasterPageFile="~/helpdesk/helpdesk.master" Inherits="System.Web.UI.Page" Title="Helpdesk" %>
<%-- An example page in the helpdesk frame (~/helpdesk/helpdesk.master): ?tid=N shows ticket N with the ticket script, else the
     ticket list of filter tab ?fid with the ticket list script. It sets what those scripts read from the ticket screens that
     host them: Isetpersonal (whether this agent just made the ticket personal), titlealign (aligns the screen's title bar;
     this page has none), removeTicketNotification (drops a ticket's notification; this page shows none),
     Visibility (the page visibility library), the form token field and, for a ticket, the ticket's id,
     state, whether the user is an agent and sendstatus (the flag shown by the last-updated time; '1' none), which the ticket
     menus read, and the note box txtmail, whose editor the ticket script reads when it polls for new notes. For the list: the
     columns picked (customfieldsshown, none: the default ones), the tab shown (filtertabid), search highlighting (HIGHLIGHT,
     off: no highlight plugin is served), the page (window.currentpage), the search table's paging (performSearch; this page has
     no search table), removeUnassigned (drops a ticket from the unassigned notifications; this page shows none), and the start:
     the tab's filter is loaded into the panel (setFilter), which lists the tickets and lets the list update every minute. The
     screen's icon (shortcut icon), which the list sets to the kind of filter shown, and the place of the list's header copy
     (#fakeheader), which the list keeps in view. --%>
<asp:Content ContentPlaceHolderID="helpdeskhead" runat="server"><link rel="shortcut icon" href="<%= LS.General.PathPrefix() %>images/book-open-bookmark.png"/></asp:Content>
<asp:Content ContentPlaceHolderID="helpdeskcontent" runat="server"><table id="ticketstable"></table><%= LS.General.GetCsrfHtml() %>
    <script type="text/javascript">
        var Isetpersonal = false;
        function titlealign() { }
        function removeTicketNotification(ids) { }
    </script>
    <script type="text/javascript" src="<%= LS.General.PathPrefix() %>js/visibility.core.js"></script>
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
    <style type="text/css">#fakeheader { position: fixed; }</style>
    <script type="text/javascript">
        var customfieldsshown = '';
        var filtertabid = $('.selectedtab').parent().attr('data-fid');
        var HIGHLIGHT = '0';
        window.currentpage = 1;
        function performSearch() { getTickets(true); }
        function removeUnassigned(id) { }
        $(function () { pageloaded = true; window.isActive = true; setFilter(false, null); });
    </script>
    <script type="text/javascript" src="<%= LS.General.PathPrefix() %>js/Tickets.js.aspx?aa=<%= user.IsInRole(LS.Enums.Permission.Administrator) ? 1 : 0 %>&amp;agent=<%= user.IsAgent() ? 1 : 0 %>&amp;otheragentstates=<%= user.IsInRole(LS.Enums.Permission.TicketChangeTicketsOfOtherAgents) ? 0 : 1 %>"></script>
    <% } %>
</asp:Content>
