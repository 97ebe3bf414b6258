/*
 * Builds the general helpdesk settings configuration page as hand-written HTML, CSS and jQuery,
 * writing each part line by line to the TextWriter its override receives. Content renders the
 * current values from inherited members such as DsSetup, the SLA, exclusion and relation tables,
 * businesshours and DicEventTypes. Script installs handlers that post each edit straight back to
 * HelpdeskSetupActions.aspx, with an action name in the query string, and read a JSON reply
 * carrying Error, Emsg and sometimes AddedRows. The two halves share a contract of element ids,
 * class names, input names and data- attributes, so renaming something on one side silently breaks
 * the other. Several config tables end with a row of class dummy; the script skips that row, and
 * the SLA reordering code expects it to be the last row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LS.CustomControls;
using System.Web;
using LS.Controllers;
using LS.Controllers.Helpdesk;
using LS.Enums;
using LS.Models.Helpdesk;

namespace LS.Templates.Configuration
{
    /// <summary>
    /// Template for the helpdesk setup page. It declares no fields of its own, and every value it
    /// renders is read from members it inherits, so the object carries no state between its
    /// overrides.
    /// </summary>
    public class ConfigurationHelpdeskSetup : LS.Templates.BaseTemplate
    {
        /// <summary>
        /// Passes the host to BaseTemplate unchanged; the empty statement in the body does nothing.
        /// </summary>
        public ConfigurationHelpdeskSetup(LS.Host host) : base(host) { ; }


        /// <summary>
        /// Writes only the page title element. The text is fixed and contains nothing read from
        /// settings.
        /// </summary>
        public override void Title(System.IO.TextWriter writter)
        {
            writter.WriteLine("<title>General Helpdesk Settings | Configuration</title>");
        }
        /// <summary>
        /// Emits the color picker assets and one inline style block. Most selectors target ids and
        /// classes that Content writes, such as #tblslas, #businesshours, #shortcutstbl and
        /// .schedulecolor. Content never writes .getslatargetsfrm; the script looks for it around
        /// the controls inside an SLA targets panel, whose markup the script loads from the
        /// getslatargets action. Those rules therefore have to match that response.
        /// </summary>
        public override void Style(System.IO.TextWriter writter)
        {
            // The color picker stylesheet and script are included for the .schedulecolor swatches
            // in the event type table, which Script turns into pickers through initiateColorpicker
            // and whose colors it reads back with rgb2hex.
            writter.WriteLine("<link rel=\"stylesheet\" media=\"screen\" type=\"text/css\" href=\"" + General.PathPrefix() + "css/colorpicker/colorpicker.css\" />");
            writter.WriteLine("<script type=\"text/javascript\" src=\"" + General.PathPrefix() + "js/colorpickerv2.js\"></script>");
            writter.WriteLine();
            writter.WriteLine("<style type=\"text/css\">");
            // Top-aligns the cells of #tblzones. Content does not write that table, but the
            // script's zone handlers and the config table callback work on it. When one cell
            // expands to show a zone's days, the other cells stay at the top of the row.
            writter.WriteLine("#tblzones tr td");
            writter.WriteLine("{");
            writter.WriteLine("    vertical-align: top;");
            writter.WriteLine("}");

            // Each event type color appears as a narrow text input whose background is the color
            // itself. The pointer cursor marks it as clickable, because clicking it opens the
            // picker.
            writter.WriteLine(".schedulecolor ");
            writter.WriteLine("{");
            writter.WriteLine("    width: 23px;");
            writter.WriteLine("    cursor: pointer;");
            writter.WriteLine("}");

            // Each SLA time cell holds three selects with unit labels inside a 290px div. Floating
            // both the selects and the spans left, with small margins, keeps days, hours and
            // minutes on one line at 11px.
            writter.WriteLine("#tblslas span ");
            writter.WriteLine("{");
            writter.WriteLine("    font-size: 11px;");
            writter.WriteLine("    margin-top: 2px;");
            writter.WriteLine("    margin-right: 2px;");
            writter.WriteLine("}");
            writter.WriteLine("#tblslas select");
            writter.WriteLine("{");
            writter.WriteLine("    float: left; ");
            writter.WriteLine("    width: auto; ");
            writter.WriteLine("    font-size: 11px;");
            writter.WriteLine("    margin-right: 1px;");
            writter.WriteLine("}");
            // Only the direct cells of the SLA table are top-aligned. A tall, expanded targets
            // panel in one cell then leaves the neighboring controls at the top of the row instead
            // of centering them.
            writter.WriteLine("#tblslas > tbody > tr > td ");
            writter.WriteLine("{");
            writter.WriteLine("    vertical-align: top;   ");
            writter.WriteLine("}");

            // The targets panel is positioned absolutely against its .slatargetslist wrapper,
            // which is position: relative further down. right: 0 anchors it to the wrapper's right
            // edge, so the panel overlays the row instead of widening the Targets column.
            writter.WriteLine(".getslatargetsfrm ");
            writter.WriteLine("{");
            writter.WriteLine("    position: absolute;");
            writter.WriteLine("    right: 0px;");
            writter.WriteLine("    background-color: light-dark(#FAFAFA, var(--global-dark-10));");
            writter.WriteLine("    box-shadow: 0px 1px 2px #888888;");
            writter.WriteLine("}");

            writter.WriteLine(".getslatargetsfrm table tr td ");
            writter.WriteLine("{");
            writter.WriteLine("    border: none;");
            writter.WriteLine("    font-size: 11px;");
            writter.WriteLine("}");

            // Every definition list in a targets panel gets the same fixed 250 by 200 pixel box
            // and floats left, so the lists line up side by side. The inner dd is 240 by 180 so
            // that it fits inside with its 10px left margin.
            writter.WriteLine(".getslatargetsfrm dl ");
            writter.WriteLine("{");
            writter.WriteLine("    margin: 0px;");
            writter.WriteLine("    padding: 2px;");
            writter.WriteLine("    float: left;");
            writter.WriteLine("    margin-right: 10px;");
            writter.WriteLine("    max-height: 200px; min-height: 200px; min-width: 250px; max-width: 250px;");
            writter.WriteLine("    margin-top: 10px;");
            writter.WriteLine("    border: 1px solid #DDEEFF;");
            writter.WriteLine("}");

            writter.WriteLine(".getslatargetsfrm dl dt, .getslatargetsfrm dl dd");
            writter.WriteLine("{");
            writter.WriteLine("    float: left;  ");
            writter.WriteLine("    width: 100%;");
            writter.WriteLine("    margin: 0px;");
            writter.WriteLine("}");

            writter.WriteLine(".getslatargetsfrm dl dd ");
            writter.WriteLine("{");
            writter.WriteLine("    margin-left: 10px;");
            writter.WriteLine("    max-height: 180px; min-height: 180px; min-width: 240px; max-width: 240px;");
            writter.WriteLine("}");

            writter.WriteLine(".getslatargetsfrm dl img, .getslatargetsfrm dl span ");
            writter.WriteLine("{");
            writter.WriteLine("    float: left;   ");
            writter.WriteLine("}");

            // The absolute .getslatargetsfrm rule above measures from this relative positioning.
            // Without it, panels would be anchored to some outer positioned element.
            writter.WriteLine(".slatargetslist ");
            writter.WriteLine("{");
            writter.WriteLine("    position: relative;");
            writter.WriteLine("}");

            // Resets the cursor on the SLA headers. This goes with Script's removal of click
            // handlers from those headers: the row order in #tblslas is what sendDispatchingSort
            // posts, and only the up and down links change it.
            writter.WriteLine("#tblslas th:hover");
            writter.WriteLine("{");
            writter.WriteLine("    cursor: default;   ");
            writter.WriteLine("}");
            
            // Fixed-size framed list for the seven day rows. Every child floats left, so each
            // day's label, both time inputs, the checkbox and the warning sit on one line.
            writter.WriteLine("#businesshours");
            writter.WriteLine("{");
            writter.WriteLine("    border: solid 1px #ccc;");
            writter.WriteLine("    padding: 3px;");
            writter.WriteLine("    list-style: none;");
            writter.WriteLine("    width: 380px;");
            writter.WriteLine("    height: 180px;");
            writter.WriteLine("    margin-left: 15px;");
            writter.WriteLine("    margin-bottom: 0px;");
            writter.WriteLine("    box-shadow: 0px 1px 2px #888888;");
            writter.WriteLine("}");
            writter.WriteLine("#businesshours li");
            writter.WriteLine("{");
            writter.WriteLine("    display: block; ");
            writter.WriteLine("    margin-left: 5px;  ");
            writter.WriteLine("    float: left;");
            writter.WriteLine("}");
            writter.WriteLine("#businesshours li input[type='text']");
            writter.WriteLine("{");
            writter.WriteLine("    height: 21px;");
            writter.WriteLine("}");
            writter.WriteLine("#businesshours b, #businesshours input, #businesshours span, #businesshours label");
            writter.WriteLine("{");
            writter.WriteLine("    float: left;");
            writter.WriteLine("    margin: 0px; ");
            writter.WriteLine("}");
            writter.WriteLine("#businesshours input");
            writter.WriteLine("{");
            writter.WriteLine("    margin-bottom: 3px;   ");
            writter.WriteLine("}");
            writter.WriteLine("#businesshours span");
            writter.WriteLine("{");
            writter.WriteLine("    margin: 3px;");
            writter.WriteLine("    margin-left: 4px; ");
            writter.WriteLine("}");
            // The 75px width of the bold day label puts the first time input of every day at the
            // same horizontal position.
            writter.WriteLine("#businesshours b");
            writter.WriteLine("{");
            writter.WriteLine("    width: 75px;   ");
            writter.WriteLine("}");
            // Frame around the shortcut table, styled like the business hours box above it.
            writter.WriteLine("#shortcutstbl ");
            writter.WriteLine("{");
            writter.WriteLine("    border: solid 1px #ccc;");
            writter.WriteLine("    padding: 3px;");
            writter.WriteLine("    list-style: none;");
            writter.WriteLine("    margin: 5px 0px 0px 15px;");
            writter.WriteLine("    box-shadow: 0px 1px 2px #888888;");
            writter.WriteLine("}");
            // Each shortcut input holds a single key, so it is 30px wide and centered. The pointer
            // cursor suits an input that is clicked and then receives one keystroke.
            writter.WriteLine("#shortcutstbl input {");
            writter.WriteLine("    width: 30px; ");
            writter.WriteLine("    text-align: center; ");
            writter.WriteLine("    margin-left: 10px; ");
            writter.WriteLine("    border: solid 1px #ccc; ");
            writter.WriteLine("    cursor: pointer;");
            writter.WriteLine("}");

            writter.WriteLine("#shortcutstbl input:hover");
            writter.WriteLine("{");
            writter.WriteLine("    border: solid 1px #aaaaff;");
            writter.WriteLine("}");
            writter.WriteLine("#shortcutstbl tr td:first-child ");
            writter.WriteLine("{");
            writter.WriteLine("    font-weight: bold;   ");
            writter.WriteLine("}");

            // Labels in a targets panel wrap within 195px, so long target names do not widen the
            // panel.
            writter.WriteLine(".slatargetslist label ");
            writter.WriteLine("{");
            writter.WriteLine("    width: 195px;");
            writter.WriteLine("    white-space: normal;");
            writter.WriteLine("}");
            // Red, non-wrapping style for the per-day warnings. The script's save timer hides
            // every .verror in the box before it posts.
            writter.WriteLine("#businesshours .verror {");
            writter.WriteLine("    color: #ee0000;");
            writter.WriteLine("    white-space: nowrap;");
            writter.WriteLine("}");

            writter.WriteLine("</style>");
        } 
        /// <summary>
        /// Writes one inline script block. A ready handler prepares the widgets that exist at load
        /// time. Every other handler is delegated through $(document).on, so it also fires for rows
        /// added later and for panels loaded by ajax. Nearly every handler posts to
        /// HelpdeskSetupActions.aspx under the prefix from General.PathPrefix(), parses the reply
        /// with JSON.parse and shows Emsg when Error is set. CustomAlert, MakeConfigtablesArray,
        /// StandardDialog and LSTimePicker are called here but defined outside this block.
        /// </summary>
        public override void Script(System.IO.TextWriter writter)
        {
            writter.WriteLine("<script type=\"text/javascript\">");
            writter.WriteLine("    $(document).ready(function () {");
            // Highlights this page's entry, the link with id hdsetup, in the left navigation.
            writter.WriteLine("        $(\"#navigationLeft a#hdsetup\").addClass(\"active\");");

            // Stores each business time input's value at load in data-prev. The change and paste
            // handlers put this value back when the user enters an invalid time, so it has to
            // exist before the first edit.
            writter.WriteLine("        $('.businesstime').each(function () {");
            writter.WriteLine("            $(this).attr('data-prev', $(this).val());");
            writter.WriteLine("        });");

            // MakeConfigtablesArray receives every .configtable and HelpdeskSetupActions.aspx as
            // the action page; its last argument is called with a table id. For tblzones, the
            // callback compares the HTML of the second cells with the > operator and keeps the row
            // that compares greatest. If that row's .defaultzone box is checked, it calls
            // newDefault on that row, which moves the default state and the hidden delete link
            // there.
            writter.WriteLine("        window.tables = MakeConfigtablesArray(\".configtable\", \"HelpdeskSetupActions.aspx\", '', '', function (e) {");
            writter.WriteLine("            if (e == 'tblzones') {");
            writter.WriteLine("                var element = $(\"#tblzones tbody tr:first-child\");");
            writter.WriteLine("                $(\"#tblzones tbody tr\").each(function () {");
            writter.WriteLine("                    if ($(this).find('td:nth-child(2)').html() > element.find('td:nth-child(2)').html()) element = $(this);");
            writter.WriteLine("                });");
            writter.WriteLine("                if (element.find('.defaultzone').prop('checked')) {");
            writter.WriteLine("                    newDefault(element.find('.defaultzone'));");
            writter.WriteLine("                }");
            writter.WriteLine("            }");
            writter.WriteLine("        });");

            // Rows added after load have .schedulecolor inputs without a picker. On the first
            // click the picker is attached, and the pickerset class stops it from being attached
            // twice. A synthetic click then reaches the newly bound picker, so that same first
            // click also opens it.
            writter.WriteLine("        $(document).on('click', '.schedulecolor', function () {");
            writter.WriteLine("            if (!$(this).hasClass('pickerset')) {");
            writter.WriteLine("                addColorpicker($(this));");
            writter.WriteLine("                $(this).addClass('pickerset');");
            writter.WriteLine("                $(this).click();");
            writter.WriteLine("            }");
            writter.WriteLine("        });");

            // Inputs present at load get their pickers immediately and are marked pickerset, so
            // the delegated handler above leaves them alone.
            writter.WriteLine("        $('.schedulecolor').each(function () {");
            writter.WriteLine("            addColorpicker($(this));");
            writter.WriteLine("            $(this).addClass('pickerset');");
            writter.WriteLine("        });");

            // Unbinds clicks on the SLA headers once the config tables are set up. Clicking a
            // header then cannot reorder the rows, whose order sendDispatchingSort posts.
            writter.WriteLine("        $('#tblslas th').off('click');");

            // Attaches the time picker to the business time inputs after data-prev has been stored
            // above. It also restricts the spam day count and past-event day count fields through
            // their numeric() method.
            writter.WriteLine("        $('.businesstime').LSTimePicker();");

            writter.WriteLine("        $(\"#keepspamdays\").numeric();");
            writter.WriteLine("        $(\"#pasteventsdeletion\").numeric();");
            writter.WriteLine("    });");
            
            // sla targets
            writter.WriteLine("    setInterval(function () {");
            // Polls every 500 ms instead of reacting to row changes. find('tr') counts every
            // descendant row: the header row the browser creates around the bare th cells, the
            // dummy row, and any rows in loaded target panels. A table with only the first two
            // gives 2 and hides the show all button; one real SLA makes 3 and shows it.
            writter.WriteLine("        if ($(\"#tblslas\").find('tr').length > 2) {");
            writter.WriteLine("            $('#showallsla').css('display', 'inline');");
            writter.WriteLine("        } else {");
            writter.WriteLine("            $('#showallsla').css('display', 'none');");
            writter.WriteLine("        }");
            writter.WriteLine("    }, 500);");

            // universal ajax
            writter.WriteLine("    ");
            // Handles every select inside .hdsetupsettings except those four parents below
            // #tbldeadlines. The deadline unit select is not saved under its own name. When
            // #deadline holds a whole number, the handler posts standarddeadline as the deadline
            // times the unit value with type 3: for example, 3 with a unit value of 60 posts
            // {"standarddeadline":"180"}. Any other select goes through UpdateSettings with type
            // 1.
            writter.WriteLine("    $(document).on('change', '.hdsetupsettings select', function () {");
            writter.WriteLine("        if ($(this).parent().parent().parent().parent().attr('id') != 'tbldeadlines') {");
            writter.WriteLine("            if ($(this).attr('id') == 'deadlinetype') {");
            writter.WriteLine("                if (Math.floor($('#deadline').val()) == $('#deadline').val() && $.isNumeric($('#deadline').val())) $.post('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=editsetting&field=standarddeadline&type=3', { \"value\": '{\"standarddeadline\":\"' + ($('#deadline').val() * $(this).val()) + '\"}' });");
            writter.WriteLine("            }");
            writter.WriteLine("            else UpdateSettings($(this), 1);");
            writter.WriteLine("        }");
            writter.WriteLine("    });");
            // Every settings checkbox is saved first, with type 2. A few ids then also toggle a
            // dependent panel: usecustomfolder opens #customfolderdiv, shortcuts opens
            // #shortcutsdiv and usedeadlines opens #deadlinediv, each sliding over 700 ms. Content
            // renders the first two panels hidden or shown from the same stored values, so the
            // page looks the same after a reload.
            writter.WriteLine("    $(document).on('click', '.hdsetupsettings input[type=checkbox]', function () {");
            writter.WriteLine("        UpdateSettings($(this), 2);");
            writter.WriteLine("        if ($(this).attr('id') == 'usecustomfolder') {");
            writter.WriteLine("            if ($(this).prop('checked')) $('#customfolderdiv').slideDown('700');");
            writter.WriteLine("            else $('#customfolderdiv').slideUp('700');");
            writter.WriteLine("        }");
            writter.WriteLine("        if ($(this).attr('id') == 'shortcuts') {");
            writter.WriteLine("            if ($(this).prop('checked')) $('#shortcutsdiv').slideDown('700');");
            writter.WriteLine("            else $('#shortcutsdiv').slideUp('700');");
            writter.WriteLine("        }");
            writter.WriteLine("        if ($(this).attr('id') == 'usedeadlines') {");
            writter.WriteLine("            if ($(this).prop('checked')) $('#deadlinediv').slideDown('700');");
            writter.WriteLine("            else $('#deadlinediv').slideUp('700');");
            writter.WriteLine("        }");
            // Only turning the option on shows the notice; turning it off saves silently.
            writter.WriteLine("        if ($(this).attr('id') == 'disablehelpdesk') {");
            writter.WriteLine("            if ($(this).prop('checked')) CustomAlert('Helpdesk menus have now been disabled for all users!', 'Info', 'info');");
            writter.WriteLine("        }");
            writter.WriteLine("    });");
            // Radios are saved with type 1. The event type default radios sit outside every
            // .hdsetupsettings block, so this handler never sees them; they have their own handler
            // further down.
            writter.WriteLine("    $(document).on('click', '.hdsetupsettings input[type=radio]', function () { UpdateSettings($(this), 1); });");

            // Text and password fields save when they lose focus. Shortcut key inputs are skipped
            // because they save from keydown, and fields under #tbldeadlines are skipped too. The
            // deadline field is saved through a clone renamed standarddeadline, whose value is the
            // entered number times #deadlinetype, with type 3. A non-integer value such as 2.5
            // returns false and posts nothing.
            writter.WriteLine("    $(document).on('focusout', '.hdsetupsettings input[type=text], .hdsetupsettings input[type=password]', function () {");
            writter.WriteLine("        if ($(this).parent().parent().parent().parent().attr('id') != 'tbldeadlines' && !$(this).hasClass('shortcutkey')) {");
            writter.WriteLine("            if ($(this).attr('id') == 'deadline') {");
            writter.WriteLine("                if (Math.floor($(this).val()) == $(this).val() && $.isNumeric($(this).val())) UpdateSettings($(this).clone().attr('name', 'standarddeadline').val($(this).val() * $('#deadlinetype').val()), 3);");
            writter.WriteLine("                else return false;");
            writter.WriteLine("            }");
            writter.WriteLine("            else UpdateSettings($(this), 1);");
            writter.WriteLine("        }");
            writter.WriteLine("    });");

            // Builds a one-key object named after the element's name attribute, so each control's
            // name must equal its setting key. Checkboxes send "on" or an empty string; other
            // controls send their value. For example, checking allowattachments posts
            // value={"allowattachments":"on"}, with field, description and type in the query
            // string. The reply is parsed as JSON, and an error is shown through CustomException.
            writter.WriteLine("    function UpdateSettings(element, type) {");
            writter.WriteLine("        var tmprow = new Object();");
            writter.WriteLine("        if (element.attr('type') == 'checkbox') tmprow[element.attr('name')] = element.prop('checked') ? \"on\" : \"\";");
            writter.WriteLine("        else tmprow[element.attr('name')] = element.val();");
            writter.WriteLine("        $.post('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=editsetting&field=' + element.attr('name') + '&description=' + element.attr('data-description') + '&type=' + type, { \"value\": JSON.stringify(tmprow) }, function (data) {");
            writter.WriteLine("            data = JSON.parse(data);");
            writter.WriteLine("            if(data.Error) CustomException(data.Emsg, 'Error', 'error');");
            // After a successful save of the share password, this removes the hash mismatch
            // notice, which Content writes when attfolderkeyhash reads 0.
            writter.WriteLine("            else if(element.attr('name') == 'attfolderpass') $('#attfolderhash').remove();");
            writter.WriteLine("        });");
            writter.WriteLine("    }");
            
            // schedules
            writter.WriteLine("");
            // Toggles the day list of a schedule zone, choosing the direction by whether the link
            // text contains 'show days'. Clicks in dummy template rows are ignored. The
            // .ShowSchedule container is created on first use, then emptied and filled from
            // ShowDays.aspx for the zone id in the link's data-zoneid. Hiding just empties the
            // container.
            writter.WriteLine("    $(document).on('click', '.zonedays', function (e) {");
            writter.WriteLine("        e.preventDefault();");
            writter.WriteLine("        var element = $(this);");
            writter.WriteLine("        ");
            writter.WriteLine("        if (element.closest(\"tr\").hasClass(\"dummy\")) return false;");
            writter.WriteLine("        if (element.html().toLowerCase().indexOf(\"show days\") != -1) {");
            writter.WriteLine("            element.html(\"<img width='9' height='9' src='" + General.PathPrefix() + "images/collapse.gif' style='padding-top:1px'/>&nbsp;Hide days\");");
            writter.WriteLine("            if (element.parent().find(\".ShowSchedule\").length == 0) element.parent().append(\"<div class='ShowSchedule'></div>\");");
            writter.WriteLine("            var ShowSchedule = element.parent().find(\".ShowSchedule\");");
            writter.WriteLine("            ShowSchedule.empty();");
            writter.WriteLine("            ShowSchedule.load('" + General.PathPrefix() + "configuration/HelpdeskSetup/ShowDays.aspx?action=get&zoneid=' + element.data('zoneid'), function (eee) { });");
            writter.WriteLine("        } else {");
            writter.WriteLine("            $(this).html(\"<img width='9' height='9' src='" + General.PathPrefix() + "images/expand.gif' style='padding-top:1px'/>&nbsp;Show days\");");
            writter.WriteLine("            var ShowSchedule = $(this).parent().find(\".ShowSchedule\");");
            writter.WriteLine("            ShowSchedule.empty();");
            writter.WriteLine("        }");
            writter.WriteLine("    });");

            // Setting a zone as default posts CHKtblzones with the zone id read from the link in
            // the previous cell. The checkboxes are updated only in the success callback, so a
            // failed request leaves the page showing the old default.
            writter.WriteLine("    $(document).on('click', '.defaultzone', function () {");
            writter.WriteLine("        var element = $(this);");
            writter.WriteLine("        $.post('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=CHKtblzones&zoneid=' + $(this).parent().prev().find('a').data('zoneid'), function () {");
            writter.WriteLine("            newDefault(element);");
            writter.WriteLine("        });");
            writter.WriteLine("    });");
            writter.WriteLine("    ");
            // Moves the default marker. The old default is found as the disabled checkbox, so its
            // neighboring cell gets its delete link back before all boxes are re-enabled; in the
            // opposite order, the old default could no longer be found. The new default then loses
            // its delete link and is checked and disabled, so the default zone can be neither
            // deleted nor unchecked.
            writter.WriteLine("    function newDefault(element) {");
            writter.WriteLine("        $('#tblzones input:disabled').parent().next().html('<a href=\"" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=deletezone\" rel=\"deletezone\" class=\"table-action-deletelink\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/delete16.png\" width=\"16\" height=\"16\"/></a>');");
            writter.WriteLine("        $('.defaultzone').prop('checked', false);");
            writter.WriteLine("        $('.defaultzone').prop('disabled', false);");
            writter.WriteLine("        element.parent().next().html('');");
            writter.WriteLine("        element.attr('disabled', 'disabled');");
            writter.WriteLine("        element.prop('checked', true);");
            writter.WriteLine("    }");
            // expand hide days
            writter.WriteLine("");
            // Shows or hides all day lists in the table named by the link's rel. Each .zonedays
            // label is first set to the opposite of the wanted state and then clicked. When
            // expanding, every label reads 'Show days', so each click loads that zone; when
            // collapsing, every label reads 'Hide days', so each click empties it. Every zone ends
            // in the same state, whatever it showed before.
            writter.WriteLine("    $(document).on(\"click\", \".expanddays\", function (event) {");
            writter.WriteLine("        event.preventDefault();");
            writter.WriteLine("        var expanding = $(this).html().indexOf(\"Show\") != -1;");
            writter.WriteLine("        ");
            writter.WriteLine("        if (expanding) {");
            writter.WriteLine("            $(\"#\" + this.rel + \" .zonedays\").html(\"<img width='9' height='9' src='" + General.PathPrefix() + "images/collapse.gif' style='padding-top:1px'/>&nbsp;Show days\");");
            writter.WriteLine("            $(this).html(\"Hide all days\");");
            writter.WriteLine("        } else {");
            writter.WriteLine("            $(\"#\" + this.rel + \" .zonedays\").html(\"<img width='9' height='9' src='" + General.PathPrefix() + "images/collapse.gif' style='padding-top:1px'/>&nbsp;Hide days\");");
            writter.WriteLine("            $(this).html(\"Show all days\");");
            writter.WriteLine("        }");
            writter.WriteLine("        $(\"#\" + this.rel + \" .zonedays\").trigger(\"click\");");
            writter.WriteLine("    });");

            writter.WriteLine("");
            // From the picker callback, the input's computed background color is converted with
            // rgb2hex and posted as color to scheduletypecolor, for the event type named in the
            // input's data-id. The picker fades out only after the server replies.
            writter.WriteLine("    function addColorpicker(element) {");
            writter.WriteLine("    initiateColorpicker(element, function (colpkr) {");
            writter.WriteLine("    $.post(\"" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=scheduletypecolor&id=\" + element.data('id'), { \"color\": rgb2hex(element.css('backgroundColor')) }, function (data) {");
            writter.WriteLine("    $(colpkr).fadeOut(500);");
            writter.WriteLine("    return false;");
            writter.WriteLine("    });");
            writter.WriteLine("    });");
            writter.WriteLine("    }");


            // After confirmation, posts hideallrelations. It then removes each non-dummy row
            // through the DataTables fnDeleteRow API, keeping the dummy template row, and hides
            // the table. Cancelling returns false and posts nothing.
            writter.WriteLine("    $(document).on('click', '#removeallshownrelations', function (e) {");
            writter.WriteLine("        e.preventDefault();");
            writter.WriteLine("        CustomConfirmdialog('Are you sure you want to stop allowing all these relations to be displayed?', function (data) {");
            writter.WriteLine("            if (data) {");
            writter.WriteLine("                $.post('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=hideallrelations', function (data) {");
            writter.WriteLine("                    $('#displayedclientrelations tbody tr').each(function () {");
            writter.WriteLine("                        if(!$(this).hasClass('dummy')) $('#displayedclientrelations').dataTable().fnDeleteRow($(this).get(0));");
            writter.WriteLine("                    });");
            writter.WriteLine("                    $('#displayedclientrelations').hide();");
            writter.WriteLine("                });");
            writter.WriteLine("            }");
            writter.WriteLine("            else return false;");
            writter.WriteLine("        });");
            writter.WriteLine("    });");

            // Enables the share location, login and password fields only while the custom folder
            // box is checked, matching the disabled attributes Content writes. A click on that box
            // also runs the checkbox handler above, which saves the option and slides the panel.
            writter.WriteLine("    $(document).on('change', '#usecustomfolder', function () {");
            writter.WriteLine("        if ($(this).prop('checked')) {");
            writter.WriteLine("            $('#attachmentsfolder, #attfolderlogin, #attfolderpass').removeAttr('disabled');");
            writter.WriteLine("        }");
            writter.WriteLine("        else $('#attachmentsfolder, #attfolderlogin, #attfolderpass').attr('disabled', 'disabled');");
            writter.WriteLine("    });");

            // Previews a chosen deadline icon by pointing the image in the row's first cell at
            // helpdesk/icons plus the selected file name.
            writter.WriteLine("    $(document).on('change', '.deadlineicon', function() {");
            writter.WriteLine("        $(this).parent().parent().find('td:first-child img').attr('src', '" + General.PathPrefix() + "helpdesk/icons/' + $(this).val());");
            writter.WriteLine("    });");
            
            //
            // SLA
            //

            writter.WriteLine("");
            writter.WriteLine("    /* SLA */");
            writter.WriteLine("");
            writter.WriteLine("");

            // A change to any of the six SLA time selects posts all six values together. The SLA
            // id comes from the row's hidden third cell, not from the select's data-id. On an
            // error, the first row of the server's AddedRows restores the values in the order
            // days, hours, minutes for the initial time and then for the resolve time, and the
            // message is shown.
            writter.WriteLine("    $(document).on('change', '#tblslas .sladay1, #tblslas .sladay2, #tblslas .slahour1, #tblslas .slahour2, #tblslas .slaminute1, #tblslas .slaminute2', function () {");
            writter.WriteLine("        var element = $(this).closest('tr');");
            writter.WriteLine("        $.post('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=editslatimes', { id: element.find('td:nth-child(3)').html(), day1: element.find('.sladay1').val(), day2: element.find('.sladay2').val(), minute1: element.find('.slaminute1').val(), minute2: element.find('.slaminute2').val(), hour1: element.find('.slahour1').val(), hour2: element.find('.slahour2').val() }, function (data) {");
            writter.WriteLine("            data = JSON.parse(data);");
            writter.WriteLine("            if (data.Error) {");
            writter.WriteLine("                if (data.AddedRows.length > 0) {");
            writter.WriteLine("                    element.find('.sladay1').val(data.AddedRows[0][0]);");
            writter.WriteLine("                    element.find('.slahour1').val(data.AddedRows[0][1]);");
            writter.WriteLine("                    element.find('.slaminute1').val(data.AddedRows[0][2]);");
            writter.WriteLine("                    element.find('.sladay2').val(data.AddedRows[0][3]);");
            writter.WriteLine("                    element.find('.slahour2').val(data.AddedRows[0][4]);");
            writter.WriteLine("                    element.find('.slaminute2').val(data.AddedRows[0][5]);");
            writter.WriteLine("                }");
            writter.WriteLine("                CustomAlert(data.Emsg, 'Error', 'error');");
            writter.WriteLine("            }");
            writter.WriteLine("        });");
            writter.WriteLine("    });");
            
            // sla targets
            writter.WriteLine("    $(document).on('click', '.slatargets', function (e) {");
            writter.WriteLine("        e.preventDefault();");
            writter.WriteLine("        var element = $(this);");
            writter.WriteLine("        if ($(this).next().css('display') == 'none') {");
            writter.WriteLine("            $(this).next().html('<img alt=\"\" src=\"" + General.PathPrefix() + "img/spinner.gif\" width=\"32\" height=\"32\"/>');");
            writter.WriteLine("            element.next().css('height', '30px');");
            writter.WriteLine("            $(this).next().show();");
            writter.WriteLine("            $(this).html('<img width=\"9\" height=\"9\" src=\"" + General.PathPrefix() + "images/collapse.gif\" style=\"padding-top:2px;\"/>&nbsp;Hide targets');");
            writter.WriteLine("            $(this).next().load('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=getslatargets&id=' + $(this).attr('data-id'), function () {");
            writter.WriteLine("                element.next().css('height', '470px');");
            writter.WriteLine("            });");
            writter.WriteLine("            ");
            writter.WriteLine("        }");
            writter.WriteLine("        else {");
            writter.WriteLine("            $(this).next().html('');");
            writter.WriteLine("            $(this).next().hide();");
            writter.WriteLine("            $(this).html('<img width=\"9\" height=\"9\" src=\"" + General.PathPrefix() + "images/expand.gif\" style=\"padding-top:2px;\"/>&nbsp;Show targets');");
            writter.WriteLine("            $(this).next().css('height', '0px');");
            writter.WriteLine("        }");
            writter.WriteLine("    });");

            // data-exp records whether the button last expanded (1) or collapsed (0). Only panels
            // in the opposite state are clicked, because clicking an open panel would close it, so
            // after either action every panel is in the same state.
            writter.WriteLine("    $(document).on('click', '#showallsla', function (e) {");
            writter.WriteLine("        e.preventDefault();");
            writter.WriteLine("        if ($(this).attr('data-exp') == '0') {");
            writter.WriteLine("            $('.slatargets').each(function () {");
            writter.WriteLine("                if ($(this).next().css('display') == 'none') $(this).trigger('click');");
            writter.WriteLine("            });");
            writter.WriteLine("            $(this).attr('data-exp', '1');");
            writter.WriteLine("            $(this).html('Hide all targets');");
            writter.WriteLine("        }");
            writter.WriteLine("        else {");
            writter.WriteLine("            $('.slatargets').each(function () {");
            writter.WriteLine("                if ($(this).next().css('display') != 'none') $(this).trigger('click');");
            writter.WriteLine("            });");
            writter.WriteLine("            $(this).attr('data-exp', '0');");
            writter.WriteLine("            $(this).html('Show all targets');");
            writter.WriteLine("        }");
            writter.WriteLine("    });");

            // Keeps the type filter consistent and posts it. Checking a single type unchecks the
            // 'all' box. With 'all' unchecked, the checked types' data-id values are joined with
            // commas: ids 4 and 7 give '4,7', and no checked type gives an empty string. With
            // 'all' checked, every single type is cleared and '0' is sent.
            writter.WriteLine("    $(document).on('change', '.getslatargetsfrm .allslatypes, .getslatargetsfrm .slatype', function () {");
            writter.WriteLine("        var element = $(this);");
            writter.WriteLine("        var types = '0';");
            // The type boxes and the 'all' box are found three parents up from the changed box, so
            // this lookup depends on the nesting inside the loaded panel.
            writter.WriteLine("        if ($(this).prop('checked') && $(this).hasClass('slatype')) $(this).parent().parent().parent().find('.allslatypes').prop('checked', false);");
            writter.WriteLine("        if (!$(this).parent().parent().parent().find('.allslatypes').prop('checked')) {");
            writter.WriteLine("            types = '';");
            writter.WriteLine("            $(this).parent().parent().parent().find('.slatype:checked').each(function () {");
            writter.WriteLine("                if (types != '') types += ',';");
            writter.WriteLine("                types += $(this).attr('data-id');");
            writter.WriteLine("            });");
            writter.WriteLine("        }");
            writter.WriteLine("        else $(this).parent().parent().parent().find('.slatype').prop('checked', false);");
            writter.WriteLine("        $.post('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=editslatypes', { id: element.closest('.getslatargetsfrm').attr('data-slaid'), types: types }, function (data) {");
            writter.WriteLine("            data = JSON.parse(data);");
            writter.WriteLine("            if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');");
            writter.WriteLine("        });");
            writter.WriteLine("    });");

            // Same rules as the type filter, applied to priorities: '0' while the 'all' box is
            // checked, otherwise a comma list of the checked data-id values, posted as prios to
            // editslaprios.
            writter.WriteLine("    $(document).on('change', '.getslatargetsfrm .allslapriorities, .getslatargetsfrm .slaprio', function () {");
            writter.WriteLine("        var element = $(this);");
            writter.WriteLine("        var prios = '0';");
            writter.WriteLine("        if ($(this).prop('checked') && $(this).hasClass('slaprio')) $(this).parent().parent().parent().find('.allslapriorities').prop('checked', false);");
            writter.WriteLine("        if (!$(this).parent().parent().parent().find('.allslapriorities').prop('checked')) {");
            writter.WriteLine("            prios = '';");
            writter.WriteLine("            $(this).parent().parent().parent().find('.slaprio:checked').each(function () {");
            writter.WriteLine("                if (prios != '') prios += ',';");
            writter.WriteLine("                prios += $(this).attr('data-id');");
            writter.WriteLine("            });");
            writter.WriteLine("        }");
            writter.WriteLine("        else $(this).parent().parent().parent().find('.slaprio').prop('checked', false);");
            writter.WriteLine("        $.post('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=editslaprios', { id: element.closest('.getslatargetsfrm').attr('data-slaid'), prios: prios }, function (data) {");
            writter.WriteLine("            data = JSON.parse(data);");
            writter.WriteLine("            if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');");
            writter.WriteLine("        });");
            writter.WriteLine("    });");

            // Same rules again for sources, posted as srcs to editslasources. All three filters
            // use the same three-parents-up lookup, so their markup nesting has to stay alike.
            writter.WriteLine("    $(document).on('change', '.getslatargetsfrm .allslasources, .getslatargetsfrm .slasource', function () {");
            writter.WriteLine("        var element = $(this);");
            writter.WriteLine("        var srcs = '0';");
            writter.WriteLine("        if ($(this).prop('checked') && $(this).hasClass('slasource')) $(this).parent().parent().parent().find('.allslasources').prop('checked', false);");
            writter.WriteLine("        if (!$(this).parent().parent().parent().find('.allslasources').prop('checked')) {");
            writter.WriteLine("            srcs = '';");
            writter.WriteLine("            $(this).parent().parent().parent().find('.slasource:checked').each(function () {");
            writter.WriteLine("                if (srcs != '') srcs += ',';");
            writter.WriteLine("                srcs += $(this).attr('data-id');");
            writter.WriteLine("            });");
            writter.WriteLine("        }");
            writter.WriteLine("        else $(this).parent().parent().parent().find('.slasource').prop('checked', false);");
            writter.WriteLine("        $.post('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=editslasources', { id: element.closest('.getslatargetsfrm').attr('data-slaid'), srcs: srcs }, function (data) {");
            writter.WriteLine("            data = JSON.parse(data);");
            writter.WriteLine("            if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');");
            writter.WriteLine("        });");
            writter.WriteLine("    });");

            // Removes a user target. The row two parents above the link is removed only after the
            // server reports no error; its data-id is the user id posted as uid.
            writter.WriteLine("    $(document).on('click', '.getslatargetsfrm .delslaclient', function (e) {");
            writter.WriteLine("        e.preventDefault();");
            writter.WriteLine("        var element = $(this);");
            writter.WriteLine("        $.post('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=delslaclient', { id: element.closest('.getslatargetsfrm').attr('data-slaid'), uid: element.parent().parent().attr('data-id') }, function (data) {");
            writter.WriteLine("            data = JSON.parse(data);");
            writter.WriteLine("            if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');");
            writter.WriteLine("            else element.parent().parent().remove();");
            writter.WriteLine("        });");
            writter.WriteLine("    });");
            // Opens the user selection dialog from HelpdeskActions.aspx. On a reply without Error,
            // posts the id of the first selected row to addslaclient. Once that save succeeds, one
            // row per entry of AddedRows is appended to the table directly after the button,
            // showing column 1 with column 2 in parentheses and keeping column 0 as the row's
            // data-id.
            writter.WriteLine("    $(document).on('click', '.getslatargetsfrm .addslaclient', function (e) {");
            writter.WriteLine("        e.preventDefault();");
            writter.WriteLine("        var element = $(this);");
            writter.WriteLine("        StandardAppendDialog('" + General.PathPrefix() + "helpdesk/HelpdeskActions.aspx?action=selectclient', 'Select user', function (data) {");
            writter.WriteLine("            var ret = $.parseJSON(data);");
            writter.WriteLine("            if (!ret.Error) {");
            writter.WriteLine("                $.post('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=addslaclient', { id: element.closest('.getslatargetsfrm').attr('data-slaid'), uid: ret.AddedRows[0][0] }, function (data2) {");
            writter.WriteLine("                    data2 = JSON.parse(data2);");
            writter.WriteLine("                    if (data2.Error) CustomAlert(data2.Emsg, \"Error\", \"error\");");
            writter.WriteLine("                    else {");
            writter.WriteLine("                        for (var i = 0; i < ret.AddedRows.length; i++) ");
            // The C# literal \\/ becomes \/ in the script, and JavaScript reads that as a plain
            // slash, so the appended HTML has ordinary closing tags.
            writter.WriteLine("                            element.next().append('<tr data-id=\"' + ret.AddedRows[i][0] + '\">" +
                                       "<td><img alt=\"\" src=\"" + General.PathPrefix() + "images/user.png\" width=\"16\" height=\"16\"\\/><\\/td>" +
                                       "<td>' + ret.AddedRows[i][1] + ' (' + ret.AddedRows[i][2] + ')<\\/td>" +
                                       "<td><a href=\"#\" class=\"delslaclient\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/delete16.png\" width=\"16\" height=\"16\"\\/><\\/a><\\/td>" +
                                       "<\\/tr>');");
            writter.WriteLine("                    }");
            writter.WriteLine("                });");
            writter.WriteLine("            } else CustomAlert(ret.Emsg, \"Error during saving to DB...\", \"error\");");
            writter.WriteLine("        });");
            writter.WriteLine("    });");

            // Adds an empty company row to the table that follows the button. Nothing is posted
            // until the new input fires change.
            writter.WriteLine("    $(document).on('click', '.getslatargetsfrm .addslacompany', function (e) {");
            writter.WriteLine("        e.preventDefault();");
            writter.WriteLine("        $(this).next().append('<tr><td><img alt=\"\" src=\"" + General.PathPrefix() + "images/domain.gif\" width=\"16\" height=\"16\"\\/><\\/td><td><input type=\"text\" class=\"required slacompany stylish\" style=\"border: 1px solid #CCCCCC; margin: 0px;\"/><\\/td><td><a href=\"#\" class=\"delslacompany\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/delete16.png\" width=\"16\" height=\"16\"\\/><\\/a></td><\\/tr>');");
            writter.WriteLine("    });");
            // Four parents up from the input is the table (td, tr, tbody, table), which
            // saveCompanies scans for every company input.
            writter.WriteLine("    $(document).on('change', '.getslatargetsfrm .slacompany', function () {");
            writter.WriteLine("        saveCompanies($(this).parent().parent().parent().parent());");
            writter.WriteLine("    });");
            // The table is captured before the row is removed, because a detached row no longer
            // leads back to it. The remaining list is then saved.
            writter.WriteLine("    $(document).on('click', '.getslatargetsfrm .delslacompany', function (e) {");
            writter.WriteLine("        e.preventDefault();");
            writter.WriteLine("        var parnt = $(this).parent().parent().parent().parent();");
            writter.WriteLine("        $(this).parent().parent().remove();");
            writter.WriteLine("        saveCompanies(parnt);");
            writter.WriteLine("    });");
            // Sends the complete list every time, not only the edited entry. Inputs are numbered
            // from 1 in page order, so values 'A' and 'B' become companies {1: 'A', 2: 'B'} with
            // teller 2, posted with the SLA id from the enclosing panel. After the last row is
            // deleted, teller is 0 and the object is empty.
            writter.WriteLine("    function saveCompanies(parnt) {");
            writter.WriteLine("        var companies = new Object();");
            writter.WriteLine("        var teller = 0;");
            writter.WriteLine("        parnt.find('.slacompany').each(function () {");
            writter.WriteLine("            companies[++teller] = $(this).val();");
            writter.WriteLine("        });");
            writter.WriteLine("        $.post('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=editslacompanies', { id: parnt.closest('.getslatargetsfrm').attr('data-slaid'), companies: companies, teller: teller }, function (data) {");
            writter.WriteLine("            data = JSON.parse(data);");
            writter.WriteLine("            if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');");
            writter.WriteLine("        });");
            writter.WriteLine("    }");
            
            // Department rows work like company rows: adding one appends an empty input, and every
            // change or deletion re-sends the whole list.
            writter.WriteLine("    $(document).on('click', '.getslatargetsfrm .addsladep', function (e) {");
            writter.WriteLine("        e.preventDefault();");
            writter.WriteLine("        $(this).next().append('<tr><td><img alt=\"\" src=\"" + General.PathPrefix() + "images/company.png\" width=\"16\" height=\"16\"\\/><\\/td><td><input type=\"text\" class=\"required sladepartment stylish\" style=\"border: 1px solid #CCCCCC; margin: 0px;\"/><\\/td><td><a href=\"#\" class=\"delsladepartment\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/delete16.png\" width=\"16\" height=\"16\"\\/><\\/a></td><\\/tr>');");
            writter.WriteLine("    });");
            writter.WriteLine("    $(document).on('change', '.getslatargetsfrm .sladepartment', function () {");
            writter.WriteLine("        saveDeps($(this).parent().parent().parent().parent());");
            writter.WriteLine("    });");
            writter.WriteLine("    $(document).on('click', '.getslatargetsfrm .delsladepartment', function (e) {");
            writter.WriteLine("        e.preventDefault();");
            // As with companies, the table is taken before the row is detached.
            writter.WriteLine("        var parnt = $(this).parent().parent().parent().parent();");
            writter.WriteLine("        $(this).parent().parent().remove();");
            writter.WriteLine("        saveDeps(parnt);");
            writter.WriteLine("    });");
            // Numbers department inputs from 1 in page order and posts them with their count as
            // teller, exactly as saveCompanies does for companies.
            writter.WriteLine("    function saveDeps(parnt) {");
            writter.WriteLine("        var deps = new Object();");
            writter.WriteLine("        var teller = 0;");
            writter.WriteLine("        parnt.find('.sladepartment').each(function () {");
            writter.WriteLine("            deps[++teller] = $(this).val();");
            writter.WriteLine("        });");
            writter.WriteLine("        $.post('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=editsladeps', { id: parnt.closest('.getslatargetsfrm').attr('data-slaid'), deps: deps, teller: teller }, function (data) {");
            writter.WriteLine("            data = JSON.parse(data);");
            writter.WriteLine("            if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');");
            writter.WriteLine("        });");
            writter.WriteLine("    }");
            // Moves an SLA row up. Open target panels are closed first, which empties them, so the
            // tbody tr count and index below involve only SLA rows; the show all button is reset
            // to match. The dummy row is moved to the end if it is not already last. Example: with
            // rows A, B, dummy, up on B (index 1) swaps the class attributes so the row striping
            // stays in place, moves A after B to give B, A, dummy, highlights both rows and posts
            // the new order. Up on the first row does nothing.
            writter.WriteLine("    $(document).on('click', '#tblslas .up', function (e) {");
            writter.WriteLine("        e.preventDefault();");
            writter.WriteLine("        $('.slatargets').each(function () {");
            writter.WriteLine("            if ($(this).next().css('display') != 'none') $(this).trigger('click');");
            writter.WriteLine("        });");
            writter.WriteLine("        $('#showallsla').attr('data-exp', '0');");
            writter.WriteLine("        $('#showallsla').html('Show all targets');");
            writter.WriteLine("        if ($('#tblslas tbody tr.dummy').index() != $('#tblslas tbody tr').length - 1) {");
            writter.WriteLine("            $('#tblslas tbody tr:last-child').after($('#tblslas tbody tr.dummy'));");
            writter.WriteLine("        }");
            writter.WriteLine("        var element = $(this).parent().parent();");
            writter.WriteLine("        if (element.index() != 0) {");
            writter.WriteLine("            var thisclass = element.attr('class');");
            writter.WriteLine("            element.attr('class', element.prev().attr('class'));");
            writter.WriteLine("            element.prev().attr('class', thisclass);");
            writter.WriteLine("            element.after(element.prev());");
            writter.WriteLine("            element.effect(\"highlight\", 2000);");
            writter.WriteLine("            element.next().effect(\"highlight\", 2000);");
            writter.WriteLine("            sendDispatchingSort();");
            writter.WriteLine("        }");
            writter.WriteLine("    });");
            // Moves an SLA row down after the same preparation. Because the dummy row is last, the
            // last real row has index length - 2: with three SLAs and the dummy, length is 4, so
            // down on index 2 does nothing. Otherwise the next row is moved before this one, the
            // classes are swapped, and the new order is posted.
            writter.WriteLine("    $(document).on('click', '#tblslas .down', function (e) {");
            writter.WriteLine("        e.preventDefault();");
            writter.WriteLine("        $('.slatargets').each(function () {");
            writter.WriteLine("            if ($(this).next().css('display') != 'none') $(this).trigger('click');");
            writter.WriteLine("        });");
            writter.WriteLine("        $('#showallsla').attr('data-exp', '0');");
            writter.WriteLine("        $('#showallsla').html('Show all targets');");
            writter.WriteLine("        if ($('#tblslas tbody tr.dummy').index() != $('#tblslas tbody tr').length - 1) {");
            writter.WriteLine("            $('#tblslas tbody tr:last-child').after($('#tblslas tbody tr.dummy'));");
            writter.WriteLine("        }");
            writter.WriteLine("        var element = $(this).parent().parent();");
            writter.WriteLine("        if (element.index() != $('#tblslas tbody tr').length - 2) {");
            writter.WriteLine("            var thisclass = element.attr('class');");
            writter.WriteLine("            element.attr('class', element.next().attr('class'));");
            writter.WriteLine("            element.next().attr('class', thisclass);");
            writter.WriteLine("            element.before(element.next());");
            writter.WriteLine("            element.effect(\"highlight\", 2000);");
            writter.WriteLine("            element.prev().effect(\"highlight\", 2000);");
            writter.WriteLine("            sendDispatchingSort();");
            writter.WriteLine("        }");
            writter.WriteLine("    });");

            // Posts the displayed order as a comma-separated list of SLA ids read from each
            // non-dummy row's hidden third cell, for example '5,2,9'.
            writter.WriteLine("    function sendDispatchingSort() {");
            writter.WriteLine("        var list = '';");
            writter.WriteLine("        $('#tblslas tbody tr:not(.dummy)').each(function () {");
            writter.WriteLine("            list += list == '' ? '' : ',';");
            writter.WriteLine("            list += $(this).find('td:nth-child(3)').html();");
            writter.WriteLine("        });");
            writter.WriteLine("        $.post('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=slasort', { ids: list }, function (data) {");
            writter.WriteLine("            data = JSON.parse(data);");
            writter.WriteLine("            if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');");
            writter.WriteLine("        });");
            writter.WriteLine("    }");

            // business hours
            writter.WriteLine("");
            writter.WriteLine("");
            writter.WriteLine("");
            writter.WriteLine("    /* business hours */");
            writter.WriteLine("");

            // Handles every business hours input. The pending save timer is cleared first, so
            // edits within one second collapse into a single post. Checking 'Not a workday' is
            // allowed only while some other day's box is still unchecked; it then disables that
            // day's time inputs. If no other day is left, an alert is shown and the box is
            // unchecked again further down. Unchecking re-enables the inputs. A time must split on
            // ':' into an hour of 0 to 23 and a minute of 0 to 59; otherwise data-prev is
            // restored.
            writter.WriteLine("    $(document).on('change', '#businesshours input', function () {");
            writter.WriteLine("        clearTimeout(window.businesstimeout);");
            writter.WriteLine("        var continuebusshrs = true;");
            writter.WriteLine("        if ($(this).is(':checkbox')) {");
            writter.WriteLine("            if ($(this).prop('checked')) {");
            writter.WriteLine("                continuebusshrs = false;");
            writter.WriteLine("                $('#businesshours input:checkbox').each(function () {");
            writter.WriteLine("                    if (!$(this).prop('checked')) continuebusshrs = true;");
            writter.WriteLine("                });");
            writter.WriteLine("                if (continuebusshrs) $(this).parent().parent().find('input:not(\":checkbox\")').attr('disabled', 'disabled');");
            writter.WriteLine("                else CustomAlert('At least one workday needs to be enabled.', 'Error', 'error');");
            writter.WriteLine("            } else $(this).parent().parent().find('input').removeAttr('disabled', 'disabled');");
            writter.WriteLine("        } else {");
            writter.WriteLine("            if ($(this).val().split(':').length != 2 || parseInt($(this).val().split(':')[0]) < 0 || parseInt($(this).val().split(':')[0]) > 23 || parseInt($(this).val().split(':')[1]) < 0 || parseInt($(this).val().split(':')[1]) > 59) {");
            writter.WriteLine("                $(this).val($(this).attr('data-prev'));");
            writter.WriteLine("                CustomAlert('Invalid time format entered.', 'Error', 'error');");
            writter.WriteLine("            }");
            writter.WriteLine("        }");
            // If the change is kept, the save runs after 1000 ms. A restored invalid time also
            // reaches this point, so the restored value is what gets saved.
            writter.WriteLine("        if (continuebusshrs) {"); 
            writter.WriteLine("            window.businesstimeout = setTimeout(function () {");
            writter.WriteLine("                var hrs = new Object();");
            // Every .verror warning is hidden before saving. Content shows them only for days
            // whose start and end were equal when the page loaded.
            writter.WriteLine("                $('#businesshours .verror').hide();");
            // Collects every input, disabled ones included, into hrs keyed by element id.
            // Checkboxes give '1' or '0' and time fields give their text, for example businessmon
            // '08:00', businessmon2 '17:00', noworkmon '0'.
            writter.WriteLine("                $('#businesshours input').each(function () {");
            writter.WriteLine("                    if ($(this).is(':checkbox')) hrs[$(this).attr('id')] = $(this).prop('checked') ? '1' : '0';");
            writter.WriteLine("                    else {");
            writter.WriteLine("                        var splittime = $(this).val().split(':');");
            // A value without ':' is blanked before the start and end comparison.
            writter.WriteLine("                        if (splittime.length < 2) $(this).val('');");

            // Pairs start and end by id. An end input's id minus its last character gives the
            // start (businessmon2 to businessmon), and a start's id plus '2' gives the end. Each
            // day is therefore checked once from each of its two inputs.
            writter.WriteLine("                        var element1 = $(this).hasClass('businesstime2') ? $('#' + $(this).attr('id').substring(0, $(this).attr('id').length - 1)) : $(this);");
            writter.WriteLine("                        var element2 = $(this).hasClass('businesstime2') ? $(this) : $('#' + $(this).attr('id') + '2');");
            
            writter.WriteLine("                        var d1 = element1.val();");
            writter.WriteLine("                        var d2 = element2.val();");
            // If the start is not before the end, the end is reset: a start of 17:00 with an end
            // of 09:00 becomes 17:00 to 18:00. A start hour of 23 becomes 23:00 to 23:30, because
            // there is no next hour. Open date pickers are closed and the field is blurred before
            // the alert.
            writter.WriteLine("                        if (parseInt(d1.split(':')[0]) > parseInt(d2.split(':')[0]) || (parseInt(d1.split(':')[0]) === parseInt(d2.split(':')[0]) && (parseInt(d1.split(':')[1]) >= parseInt(d2.split(':')[1])))) {");
            writter.WriteLine("                            $('.hasDatepicker').datepicker('hide');");
            writter.WriteLine("                            $(this).blur();");
            writter.WriteLine("                            if (d1.split(':')[0] === '23') {");
            writter.WriteLine("                                element1.val('23:00');");
            writter.WriteLine("                                element2.val('23:30');");
            writter.WriteLine("                            } else {");
            // The start hour plus 1 is computed as a number before ':00' is appended, so 9 gives
            // '10:00' and 8 gives '9:00', with no leading zero.
            writter.WriteLine("                                element2.val(parseInt(d1.split(':')[0]) + 1 + (':00'));");
            writter.WriteLine("                            }");
            // The day name comes from the day's bold label minus its trailing colon, so 'Monday:'
            // gives 'Monday'.
            writter.WriteLine("                            CustomAlert('The end time of <b>' + element1.parent().find('b').html().substring(0, element1.parent().find('b').html().length - 1) + '</b> needs to be higher than the start time.', 'Error', 'error');");
            writter.WriteLine("                        }");


            // Stores the value after any correction, so hrs holds what the page now shows.
            writter.WriteLine("                        hrs[$(this).attr('id')] = $(this).val();");
            writter.WriteLine("                    }");
            writter.WriteLine("                });");
            // Posts the whole week at once as hours; jQuery serializes the object as
            // hours[businessmon]=08:00 and so on for each id.
            writter.WriteLine("                $.post('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=setbusinesshours', { hours: hrs }, function (data) {");
            writter.WriteLine("                    data = JSON.parse(data);");
            writter.WriteLine("                    if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');");
            writter.WriteLine("                });");
            writter.WriteLine("            }, 1000);");
            writter.WriteLine("        }");
            // Reached only when the box just checked would have made every day non-working. The
            // box is unchecked, and no save is scheduled.
            writter.WriteLine("        else $(this).prop('checked', false);");
            writter.WriteLine("        ");
            // After each text change data-prev is updated, even to a value that was just restored,
            // so the next invalid entry falls back to the last value kept.
            writter.WriteLine("        if (!$(this).is(':checkbox'))  $(this).attr('data-prev', $(this).val());");
            writter.WriteLine("    });");


            // auto assign
            writter.WriteLine("    $(document).on('change', '#autoassign', function () {");
            // Shows or hides the auto assign options. Because #autoassign is inside
            // .hdsetupsettings, the general checkbox handler also saves it.
            writter.WriteLine("        if ($(this).prop('checked')) $('#autoassignoptions').slideDown('fast');");
            writter.WriteLine("        else $('#autoassignoptions').slideUp('fast');");
            writter.WriteLine("    });");

            // shortcuts
            writter.WriteLine("    $(document).on('focus, click', '#shortcutstbl input', function () {");
            writter.WriteLine("        $(this).select();");
            writter.WriteLine("        $(this).css('background-color', '#efdd00');");
            writter.WriteLine("    });");
            writter.WriteLine("    $(document).on('focusout', '#shortcutstbl input', function () {");
            writter.WriteLine("        $(this).select();");
            writter.WriteLine("        $(this).css('background-color', '');");
            writter.WriteLine("    });");
            // Captures one key for a shortcut. The default action is prevented, so nothing is
            // typed. The key is rejected when a shortcut input with a different data-id already
            // holds the same data-code. Accepted codes are 65 to 90, 37 to 40 and 96 to 105; any
            // other key does nothing and the old value stays.
            writter.WriteLine("    $(document).on('keydown', '#shortcutstbl input', function (e) {");
            writter.WriteLine("        e.preventDefault();");
            writter.WriteLine("        var keyid = $(this).attr('data-id');");
            writter.WriteLine("        var alreadyfound = false;");
            // The default key text is the lowercased character for the code; the arrow cases below
            // replace it with an entity.
            writter.WriteLine("        var key = String.fromCharCode(e.which).toLowerCase();");
            writter.WriteLine("        $('#shortcutstbl input').not(':selected').each(function () {");
            writter.WriteLine("            if ($(this).attr('data-id') != keyid && $(this).attr('data-code') == e.which) {");
            writter.WriteLine("                alreadyfound = true;");
            writter.WriteLine("                return false;");
            writter.WriteLine("            }");
            writter.WriteLine("        });");
            // Any earlier 'Already in use!' note in this row is removed before the new result is
            // shown.
            writter.WriteLine("        $(this).parent().parent().find('.shortcuterror').remove();");
            writter.WriteLine("        if (alreadyfound) {");
            // The note goes into the row's .shortcutenddiv, whose relative position anchors it,
            // and every such note fades after 2.5 seconds.
            writter.WriteLine("            $(this).parent().parent().find('.shortcutenddiv').append('<div style=\"position: absolute; left: 30px; top: 0px; width: 100px;\" class=\"shortcuterror rred\">Already in use!</div>');");
            writter.WriteLine("            setTimeout(function () { $('.shortcuterror').hide('fade', {}, 500); }, 2500);");
            writter.WriteLine("        } else if ((e.which > 64 && e.which < 91) || (e.which > 36 && e.which < 41) || (e.which > 95 && e.which < 106)) {");
            writter.WriteLine("            if (e.which > 36 && e.which < 41) {");
            writter.WriteLine("                switch (e.which) {");
            // Arrows show as Unicode arrows in the input and are stored as HTML entities. For
            // example code 37 shows ← and stores '&larr;'.
            writter.WriteLine("                    case 37: $(this).val('\\u2190'); key = '&larr;'; break;");
            writter.WriteLine("                    case 38: $(this).val('\\u2191'); key = '&uarr;'; break;");
            writter.WriteLine("                    case 39: $(this).val('\\u2192'); key = '&rarr;'; break;");
            writter.WriteLine("                    case 40: $(this).val('\\u2193'); key = '&darr;'; break;");
            writter.WriteLine("                }");
            // Non-arrow keys show the lowercased character from String.fromCharCode.
            writter.WriteLine("            } else $(this).val(String.fromCharCode(e.which).toLowerCase());");
            writter.WriteLine("            $(this).css('background-color', '');");
            writter.WriteLine("            $(this).closest('tr').effect('highlight', 700);");
            // data-code is updated at once, so the duplicate check for later keystrokes in other
            // inputs already sees the new code.
            writter.WriteLine("            $(this).attr('data-code', e.which);");
            writter.WriteLine("            var element = $(this);");
            // The input is blurred and disabled, and after 200 ms all shortcut inputs are enabled
            // again; keydowns from a held key are dropped during that time.
            writter.WriteLine("            $(this).blur();");
            writter.WriteLine("            $(this).prop('disabled', true);");
            writter.WriteLine("            setTimeout(function () { $('#shortcutstbl input').prop('disabled', false); }, 200);");
            // Posts the shortcut id, the numeric key code and the key text, which is an entity
            // such as &larr; for arrows and a single lowercase character otherwise.
            writter.WriteLine("            $.post('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=editshortcut', { id: element.attr('data-id'), code: e.which, key: key }, function (data) {");
            writter.WriteLine("                data = JSON.parse(data);");
            writter.WriteLine("                if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');");
            writter.WriteLine("            });");
            writter.WriteLine("        }");
            writter.WriteLine("    });");
            // interface links and hostname
            writter.WriteLine("    $(document).on('change', '#interfacelinks, #allowkblinks', function () {");
            writter.WriteLine("        if ($(this).prop('checked') && $('#linkhostnamehint').find('span').html() != $('#interfacelinkhostname').val()) {");
            writter.WriteLine("            $('#linkhostnamehint').show('slide', { direction: 'left' }, 500);");
            writter.WriteLine("        }");
            writter.WriteLine("    });");
            writter.WriteLine("    $(document).on('change', '#interfacelinkhostname', function (e) {");
            writter.WriteLine("        if ($(this).val() == \"\") $('#linkhostnamehint').show('slide', { direction: 'left' }, 500);");
            writter.WriteLine("        else {");
            writter.WriteLine("            $('#linkhostnamehint').slideUp('fast');");
            writter.WriteLine("            if ($(this).val().substring(0, 7) != 'http://' && $(this).val().substring(0, 8) != 'https://') {");
            writter.WriteLine("                CustomAlert('The hostname is supposed to begin with \\'http://\\' or \\'https://\\'', 'Info', 'info');");
            writter.WriteLine("            }");
            writter.WriteLine("        }");
            writter.WriteLine("    });");

            // Marks an event type as default. Every delete link in the table is shown and this
            // row's is hidden, matching Content, which hides the default type's delete link. The
            // id comes from the radio's rel and is posted to setscheduletypedefault.
            writter.WriteLine("    $(document).on('click', '.setscheduletypedefault', function (e) {");
            writter.WriteLine("        var id = $(this).attr('rel');");
            writter.WriteLine("        $('#tblscheduletypes .deletescheduletype').show();");
            writter.WriteLine("        $(this).parent().parent().find('.deletescheduletype').hide();");
            writter.WriteLine("        $.post('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=setscheduletypedefault', { id: id }, function (data) {");
            writter.WriteLine("            data = JSON.parse(data);");
            writter.WriteLine("            if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');");
            writter.WriteLine("        });");
            writter.WriteLine("    });");

            // Hides the relation list while unrelated assets are allowed, as Content does on load.
            writter.WriteLine("    $(document).on('change', '#selectunrelated', function() {");
            writter.WriteLine("        if ($(this).prop('checked')) $('#assetrelationslist').hide();");
            writter.WriteLine("        else $('#assetrelationslist').show();");
            writter.WriteLine("    });");

            // Waits 100 ms so the pasted text is in the field, then validates more strictly than
            // the change handler. Each part must also equal its parseInt under loose comparison,
            // so '08:30' passes but '8:3x' fails. A failure restores data-prev, and an exception
            // from the checks also alerts. Only valid text triggers change, which runs the normal
            // save path.
            writter.WriteLine("    $(document).on('paste', '.businesstime', function () {");
            writter.WriteLine("        var checkdateel = $(this);");
            writter.WriteLine("        setTimeout(function () {");
            writter.WriteLine("            var error = false;");
            writter.WriteLine("            try {");
            writter.WriteLine("                if (");
            writter.WriteLine("                    checkdateel.val().split(':').length != 2");
            writter.WriteLine("                    || parseInt(checkdateel.val().split(':')[0]) < 0");
            writter.WriteLine("                    || parseInt(checkdateel.val().split(':')[0]) > 23");
            writter.WriteLine("                    || parseInt(checkdateel.val().split(':')[1]) < 0");
            writter.WriteLine("                    || parseInt(checkdateel.val().split(':')[1]) > 59");
            writter.WriteLine("                    || parseInt(checkdateel.val().split(':')[0]) != checkdateel.val().split(':')[0]");
            writter.WriteLine("                    || parseInt(checkdateel.val().split(':')[1]) != checkdateel.val().split(':')[1]");
            writter.WriteLine("                )");
            writter.WriteLine("                {");
            writter.WriteLine("                    checkdateel.val(checkdateel.attr('data-prev'));");
            writter.WriteLine("                    CustomAlert('Invalid time format entered.', 'Error', 'error');");
            writter.WriteLine("                    error = true;");
            writter.WriteLine("                }");
            writter.WriteLine("            }");
            writter.WriteLine("            catch (eee) {");
            writter.WriteLine("                CustomAlert('Invalid time format entered.', 'Error', 'error');");
            writter.WriteLine("                error = true;");
            writter.WriteLine("            }");
            writter.WriteLine("            if (!error) checkdateel.trigger('change');");
            writter.WriteLine("        }, 100);");
            writter.WriteLine("    });");

            
            // Opens the delete dialog with the id from the row's typeid cell. On an error, the
            // message is placed in the dialog's button pane, replacing any earlier one, and false
            // is returned. On success, the row is removed through fnDeleteRow and true is
            // returned.
            writter.WriteLine("     $(document).on('click', '.deletescheduletype', function (e) {");
            writter.WriteLine("        e.preventDefault();");
            writter.WriteLine("        var element = $(this);");
            writter.WriteLine("        StandardDialog('" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=deletescheduletype&id=' + element.parent().parent().find('[axis=\"typeid\"]').html(), 'Delete calendar event type', function (data) {");
            writter.WriteLine("            data = JSON.parse(data);");
            writter.WriteLine("            if (data.Error) {");
            writter.WriteLine("                $(\".ui-dialog-buttonpane .verror\").remove();");
            writter.WriteLine("                $(\".ui-dialog-buttonpane\").prepend(\"<div style='float: left;' class='verror' data-cy='errormessage'>  <span class='rred'><br /> \" + data.Emsg + \"</span><br></div>\");");
            writter.WriteLine("                return false;");
            writter.WriteLine("            }");
            writter.WriteLine("            else {");
            writter.WriteLine("                $('#tblscheduletypes').dataTable().fnDeleteRow(element.parent().parent().get(0));");
            writter.WriteLine("                return true;");
            writter.WriteLine("            }");
            writter.WriteLine("        });");
            writter.WriteLine("    });");

            writter.WriteLine("    </script>");
            writter.WriteLine();
        }

        /// <summary>
        /// Writes option elements 0 to count - 1 and marks the one equal to selected. With count 24
        /// and selected 5, the sixth option is selected. If selected is outside the range, no
        /// option is marked and the browser shows 0.
        /// </summary>
        private static void WriteOptions(System.IO.TextWriter writter, int count, int selected)
        {
            for (int i = 0; i < count; i++)
                writter.WriteLine("                                    <option value=\"" + i + "\" " + (i == selected ? "selected=\"selected\"" : "") + ">" + i + "</option>");
        }

        // BODY CONTENT
        public override void Content(System.IO.TextWriter writter)
        {
            // Writes the page body in sections, each opened by an LsConfigBarControl bar: general
            // options, website links, user permissions, auto assign, SLA, business hours and
            // calendar events. Setting controls carry the setting key as their name so that the
            // script's UpdateSettings can save them. Lists managed by the config table code end
            // with a dummy template row. Boolean.Parse throws FormatException unless the text is
            // True or False, so the settings read this way must be present and boolean for the
            // page to render.
            writter.WriteLine();
            writter.WriteLine();
            // TextWriter.Write(object) writes the control's string form, which renders the bar;
            // Top is set only on this first bar.
            writter.Write(new LsConfigBarControl { Title = "General", Top = true });
            writter.WriteLine();

            writter.WriteLine("    <div class=\"hdsetupsettings\">");
            writter.WriteLine("        <table style=\"margin-left: -7px;\">");
            writter.WriteLine("            <tr>");
            // ConvertChecked turns the stored value into the checkbox's checked state. The name
            // equals the DsSetup key, and data-description travels in the save URL.
            writter.WriteLine("                <td><input type=\"checkbox\" id=\"disablehelpdesk\" data-description=\"Disable helpdesk menu\" name=\"disablehelpdesk\" " + ConvertChecked(DsSetup["disablehelpdesk"].ToString()) + "/></td>");
            writter.WriteLine("                <td><label for=\"disablehelpdesk\">Disable helpdesk menu</label></td>");
            writter.WriteLine("                <td><img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1This will remove all helpdesk menus and options for all users (except configuration options).\"/></td>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("            <tr>");
            writter.WriteLine("                <td><input type=\"checkbox\" id=\"allowattachments\" data-description=\"Allow attachments\" name=\"allowattachments\"  " + ConvertChecked(DsSetup["allowattachments"].ToString()) + "/></td>");
            writter.WriteLine("                <td><label for=\"allowattachments\">Allow attachments</label></td>");
            writter.WriteLine("                <td><img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Indicates whether attachments can be added by any means (E-mail, web interface, ...).\"/></td>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("        </table>");

            writter.WriteLine("        <label>Show on ticket hover (on 'All tickets' page):</label>");
            // The three radios share the name ticketshover and have values 0, 1 and 2. The stored
            // value is compared as a string, so a value outside those leaves no radio checked.
            writter.WriteLine("        <span><input type=\"radio\" name=\"ticketshover\" id=\"ticketshover1\" value=\"0\" " + (DsSetup["ticketshover"].ToString() == "0" ? "checked=\"checked\"" : "") + "/><label class=\"ticketshoverlbl\" for=\"ticketshover1\">Ticket description</label></span>&nbsp;");
            writter.WriteLine("        <span><input type=\"radio\" name=\"ticketshover\" id=\"ticketshover2\" value=\"1\" " + (DsSetup["ticketshover"].ToString() == "1" ? "checked=\"checked\"" : "") + "/><label class=\"ticketshoverlbl\" for=\"ticketshover2\">Last public note</label></span>&nbsp;");
            writter.WriteLine("        <span><input type=\"radio\" name=\"ticketshover\" id=\"ticketshover3\" value=\"2\" " + (DsSetup["ticketshover"].ToString() == "2" ? "checked=\"checked\"" : "") + "/><label class=\"ticketshoverlbl\" for=\"ticketshover3\">Last internal note</label></span>&nbsp;");
            writter.WriteLine("        <img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1You can choose the content of the tooltip which appears when hovering over a ticket's title on the 'All tickets' page. When there aren't any internal or public notes, the ticket's description will be shown.\"/>");
            writter.WriteLine("        <br class=\"clear\" />");

            writter.WriteLine("        <table style=\"margin-top: 10px; float: left; margin-left: -7px;\">");
            writter.WriteLine("            <tr>");
            // The custom folder option is read with Boolean.Parse here and again for the panel's
            // visibility and the fields' disabled state, so all of them agree on load.
            writter.WriteLine("                <td><input type=\"checkbox\" id=\"usecustomfolder\" data-description=\"Use custom folder for attachments\" name=\"usecustomfolder\" " + (Boolean.Parse(DsSetup["usecustomfolder"].ToString()) ? "checked=\"checked\"" : "") + "/></td>");
            writter.WriteLine("                <td><label for=\"usecustomfolder\">Service requires shared folder for attachments</label></td>");
            writter.WriteLine("                <td><img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1In case a scanning server is located in a different location, the <b>Ralvorix\\Website\\helpdesk\\files</b> folder will have to be shared.<br/><br/>The location field requires the UNC syntax.\"/></td>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("        </table>");
            writter.WriteLine("        <br class=\"clear\" />");

            writter.WriteLine("        <div style=\"margin-left: 25px; " + (!Boolean.Parse(DsSetup["usecustomfolder"].ToString()) ? "display: none;" : "") + "\" id=\"customfolderdiv\">");
            writter.WriteLine("            <table>");
            writter.WriteLine("                <tr>");
            writter.WriteLine("                    <td><label>Shared location:</label></td>");
            // Stored text is HTML-encoded into the value attribute, so quotes or angle brackets in
            // a UNC path show as text.
            writter.WriteLine("                    <td><input type=\"text\" id=\"attachmentsfolder\" name=\"attachmentsfolder\" class=\"stylish\" value=\"" + System.Web.HttpUtility.HtmlEncode(DsSetup["attachmentsfolder"]) + "\" style=\"width: 250px;\" " + (!Boolean.Parse(DsSetup["usecustomfolder"].ToString()) ? "disabled=\"disabled\"" : "") + "/></td>");
            writter.WriteLine("                </tr>");
            writter.WriteLine("                <tr>");
            writter.WriteLine("                    <td><label>Login:</label></td>");
            writter.WriteLine("                    <td><input type=\"text\" id=\"attfolderlogin\" name=\"attfolderlogin\" class=\"stylish\" value=\"" + System.Web.HttpUtility.HtmlEncode(DsSetup["attfolderlogin"]) + "\" style=\"width: 250px;\" " + (!Boolean.Parse(DsSetup["usecustomfolder"].ToString()) ? "disabled=\"disabled\"" : "") + "/></td>");
            writter.WriteLine("                </tr>");
            writter.WriteLine("                <tr>");
            writter.WriteLine("                    <td><label>Password:</label></td>");
            // The stored password is never written into the page; the field always starts with the
            // fixed value *****.
            writter.WriteLine("                    <td><input type=\"password\" id=\"attfolderpass\" name=\"attfolderpass\" class=\"stylish\" value=\"*****\" style=\"width: 250px;\" placeholder=\"&#9679;&#9679;&#9679;&#9679;&#9679;\" autocomplete=\"off\"/></td>");
            writter.WriteLine("                </tr>");
            // Written only when attfolderkeyhash reads 0. Its cell id, attfolderhash, is what
            // UpdateSettings removes after the password is saved.
            if (DsSetup["attfolderkeyhash"].ToString() == "0")
                writter.WriteLine("                    <tr>\r\n                        <td>&nbsp;</td>\r\n                        <td id=\"attfolderhash\"><span class=\"rred\" style=\"margin-left: 2px; margin-top: 5px; float: left;\">The password and website hashes don't match.</span></td>\r\n                    </tr>");
            writter.WriteLine("            </table>");
            writter.WriteLine("        </div>");

            // shortcuts
            writter.WriteLine("        <table style=\"margin-top: 10px; float: left; margin-left: -7px;\">");
            writter.WriteLine("            <tr>");
            writter.WriteLine("                <td><input type=\"checkbox\" id=\"shortcuts\" data-description=\"Use shortcuts\" name=\"shortcuts\" " + (Boolean.Parse(DsSetup["shortcuts"].ToString()) ? "checked=\"checked\"" : "") + "/></td>");
            writter.WriteLine("                <td><label for=\"shortcuts\">Use shortcuts</label></td>");
            writter.WriteLine("                <td><img class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Indicates whether shortcuts can be used on the helpdesk part of the Ralvorix website.<br/>Only single keys can be used as a shortcut, including alphanumeric keys and the arrow keys. Shortcut keys will only work when no input fields are selected.\"/></td>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("        </table>");
            writter.WriteLine("        <br class=\"clear\" />");

            writter.WriteLine("        <div style=\"margin-left: 25px; " + (!Boolean.Parse(DsSetup["shortcuts"].ToString()) ? "display: none;" : "") + "\" id=\"shortcutsdiv\">");
            writter.WriteLine("            <table id=\"shortcutstbl\" cellpadding=\"3\" cellspacing=\"3\">");
            // Holds the monitor of the object the cache returns for HDShortcuts while the shortcut
            // list is enumerated, so any other code that locks the same object waits until the
            // rows are written.
            lock (CacheController.GetFromCache(CacheItem.HDShortcuts))
            {
                foreach (HDShortcut shortcut in HDShortcutController.GetClonedCachedShortcuts().Values)
                {
                    writter.WriteLine("                        <tr>");
                    var shortcutid = shortcut.ShortcutID;
                    // The effect text is encoded. Ids 9 and 10 get the asterisk that points to the
                    // first footnote below the table.
                    writter.WriteLine("                            <td>" + System.Web.HttpUtility.HtmlEncode(shortcut.GetEffectTranslation()) + " " + (shortcutid == 9 || shortcutid == 10 ? "*" : "") + ":</td>");
                    // Key is written without encoding, so a key stored as an entity such as &larr;
                    // displays as the arrow itself. data-id identifies the shortcut to
                    // editshortcut, and data-code feeds the script's duplicate check.
                    writter.WriteLine("                            <td><input type=\"text\" class=\"shortcutkey stylish\" data-id=\"" + System.Web.HttpUtility.HtmlEncode(shortcutid) + "\" value=\"" + shortcut.Key + "\" data-code=\"" + System.Web.HttpUtility.HtmlEncode(shortcut.Code) + "\"/></td>");
                    writter.WriteLine("                            <td><div style=\"position: relative;\" class=\"shortcutenddiv\"><a href=\"#\" class=\"alteritemlanguages\" data-type=\"shortcut\" data-id=\"" + System.Web.HttpUtility.HtmlEncode(shortcut.ShortcutID) + "\"><img alt=\"lang\" src=\"" + General.PathPrefix() + "images/translate.png\" width=\"16\" height=\"16\"/></a></div></td>");
                    writter.WriteLine("                        </tr>  ");
                }
            }
            // A fixed row for Ctrl + Enter. It has no input, so it can be neither edited nor
            // caught by the duplicate check.
            writter.WriteLine("                <tr>");
            writter.WriteLine("                    <td>Send note **:</td>");
            writter.WriteLine("                    <td>Ctrl + Enter</td>");
            writter.WriteLine("                    <td>&nbsp;</td>");
            writter.WriteLine("                </tr>");
            writter.WriteLine("            </table>");
            writter.WriteLine("            <br/>");
            // Footnotes for the markers: one asterisk for shortcut ids 9 and 10, two for the fixed
            // Ctrl + Enter row.
            writter.WriteLine("            <i style=\"font-size: 11px; margin-left: 20px;\">* Only work on single ticket page</i>");
            writter.WriteLine("            <br/>");
            writter.WriteLine("            <i style=\"font-size: 11px; margin-left: 20px;\">** Only works on single ticket and new ticket pages</i>");
            writter.WriteLine("        </div>");
            writter.WriteLine("    </div>");
            writter.WriteLine();

            // interface links
            writter.WriteLine();
            writter.Write(new LsConfigBarControl { Title = "Website links" });
            writter.WriteLine();
            writter.WriteLine("    <div class=\"hdsetupsettings\">");
            writter.WriteLine("        <table style=\"margin-left: -6px;\">");
            writter.WriteLine("            <tr>");
            writter.WriteLine("                <td><label for=\"interfacelinkhostname\">Hostname:</label></td>");
            writter.WriteLine("                <td><input class=\"stylish\" type=\"text\" id=\"interfacelinkhostname\" name=\"interfacelinkhostname\" style=\"width: 250px;\" value=\"" + System.Web.HttpUtility.HtmlEncode(DsSetup["interfacelinkhostname"]) + "\"/><input style=\"display: none\"/></td>");
            // The suggestion is visible on load only while interface links are enabled and no
            // hostname is stored.
            writter.WriteLine("                <td><div id=\"linkhostnamehint\" class=\"ui-state-highlight ui-corner-all\" style=\"padding: 2px; " + (!Boolean.Parse(DsSetup["interfacelinks"].ToString()) || DsSetup["interfacelinkhostname"].ToString() != "" ? "display: none;" : "") + "\"><strong>Suggestion: </strong>");
            // Builds the suggestion from the current request: the scheme from IsSecureConnection,
            // the host from GetHostName, the request port and the path prefix. A secure request on
            // port 443 therefore yields https, the host, :443 and then the prefix; the port is
            // always included.
            writter.WriteLine("                    <span>http" + System.Web.HttpUtility.HtmlEncode(Request.IsSecureConnection ? "s" : "") + "://" + LS.WS.HelpdeskSetup.GetHostName() + ":" + System.Web.HttpContext.Current.Request.Url.Port + General.PathPrefix() + "</span>");
            writter.WriteLine("                    </div></td>   ");
            writter.WriteLine("                <td><img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1The hostname will be used in links to tickets and knowledgebase articles, which can be added in notes on the ticket page.\"/></td>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("        </table>");

            writter.WriteLine("        <table style=\"margin-left: -6px;\">");
            writter.WriteLine("            <tr>");
            writter.WriteLine("                <td><input id=\"interfacelinks\" name=\"interfacelinks\" data-description=\"Include links to web interface\" type=\"checkbox\" " + ConvertChecked(DsSetup["interfacelinks"].ToString()) + "/></td>");
            writter.WriteLine("                <td><label for=\"interfacelinks\">Include links to web interface</label></td>");
            writter.WriteLine("                <td><img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Indicates whether E-mail recipients will be able to directly follow a URL to their ticket's info page on the helpdesk website from E-mails.\"/></td>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("            <tr>");
            writter.WriteLine("                <td><input id=\"allowkblinks\" name=\"allowkblinks\" data-description=\"Allow adding knowledgebase links\" type=\"checkbox\" " + ConvertChecked(DsSetup["allowkblinks"].ToString()) + "/></td>");
            writter.WriteLine("                <td><label for=\"allowkblinks\">Allow adding knowledgebase links</label></td>");
            writter.WriteLine("                <td>&nbsp;</td>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("            <tr>");
            writter.WriteLine("                <td><input id=\"autoticketlink\" name=\"autoticketlink\" data-description=\"Automatically add ticket links\" type=\"checkbox\" " + ConvertChecked(DsSetup["autoticketlink"].ToString()) + "/></td>");
            writter.WriteLine("                <td><label for=\"autoticketlink\">Automatically add ticket links</label></td>");
            writter.WriteLine("                <td><img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Numbers with a hashtag (ex: #123) will automatically be converted to a link to its corresponding ticket page. This will only be done on the website, <u>not</u> in E-mails.\"/></td>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("            </table>");

            // The extra block is visible only while interfacelinks or allowkblinks is on.
            writter.WriteLine("        <div id=\"interfacelinksextra\" style=\"" + (!Boolean.Parse(DsSetup["interfacelinks"].ToString()) && !Boolean.Parse(DsSetup["allowkblinks"].ToString()) ? "display: none;" : "") + "\">");
            writter.WriteLine("            <table style=\"margin-left: -6px; display: none;\">");
            writter.WriteLine("                <tr>");
            writter.WriteLine("                    <td><input id=\"actionlinks\" name=\"actionlinks\" type=\"checkbox\" " + ConvertChecked(DsSetup["actionlinks"].ToString()) + "/></td>");
            writter.WriteLine("                    <td><label for=\"actionlinks\">Include action links</label></td>");
            writter.WriteLine("                    <td><img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Indicates whether E-mail recipients will be able to perform basic actions on their tickets by use of a link in their E-mail.<br/>These actions include closing the ticket or adding a note in case of a user. In case of an agent these actions will also include adding an internal note and changing a ticket's state.<br/><br/>Clicking these links will open a new E-mail message with filled-in To, From and Subject fields. The layout of these tickets (incoming E-mail templates) can be changed (if applicable) at the bottom of this page.\"/></td>");
            writter.WriteLine("                </tr>");
            writter.WriteLine("            </table>");
            writter.WriteLine("        </div>");
            writter.WriteLine("    </div>");
            writter.WriteLine();
            
            // user permissions
            writter.WriteLine();
            writter.Write(new LsConfigBarControl { Title = "Users permissions" });
            writter.WriteLine();
            writter.WriteLine("    <div class=\"hdsetupsettings\">");
            writter.WriteLine("        <table style=\"margin-left: -7px;\">");
            writter.WriteLine("            <tr>");
            // Each permission checkbox follows the same pattern: name and id equal to the DsSetup
            // key, a data-description used in the save request, and the checked state from
            // ConvertChecked.
            writter.WriteLine("                <td><input type=\"checkbox\" id=\"allowselectotheruser\" data-description=\"Users may create tickets for other users\" name=\"allowselectotheruser\" " + ConvertChecked(DsSetup["allowselectotheruser"].ToString()) + "/></td>");
            writter.WriteLine("                <td><label for=\"allowselectotheruser\">Users may create tickets for other users</label></td>");
            writter.WriteLine("                <td><img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1This will enable the 'Select user concerning' option on the new ticket page (always enabled for agents), allowing normal users to create tickets for other users.\"/></td>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("            <tr>");
            writter.WriteLine("                <td><input type=\"checkbox\" id=\"clientcc\" data-description=\"Users may add other CC users\" name=\"clientcc\" " + ConvertChecked(DsSetup["clientcc"].ToString()) + "/></td>");
            writter.WriteLine("                <td><label for=\"clientcc\">Users may add other CC users</label></td>");
            writter.WriteLine("                <td><img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1This will allow non-agent users to add CC users to new or already created tickets. Note that this needs to be enabled for the ticket type as well.\"/></td>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("            <tr>");
            writter.WriteLine("                <td><input type=\"checkbox\" id=\"selectsamelocation\" data-description=\"Users may select assets in the same location\" name=\"selectsamelocation\" " + ConvertChecked(DsSetup["selectsamelocation"].ToString()) + "/></td>");
            writter.WriteLine("                <td><label for=\"selectsamelocation\">Users may select assets in the same location</label></td>");
            writter.WriteLine("                <td><img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Indicates whether users may select assets which are in the same location as assets to which they have a relation, when creating a ticket. This option relates to the asset type Location, not the location field of an asset.\"/></td>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("            <tr>");
            writter.WriteLine("                <td><input type=\"checkbox\" id=\"selectunrelated\" data-description=\"Users may select unrelated assets\" name=\"selectunrelated\" " + ConvertChecked(DsSetup["selectunrelated"].ToString()) + "/></td>");
            writter.WriteLine("                <td><label for=\"selectunrelated\">Users may select unrelated assets</label></td>");
            writter.WriteLine("                <td><img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Indicates whether users are able to select from all assets in the Ralvorix database when creating a ticket or only those assets to which they are related. This option overrides the previous.\"/></td>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("        </table>");
            writter.WriteLine("            ");
            // Here the value is cast with (bool), which throws InvalidCastException unless the
            // stored object is a boolean; the other options parse its string form instead.
            writter.WriteLine("            <div id=\"assetrelationslist\" " + ((bool)DsSetup["selectunrelated"] ? "style=\"display: none;\"" : "") + ">");
            writter.WriteLine("                ");
            writter.WriteLine("                <p>Assets from these relations are displayed: <img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Users will only be able to select assets to which they have the following relationships. The amount of assets available can be expanded by allowing users to select assets in the same location, see previous options. If users are allowed to select unrelated assets this selection does nothing.\"/></p>");
            // AddForm links name their target table in rel. Script's remove all handler clears
            // that same table and then hides it.
            writter.WriteLine("                <a href=\"" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=addshownrelations\" rel=\"displayedclientrelations\" class=\"btn AddForm\" title=\"Add shown relations\" style=\"margin-left: 30px;\"><img src=\"" + General.PathPrefix() + "images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px;\"/>&nbsp;Add relations</a>");
            writter.WriteLine("                &nbsp;<a href=\"#\" id=\"removeallshownrelations\" class=\"btn\">Remove all</a>");
            writter.WriteLine("                <br class=\"clear\"/>");
            writter.WriteLine("                <br/>");
            writter.WriteLine("                <table class=\"configtable\" style=\"margin: 5px 0px 5px 30px;\" id=\"displayedclientrelations\">");
            writter.WriteLine("                    <thead>");
            writter.WriteLine("                        <tr>");
            writter.WriteLine("                            <th></th>");
            writter.WriteLine("                            <th class=\"dummy\"></th>");
            writter.WriteLine("                            <th>Name</th>");
            writter.WriteLine("                            <th></th>");
            writter.WriteLine("                        </tr>");
            writter.WriteLine("                    </thead>");
            writter.WriteLine("                    <tbody>");
            // One row per displayed relation; the relation type id sits in a hidden cell with
            // class dummy and axis relationtypeid.
            foreach (DataRow dr in DsShownClientRelations.Rows)
            {
                writter.WriteLine("                            <tr>");
                writter.WriteLine("                                <td><img alt=\"\" src=\"" + General.PathPrefix() + "images/" + System.Web.HttpUtility.HtmlEncode(dr["icon"]) + "\" width=\"16\" height=\"16\"/></td>");
                writter.WriteLine("                                <td class=\"dummy lock\" axis=\"relationtypeid\">" + System.Web.HttpUtility.HtmlEncode(dr["RelationTypeID"]) + "</td>");
                writter.WriteLine("                                <td class=\"lock\">" + System.Web.HttpUtility.HtmlEncode(dr["Name"]) + "</td>");
                writter.WriteLine("                                <td class=\"lock\" style=\"text-align: center;\"><a href=\"" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=deletedisplayrelation\" rel=\"deletedisplayrelation\" class=\"table-action-deletelink\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/delete16.png\" width=\"16\" height=\"16\"/></a></td>");
                writter.WriteLine("                            </tr>  ");
            }
            writter.WriteLine();
            // The empty dummy row comes last and is kept when remove all deletes the other rows.
            writter.WriteLine("                            <tr class=\"dummy\">");
            writter.WriteLine("                                <td></td>");
            writter.WriteLine("                                <td class=\"dummy lock\" axis=\"relationtypeid\"></td>");
            writter.WriteLine("                                <td class=\"lock\"></td>");
            writter.WriteLine("                                <td class=\"lock\" style=\"text-align: center;\"><a href=\"" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=deletedisplayrelation\" rel=\"deletedisplayrelation\" class=\"table-action-deletelink\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/delete16.png\" width=\"16\" height=\"16\"/></a></td>");
            writter.WriteLine("                            </tr> ");
            writter.WriteLine("                    </tbody>");
            writter.WriteLine("                </table>");
            writter.WriteLine("                <br class=\"clear\"/>");
            writter.WriteLine();
            writter.WriteLine("            </div>");
            writter.WriteLine("            ");
            writter.WriteLine("            <br class=\"clear\"/>");

            writter.WriteLine("            <table style=\"margin-left: -7px;\">");
            writter.WriteLine("            <tr>");
            writter.WriteLine("                <td><input type=\"checkbox\" id=\"showpriority\" data-description=\"Show ticket priority to users\" name=\"showpriority\" " + ConvertChecked(DsSetup["showpriority"].ToString()) + "/></td>");
            writter.WriteLine("                <td><label for=\"showpriority\">Show ticket priority to users</label></td>");
            writter.WriteLine("                <td></td>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("            <tr>");
            writter.WriteLine("                <td><input type=\"checkbox\" id=\"clientclose\" data-description=\"Users may alter ticket state\" name=\"clientclose\" " + ConvertChecked(DsSetup["clientclose"].ToString()) + "/></td>");
            writter.WriteLine("                <td><label for=\"clientclose\">Users may alter ticket state</label></td>");
            writter.WriteLine("                <td><img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Indicates whether a user is able to alter his own ticket states.\"/></td>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("            <tr>");
            writter.WriteLine("                <td><input type=\"checkbox\" id=\"clientsaddemail\" data-description=\"Users may add their email if none is found\" name=\"clientsaddemail\" " + ConvertChecked(DsSetup["clientsaddemail"].ToString()) + "/></td>");
            writter.WriteLine("                <td><label for=\"clientsaddemail\">Users must add their email if none is found</label></td>");
            writter.WriteLine("                <td><img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Indicates whether users are able to add their E-mail address when none exists in the database. Mind that this option will disallow further use of the helpdesk website for users who refuse to give up their E-mail address. <br/>When a user gives in an address already found in the database (ex: when the user sent an E-mail before logging in) he can send a request which can be confirmed or rejected by an administrator on the /configuration/HelpdeskUsers/ page.\"/></td>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("        </table>");
            writter.WriteLine("    </div>");

            writter.WriteLine();

            // autoassign
            writter.WriteLine();
            writter.Write(new LsConfigBarControl { Title = "Auto assign" });
            writter.WriteLine();
            writter.WriteLine("    <div class=\"hdsetupsettings\">");
            writter.WriteLine("        <table style=\"margin-left: -3px;\">");
            writter.WriteLine("            <tr>");
            // Saved by the general checkbox handler; its own change handler only slides the
            // options panel.
            writter.WriteLine("                <td><input type=\"checkbox\" id=\"autoassign\" data-description=\"Enable auto assign\" name=\"autoassign\" " + ConvertChecked(DsSetup["autoassign"].ToString()) + "/></td>");
            writter.WriteLine("                <td><label for=\"autoassign\">Enable auto assign</label></td>");
            writter.WriteLine("                <td><img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Indicates whether agents can be automatically assigned, either by the following auto-assign options or by dispatching rules.\"/></td>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("        </table>");
            // The options panel starts hidden when auto assign is off, matching what the
            // #autoassign change handler does later.
            writter.WriteLine("        <div id=\"autoassignoptions\" " + (Boolean.Parse(DsSetup["autoassign"].ToString()) ? "" : "style=\"display: none;\"") + ">");
            writter.WriteLine("            <table style=\"margin-left: -3px;\">");
            writter.WriteLine("                <tr>");
            writter.WriteLine("                    <td><input type=\"checkbox\" id=\"assigntocreator\" data-description=\"Auto assign ticket to creator\" name=\"assigntocreator\" " + ConvertChecked(DsSetup["assigntocreator"].ToString()) + "/></td>");
            writter.WriteLine("                    <td><label for=\"assigntocreator\">Auto assign ticket to creator</label></td>");
            writter.WriteLine("                    <td><img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Indicates whether a ticket should be automatically assigned to the agent that created it.\"/></td>");
            writter.WriteLine("                </tr>            ");
            writter.WriteLine("                <tr>");
            writter.WriteLine("                    <td><input type=\"checkbox\" id=\"assigntoeditor\" data-description=\"Auto assign ticket to editor\" name=\"assigntoeditor\" " + ConvertChecked(DsSetup["assigntoeditor"].ToString()) + "/></td>");
            writter.WriteLine("                    <td><label for=\"assigntoeditor\">Auto assign ticket to agent adding first public note</label></td>");
            writter.WriteLine("                    <td><img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Indicates whether an unassigned ticket should automatically be assigned to the first agent adding a public note to it.\"/></td>");
            writter.WriteLine("                </tr>");
            writter.WriteLine("            </table>");
            writter.WriteLine();
            writter.WriteLine("            <table style=\"margin-left: -3px;\">");
            writter.WriteLine("                <tr>");
            writter.WriteLine("                    <td><label>Assign tickets:</label></td>");
            writter.WriteLine("                    <td>");
            // assigntype values 1 to 4 are compared as strings. A stored value outside them marks
            // no option, so the first option, Manual, is shown.
            writter.WriteLine("                        <select style=\"margin-bottom: 5px;\" id=\"assigntype\" name=\"assigntype\" class=\"stylish\">");
            writter.WriteLine("                            <option value=\"1\" " + (DsSetup["assigntype"].ToString() == "1" ? "selected=\"selected\"" : "") + ">Manual</option>");
            writter.WriteLine("                            <option value=\"2\" " + (DsSetup["assigntype"].ToString() == "2" ? "selected=\"selected\"" : "") + ">Default agent</option>");
            writter.WriteLine("                            <option value=\"3\" " + (DsSetup["assigntype"].ToString() == "3" ? "selected=\"selected\"" : "") + ">Round robin</option>");
            writter.WriteLine("                            <option value=\"4\" " + (DsSetup["assigntype"].ToString() == "4" ? "selected=\"selected\"" : "") + ">Load balancing</option>");
            writter.WriteLine("                        </select>");
            writter.WriteLine("                    </td>");
            writter.WriteLine("                    <td>");
            writter.WriteLine("                        <img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help; margin-top: -6px;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Indicates how tickets are supposed to be assigned. This is overridden by the 3 previous options, the following exclusions and dispatching rules.<ul><li>Manual: agents choose for themselves which tickets they want to solve.</li><li>Default agent: tickets will be assigned to their default agent, which depends on their ticket type. If there is no default agent then the ticket will have to be assigned manually.</li><li>Round robin: Every agent will receive a ticket in turn, seeing to it that every agent received nearly the same amount of tickets.</li><li>Load balancing: Tickets will be given to agents with the least amount of (non-closed) tickets.</li></ul>\"/>");
            writter.WriteLine("                    </td>");
            writter.WriteLine("                </tr>");
            writter.WriteLine("            </table>");
            writter.WriteLine("            <br/>");
            writter.WriteLine();
            writter.WriteLine("            <label>Excluded agents:</label>");
            writter.WriteLine("            <img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Lists all agents which are to be excluded from any auto-assignment. These will have to be manually given tickets.\"/>");
            writter.WriteLine("            <br class=\"clear\" />");
            writter.WriteLine("            <br/>");
            writter.WriteLine("            <a href=\"" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=addagentexclusion\" rel=\"tblagentexclusions\" class=\"btn AddForm\" title=\"Add agent exclusion\" style=\"margin-left: 30px;\"><img src=\"" + General.PathPrefix() + "images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px;\"/>&nbsp;Add agent exclusion</a>");
            writter.WriteLine("            <br class=\"clear\"/>");
            writter.WriteLine("            <br/>");
            writter.WriteLine("            <table class=\"configtable\" style=\"margin: 5px 0px 5px 30px;\" id=\"tblagentexclusions\">");
            writter.WriteLine("                <thead>");
            writter.WriteLine("                    <th width=\"16\">&nbsp;</th>");
            writter.WriteLine("                    <th>Name</th>");
            writter.WriteLine("                    <th class=\"dummy\"></th>");
            writter.WriteLine("                    <th width=\"16\">&nbsp;</th>");
            writter.WriteLine("                </thead>");
            writter.WriteLine("                <tbody>");
            // Each agent exclusion row carries its assignexclusionid in a hidden cell with axis
            // exclusionid, the same axis the other exclusion table uses.
            foreach (DataRow dr in DsAgentExclusions.Rows)
            {
                writter.WriteLine("                        <tr>");
                writter.WriteLine("                            <td><img alt=\"\" src=\"" + General.PathPrefix() + "images/user2--minus.png\" width=\"16\" height=\"16\"/></td>");
                writter.WriteLine("                            <td class=\"dummy lock\" axis=\"exclusionid\">" + System.Web.HttpUtility.HtmlEncode(dr["assignexclusionid"]) + "</td>");
                writter.WriteLine("                            <td class=\"lock\">" + System.Web.HttpUtility.HtmlEncode(dr["name"]) + "</td>");
                writter.WriteLine("                            <td class=\"lock\" style=\"text-align: center;\"><a href=\"" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=deleteexclusion\" rel=\"deleteexclusion\" class=\"table-action-deletelink\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/delete16.png\" width=\"16\" height=\"16\"/></a></td>");
                writter.WriteLine("                        </tr>  ");
            }
            writter.WriteLine();
            writter.WriteLine("                        <tr class=\"dummy\">");
            writter.WriteLine("                            <td><img alt=\"\" src=\"" + General.PathPrefix() + "images/user2--minus.png\" width=\"16\" height=\"16\"/></td>");
            writter.WriteLine("                            <td class=\"dummy lock\" axis=\"exclusionid\"></td>");
            writter.WriteLine("                            <td class=\"lock\"></td>");
            writter.WriteLine("                            <td class=\"lock\" style=\"text-align: center;\"><a href=\"" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=deleteexclusion\" rel=\"deleteexclusion\" class=\"table-action-deletelink\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/delete16.png\" width=\"16\" height=\"16\"/></a></td>");
            writter.WriteLine("                        </tr> ");
            writter.WriteLine("                </tbody>");
            writter.WriteLine("            </table>");
            writter.WriteLine("            <br class=\"clear\" />	");
            writter.WriteLine();
            writter.WriteLine("            <label>Other exclusions:</label>");
            writter.WriteLine("            <img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Next to excluding agents it is also possible to exclude agent teams, ticket types, states and priorities from auto-assignment.\"/>");
            writter.WriteLine("            <br class=\"clear\" />");
            writter.WriteLine("            <br/>");
            writter.WriteLine("            <a href=\"" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=addexclusion\" rel=\"tblexclusions\" class=\"btn AddForm\" title=\"Add exclusion\" style=\"margin-left: 30px;\"><img src=\"" + General.PathPrefix() + "images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px;\"/>&nbsp;Add exclusion</a>");
            writter.WriteLine("            <br class=\"clear\" />");
            writter.WriteLine("            <br/>");
            writter.WriteLine("            <table class=\"configtable\" style=\"margin: 5px 0px 5px 30px;\" id=\"tblexclusions\">");
            writter.WriteLine("                <thead>");
            writter.WriteLine("                    <th width=\"16\">&nbsp;</th>");
            writter.WriteLine("                    <th class=\"dummy\"></th>");
            writter.WriteLine("                    <th>Type</th>");
            writter.WriteLine("                    <th>Name</th>");
            writter.WriteLine("                    <th width=\"16\">&nbsp;</th>");
            writter.WriteLine("                </thead>");
            writter.WriteLine("                <tbody>");
            foreach (DataRow dr in DsOtherExclusions.Rows)
            {
                string type = "";
                // Maps the stored type code to its label, so '3' shows Ticket type; any other code
                // leaves the label empty. The name column is encoded separately.
                switch (dr["type"].ToString())
                {
                    case "2": type = "Agent team"; break;
                    case "3": type = "Ticket type"; break;
                    case "4": type = "Ticket state"; break;
                    case "5": type = "Ticket priority"; break;
                }
                writter.WriteLine("                        <tr>");
                writter.WriteLine("                            <td><img alt=\"\" src=\"" + General.PathPrefix() + "images/minus-small.png\" width=\"16\" height=\"16\"/></td>");
                writter.WriteLine("                            <td class=\"dummy lock\" axis=\"exclusionid\">" + System.Web.HttpUtility.HtmlEncode(dr["assignexclusionid"]) + "</td>");
                writter.WriteLine("                            <td class=\"lock\">" + System.Web.HttpUtility.HtmlEncode(type) + "</td>");
                writter.WriteLine("                            <td class=\"lock\">" + System.Web.HttpUtility.HtmlEncode(dr["name"]) + "</td>");
                writter.WriteLine("                            <td class=\"lock\" style=\"text-align: center;\"><a href=\"" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=deleteexclusion\" rel=\"deleteexclusion\" class=\"table-action-deletelink\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/delete16.png\" width=\"16\" height=\"16\"/></a></td>");
                writter.WriteLine("                        </tr>");
            }
            writter.WriteLine();
            // Dummy template row for new exclusions, with empty cells matching the five columns.
            writter.WriteLine("                        <tr class=\"dummy\">");
            writter.WriteLine("                            <td><img alt=\"\" src=\"" + General.PathPrefix() + "images/minus-small.png\" width=\"16\" height=\"16\"/></td>");
            writter.WriteLine("                            <td class=\"dummy lock\" axis=\"exclusionid\"></td>");
            writter.WriteLine("                            <td class=\"lock\"></td>");
            writter.WriteLine("                            <td class=\"lock\"></td>");
            writter.WriteLine("                            <td class=\"lock\" style=\"text-align: center;\"><a href=\"" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=deleteexclusion\" rel=\"deleteexclusion\" class=\"table-action-deletelink\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/delete16.png\" width=\"16\" height=\"16\"/></a></td>");
            writter.WriteLine("                        </tr>");
            writter.WriteLine("                </tbody>");
            writter.WriteLine("            </table>");
            writter.WriteLine("            <br class=\"clear\" />	");
            writter.WriteLine("        </div>");
            writter.WriteLine("    </div>");


            // sla
            writter.WriteLine();
            writter.Write(new LsConfigBarControl { Title = "Service-level agreement", OnlineHelp = "https://community.example/t5/configuring-using-the-helpdesk/configuring-service-level-agreements/ta-p/64394" });
            writter.WriteLine();
            // The add link targets #tblslas through rel. The show all button starts with data-exp
            // 0, and the polling timer hides it while the table has no SLA rows.
            writter.WriteLine("    <a href=\"" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=addsla\" rel=\"tblslas\" class=\"btn AddForm\" id=\"sladd\" title=\"Add SLA\"><img src=\"" + General.PathPrefix() + "images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px;\"/>&nbsp;Add SLA</a>");
            writter.WriteLine("    <img align=\"absmiddle\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Describes how tickets are prioritized by use of an initial response time and time until resolution, depending on factors linked to a ticket. This ensures a timely response from agents and enhances user satisfaction.<br/><br/><b>Changing SLA's and business hours has no effect on existing tickets.</b>\"/>");
            writter.WriteLine("    ");
            writter.WriteLine("    <a href=\"#\" class=\"btn\" id=\"showallsla\" data-exp=\"0\" style=\"margin-left: 30px; \" >Show all targets</a>");
            writter.WriteLine("    ");
            writter.WriteLine("    <br class=\"clear\" />");
            writter.WriteLine("    <br/>");
            writter.WriteLine("    <table class=\"configtable\" id=\"tblslas\" data-ctsecret=\"" + System.Web.HttpUtility.HtmlEncode(LS.User.Current().ConfigTableSecret) + "\">");
            writter.WriteLine("        <thead>");
            writter.WriteLine("            <th>&nbsp;</th>");
            writter.WriteLine("            <th width=\"60\">Name</th>");
            writter.WriteLine("            <th class=\"dummy\"></th>");
            writter.WriteLine("            <th width=\"100\">Hours</th>");
            writter.WriteLine("            <th>Initial response time</th>");
            writter.WriteLine("            <th>Resolve time</th>");
            writter.WriteLine("            <th style=\"min-width: 160px;\">Targets</th>");
            writter.WriteLine("            <th style=\"min-width: 36px;\">&nbsp;</th>");
            writter.WriteLine("            <th>Enabled</th>");
            writter.WriteLine("            <th width=\"16\">&nbsp;</th>");
            writter.WriteLine("        </thead>");
            writter.WriteLine("        <tbody>");
            // Each SLA row keeps its slaid in the hidden third cell, where the time and sort
            // handlers in Script read it, so the column order must not change.
            foreach (DataRow dr in DsSLAs.Rows)
            {
                writter.WriteLine("                <tr>");
                // Durations are stored as DateTime values offset from a fixed base moment, which
                // is parsed again on each line. Splitting the difference into TimeSpan parts gives
                // the select values: a value 1 day, 2 hours and 30 minutes after the base gives 1,
                // 2 and 30.
                int initialdays = ((DateTime)dr["initial"] - DateTime.Parse("1900-01-01 00:00:00.000")).Days;
                int initialhours = ((DateTime)dr["initial"] - DateTime.Parse("1900-01-01 00:00:00.000")).Hours;
                int initialminutes = ((DateTime)dr["initial"] - DateTime.Parse("1900-01-01 00:00:00.000")).Minutes;
                int resolveddays = ((DateTime)dr["resolved"] - DateTime.Parse("1900-01-01 00:00:00.000")).Days;
                int resolvedhours = ((DateTime)dr["resolved"] - DateTime.Parse("1900-01-01 00:00:00.000")).Hours;
                int resolvedminutes = ((DateTime)dr["resolved"] - DateTime.Parse("1900-01-01 00:00:00.000")).Minutes;
                writter.WriteLine("                    <td><img alt=\"\" src=\"" + General.PathPrefix() + "images/alarm-clock-select-remain.png\" width=\"16\" height=\"16\"/></td>");
                writter.WriteLine("                    <td axis=\"name\">" + System.Web.HttpUtility.HtmlEncode(dr["name"]) + "</td>");
                writter.WriteLine("                    <td class=\"dummy lock\" axis=\"slaid\">" + System.Web.HttpUtility.HtmlEncode(dr["slaid"]) + "</td>");
                writter.WriteLine("                    <td>");
                writter.WriteLine("                        <select name=\"hours\" title=\"hours\">");
                writter.WriteLine("                            <option value=\"0\" " + (dr["hours"].ToString() == "0" ? "selected=\"selected\"" : "") + ">Calendar hours</option>");
                writter.WriteLine("                            <option value=\"1\" " + (dr["hours"].ToString() == "1" ? "selected=\"selected\"" : "") + ">Business hours</option>");
                writter.WriteLine("                        </select>");
                writter.WriteLine("                    </td>");
                writter.WriteLine("                    <td class=\"lock\">");
                writter.WriteLine("                        <div style=\"width: 290px;\">");
                writter.WriteLine("                            <select data-id=\"" + System.Web.HttpUtility.HtmlEncode(dr["slaid"]) + "\" class=\"sladay1\">");
                // Days offer 0 to 30, hours 0 to 23 and minutes 0 to 59. A duration of 31 days or
                // more has no matching option, so its day select shows 0.
                WriteOptions(writter, 31, initialdays);
                writter.WriteLine("                            </select>");
                writter.WriteLine("                            <span style=\"float: left;\">days </span>");
                writter.WriteLine("                            <select data-id=\"" + System.Web.HttpUtility.HtmlEncode(dr["slaid"]) + "\" class=\"slahour1\">");
                WriteOptions(writter, 24, initialhours);
                writter.WriteLine("                            </select>");
                writter.WriteLine("                            <span style=\"float: left;\">hours </span>");
                writter.WriteLine("                            <select data-id=\"" + System.Web.HttpUtility.HtmlEncode(dr["slaid"]) + "\" class=\"slaminute1\">");
                WriteOptions(writter, 60, initialminutes);
                writter.WriteLine("                            </select>");
                writter.WriteLine("                            <span style=\"float: left;\">minutes</span>");
                writter.WriteLine("                        </div>  ");
                writter.WriteLine("                    </td>");
                writter.WriteLine("                    <td class=\"lock\">");
                writter.WriteLine("                        <div style=\"width: 290px;\">");
                writter.WriteLine("                            <select data-id=\"" + System.Web.HttpUtility.HtmlEncode(dr["slaid"]) + "\" class=\"sladay2\">");
                WriteOptions(writter, 31, resolveddays);
                writter.WriteLine("                            </select>");
                writter.WriteLine("                            <span style=\"float: left;\">days </span>");
                writter.WriteLine("                            <select data-id=\"" + System.Web.HttpUtility.HtmlEncode(dr["slaid"]) + "\" class=\"slahour2\">");
                WriteOptions(writter, 24, resolvedhours);
                writter.WriteLine("                            </select>");
                writter.WriteLine("                            <span style=\"float: left;\">hours </span>");
                writter.WriteLine("                            <select data-id=\"" + System.Web.HttpUtility.HtmlEncode(dr["slaid"]) + "\" class=\"slaminute2\">");
                WriteOptions(writter, 60, resolvedminutes);
                writter.WriteLine("                            </select>");
                writter.WriteLine("                            <span style=\"float: left;\">minutes</span>");
                writter.WriteLine("                        </div>");
                writter.WriteLine("                    </td>");
                writter.WriteLine("                    <td class=\"lock\">");
                // The targets button and its hidden .slatargetslist div must stay adjacent,
                // because the script finds the panel with next().
                writter.WriteLine("                        <a href=\"#\" data-id=\"" + System.Web.HttpUtility.HtmlEncode(dr["slaid"]) + "\" class=\"slatargets btn\" style=\"height: 13px; font-size: 11px; padding: 2px 4px;\"><img width=\"9\" height=\"9\" src=\"" + General.PathPrefix() + "images/expand.gif\" style=\"padding-top:2px;\"/>&nbsp;Show targets</a>");
                writter.WriteLine("                        <div class=\"slatargetslist\" style=\"display: none;\"></div>");
                writter.WriteLine("                    </td>");
                writter.WriteLine("                    <td class=\"lock\">");
                // Both links find their row two parents up, so they have to stay directly inside
                // this cell.
                writter.WriteLine("                        <a href=\"#\" class=\"down\" style=\"float: left;\"><img src=\"" + General.PathPrefix() + "img/ContextMenu/arrow_down.png\" width=\"16\" height=\"16\"/></a>");
                writter.WriteLine("                        <a href=\"#\" class=\"up\" style=\"float: left;\"><img src=\"" + General.PathPrefix() + "img/ContextMenu/arrow_up.png\" width=\"16\" height=\"16\"/></a>");
                writter.WriteLine("                    </td>");
                // The enabled flag is read with Boolean.Parse and must therefore be stored as a
                // boolean value.
                writter.WriteLine("                    <td><input type=\"checkbox\" title=\"slaenable\" name=\"slaenable\" " + (Boolean.Parse(dr["enabled"].ToString()) ? "checked=\"checked\"" : "") + "/></td>");
                writter.WriteLine("                    <td class=\"lock\" style=\"text-align: center;\"><a href=\"" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=deletesla\" rel=\"deletesla\" class=\"table-action-deletelink\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/delete16.png\" width=\"16\" height=\"16\"/></a></td>");
                writter.WriteLine("                </tr>");
            }
            writter.WriteLine();
            // This dummy row must stay the last row of tbody: the up and down handlers move it
            // there and work out the last real row from it.
            writter.WriteLine("                <tr class=\"dummy\">");
            writter.WriteLine("                    <td><img alt=\"\" src=\"" + General.PathPrefix() + "images/alarm-clock-select-remain.png\" width=\"16\" height=\"16\"/></td>");
            writter.WriteLine("                    <td axis=\"name\"></td>");
            writter.WriteLine("                    <td class=\"dummy lock\" axis=\"slaid\"></td>");
            writter.WriteLine("                    <td></td>");
            writter.WriteLine("                    <td class=\"lock\"></td>");
            writter.WriteLine("                    <td class=\"lock\"></td>");
            writter.WriteLine("                    <td class=\"lock\"></td>");
            writter.WriteLine("                    <td class=\"lock\"></td>");
            writter.WriteLine("                    <td></td>");
            writter.WriteLine("                    <td class=\"lock\" style=\"text-align: center;\"><a href=\"" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=deletesla\" rel=\"deletesla\" class=\"table-action-deletelink\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/delete16.png\" width=\"16\" height=\"16\"/></a></td>");
            writter.WriteLine("                </tr>");
            writter.WriteLine("        </tbody>");
            writter.WriteLine("    </table>");
            writter.WriteLine("    <br class=\"clear\" />");
            writter.WriteLine("    <br class=\"clear\" />");

            // business hours
            writter.WriteLine();
            writter.Write(new LsConfigBarControl { Title = "Business hours" });
            writter.WriteLine();
            writter.WriteLine("    <div>");
            // Writes the seven day rows using a fixed id scheme the script depends on: businessX
            // for the start, businessX2 for the end, noworkX for the checkbox and errX for the
            // warning, where X is the three-letter day prefix.
            writter.WriteLine("        <ul id=\"businesshours\">");
            writter.WriteLine("            <li style=\"margin-top: 5px;\">");
            writter.WriteLine("                <b>Monday:</b>");
            // Times are formatted as HH:mm, on a 24-hour clock with leading zeros, so five past
            // eight in the morning gives 08:05. Both inputs are disabled when the day's
            // not-a-workday flag is set.
            writter.WriteLine("                <input type=\"text\" id=\"businessmon\" style=\"width: 90px;\" class=\"businesstime businesstime1 stylish\" value=\"" + ((DateTime)businesshours["mon"]).ToString("HH:mm") + "\" " + (Boolean.Parse(businesshours["monnot"].ToString()) ? "disabled=\"disabled\"" : "") + "/>");
            writter.WriteLine("                <span> - </span>");
            writter.WriteLine("                <input type=\"text\" id=\"businessmon2\" style=\"width: 90px; margin-left: 3px;\" class=\"businesstime businesstime2 stylish\" value=\"" + ((DateTime)businesshours["mon2"]).ToString("HH:mm") + "\" " + (Boolean.Parse(businesshours["monnot"].ToString()) ? "disabled=\"disabled\"" : "") + "/>");
            writter.WriteLine("                <label style=\"margin-top: 3px;\"><input type=\"checkbox\" id=\"noworkmon\" style=\"margin-top: 1px; margin-left: 5px;\" " + (Boolean.Parse(businesshours["monnot"].ToString()) ? "checked=\"checked\"" : "") + "/>&nbsp;Not a workday</label>");
            // On load, the warning shows only for a working day whose start and end values render
            // the same; the script hides it again on the next save.
            writter.WriteLine("                <div style=\"position: relative; float: left;\"><span style=\"position: absolute; left: 20px; top: 0px; " + (Boolean.Parse(businesshours["monnot"].ToString()) || businesshours["mon"].ToString() != businesshours["mon2"].ToString() ? "display: none;" : "") + "\" id=\"errmon\" class=\"verror\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/warning.gif\" width=\"16\" height=\"16\" align=\"absbottom\"/>&nbsp;Start and end time are the same.</span></div>");
            writter.WriteLine("            </li>");
            writter.WriteLine("            <li>");
            writter.WriteLine("                <b>Tuesday:</b>");
            // Tuesday to Sunday repeat Monday's markup with only the day prefix changed. The
            // businesstime1 and businesstime2 classes tell the save code which end of the pair an
            // input is.
            writter.WriteLine("                <input type=\"text\" id=\"businesstue\" style=\"width: 90px;\" class=\"businesstime businesstime1 stylish\" value=\"" + ((DateTime)businesshours["tue"]).ToString("HH:mm") + "\" " + (Boolean.Parse(businesshours["tuenot"].ToString()) ? "disabled=\"disabled\"" : "") + "/>");
            writter.WriteLine("                <span> - </span>");
            writter.WriteLine("                <input type=\"text\" id=\"businesstue2\" style=\"width: 90px; margin-left: 3px;\" class=\"businesstime businesstime2 stylish\" value=\"" + ((DateTime)businesshours["tue2"]).ToString("HH:mm") + "\" " + (Boolean.Parse(businesshours["tuenot"].ToString()) ? "disabled=\"disabled\"" : "") + "/>");
            writter.WriteLine("                <label style=\"margin-top: 3px;\"><input type=\"checkbox\" id=\"noworktue\" style=\"margin-top: 1px; margin-left: 5px;\" " + (Boolean.Parse(businesshours["tuenot"].ToString()) ? "checked=\"checked\"" : "") + "/>&nbsp;Not a workday</label>");
            writter.WriteLine("                <div style=\"position: relative; float: left;\"><span style=\"position: absolute; left: 20px; top: 0px; " + (Boolean.Parse(businesshours["tuenot"].ToString()) || businesshours["tue"].ToString() != businesshours["tue2"].ToString() ? "display: none;" : "") + "\" id=\"errtue\" class=\"verror\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/warning.gif\" width=\"16\" height=\"16\" align=\"absbottom\"/>&nbsp;Start and end time are the same.</span></div>");
            writter.WriteLine("            </li>");
            writter.WriteLine("            <li>");
            writter.WriteLine("                <b>Wednesday:</b>");
            writter.WriteLine("                <input type=\"text\" id=\"businesswed\" style=\"width: 90px;\" class=\"businesstime businesstime1 stylish\" value=\"" + ((DateTime)businesshours["wed"]).ToString("HH:mm") + "\" " + (Boolean.Parse(businesshours["wednot"].ToString()) ? "disabled=\"disabled\"" : "") + "/>");
            writter.WriteLine("                <span> - </span>");
            writter.WriteLine("                <input type=\"text\" id=\"businesswed2\" style=\"width: 90px; margin-left: 3px;\" class=\"businesstime businesstime2 stylish\" value=\"" + ((DateTime)businesshours["wed2"]).ToString("HH:mm") + "\" " + (Boolean.Parse(businesshours["wednot"].ToString()) ? "disabled=\"disabled\"" : "") + "/>");
            writter.WriteLine("                <label style=\"margin-top: 3px;\"><input type=\"checkbox\" id=\"noworkwed\" style=\"margin-top: 1px; margin-left: 5px;\" " + (Boolean.Parse(businesshours["wednot"].ToString()) ? "checked=\"checked\"" : "") + "/>&nbsp;Not a workday</label>");
            writter.WriteLine("                <div style=\"position: relative; float: left;\"><span style=\"position: absolute; left: 20px; top: 0px; " + (Boolean.Parse(businesshours["wednot"].ToString()) || businesshours["wed"].ToString() != businesshours["wed2"].ToString() ? "display: none;" : "") + "\" id=\"errwed\" class=\"verror\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/warning.gif\" width=\"16\" height=\"16\" align=\"absbottom\"/>&nbsp;Start and end time are the same.</span></div>");
            writter.WriteLine("            </li>");
            writter.WriteLine("            <li>");
            writter.WriteLine("                <b>Thursday:</b>");
            writter.WriteLine("                <input type=\"text\" id=\"businessthu\" style=\"width: 90px;\" class=\"businesstime businesstime1 stylish\" value=\"" + ((DateTime)businesshours["thu"]).ToString("HH:mm") + "\" " + (Boolean.Parse(businesshours["thunot"].ToString()) ? "disabled=\"disabled\"" : "") + "/>");
            writter.WriteLine("                <span> - </span>");
            writter.WriteLine("                <input type=\"text\" id=\"businessthu2\" style=\"width: 90px; margin-left: 3px;\" class=\"businesstime businesstime2 stylish\" value=\"" + ((DateTime)businesshours["thu2"]).ToString("HH:mm") + "\" " + (Boolean.Parse(businesshours["thunot"].ToString()) ? "disabled=\"disabled\"" : "") + "/>");
            writter.WriteLine("                <label style=\"margin-top: 3px;\"><input type=\"checkbox\" id=\"noworkthu\" style=\"margin-top: 1px; margin-left: 5px;\" " + (Boolean.Parse(businesshours["thunot"].ToString()) ? "checked=\"checked\"" : "") + "/>&nbsp;Not a workday</label>");
            writter.WriteLine("                <div style=\"position: relative; float: left;\"><span style=\"position: absolute; left: 20px; top: 0px; " + (Boolean.Parse(businesshours["thunot"].ToString()) || businesshours["thu"].ToString() != businesshours["thu2"].ToString() ? "display: none;" : "") + "\" id=\"errthu\" class=\"verror\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/warning.gif\" width=\"16\" height=\"16\" align=\"absbottom\"/>&nbsp;Start and end time are the same.</span></div>");
            writter.WriteLine("            </li>");
            writter.WriteLine("            <li>");
            writter.WriteLine("                <b>Friday:</b>");
            writter.WriteLine("                <input type=\"text\" id=\"businessfri\" style=\"width: 90px;\" class=\"businesstime businesstime1 stylish\" value=\"" + ((DateTime)businesshours["fri"]).ToString("HH:mm") + "\" " + (Boolean.Parse(businesshours["frinot"].ToString()) ? "disabled=\"disabled\"" : "") + "/>");
            writter.WriteLine("                <span> - </span>");
            writter.WriteLine("                <input type=\"text\" id=\"businessfri2\" style=\"width: 90px; margin-left: 3px;\" class=\"businesstime businesstime2 stylish\" value=\"" + ((DateTime)businesshours["fri2"]).ToString("HH:mm") + "\" " + (Boolean.Parse(businesshours["frinot"].ToString()) ? "disabled=\"disabled\"" : "") + "/>");
            writter.WriteLine("                <label style=\"margin-top: 3px;\"><input type=\"checkbox\" id=\"noworkfri\" style=\"margin-top: 1px; margin-left: 5px;\" " + (Boolean.Parse(businesshours["frinot"].ToString()) ? "checked=\"checked\"" : "") + "/>&nbsp;Not a workday</label>");
            writter.WriteLine("                <div style=\"position: relative; float: left;\"><span style=\"position: absolute; left: 20px; top: 0px; " + (Boolean.Parse(businesshours["frinot"].ToString()) || businesshours["fri"].ToString() != businesshours["fri2"].ToString() ? "display: none;" : "") + "\" id=\"errfri\" class=\"verror\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/warning.gif\" width=\"16\" height=\"16\" align=\"absbottom\"/>&nbsp;Start and end time are the same.</span></div>");
            writter.WriteLine("            </li>");
            writter.WriteLine("            <li>");
            writter.WriteLine("                <b>Saturday:</b>");
            writter.WriteLine("                <input type=\"text\" id=\"businesssat\" style=\"width: 90px;\" class=\"businesstime businesstime1 stylish\" value=\"" + ((DateTime)businesshours["sat"]).ToString("HH:mm") + "\" " + (Boolean.Parse(businesshours["satnot"].ToString()) ? "disabled=\"disabled\"" : "") + "/>");
            writter.WriteLine("                <span> - </span>");
            writter.WriteLine("                <input type=\"text\" id=\"businesssat2\" style=\"width: 90px; margin-left: 3px;\" class=\"businesstime businesstime2 stylish\" value=\"" + ((DateTime)businesshours["sat2"]).ToString("HH:mm") + "\" " + (Boolean.Parse(businesshours["satnot"].ToString()) ? "disabled=\"disabled\"" : "") + "/>");
            writter.WriteLine("                <label style=\"margin-top: 3px;\"><input type=\"checkbox\" id=\"noworksat\" style=\"margin-top: 1px; margin-left: 5px;\" " + (Boolean.Parse(businesshours["satnot"].ToString()) ? "checked=\"checked\"" : "") + "/>&nbsp;Not a workday</label>");
            writter.WriteLine("                <div style=\"position: relative; float: left;\"><span style=\"position: absolute; left: 20px; top: 0px; " + (Boolean.Parse(businesshours["satnot"].ToString()) || businesshours["sat"].ToString() != businesshours["sat2"].ToString() ? "display: none;" : "") + "\" id=\"errsat\" class=\"verror\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/warning.gif\" width=\"16\" height=\"16\" align=\"absbottom\"/>&nbsp;Start and end time are the same.</span></div>");
            writter.WriteLine("            </li>");
            writter.WriteLine("            <li>");
            writter.WriteLine("                <b>Sunday:</b>");
            writter.WriteLine("                <input type=\"text\" id=\"businesssun\" style=\"width: 90px;\" class=\"businesstime businesstime1 stylish\" value=\"" + ((DateTime)businesshours["sun"]).ToString("HH:mm") + "\" " + (Boolean.Parse(businesshours["sunnot"].ToString()) ? "disabled=\"disabled\"" : "") + "/>");
            writter.WriteLine("                <span> - </span>");
            writter.WriteLine("                <input type=\"text\" id=\"businesssun2\" style=\"width: 90px; margin-left: 3px;\" class=\"businesstime businesstime2 stylish\" value=\"" + ((DateTime)businesshours["sun2"]).ToString("HH:mm") + "\" " + (Boolean.Parse(businesshours["sunnot"].ToString()) ? "disabled=\"disabled\"" : "") + "/>");
            writter.WriteLine("                <label style=\"margin-top: 3px;\"><input type=\"checkbox\" id=\"noworksun\" style=\"margin-top: 1px; margin-left: 5px;\" " + (Boolean.Parse(businesshours["sunnot"].ToString()) ? "checked=\"checked\"" : "") + "/>&nbsp;Not a workday</label>");
            writter.WriteLine("                <div style=\"position: relative; float: left;\"><span style=\"position: absolute; left: 20px; top: 0px; " + (Boolean.Parse(businesshours["sunnot"].ToString()) || businesshours["sun"].ToString() != businesshours["sun2"].ToString() ? "display: none;" : "") + "\" id=\"errsun\" class=\"verror\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/warning.gif\" width=\"16\" height=\"16\" align=\"absbottom\"/>&nbsp;Start and end time are the same.</span></div>");
            writter.WriteLine("            </li>");
            writter.WriteLine("        </ul>");
            writter.WriteLine("    </div>");
            writter.WriteLine("    <br class=\"clear\"/>");
            writter.WriteLine();

            // calendar events
            writter.WriteLine();
            writter.Write(new LsConfigBarControl { Title = "Calendar Events" });
            writter.WriteLine();
            writter.WriteLine("    <div class=\"hdsetupsettings\">");
            // The day count is a text input inside .hdsetupsettings, so the focusout handler saves
            // it under the name pasteventsdeletion; Script limits it to numeric input.
            writter.WriteLine("        <label>Delete past events after <input type=\"text\" class=\"digits required stylish\" style=\"width: 60px; \" value=\"" + System.Web.HttpUtility.HtmlEncode(DsSetup["pasteventsdeletion"]) + "\" id=\"pasteventsdeletion\" name=\"pasteventsdeletion\"/> days.</label>");
            writter.WriteLine("        <img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Indicates for how many days a scheduled event is to be kept in the database before it is deleted. A value of -1 will keep all events but is not advised.\"/>");
            writter.WriteLine("        <br class=\"clear\"/>");
            writter.WriteLine("        <br/>");
            writter.WriteLine("    </div>");
            writter.WriteLine();
            // Add link for event types, targeting #tblscheduletypes through rel.
            writter.WriteLine("    <a href=\"" + General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=addscheduletype\" rel=\"tblscheduletypes\" class=\"btn AddForm\" title=\"Add Schedule Type\"><img src=\"" + General.PathPrefix() + "images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px;\"/>&nbsp;Add Event Type</a>");
            writter.WriteLine("    <img align=\"absmiddle\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"" + General.PathPrefix() + "images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Scheduled types are types of events which are displayed on an agent's calendar and can be used to indicate if an agent is available during a certain period. They are also used to distinguish between different tasks connected to tickets.\"/>");
            writter.WriteLine("    <br class=\"clear\" />");
            writter.WriteLine("    <br/>");
            writter.WriteLine("    <table class=\"configtable\" id=\"tblscheduletypes\">");
            writter.WriteLine("        <thead>");
            writter.WriteLine("            <tr>");
            writter.WriteLine("                <th>&nbsp;</th>");
            writter.WriteLine("                <th>Name</th>");
            writter.WriteLine("                <th class=\"dummy\"></th>");
            writter.WriteLine("                <th>Color</th>");
            writter.WriteLine("               ");
            writter.WriteLine("                <th>Default</th>");
            writter.WriteLine("                <th width=\"16\">&nbsp;</th>");
            writter.WriteLine("                <th width=\"16\">&nbsp;</th>");
            writter.WriteLine("            </tr>");
            writter.WriteLine("        </thead>");
            writter.WriteLine("        <tbody>");
            // DicEventTypes maps each type id to its EventType. The id goes into the hidden typeid
            // cell, the color input's data-id and the radio's rel.
            foreach (KeyValuePair<int, EventType> et in DicEventTypes)
            {
                bool isDefault = false;
                // Any exception while reading IsDefault is swallowed, and the type is then treated
                // as not default.
                try { isDefault = et.Value.IsDefault; } catch { }
                writter.WriteLine("                <tr>");
                writter.WriteLine("                    <td><img alt=\"\" src=\"" + General.PathPrefix() + "images/cal.png\" width=\"16\" height=\"16\"/></td>");
                writter.WriteLine("                    <td axis=\"name\">" + System.Web.HttpUtility.HtmlEncode(et.Value.Name) + "</td>");
                writter.WriteLine("                    <td class=\"dummy lock\" axis=\"typeid\">" + System.Web.HttpUtility.HtmlEncode(et.Key) + "</td>");
                // The stored color becomes the input's background; the picker callback reads it
                // back from backgroundColor when saving.
                writter.WriteLine("                    <td class=\"lock\"><input type=\"text\" class=\"schedulecolor stylish\" data-id=\"" + System.Web.HttpUtility.HtmlEncode(et.Key) + "\" style=\"background-color: " + System.Web.HttpUtility.HtmlEncode(et.Value.Color) + "; color " + System.Web.HttpUtility.HtmlEncode(et.Value.Color) + ";\"/></td>");
                writter.WriteLine("                    ");
                // All default radios share one name, so the browser keeps only one checked. They
                // sit outside .hdsetupsettings and are saved only by the setscheduletypedefault
                // handler.
                writter.WriteLine("                    <td class=\"lock\"><input name=\"setscheduletypedefault\" class=\"setscheduletypedefault\" rel=\"" + System.Web.HttpUtility.HtmlEncode(et.Key) + "\" title=\"default\" type=\"radio\" " + (isDefault ? "checked=\"checked\"" : "") + "/></td>");
                writter.WriteLine("                    <td class=\"lock\"><a href=\"#\" class=\"alteritemlanguages\" data-type=\"scheduletype\" data-id=\"" + System.Web.HttpUtility.HtmlEncode(et.Key) + "\"><img alt=\"lang\" src=\"" + General.PathPrefix() + "images/translate.png\" width=\"16\" height=\"16\"/></a></td>");
                // The default type's delete link is hidden, the same rule the script applies when
                // the default changes.
                writter.WriteLine("                    <td class=\"lock\" style=\"text-align: center;\"><a href=\"#\" class=\"deletescheduletype\" " + (isDefault ? "style=\"display: none;\"" : "") + "><img alt=\"\" src=\"" + General.PathPrefix() + "images/delete16.png\" width=\"16\" height=\"16\"/></a></td>");
                writter.WriteLine("                </tr>");
            }
            // Dummy template row for event types; unlike real rows, its delete link is always
            // visible.
            writter.WriteLine("                <tr class=\"dummy\">");
            writter.WriteLine("                    <td><img alt=\"\" src=\"" + General.PathPrefix() + "images/cal.png\" width=\"16\" height=\"16\"/></td>");
            writter.WriteLine("                    <td axis=\"name\"></td>");
            writter.WriteLine("                    <td class=\"dummy lock\" axis=\"typeid\"></td>");
            writter.WriteLine("                    <td class=\"lock\"></td>");
            writter.WriteLine("                    ");
            writter.WriteLine("                    <td class=\"lock\"></td>");
            writter.WriteLine("                    <td class=\"lock\"></td>");
            writter.WriteLine("                    <td class=\"lock\" style=\"text-align: center;\"><a href=\"#\" class=\"deletescheduletype\"><img alt=\"\" src=\"" + General.PathPrefix() + "images/delete16.png\" width=\"16\" height=\"16\"/></a></td>");
            writter.WriteLine("                </tr>");
            writter.WriteLine("        </tbody>");
            writter.WriteLine("    </table>");
            writter.WriteLine("    <br class=\"clear\" />");
            writter.WriteLine();
        }
    }
}
