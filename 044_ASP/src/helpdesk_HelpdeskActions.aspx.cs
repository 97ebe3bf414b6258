/*
 * Serves the helpdesk's popup dialogs from one Render override. It picks a branch by the action
 * request value, writes that dialog's CSS and jQuery wiring, renders one top-level control chosen
 * by its index in Controls, and returns without calling the base renderer. Most branches act only
 * on first load. Their script marks a clicked item, copies its id into a hidden field, and enables
 * or disables the dialog's first button. The userconfig branch instead builds the current user's
 * permission and profile tables from several queries. The getcustfields branch renders
 * custom-field rows through HDCustomFieldController. Checks on LS.User.Current() decide which
 * script fragments are written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Data;
using LS;
using System.Security.Cryptography;
using System.Web.Hosting;
using System.Web.UI;
using System.Net.Mail;
using Enums = LS.Enums;
using static LS.Controllers.Helpdesk.TicketController;
using LS.Controllers.Helpdesk;
using LS.Models.Helpdesk;
using LS.Models.Helpdesk.Ticket;
using LS.Controllers;
using LS.Objects;
using Ralvorix.FeatureToggles;
using LS.Extensions;
using LS.Models;
using System.Net.Mime;


public partial class helpdesk_HelpdeskActions : System.Web.UI.Page
{
    /// <summary>
    /// Replaces the page's normal rendering: base.Render is never called, so the response carries
    /// only what one matched branch writes. Branches are tested top to bottom and each finished
    /// branch returns, so the first match wins. Most branches require !IsPostBack, so a postback
    /// for those actions writes nothing here; the getcustfields branch runs either way. When no
    /// branch matches, Render writes nothing and only the cache settings below take effect.
    /// </summary>
    protected override void Render(HtmlTextWriter writer)
    {
        // Dark-mode flag read once up front. Only the savefrmticket fieldset style uses it,
        // choosing CSS-variable colours when true and fixed greys when false; other branches read
        // DarkMode again inline.
        bool nav = LS.User.Current().DarkMode;

        // Every action except getattachement gets buffered, uncached output; for getattachement
        // these three response settings are left untouched.
        if (Request["action"] != "getattachement")
        {
            Response.BufferOutput = true;
            // CacheControl no-cache plus Expires of -1, which is already expired, makes the
            // browser fetch each dialog fragment again, so reopening a dialog shows current ticket
            // and agent data rather than a stored copy.
            Response.CacheControl = "no-cache";
            Response.Expires = -1;
        }

        // Agent-assignment dialog, shared by reassigning existing tickets and picking an agent for
        // a new ticket. The click handlers use off/on pairs on document, so reopening the dialog
        // replaces them instead of adding copies. Clicking an agent item copies its data-aid into
        // #agentid, highlights it and enables the first button.
        if (!IsPostBack && (Request["action"] == "assigntickets" || Request["action"] == "assignnewticket"))
        {
            // Dialog CSS and the start of the ready handler. The server appends either the
            // button-disabling lines or the already-assigned check before the handler is closed.
            writer.Write(@"
<style type=""text/css"">
    #selectagent, #selectagent2
    {
        width: 450px;
        float: left;
        height: 315px;
        margin: 0;
        padding: 0;
        overflow-x: hidden;
        overflow-y: auto;
    }
    #selectagent li, #selectagent2 li
    {
        margin: 1px 3px 0px 3px;
        cursor: pointer;
        padding: 2px;
        background-color: light-dark(#f5f5f5, var(--global-dark-10));
    }
    #selectagent li.selectedagent, #selectagent2 li.selectedagent
    {
        background-color: #3399FF;
        color: #ffffff;
    }
    #usersearch, #usersearch2
    {
        float: left;
        max-height: 160px;
        width: 450px;
        border-bottom: 1px solid #a5a5a5;
    }
    
    #usertxt, #usertxt2
    {
        float: left;
        max-height: 160px;
        width: 98%;
        margin: 5px;
    }
    
    .subscriptionitempop, .subscriptionitempop2
    {
        cursor: pointer;
        border-radius: 2px;
    }
    
    #frmAssignTicket .menubar a
    {
        text-decoration: none;
    }

    #SelectServerTab {
        margin-left: 0;
        float: none;
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        ");

            // Unless me=1 is passed, the dialog opens with its first button disabled, and it stays
            // disabled until an agent item is clicked. With me=1 and a non-empty id, the button is
            // left alone and the ticket's current agent is checked instead.
            if (Request["me"] == null || Request["me"] != "1")
            {
                writer.Write(@"
            $('#frmAssignTicket').parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
            $('#frmAssignTicket').parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
        ");
            }
            else if (Request["id"] != null && Request["id"] != "" && Request["me"] == "1")
            {
                // Reads the ticket's agentid and compares its string form with the current user's
                // AgentId. When they match, the emitted script destroys and removes #DialogLoader
                // and shows an info alert, so the dialog closes on load rather than offering an
                // assignment that changes nothing. The id goes in as a parameter, and the scalar
                // result is converted with ToString, so the id must name an existing ticket.
                if (DB.ExecuteScalar("SELECT agentid FROM htblticket WHERE ticketid = @p1",
                    DB.NewDBParameter("@p1", Request["id"])).ToString() == LS.User.Current().AgentId.ToString())
                {
                    writer.Write(@"
        $(""#DialogLoader"").dialog(""destroy"");
        $(""#DialogLoader"").remove();
        CustomAlert(htmlEncode('" + Tr.Do("You are already assigned to this ticket") + @"!'), 'Info', 'info');
        ");
                }
            }

            // The rest of the script is common to both entry modes. It registers a
            // case-insensitive :Contains selector by upper-casing both the element text and the
            // search term, so typing 'abc' matches an item reading 'ABC Team'. Typing in #usertxt
            // or #usertxt2 restarts a 500 ms timer held in window.timeout, so filtering runs once
            // after the user pauses; both boxes share that one timer. Every refilter disables the
            // first button again, because the selected item may now be hidden.
            writer.Write(@"
    });
    
    jQuery.expr[':'].Contains = function (a, i, m) {
        return (a.textContent || a.innerText || """").toUpperCase().indexOf(m[3].toUpperCase()) >= 0;
    };

    $(document).off('click', '#selectagent li');
    $(document).on('click', '#selectagent li', function () {
        $('#agentid').val($(this).data('aid'));
        $('#selectagent li').removeClass('selectedagent');
        $(this).addClass('selectedagent');
        $('#frmAssignTicket').parent().parent().find("".ui-dialog-buttonset button:first-child"").removeClass(""ui-state-disabled"");
        $('#frmAssignTicket').parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", false);
    });

    $(document).on('keyup', '#usertxt', function () {
        clearTimeout(window.timeout);
        window.timeout = setTimeout(function () { refillAgentlist(); }, 500);
    });

    function refillAgentlist() {
        var search = $('#usertxt').val();
        if (search == '') $(""#selectagent li"").show();
        else {
            $(""#selectagent li"").hide();
            $(""#selectagent li:Contains('"" + search + ""')"").show();
        }
        $('#frmAssignTicket').parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $('#frmAssignTicket').parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    }

    $(document).off('click', '#selectagent2 li');
    $(document).on('click', '#selectagent2 li', function () {
        $('#agentid').val($(this).data('aid'));
        $('#selectagent2 li').removeClass('selectedagent');
        $(this).addClass('selectedagent');
        $("".ui-dialog-buttonset button:first-child"").removeClass(""ui-state-disabled"");
        $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", false);
    });

    $(document).on('keyup', '#usertxt2', function () {
        clearTimeout(window.timeout);
        window.timeout = setTimeout(function () { refillAgentlist2(); }, 500);
    });

    function refillAgentlist2() {
        var search = $('#usertxt2').val();
        if (search == '') $(""#selectagent2 li"").show();
        else {
            $(""#selectagent2 li"").hide();
            $(""#selectagent2 li:Contains('"" + search + ""')"").show();
        }
        $('#frmAssignTicket').parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $('#frmAssignTicket').parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    }

    $(document).off('click', '.subscriptionitempop');
    $(document).on('click', '.subscriptionitempop', function () {
        $('#frmAssignTicket #subscr').val($(this).attr('data-type'));
        $(this).parent().parent().find('.subscriptionitempop').css({ 'color': 'light-dark(var(--global-dark-100), var(--global-white-100))', 'background-color': 'light-dark(var(--global-white-100), var--global-dark-50)' });
        $(this).css({ 'color': 'var(--global-white-100)', 'background-color': '#39f'});
    });

    $(document).off('click', '.subscriptionitempop2');
    $(document).on('click', '.subscriptionitempop2', function () {
        $('#frmAssignTicket #subscr2').val($(this).attr('data-type'));
        $(this).parent().parent().find('.subscriptionitempop2').css({ 'color': 'light-dark(var(--global-dark-100), var(--global-white-100))', 'background-color': 'light-dark(var(--global-white-100), var--global-dark-50)' });
        $(this).css({ 'color': 'var(--global-white-100)', 'background-color': '#39f' });
    });

    $(document).on('click', '#frmAssignTicket .selectedtab', function (e) {
        e.preventDefault();
    });

    $(document).on('click', '#frmAssignTicket .unselectedtab', function (e) {
        e.preventDefault();

        $('#frmAssignTicket .selectedtab div:first-child img').css('border-bottom', '1px solid #cccccc').attr('src', '" + General.PathPrefix() + @"images/tabl.png');
        $('#frmAssignTicket .selectedtab div:nth-child(2)').css({ 'background-image': 'url(" + General.PathPrefix() + @"images/tabback.png)', 'border-bottom': '1px solid #cccccc' });
        $('#frmAssignTicket .selectedtab div:nth-child(3) img').css('border-bottom', '1px solid #cccccc').attr('src', '" + General.PathPrefix() + @"images/tabr.png');
        $('#frmAssignTicket .selectedtab').attr('class', 'unselectedtab');

        $(this).find('div:first-child img').css('border-bottom', '1px solid #ffffff').attr('src', '" + General.PathPrefix() + @"images/tablw.png');
        $(this).find('div:nth-child(2)').css({ 'background-image': 'url(" + General.PathPrefix() + @"images/tabbackw.png)', 'border-bottom': '1px solid #ffffff' });
        $(this).find('div:nth-child(3) img').css('border-bottom', '1px solid #ffffff').attr('src', '" + General.PathPrefix() + @"images/tabrw.png');
        $(this).attr('class', 'selectedtab');

        if ($(this).attr('id') == 'teamagents') {
            $('#agentslist2').hide();
            $('#agentslist1').show();
        } else {
            $('#agentslist1').hide();
            $('#agentslist2').show();
        }

        $('#frmAssignTicket .selectedagent').removeClass().find('input').prop('checked', false);
        $('#agentid').val('');
        $('#frmAssignTicket').parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $('#frmAssignTicket').parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    });
</script>
");
            // Controls[0] is this action's form. Controls is indexed by position in the page's
            // control tree, so every branch depends on the order of top-level controls; inserting
            // one earlier would shift which form each action renders. Within the form, the tab
            // with id teamagents shows #agentslist1 and any other tab shows #agentslist2. Either
            // switch clears the selection and #agentid and disables the button.
            Controls[0].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Ticket type picker. Clicking a #ttype dd copies its data-tid into #typeid, marks it
        // selectedteam and enables the first button, which starts disabled on ready. The
        // #recalculatesla checkbox shows or hides the direct parent of #nowdate.
        if (!IsPostBack && Request["action"] == "changetypes")
        {
            writer.Write(@"
<style type=""text/css"">
    .selectedteam
    {
        background-color: #3399FF;
        color: #ffffff;
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        $("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    });
    $(document).off('click', '#ttype dd');
    $(document).on('click', '#ttype dd', function () {
        $('#typeid').val($(this).data('tid'));
        $('#ttype dd').removeClass('selectedteam');
        $(this).addClass('selectedteam');
        $("".ui-dialog-buttonset button:first-child"").removeClass(""ui-state-disabled"");
        $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", false);
    });

    $(document).off('change', '#recalculatesla');
    $(document).on('change', '#recalculatesla', function () {
        if ($(this).prop('checked')) $('#nowdate').parent().show();
        else $('#nowdate').parent().hide();
    });
</script>
");
            Controls[1].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Priority picker, built like the type picker but writing the chosen dd's data-tid into
        // #priority. Its style tints the selected row and whitens only the inner span. Here the
        // #recalculatesla toggle shows or hides #nowdate's grandparent rather than its parent.
        if (!IsPostBack && Request["action"] == "changepriorities")
        {
            writer.Write(@"
<style type=""text/css"">
    .selectedteam
    {
        background-color: #39F;
    }
    .selectedteam span
    {
        color: #ffffff;
    }
    #ttype dd
    {
        padding: 3px 3px 3px 18px;
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        $("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    });
    $(document).off('click', '#ttype dd');
    $(document).on('click', '#ttype dd', function () {
        $('#priority').val($(this).data('tid'));
        $('#ttype dd').removeClass('selectedteam');
        $(this).addClass('selectedteam');
        $("".ui-dialog-buttonset button:first-child"").removeClass(""ui-state-disabled"");
        $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", false);
    });

    $(document).off('change', '#recalculatesla');
    $(document).on('change', '#recalculatesla', function () {
        if ($(this).prop('checked')) $('#nowdate').parent().parent().show();
        else $('#nowdate').parent().parent().hide();
    });
</script>
");
            Controls[2].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Rename dialog. Its only script relabels the first button in #DialogLoader's button set
        // with the translated 'Save' text, inserted on the server through Tr.Do.
        if (!IsPostBack && Request["action"] == "renamefiler")
        {
            writer.Write(@"
<script type=""text/javascript"">
    $(document).ready(function() {
        $('#DialogLoader').parent().find("".ui-dialog-buttonset"").children().first().find("".ui-button-text"").html(""" + Tr.Do("Save") + @""");
    });
</script>
");
            Controls[3].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Asset picker for an existing ticket, with three lists. #selectagent holds all assets and
        // is filled page by page from the getassets action; #selectuserasset and #selectloggedon
        // come filled in the form and are only filtered in the browser. Each click toggles
        // selectedagent on an item and rebuilds #agentid as a JSON array of every selected
        // data-aid across the three lists, such as ["7","19"] after two picks. The first button is
        // enabled only while that array is non-empty.
        if (!IsPostBack && Request["action"] == "addasset")
        {
            // Paging state lives in window.popuppage, starting at 1. The prev and next links get a
            // 'disabled' class instead of being hidden, and their handlers ignore clicks while it
            // is set. Typing in #assetfilter resets to page 1 and refetches after a 500 ms pause.
            // refillAgentlist is called at top level before its declaration, which works because
            // function declarations are hoisted within the script block. tid is parsed with
            // int.Parse while this string is built, so a missing or non-numeric tid throws before
            // this Write runs.
            writer.Write(@"
<style type=""text/css"">
    #DialogLoader
    {
        padding: 0;
    }
    #selectagent, #selectuserasset, #selectloggedon
    {
        width: 100%;
        float: left;
        height: 370px;
        margin: 0;
        padding: 0;
        overflow-x: hidden;
        overflow-y: auto;
        border-top: 1px solid #999999;
        margin-top: 4px;
    }
    #selectagent dt, #selectuserasset dt, #selectloggedon dt
    {
        margin: 5px 0px 5px 0px;
        font-weight: bold;
        cursor: pointer;
    }
    #selectagent dd, #selectuserasset dd, #selectloggedon dd
    {
        margin: 3px 0px 3px 0px;
        cursor: pointer;
        padding: 2px;
    }
    .selectedagent
    {
        background-color: #3399FF;
        color: white;
    }
    #usersearch
    {
        float: left;
        max-height: 160px;
        width: 100%;
        border-bottom: 1px solid #a5a5a5;
    }
    #usertxt
    {
        float: left;
        max-height: 160px;
        width: 98%;
    }
    #addassetfrm .menubar a 
    {
        text-decoration: none;
    }
</style>
<script type=""text/javascript"">
    window.popuppage = 1;
    refillAgentlist();      

    $(document).ready(function() {
        $("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    });
    $(document).off('click', '#selectagent dd');
    $(document).off('click', '#selectuserasset dd');
    $(document).off('click', '#selectloggedon dd');
    $(document).on('click', '#selectagent dd', function () {
        selectticketasset($(this));
    });
    $(document).on('click', '#selectuserasset dd', function () {
        selectticketasset($(this));
    });
    $(document).on('click', '#selectloggedon dd', function () {
        selectticketasset($(this));
    });

    function selectticketasset(item) {
        if(item.hasClass('selectedagent')) {
            item.removeClass('selectedagent');
        }
        else {
            item.addClass('selectedagent');
        }
        var assetids = new Array();
        $('#selectagent dd.selectedagent').each(function() {
            assetids.push($(this).attr('data-aid'));
        });
        $('#selectuserasset dd.selectedagent').each(function() {
            assetids.push($(this).attr('data-aid'));
        });
        $('#selectloggedon dd.selectedagent').each(function() {
            assetids.push($(this).attr('data-aid'));
        });

        $('#agentid').val(JSON.stringify(assetids));
          
        if(assetids.length > 0) {
            $('#addassetfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").removeClass(""ui-state-disabled"");
            $('#addassetfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", false);
        }
        else {
            $('#addassetfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
            $('#addassetfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
        }
    }

    $(document).off('click', '#prevpa');
    $(document).on('click', '#prevpa', function(event) {
        event.preventDefault();
        if(!$(this).hasClass('disabled')) {
            window.popuppage--;
            refillAgentlist();
        }
    });
    $(document).off('click', '#nextpa');
    $(document).on('click', '#nextpa', function(event) {
        event.preventDefault();
        if(!$(this).hasClass('disabled')) {
            window.popuppage++;
            refillAgentlist();
        }
    });

    $(document).off('keyup', '#assetfilter');
    $(document).on('keyup', '#assetfilter', function () {
        window.popuppage = 1;
        clearTimeout(window.timeout);
        window.timeout = setTimeout(function () { refillAgentlist(); }, 500);
    });

    $(document).off('keyup', '#userassetfilter');
    $(document).on('keyup', '#userassetfilter', function () {
        var srch = $('#userassetfilter').val();
        if (srch == '') $(""#selectuserasset dd"").show();
        else {
            $(""#selectuserasset dd"").hide();
            $(""#selectuserasset dd:Contains('"" + srch + ""')"").show(); 
        }
    });
    
    $(document).off('keyup', '#loggedonassetfilter');
    $(document).on('keyup', '#loggedonassetfilter', function () {
        var srch = $('#loggedonassetfilter').val();
        if (srch == '') $(""#selectloggedon dd"").show();
        else {
            $(""#selectloggedon dd"").hide();
            $(""#selectloggedon dd:Contains('"" + srch + ""')"").show();
        }
    });

    function refillAgentlist() {
        $("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
        var search = $('#assetfilter').val();
        var page = window.popuppage;
          
        if(page == 1)$(""#prevpa"").addClass('disabled');
        else $(""#prevpa"").removeClass('disabled');
          
        $('#addassetfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $('#addassetfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
          
        $.getJSON(""HelpdeskActions.aspx?action=getassets&tid=" + int.Parse(Request["tid"]) + @"&length=100&page=""+page +""&s=""+search,function(data) {

            if (!data.Error) {
                if(parseInt(data.Emsg) <= (page*100)) $(""#nextpa"").addClass('disabled');
                else $(""#nextpa"").removeClass('disabled');

                //AssetID, Domain, Assettype, AssetName, AssetTypeIcon10
                var buffer = """";
                for (var i = 0; i < data.AddedRows.length; i++) {

                    buffer += ""<dd "";
                    " + (LS.User.Current().IsInRole(Enums.Permission.AssetDetails) ? @"
                    buffer += ""class=\""popup\"" rel=\"""" + data.AddedRows[i][0] + ""\"" "";
                    " : "") + @"
                    buffer += ""data-aid=\"""" + data.AddedRows[i][0] + ""\"">"" +
                        ""<img src=\""" + General.PathPrefix() + @"images/"" + data.AddedRows[i][4] + ""\"" alt=\""\"" class=\""picbox\"" width=\""10\"" height=\""10\""/>&nbsp;"" +
                        ""<span style=\""margin-top: 15px;\"">"" + data.AddedRows[i][3] + ""</span><span style=\""margin-top: 15px; color: grey;\"">"" +
                        ""("" + data.AddedRows[i][1] + "")</span></dd>"";
                }
                $(""#selectagent dd"").remove();
                $(""#selectagent"").append(buffer);
                $('#assetfrmtotals').html((page - 1) * 100 + ' - ' + page * 100 + ' / ' + data.Emsg);

            } else {
                //TODO: show error
                CustomAlert(data.Emsg, ""Error during retrieving asset list..."", ""error"");
            }
        });
    }
    
    $(document).off('click', '#addassetfrm .scanningblock .unselectedtab');
    $(document).on('click', '#addassetfrm .scanningblock .unselectedtab', function(e) {
        e.preventDefault();
        
        var selectedTab = $('#addassetfrm .scanningblock .selectedtab');

        " + (!LS.User.Current().DarkMode ? @"
            selectedTab.find('div:first-child img').attr('src', '" + General.PathPrefix() + @"images/tabl.png');
            selectedTab.find('div:nth-child(2)').css({ 'background-image': 'url(" + General.PathPrefix() + @"images/tabback.png)' });
            selectedTab.find('div:nth-child(3) img').attr('src', '" + General.PathPrefix() + @"images/tabr.png');

            $(this).find('div:first-child img').attr('src', '" + General.PathPrefix() + @"images/tablw.png');
            $(this).find('div:nth-child(2)').css({ 'background-image': 'url(" + General.PathPrefix() + @"images/tabbackw.png)' });
            $(this).find('div:nth-child(3) img').attr('src', '" + General.PathPrefix() + @"images/tabrw.png');
        " : @"
            selectedTab.find('> div').removeClass('active-dark-tab');
            $(this).find('> div').addClass('active-dark-tab');
        ") + @"

        selectedTab.attr('class', 'unselectedtab');
        $(this).attr('class', 'selectedtab');
        
        if ($(this).attr('id') == 'allassets') {
            $('#alluserassets').hide();
            $('#allloggedonassets').hide();
            $('#allpossibleassets').show();
        } else if ($(this).attr('id') == 'loggedonassets') {
            $('#allpossibleassets').hide();
            $('#alluserassets').hide();
            $('#allloggedonassets').show();
        }
        else {
            $('#allpossibleassets').hide();
            $('#alluserassets').show();
            $('#allloggedonassets').hide();
        }

        $('.selectedagent').removeClass();
        $('#agentid').val('');
        $('#addassetfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $('#addassetfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    });
    $(document).on('click', '#addassetfrm .scanningblock .selectedtab', function(e) {
        e.preventDefault();
    });

</script>
");
            // Each fetch asks for 100 rows, and data.Emsg carries the total count that drives the
            // next link and the totals label. Traced for page 2 with a total of 250: 250 > 200, so
            // next stays enabled and the label reads '100 - 200 / 250'. Users with AssetDetails
            // permission get class popup and a rel holding the asset id on each row. Dark mode
            // swaps the image-based tab styling for the active-dark-tab class.
            Controls[4].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Ticket edit form. Only agents get the form. Anyone else receives a script that shows an
        // info alert and closes and removes #DialogLoader, and the branch returns before any form
        // markup. That message goes through Tr.TranslationEncoding.Attribute before being placed
        // inside a single-quoted JavaScript string.
        if (!IsPostBack && Request["action"] == "savefrmticket")
        {
            if (!LS.User.Current().IsAgent())
            {
                writer.Write(@"
        <script type=""text/javascript"">
            $(document).ready(function() {
                CustomAlert('" + Tr.Do("Agent needs to perform some actions first", Tr.TranslationEncoding.Attribute) + @".', 'Info', 'info');
                $(""#DialogLoader"").dialog('close');
                $(""#DialogLoader"").remove();
            });
        </script>
    ");
                return;
            }

            // Cached client record for the current user; only its Name is used, to label the
            // assign-to-self link. Backslashes are doubled before HTML-encoding because the name
            // lands inside a single-quoted JavaScript literal: a name X\Y is written as X\\Y,
            // which JavaScript reads back as X\Y.
            Client g = ClientController.GetCachedClient(LS.User.Current().UserId);
            // The first script block wires the edit form. Changing type, state or priority ticks
            // #recalculatesla and fires its change event, which reveals the row holding #nowdate.
            // Choosing state value 1 outlines every empty .requiredOnClosing field in tomato and
            // writes Required into its row's validation cell; for a select, the border goes on the
            // element after its parent. setEditFrmSubscribers writes subscribers into
            // #editfrmsubscribers as aid|type pairs joined by commas, for example 4|1,9|2,
            // skipping rows that still contain a select.
            writer.Write(@" 
        <style type=""text/css"">
            #newtickettable2 .infoImageBalloon
            {
                display: none;
            }
            #edittickfrm select
            {
                width: 220px;
            }
            #edittickfrm label
            {
                white-space: nowrap;
            }
            fieldset
            {
                " + (nav ? @"
                    border: 1px solid var(--global-dark-50);
                    box-shadow: 2px 2px 3px var(--global-dark-40);
                " : @"
                    border: 1px solid #bbb;
                    box-shadow: 2px 2px 3px #ddd;
                ") + @"
            }
            .editfrmsubscriptionitem
            {
                cursor: pointer;
            }
    
            .remeditfrmsubscriber
            {
                cursor: pointer;        
            }
    
            #edittickfrm fieldset div .selectp
            {
                float: left;
            }
            
            #edittickfrm .btn {
                color: #333333;
            }
            
            #edittickfrm #agentselectdiv a {
                margin-right: 3px;
                float: left;
                margin-top: 5px;
            }
            
            #agentselectdiv {
                margin-left: -3px;
                max-width: 290px;
            }

            #newtickettable #whiterow td {
                height: 10px;
            }
        </style>
        <script type=""text/javascript"">
            $(document).ready(function () {
                setEditFrmSubscribers();

                $('fieldset .selectp').each(function () {
                    $('#' + $(this).attr('id')).LSSlimSelect(false, 'width: 252px;'); 
                });
                $('fieldset .selectp2').each(function () {
                    $('#' + $(this).attr('id')).LSSlimSelect(false, 'width: 80px;');
                });

                setTimeout(function() {$('#edittickfrm').css('height', $('#edittickfrm').parent().height() + 'px');}, 1000);
            });

            $("".timepicker"").LSTimePicker();

            $(document).off('change', '#edittickfrm #ttype');
            $(document).on('change', '#edittickfrm #ttype', function () {
                $('#edittickfrm #recalculatesla').prop('checked', true);
                $('#edittickfrm #recalculatesla').trigger('change');
        
                setCustomFields('" + int.Parse(Request["id"]) + @"', undefined, $(this).val());
            });

            $(document).off('change', '#edittickfrm #state');
            $(document).on('change', '#edittickfrm #state', function () {
                $('#edittickfrm #recalculatesla').prop('checked', true);
                $('#edittickfrm #recalculatesla').trigger('change');

                if ($(this).val() == 1) {

                    $.each($("".requiredOnClosing""), function () {
                        var dit = $(this);

                        if (dit.val() == """" || dit.val() == undefined) {
                            if (dit.is(""select"")) {
                                dit.parent().next().css(""border"", ""1px solid tomato"");
                            } else {
                                dit.css(""border"", ""1px solid tomato"");
                            }
                            dit.parents(""td"").siblings("".validation"").html(""Required"");
                        }
                    });
                }
            });

            $(document).off('change', '#edittickfrm #priority');
            $(document).on('change', '#edittickfrm #priority', function () {
                $('#edittickfrm #recalculatesla').prop('checked', true);
                $('#edittickfrm #recalculatesla').trigger('change');
            });

            $(document).off('change', '#recalculatesla');
            $(document).on('change', '#recalculatesla', function () {
                if ($(this).prop('checked')) $('#nowdate').parent().parent().show();
                else $('#nowdate').parent().parent().hide();
            });

            $(document).on('click', '.remeditfrmsubscriber', function (e) {
                var currentremove = $('#editfrmsubscribersremove').val();
                if (currentremove != '') currentremove += ',';
                currentremove += $(this).closest('tr').attr('data-aid');
                $('#editfrmsubscribersremove').val(currentremove);
                $(this).parent().remove();
                setEditFrmSubscribers();
            });


            $(document).off('click', '#addeditfrmsubscriber');
            $(document).on('click', '#addeditfrmsubscriber', function (e) {
                e.preventDefault();
                StandardAppendDialog('" + General.PathPrefix() + @"helpdesk/HelpdeskActions.aspx?action=selectsubscribers&id=" + HttpUtility.HtmlEncode(Request["id"]) + @"&Type=1', '" + Tr.Do("Select agent") + @"', function (data) {
                    data = JSON.parse(data);
                    if (data.Error) {
                        CustomAlert(data.Emsg, 'Error', 'error');
                    }
                    else {
                        $.each(data.AddedRows, function() {
                            if($('#editfrmsubscriberstable tbody tr[data-aid=""' + this[0] + '""]').length > 0) CustomAlert('" + Tr.Do("This agent has already been added") + @".');
                            else
                            {
                                var newrow = $('#addsubscriptiontr').clone();
                                newrow.attr('id', '');
                                newrow.attr('data-aid', this[0]);
                                newrow.find('td:first-child').html(this[1]);
                                newrow.show();
                                $('#editfrmsubscriberstable tbody').append(newrow);
                                $('#DialogLoader').scrollTop($('#DialogLoader').scrollTop() + 50);
                                var currentremove = $('#editfrmsubscribersremove').val().split(',');
                                var newcurrentremove = '';
                                for (var i = 0; i < currentremove.length; i++) {
                                    if (currentremove[i] != this[0]) {
                                        if (newcurrentremove != '') newcurrentremove += ',';
                                        newcurrentremove += currentremove[i];
                                    }
                                }
                                $('#editfrmsubscribersremove').val(newcurrentremove);

                                setEditFrmSubscribers();
                            }
                        });
                        
                    }
                }, '" + Tr.Do("Select subscriber") + @"');

            });

            $(document).off('click', '.editfrmsubscriptionitem');
            $(document).on('click', '.editfrmsubscriptionitem', function () {
                $(this).parent().find('.editfrmsubscriptionitem').css({ 'opacity': '0.25', 'filter': 'alpha(opacity=25)' });
                $(this).css({ 'opacity': '1', 'filter': 'alpha(opacity=100)' });
                $(this).parent().attr('data-type', $(this).attr('data-type'));
                setEditFrmSubscribers();
            });
            function setEditFrmSubscribers() {
                var subss = '';
                $('#editfrmsubscriberstable tbody tr').each(function () {
                    if ($(this).find('select').length == 0) {
                        if (subss != '') subss += ',';
                        subss += $(this).attr('data-aid') + '|' + $(this).attr('data-type');
                    }
                });
                $('#editfrmsubscribers').val(subss);
            }

            $(document).on('click', 'label', function() {
                if (!$(this).attr('for') && $(this).prev().is('input')) $(this).prev().trigger('click');
            });

    $(document).off('click', '#edittickfrm #assigntoselfeddit');
    $(document).on('click', '#edittickfrm #assigntoselfeddit', function(e) {
        e.preventDefault();
        $('#edittickfrm #agent').val('" + LS.User.Current().AgentId + @"');
        
        $('#edittickfrm #agentselecteddiv').html('<span>" + HttpUtility.HtmlEncode(g.Name.Replace(@"\", @"\\")) + @"');
        $('#edittickfrm #assigntoselfeddit').hide();
        $('#edittickfrm .delassigned').show();
    });

    $(document).off('click', '#edittickfrm .delassigned');
    $(document).on('click', '#edittickfrm .delassigned', function(e) {
        e.preventDefault();
        $('#edittickfrm #agent').val('-1');
        $('#edittickfrm #agentselecteddiv').html('');
        $('#edittickfrm .delassigned').hide();
        $('#edittickfrm #assigntoselfeddit').show();
    });

    $(document).off('click', '#edittickfrm #agentassignbtn');
    $(document).on('click', '#edittickfrm #agentassignbtn', function(e) {
         e.preventDefault();
         StandardAppendDialog('" + General.PathPrefix() + @"helpdesk/HelpdeskActions.aspx?action=assignnewticket', '" + Tr.Do("Select agent") + @"', function(data) {
            data = JSON.parse(data);
            if (data.Error) {
                CustomAlert(data.Emsg, 'Error', 'error');
            }
            else {
                $('#edittickfrm #agent').val(data.AddedRows[0][0]);
                $('#edittickfrm #agentselecteddiv').html('<span>' + data.AddedRows[0][1] + '</span>');

                if(data.AddedRows[0][0] === '" + LS.User.Current().AgentId + @"') $('#edittickfrm #assigntoselfeddit').hide();
                else $('#edittickfrm #assigntoselfeddit').show();
                $('#edittickfrm .delassigned').show();
            }
         }, '" + Tr.Do("Assign") + @"');

    });

    $(document).off('change', '#changeslatime, #removeticketsla, #customticketsla');
    $(document).on('change', '#changeslatime, #removeticketsla, #customticketsla', function() {
        if($(this).prop('checked')) {
            if($(this).attr('id') === 'changeslatime') {
                $('#removeticketsla').prop('checked', false);
                $('#customticketsla').prop('checked', false);
            }
            else if($(this).attr('id') === 'removeticketsla') {
                $('#changeslatime').prop('checked', false);
                $('#customticketsla').prop('checked', false);
            }
            else if($(this).attr('id') === 'customticketsla') {
                $('#changeslatime').prop('checked', false);
                $('#removeticketsla').prop('checked', false);
            }
        }
    });
        </script>
        ");
            // Controls[5] is emitted between the two script blocks, so the second block runs after
            // #deadline and the rest of the form exist. Removing a subscriber appends its data-aid
            // to the comma list in #editfrmsubscribersremove; adding the same agent again from the
            // nested picker strips it from that list, so re-adding cancels an earlier removal. The
            // self-assign link writes the current AgentId into #agent, and .delassigned writes -1
            // there and empties the displayed name.
            Controls[5].RenderControl(writer);
            // The second block runs after the form markup. Its off/on pairs replace the type,
            // state and priority handlers bound in the first block, so these later versions are in
            // effect while the dialog is open; this state handler only ticks #recalculatesla. The
            // deadline picker takes the user's date format and first weekday. It converts the
            // culture's short time pattern by replacing the AM/PM token tt with TT; String.replace
            // with a string pattern changes only the first occurrence.
            writer.Write(@"
        <script type=""text/javascript"">


            $('#deadline').datetimepicker({
                dateFormat: '" + LS.User.Current().JDateFormat + @"',
                timeFormat: '" + HttpUtility.HtmlEncode(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern) + @"'.replace('tt', 'TT'),
                firstDay: '" + LS.User.Current().Firstdayofweek + @"'
            });
            $("".timepicker"").LSTimePicker();

            $(document).off('change', '#edittickfrm #ttype');
            $(document).on('change', '#edittickfrm #ttype', function () {
                $('#edittickfrm #recalculatesla').prop('checked', true);
                $('#edittickfrm #recalculatesla').trigger('change');
                setCustomFields('" + int.Parse(Request["id"]) + @"', undefined, $(this).val());
            });

            $(document).off('change', '#edittickfrm #state');
            $(document).on('change', '#edittickfrm #state', function () {
                $('#edittickfrm #recalculatesla').prop('checked', true);
                $('#edittickfrm #recalculatesla').trigger('change');
            });

            $(document).off('change', '#edittickfrm #priority');
            $(document).on('change', '#edittickfrm #priority', function () {
                $('#edittickfrm #recalculatesla').prop('checked', true);
                $('#edittickfrm #recalculatesla').trigger('change');
            });

            $(document).off('change', '#recalculatesla');
            $(document).on('change', '#recalculatesla', function () {
                if ($(this).prop('checked')) $('#nowdate').parent().parent().show();
                else $('#nowdate').parent().parent().hide();
            });

            $(document).off('click', '.editfrmsubscriptionitem');
            $(document).on('click', '.editfrmsubscriptionitem', function () {
                $(this).parent().find('.editfrmsubscriptionitem').css({ 'opacity': '0.25', 'filter': 'alpha(opacity=25)' });
                $(this).css({ 'opacity': '1', 'filter': 'alpha(opacity=100)' });
                $(this).parent().attr('data-type', $(this).attr('data-type'));
                setEditFrmSubscribers();
            });

            " +
(Request["closing"] == "1" ? @"
                checkRequiredFields();
                checkRequiredOnClosingFields();
                checkValidity();
                closing = true;
            "
: @"
            closing = false;
            ") + @" 
        </script>
    ");
            // By this point the script has set the page-level closing flag. It is true, after
            // running checkRequiredFields, checkRequiredOnClosingFields and checkValidity, when
            // closing=1 is in the request, and false otherwise.
            return;
        }
        // Knowledge-base article picker. Clicking an article li clears every li's classes, marks
        // the clicked one selectedknowledge, copies data-kbid into #kbid and enables the first
        // button. Typing in #kbfilter shows only matching items and clears the selection. Changing
        // #selectkbcat shows only the ul whose data-catlistid equals the chosen category. Both
        // disable the button again. GetClonedCachedArticles is used only for its Count at render
        // time; when it is zero, a notice is appended and the first button is removed.
        if (!IsPostBack && Request["action"] == "selectknowledge")
        {
            writer.Write(@"
<style type=""text/css"">
    #allcatslist ul
    {
        list-style: none;
    }
    #allcatslist ul li
    {
        padding: 5px 5px 5px 25px;
        cursor: pointer;
        background: url(""/images/file.gif"") no-repeat scroll 3px 5px #ffffff;
        background-color: light-dark(var(--global-white-100), var(--global-dark-7));
    }
    #allcatslist ul li:hover
    {
        background: url(""/images/file.gif"") no-repeat scroll 3px 5px whitesmoke;
        background-color: light-dark(whitesmoke, var(--global-dark-50));
    }
    #allcatslist ul li.selectedknowledge:hover
    {
        background: url(""/images/file.gif"") no-repeat scroll 3px 5px #777777;
        background-color: light-dark(#777777, var(--global-dark-50));
    }
    #allcatslist ul li.selectedknowledge
    {
        color: white;
        background: url(""/images/file.gif"") no-repeat scroll 3px 5px #777777;
        background-color: light-dark(#777777, var(--global-dark-50));
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        $('#selectknowledgefrm').parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $('#selectknowledgefrm').parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
        if($('#allcatslist ul').length == 0) if($('#allcatslist ul').length == 0) $('#selectknowledgefrm').append('<p>" + Tr.Do("There are no knowledgebase articles visible to normal users", Tr.TranslationEncoding.Attribute) + @".</p>');
        " + (KBArticleController.GetClonedCachedArticles().Count == 0 ? @"
            $('#selectknowledgefrm').append('<p>" + Tr.Do("There are no knowledgebase articles yet", Tr.TranslationEncoding.Attribute) + @".</p>');
            $('#DialogLoader').next().find('.ui-dialog-buttonset .ui-button:first-child').remove();
        " : "") + @"

        $('#selectkbcat').LSSlimSelect(false, 'width: 252px;');
    });
    $(document).off('click', '#selectknowledgefrm #allcatslist ul li');
    $(document).on('click', '#selectknowledgefrm #allcatslist ul li', function () {
        $('#selectknowledgefrm ul li').removeClass();
        $(this).addClass('selectedknowledge');
        $('#kbid').val($(this).attr('data-kbid'));
        $('#selectknowledgefrm').parent().parent().find("".ui-dialog-buttonset button:first-child"").removeClass(""ui-state-disabled"");
        $('#selectknowledgefrm').parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", false);
    });
    $(document).off('keyup', '#kbfilter');
    $(document).on('keyup', '#kbfilter', function () {
        var search = $(this).val();
        if (search == '') $(""#selectknowledgefrm ul li"").show();
        else {
            $(""#selectknowledgefrm ul li"").hide();
            $(""#selectknowledgefrm ul li:Contains('"" + search + ""')"").show();
        }

        $visible = $('#selectknowledgefrm ul li').filter(function () {
            return $(this).css('display') != 'none';
        });
        $('#selectknowledgefrm ul li').removeClass();

        $('#selectknowledgefrm').parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $('#selectknowledgefrm').parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    });
    
    $(document).on('change', '#selectkbcat', function() {
        $('#selectknowledgefrm ul li').removeClass();
        $('#allcatslist ul').hide();
        $('#allcatslist ul[data-catlistid=""' + $(this).val() + '""]').show();
        $('#selectknowledgefrm').parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $('#selectknowledgefrm').parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    });
</script>
");
            Controls[6].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Note editor. CLEditor is created on #text, 890 px wide and as tall as the window minus
        // 170 px (730 px in a 900 px window). The drop zone is set to z-index 1 and editor popups
        // to 101, so the popups open above it.
        if (!IsPostBack && Request["action"] == "editnote")
        {
            writer.Write(@"
<style type=""text/css"">
    .cleditorPopup 
    {
        z-index: 101;   
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        createCLeditor('text', '', '', 890, parseInt($(window).height()) - 170);
        $('#dropzonetext').css('z-index', '1');
    });
</script>
");
            Controls[7].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Client edit dialog. Fields in #edituseradtable are disabled on load, and the form widens
        // to 840 px when #addata exists. Each row pairs an input with a checkbox: typing in a row
        // ticks its checkbox, and clicking an image toggles the checkbox just before it. The
        // picture upload targets the HelpdeskUsersActions upload action with the HTML-encoded id.
        // Deleting the image sets #delimg to 1 and restores the src kept in data-oldsrc.
        if (!IsPostBack && Request["action"] == "edittickclient")
        {
            writer.Write(@"
<script type=""text/javascript"">
    $(document).ready(function () {
        $('#edituseradtable input, #edituseradtable textarea').attr('disabled', 'disabled');
        if ($('#addata').length != 0) $('#frmedittickclient').css('width', '840px');
        $('#frmedittickclient').find('input, textarea').addClass('stylish');
    });
    $(document).off('click', '#newuserpic');
    $(document).on('click', '#newuserpic', function (e) {
        e.preventDefault();
        initFileUpload('" + General.PathPrefix() + @"configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=uploadhduserimage&id=" + HttpUtility.HtmlEncode(Request["id"]) + @"');
        openFileUploadDialog();

    });

    $(document).off('click', '#frmedittickclient table img');
    $(document).on('click', '#frmedittickclient table img', function () {
        if ($(this).prev().is('input:checkbox')) $(this).prev().trigger('click');
    });
    $(document).off('keyup', '#frmedittickclient table input, #frmedittickclient table textarea');
    $(document).on('keyup', '#frmedittickclient table input, #frmedittickclient table textarea', function () {
        $(this).closest('tr').find('input:checkbox').prop('checked', true);
    });

    $(document).on('click', '#frmedittickclient #imgInfo #imgDel', function (e) {
        e.preventDefault();
        $('#frmedittickclient #delimg').val('1');
        $('#frmedittickclient #picture').attr('src', $('#frmedittickclient #picture').attr('data-oldsrc'));
        $('#frmedittickclient #imgInfo').hide();
    });
</script>
");
            Controls[8].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Note and description history share one read-only view. Only the first load writes it,
        // hiding the cancel button and relabelling OK as Close. On a postback the inner test fails
        // and control falls through to later branches, none of which match these actions, so
        // nothing is written.
        if (Request["action"] == "editnotehistory" || Request["action"] == "editdescriptionhistory")
        {
            if (!IsPostBack)
            {
                writer.Write(@"
<script type=""text/javascript"">
    $(document).ready(function () {
        $(""#dialogCancel"").hide();
        $(""#dialogOK"").find("".ui-button-text"").text('" + Tr.Do("Close") + @"');
    });
</script>
<style type=""text/css"">
    #DialogLoader form {
        overflow: auto;
    }
</style>
");
                Controls[9].RenderControl(writer);
                writer.Write(@"

");
                return;
            }
        }
        // SLA change dialog. When the form contains #missingsla, the first button is removed;
        // otherwise every .selectp in the form becomes a 50 px LSSlimSelect. The !important rules
        // override the dialog's sizing, so #DialogLoader takes its content's height and shows
        // overflow.
        if (Request["action"] == "changesla" && !IsPostBack)
        {
            writer.Write(@"
<style type=""text/css"">
    #changeslafrm .slashuve select
    {
        float: left;
        font-size: 11px;
        margin-right: 2px;
        width: auto;
    }
    
    #changeslafrm label
    {
        font-weight: bold;
    }
    #changeslafrm td
    {
        vertical-align: top;
    }

    #DialogLoader
    {
        overflow: visible !important;
        height: auto !important;
        max-height: none !important;
        max-width: none !important;
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        if ($('#missingsla').length > 0) $('#DialogLoader').parent().find("".ui-dialog-buttonset"").children().first().remove();
        $('#changeslafrm .selectp').each(function () {
            $('#' + $(this).attr('id')).LSSlimSelect(false, 'width: 50px;');
        });
    });
</script>
");
            Controls[10].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Custom SLA dialog, styled like the SLA change dialog. #hours gets a 198 px select, and
        // every other .selectp with a non-empty id gets a 50 px one. The id test matters because
        // the widget is applied through a '#' + id lookup, which for an element without an id
        // would build the selector #undefined and match nothing.
        if (Request["action"] == "customsla" && !IsPostBack)
        {
            writer.Write(@"
<style type=""text/css"">
    #customslafrm .slashuve select
    {
        float: left;
        font-size: 11px;
        margin-right: 2px;
        width: auto;
    }

    #customslafrm label
    {
        font-weight: bold;
    }
    #customslafrm td
    {
        vertical-align: top;
    }

    #DialogLoader
    {
        overflow: visible !important;
        height: auto !important;
        max-height: none !important;
        max-width: none !important;
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        $('#customslafrm #hours').LSSlimSelect(false, 'width: 198px;');
        $('#customslafrm .selectp:not(#hours)').each(function () {
            if ($(this).attr('id') !== undefined && $(this).attr('id') !== '') {
                $('#' + $(this).attr('id')).LSSlimSelect(false, 'width: 50px;');
            }
        });
    });
</script>
");
            Controls[11].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Custom field picker. Only one dd at a time carries the selected class, and its data-aid
        // is copied into the hidden #fieldid input; no button state is managed here.
        if (Request["action"] == "addcustom" && !IsPostBack)
        {
            writer.Write(@"
<style type=""text/css"">
    #customfieldselect dd
    {
        margin: 0px;
        padding-left: 2px;
    }
    #customfieldselect dd:hover
    {
        background-color: Highlight;
        color: HighlightText;
        cursor: pointer;
    }
    #customfieldselect dd.selected
    {
        background-color: Highlight;
        color: HighlightText;
    }
    #customfieldselect dd.selected *
    {
        color: HighlightText;
    }
    #customfieldselect dd:hover *
    {
        color: HighlightText;
    }
    #DialogLoader
    {
        padding: 0px;
    }
</style>
<script type=""text/javascript"">
    $(document).off('click', '#customfieldselect dd');
    $(document).on('click', '#customfieldselect dd', function (event) {
        $(""#customfieldselect dd"").removeClass(""selected"");
        $(this).addClass(""selected"");

        $(""#customfieldselect input#fieldid"").val($(this).attr(""data-aid""));


    });
</script>
");
            Controls[12].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Duplicate-ticket dialog. It is shown only when the user holds DuplicateTicket
        // permission, is an agent, and has access to the ticket named by id. The && chain
        // short-circuits, so int.Parse on id runs only after both role checks pass. When any check
        // fails, no later branch matches this action and Render writes nothing.
        if (Request["action"] == "duplicateticket" && !IsPostBack && LS.User.Current().IsInRole(Enums.Permission.DuplicateTicket) && LS.User.Current().IsAgent() && TicketController.HasTicketAccess(int.Parse(Request["id"])))
        {
            // Attachments and CC users to copy are kept as comma lists of the checked data-id and
            // data-uid values in #dupattach and #dupccusers, recalculated on every change. Each
            // select-all link swaps its own id between the select and unselect forms, so one
            // element alternates between the two handlers. Follow-up type '-2' shows
            // #followuptable. A picked date stores whole days ahead in #custfol: a date three
            // calendar days ahead, picked at noon, is 2.5 days away, which Math.ceil rounds to 3.
            writer.Write(@"
<style type=""text/css"">
    #duplicateticketfrm select 
    {
        width: 220px;   
    }
        
    #duplicateticketfrm label 
    {
        display: block;
    }
    #duplicateticketfrm table tr td:first-child {
        white-space: nowrap;
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        $('.selectp').each(function () {
            $('#' + $(this).attr('id')).LSSlimSelect(false, 'width: 252px;');
        });
        $(window).trigger('resize');
        createCLeditor('duplicatedescription', undefined, undefined, 1000, 380);
        setdupattach();
        setdupccusers();

        $('#dropzoneduplicatedescription').css('z-index', '1');
    });
    $(document).off('click', '#changeclientforcopy');
    $(document).on('click', '#changeclientforcopy', function (e) {
        e.preventDefault();
        StandardAppendDialog('" + General.PathPrefix() + @"helpdesk/HelpdeskActions.aspx?action=selectclient&single=1', '" + Tr.Do("Select user") + @"', function (data) {
            data = $.parseJSON(data);
            if (data.Error) {
                CustomAlert(data.Emsg, 'Error', 'error');
            }
            else {
                $('#clientforcopydata').val(data.AddedRows[0][0]);
                $('#clientforcopy').html(data.AddedRows[0][1] + '<span style=""font-size: 11px; margin-left: 3px;"">(' + data.AddedRows[0][2] + ')</span>');
            }
        });
    });
    $(document).off('click', '#unselectdupattach');
    $(document).on('click', '#unselectdupattach', function (e) {
        e.preventDefault();
        $(this).parent().find('input').prop('checked', false);
        $(this).attr('id', 'selectdupattach');
        $(this).html('" + Tr.Do("Select all", Tr.TranslationEncoding.Attribute) + @"');
        $('#dupattach').val('');
    });
    $(document).off('click', '#selectdupattach');
    $(document).on('click', '#selectdupattach', function (e) {
        e.preventDefault();
        $(this).parent().find('input').prop('checked', true);
        $(this).attr('id', 'unselectdupattach');
        $(this).html('" + Tr.Do("Unselect all", Tr.TranslationEncoding.Attribute) + @"');
        setdupattach();
    });
    function setdupattach() {
        var checkeddupattach = '';
        $('#dupattachtbl input:checked').each(function () {
            if (checkeddupattach != '') checkeddupattach += ',';
            checkeddupattach += $(this).attr('data-id');
        });
        $('#dupattach').val(checkeddupattach);
    }
    $(document).off('change', '#dupattachtbl input');
    $(document).on('change', '#dupattachtbl input', function () {
        setdupattach();
    });

    $(""#followupdate"").datepicker({
        buttonImage: '" + General.PathPrefix() + @"images/cal.png',
        buttonImageOnly: true,
        showOn: 'both',
        buttonText: htmlEncode('" + Tr.Do("Select a date...") + @"'),
        onSelect: function (dateText, inst) {
            var date = $(this).datepicker('getDate');
            var today = new Date();
            $('#custfol').val(Math.ceil((date - today) / (1000 * 60 * 60 * 24)));
        },
        firstDay: '" + LS.User.Current().Firstdayofweek + @"'
    });

    $(document).on('change', '#followuptype', function() {
        if ($(this).val() === '-2') $('#followuptable').show();
        else $('#followuptable').hide();
    });

    $(document).off('click', '#unselectdupccusers');
    $(document).on('click', '#unselectdupccusers', function (e) {
        e.preventDefault();
        $(this).parent().find('input').prop('checked', false);
        $(this).attr('id', 'selectdupccusers');
        $(this).html('" + Tr.Do("Select all", Tr.TranslationEncoding.Attribute) + @"');
        $('#dupccusers').val('');
    });
    $(document).off('click', '#selectdupccusers');
    $(document).on('click', '#selectdupccusers', function (e) {
        e.preventDefault();
        $(this).parent().find('input').prop('checked', true);
        $(this).attr('id', 'unselectdupccusers');
        $(this).html('" + Tr.Do("Unselect all", Tr.TranslationEncoding.Attribute) + @"');
        setdupccusers();
    });
    function setdupccusers() {
        var checkeddupattach = '';
        $('#dupccuserslist input:checked').each(function () {
            if (checkeddupattach != '') checkeddupattach += ',';
            checkeddupattach += $(this).attr('data-uid');
        });
        $('#dupccusers').val(checkeddupattach);
    }
    $(document).off('change', '#dupccuserslist input');
    $(document).on('change', '#dupccuserslist input', function () {
        setdupccusers();
    });
</script>
");
            // The replacement owner is chosen through the selectclient action with single=1, so
            // one row comes back. Its column 0 goes into #clientforcopydata, and columns 1 and 2
            // form the label in #clientforcopy.
            Controls[13].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Adds outside recipients. Every checked input in the form's table adds its data-uid to
        // the comma list in #cctoadd, recalculated on load and on each change, so unchecking
        // removes the id again. Spans are capped at 450 px and may break inside words, so long
        // values wrap.
        if (Request["action"] == "addfromoutside" && !IsPostBack)
        {
            writer.Write(@"
<style type=""text/css"">
    #addfromoutsidefrm span {
        max-width: 450px;
        word-break: break-all;
        word-wrap: break-word;
    }
    .appendDialog {
        overflow-x:hidden; 
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        setCCToAdd();
    });
    function setCCToAdd() {
        var cctoadd = '';
        $('#addfromoutsidefrm table input:checked').each(function () {
            if (cctoadd != '') cctoadd += ',';
            cctoadd += $(this).attr('data-uid');
        });
        $('#cctoadd').val(cctoadd);
    }
    $(document).off('change', '#addfromoutsidefrm input');
    $(document).on('change', '#addfromoutsidefrm input', function () {
        setCCToAdd();
    });
</script>
");
            Controls[14].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Asset picker used while creating a ticket. It mirrors the addasset dialog with three
        // differences. tid falls back to -1 when absent, so no ticket id is needed. The prev and
        // next links are hidden instead of getting a disabled class. Each refetch also clears
        // #agentid until the next click rebuilds it from all three lists.
        if (!IsPostBack && Request["action"] == "addassetnewticket")
        {
            writer.Write(@"
<style type=""text/css"">
    #DialogLoader
    {
        padding: 0;
    }
    #selectagent, #selectuserasset, #selectloggedon
    {
        width: 440px;
        float: left;
        height: 375px;
        margin: 0;
        padding: 0;
        overflow-x: hidden;
        overflow-y: auto;
        border-top: 1px solid #999999;
        margin-top: 4px;
    }
    #selectagent dt, #selectuserasset dt, #selectloggedon dt
    {
        margin: 5px 0px 5px 0px;
        font-weight: bold;
        cursor: pointer;
    }
    #selectagent dd, #selectuserasset dd, #selectloggedon dd
    {
        margin: 3px 0px 3px 0px;
        cursor: pointer;
        padding: 2px;
    }
    .selectedagent
    {
        background-color: #3399FF;
        color: #ffffff;
    }
    #usersearch
    {
        float: left;
        max-height: 160px;
        width: 100%;
        border-bottom: 1px solid #a5a5a5;
    }
    #usertxt
    {
        float: left;
        max-height: 160px;
        width: 98%;
    }
    .frmConfigPopup a
    {
        text-decoration: none;
    }
</style>
<script type=""text/javascript"">
    window.popuppage = 1;

    $(document).ready(function() {
        $(""#prevpa"").hide();
        refillAgentlist();
        if($('#hdtitle').length > 0) $('#addassetnewticketfrm .menubar').css('padding-top', '0px');
    });

    $(document).off('click', '#selectagent dd');
    $(document).off('click', ' #selectuserasset dd');
    $(document).off('click', '#selectloggedon dd');
    $(document).on('click', '#selectagent dd', function() {
        assetnewticketselection($(this));
    });
    $(document).on('click', ' #selectuserasset dd', function() {
        assetnewticketselection($(this));
    });
    $(document).on('click', '#selectloggedon dd', function() {
        assetnewticketselection($(this));
    });
    
    function assetnewticketselection(item) {
        if(item.hasClass('selectedagent')) {
            item.removeClass('selectedagent');
        }
        else {
            item.addClass('selectedagent');
        }
        var assetids = new Array();
        $('#selectagent dd.selectedagent').each(function() {
            assetids.push($(this).attr('data-aid'));
        });
        $('#selectuserasset dd.selectedagent').each(function() {
            assetids.push($(this).attr('data-aid'));
        });
        $('#selectloggedon dd.selectedagent').each(function() {
            assetids.push($(this).attr('data-aid'));
        });
        $('#agentid').val(JSON.stringify(assetids));
          
        if(assetids.length > 0) {
            $('#addassetnewticketfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").removeClass(""ui-state-disabled"");
            $('#addassetnewticketfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", false);
        }
        else {
            $('#addassetnewticketfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
            $('#addassetnewticketfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
        }
    }


    $(document).off('click', '#prevpa');
    $(document).on('click', '#prevpa', function(event) {
        event.preventDefault();
        window.popuppage--;
        refillAgentlist();
    });
    $(document).off('click', '#nextpa');
    $(document).on('click', '#nextpa', function(event) {
        event.preventDefault();
        window.popuppage++;
        refillAgentlist();
    });

    $(document).off('keyup', '#assetfilter');
    $(document).on('keyup', '#assetfilter', function () {
        window.popuppage = 1;
        clearTimeout(window.timeout);
        window.timeout = setTimeout(function () { refillAgentlist(); }, 500);
    });

    $(document).off('keyup', '#userassetfilter');
    $(document).on('keyup', '#userassetfilter', function () {
        var srch = $('#userassetfilter').val();
        if (srch == '') $(""#selectuserasset dd"").show();
        else {
            $(""#selectuserasset dd"").hide();
            $(""#selectuserasset dd:Contains('"" + srch + ""')"").show(); 
        }
    });
    
    $(document).off('keyup', '#loggedonassetfilter');
    $(document).on('keyup', '#loggedonassetfilter', function () {
        var srch = $('#loggedonassetfilter').val();
        if (srch == '') $(""#selectloggedon dd"").show();
        else {
            $(""#selectloggedon dd"").hide();
            $(""#selectloggedon dd:Contains('"" + srch + ""')"").show();
        }
    });

    function refillAgentlist() {
        var search = $('#assetfilter').val();
        var page = window.popuppage;
          
        if(page == 1)$(""#prevpa"").hide();
        else $(""#prevpa"").show();

        $('#agentid').val('');
        $('#addassetnewticketfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $('#addassetnewticketfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
          
        $.getJSON(""" + General.PathPrefix() + @"helpdesk/HelpdeskActions.aspx?action=getassets&tid=" + int.Parse(Request["tid"] == null ? "-1" : Request["tid"].ToString()) + @"&length=100&page=""+page +""&s=""+search,function(data) {

            if (!data.Error) {
                if(parseInt(data.Emsg) <= (page*100)) $(""#nextpa"").hide();
                else $(""#nextpa"").show();

                //AssetID, Domain, Assettype, AssetName, AssetTypeIcon10
                var buffer = """";
                for (var i = 0; i < data.AddedRows.length; i++) {

                    buffer += ""<dd "";
                    " + (LS.User.Current().IsInRole(Enums.Permission.AssetDetails) ? @"
                    buffer += ""class=\""popup\"" rel=\"""" + data.AddedRows[i][0] + ""\"" "";
                    " : "") + @"
                    buffer += ""data-aid=\"""" + data.AddedRows[i][0] + ""\"">"" +
                        ""<img src=\""" + General.PathPrefix() + @"images/"" + data.AddedRows[i][4] + ""\"" alt=\""\"" class=\""picbox\"" width=\""10\"" height=\""10\""/>&nbsp;"" +
                        ""<span style=\""margin-top: 15px;\"">"" + data.AddedRows[i][3] + ""</span><span style=\""margin-top: 15px; color: grey;\"">"" +
                        ""("" + data.AddedRows[i][1] + "")</span></dd>"";
                }
                $(""#selectagent dd"").remove();
                $(""#selectagent"").append(buffer);
                $('#assetfrmtotals').html((page - 1) * 100 + ' - ' + page * 100 + ' / ' + data.Emsg);

            } else {
                //TODO: show error
                CustomAlert(data.Emsg, ""Error during retrieving asset list..."", ""error"");
            }
        });        
    }

    $(document).off('click', '#addassetnewticketfrm .scanningblock .unselectedtab');
    $(document).on('click', '#addassetnewticketfrm .scanningblock .unselectedtab', function(e) {
        e.preventDefault();
        
        var selectedTab = $('#addassetnewticketfrm .scanningblock .selectedtab');

        " + (!LS.User.Current().DarkMode ? @"
            selectedTab.find('div:first-child img').attr('src', '" + General.PathPrefix() + @"images/tabl.png');
            selectedTab.find('div:nth-child(2)').css({ 'background-image': 'url(" + General.PathPrefix() + @"images/tabback.png)' });
            selectedTab.find('div:nth-child(3) img').attr('src', '" + General.PathPrefix() + @"images/tabr.png');

            $(this).find('div:first-child img').attr('src', '" + General.PathPrefix() + @"images/tablw.png');
            $(this).find('div:nth-child(2)').css({ 'background-image': 'url(" + General.PathPrefix() + @"images/tabbackw.png)' });
            $(this).find('div:nth-child(3) img').attr('src', '" + General.PathPrefix() + @"images/tabrw.png');
        " : @"
            selectedTab.find('> div').removeClass('active-dark-tab');
            $(this).find('> div').addClass('active-dark-tab');
        ") + @"

        selectedTab.attr('class', 'unselectedtab');
        $(this).attr('class', 'selectedtab');

        if ($(this).attr('id') == 'allassets') {
            $('#alluserassets').hide();
            $('#allloggedonassets').hide();
            $('#allpossibleassets').show();
        } else if ($(this).attr('id') == 'loggedonassets') {
            $('#allpossibleassets').hide();
            $('#alluserassets').hide();
            $('#allloggedonassets').show();
        }
        else {
            $('#allpossibleassets').hide();
            $('#alluserassets').show();
            $('#allloggedonassets').hide();
        }

        $('.selectedagent').removeClass();
        $('#agentid').val('');
        $('#addassetnewticketfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $('#addassetnewticketfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    });
    $(document).on('click', '#addassetnewticketfrm .scanningblock .selectedtab', function(e) {
        e.preventDefault();
    });

</script>
");
            // Controls[15] holds the new-ticket asset form. The prev link starts hidden on ready,
            // and next is shown or hidden from the total in data.Emsg after every fetch.
            Controls[15].RenderControl(writer);
            writer.Write("\n");
            return;
        }

        // The client-picker actions below sit under one postback test, so a postback for any of
        // them writes nothing.
        if (!IsPostBack)
        {
            // Client picker shared by selectclient, addccclient, mergewithaduser and
            // transferfromuser. Clients are fetched 100 per page by POST to the getclients action.
            // hdusersonly is 1 for the merge and transfer actions and 0 otherwise; addccclient
            // also sends tid as ccuserstid; excluded is passed through HTML-encoded. With single=1
            // a click selects one item and clears the rest; otherwise each click toggles.
            if (Request["action"] == "selectclient" || Request["action"] == "addccclient" || Request["action"] == "mergewithaduser" || Request["action"] == "transferfromuser")
            {
                writer.Write(@"
<style type=""text/css"">
    #DialogLoader {
        padding: 7px;
        overflow-x: hidden;
    }
    #selectthclient, #selectulclient {
        width: 485px;
    }
    #selectthclient dd, #selectulclient li
    {
        margin: 3px 0px 3px 0px;
        cursor: pointer;
        padding: 2px;
        width: 100%;
        border-bottom: 1px solid #E7E7E7;
    }
    .selectclientemail 
    {
        color: #888;   
    }
    #selectthclient dd.selectedclient .selectclientemail, #selectulclient li.selectedclient .selectclientemail
    {
        color: #dddddd;
    }
    #selectthclient dd.selectedclient, #selectulclient li.selectedclient
    {
        background-color: #39f !important;   
        color: #ffffff;  
    }
    #usersearch {    
        max-height: 160px;        
        width: 100%;
        border-bottom: 1px solid #a5a5a5;
    }
    #usertxt 
    {       
        max-height: 160px;        
        width: 98%;
    }
    .frmConfigPopup a{
        color: #0084B4;
    }
    .clientticknrs 
    {
        background-color: #AAAAAA;
        border-radius: 5px;
        box-shadow: 1px 3px 4px #777777;
        color: #FFFFFF;
        font-size: 12px;
        padding: 2px;
        margin-right: 7px;
        float: right;
    }
    #selectclientfrm span {
        word-break: break-all;
        word-wrap: break-word;
        max-width: 455px;
    }
</style>
<script type=""text/javascript"">
    window.popuppage = 1;
    $(""#prevpa"").hide();
    refillClientlist();

    $(document).ready(function() {
        setClientIDs();
    });
      
    $(document).off('click', '#selectthclient dd, #selectulclient li');
    $(document).on('click', '#selectthclient dd, #selectulclient li', function () {
        " + (Request["single"] != null && Request["single"] == "1" ? @"
            $('#selectthclient dd, #selectulclient li').removeClass('selectedclient');
            $(this).addClass('selectedclient');
        " : @"
            if($(this).hasClass('selectedclient')) $(this).removeClass('selectedclient');
            else $(this).addClass('selectedclient');
        ") + @"
        setClientIDs();
    });


    $(document).off('click', '#prevpa');
    $(document).on('click', '#prevpa', function(event) {
        event.preventDefault();
        window.popuppage--;
        refillClientlist();
    });
    $(document).off('click', '#nextpa');
    $(document).on('click', '#nextpa', function(event) {
        event.preventDefault();
        window.popuppage++;
        refillClientlist();
    });

    $(document).off('keyup', '#clientfilter');
    $(document).on('keyup', '#clientfilter', function () {
        window.popuppage = 1;
        clearTimeout(window.timeout);
        window.timeout = setTimeout(function () { refillClientlist(); }, 500);
    });

    function refillClientlist() {
        var search = $('#clientfilter').val();
        var page = window.popuppage;
          
        if(page == 1)$(""#prevpa"").hide();
        else $(""#prevpa"").show();
          
        $('#selectthclient dd').removeClass('selectedclient');
        setClientIDs();

        let getClientsParameters = {};
        getClientsParameters['action'] = 'getclients';
        getClientsParameters['length'] = '100';
        getClientsParameters['page'] = page;
        getClientsParameters['hdusersonly'] = '" + HttpUtility.HtmlEncode(Request["action"] == "transferfromuser" || Request["action"] == "mergewithaduser" ? "1" : "0") + @"';
        getClientsParameters['page'] = page;
        " + (Request["action"] == "addccclient" ? @"
            getClientsParameters['ccuserstid'] = '" + HttpUtility.HtmlEncode(Request["tid"]) + @"';
        " : "") + @"
        getClientsParameters['excluded'] = '" + HttpUtility.HtmlEncode(Request["excluded"]) + @"';
        getClientsParameters['s'] = search;

        $.ajax({
            url: '" + General.PathPrefix() + @"helpdesk/HelpdeskActions.aspx',
            type: ""POST"",
            data: getClientsParameters,
            dataType: ""json"",
            success: function (data) {
                if (!data.Error) {
                    if (parseInt(data.Emsg) <= (page * 100)) $(""#nextpa"").hide();
                    else $(""#nextpa"").show();

                    //AssetID, Domain, IPAddress, Assettype, AssetName, AssetTypeIcon10
                    var buffer = """";
                    for (var i = 0; i < data.AddedRows.length; i++) {
                        var displayName = """";
                        if (data.AddedRows[i][2] != """") {
                            displayName = data.AddedRows[i][2];
                        } else if (data.AddedRows[i][3] != """" && data.AddedRows[i][4] != """") {
                            displayName = data.AddedRows[i][3] + ""\\"" + data.AddedRows[i][4];
                        }
                        buffer += ""<dd class=\""popup\"" rel=\""hdu||"" + data.AddedRows[i][0] + ""\"" data-cid=\"""" + data.AddedRows[i][0] + ""\"" data-adcid=\"""" + data.AddedRows[i][1] + ""\"" style=\""position: relative; margin:0;\""><span style=\""margin-top: 15px;display:block\"">"" + displayName + "" "" + (data.AddedRows[i][3] == """" ? """" : (""<span style=\""font-size: 11px;color: light-dark(#0089FF, #ffffff);\""> "" + data.AddedRows[i][3] + ""\\"" + data.AddedRows[i][4] + ""</span>"")) + ""</span><span style='display:block' class=\""selectclientemail\"">"" + data.AddedRows[i][5] + "" </span></dd>"";
                    }
                    $(""#selectthclient dd"").remove();
                    $(""#selectthclient"").append(buffer);

                } else {
                    //TODO: show error
                    CustomAlert(data.Emsg, ""Error during retrieving user list..."", ""error"");
                }
            }
        });
    }

    $(document).off('click', '#addclient');
    $(document).on('click', '#addclient', function(e) {
        e.preventDefault();
        StandardAppendDialog($(this).attr('href'), '" + Tr.Do("Add user") + @"', function (data) {
            data = JSON.parse(data);
            if(data.Error) {
                var width = Math.round($('#DialogLoaderAppend' + window.numberOfAppendDialogs).next().width() - 155);
                $('#DialogLoaderAppend' + window.numberOfAppendDialogs).next().find('.verror').remove();
                $('#DialogLoaderAppend' + window.numberOfAppendDialogs).next().prepend(""<div style='float: left;width: "" + width + ""px;' class='verror' data-cy='errormessage'><span class='rred'>Error while saving:<br /> "" +  data.Emsg + ""</span><br/></div>"");
                return false;
            }
            else {
                $('#selectthclient').prepend(""<dd class=\""popup\"" data-cid=\""""+data.AddedRows[0][0]+""\"" rel=\""hdu||"" + data.AddedRows[0][0] + ""\"" style=\""position: relative; \""><span style=\""margin-top: 15px;display:block\"">"" + data.AddedRows[0][1] + ""</span><span style='display:block' class=\""selectclientemail\"">"" + data.AddedRows[0][2] + "" </span></dd>"");
                $('#selectthclient dd:first-child').trigger('click');
            }
        });
    });
      
    function setClientIDs() {
        var cids = '';
        var adcids = '';
        $('#selectthclient dd.selectedclient').each(function() {
            var cid = $(this).attr('data-cid');
            if(cid != """") {
                if(cids != '') cids += ',';
                cids += cid;
            }else {
                var adcid = $(this).attr('data-adcid');
                if(adcids != '') adcids += ',';
                adcids += adcid;
            }
        });

        $('#selectulclient li.selectedclient').each(function() {
            var cid = $(this).attr('data-cid');
            if(cid != """") {
                if(cids != '') cids += ',';
                cids += cid;
            }else {
                var adcid = $(this).attr('data-adcid');
                if(adcids != '') adcids += ',';
                adcids += adcid;
            }
        });

        $('#clientid').val(cids);
        $('#adclientid').val(adcids);
        if(cids == '' && adcids == '') {
            $('#selectthclient').parent().parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
            $('#selectthclient').parent().parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
        }
        else {
            $('#selectthclient').parent().parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").removeClass(""ui-state-disabled"");
            $('#selectthclient').parent().parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", false);
        }
    }
</script>
");
                // A user created through the nested Add user dialog is prepended to the list and
                // then clicked by script, so it becomes selected (alone, in single mode) and
                // setClientIDs runs. On error, the message is placed above the nested dialog's
                // buttons and the callback returns false.
                Controls[16].RenderControl(writer);
                writer.Write("\n");
                return;
            }
        }
        // CC removal dialog. Clicking a li toggles selectedcc, and every selected data-id is
        // joined with commas into #clients; the first button is enabled only while that list has
        // entries. If the form has no li at all, the dialog is destroyed on ready and an alert
        // says the ticket has no CC users, first letter capitalised by Strings.UCaseFirst.
        if (!IsPostBack && Request["action"] == "removeccclient")
        {
            writer.Write(@"
<style type=""text/css"">
    #removeccclientfrm ul
    {
        padding: 0px;
        list-style: none;
    }
    #removeccclientfrm ul li
    {
        background-color: #f5f5f5;
        cursor: pointer;
        float: left;
        margin: 3px 0;
        padding: 2px;
        width: 100%;
    }
    #removeccclientfrm ul li.selectedcc
    {
        background-color: #3399ff;
        color: #ffffff;
    }
    .clientemail
    {
        color: #888;
    }
    #removeccclientfrm ul li.selectedcc .clientemail
    {
        color: #ccc;
    }
</style>
<script type=""text/javascript"">
    $(document).off('click', '#removeccclientfrm ul li');
    $(document).on('click', '#removeccclientfrm ul li', function (e) {
        if ($(this).hasClass('selectedcc')) $(this).removeClass('selectedcc');
        else $(this).addClass('selectedcc');
        var clients = '';
        $('#removeccclientfrm ul li.selectedcc').each(function () {
            if (clients != '') clients += ',';
            clients += $(this).attr('data-id');
        });
        $('#removeccclientfrm #clients').val(clients);

        if(clients == '') {
            $('#removeccclientfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
            $('#removeccclientfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
        }
        else {
            $('#removeccclientfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").removeClass(""ui-state-disabled"");
            $('#removeccclientfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", false);
        }
    });
    $(document).ready(function () {
        if($('#removeccclientfrm li').length == 0) {
            $(""#DialogLoader"").dialog(""destroy"");
            $(""#DialogLoader"").remove();
            CustomAlert('" + Strings.UCaseFirst(Tr.Do("This ticket has no CC users")) + @"!', 'Info', 'info');
        }
        $('#removeccclientfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $('#removeccclientfrm').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    });
</script>
");
            Controls[17].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Subscriber picker with two tabs, #selectsub and #selectsub2, each allowing several
        // picks. Clicking toggles an item's class and checkbox, then joins that list's selected
        // data-aid values into #agentid, such as 3,11. Both lists write the same #agentid, so
        // switching tabs clears every selection and the field. Filtering also clears that list's
        // selection and calls setSubscribers before hiding non-matching items.
        if (!IsPostBack && Request["action"] == "selectsubscriber")
        {
            writer.Write(@"
<style type=""text/css"">
    #DialogLoader
    {
        padding: 0;
    }
    #selectsub, #selectsub2
    {
        width: 100%;
        float: left;
        max-height: 380px;
        margin: 0;
        padding: 0;
        overflow-x: hidden;
        overflow-y: auto;
    }
    #selectsub dt, #selectsub2 dt
    {
        margin: 5px 0px 5px 0px;
        font-weight: bold;
        cursor: pointer;
    }
    
    #selectsub dd, #selectsub2 dd
    {
        margin: 1px 3px 0px 3px;
        cursor: pointer;
        padding: 2px;
        background-color: light-dark(#f5f5f5, var(--global-dark-50));
    }
    #selectsub dd.selectedagent, #selectsub2 dd.selectedagent
    {
        background-color: #3399FF;
        color: #ffffff;
    }
    #usersearch, #usersearch2
    {
        float: left;
        max-height: 160px;
        width: 100%;
        border-bottom: 1px solid #a5a5a5;
    }
    #usertxt, #usertxt2
    {
        float: left;
        max-height: 160px;
        width: 98%;
        margin: 5px;
    }
    .subscriptionitempop, .subscriptionitempop2
    {
        cursor: pointer;
        border-radius: 2px;
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        $("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    });

    jQuery.expr[':'].Contains = function (a, i, m) {
        return (a.textContent || a.innerText || """").toUpperCase().indexOf(m[3].toUpperCase()) >= 0;
    };

    $(document).off('click', '#selectsub dd');
    $(document).on('click', '#selectsub dd', function () {
        if ($(this).hasClass('selectedagent')) {
            $(this).removeClass('selectedagent');
            $(this).find('input').prop('checked', false);
        }
        else {
            $(this).addClass('selectedagent');
            $(this).find('input').prop('checked', true);
        }
        multipleSubscribers();
    });

    $(document).on('keyup', '#usertxt', function () {
        clearTimeout(window.timeout);
        window.timeout = setTimeout(function () { refillAgentlist(); }, 500);
    });

    function refillAgentlist() {
        var search = $('#usertxt').val();
        $(""#selectsub dd"").removeClass('selectedagent').find('input').prop('checked', false);
        setSubscribers();
        if (search == '') $(""#selectsub dd"").show();
        else {
            $(""#selectsub dd"").hide();
            $(""#selectsub dd:Contains('"" + search + ""')"").show();
        }
        $('#frmSelectSubscriber').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $('#frmSelectSubscriber').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    }

    $(document).off('click', '.subscriptionitempop');
    $(document).on('click', '.subscriptionitempop', function () {
        $('#frmSelectSubscriber #subscr').val($(this).attr('data-type'));
        $(this).parent().parent().find('.subscriptionitempop').css({ 'color': 'light-dark(var(--global-dark-100), var(--global-white-100))', 'background-color': 'light-dark(var(--global-white-100), var--global-dark-50)' });
        $(this).css({ 'color': 'var(--global-white-100)', 'background-color': '#39f' });
    });

    function multipleSubscribers() {
        var subscr = '';
        $('#selectsub .selectedagent').each(function () {
            if (subscr != '') subscr += ',';
            subscr += $(this).data('aid');
        });
        $('#agentid').val(subscr);
        if (subscr == '') {
            $("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
            $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
        }
        else {
            $("".ui-dialog-buttonset button:first-child"").removeClass(""ui-state-disabled"");
            $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", false);
        }
    }

    $(document).off('click', '#selectsub2 dd');
    $(document).on('click', '#selectsub2 dd', function () {
        if ($(this).hasClass('selectedagent')) {
            $(this).removeClass('selectedagent');
            $(this).find('input').prop('checked', false);
        }
        else {
            $(this).addClass('selectedagent');
            $(this).find('input').prop('checked', true);
        }
        multipleSubscribers2();
    });

    $(document).on('keyup', '#usertxt2', function () {
        clearTimeout(window.timeout);
        window.timeout = setTimeout(function () { refillAgentlist2(); }, 500);
    });

    function refillAgentlist2() {
        var search = $('#usertxt2').val();
        $(""#selectsub2 dd"").removeClass('selectedagent').find('input').prop('checked', false);
        setSubscribers();
        if (search == '') $(""#selectsub2 dd"").show();
        else {
            $(""#selectsub2 dd"").hide();
            $(""#selectsub2 dd:Contains('"" + search + ""')"").show();
        }
        $('#frmSelectSubscriber').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $('#frmSelectSubscriber').parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    }

    function multipleSubscribers2() {
        var subscr = '';
        $('#selectsub2 .selectedagent').each(function () {
            if (subscr != '') subscr += ',';
            subscr += $(this).data('aid');
        });
        $('#agentid').val(subscr);
        if (subscr == '') {
            $("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
            $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
        }
        else {
            $("".ui-dialog-buttonset button:first-child"").removeClass(""ui-state-disabled"");
            $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", false);
        }
    }

    $(document).on('click', '#frmSelectSubscriber .selectedtab', function (e) {
        e.preventDefault();
    });

    $(document).on('click', '#frmSelectSubscriber .unselectedtab', function (e) {
        e.preventDefault();

        $('#frmSelectSubscriber .selectedtab div:first-child img').css('border-bottom', '1px solid #cccccc').attr('src', '" + General.PathPrefix() + @"images/tabl.png');
        $('#frmSelectSubscriber .selectedtab div:nth-child(2)').css({ 'background-image': 'url(" + General.PathPrefix() + @"images/tabback.png)', 'border-bottom': '1px solid #cccccc' });
        $('#frmSelectSubscriber .selectedtab div:nth-child(3) img').css('border-bottom', '1px solid #cccccc').attr('src', '" + General.PathPrefix() + @"images/tabr.png');
        $('#frmSelectSubscriber .selectedtab').attr('class', 'unselectedtab');

        $(this).find('div:first-child img').css('border-bottom', '1px solid #ffffff').attr('src', '" + General.PathPrefix() + @"images/tablw.png');
        $(this).find('div:nth-child(2)').css({ 'background-image': 'url(" + General.PathPrefix() + @"images/tabbackw.png)', 'border-bottom': '1px solid #ffffff' });
        $(this).find('div:nth-child(3) img').css('border-bottom', '1px solid #ffffff').attr('src', '" + General.PathPrefix() + @"images/tabrw.png');
        $(this).attr('class', 'selectedtab');

        if ($(this).attr('id') == 'myteamstab') {
            $(""#allagentsselect"").hide();
            $(""#myteamsselect"").show();
        } else {
            $(""#myteamsselect"").hide();
            $(""#allagentsselect"").show();
        }

        $(""#frmSelectSubscriber .selectedagent"").removeClass().find('input').prop('checked', false);
        $('#agentid').val('');
        $(""#frmSelectSubscriber"").parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $(""#frmSelectSubscriber"").parent().parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    });
</script>
");
            Controls[18].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Dialog that cannot be closed with Escape; the title-bar close button and the Cancel
        // button are both hidden. For users with CustomAuth, a Log out button is inserted after
        // Cancel and sends the browser to login.aspx.
        if (!IsPostBack && Request["action"] == "submitemail")
        {
            writer.Write(@"
<script type=""text/javascript"">
    $(document).ready(function () {
        $(""#DialogLoader"").dialog(""option"", ""closeOnEscape"", false);
        $("".ui-dialog-titlebar-close"").hide();
        " +
(LS.User.Current().CustomAuth ? @"
        $(""span:Contains('Cancel')"").parent().after('<button id=""logoutbtn"" class=""ui-button ui-widget ui-state-default ui-corner-all ui-button-text-only"" type=""button"" role=""button"" aria-disabled=""false""><span class=""ui-button-text"">Log out</span></button>');
        $(document).on('click', '#logoutbtn', function() {
            window.location = '" + General.PathPrefix() + @"login.aspx';
        });
        "
: "") + @"
        $(""span:Contains('Cancel')"").parent().hide();
        
    });
</script>
");
            Controls[19].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Jump-to-ticket needs no script, so only its form is rendered.
        if (Request["action"] == "jumptoticket" && !IsPostBack)
        {
            Controls[20].RenderControl(writer);
            writer.Write(@"
");
            return;
        }
        // Template picker. Each li carries class selectatemplate plus its category id.
        // causeTemplateFiltering shows only items of the category chosen in
        // #templatecategoryselect that also match #templatefilter, clearing the selection and
        // disabling the first button each time. A single click puts the template's id into
        // #templateid; a double click also triggers the first button. Changing the category posts
        // its id to the templatecategorytosession action on HelpdeskActions2.
        if (!IsPostBack && Request["action"] == "selecttemplate")
        {
            // A newly saved template's li is appended hidden and filtering runs again, so it
            // appears only if it belongs to the current category; in that case the list scrolls to
            // the end and clicks it. The edit, translate and delete links are added for agents
            // with AssignTemplates or for GlobalAdmin, since && binds tighter than ||. After an
            // edit the visible name changes only for English-language users. Delete removes the li
            // once the deltemplate post reports no error.
            writer.Write(@"
<style type=""text/css"">
    #selecttemplatelist
    {
        list-style: none;
    }
    #selecttemplatelist li
    {
        padding: 5px;
        cursor: pointer;
        padding-left: 20px;
        background: url('" + General.PathPrefix() + @"images/card-export.png') left 5px no-repeat;
        float: left;
        width: 455px;
    }
    #selecttemplatelist li:hover
    {
        background-color: light-dark(whitesmoke, var(--global-dark-50));
    }
    #selecttemplatelist li.selectedtemplate:hover
    {
        background-color: #777777;
    }
    #selecttemplatelist li.selectedtemplate
    {
        color: white;
        background: url('" + General.PathPrefix() + @"images/card-export.png') left 5px no-repeat;
        background-color: #777777;
    }
    #selecttemplatelist li > span {
        width: 385px;
        text-overflow: ellipsis;
        overflow: hidden;
        float: left;
        white-space: nowrap;
    }
    #selecttemplatelist li a {
        float: right;
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        $("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
        $('.selectatemplate' + $('#templatecategoryselect').val()).show();
        $('#templatecategoryselect').LSSlimSelect(false, 'width: 252px;');
    });

    $(document).on('click', '#selecttemplatelist li', function () {
        $('#selecttemplatelist li').removeClass('selectedtemplate');
        $(this).addClass('selectedtemplate');
        $('#templateid').val($(this).attr('data-templateid'));
        $("".ui-dialog-buttonset button:first-child"").removeClass(""ui-state-disabled"");
        $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", false);
    });
    $(document).on('dblclick', '#selecttemplatelist li', function () {
        $('#selecttemplatelist li').removeClass('selectedtemplate');
        $(this).addClass('selectedtemplate');
        $('#templateid').val($(this).attr('data-templateid'));
        $("".ui-dialog-buttonset button:first-child"").removeClass(""ui-state-disabled"");
        $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", false);
        $("".ui-dialog-buttonset button:first-child"").trigger('click');
    });
    $(document).off('keyup', '#templatefilter');
    $(document).on('keyup', '#templatefilter', function () {
        causeTemplateFiltering();
    });

    $(document).off('click', '#newticktemplate');
    $(document).on('click', '#newticktemplate', function (e) {
        e.preventDefault();
        StandardAppendDialog('" + General.PathPrefix() + @"helpdesk/HelpdeskActions.aspx?action=addnewtemplate', '" + Tr.Do("Add new template", Tr.TranslationEncoding.Attribute) + @"', function (data) {
            data = JSON.parse(data);
            if (data.Error) {
                $('.verror').html('');
                if ($('#DialogLoaderAppend' + window.numberOfAppendDialogs).parent().find('.ui-dialog-buttonpane .verror').length > 0) $('#DialogLoaderAppend' + window.numberOfAppendDialogs).parent().find('.ui-dialog-buttonpane .verror').html($('#DialogLoaderAppend' + window.numberOfAppendDialogs).parent().find('.ui-dialog-buttonpane .verror').html() + '<span class=""rred"">' + data.Emsg + '</span>');
                else $('#DialogLoaderAppend' + window.numberOfAppendDialogs).parent().find('.ui-dialog-buttonpane').prepend('<div class=""verror"" style=""float: left;"" data-cy=""errormessage""><span class=""rred"">' + data.Emsg + '</span><br></div>');
                return false;
            } else {
                $('#templatefilter').val('');
                $('#templatefilter').trigger('keyup');

                var li = '<li style=""display: none;"" data-templateid=""' + data.AddedRows[0][0] + '"" class=""selectatemplate' + data.AddedRows[0][2] + '"">';
                li += '<span title=""' + data.AddedRows[0][1] + '"">' + data.AddedRows[0][1] + '</span>';
                " + (LS.User.Current().IsAgent() && LS.User.Current().IsInRole(Enums.Permission.AssignTemplates) || LS.User.Current().IsInRole(Enums.Permission.GlobalAdmin) ? @"
                    li += '<a class=""deletetemplate"" data-id=""' + data.AddedRows[0][0] + '"" href=""#""><img width=""16"" height=""16"" src=""" + General.PathPrefix() + @"images/delete16.png""></a>';
                    li += '<a style=""margin-right: 5px;"" class=""altertextlanguages"" data-id=""' + data.AddedRows[0][0] + '"" data-type=""template"" href=""#""><img width=""16"" height=""16"" src=""" + General.PathPrefix() + @"images/translate.png"" alt=""lang""></a>';
                    li += '<a style=""margin-right: 5px;"" class=""edittemplate"" data-id=""' + data.AddedRows[0][0] + '""><img alt="""" width=""16"" height=""16"" align=""absbottom"" src=""" + General.PathPrefix() + @"images/edit.png"" /></a>';
                " : "") + @"
                $('#selecttemplatelist').append(li + '</li>');
                
                causeTemplateFiltering();
                if ($('#templatecategoryselect').val() == data.AddedRows[0][2]) {
                    $('#selecttemplatelist').scrollTop($('#selecttemplatefrm ul')[0].scrollHeight);
                    $('#selecttemplatelist li:last-child').trigger('click');
                }
            }
        });
    });

    $(document).off('change', '#templatecategoryselect');
    $(document).on('change', '#templatecategoryselect', function () {
        causeTemplateFiltering();
        $.post('" + General.PathPrefix() + @"helpdesk/HelpdeskActions2.aspx?action=templatecategorytosession&cid=' + $(this).val());
    });

    function causeTemplateFiltering() {
        $('#selecttemplatelist li').removeClass('selectedtemplate');
        $(""#selecttemplatelist li"").hide();
        $("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
        var search = $('#templatefilter').val();
        if (search == '') $(""#selecttemplatelist li.selectatemplate"" + $('#templatecategoryselect').val()).show();
        else {
            $(""#selecttemplatelist li.selectatemplate"" + $('#templatecategoryselect').val() + "":Contains('"" + search + ""')"").show();
        }
    }

    $(document).off('click', '.altertextlanguages');
    $(document).on('click', '.altertextlanguages', function (e) {
        e.preventDefault();
        var element = $(this);
        StandardAppendDialog('" + General.PathPrefix() + @"configuration/HdConfigActions.aspx?action=' + $(this).attr('class') + '&type=' + $(this).attr('data-type') + '&id=' + $(this).attr('data-id'), 'Alter language data', function (data) {
            var data = JSON.parse(data);
                if (data.Error) {
                    $("".ui-dialog-buttonpane .verror"").remove();
                    $("".ui-dialog-buttonpane"").prepend(""<div style='float: left;' class='verror' data-cy='errormessage'>  <span class='rred'>Error while saving:<br /> "" + data.Emsg + ""</span><br></div>"");

                    return false;
                }
            else {
                element.prev().prev().html(data.AddedRows[0][0]);
            }
        });
    });

    $(document).off('click', '#selecttemplatefrm .edittemplate');
    $(document).on('click', '#selecttemplatefrm .edittemplate', function (e) {
        e.preventDefault();
        var element = $(this);
        StandardAppendDialog('" + General.PathPrefix() + @"helpdesk/HelpdeskActions.aspx?action=edittemplate&id=' + element.attr('data-id'), '" + Tr.Do("Edit template", Tr.TranslationEncoding.Attribute) + @"', function (data) {
            data = JSON.parse(data);
            if(data.Error){
                $('.verror').html('');
                if ($('#DialogLoaderAppend' + window.numberOfAppendDialogs).parent().find('.ui-dialog-buttonpane .verror').length > 0) $('#DialogLoaderAppend' + window.numberOfAppendDialogs).parent().find('.ui-dialog-buttonpane .verror').html($('#DialogLoaderAppend' + window.numberOfAppendDialogs).parent().find('.ui-dialog-buttonpane .verror').html() + '<span class=""rred"">' + data.Emsg + '</span>');
                else $('#DialogLoaderAppend' + window.numberOfAppendDialogs).parent().find('.ui-dialog-buttonpane').prepend('<div class=""verror"" style=""float: left;"" data-cy=""errormessage""><span class=""rred"">' + data.Emsg + '</span><br></div>');
                return false;
            }else {
                " + (LS.User.Current().Lang == Enums.Language.English ? "element.prev().prev().prev().html(data.AddedRows[0][0]);" : "") + @"
            }
        });
    });
    
    $(document).off('click', '#selecttemplatefrm .deletetemplate');
    $(document).on('click', '#selecttemplatefrm .deletetemplate', function (e) {
        e.preventDefault();
        var element = $(this);
        CustomConfirmdialog('" + Tr.Do("Are you sure you want to delete this template", Tr.TranslationEncoding.Attribute) + @"?', function (cont) {
            if (cont) {
                $.post('" + General.PathPrefix() + @"helpdesk/HelpdeskActions.aspx?action=deltemplate&tempid=' + element.attr('data-id'), function (data) {
                    data = JSON.parse(data);
                    if (data.Error) {
                        CustomAlert(data.Emsg, 'Error', 'error');
                    }
                    else {
                        element.parent().remove();
                        $("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
                        $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
                    }
                });
            }
            else return false;
        });
        
    });
</script>
");
            Controls[21].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Footer editor. The CLEditor stylesheet and scripts are loaded here with the web version
        // as query string, so the script URL changes whenever that version does. The editor is
        // created on #footertext at 890 by 350 px.
        if (!IsPostBack && Request["action"] == "changefooter")
        {
            writer.Write(@"
<link rel=""stylesheet"" type=""text/css"" href=""" + General.PathPrefix() + @"cleditor/jquery.cleditor.css"" />
<script type=""text/javascript"" src=""" + General.PathPrefix() + @"cleditor/jquery.cleditor.min.js.aspx?" + HttpUtility.HtmlEncode(General.GetWebversion(false)) + @"""></script>
<script src=""" + General.PathPrefix() + @"js/DragUpload.js"" type=""text/javascript""></script>
<style type=""text/css"">
    .cleditorPopup
    {
        z-index: 101;
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        createCLeditor('footertext', null, null, 890, 350);
        $('#dropzonefootertext').css('z-index', '1');
    });
</script>
");
            Controls[22].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        // Read-only profile dialog for the current user. The script removes the first button and
        // relabels the remaining one as Ok. The server then reads the user's row, their
        // permissions and their role, and writes a two-column table: permissions on the left, user
        // and agent details on the right.
        if (!IsPostBack && Request["action"] == "userconfig")
        {
            writer.Write(@"
<script type=""text/javascript"">
    $(document).ready(function () {
        $('#DialogLoader').parent().find('.ui-dialog-buttonpane div button:first-child').remove();
        $('#DialogLoader').parent().find('.ui-dialog-buttonpane div button span').html('" + Tr.Do("Ok", Tr.TranslationEncoding.Attribute) + @"');
    });
      
</script>
<style type=""text/css"">
    #userconfigtbl dl dt
    {
        font-weight: bold;
        font-size: 14px;
    }
    #userconfigtbl dl dd
    {
        margin-bottom: 7px;
        margin-left: 10px;
    }
    #userconfigtbl table tr td:first-child
    {
        font-weight: bold;
        width: 135px;
    }
    #permissionsul, #webrolesul
    {
        list-style: none;
        padding: 0px;
    }
    #permissionsul li, #webrolesul li
    {
        margin-top: 5px;
        white-space: nowrap;
    }
</style>
    ");

            // One row joining the user to agent settings and AD data. The LEFT OUTER JOINs keep
            // the row for users who are not agents or not in AD, leaving those columns null.
            // isaduser is 1 only when a matching AD row has a non-empty domain. Rows[0] assumes
            // the current UserId exists. Several columns are selected twice; a lookup by name such
            // as email returns the first, because ADO.NET gives the duplicate a suffixed name.
            DataRow user = DB.ExecuteDataset(@"SELECT htblagents.active, htblusers.email, htblusers.img, htblusers.name, htblusers.department, htblagentconfig.emailonassigned, 
                        htblagentconfig.emailonagentupdate, htblagentconfig.emailonclientupdate, htblagentconfig.emailonstatechange, htblusers.email, htblusers.img, htblusers.upn, 
                        htblusers.username, tblADusers.Displayname, htblusers.userdomain, htblusers.metrocolor, htblusers.description, htblusers.address, htblusers.telephone, 
                        htblusers.mobile, htblusers.fax, htblusers.company, tblADusers.OU, htblusers.info, htblusers.department, htblusers.info, CASE WHEN tblADusers.Userdomain <> '' AND tblADusers.Userdomain IS NOT NULL THEN 1 ELSE 0 END AS isaduser
                        FROM htblusers LEFT OUTER JOIN htblagents ON htblusers.userid = htblagents.userid LEFT OUTER JOIN
                        htblagentconfig ON htblagentconfig.agentid = htblagents.agentid LEFT OUTER JOIN
                        tblADusers ON htblusers.userdomain = tblADusers.Userdomain AND htblusers.username = tblADusers.Username
                        WHERE htblusers.userid = @userId",
                   DB.NewDBParameter("@userId", LS.User.Current().UserId)).Rows[0];

            // Builds an OR chain of permission ids from the user's web roles; it is used only when
            // the user has mapped Windows groups. For roles with ids 3 and 7 the text becomes '
            // tsyspermissions.permissionid = 3 OR tsyspermissions.permissionid = 7', each id cast
            // from the enum to int.
            string webRoles = "";
            foreach (Enums.Permission wr in LS.User.Current().WebRoles)
            {
                if (webRoles != "")
                {
                    webRoles += " OR";
                }
                webRoles += " tsyspermissions.permissionid = " + (int)wr;
            }

            // Three ways to get the permission list. The built-in account, recognised by domain
            // '..' and name Unauthenticated, gets every row of tsyspermissions. A user without
            // mapped Windows groups gets the permissions of their assigned role through the role
            // tables. A user with mapped groups gets the rows matching the OR chain. @userId is
            // passed in the last two cases but only the role query refers to it.
            DataTable permissions = LS.User.Current().UserDomain == ".." && LS.User.Current().UserName == "Unauthenticated"
                ? DB.ExecuteDataset("SELECT * FROM tsyspermissions")
                : DB.ExecuteDataset(@"SELECT tsyspermissions.* FROM tsyspermissions " + (LS.User.Current().MappedWindowsGroups.Count == 0
                ? @"JOIN tsysrolepermissions ON tsysrolepermissions.permissionid = tsyspermissions.permissionid
                                                JOIN tsysroles ON tsysroles.roleid = tsysrolepermissions.roleid
                                                JOIN htblusers ON htblusers.roleid = tsysroles.roleid
                                                WHERE htblusers.userid = @userId"
                : " WHERE " + webRoles), DB.NewDBParameter("@userId", LS.User.Current().UserId));

            // Role rows are fetched only for a role-based user. The built-in account and
            // mapped-group users get an empty table, because the condition groups as (built-in) ||
            // (mapped groups).
            DataTable roles = LS.User.Current().UserDomain == ".." && LS.User.Current().UserName == "Unauthenticated" || LS.User.Current().MappedWindowsGroups.Count > 0
                ? new DataTable()
                : DB.ExecuteDataset(@"SELECT tsysroles.* FROM tsysroles
                                                JOIN htblusers ON htblusers.roleid = tsysroles.roleid
                                                WHERE htblusers.userid = @userId", DB.NewDBParameter("@userId", LS.User.Current().UserId));

            writer.Write(@"
<table id=""userconfigtbl"" class=""testing"">
    <tr>
        <td valign=""top"" style=""padding-right: 15px;"">
            <dl>
                ");
            // The permission section appears when there is a role row, the built-in account or
            // mapped groups; otherwise only No role assigned is shown. The heading names the
            // source: the built-in note, the role's name, or mapped groups. roles.Rows[0] is read
            // only for a non-built-in user without mapped groups, where this condition can hold
            // only because roles has rows.
            if (roles.Rows.Count != 0 || (LS.User.Current().UserDomain == ".." && LS.User.Current().UserName == "Unauthenticated") ||
                LS.User.Current().MappedWindowsGroups.Count > 0)
            {
                writer.Write(@"
                <dt>
                    " + (LS.User.Current().UserDomain == ".." && LS.User.Current().UserName == "Unauthenticated"
                        ? Tr.Do("Permissions ", Tr.TranslationEncoding.Attribute) + ": (" + Tr.Do("Built-in admin has all permissions", Tr.TranslationEncoding.Attribute) + @")
                    "
                        : (LS.User.Current().MappedWindowsGroups.Count == 0
                            ? Tr.Do("Permissions ", Tr.TranslationEncoding.Attribute) + ": (" + HttpUtility.HtmlEncode(roles.Rows[0]["name"]) + @")
                    "
                            : Tr.Do("Permissions ", Tr.TranslationEncoding.Attribute) + ": (" + Tr.Do("Mapped Windows groups", Tr.TranslationEncoding.Attribute) + @")  
                    ")) + @"
                </dt>
                <dd>
                    <ul id=""permissionsul"">
                        ");
                if (permissions.Rows.Count != 0)
                {
                    // Adds a numeric sort key so the list can be ordered apart from the raw ids.
                    // Most permissions sort by their own id; the cases below move certain ids to
                    // fractional positions between others.
                    permissions.Columns.Add("order", typeof(double));
                    foreach (DataRow row in permissions.Rows)
                    {
                        // Traced: id 44 gets 14 and id 54 gets 14.3, both ahead of id 53 at 14.5
                        // and id 14 at 14.7. Id 15 keeps 15, so these four land just before it. Id
                        // 18 is pushed to 47 and id 48 pulled down to 46.5, which decides which
                        // header each falls under below. Ids 6 and 55 share 17.5.
                        switch ((int)row["PermissionID"])
                        {
                            case 44:
                                row["order"] = 14;
                                break;
                            case 54:
                                row["order"] = 14.3;
                                break;
                            case 53:
                                row["order"] = 14.5;
                                break;
                            case 14:
                                row["order"] = 14.7;
                                break;
                            case 43:
                                row["order"] = 15.5;
                                break;
                            case 5:
                                row["order"] = 17.3;
                                break;
                            case 6:
                                row["order"] = 17.5;
                                break;
                            case 18:
                                row["order"] = 47;
                                break;
                            case 47:
                                row["order"] = 17.6;
                                break;
                            case 48:
                                row["order"] = 46.5;
                                break;
                            case 49:
                                row["order"] = 28.5;
                                break;
                            case 20:
                                row["order"] = 37.5;
                                break;
                            case 55:
                                row["order"] = 17.5;
                                break;
                            case 56:
                                row["order"] = 17.7;
                                break;
                            case 57:
                                row["order"] = 17.55;
                                break;
                            case 58:
                                row["order"] = 17.8;
                                break;
                            case 59:
                                row["order"] = 17.85;
                                break;
                            default:
                                // Any other id sorts by its own value, stored as a double in the
                                // order column.
                                row["order"] = (int)row["PermissionID"];
                                break;
                        }
                    }
                    // Sorting through DefaultView and copying with ToTable(true) yields rows
                    // ordered by the new key; the true argument also drops rows identical in every
                    // column.
                    DataView view = permissions.DefaultView;
                    view.Sort = "order ASC";
                    permissions = view.ToTable(true);

                    // Each flag ensures its group header is written at most once, before the first
                    // row that crosses its threshold.
                    bool helpdeskHeaderWritten = false;
                    bool agentAccessHeaderWritten = false;
                    foreach (DataRow permission in permissions.Rows)
                    {
                        int permissionId = (int)permission["PermissionID"];
                        // Permission 58 is listed only when both LAPS feature toggles are on, and
                        // 59 only when the risk-insights dashboard toggle is on. Skipped rows
                        // continue before the header checks, so they never trigger a header.
                        if (permissionId == 58 && !(FeatureTogglesProvider.IsLapsEnabled && FeatureTogglesProvider.IsViewLapsEnabled))
                        {
                            continue;
                        }
                        if (permissionId == 59 && !FeatureTogglesProvider.IsRiskInsightsDashboardEnabled)
                        {
                            continue;
                        }
                        // The General header is tied to id 1 rather than to a key threshold, so it
                        // is written just before that permission wherever it sorts.
                        if (permissionId == 1)
                        {
                            writer.Write(@"<li style=""color: #6b6b6b; margin-bottom: 5px; margin-top: 15px;"">" + Tr.Do("General", Tr.TranslationEncoding.Attribute) + "</li>");
                        }
                        // Headers follow key thresholds: 18 for the helpdesk group and 46.7 for
                        // agent access. Since the rows are sorted, everything after the first
                        // crossing belongs to that group. With the moves above, id 48 at 46.5
                        // stays in the helpdesk group, while id 18 at 47 opens the agent-access
                        // group.
                        if (!helpdeskHeaderWritten && (double)permission["order"] > 18d)
                        {
                            writer.Write(@"<li style=""color: #6b6b6b; margin-bottom: 5px; margin-top: 15px;"">" + Tr.Do("Helpdesk permissions", Tr.TranslationEncoding.Attribute) + " (" + Tr.Do("agents only", Tr.TranslationEncoding.Attribute) + ")</li>");
                            helpdeskHeaderWritten = true;
                        }
                        if (!agentAccessHeaderWritten && (double)permission["order"] > 46.7)
                        {
                            writer.Write(@"<li style=""color: #6b6b6b; margin-bottom: 5px; margin-top: 15px;"">" + Tr.Do("Helpdesk Agent Access", Tr.TranslationEncoding.Attribute) + "</li>");
                            agentAccessHeaderWritten = true;
                        }
                        writer.Write(@"
                                <li ");
                        // Ids in the first array get a 20 px left margin, and 6, 14 and 54 get 40
                        // px; any other id sits flush left.
                        if (new[] { 2, 3, 4, 5, 7, 8, 9, 10, 11, 12, 13, 15, 16, 17, 20, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 53, 55, 56, 57, 58, 59 }.Contains(permissionId))
                        {
                            writer.Write(@"style=""margin-left: 20px;""");
                        }
                        else if (new[] { 6, 14, 54 }.Contains(permissionId))
                        {
                            writer.Write(@"style=""margin-left: 40px;""");
                        }
                        // Each permission's icon comes from its icon column under images/, and its
                        // name is translated and attribute-encoded through Tr.Do.
                        writer.Write(@">
                                    <img width=""16"" height=""16"" align=""absbottom"" src=""" + General.PathPrefix() + @"images/" + permission["icon"] + @""" alt=""""/>&nbsp;
                                    ");
                        // Only permission 58 wraps its name in a span with a fixed English hover
                        // title.
                        if (permissionId == 58)
                        {
                            writer.Write(@"
                                        <span title=""Local Administrator Password Solution"">" + Tr.Do(permission["name"].ToString(), Tr.TranslationEncoding.Attribute) + @"</span>
                                    ");
                        }
                        else
                        {
                            writer.Write(Tr.Do(permission["name"].ToString(), Tr.TranslationEncoding.Attribute) + @"
                                    ");
                        }
                        writer.Write(@"
                                </li>
                            ");
                    }
                }
                else
                {
                    // A role whose permission query returns no rows still shows the section, with
                    // a single None item.
                    writer.Write(@"
                            <li>None</li>
                        ");
                }
                writer.Write(@"
                    </ul>
                </dd>
                ");
            }
            else
            {
                // Reached only for a non-built-in user with no mapped groups and no role row.
                writer.Write(@"
                    <dt style=""margin-bottom: 5px;"">" + Tr.Do("No role assigned", Tr.TranslationEncoding.Attribute) + @"</dt>
                ");
            }

            writer.Write(@"                                                               
            </dl>
        </td>
        <td valign=""top"" style=""border-left: 1px solid #cccccc; padding-left: 15px;"">
        <dl>
                <dt>
                    " + Tr.Do("User info", Tr.TranslationEncoding.Attribute) + @":</dt>
                <dd>
                    <table>
                        <tr>
                            <td>
                                " + Tr.Do("Name", Tr.TranslationEncoding.Attribute) + @":
                            </td>
                            <td>
                                " + HttpUtility.HtmlEncode(user["name"]) + @"
                            </td>
                        </tr>
                        " + (user["username"].ToString() != "" && user["userdomain"].ToString() != "" ? @"
                        <tr>
                            <td>
                                " + (user["isaduser"].ToString() == "1" ? Tr.Do("AD user", Tr.TranslationEncoding.Attribute) : Tr.Do("Workgroup user", Tr.TranslationEncoding.Attribute)) + @":
                            </td>
                            <td>
                                " + (LS.User.Current().IsInRole(Enums.Permission.AssetDetails) && !(user["userdomain"].ToString() == ".." && user["username"].ToString() == "Unauthenticated") ? @"<a
                                    class=""popup"" rel=""u||" + HttpUtility.HtmlEncode(user["userdomain"]) + "||" + HttpUtility.HtmlEncode(user["username"]) + @""" href=""" + General.PathPrefix() + @"user.aspx?username=" + HttpUtility.UrlEncode(user["username"].ToString()) + "&userdomain=" + HttpUtility.UrlEncode(user["userdomain"].ToString()) + @""">" + HttpUtility.HtmlEncode(user["Displayname"]) + " (" + HttpUtility.HtmlEncode(user["userdomain"]) + @"\" + HttpUtility.HtmlEncode(user["username"]) + @")</a>"
                                : HttpUtility.HtmlEncode(user["Displayname"]) + " (" + HttpUtility.HtmlEncode(user["userdomain"]) + @"\" + HttpUtility.HtmlEncode(user["username"]) + ")") + @"
                            </td>
                        </tr>
                        " : "") + @"
                        " + (user["email"].ToString() != "" ? @"
                        <tr>
                            <td>
                                " + Tr.Do("E-mail", Tr.TranslationEncoding.Attribute) + @":
                            </td>
                            <td>
                                " + HttpUtility.HtmlEncode(user["email"]) + @"
                            </td>
                        </tr>
                        " : "") + @"
                        " + (user["description"].ToString() != "" ? @"
                        <tr>
                            <td>
                                " + Tr.Do("Description", Tr.TranslationEncoding.Attribute) + @":
                            </td>
                            <td>
                                " + HttpUtility.HtmlEncode(user["description"]) + @"
                            </td>
                        </tr>
                        " : "") + @"
                        " + (user["address"].ToString() != "" ? @"
                        <tr>
                            <td>
                                " + Tr.Do("Address", Tr.TranslationEncoding.Attribute) + @":
                            </td>
                            <td>
                                " + HttpUtility.HtmlEncode(user["address"]) + @"
                            </td>
                        </tr>
                        " : "") + @"
                        " + (user["telephone"].ToString() != "" ? @"
                        <tr>
                            <td>
                                " + Tr.Do("Telephone", Tr.TranslationEncoding.Attribute) + @":
                            </td>
                            <td>
                                " + HttpUtility.HtmlEncode(user["telephone"]) + @"
                            </td>
                        </tr>
                        " : "") + @"
                        " + (user["mobile"].ToString() != "" ? @"
                        <tr>
                            <td>
                                " + Tr.Do("Mobile", Tr.TranslationEncoding.Attribute) + @":
                            </td>
                            <td>
                                " + HttpUtility.HtmlEncode(user["mobile"]) + @"
                            </td>
                        </tr>
                        " : "") + @"
                        " + (user["fax"].ToString() != "" ? @"
                        <tr>
                            <td>
                                " + Tr.Do("Fax", Tr.TranslationEncoding.Attribute) + @":
                            </td>
                            <td>
                                " + HttpUtility.HtmlEncode(user["fax"]) + @"
                            </td>
                        </tr>
                        " : "") + @"
                        " + (user["company"].ToString() != "" ? @"
                        <tr>
                            <td>
                                " + Tr.Do("Company", Tr.TranslationEncoding.Attribute) + @":
                            </td>
                            <td>
                                " + HttpUtility.HtmlEncode(user["company"]) + @"
                            </td>
                        </tr>
                        " : "") + @"
                        " + (user["department"].ToString() != "" ? @"
                        <tr>
                            <td>
                                " + Tr.Do("Department", Tr.TranslationEncoding.Attribute) + @":
                            </td>
                            <td>
                                " + HttpUtility.HtmlEncode(user["department"]) + @"
                            </td>
                        </tr>
                        " : "") + @"
                        " + (user["info"].ToString() != "" ? @"
                        <tr>
                            <td>
                                " + Tr.Do("Info", Tr.TranslationEncoding.Attribute) + @":
                            </td>
                            <td>
                                " + HttpUtility.HtmlEncode(user["info"]) + @"
                            </td>
                        </tr>
                        " : "") + @"
                    </table>
                </dd>
                " + (LS.User.Current().MappedWindowsGroups.Count > 0 ? @"
                    <dt>
                        " + Tr.Do("Mapped Windows groups", Tr.TranslationEncoding.Attribute) + @"
                    </dt>
                    <dd>
                        <ul style=""list-style: none; padding: 0px;margin-top: 5px;"">
                            " + string.Join("", LS.User.Current().MappedWindowsGroups.Select(mg => @"<li title=""" + HttpUtility.HtmlEncode(mg) + @""" style=""width: 325px; white-space: nowrap; overflow: hidden; text-overflow: ellipsis; word-wrap: break-word; word-break: break-all;"">" + HttpUtility.HtmlEncode(mg) + "</li>")) + @"
                        </ul>
                    </dd>
                " : "") + @"
                ");

            // Agent-only section: active flag, teams, auto-assign settings and the ticket types
            // this agent is default for. The bool casts of active and the setup flags assume
            // non-null values.
            if (LS.User.Current().IsAgent())
            {
                // Helpdesk setup is read from application state, not the database, using its first
                // row. The auto-assign table below reads autoassign, assigntocreator,
                // assigntoeditor and assigntype from it.
                DataRow hdsetup = ((DataTable)Application["hdsetup"]).Rows[0];
                // Active shows the online icon when htblagents.active is true and the bug icon
                // otherwise.
                writer.Write(@"
                    <dt>
                        " + Tr.Do("Agent info", Tr.TranslationEncoding.Attribute) + @":</dt>
                    <dd>
                        <table>
                            <tr>
                                <td>
                                    " + Tr.Do("Active", Tr.TranslationEncoding.Attribute) + @":
                                </td>
                                <td>
                                    " + ((bool)user["active"] ? @"<img alt=""yes"" src=""" + General.PathPrefix() + @"images/online.png""
                                        width=""16"" height=""16"">" : @"<img alt=""no"" src=""" + General.PathPrefix() + @"images/bugsmall.png"" width=""16"" height=""16""/>") + @"
                                </td>
                            </tr>
                        </table>
                    </dd>
                    <dt>
                        " + Tr.Do("Agent teams", Tr.TranslationEncoding.Attribute) + @":</dt>
                    <dd>
                        <table style=""padding: 0px;"">
                            ");
                // One row per team the agent belongs to, with MAX(webroleid) collapsing several
                // memberships of the same team; a crown icon is shown when that maximum is 2. The
                // team colour goes into a style attribute through HtmlAttributeEncode.
                foreach (DataRow t in DB.ExecuteDataset(@"SELECT htblagentteam.teamid, MAX(htblagentteam.webroleid) AS WRI, htblteams.color, htblteams.teamname
                                                        FROM htblagentteam INNER JOIN htblteams ON htblagentteam.teamid = htblteams.teamid
                                                        WHERE (htblagentteam.agentid = @agentId) GROUP BY htblagentteam.teamid, htblteams.teamname, htblteams.color, htblagentteam.agentid",
                            DB.NewDBParameter("@agentId", LS.User.Current().AgentId)).Rows)
                {
                    writer.Write(@"
                            <tr>
                                <td style=""width: 20px;"">
                                    " + (t["WRI"].ToString() == "2" ? @"<img style=""float: left;"" src=""" + General.PathPrefix() + @"images/crown.png""
                                        alt="""" align=""absbottom"" width=""16"" height=""16"" />&nbsp;" : "") + @"
                                </td>
                                <td>
                                    <span style=""color: " + HttpUtility.HtmlAttributeEncode(t["color"].ToString()) + @";"">
                                        " + HttpUtility.HtmlEncode(t["teamname"]) + @"</span>
                                </td>
                            </tr>
                            ");
                }
                writer.Write(@"
                        </table>
                    </dd>
                    <dt>
                        " + Tr.Do("Auto-assign configuration", Tr.TranslationEncoding.Attribute) + @":</dt>
                    <dd>
                        ");
                // Any htblassignexclusions row with type 1 and this agent's id replaces the
                // auto-assign table with an excluded note.
                if (DB.ExecuteDataset("SELECT * FROM htblassignexclusions WHERE type = 1 AND typeid = @agentId",
                        DB.NewDBParameter("@agentId", LS.User.Current().AgentId)).Rows.Count > 0)
                {
                    writer.Write(@"
                            <span style=""margin-left: 3px;"">" + Tr.Do("Excluded from auto-assignment", Tr.TranslationEncoding.Attribute) + @"</span>
                        ");
                }
                else
                {
                    // Each setup flag is shown as the online icon when true and the bug icon when
                    // false.
                    writer.Write(@"
                            <table>
                                <tr>
                                    <td>
                                        " + Tr.Do("Auto-assign enabled", Tr.TranslationEncoding.Attribute) + @":
                                    </td>
                                    <td>
                                        " + ((bool)hdsetup["autoassign"] ? @"<img alt=""yes"" src=""" + General.PathPrefix() + @"images/online.png""
                                            width=""16"" height=""16"" />" : @"<img alt=""no"" src=""" + General.PathPrefix() + @"images/bugsmall.png"" width=""16"" height=""16"" />") + @"
                                    </td>
                                </tr>
                                <tr>
                                    <td>
                                        " + Tr.Do("Assign to owner", Tr.TranslationEncoding.Attribute) + @":
                                    </td>
                                    <td>
                                        " + ((bool)hdsetup["assigntocreator"] ? @"<img alt=""yes"" src=""" + General.PathPrefix() + @"images/online.png""
                                            width=""16"" height=""16"" />" : @"<img alt=""no"" src=""" + General.PathPrefix() + @"images/bugsmall.png""/>") + @"
                                    </td>
                                </tr>
                                <tr>
                                    <td>
                                        " + Tr.Do("Assign to editor", Tr.TranslationEncoding.Attribute) + @":
                                    </td>
                                    <td>
                                        " + ((bool)hdsetup["assigntoeditor"] ? @"<img alt=""yes"" src=""" + General.PathPrefix() + @"images/online.png""
                                            width=""16"" height=""16"" />" : @"<img alt=""no"" src=""" + General.PathPrefix() + @"images/bugsmall.png"" width=""16"" height=""16"" />") + @"
                                    </td>
                                </tr>
                                <tr>
                                    <td>
                                        " + Tr.Do("Assign type", Tr.TranslationEncoding.Attribute) + @":
                                    </td>
                                    <td>
                                        ");
                    // Assign type codes 1 to 4 map to the four labels below; any other value
                    // leaves the cell empty.
                    switch (hdsetup["assigntype"].ToString())
                    {
                        case "1":
                            writer.Write(Tr.Do("Manual", Tr.TranslationEncoding.Attribute));
                            break;
                        case "2":
                            writer.Write(Tr.Do("Default agent", Tr.TranslationEncoding.Attribute));
                            break;
                        case "3":
                            writer.Write(Tr.Do("Round robin", Tr.TranslationEncoding.Attribute));
                            break;
                        case "4":
                            writer.Write(Tr.Do("Load balancing", Tr.TranslationEncoding.Attribute));
                            break;
                    }
                    writer.Write(@"
                                    </td>
                                </tr>
                            </table>
                        ");
                }
                writer.Write(@"
                    </dd>
                    ");
                // Ticket types whose agentid is this agent; the section is omitted when there are
                // none. Icons come from helpdesk/icons/ and names are HTML-encoded.
                DataTable tsTable = DB.ExecuteDataset("SELECT tickettypeid, typename, icon, agentid FROM htbltickettypes WHERE (agentid = @agentId)",
                    DB.NewDBParameter("@agentId", LS.User.Current().AgentId));
                if (tsTable.Rows.Count > 0)
                {
                    writer.Write(@"
                        <dt>
                            " + Tr.Do("Default agent for types", Tr.TranslationEncoding.Attribute) + @":</dt>
                        <dd>
                            <table>
                                ");
                    foreach (DataRow ts in tsTable.Rows)
                    {
                        writer.Write(@"
                                <tr>
                                    <td style=""width: 20px;"">
                                        <img style=""float: left;"" src=""" + General.PathPrefix() + @"helpdesk/icons/" + ts["icon"] + @"""
                                            alt="""" align=""absbottom"" width=""16"" height=""16"" />
                                    </td>
                                    <td>
                                        " + HttpUtility.HtmlEncode(ts["typename"]) + @"
                                    </td>
                                </tr>
                                ");
                    }
                    writer.Write(@"
                            </table>
                        </dd>
                    ");
                }
            }
            writer.Write(@"
            </dl>
        </td>
    </tr>
</table>
");
            // userconfig writes everything itself and renders no page control.
            return;
        }
        else if (Request["action"] == "addsubscription" || Request["action"] == "addmultiplesubscription" || Request["action"] == "selectsubscribers")
        {
            // The three subscription actions share one dialog with a team list (#selectagent) and
            // an all-agents list (#selectagent2), both writing comma-joined data-aid values into
            // #agentid. Clicking toggles an item's class and checkbox, and filtering clears that
            // list's selection first. The first button is enabled only while the list just changed
            // has a selection.
            if (!IsPostBack)
            {
                // Switching tabs clears both lists and #agentid, then recalculates from one list,
                // chosen by whether #allagents is unselected. Both lists were just cleared, so
                // either call yields an empty string and disables the button. The teamagents tab
                // shows #agentslist1; the other tab shows #agentslist2.
                writer.Write(@"
<style type=""text/css"">
    #selectagent, #selectagent2
    {
        width: 100%;
        float: left;
        height: 420px;
        margin: 0;
        padding: 0;
        overflow-x: hidden;
        overflow-y: auto;
        min-width: 450px;
    }
    #selectagent dt, #selectagent2 dt
    {
        margin: 5px 0px 5px 0px;
        font-weight: bold;
        cursor: pointer;
    }
    
    #selectagent dd, #selectagent2 dd
    {
        margin: 1px 3px 0px 3px;
        cursor: pointer;
        padding-top: 3px;
        padding-bottom: 3px;
        background-color: light-dark(#f5f5f5, var(--global-dark-10));
    }
    #selectagent dd.selectedagent, #selectagent2 dd.selectedagent
    {
        background-color: #3399FF;
        color: #ffffff;
    }
    #usersearch, #usersearch2
    {
        float: left;
        max-height: 160px;
        width: 100%;
        border-bottom: 1px solid #a5a5a5;
    }
    #usertxt, #usertxt2
    {
        float: left;
        max-height: 160px;
        width: 98%;
        margin: 5px;
    }
    
    #frmAddSubscription .menubar a 
    {
        text-decoration: none;
    }
    
    #frmAddSubscription .menubar
    {
        position: static !important;
    }

    .selectedtab, .unselectedtab {
        margin-bottom: -1px;
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        $('#frmAddSubscription').parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $('#frmAddSubscription').parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    });

    jQuery.expr[':'].Contains = function (a, i, m) {
        return (a.textContent || a.innerText || """").toUpperCase().indexOf(m[3].toUpperCase()) >= 0;
    };

    $(document).off('click', '#selectagent dd');
    $(document).on('click', '#selectagent dd', function () {
        if ($(this).hasClass('selectedagent')) {
            $(this).removeClass('selectedagent');
            $(this).find('input').prop('checked', false);
        }
        else {
            $(this).addClass('selectedagent');
            $(this).find('input').prop('checked', true);
        }
        setMultipleSubscribers();
    });

    $(document).off('keyup', '#usertxt');
    $(document).on('keyup', '#usertxt', function () {
        clearTimeout(window.timeout);
        window.timeout = setTimeout(function () { refillAgentlist(); }, 500);
    });

    function refillAgentlist() {
        var search = $('#usertxt').val();
        $('#selectagent dd').removeClass('selectedagent');
        $('#selectagent dd input').prop('checked', false);
        if (search == '') $(""#selectagent dd"").show();
        else {
            $(""#selectagent dd"").hide();
            $(""#selectagent dd:Contains('"" + search + ""')"").show();
        }
        setMultipleSubscribers();
    }

    function setMultipleSubscribers() {
        var subscr = '';
        $('#selectagent .selectedagent').each(function () {
            if (subscr != '') subscr += ',';
            subscr += $(this).data('aid');
        });
        $('#agentid').val(subscr);
        if (subscr == '') {
            $('#frmAddSubscription').parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
            $('#frmAddSubscription').parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
        }
        else {
            $('#frmAddSubscription').parent().parent().find("".ui-dialog-buttonset button:first-child"").removeClass(""ui-state-disabled"");
            $('#frmAddSubscription').parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", false);
        }
    }

    $(document).off('click', '#selectagent2 dd');
    $(document).on('click', '#selectagent2 dd', function () {
        if ($(this).hasClass('selectedagent')) {
            $(this).removeClass('selectedagent');
            $(this).find('input').prop('checked', false);
        }
        else {
            $(this).addClass('selectedagent');
            $(this).find('input').prop('checked', true);
        }
        setMultipleSubscribers2();
    });

    $(document).off('keyup', '#usertxt2');
    $(document).on('keyup', '#usertxt2', function () {
        clearTimeout(window.timeout);
        window.timeout = setTimeout(function () { refillAgentlist2(); }, 500);
    });

    function refillAgentlist2() {
        var search = $('#usertxt2').val();
        $('#selectagent2 dd').removeClass('selectedagent');
        $('#selectagent2 dd input').prop('checked', false);
        if (search == '') $(""#selectagent2 dd"").show();
        else {
            $(""#selectagent2 dd"").hide();
            $(""#selectagent2 dd:Contains('"" + search + ""')"").show();
        }
        setMultipleSubscribers2();
    }

    function setMultipleSubscribers2() {
        var subscr = '';
        $('#selectagent2 .selectedagent').each(function () {
            if (subscr != '') subscr += ',';
            subscr += $(this).data('aid');
        });
        $('#agentid').val(subscr);
        if (subscr == '') {
            $('#frmAddSubscription').parent().parent().find("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
            $('#frmAddSubscription').parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
        }
        else {
            $('#frmAddSubscription').parent().parent().find("".ui-dialog-buttonset button:first-child"").removeClass(""ui-state-disabled"");
            $('#frmAddSubscription').parent().parent().find("".ui-dialog-buttonset button:first-child"").prop(""disabled"", false);
        }
    }

    $(document).off('click', '#frmAddSubscription .selectedtab');
    $(document).on('click', '#frmAddSubscription .selectedtab', function (e) {
        e.preventDefault();
    });

    $(document).off('click', '#frmAddSubscription .unselectedtab');
    $(document).on('click', '#frmAddSubscription .unselectedtab', function (e) {
        e.preventDefault();

        $('#frmAddSubscription .selectedtab div:first-child img').css('border-bottom', '1px solid #cccccc').attr('src', '" + General.PathPrefix() + @"images/tabl.png');
        $('#frmAddSubscription .selectedtab div:nth-child(2)').css({ 'background-image': 'url(" + General.PathPrefix() + @"images/tabback.png)', 'border-bottom': '1px solid #cccccc' });
        $('#frmAddSubscription .selectedtab div:nth-child(3) img').css('border-bottom', '1px solid #cccccc').attr('src', '" + General.PathPrefix() + @"images/tabr.png');
        $('#frmAddSubscription .selectedtab').attr('class', 'unselectedtab');

        $(this).find('div:first-child img').css('border-bottom', '1px solid #ffffff').attr('src', '" + General.PathPrefix() + @"images/tablw.png');
        $(this).find('div:nth-child(2)').css({ 'background-image': 'url(" + General.PathPrefix() + @"images/tabbackw.png)', 'border-bottom': '1px solid #ffffff' });
        $(this).find('div:nth-child(3) img').css('border-bottom', '1px solid #ffffff').attr('src', '" + General.PathPrefix() + @"images/tabrw.png');
        $(this).attr('class', 'selectedtab');

        if ($(this).attr('id') == 'teamagents') {
            $('#agentslist2').hide();
            $('#agentslist1').show();
        } else {
            $('#agentslist1').hide();
            $('#agentslist2').show();
        }

        $('#selectagent2 dd').removeClass('selectedagent');
        $('#selectagent2 dd input').prop('checked', false);
        $('#selectagent dd').removeClass('selectedagent');
        $('#selectagent dd input').prop('checked', false);

        $('#agentid').val('');
        if ($('#allagents').hasClass('unselectedtab')) setMultipleSubscribers2();
        else setMultipleSubscribers();
    });
</script>
");
                // A postback for these actions passes the outer test but not this one, so nothing
                // is written.
                Controls[23].RenderControl(writer);
                writer.Write("\n");
                return;
            }
        }
        else if (Request["action"] == "addcustomfollowup" || Request["action"] == "addmulticustomfollowup")
        {
            // Custom follow-up dialog for one or several tickets. The date picker stores in
            // #custfol the number of days from now to the chosen date, rounded up. Picking
            // tomorrow during the day gives a fraction under 1, which rounds to 1; picking today
            // rounds to 0.
            if (!IsPostBack)
            {
                writer.Write(@"
<script type=""text/javascript"">
    $(""#followupdate"").datepicker({
        buttonImage: '" + General.PathPrefix() + @"images/cal.png',
        buttonImageOnly: true,
        showOn: 'both',
        buttonText: htmlEncode('" + Tr.Do("Select a date...") + @"'),
        onSelect: function (dateText, inst) {
            var date = $(this).datepicker('getDate');
            var today = new Date();
            $('#custfol').val(Math.ceil((date - today) / (1000 * 60 * 60 * 24)));
        },
        firstDay: '" + LS.User.Current().Firstdayofweek + @"'
    });
</script>
<style type=""text/css"">
    .ui-datepicker-trigger
    {
        cursor: pointer;
    }
</style>
");
                Controls[24].RenderControl(writer);
                writer.Write("\n");
                return;
            }
        }
        else if (Request["action"] == "addnewtemplate" && !IsPostBack)
        {
            // New template editor. window.inlineattachmentteller is reset to 0, then CLEditor is
            // bound to #templatetext with templatefiles_wrap_list and inlineattachmentsadded.
            // Existing files listed in #currentfiles are moved into the MultiFile list. Removing
            // one appends '|||' and its data-name to #filestodelete, so removing a.pdf then b.png
            // yields '|||a.pdf|||b.png', starting with the separator.
            writer.Write(@"
<link rel=""stylesheet"" type=""text/css"" href=""" + General.PathPrefix() + @"cleditor/jquery.cleditor.css"" />
<script type=""text/javascript"" src=""" + General.PathPrefix() + @"cleditor/jquery.cleditor.min.js.aspx?" + HttpUtility.HtmlEncode(General.GetWebversion(false)) + @"""></script>
<script src=""" + General.PathPrefix() + @"js/DragUpload.js"" type=""text/javascript""></script>
<style type=""text/css"">
    .cleditorPopup
    {
        z-index: 101;
    }
    #addtemplatefrm .MultiFile-remove
    {
        color: #0084B4;
    }
    #addtemplatefrm .MultiFile-remove:hover
    {
        color: #FF6600;
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        window.inlineattachmentteller = 0;
        createCLeditor('templatetext', 'templatefiles_wrap_list', 'inlineattachmentsadded', 890, 320);

        $(document).off('click', '#ButtonBrowseOverlap');
        $(document).on('click', '#ButtonBrowseOverlap', function (e) {
            e.preventDefault();
            $(this).parent().find('.MultiFile-wrap input').each(function () {
                if ($(this).attr('id').indexOf('templateattachment') == -1 && $(this).attr('id').indexOf('inlineattachment') == -1 && $(this).attr('style') == undefined || $(this).attr('style').indexOf('-3000px') == -1) $(this).trigger('click');
            });
        });

        $('#templatefiles').MultiFile();
        $('#currentfiles li').each(function () {
            $('#templatefiles_list').append($(this).find('div'));
        });

        $(document).on('click', '.ExistingFile a', function (e) {
            e.preventDefault();
            $('#filestodelete').val($('#filestodelete').val() + '|||' + $(this).parent().attr('data-name'));
            $(this).parent().remove();
        });

        $("".infoIcon"").tooltip();
    });
</script>
");
            Controls[25].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        else if (Request["action"] == "addclient" && !IsPostBack && LS.User.Current().IsAgent() && LS.User.Current().IsInRole(Enums.Permission.AddUser))
        {
            // Add-user form, served only to agents with AddUser permission; otherwise no branch
            // matches and nothing is written. The picture link opens the upload dialog aimed at
            // the HelpdeskUsersActions upload action, with the HTML-encoded id.
            writer.Write(@"
<script type=""text/javascript"">
    $(document).off('click', '#newuserpic');
    $(document).on('click', '#newuserpic', function (e) {
        e.preventDefault();
        initFileUpload('" + General.PathPrefix() + @"configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=uploadhduserimage&id=" + HttpUtility.HtmlEncode(Request["id"]) + @"');
        openFileUploadDialog();
    });
</script>
");
            Controls[26].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        else if (Request["action"] == "getcustfields")
        {
            // Builds the custom-field rows for a ticket type, with or without a ticket. tscf holds
            // type fields and icf independent fields; icf stays empty unless a ticket is given.
            // Unlike the dialog branches, this runs on postbacks too.
            Dictionary<int, HDCustomField> tscf = new Dictionary<int, HDCustomField>();
            Dictionary<int, HDCustomField> icf = new Dictionary<int, HDCustomField>();
            // typeid 0 and ticketid 0 mean not given. A typeid in the request must parse as an
            // int, or int.Parse throws.
            int typeid = 0;
            int ticketid = 0;
            if (Request["typeid"] != null)
            {
                typeid = int.Parse(Request["typeid"]);
            }
            // A ticketid of 0 counts as absent. For a real ticket with no typeid, the type is read
            // from the ticket; the (int) cast expects the query to return a value.
            if (Request["ticketid"] != null && Request["ticketid"] != "0")
            {
                ticketid = int.Parse(Request["ticketid"]);

                if (typeid == 0)
                {
                    typeid = (int)DB.ExecuteScalar("SELECT tickettypeid FROM htblticket WHERE ticketid = @ticketid", DB.NewDBParameter("@ticketid", Request["ticketid"]));
                }

                // With a ticket, both field sets are loaded for that ticket and type; without one,
                // only the cached definitions for the type are used.
                tscf = HDCustomFieldController.GetTicketCustomFields(ticketid, typeid);
                icf = HDCustomFieldController.GetIndependantCustomFields(ticketid, typeid);
            }
            else
            {
                tscf = HDCustomFieldController.GetCachedTypeCustomFields(typeid);
            }

            // j is passed by reference to RenderCustomField and carried across the loop. Linked
            // fields are skipped at this level. Each other field is rendered with -1, the type id,
            // false and the whole dictionary.
            int j = 0;
            foreach (HDCustomField cf in tscf.Values)
            {
                if (!cf.Linked)
                {
                    HDCustomFieldController.RenderCustomField(cf, -1, typeid, false, ref j, tscf, null);
                }
            }
            // independant CustomField
            if (icf.Values.Count != 0)
            {
                // Independent fields are rendered only when their Data is non-empty, after a
                // separator row written while j is still 0. j is reset first, so the test is
                // independent of the type fields; if RenderCustomField advances j, the separator
                // is written once.
                j = 0;
                foreach (HDCustomField cf in icf.Values)
                {
                    if (!string.IsNullOrEmpty(cf.Data))
                    {
                        if (j == 0)
                        {
                            base.Response.Write("<tr class='fieldSeparator'><td colspan='5'><div class='lijntje' style='margin: 10px 0px;'></div></td></tr>");
                        }
                        HDCustomFieldController.RenderCustomField(cf, -1, typeid, true, ref j, icf, null);
                    }
                }
            }
            // The script after the rows sets up the fields in the browser. Selects not yet
            // followed by .ss-main get a 252 px LSSlimSelect, and checkboxes whose next element is
            // empty become indeterminate. It then records each field's starting value in
            // alteredCustomfields, keyed by the name segment after the first underscore (cf_12
            // gives 12); existing entries are kept. Checkboxes store '' when indeterminate or else
            // their checked state. Radios store the checked value or ''. Multi-selects store an
            // array split on commas, and other fields their value or ''.
            writer.Write(@"
<script type=""text/javascript"" id=""editTicketScript"">
    var customFieldTypes = { Textbox: 0, Textarea: 1, Date: 2, Checkbox: 3, Combobox: 4, Radiobuttons: 5, Hyperlink: 6, Currency: 7, Numeric: 8, Time: 9, ColorCombobox: 10, DateTime: 11, MultiSelect: 12 };
    $(document).ready(function () {
        $(""#subjecttd"").css(""width"", $('#newtickettable tbody tr:first-child td:first-child').css(""width""));
        declareCustomFields();
        $('.selectp').each(function () {
            if (!$(this).next().hasClass('ss-main') && $(this).attr('id') !== undefined && $(this).attr('id') !== '') {
                $('#' + $(this).attr('id')).LSSlimSelect(false, 'width: 252px;');
            }
        });
        $('.selectpdropup').each(function () {
            if (!$(this).next().hasClass('ss-main') && $(this).attr('id') !== undefined && $(this).attr('id') !== '') {
                $('#' + $(this).attr('id')).LSSlimSelect(false, 'width: 252px;');
            }
        });
        
        $('.customfield input:checkbox').each(function () {
            if ($(this).next().val() == '' || $(this).next().val() == undefined) $(this).prop(""indeterminate"", true);
        });

        setDateTimePickers();
        setDatePickers();
        setTimePickers();
        setMultiSelect();
        $("".numeric"").numeric();

        $("".editfield:not(div)"").each(function () {

            var type = $(this).data(""type"");
            if (alteredCustomfields[$(this).attr(""name"").split(""_"")[1]] == undefined) {
                if (type == customFieldTypes.Checkbox) {
                    alteredCustomfields[$(this).attr(""name"").split(""_"")[1]] = $(this).prop(""indeterminate"") ? """" : $(this).is("":checked"");
                } else if (type == customFieldTypes.Radiobuttons) {
                    var checked = $(this).parents("".customfield, .independantCustomField"").find("".editfield"").filter("":checked"");
                    alteredCustomfields[$(this).attr(""name"").split(""_"")[1]] = checked.length != 0 ? checked.val() : """";
                } else if (type == customFieldTypes.MultiSelect) {
                    alteredCustomfields[$(this).attr(""name"").split(""_"")[1]] = $(this).val() != null ? $(this).val().split(',') : [];
                } else {
                    alteredCustomfields[$(this).attr(""name"").split(""_"")[1]] = $(this).val() != null ? $(this).val() : """";

                }
            }
        });
    });
</script>
<style type=""text/css"">
    #newtickettable td {
        vertical-align: middle;
        height: 21px;
    }

    #newtickettable td textarea {
        box-sizing: initial;
        padding: 5px 10px;
    }

    form.frmConfigPopup input[type=""text""] {
        margin-bottom: 0;
    }

    #newtickettable td input[type=""checkbox""]{
        margin: 2px 0 0 0;
        float: none;
    }

    #newtickettable td input[type=""radio""]{
        margin-left: 0;
    }
</style>
");
            return;
        }
        else if (!IsPostBack && Request["action"] == "changeteams")
        {
            // Team picker. Clicking a li copies its data-tid into #teamid, highlights it and
            // enables the first button, which starts disabled. The subscription-type chips write
            // their data-type into #subscr and restyle so only the clicked chip is highlighted.
            writer.Write(@"
<style type=""text/css"">

    #selectteam
    {
        max-height: 330px;
        margin: 0;
        padding: 0;
        overflow-x: hidden;
        overflow-y: auto;
        margin-left: 30px;
        background: var(--global-white-100);
    }
    #selectteam li
    {
        margin: 3px 3px 3px 3px;
        cursor: pointer;
        padding: 3px 0px 3px 3px;
    }
      
    #selectteam li.selectedteam
    {
        background-color: #39F;
    }
    #selectteam li.selectedteam span
    {
        color: #ffffff;
    }
    .subscriptionitempop
    {
        cursor: pointer;
        border-radius: 2px;
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        $("".ui-dialog-buttonset button:first-child"").addClass(""ui-state-disabled"");
        $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", true);
    });

    $(document).on('click', '#selectteam li', function () {
        $('#teamid').val($(this).data('tid'));
        $('#selectteam li').removeClass('selectedteam');
        $(this).addClass('selectedteam');
        $("".ui-dialog-buttonset button:first-child"").removeClass(""ui-state-disabled"");
        $("".ui-dialog-buttonset button:first-child"").prop(""disabled"", false);
    });

    $(document).off('click', '.subscriptionitempop');
    $(document).on('click', '.subscriptionitempop', function () {
        $('#frmChangeteams #subscr').val($(this).attr('data-type'));
        $(this).parent().parent().find('.subscriptionitempop').css({ 'color': 'light-dark(var(--global-dark-100), var(--global-white-100))', 'background-color': 'light-dark(var(--global-white-100), var--global-dark-50)' });
        $(this).css({ 'color': 'var(--global-white-100)', 'background-color': '#39f' });
    });

</script>
");
            Controls[27].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        else if (!IsPostBack && Request["action"] == "editdescription")
        {
            // Description editor. Only sizing and layering are set here: #DialogLoader's parent is
            // capped at the window height, and the drop zone sits below CLEditor popups.
            writer.Write(@"
    <style type=""text/css"">
        .cleditorPopup 
        {
            z-index: 101;   
        }
    </style>
<script type=""text/javascript"">
    $(document).ready(function () {
        $('#DialogLoader').parent().css('max-height', $(window).height() + 'px');
        $('#dropzonetext').css('z-index', '1');
    });
</script>
");
            Controls[28].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        else if (Request["action"] == "editsubjecthistory" && !IsPostBack)
        {
            // Subject history needs no script, so only its view is rendered.
            Controls[29].RenderControl(writer);
            writer.Write(@"
");
            return;
        }
        else if (!IsPostBack && Request["action"] == "settimeworked")
        {
            // Choosing the radio with value remove1 hides the worked-time editor; any other choice
            // shows it again.
            writer.Write(@"
    <script type=""text/javascript"">
        $(document).off('change', '#settimeworkedfrm input:radio[name=remove]');
        $(document).on('change', '#settimeworkedfrm input:radio[name=remove]', function () {
            if (this.value == ""remove1"") $('#settimeworkedfrm #edittimeworked').hide();
            else $('#settimeworkedfrm #edittimeworked').show();
        });
    </script>
    ");
            Controls[30].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        else if (!IsPostBack && Request["action"] == "selectcustomfields")
        {
            // Column chooser with two sources, ticket fields (rel 1) and custom fields (rel 2),
            // feeding the shown list. Removing options sends each back to its source by rel. If
            // neither Description nor Title is then shown, Title is moved to the top of the shown
            // list, so at least one remains. setSelectedCustomFields writes the shown list as rel
            // followed by value, joined with '|', so ticket field 3 and custom field 7 give 13|27.
            writer.Write(@"
    <style type=""text/css"">
        #selectcustomfieldsfrm select 
        {
            width: 300px;
        }
    </style>
    <script type=""text/javascript"">
        $(""#selectcustomfieldsfrm #addcf"").off(""click"");
        $(""#selectcustomfieldsfrm #addcf"").on(""click"", function (event) {
            event.preventDefault();
            $(""#selectcustomfieldsfrm #ticketfieldslist option:selected"").appendTo(""#customfieldsshown"");
            $(""#selectcustomfieldsfrm #customfieldslist option:selected"").appendTo(""#customfieldsshown"");
            setSelectedCustomFields(true);
        });
        $(""#selectcustomfieldsfrm #remcf"").off(""click"");
        $(""#selectcustomfieldsfrm #remcf"").on(""click"", function (event) {
            event.preventDefault();
            $(""#selectcustomfieldsfrm #customfieldsshown option:selected[rel='1']"").appendTo(""#ticketfieldslist"");
            var noDescr = $(""#selectcustomfieldsfrm #customfieldsshown option[rel='1'][value='" + (int)TicketSelection.Description + @"']"").html() === undefined;
            var noTitle = $(""#selectcustomfieldsfrm #customfieldsshown option[rel='1'][value='" + (int)TicketSelection.Title + @"']"").html() === undefined;
            if (noDescr && noTitle) $(""#selectcustomfieldsfrm #ticketfieldslist option[value='" + (int)TicketSelection.Title + @"']"").prependTo(""#customfieldsshown"");
            $(""#selectcustomfieldsfrm #customfieldsshown option:selected[rel='2']"").appendTo(""#customfieldslist"");
            setSelectedCustomFields(true);
        });

        $(document).off('click', '#selectcustomfieldsfrm #btn-up');
        $(document).on('click', '#selectcustomfieldsfrm #btn-up', function (e) {
            e.preventDefault();
            $('#selectcustomfieldsfrm #customfieldsshown option:selected').each(function () {
                var newPos = $('#selectcustomfieldsfrm #customfieldsshown option').index(this) - 1;
                if (newPos > -1) {
                    $('#selectcustomfieldsfrm #customfieldsshown option').eq(newPos).before(""<option rel='"" + $(this).attr('rel') + ""' value='"" + $(this).val() + ""' selected='selected' title='"" + $(this).attr('title') + ""'>"" + $(this).html() + ""</option>"");
                    $(this).remove();
                }
            });
            setSelectedCustomFields();
        });
        $(document).off('click', '#selectcustomfieldsfrm #btn-down');
        $(document).on('click', '#selectcustomfieldsfrm #btn-down', function (e) {
            e.preventDefault();
            var countOptions = $('#selectcustomfieldsfrm #customfieldsshown option').size();
            $($('#selectcustomfieldsfrm #customfieldsshown option:selected').get().reverse()).each(function () {
                var newPos = $(this).index() + 1;
                if (newPos < countOptions) {
                    $('#selectcustomfieldsfrm #customfieldsshown option').eq(newPos).after(""<option rel='"" + $(this).attr('rel') + ""' value='"" + $(this).val() + ""' selected='selected' title='"" + $(this).attr('title') + ""'>"" + $(this).html() + ""</option>"");
                    $(this).remove();
                }
            });
            setSelectedCustomFields();
        });
        
        function setSelectedCustomFields(clear) {
            var dafields = '';
            $('#customfieldsshown option').each(function () {
                if (dafields != '') dafields += '|';
                dafields += $(this).attr('rel')  + $(this).val();
            });
            $('#selectedcustomfields').val(dafields);

            if (clear) $('#selectcustomfieldsfrm option').prop('selected', false);
        }
    </script>
    ");
            // The up and down buttons rebuild each selected option one place over, keeping rel,
            // value, title and the selected state. Moving down processes the selection bottom-up
            // and moving up top-down. An option already at the end it is moving toward stays in
            // place.
            Controls[31].RenderControl(writer);
            writer.Write("\n");
            return;
        }
        else if (!IsPostBack && Request["action"] == "edittemplate")
        {
            // Template edit dialog, set up like the new-template editor but tracking inline
            // attachments under inlineattachmentste, with #DialogLoader scrolling vertically.
            writer.Write(@"
    <style type=""text/css"">
        .cleditorPopup 
        {
            z-index: 101;   
        }
        #frmchangetemplatetext .MultiFile-remove, #frmchangetemplatetext .ExistingFile a
        {
            color: #0084B4;
        }
        #frmchangetemplatetext .MultiFile-remove:hover, #frmchangetemplatetext .ExistingFile a:hover
        {
            color: #FF6600;
        }
        #templatefiles_wrap_list 
        {
            margin-top: 5px;
        }
        .MultiFile-label {
            float: left;
            margin-top: 5px;
        }
        .MultiFile-label a
        {
            margin-top: 4px;
        }
        
        #DialogLoader 
        {
            overflow-y: scroll;
        }
    </style>
    <script type=""text/javascript"">
        $(document).ready(function () {
            window.inlineattachmentteller = 0;
            createCLeditor('templatetext', 'templatefiles_wrap_list', 'inlineattachmentste', 890, 320);

            $(document).off('click', '#ButtonBrowseOverlap');
            $(document).on('click', '#ButtonBrowseOverlap', function (e) {
                e.preventDefault();
                $(this).parent().find('.MultiFile-wrap input').each(function () {
                    if ($(this).attr('id').indexOf('templateattachment') == -1 && $(this).attr('id').indexOf('inlineattachment') == -1 && $(this).attr('style') == undefined || $(this).attr('style').indexOf('-3000px') == -1) $(this).trigger('click');
                });
            });

            $('#templatefiles').MultiFile();
            $('#currentfiles li').each(function () {
                $('#templatefiles_list').append($(this).find('div'));
            });

            $(document).on('click', '.ExistingFile a', function (e) {
                e.preventDefault();
                $('#filestodelete').val($('#filestodelete').val() + '|||' + $(this).parent().attr('data-name'));
                $(this).parent().remove();
            });

            $("".infoIcon"").tooltip();
        });

        
    </script>
    ");
            // The last branch has no return, but it ends the method, so rendering stops here as in
            // the other branches.
            Controls[32].RenderControl(writer);
            writer.Write("\n");
        }
    }
}
