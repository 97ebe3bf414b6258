/*
 * Renders the auto-update configuration page inside the Config.master layout: a switch that turns
 * automatic installs on or off, the maintenance period, the primary scan server choice, buttons to
 * check for and install updates, and the update history. FrameworkInitialize builds the control
 * tree, which binds the HeadContent and MainContent placeholders to two render methods that write
 * markup straight to the response. The head render emits styles and client script. The main render
 * writes the initial state read from the inherited ViewModel. The script then keeps that state
 * current by posting changes to AutoUpdateActions.aspx and by reloading AutoUpdateHistory.aspx and
 * autoUpdatesFound.aspx into wrapper divs on 30-second timers.
 */
namespace ASP
{
    using System;
    using System.Configuration;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using Ralvorix;

    /// <summary>
    /// The page class inherits configuration_AutoUpdate_Default, which supplies ViewModel. It
    /// implements IHttpHandler so ASP.NET can hand requests to it directly through ProcessRequest.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class configuration_autoupdate_default_aspx : global::configuration_AutoUpdate_Default, System.Web.IHttpHandler
    {
        /// <summary>
        /// Shared by every instance of the page. The first constructor call sets it to true, after
        /// which the dependency list is not rebuilt.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds whatever GetWrappedFileDependencies returned. It is never inspected here, only
        /// passed back to AddWrappedFileDependencies on each request.
        /// </summary>
        private static object @__fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public configuration_autoupdate_default_aspx()
        {
            // Set on every instance, before the control tree is built, so "~/" paths used by the
            // page resolve relative to this page's location.
            this.AppRelativeVirtualPath = "~/configuration/AutoUpdate/Default.aspx";
            if ((global::ASP.configuration_autoupdate_default_aspx.@__initialized == false))
            {
                string[] dependencies;
                // Lists the six files this page depends on: the page markup, its code file,
                // Config.master and main.master, plus their code files. A change to any of them
                // invalidates the compiled page.
                dependencies = new string[6];
                dependencies[0] = "~/configuration/AutoUpdate/Default.aspx";
                dependencies[1] = "~/configuration/Config.master";
                dependencies[2] = "~/configuration/Config.master.cs";
                dependencies[3] = "~/main.master";
                dependencies[4] = "~/main.master.cs";
                dependencies[5] = "~/configuration/AutoUpdate/Default.aspx.cs";
                // The result is stored statically and reused by FrameworkInitialize for every
                // later request.
                global::ASP.configuration_autoupdate_default_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set only after the dependencies are stored. An instance that sees true can
                // therefore rely on __fileDependencies being filled.
                global::ASP.configuration_autoupdate_default_aspx.@__initialized = true;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl)
        {
            // No child controls are added. The placeholder's rendering is replaced by a call to
            // __RenderContent1, which receives the writer and the placeholder as
            // parameterContainer.
            global::System.Web.UI.RenderMethod @__renderMethod1 = new global::System.Web.UI.RenderMethod(this.@__RenderContent1);
            @__ctrl.SetRenderMethodDelegate(@__renderMethod1);
        }

        private void @__RenderContent1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer)
        {
            // Writes the title, the styles and the script. The tr.even rule is applied by
            // setHistoryHighlighting and setSubHistoryHighlighting, which count only visible rows
            // and mark every second one. For example, if rows A, B and C exist and B is hidden,
            // then A and C count as 1 and 2, so only C gets "even". On load, the script marks the
            // navigation link active and turns #primaryServer into a 150px LSSlimSelect. It starts
            // the history and found-updates loads after 1 ms, and the first config poll after
            // 30000 ms.
            @__w.Write("\r\n    <title>Auto-update | Configuration</title>\r\n    <style type=\"text/css\">\r\n       " +
                    " #autoUpdateHistoryTable th input {\r\n            width: 98%;\r\n        }\r\n        .a" +
                    "utoUpdateDescription {\r\n            max-width: 250px;\r\n            overflow: hidden" +
                    ";\r\n            text-overflow: ellipsis;\r\n        }\r\n        #autoUpdateHistoryTable " +
                    "tr.even {\r\n            background-color: light-dark(#f0f0f0, var(--global-dark-30)" +
                    ");\r\n        }\r\n        .notshown {\r\n            visibility: hidden;\r\n        }\r\n  " +
                    "      #autoUpdateHistoryTable .ss-content .ss-list .ss-option.ss-highlighted, .ss-" +
                    "content .ss-list .ss-option:hover {\r\n            background-color: #DDEEFF;\r\n        " +
                    "}\r\n        #autoUpdateHistoryTable .ss-content .ss-list .ss-option.ss-highlighted, " +
                    ".ss-content .ss-list .ss-option:not(.ss-disabled):hover {\r\n            color: #00000" +
                    "0;\r\n        }\r\n        #autoUpdateAvailability .btn[disabled=\'disabled\'] {\r\n         " +
                    "   color: #666666;\r\n        }\r\n        .historyVersionExpander {\r\n            displa" +
                    "y: flex;\r\n            flex-direction: row;\r\n            align-items: center;\r\n       " +
                    " }\r\n        .historyVersionExpander:hover {\r\n            text-decoration: underli" +
                    "ne;\r\n            cursor: pointer;\r\n        }\r\n        #autoUpdateHistoryTable .histor" +
                    "yVersionDetails {\r\n            margin-top: 5px;\r\n            box-shadow: 1px 1px 3px #" +
                    "999;\r\n        }\r\n        .historyTabletoTopTd {\r\n            display: flex;\r\n          " +
                    "  align-items: flex-start;\r\n        }\r\n        .historyTabletoTopTd span {\r\n           " +
                    " padding-top: 3px;\r\n        }\r\n    </style>\r\n    <script type=\"text/javascript\">\r\n   " +
                    "     var historyVersionSelected = false;\r\n        var autoUpdateHistoryTimeout;\r\n     " +
                    "   var autoUpdateHistorySubTimeout;\r\n        var autoUpdatesFoundTimeout;\r\n        v" +
                    "ar autoUpdateConfigTimeout;\r\n\r\n        $(document).ready(function () {\r\n            $(\"#" +
                    "navigationLeft a#autoUpdate\").addClass(\"active\");\r\n\r\n            $(\'#primaryServer" +
                    "\').LSSlimSelect(false, \'width: 150px;\');\r\n\r\n            autoUpdateHistoryTimeout =" +
                    " setTimeout(function () {\r\n                ReloadAutoUpdateHistory(true);\r\n            }" +
                    ", 1);\r\n            autoUpdatesFoundTimeout = setTimeout(function () {\r\n                Re" +
                    "loadAutoUpdatesFound(true);\r\n            }, 1);\r\n            autoUpdateConfigTimeout " +
                    "= setTimeout(function () {\r\n                GetAutoUpdateConfig();\r\n            }, 3" +
                    "0000);\r\n        });\r\n\r\n        $(document).on(\'change\', \'#AutoUpdateType\', function" +
                    " () {\r\n            $.post(\'");
            // The path prefix is joined directly to "Configuration/..." with no separator added
            // between them. It is written once for every URL the script uses.
            @__w.Write(LS.General.PathPrefix());
            // The edittype post sends 1 or 0 from the switch. On an error reply it alerts and
            // flips the switch back, so the switch keeps showing the stored setting. On success it
            // shows or hides the maintenance and availability sections, using the same rule that
            // picked their initial visibility. The keyup handler restarts a 700 ms timer, so the
            // history filter runs only once typing pauses. That timer variable is also used by
            // startHistorySubFiltering, so a new start from either place replaces the pending run.
            @__w.Write(@"Configuration/AutoUpdate/AutoUpdateActions.aspx', { action: 'edittype', type: $('#AutoUpdateType').prop('checked') ? 1 : 0 }, function(data) {
                data = JSON.parse(data);
                if (data.Error) {
                    CustomAlert(data.Emsg, 'Error', 'error');
                    $('#AutoUpdateType').prop('checked', $('#AutoUpdateType').prop('checked') ? 0 : 1);
                }
                else if ($('#AutoUpdateType').prop('checked')) {
                    $('#AutoUpdateMaintenancePeriod').show();
                    $('#autoUpdateAvailability').show();
                }
                else {
                    $('#AutoUpdateMaintenancePeriod').hide();
                    $('#autoUpdateAvailability').hide();
                }
            }).fail(function (xhr) {
                CustomAlert(xhr.responseText, 'Error', 'error');
            });
        });

        $(document).on('change', '#primaryServer', function () {
            $.post('");
            // The prefix is written unencoded into the JavaScript string literal for the
            // editserver post.
            @__w.Write(LS.General.PathPrefix());
            // The empty value belongs to the "None selected..." option, so choosing it shows the
            // warning that updates will not run. ReloadAutoUpdateHistory skips a reload that is
            // not forced when any of these holds: the version filter has focus, the filter holds
            // text, or a details table is open. This keeps a refresh from wiping out what the user
            // is looking at. For example, with "7.2" typed into the filter the reload is skipped
            // and retried 30 seconds later. A forced load shows the loading overlay.
            @__w.Write(@"Configuration/AutoUpdate/AutoUpdateActions.aspx', { action: 'editserver', server: $('#primaryServer').val() }, function (data) {
                data = JSON.parse(data);
                if (data.Error) {
                    CustomAlert(data.Emsg, 'Error', 'error');
                }
                else if ($('#primaryServer').val() === '') {
                    $('#noPrimarySelected').show();
                }
                else {
                    $('#noPrimarySelected').hide();
                }
            }).fail(function (xhr) {
                CustomAlert(xhr.responseText, 'Error', 'error');
            });
        });

        $(document).on('keyup', '#autoUpdateHistoryTable > thead input', function () {
            clearTimeout(autoUpdateHistorySubTimeout);
            autoUpdateHistorySubTimeout = setTimeout(function () {
                filterHistoryTable();
            }, 700);
        });

        function ReloadAutoUpdateHistory(force) {
            if (force || (!$('#versionFilter').is(':focus') && $('#versionFilter').val() === '' &&
                $('.historyVersionDetails').filter(function () { return $(this).css('display') !== 'none' }).eq(0).length == 0)) {

                if (force) ShowLoading();
                $('#autoUpdateHistoryWrapper').load('");
            // The prefix is HTML-encoded before being placed in the load URL.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.PathPrefix()));
            // The next history poll is scheduled only from the load's completion callback, so one
            // load finishes before the next is queued. HideLoading runs on every completion, even
            // when the overlay was never shown, which has no effect in that case. When the reload
            // is skipped, the else branch still queues the next attempt so polling continues.
            // ReloadAutoUpdatesFound then replaces the found-updates wrapper and queues itself
            // again every 30 seconds.
            @__w.Write(@"Configuration/AutoUpdate/AutoUpdateHistory.aspx',
                    function () {
                        HideLoading();
                        autoUpdateHistoryTimeout = setTimeout(function () {
                            ReloadAutoUpdateHistory();
                        }, 30000);
                    });
            }
            else {
                autoUpdateHistoryTimeout = setTimeout(function () {
                    ReloadAutoUpdateHistory();
                }, 30000);
            }
        }

        function ReloadAutoUpdatesFound() {
            $('#autoUpdatesFoundWrapper').load('");
            // The prefix for the autoUpdatesFound.aspx load is HTML-encoded.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.PathPrefix()));
            // Each load swaps the wrapper's contents, replacing the spinner written by the main
            // render the first time it completes.
            @__w.Write(@"Configuration/AutoUpdate/autoUpdatesFound.aspx',
                function () {
                    autoUpdateHistoryTimeout = setTimeout(function () {
                        ReloadAutoUpdatesFound();
                    }, 30000);
                });
        }

        function GetAutoUpdateConfig() {
            $.post('");
            // The prefix for the getconfig post is HTML-encoded.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.PathPrefix()));
            // The flags in ReturnValues are compared with 1, so they are numeric. Each pair of
            // buttons is switched so that the disabled fake spinner button shows while its
            // operation runs and the real button shows otherwise. This mirrors what the main
            // render chose at page load. LastUpdateCheck replaces the text only when it is
            // non-empty, so an empty value keeps the earlier text. The next poll is queued inside
            // the success callback. ShowLoading and HideLoading toggle both loading divs written
            // in the main content. The maintenance link opens a dialog whose save callback returns
            // false to keep the dialog open.
            @__w.Write(@"Configuration/AutoUpdate/AutoUpdateActions.aspx', { action: 'getconfig' },
                function (data) {
                    data = JSON.parse(data);
                    if (data.Error) {
                        CustomAlert(data.Emsg, 'Error', 'error');
                    }
                    else {
                        if (data.ReturnValues.IsFetcherCheckingForUpdates === 1) {
                            $('#fakeautoupdatecheckforupdates').show();
                            $('#autoupdatecheckforupdates').hide();
                        }
                        else {
                            $('#fakeautoupdatecheckforupdates').hide();
                            $('#autoupdatecheckforupdates').show();
                        }

                        if (data.ReturnValues.DisableTriggerCheckUpdatesButton === 1) {
                            $('#autoupdatecheckforupdates').attr('disabled', 'disabled');
                        }
                        else {
                            $('#autoupdatecheckforupdates').removeAttr('disabled');
                        }

                        if (data.ReturnValues.LastUpdateCheck !== '') {
                            $('#lastAutoUpdateCheck').text('Last update check: ' + data.ReturnValues.LastUpd" +
                    "ateCheck);\r\n                        }\r\n\r\n                        if (data.ReturnVa" +
                    "lues.IsAutoUpdateTriggeredByUser === 1) {\r\n                            $(\'#fakeaut" +
                    "oupdateinstallupdates\').show();\r\n                            $(\'#autoupdateinstallup" +
                    "dates\').hide();\r\n                        }\r\n                        else {\r\n           " +
                    "                 $(\'#fakeautoupdateinstallupdates\').hide();\r\n                        " +
                    "    $(\'#autoupdateinstallupdates\').show();\r\n                        }\r\n\r\n            " +
                    "            if (data.ReturnValues.DisableTriggerAutoUpdateButton === 1) {\r\n           " +
                    "                 $(\'#autoupdateinstallupdates\').attr(\'disabled\', \'disabled\');\r\n      " +
                    "                  }\r\n                        else {\r\n                            $(\'#auto" +
                    "updateinstallupdates\').removeAttr(\'disabled\');\r\n                        }\r\n           " +
                    "         }\r\n                    autoUpdateConfigTimeout = setTimeout(function () {\r\n" +
                    "                        GetAutoUpdateConfig();\r\n                    }, 30000);\r\n    " +
                    "            });\r\n        }\r\n\r\n        function ShowLoading() {\r\n            $(\"#loadin" +
                    "gDialog\").show();\r\n            $(\"#loadingDialog2\").show();\r\n        }\r\n        function" +
                    " HideLoading() {\r\n            $(\"#loadingDialog\").hide();\r\n            $(\"#loadingDialo" +
                    "g2\").hide();\r\n        }\r\n\r\n        $(document).on(\'click\', \'#changeMaintenancePerio" +
                    "d\', function (e) {\r\n            e.preventDefault();\r\n            StandardDialog(\'");
            // The prefix is written into the dialog URL, which carries
            // action=changemaintenanceperiod in its query string.
            @__w.Write(LS.General.PathPrefix());
            // When the reply reports an error, any earlier error block is removed before the new
            // one is prepended, so only one message shows at a time. Returning false keeps the
            // dialog open. On success, the text in ReturnValue replaces the period label written
            // by the main render, and returning true lets the dialog close.
            @__w.Write("Configuration/AutoUpdate/AutoUpdateActions.aspx?action=changemaintenanceperiod\', \"" +
                    "Auto-update maintenance hours\", function (data) {\r\n                var r = $.pars" +
                    "eJSON(data);\r\n                if (r.Error) {\r\n                    $(\".ui-dialog-butto" +
                    "npane .verror\").remove();\r\n                    $(\".ui-dialog-buttonpane\").prepend(\"<" +
                    "div style=\'float: left;\' class=\'verror\' data-cy=\'errormessage\'>  <span class=\'rred\'>" +
                    "Error while saving:<br /> \" + r.Emsg + \"</span><br></div>\");\r\n                    r" +
                    "eturn false;\r\n                } else {\r\n                    $(\'#lblAutoUpdateMainte" +
                    "nancePeriodDetail\').text(r.ReturnValue);\r\n                    return true;\r\n       " +
                    "         }\r\n            }, \'Save maintenance settings\');\r\n        });\r\n\r\n        $(do" +
                    "cument).on(\'click\', \'#autoupdatecheckforupdates\', function (e) {\r\n            e.prevent" +
                    "Default();\r\n\r\n            ");
            // The primary-server check is emitted only when there is more than one server. This
            // matches the rule that renders #primaryServer at all, so with a single server the
            // script contains no reference to the select.
            if ((this.ViewModel.Servers.Count > 1))
            {
                @__w.Write("\r\n                if ($(\'#primaryServer\').val() === \'\') {\r\n                " +
                        "    CustomAlert(\'Please select a primary scan server.\', \'Error\', \'warning\');\r\n " +
                        "                   return false;\r\n                }\r\n            ");
            }
            // The handler reads the disabled attribute itself instead of relying on the browser,
            // and returns before posting when the button is disabled. The styles dim such buttons
            // through the same attribute.
            @__w.Write("\r\n\r\n            if ($(this).attr(\'disabled\') === \'disabled\') return false;\r\n     " +
                    "       var element = $(this);\r\n            $.post(\'");
            @__w.Write(LS.General.PathPrefix());
            // After a successful checkforupdate post, the spinner button replaces the clicked one
            // and the install button is disabled. The next getconfig poll then resets both from
            // the server's flags.
            @__w.Write(@"Configuration/AutoUpdate/AutoUpdateActions.aspx', { action: 'checkforupdate' }, function (data) {
                data = JSON.parse(data);
                if (data.Error) {
                    CustomAlert(data.Emsg, 'Error', 'error');
                }
                else {
                    $('#fakeautoupdatecheckforupdates').show();
                    element.hide();
                    $('#autoupdateinstallupdates').attr('disabled', 'disabled');
                }
            }).fail(function (xhr) {
                CustomAlert(xhr.responseText, 'Error', 'error');
            });
        });

        $(document).on('click', '#fakeautoupdatecheckforupdates', function (e) { e.preventDefault(); });

        $(document).on('click', '#autoupdateinstallupdates', function (e) {
            e.preventDefault();

            ");
            // The same primary-server guard is emitted for the install button, again only when
            // more than one server exists.
            if ((this.ViewModel.Servers.Count > 1))
            {
                @__w.Write("\r\n                if ($(\'#primaryServer\').val() === \'\') {\r\n                " +
                        "    CustomAlert(\'Please select a primary scan server.\', \'Error\', \'warning\');\r\n " +
                        "                   return false;\r\n                }\r\n            ");
            }
            // The version shown in the prompt is read from the first row of the found-updates
            // table. If that table has not loaded, the prompt shows an empty version. The post is
            // sent only when the confirm callback receives a true value.
            @__w.Write("\r\n\r\n            if ($(this).attr(\'disabled\') === \'disabled\') return false;\r\n     " +
                    "       let updateVersion = $(\'#autoUpdatesFoundTable tbody tr:first-child .autoUpdateL" +
                    "sVersion\').text();\r\n            CustomConfirmdialog(\'Are you sure you want to update" +
                    " to version \' + updateVersion + \' right now?\', function (cont) {\r\n                if " +
                    "(cont) {\r\n                    $.post(\'");
            // On success the install button is disabled and hidden, its spinner twin is shown, and
            // the check button is disabled. They stay that way until a getconfig poll reports
            // other flags. Clicking a history expander toggles the table that follows it and swaps
            // the icon between expand and collapse images.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.PathPrefix()));
            // This handler parses the text response with JSON.parse before reading data.Error,
            // like the other posts on the page.
            @__w.Write(@"Configuration/AutoUpdate/AutoUpdateActions.aspx', { action: 'triggerupdate' }, function(data) {
                        data = JSON.parse(data);
                        if (data.Error) {
                            CustomAlert(data.Emsg, 'Error', 'error');
                        }
                        else {
                            $('#autoupdateinstallupdates').attr('disabled', 'disabled');
                            $('#fakeautoupdateinstallupdates').show();
                            $('#autoupdateinstallupdates').hide();
                            $('#autoupdatecheckforupdates').attr('disabled', 'disabled');
                        }
                    });
                }
                else return false;
            });
        });

        $(document).on('click', '.historyVersionExpander', function () {
            var versionTable = $(this).next();
            var expandIcon = $(this).find('img');
            if (versionTable.css('display') === 'none') {
                versionTable.show();
                $(this).css('padding-top', '3px');
                expandIcon.attr('src', '");
            // The prefix builds the collapse icon's path.
            @__w.Write(LS.General.PathPrefix());
            // On expand, the server and status selects of that version's details table become
            // 170px LSSlimSelects, but only when they exist and are visible. The details table is
            // then restriped.
            @__w.Write("images/collapse.gif\');\r\n                var serverSelect = $(\'#historyDetailsServ" +
                    "er_\' + versionTable.attr(\'data-version\'));\r\n                if (serverSelect.length >" +
                    " 0 && serverSelect.css(\'display\') !== \'none\') {\r\n                    serverSelect.L" +
                    "SSlimSelect(false, \'width: 170px;\');\r\n                }\r\n                var statusSel" +
                    "ect = $(\'#historyDetailsStatus_\' + versionTable.attr(\'data-version\'));\r\n              " +
                    "  if (statusSelect.length > 0 && statusSelect.css(\'display\') !== \'none\') {\r\n         " +
                    "           statusSelect.LSSlimSelect(false, \'width: 170px;\');\r\n                }\r\n    " +
                    "            setSubHistoryHighlighting(versionTable);\r\n            }\r\n            else" +
                    " {\r\n                versionTable.hide();\r\n                $(this).css(\'padding-top\', " +
                    "\'0px\');\r\n                expandIcon.attr(\'src\', \'");
            // The prefix builds the expand icon's path, used when the details table is collapsed.
            @__w.Write(LS.General.PathPrefix());
            // filterHistoryTable hides rows whose data-historyversion does not contain the typed
            // text as a case-sensitive substring. For example, "7.2" keeps both "7.2.1" and
            // "17.2". Empty text shows every row. Sub-table filtering is debounced by 700 ms. When
            // the server select is missing, its value is undefined and is treated as empty. A row
            // is hidden if any non-empty criterion fails: server and status must match the trimmed
            // cell text ignoring case, and the description must be a substring of the title
            // attribute.
            @__w.Write(@"images/expand.gif');
            }
        });

        function filterHistoryTable() {
            var version = $('#versionFilter').val();
            $('#autoUpdateHistoryTable > tbody > tr').each(function () {
                if (version !== '' && $(this).attr('data-historyversion').indexOf(version) === -1) {
                    $(this).hide();
                }
                else {
                    $(this).show();
                }
            });
            setHistoryHighlighting();
        }

        $(document).on('keyup', '.historyVersionDetails input', function () {
            startHistorySubFiltering($(this).closest('table.historyVersionDetails'));
        });

        $(document).on('change', '.historyDetailsServer, .historyDetailsStatus', function () {
            startHistorySubFiltering($(this).closest('table.historyVersionDetails'));
        });

        function startHistorySubFiltering(table) {
            clearTimeout(autoUpdateHistorySubTimeout);
            autoUpdateHistorySubTimeout = setTimeout(function () {
                filterHistorySubTable(table);
            }, 700);
        }

        function filterHistorySubTable(table) {
            ShowLoading();
            var server = table.find('thead .historyDetailsServer').val();
            server = server === undefined ? '' : server;
            var description = table.find('thead .historyDetailsDescription').val();
            var status = table.find('thead .historyDetailsStatus').val();
            table.find('tbody tr').each(function () {
                if ((server !== '' && $(this).find('.autoUpdateServer').html().trim().toLowerCase() !== serv" +
                    "er.toLowerCase()) ||\r\n                    (description !== \'\' && $(this).find(\'.auto" +
                    "UpdateDescription\').attr(\'title\').toLowerCase().indexOf(description.toLowerCase()) ===" +
                    " -1) ||\r\n                    (status !== \'\' && $(this).find(\'.autoUpdateStatus\').html(" +
                    ").trim().toLowerCase() !== status.toLowerCase())) {\r\n                    $(this).hide(" +
                    ");\r\n                }\r\n                else {\r\n                    $(this).show();\r\n   " +
                    "             }\r\n            });\r\n            setSubHistoryHighlighting(table);\r\n       " +
                    "     HideLoading();\r\n        }\r\n\r\n        function setHistoryHighlighting() {\r\n       " +
                    "     var counter = 1;\r\n            $(\'#autoUpdateHistoryTable > tbody > tr\').removeCl" +
                    "ass(\'even\');\r\n            $(\'#autoUpdateHistoryTable > tbody > tr\').each(function () {" +
                    "\r\n                if ($(this).css(\'display\') !== \'none\') {\r\n                    if (counte" +
                    "r % 2 == 0) $(this).addClass(\'even\');\r\n                    counter++;\r\n               " +
                    " }\r\n            });\r\n        }\r\n\r\n        function setSubHistoryHighlighting(table) {\r\n  " +
                    "          var counter = 1;\r\n            table.find(\'tbody > tr\').removeClass(\'even\');\r" +
                    "\n            table.find(\'tbody > tr\').each(function () {\r\n                if ($(this).cs" +
                    "s(\'display\') !== \'none\') {\r\n                    if (counter % 2 == 0) $(this).addCla" +
                    "ss(\'even\');\r\n                    counter++;\r\n                }\r\n            });\r\n    " +
                    "    }\r\n    </script>\r\n");
        }

        /// <summary>
        /// Installs __RenderContent2 as the MainContent placeholder's render method, following the
        /// same pattern as __BuildControlContent1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(global::System.Web.UI.Control @__ctrl)
        {
            global::System.Web.UI.RenderMethod @__renderMethod1 = new global::System.Web.UI.RenderMethod(this.@__RenderContent2);
            @__ctrl.SetRenderMethodDelegate(@__renderMethod1);
        }

        private void @__RenderContent2(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer)
        {
            // A full-screen overlay at z-index 1001 with a message box at 1009 above it. Both
            // start hidden and are toggled together by ShowLoading and HideLoading.
            @__w.Write("\r\n    <div id=\"loadingDialog\" class=\"ui-widget-overlay\" style=\"position: fixed;" +
                    " text-align: center; width: 100%; height: 100%; z-index: 1001; display: none;\"></div" +
                    ">\r\n    <div id=\"loadingDialog2\" style=\"padding: 5px; border: 1px solid black; bac" +
                    "kground-color: white; color: black; font-size: 20px; position: fixed; top: 50%; lef" +
                    "t: 40%; z-index: 1009; display: none;\">\r\n        <img class=\"loadingGif\" style=\"flo" +
                    "at: left; margin-right: 5px;\" src=\"");
            // The prefix is HTML-encoded for the loading image's src attribute.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.PathPrefix()));
            @__w.Write("images/loading.gif\" width=\"24\" height=\"24\" /><div style=\"float: left;\">Proces" +
                    "sing ...</div>\r\n    </div>\r\n\r\n    ");
            // The config bar control object goes through the writer's object overload, so its text
            // form is what appears in the page.
            @__w.Write((new LS.CustomControls.LsConfigBarControl() {
                        Title = "Auto-update",
                        OnlineHelp = "https://community.example/t5/maintenance/auto-update" +
                            "/ta-p/79957",
                        Top = true}));
            @__w.Write("\r\n\r\n    <div id=\"AutoUpdateSettings\">\r\n        <strong>Settings</strong>\r\n      " +
                    "  &nbsp;\r\n        <div class=\"settingsseparator\"></div>\r\n\r\n\r\n        ");
            // Each flag that is set adds one warning block, produced by executing InfoBlock.aspx
            // in process with the Warning type and the static block's id. Several blocks can
            // appear together.
            if (ViewModel.ShowDbCreatorWarning)
            {
                Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)(LS.Enums.InfoBlockType.Warning)).ToString() + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.NotDbCreator.InfoBlockId.ToString());
            }
            if (ViewModel.VersionCheckFail)
            {
                Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)(LS.Enums.InfoBlockType.Warning)).ToString() + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.AutoUpdateVersionRequirement.InfoBlockId.ToString());
            }
            if (ViewModel.ShowViewServerStateWarning)
            {
                Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)(LS.Enums.InfoBlockType.Warning)).ToString() + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.AutoUpdateViewServerStateRequirement.InfoBlockId.ToString());
            }
            @__w.Write("\r\n        <table>\r\n            <tr>\r\n                <td>\r\n                    <input" +
                    " type=\"checkbox\" id=\"AutoUpdateType\" name=\"AutoUpdateType\" data-testid=\"checkbox-Aut" +
                    "oUpdateType\" class=\"customswitch\" ");
            // The switch is checked only when the version check passed and the stored type is
            // above zero. When the version check failed, the switch renders unchecked and disabled
            // whatever type is stored.
            if ((!(ViewModel.VersionCheckFail) && ((int)(ViewModel.AutoUpdateConfig.AutoUpdateType) > 0)))
            {
                @__w.Write("checked=\"checked\"");
            }
            if (ViewModel.VersionCheckFail)
            {
                @__w.Write("disabled=\"disabled\"");
            }
            @__w.Write("/>\r\n                </td>\r\n                <td>\r\n                    <label fo" +
                    "r=\"AutoUpdateType\" style=\"cursor: pointer;\">Automatically install updates</label>\r\n" +
                    "                </td>\r\n                <td>\r\n                    ");
            // The help icon explains the switch in its tooltip.
            @__w.Write((new LS.CustomControls.LsIconControl() {
                        Image = "unknown16.png",
                        Size = 12,
                        NoBottomFix = true,
                        Tooltip = "If enabled, updates are automatically installed on all scan servers and the website" +
                            " during the configured maintenance hours."}));
            @__w.Write("\r\n                </td>\r\n            </tr>\r\n        </table>\r\n        <br class" +
                    "=\"clear\"/>\r\n    </div>\r\n\r\n    <div id=\"AutoUpdateMaintenancePeriod\" ");
            // Hidden when the version check failed or the type is Off. The availability section
            // uses the same rule, and the edittype script toggles both sections the same way
            // afterwards.
            if ((ViewModel.VersionCheckFail || (ViewModel.AutoUpdateConfig.AutoUpdateType == LS.Enums.AutoUpdateType.Off)))
            {
                @__w.Write("style=\"display: none\"");
            }
            @__w.Write(">\r\n        <label>\r\n            The maintenance period for automatic updates " +
                    "will take place <b><label id=\"lblAutoUpdateMaintenancePeriodDetail\">");
            // The stored period is HTML-encoded. The label's id lets the maintenance dialog's save
            // callback replace the text in place.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(ViewModel.AutoUpdateConfig.AutoUpdateMaintenancePeriod));
            @__w.Write("</label></b>.<br/>\r\n            Make sure scan server jobs like scanning and dep" +
                    "loyments are not running at this time, as they will be interrupted by auto-updates" +
                    ".\r\n        </label>\r\n        <br class=\"clear\"/>\r\n        <br/>\r\n        <a id=" +
                    "\"changeMaintenancePeriod\" data-testid=\"button-au-change-maintenance-period\" href=\"#\"" +
                    " class=\"btn\">");
            @__w.Write((new LS.CustomControls.LsIconControl("clock_yellow.png", "padding-top: 2px;", 10, "", "", "", "")));
            @__w.Write("&nbsp;Change Period</a>\r\n        <br class=\"clear\"/>\r\n        <br/>\r\n        ");
            // The primary-server select, its warning and the matching client-side checks exist
            // only when there is more than one server.
            if ((ViewModel.Servers.Count > 1))
            {
                @__w.Write("\r\n            <table>\r\n                <tr>\r\n                    <td>\r" +
                        "\n                        <label for=\"primaryServer\">Primary scan server:</label>" +
                        "\r\n                    </td>\r\n                    <td>\r\n                        " +
                        "<select id=\"primaryServer\">\r\n                            <option value=\"\">Non" +
                        "e selected...</option>\r\n                            ");
                // Each server name is HTML-encoded for both the option value and its text. The
                // option matching the stored PrimaryServer is selected ignoring case under the
                // invariant culture, so "SCAN01" matches "scan01". If nothing matches, no option
                // carries selected, and the browser shows the first option, "None selected...".
                foreach (string server in ViewModel.Servers)
                {
                    @__w.Write("\r\n                                <option value=\"");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(server));
                    @__w.Write("\" ");
                    if (string.Equals(server, ViewModel.AutoUpdateConfig.PrimaryServer, StringComparison.InvariantCultureIgnoreCase))
                    {
                        @__w.Write("selected=\"selected\"");
                    }
                    @__w.Write(">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(server));
                    @__w.Write("</option>\r\n                            ");
                }
                @__w.Write("\r\n                        </select>\r\n                    </td>\r\n              " +
                        "      <td>\r\n                        ");
                @__w.Write((new LS.CustomControls.LsIconControl() {
                            Image = "unknown16.png",
                            Size = 12,
                            NoBottomFix = true,
                            Tooltip = "This server will download the installer and be updated first."}));
                @__w.Write("\r\n                    </td>\r\n                    <td>\r\n                        " +
                        "<span id=\"noPrimarySelected\" class=\"error\" style=\"margin: 0px 10px; ");
                // The warning is hidden when PrimaryServer holds text. When PrimaryServer is null
                // or empty, the warning stays visible until the editserver script hides it.
                if ((string.IsNullOrEmpty(ViewModel.AutoUpdateConfig.PrimaryServer) != true))
                {
                    @__w.Write("display: none;");
                }
                @__w.Write("\">The auto-update will not run without a primary scan server selected.</spa" +
                        "n>\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n  " +
                        "          <br class=\"clear\"/>\r\n        ");
            }
            @__w.Write("\r\n    </div>\r\n    <br/>\r\n\r\n    <div id=\"autoUpdateAvailability\" ");
            if ((ViewModel.VersionCheckFail || (ViewModel.AutoUpdateConfig.AutoUpdateType == LS.Enums.AutoUpdateType.Off)))
            {
                @__w.Write("style=\"display: none\"");
            }
            @__w.Write(">\r\n        <strong>Availability</strong>\r\n        &nbsp;\r\n        <div class=\"s" +
                    "ettingsseparator\"></div>\r\n\r\n        ");
            // Each operation has a disabled fake button with a spinner and a real button. Their
            // CustomStyle values are opposites, so exactly one of each pair is visible at render
            // time.
            @__w.Write((new LS.CustomControls.LsButtonControl() {
                        ID = "fakeautoupdatecheckforupdates",
                        IsDisabled = true,
                        CustomStyle = (ViewModel.AutoUpdateConfig.IsFetcherCheckingForUpdates ? string.Empty : "display: none;"),
                        Text = "Checking For Updates",
                        Icon = new LS.CustomControls.LsIconControl() { ImageLocation = "img/", Image = "spinner.gif", CustomStyle = "padding-top: 2px;", Size = 10 }}));
            @__w.Write("\r\n        ");
            @__w.Write((new LS.CustomControls.LsButtonControl() {
                        ID = "autoupdatecheckforupdates",
                        IsDisabled = ViewModel.AutoUpdateConfig.DisableTriggerCheckUpdatesButton,
                        CustomStyle = (ViewModel.AutoUpdateConfig.IsFetcherCheckingForUpdates ? "display: none;" : string.Empty),
                        Text = "Check for updates",
                        Icon = new LS.CustomControls.LsIconControl() { Image = "scannow.png", CustomStyle = "padding-top: 2px;", Size = 10 }}));
            @__w.Write("\r\n        &nbsp;\r\n        ");
            @__w.Write((new LS.CustomControls.LsButtonControl() {
                        ID = "fakeautoupdateinstallupdates",
                        IsDisabled = true,
                        CustomStyle = (ViewModel.AutoUpdateConfig.IsAutoUpdateTriggeredByUser ? string.Empty : "display: none;"),
                        Text = "Installing updates",
                        Icon = new LS.CustomControls.LsIconControl() { ImageLocation = "img/", Image = "spinner.gif", CustomStyle = "padding-top: 2px;", Size = 10 }}));
            @__w.Write("\r\n        ");
            // The install button's disabled state comes from
            // ViewModel.DisableTriggerAutoUpdateButton. The check button's comes from the flag on
            // AutoUpdateConfig.
            @__w.Write((new LS.CustomControls.LsButtonControl() {
                        ID = "autoupdateinstallupdates",
                        IsDisabled = ViewModel.DisableTriggerAutoUpdateButton,
                        CustomStyle = (ViewModel.AutoUpdateConfig.IsAutoUpdateTriggeredByUser ? "display: none;" : string.Empty),
                        Text = "Install updates",
                        Icon = new LS.CustomControls.LsIconControl() { Image = "scannow.png", CustomStyle = "padding-top: 2px;", Size = 10 }}));
            @__w.Write("\r\n        &nbsp;\r\n        <span id=\"lastAutoUpdateCheck\">");
            // When a last-check time exists, it is formatted with the current user's
            // DateTimeFormat and HTML-encoded. Otherwise the span is left empty for getconfig to
            // fill later.
            if (ViewModel.AutoUpdateConfig.LastTimeCheckedForUpdates.HasValue)
            {
                @__w.Write("Last update check: ");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(ViewModel.AutoUpdateConfig.LastTimeCheckedForUpdates.Value.ToString(LS.User.Current().DateTimeFormat)));
            }
            @__w.Write("</span>\r\n        <br class=\"clear\"/>\r\n        <br />\r\n        <div id=\"autoUpdat" +
                    "esFoundWrapper\" data-testid=\"autoUpdatesFoundWrapper\">\r\n            ");
            // This spinner stays until the first autoUpdatesFound.aspx load replaces the wrapper's
            // contents.
            @__w.Write((new LS.CustomControls.LsIconControl() { ImageLocation = "img/", Image = "spinner.gif", Size = 16 }));
            @__w.Write("\r\n        </div>\r\n    </div>\r\n    <br class=\"clear\"/>\r\n    <br/>\r\n    <br/>\r\n\r\n" +
                    "    <div id=\"autoUpdateHistory\">\r\n        <strong>History</strong>\r\n        &nbsp;\r" +
                    "\n        <div class=\"settingsseparator\"></div>\r\n        <div id=\"autoUpdateHistory" +
                    "Wrapper\" data-testid=\"autoUpdateHistoryWrapper\">\r\n            ");
            // This spinner stays until the first AutoUpdateHistory.aspx load replaces the history
            // wrapper.
            @__w.Write((new LS.CustomControls.LsIconControl() { ImageLocation = "img/", Image = "spinner.gif", Size = 16 }));
            @__w.Write("\r\n        </div>\r\n    </div>\r\n");
        }

        /// <summary>
        /// Builds the page's structure rather than its controls. It clears the title, wraps the two
        /// build methods as templates, sets the master page and turns off view state. It then
        /// registers the templates under the names HeadContent and MainContent, which must match
        /// placeholders in the master. All of this runs during FrameworkInitialize, before the
        /// master page is applied.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.configuration_autoupdate_default_aspx @__ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__ctrl.Title = "";
            System.Web.UI.ITemplate @__mastertemplate_HeadContent = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1));
            System.Web.UI.ITemplate @__mastertemplate_MainContent = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2));
            @__ctrl.MasterPageFile = "~/configuration/Config.master";
            @__ctrl.EnableViewState = false;
            // InitializeCulture runs here, after the master page file is set and before the
            // content templates are registered.
            this.InitializeCulture();
            this.AddContentTemplate("HeadContent", @__mastertemplate_HeadContent);
            this.AddContentTemplate("MainContent", @__mastertemplate_MainContent);
            // The two literal controls hold only line breaks.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize()
        {
            // The base initialization runs first. After it, the control tree is built and the
            // shared dependencies are attached.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Relies on the constructor, which always runs before this method, having filled the
            // static dependency object.
            this.AddWrappedFileDependencies(global::ASP.configuration_autoupdate_default_aspx.@__fileDependencies);
            // Turns on request validation, so form, query string and cookie values are checked
            // when they are read.
            this.Request.ValidateInput();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode()
        {
            // Returns a fixed value that every instance reports for this page type.
            return 1685490020;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            // Passes the request to the base Page, which runs the full page lifecycle, including
            // rendering of both content templates.
            base.ProcessRequest(context);
        }
    }
}
