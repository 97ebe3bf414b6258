<%@ Page Language="C#" AutoEventWireup="false" MasterPageFile="~/helpdesk/helpdesk.master" Inherits="System.Web.UI.Page" Title="Helpdesk" %>
<%-- An example page in the helpdesk frame (~/helpdesk/helpdesk.master): ?tid=N shows ticket N with the ticket script, else the
     ticket list of filter tab ?fid with the ticket list script. It sets what those scripts read from the ticket screens that
     host them: Isetpersonal (whether this agent just made the ticket personal), titlealign (aligns the screen's title bar;
     this page has none), removeTicketNotification (drops a ticket's notification; this page shows none),
     Visibility (the page visibility library), the form token field and, for a ticket, the ticket's id,
     state, whether the user is an agent and sendstatus (the flag shown by the last-updated time; '1' none), which the ticket
     menus read, and the note form #frmmail (sendnote): the note box txtmail, which the ticket script makes an editor (grown
     with its text by cleditorAutoResize) and reads when it polls for new notes, the note's type, the ticket's new state
     (the first choice keeps it), the send button and the progress that blockUI shows while it sends. For a ticket it
     also sets the rights that the ticket script reads (from the user's permissions and the ticket: subtype is the user's
     subscription type on it, 2 internal notes only, 3 view only),
     the checks of the ticket form's required fields, the places that the poll (Getnewnotes, run once on load, then by the
     script) fills with the ticket's data: requester and CC users (in #userdataleft, which the script moves to the left
     column), subject, state, type, team, agent, priority, description, custom fields, notes (all of them: the last note,
     file and event ids start at 0), files, events and subscribers; and the asset list, with the assets linked earlier
     drawn as the script draws an added one. For the list: the columns picked (customfieldsshown, none: the default ones), the tab shown (filtertabid), search highlighting (HIGHLIGHT,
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
    <script type="text/javascript" src="<%= LS.General.PathPrefix() %>js/moment.min.js"></script>
    <script type="text/javascript" src="<%= LS.General.PathPrefix() %>js/jquery.TabWindowVisibilityManager.js"></script>
    <% LS.User user = LS.User.Current();
       if (Request["tid"] != null) { %>
    <% int tid = int.Parse(Request["tid"]);
       System.Data.DataRow ticket = LS.DB.GetFirstDataRow("SELECT agentid, fromuserid, (SELECT type FROM htblticketsubscribers WHERE ticketid = @id AND agentid = @agentId) AS subtype, (SELECT COUNT(*) FROM htbltickettypecustomfield WHERE tickettypeid = htblticket.tickettypeid AND requiredOnClosing = 1) AS required FROM htblticket WHERE ticketid = @id",
           LS.DB.NewDBParameter("@id", tid), LS.DB.NewDBParameter("@agentId", user.AgentId));
       int agentId = ticket == null ? 0 : LS.Utils.FixDbNull<int>(ticket["agentid"]);
       bool edit = LS.Controllers.Helpdesk.TicketController.HasEditRights(tid);
       bool close = user.IsAgent() ? edit && user.IsInRole(LS.Enums.Permission.CloseOwnTickets) : LS.Utils.FixDbNull<bool>(((System.Data.DataTable)Application["hdsetup"]).Rows[0]["clientclose"]);
       Func<bool, string> js = b => b ? "true" : "false";
       Func<LS.Enums.Permission, string> may = p => js(user.IsInRole(p)); %>
    <script type="text/javascript">
        window.ticketid = '<%= int.Parse(Request["tid"]) %>';
        window.ticketstateid = '<%= LS.DB.ExecuteScalar("SELECT ticketstateid FROM htblticket WHERE ticketid = @id", LS.DB.NewDBParameter("@id", int.Parse(Request["tid"]))) %>';
        window.isagent = <%= user.IsAgent() ? "true" : "false" %>;
        var sendstatus = '1';
        window.mayChangeState = '<%= close ? 1 : 0 %>';
        window.canclose = <%= js(close) %>;
        window.editrights = <%= js(edit) %>;
        window.requiredfields = <%= js(ticket != null && Convert.ToInt32(ticket["required"]) > 0) %>;
        window.otheragentstates = <%= may(LS.Enums.Permission.TicketChangeTicketsOfOtherAgents) %>;
        window.agentofticket = <%= js(agentId != 0 && agentId == user.AgentId) %>;
        window.hasagent = <%= js(agentId != 0) %>;
        window.addccusers = <%= js(LS.Utils.FixDbNull<bool>(((System.Data.DataTable)Application["hdsetup"]).Rows[0]["clientcc"])) %>;
        window.alterclient = <%= js(user.IsAgent() && edit && user.IsInRole(LS.Enums.Permission.TicketUsermanage)) %>;
        window.altersla = <%= may(LS.Enums.Permission.ChangeSLA) %>;
        window.isleader = <%= js(LS.Utils.FixDbNull<bool>(LS.DB.ExecuteScalar("SELECT teamlead FROM htblusers WHERE userid = @userId", LS.DB.NewDBParameter("@userId", user.UserId)))) %>;
        window.altersubscribers = <%= may(LS.Enums.Permission.EditTicketSubscriptions) %>;
        window.alterfollowup = <%= js(edit && user.IsInRole(LS.Enums.Permission.AddFollowUp)) %>;
        window.assignself = <%= may(LS.Enums.Permission.AssignSelf) %>;
        window.assetmanagement = <%= may(LS.Enums.Permission.ViewAssets) %>;
        window.sortascending = <%= js(user.SortAscending) %>;
        window.userid = '<%= user.UserId %>';
        window.displayname = '<%= HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(user.Displayname)) %>';
        window.fromuserid = '<%= ticket == null ? "" : Convert.ToString(ticket["fromuserid"]) %>';
        window.subtype = '<%= ticket == null ? "" : Convert.ToString(ticket["subtype"]) %>';
        window.prevtab = '<%= user.SessionObjects.ContainsKey("prevtabs") ? ((int[])user.SessionObjects["prevtabs"])[1] : 0 %>';
        window.editingUsers = '';
        window.assetid = '';
        window.lastnoteid = 0;
        window.lastfileid = 0;
        window.lastscheduleid = 0;
        // The note editor (createCLeditor) grows with its text, never below the height it was made with.
        function cleditorAutoResize(textareaid) {
            var main = $('#dropeditor' + textareaid), frame = main.find('iframe'), parts = main.find('iframe, #dropzone' + textareaid + ', textarea');
            var height = main.height(), bar = height - frame.height();
            frame.contents().find('body').on('input keyup', function () {
                var grown = Math.max(height, this.scrollHeight + bar + 20);
                main.css('height', grown + 'px');
                parts.css('height', grown - bar + 'px');
            });
        }
        function removeEventNotification(id) { }
        function removeUnassigned(ids) { }
        function declareCustomFields() { if (window.alteredCustomfields === undefined) window.alteredCustomfields = {}; }
        // The ticket form's custom fields for the type chosen (the dialog's rows after #whiterow).
        function setCustomFields(tid, container, typeid) {
            $.get('<%= LS.General.PathPrefix() %>helpdesk/HelpdeskActions.aspx', { action: 'getcustfields', ticketid: tid, typeid: typeid }, function (html) {
                $('#DialogLoader tr[data-fieldid], #DialogLoader tr.fieldSeparator').remove();
                $('#DialogLoader #whiterow').after(html);
            });
        }
        // Whether the open dialog's fields of the class have a value; the empty ones are marked.
        function requiredFilled(cls) {
            var filled = true;
            $('#DialogLoader .' + cls + ':not(:disabled)').each(function () {
                var empty = $(this).val() == null || $(this).val() == '';
                $(this).add($(this).next('.ss-main')).css('border', empty ? '1px solid tomato' : '');
                if (empty) filled = false;
            });
            return filled;
        }
        function checkRequiredFields() { return requiredFilled('required'); }
        function checkRequiredOnClosingFields() { return requiredFilled('requiredOnClosing'); }
        function checkValidity() { return $('#DialogLoader form').toArray().every(function (f) { return f.checkValidity(); }); }
    </script>
    <div id="userdataleft" style="display: none; padding-top: 35px;"><div id="ticketclientdata"></div><div id="ticketccusers"></div></div>
    <h2 id="ticketsubject"></h2>
    <div><span class="Cstate"></span> <img alt="" align="absbottom" width="16" height="16"/> <span class="Ctype"></span> <span class="Cteam"></span> <span class="Cagent"></span> <span class="Cpriority">&nbsp;&nbsp;</span> <span class="Cpriority2"></span></div>
    <div id="sanitizeddescription"></div>
    <table id="customfieldstbl"></table>
    <form id="frmmail" method="post" action="<%= LS.General.PathPrefix() %>helpdesk/HelpdeskActions.aspx?action=sendnote&amp;tid=<%= tid %>">
        <textarea id="txtmail" name="txtmail"></textarea>
        <select id="notetype" name="notetype"><option value="1"><%= LS.Tr.Do("Public reply") %></option><option value="2"><%= LS.Tr.Do("Internal note") %></option></select>
        <select id="notestatechange" name="notestatechange"><option value="-1"><%= LS.Tr.Do("State") %></option>
            <% foreach (var state in LS.Controllers.Helpdesk.StateController.GetCachedStates()) { %><option value="<%= state.Key %>"><%= HttpUtility.HtmlEncode(state.Value.GetNameTranslation(user.Lang)) %></option><% } %></select>
        <a href="#" class="sendmessage" data-ret="0"><%= LS.Tr.Do("Send") %></a>
        <div class="progress" style="display: none;"><div class="bar"></div><span class="percent"></span></div>
    </form>
    <div id="notes"><div id="notesloadingdiv"></div></div>
    <div id="ticketfiles"></div>
    <table id="ticketschedule"><tr><th></th><th><%= LS.Tr.Do("Event") %></th><th><%= LS.Tr.Do("Start") %></th><th><%= LS.Tr.Do("End") %></th><th></th><th></th></tr></table>
    <div id="subscribedinfo"><table><tbody></tbody></table></div>
    <div id="assetdetails"><table><tbody></tbody></table></div>
    <script type="text/javascript" src="<%= LS.General.PathPrefix() %>js/jquery.blockUI.js"></script>
    <script type="text/javascript" src="<%= LS.General.PathPrefix() %>js/ticket.js.aspx?access=1&amp;tid=<%= int.Parse(Request["tid"]) %>"></script>
    <script type="text/javascript">
        <% foreach (System.Data.DataRow asset in LS.DB.ExecuteDataset("SELECT tblAssets.AssetID, tblAssets.AssetName, tsysAssetTypes.AssetTypeIcon10 FROM htblticketasset JOIN tblAssets ON tblAssets.AssetID = htblticketasset.assetid LEFT JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.Assettype WHERE htblticketasset.ticketid = @id ORDER BY tblAssets.AssetName",
               LS.DB.NewDBParameter("@id", tid)).Rows) { %>
        Addasset('<%= asset["AssetID"] %>', '<%= HttpUtility.JavaScriptStringEncode(Convert.ToString(asset["AssetName"])) %>', '<%= HttpUtility.JavaScriptStringEncode(Convert.ToString(asset["AssetTypeIcon10"])) %>');
        <% } %>
        $(function () { Getnewnotes(); });
    </script>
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
