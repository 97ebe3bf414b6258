/*
 * Renders the auto-update configuration page and wires its browser-side behaviour. The constructor
 * computes a shared list of file dependencies once. FrameworkInitialize builds the control tree,
 * which attaches two render delegates to the master page's content placeholders. The head delegate
 * writes CSS and a jQuery script that polls several fragment pages and posts actions to
 * AutoUpdateActions.aspx. The main delegate writes the settings, maintenance, services,
 * availability and history sections. Server-side ViewModel flags decide which sections, buttons
 * and warnings start visible, checked or disabled, and the script later toggles the same element
 * IDs.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

    
    /// <summary>
    /// Page class for the auto-update configuration screen. It inherits the page logic from
    /// configuration_AutoUpdate_Default, including ViewModel, and implements IHttpHandler so the
    /// runtime can dispatch requests to it directly through ProcessRequest.
    /// </summary>
    public class configuration_autoupdate_default_aspx : global::configuration_AutoUpdate_Default, System.Web.IHttpHandler {

        /// <summary>
        /// Set to true once the static dependency list has been built. Instances created later skip
        /// rebuilding it. The flag is static, so one value is shared by every instance in the
        /// application domain.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the wrapped dependency list built by the first constructor call.
        /// FrameworkInitialize passes it to AddWrappedFileDependencies on every request.
        /// </summary>
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        public configuration_autoupdate_default_aspx() {
            // Filled only on the first construction. The array is local and is discarded after
            // wrapping.
            string[] dependencies;
            // Assigned on every instance, because AppRelativeVirtualPath is per-instance state,
            // unlike the static dependency list.
            this.AppRelativeVirtualPath = "~/configuration/AutoUpdate/Default.aspx";
            // Only the first instance builds the list. Each later instance reuses the stored
            // object.
            if ((global::ASP.configuration_autoupdate_default_aspx.@__initialized == false)) {
                // Six paths: this page, the Config master and its code file, the main master and
                // its code file, and this page's own code file. A change to any of them
                // invalidates the page.
                dependencies = new string[6];
                dependencies[0] = "~/configuration/AutoUpdate/Default.aspx";
                dependencies[1] = "~/configuration/Config.master";
                dependencies[2] = "~/configuration/Config.master.cs";
                dependencies[3] = "~/main.master";
                dependencies[4] = "~/main.master.cs";
                dependencies[5] = "~/configuration/AutoUpdate/Default.aspx.cs";
                // GetWrappedFileDependencies converts the path array into the object form that
                // AddWrappedFileDependencies accepts in FrameworkInitialize.
                global::ASP.configuration_autoupdate_default_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after the field is stored, so a reader that sees true also
                // finds a populated list.
                global::ASP.configuration_autoupdate_default_aspx.@__initialized = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent1));
        }

        /// <summary>
        /// Writes the head content: the page title, the page-scoped CSS, and the whole client
        /// script. The script's element IDs must match those written by __RenderContent2 and by the
        /// fragment pages it loads.
        /// </summary>
        private void @__RenderContent1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // The CSS stripes visible history rows through the even class, hides overflowing
            // descriptions with an ellipsis, styles the expandable version rows, and limits the
            // services list to a scrolling box 260px high.
            @__w.Write("\r\n    <title>Auto-update | Configuration</title>\r\n    <style type=\"text/css\">\r\n        " +
                    "#autoUpdateHistoryTable th input {\r\n            width: 98%;\r\n        }\r\n        " +
                    ".autoUpdateDescription {\r\n            max-width: 250px;\r\n            overflow: hi" +
                    "dden;\r\n            text-overflow: ellipsis;\r\n        }\r\n        #autoUpdateHistory" +
                    "Table tr.even {\r\n            background-color: light-dark(#f0f0f0, var(--global-d" +
                    "ark-30));\r\n        }\r\n        .notshown {\r\n            visibility: hidden;\r\n   " +
                    "     }\r\n        #autoUpdateHistoryTable .ss-content .ss-list .ss-option.ss-highli" +
                    "ghted, .ss-content .ss-list .ss-option:hover {\r\n            background-color: #DDEE" +
                    "FF;\r\n        }\r\n        #autoUpdateHistoryTable .ss-content .ss-list .ss-option.ss" +
                    "-highlighted, .ss-content .ss-list .ss-option:not(.ss-disabled):hover {\r\n           " +
                    " color: #000000;\r\n        }\r\n        #autoUpdateAvailability .btn[disabled=\'disa" +
                    "bled\'] {\r\n            color: #666666;\r\n        }\r\n        .historyVersionExpande" +
                    "r {\r\n            display: flex;\r\n            flex-direction: row;\r\n           " +
                    " align-items: center;\r\n        }\r\n        .historyVersionExpander:hover {\r\n        " +
                    "    text-decoration: underline;\r\n            cursor: pointer;\r\n        }\r\n        " +
                    "#autoUpdateHistoryTable .historyVersionDetails {\r\n            margin-top: 5px;\r\n  " +
                    "          box-shadow: 1px 1px 3px #999;\r\n        }\r\n        .historyTabletoTopTd" +
                    " {\r\n            display: flex;\r\n            align-items: flex-start;\r\n        }" +
                    "\r\n        .historyTabletoTopTd span {\r\n            padding-top: 3px;\r\n        }" +
                    "\r\n        #auServerStatus {\r\n            margin-top: 5px;\r\n            margin-bot" +
                    "tom: 10px;\r\n        }\r\n        #autoUpdateServicesWrapper {\r\n            max-hei" +
                    "ght: 260px;\r\n            overflow-y: auto;\r\n        }\r\n        #autoUpdateService" +
                    "sTable {\r\n            border-top: none;\r\n        }\r\n        #autoUpdateServicesTa" +
                    "ble th {\r\n            ");
 // Picks the header border colour for the services table from the current user's DarkMode setting.
 // The choice is made once at render time, so a mode change appears only after the page reloads.
 if (LS.User.Current().DarkMode) { 
                @__w.Write("\r\n                border-top: 1px solid var(--global-dark-40);\r\n            ");
 } else { 
                @__w.Write("\r\n                border-top: 1px solid rgb(221, 221, 221);\r\n            ");
 } 
            // Shared timer handles let each reload chain be cancelled or replaced. On document
            // ready, the script marks the nav link active, turns the primary server select into a
            // slim select, and starts the history and updates-found loads after 1 ms. The config
            // poll waits 30000 ms because the initial button states already come from the server
            // render. startCheckServices is called last.
            @__w.Write("\r\n        }\r\n    </style>\r\n    <script type=\"text/javascript\">\r\n        var histor" +
                    "yVersionSelected = false;\r\n        var autoUpdateHistoryTimeout;\r\n        var auto" +
                    "UpdateHistorySubTimeout;\r\n        var autoUpdatesFoundTimeout;\r\n        var autoUp" +
                    "dateConfigTimeout;\r\n        var autoUpdateServicesTimeout;\r\n\r\n        $(document)" +
                    ".ready(function () {\r\n            $(\"#navigationLeft a#autoUpdate\").addClass(\"activ" +
                    "e\");\r\n\r\n            $(\'#primaryServer\').LSSlimSelect(false, \'width: 150px;\');\r\n\r\n " +
                    "           autoUpdateHistoryTimeout = setTimeout(function () {\r\n                Rel" +
                    "oadAutoUpdateHistory(true);\r\n            }, 1);\r\n            autoUpdatesFoundTimeo" +
                    "ut = setTimeout(function () {\r\n                ReloadAutoUpdatesFound(true);\r\n      " +
                    "      }, 1);\r\n            autoUpdateConfigTimeout = setTimeout(function () {\r\n     " +
                    "           GetAutoUpdateConfig();\r\n            }, 30000);\r\n            startChec" +
                    "kServices();\r\n        });\r\n\r\n        $(document).on(\'change\', \'#AutoUpdateType\', " +
                    "function () {\r\n            $.post(\'");
            // The path prefix is written unencoded into a single-quoted JavaScript string, so
            // every AJAX URL resolves relative to the application root.
            @__w.Write(LS.General.PathPrefix());
            // The posted type is 1 when the switch is checked and 0 otherwise. On a JSON Error,
            // the checkbox is flipped back: a user who checks the box and gets an error ends with
            // it unchecked. On success, the maintenance, availability and services sections are
            // shown and the services check restarts, or all three are hidden.
            @__w.Write("Configuration/AutoUpdate/AutoUpdateActions.aspx\', { action: \'edittype\', type: $(\'" +
                    "#AutoUpdateType\').prop(\'checked\') ? 1 : 0 }, function(data) {\r\n                dat" +
                    "a = JSON.parse(data);\r\n                if (data.Error) {\r\n                    Cust" +
                    "omAlert(data.Emsg, \'Error\', \'error\');\r\n                    $(\'#AutoUpdateType\').pr" +
                    "op(\'checked\', $(\'#AutoUpdateType\').prop(\'checked\') ? 0 : 1);\r\n                }\r\n   " +
                    "             else if ($(\'#AutoUpdateType\').prop(\'checked\')) {\r\n                    $(" +
                    "\'#AutoUpdateMaintenancePeriod\').show();\r\n                    $(\'#autoUpdateAvailabil" +
                    "ity\').show();\r\n                    $(\'#autoUpdateServices\').show();\r\n               " +
                    "     startCheckServices();\r\n                }\r\n                else {\r\n              " +
                    "      $(\'#AutoUpdateMaintenancePeriod\').hide();\r\n                    $(\'#autoUpdate" +
                    "Availability\').hide();\r\n                    $(\'#autoUpdateServices\').hide();\r\n       " +
                    "         }\r\n            }).fail(function (xhr) {\r\n                CustomAlert(xhr.r" +
                    "esponseText, \'Error\', \'error\');\r\n            });\r\n        });\r\n\r\n        $(docum" +
                    "ent).on(\'change\', \'#primaryServer\', function () {\r\n            $.post(\'");
            // Same raw prefix insertion for the editserver post fired by the primary server
            // select.
            @__w.Write(LS.General.PathPrefix());
            // An empty select value shows the noPrimarySelected warning. Any other value hides it
            // and restarts the services check. Keyup in the history version filter is debounced to
            // 700 ms. ReloadAutoUpdateHistory reloads only when forced, or when the filter is
            // unfocused, empty and no detail table is expanded. Otherwise it reschedules itself in
            // 30000 ms, so the user's open view is not replaced.
            @__w.Write("Configuration/AutoUpdate/AutoUpdateActions.aspx\', { action: \'editserver\', server:" +
                    " $(\'#primaryServer\').val() }, function (data) {\r\n                data = JSON.parse(" +
                    "data);\r\n                if (data.Error) {\r\n                    CustomAlert(data.Emsg, " +
                    "\'Error\', \'error\');\r\n                }\r\n                else if ($(\'#primaryServer" +
                    "\').val() === \'\') {\r\n                    $(\'#noPrimarySelected\').show();\r\n            " +
                    "    }\r\n                else {\r\n                    $(\'#noPrimarySelected\').hide();" +
                    "\r\n                    startCheckServices();\r\n                }\r\n            }).fa" +
                    "il(function (xhr) {\r\n                CustomAlert(xhr.responseText, \'Error\', \'error\');" +
                    "\r\n            });\r\n        });\r\n\r\n        $(document).on(\'keyup\', \'#autoUpdateHist" +
                    "oryTable > thead input\', function () {\r\n            clearTimeout(autoUpdateHistory" +
                    "SubTimeout);\r\n            autoUpdateHistorySubTimeout = setTimeout(function () {\r\n   " +
                    "             filterHistoryTable();\r\n            }, 700);\r\n        });\r\n\r\n        fun" +
                    "ction ReloadAutoUpdateHistory(force) {\r\n            if (force || (!$(\'#versionFilter" +
                    "\').is(\':focus\') && $(\'#versionFilter\').val() === \'\' &&\r\n                $(\'.historyVe" +
                    "rsionDetails\').filter(function () { return $(this).css(\'display\') !== \'none\' }).eq(0)" +
                    ".length == 0)) {\r\n\r\n                if (force) ShowLoading();\r\n                $(\'#au" +
                    "toUpdateHistoryWrapper\').load(\'");
            // Here the prefix is HTML-encoded before being written into the load URL for the
            // history fragment.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.PathPrefix()));
            // After the history fragment loads, the overlay is hidden and the next reload is
            // queued 30000 ms later. Chaining the next reload from the completion callback means
            // reloads never overlap. ReloadAutoUpdatesFound then begins with its own fragment
            // load.
            @__w.Write("Configuration/AutoUpdate/AutoUpdateHistory.aspx\',\r\n                    function () {" +
                    "\r\n                        HideLoading();\r\n                        autoUpdateHistoryT" +
                    "imeout = setTimeout(function () {\r\n                            ReloadAutoUpdateHis" +
                    "tory();\r\n                        }, 30000);\r\n                    });\r\n            }" +
                    "\r\n            else {\r\n                autoUpdateHistoryTimeout = setTimeout(functi" +
                    "on () {\r\n                    ReloadAutoUpdateHistory();\r\n                }, 30000);\r" +
                    "\n            }\r\n        }\r\n\r\n        function ReloadAutoUpdatesFound() {\r\n        " +
                    "    $(\'#autoUpdatesFoundWrapper\').load(\'");
            // Encoded prefix for the updates-found fragment. That fragment supplies
            // autoUpdatesFoundTable, whose first row the install confirmation reads.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.PathPrefix()));
            @__w.Write("Configuration/AutoUpdate/autoUpdatesFound.aspx\',\r\n                function () {\r\n  " +
                    "                  autoUpdateHistoryTimeout = setTimeout(function () {\r\n             " +
                    "           ReloadAutoUpdatesFound();\r\n                    }, 30000);\r\n             " +
                    "   });\r\n        }\r\n\r\n        function GetAutoUpdateConfig() {\r\n            $.post(" +
                    "\'");
            // Encoded prefix for the getconfig post, which refreshes the availability buttons
            // without reloading the page.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.PathPrefix()));
            // Each ReturnValues flag is compared with === 1, so any other value selects the normal
            // button or the enabled state. The last-check text is replaced only when the server
            // returns a non-empty string. The next poll is scheduled inside the success callback,
            // after both branches, so error responses still continue the 30000 ms cycle. Below it,
            // ShowLoading and HideLoading toggle the overlay pair written at the top of the main
            // content.
            @__w.Write("Configuration/AutoUpdate/AutoUpdateActions.aspx\', { action: \'getconfig\' },\r\n       " +
                    "         function (data) {\r\n                    data = JSON.parse(data);\r\n        " +
                    "            if (data.Error) {\r\n                        CustomAlert(data.Emsg, \'Error" +
                    "\', \'error\');\r\n                    }\r\n                    else {\r\n              " +
                    "          if (data.ReturnValues.IsFetcherCheckingForUpdates === 1) {\r\n              " +
                    "              $(\'#fakeautoupdatecheckforupdates\').show();\r\n                        " +
                    "    $(\'#autoupdatecheckforupdates\').hide();\r\n                        }\r\n             " +
                    "           else {\r\n                            $(\'#fakeautoupdatecheckforupdates\').h" +
                    "ide();\r\n                            $(\'#autoupdatecheckforupdates\').show();\r\n             " +
                    "           }\r\n\r\n                        if (data.ReturnValues.DisableTriggerChec" +
                    "kUpdatesButton === 1) {\r\n                            $(\'#autoupdatecheckforupdates" +
                    "\').attr(\'disabled\', \'disabled\');\r\n                        }\r\n                        e" +
                    "lse {\r\n                            $(\'#autoupdatecheckforupdates\').removeAttr(\'disab" +
                    "led\');\r\n                        }\r\n\r\n                        if (data.ReturnValues.L" +
                    "astUpdateCheck !== \'\') {\r\n                            $(\'#lastAutoUpdateCheck\').text(" +
                    "\'Last update check: \' + data.ReturnValues.LastUpdateCheck);\r\n                      " +
                    "  }\r\n\r\n                        if (data.ReturnValues.IsAutoUpdateTriggeredByUser =" +
                    "== 1) {\r\n                            $(\'#fakeautoupdateinstallupdates\').show();\r\n    " +
                    "                        $(\'#autoupdateinstallupdates\').hide();\r\n                   " +
                    "     }\r\n                        else {\r\n                            $(\'#fakeautoupda" +
                    "teinstallupdates\').hide();\r\n                            $(\'#autoupdateinstallupdates\')" +
                    ".show();\r\n                        }\r\n\r\n                        if (data.ReturnValues.D" +
                    "isableTriggerAutoUpdateButton === 1) {\r\n                            $(\'#autoupdatein" +
                    "stallupdates\').attr(\'disabled\', \'disabled\');\r\n                        }\r\n              " +
                    "          else {\r\n                            $(\'#autoupdateinstallupdates\').remove" +
                    "Attr(\'disabled\');\r\n                        }\r\n                    }\r\n                   " +
                    " autoUpdateConfigTimeout = setTimeout(function () {\r\n                        GetAutoU" +
                    "pdateConfig();\r\n                    }, 30000);\r\n                });\r\n        }\r\n\r\n  " +
                    "      function ShowLoading() {\r\n            $(\"#loadingDialog\").show();\r\n            $(\"" +
                    "#loadingDialog2\").show();\r\n        }\r\n        function HideLoading() {\r\n            " +
                    "$(\"#loadingDialog\").hide();\r\n            $(\"#loadingDialog2\").hide();\r\n        }\r\n\r\n  " +
                    "      $(document).on(\'click\', \'#changeMaintenancePeriod\', function (e) {\r\n         " +
                    "   e.preventDefault();\r\n            StandardDialog(\'");
            // Raw prefix for the maintenance period dialog URL, which carries its action in the
            // query string instead of a posted field.
            @__w.Write(LS.General.PathPrefix());
            // The dialog save callback removes any earlier error block before prepending the new
            // one, so errors never stack, and returns false. On success it copies r.ReturnValue
            // into the maintenance label with .text(), which inserts it as text, and returns true.
            @__w.Write("Configuration/AutoUpdate/AutoUpdateActions.aspx?action=changemaintenanceperiod\', \"" +
                    "Auto-update maintenance hours\", function (data) {\r\n                var r = $.parse" +
                    "JSON(data);\r\n                if (r.Error) {\r\n                    $(\".ui-dialog-butto" +
                    "npane .verror\").remove();\r\n                    $(\".ui-dialog-buttonpane\").prepend(\"<d" +
                    "iv style=\'float: left;\' class=\'verror\' data-cy=\'errormessage\'>  <span class=\'rred\'>Er" +
                    "ror while saving:<br /> \" + r.Emsg + \"</span><br></div>\");\r\n                    retur" +
                    "n false;\r\n                } else {\r\n                    $(\'#lblAutoUpdateMaintenanc" +
                    "ePeriodDetail\').text(r.ReturnValue);\r\n                    return true;\r\n           " +
                    "     }\r\n            }, \'Save maintenance settings\');\r\n        });\r\n\r\n        $(docume" +
                    "nt).on(\'click\', \'#autoupdatecheckforupdates\', function (e) {\r\n            e.preventD" +
                    "efault();\r\n\r\n            ");
 // The primary-server guard is emitted only when the server has more than one scan server. That is
 // the same condition under which the primarySelect element is rendered, so with a single server
 // the script never reads a missing select.
 if (ViewModel.Servers.Count > 1) { 
                @__w.Write("\r\n                if ($(\'#primaryServer\').val() === \'\') {\r\n                 " +
                        "   CustomAlert(\'Please select a primary scan server.\', \'Error\', \'warning\');\r\n     " +
                        "               return false;\r\n                }\r\n            ");
 } 
            // The disabled attribute is checked on the client as well, because the anchor-style
            // button still receives clicks while marked disabled. The element is captured so the
            // success callback can hide the button that was clicked.
            @__w.Write("\r\n\r\n            if ($(this).attr(\'disabled\') === \'disabled\') return false;\r\n    " +
                    "        var element = $(this);\r\n            $.post(\'");
            // Raw prefix for the checkforupdate post.
            @__w.Write(LS.General.PathPrefix());
            // On success, the spinner button replaces the check button and the install button is
            // disabled until a later config poll re-enables it. The click handler on the fake
            // button only cancels navigation.
            @__w.Write("Configuration/AutoUpdate/AutoUpdateActions.aspx\', { action: \'checkforupdate\' }, fun" +
                    "ction (data) {\r\n                data = JSON.parse(data);\r\n                if (data.Er" +
                    "ror) {\r\n                    CustomAlert(data.Emsg, \'Error\', \'error\');\r\n                }" +
                    "\r\n                else {\r\n                    $(\'#fakeautoupdatecheckforupdates\').show" +
                    "();\r\n                    element.hide();\r\n                    $(\'#autoupdateinstallup" +
                    "dates\').attr(\'disabled\', \'disabled\');\r\n                }\r\n            }).fail(functio" +
                    "n (xhr) {\r\n                CustomAlert(xhr.responseText, \'Error\', \'error\');\r\n        " +
                    "    });\r\n        });\r\n\r\n        $(document).on(\'click\', \'#fakeautoupdatecheckforup" +
                    "dates\', function (e) { e.preventDefault(); });\r\n\r\n        $(document).on(\'click\', \'#" +
                    "autoupdateinstallupdates\', function (e) {\r\n            e.preventDefault();\r\n\r\n     " +
                    "       ");
 // Same multi-server guard, emitted for the install button.
 if (ViewModel.Servers.Count > 1) { 
                @__w.Write("\r\n                if ($(\'#primaryServer\').val() === \'\') {\r\n                 " +
                        "   CustomAlert(\'Please select a primary scan server.\', \'Error\', \'warning\');\r\n     " +
                        "               return false;\r\n                }\r\n            ");
 } 
            // The version shown in the confirmation comes from the first body row of
            // autoUpdatesFoundTable. If that fragment has not loaded yet, the text is empty. The
            // post is sent only when the user confirms.
            @__w.Write("\r\n\r\n            if ($(this).attr(\'disabled\') === \'disabled\') return false;\r\n    " +
                    "        let updateVersion = $(\'#autoUpdatesFoundTable tbody tr:first-child .autoUpda" +
                    "teLsVersion\').text();\r\n            CustomConfirmdialog(\'Are you sure you want to upd" +
                    "ate to version \' + updateVersion + \' right now?\', function (cont) {\r\n              " +
                    "  if (cont) {\r\n                    $.post(\'");
            // Encoded prefix for the triggerupdate post.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.PathPrefix()));
            // On success, both action buttons are disabled and the install button is swapped for
            // its spinner twin, matching the state GetAutoUpdateConfig produces when
            // IsAutoUpdateTriggeredByUser is 1. The expander handler that follows toggles the
            // details table placed directly after the clicked row header.
            @__w.Write("Configuration/AutoUpdate/AutoUpdateActions.aspx\', { action: \'triggerupdate\' }, fun" +
                    "ction (data) {\r\n                        data = JSON.parse(data);\r\n                   " +
                    "     if (data.Error) {\r\n                            CustomAlert(data.Emsg, \'Error\', " +
                    "\'error\');\r\n                        }\r\n                        else {\r\n            " +
                    "                $(\'#autoupdateinstallupdates\').attr(\'disabled\', \'disabled\');\r\n      " +
                    "                      $(\'#fakeautoupdateinstallupdates\').show();\r\n                  " +
                    "          $(\'#autoupdateinstallupdates\').hide();\r\n                            $(\'#aut" +
                    "oupdatecheckforupdates\').attr(\'disabled\', \'disabled\');\r\n                        }\r\n    " +
                    "                });\r\n                }\r\n                else return false;\r\n            });" +
                    "\r\n        });\r\n\r\n        $(document).on(\'click\', \'.historyVersionExpander\', functi" +
                    "on () {\r\n            var versionTable = $(this).next();\r\n            var expandIcon " +
                    "= $(this).find(\'img\');\r\n            if (versionTable.css(\'display\') === \'none\') {\r\n " +
                    "               versionTable.show();\r\n                $(this).css(\'padding-top\', \'3px\'" +
                    ");\r\n                expandIcon.attr(\'src\', \'");
            // Raw prefix for the collapse icon shown while a version's details are open.
            @__w.Write(LS.General.PathPrefix());
            // The server and status filter selects are found by an ID suffix taken from the
            // table's data-version attribute. They are turned into slim selects only if they exist
            // and are visible. Striping is reapplied because rows may have been hidden by an
            // earlier sub-filter.
            @__w.Write("images/collapse.gif\');\r\n                var serverSelect = $(\'#historyDetailsServ" +
                    "er_\' + versionTable.attr(\'data-version\'));\r\n                if (serverSelect.length > " +
                    "0 && serverSelect.css(\'display\') !== \'none\') {\r\n                    serverSelect.L" +
                    "SSlimSelect(false, \'width: 170px;\');\r\n                }\r\n                var statusSe" +
                    "lect = $(\'#historyDetailsStatus_\' + versionTable.attr(\'data-version\'));\r\n            " +
                    "    if (statusSelect.length > 0 && statusSelect.css(\'display\') !== \'none\') {\r\n       " +
                    "             statusSelect.LSSlimSelect(false, \'width: 170px;\');\r\n                }" +
                    "\r\n                setSubHistoryHighlighting(versionTable);\r\n            }\r\n         " +
                    "   else {\r\n                versionTable.hide();\r\n                $(this).css(\'paddi" +
                    "ng-top\', \'0px\');\r\n                expandIcon.attr(\'src\', \'");
            // Raw prefix for the expand icon restored when the details are collapsed.
            @__w.Write(LS.General.PathPrefix());
            // filterHistoryTable uses a substring match on data-historyversion: a filter of 7.2
            // keeps rows whose attribute contains 7.2, and an empty filter shows every row. The
            // sub-filter debounce shares autoUpdateHistorySubTimeout with the version filter, so
            // one cancels a pending run of the other. In filterHistorySubTable, server and status
            // must match the trimmed cell HTML exactly, ignoring case, while description is a
            // substring of the title attribute. The striping counters count only visible rows:
            // with rows A shown, B hidden and C shown, C becomes the second visible row and gets
            // even.
            @__w.Write("images/expand.gif\');\r\n            }\r\n        });\r\n\r\n        function filterHistory" +
                    "Table() {\r\n            var version = $(\'#versionFilter\').val();\r\n            $(\'#" +
                    "autoUpdateHistoryTable > tbody > tr\').each(function () {\r\n                if (versio" +
                    "n !== \'\' && $(this).attr(\'data-historyversion\').indexOf(version) === -1) {\r\n           " +
                    "         $(this).hide();\r\n                }\r\n                else {\r\n                " +
                    "    $(this).show();\r\n                }\r\n            });\r\n            setHistoryHigh" +
                    "lighting();\r\n        }\r\n\r\n        $(document).on(\'keyup\', \'.historyVersionDetails i" +
                    "nput\', function () {\r\n            startHistorySubFiltering($(this).closest(\'table.histo" +
                    "ryVersionDetails\'));\r\n        });\r\n\r\n        $(document).on(\'change\', \'.historyDetail" +
                    "sServer, .historyDetailsStatus\', function () {\r\n            startHistorySubFiltering(" +
                    "$(this).closest(\'table.historyVersionDetails\'));\r\n        });\r\n\r\n        function sta" +
                    "rtHistorySubFiltering(table) {\r\n            clearTimeout(autoUpdateHistorySubTimeout);\r" +
                    "\n            autoUpdateHistorySubTimeout = setTimeout(function () {\r\n               " +
                    " filterHistorySubTable(table);\r\n            }, 700);\r\n        }\r\n\r\n        function fil" +
                    "terHistorySubTable(table) {\r\n            ShowLoading();\r\n            var server = tab" +
                    "le.find(\'thead .historyDetailsServer\').val();\r\n            server = server === undefi" +
                    "ned ? \'\' : server;\r\n            var description = table.find(\'thead .historyDetailsDes" +
                    "cription\').val();\r\n            var status = table.find(\'thead .historyDetailsStatus\').v" +
                    "al();\r\n            table.find(\'tbody tr\').each(function () {\r\n                if ((serv" +
                    "er !== \'\' && $(this).find(\'.autoUpdateServer\').html().trim().toLowerCase() !== server.toLo" +
                    "werCase()) ||\r\n                    (description !== \'\' && $(this).find(\'.autoUpdateDesc" +
                    "ription\').attr(\'title\').toLowerCase().indexOf(description.toLowerCase()) === -1) ||\r\n   " +
                    "                 (status !== \'\' && $(this).find(\'.autoUpdateStatus\').html().trim().toLow" +
                    "erCase() !== status.toLowerCase())) {\r\n                    $(this).hide();\r\n          " +
                    "      }\r\n                else {\r\n                    $(this).show();\r\n               " +
                    " }\r\n            });\r\n            setSubHistoryHighlighting(table);\r\n            HideL" +
                    "oading();\r\n        }\r\n\r\n        function setHistoryHighlighting() {\r\n            var" +
                    " counter = 1;\r\n            $(\'#autoUpdateHistoryTable > tbody > tr\').removeClass(\'ev" +
                    "en\');\r\n            $(\'#autoUpdateHistoryTable > tbody > tr\').each(function () {\r\n    " +
                    "            if ($(this).css(\'display\') !== \'none\') {\r\n                    if (counte" +
                    "r % 2 == 0) $(this).addClass(\'even\');\r\n                    counter++;\r\n              " +
                    "  }\r\n            });\r\n        }\r\n\r\n        function setSubHistoryHighlighting(table" +
                    ") {\r\n            var counter = 1;\r\n            table.find(\'tbody > tr\').removeClass(\'" +
                    "even\');\r\n            table.find(\'tbody > tr\').each(function () {\r\n                if ($" +
                    "(this).css(\'display\') !== \'none\') {\r\n                    if (counter % 2 == 0) $(th" +
                    "is).addClass(\'even\');\r\n                    counter++;\r\n                }\r\n           " +
                    " });\r\n        }\r\n\r\n        function checkServices() {\r\n            $(\'#autoUpdateSer" +
                    "vicesWrapper\').load(\'");
            // Encoded prefix for the services fragment.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.PathPrefix()));
            // After the services fragment loads, the wrapper width is set to the table width plus
            // 20, which leaves room for the scrollbar. A table 400px wide gives the string 420px,
            // which parseInt turns into 420. Each load queues the next one 30000 ms later.
            // startCheckServices clears any queued check before scheduling one 700 ms out, so
            // repeated calls collapse into a single check.
            @__w.Write("Configuration/AutoUpdate/autoUpdateServices.aspx\',\r\n                function () {\r\n  " +
                    "                  $(\'#autoUpdateServicesWrapper\').css(\'width\', parseInt($(\'#autoUpdate" +
                    "ServicesTable\').width() + 20 + \'px\'));\r\n                    autoUpdateServicesTimeou" +
                    "t = setTimeout(function () {\r\n                        checkServices();\r\n           " +
                    "         }, 30000);\r\n                });\r\n        }\r\n\r\n        function startCheck" +
                    "Services() {\r\n            clearTimeout(autoUpdateServicesTimeout);\r\n            autoUp" +
                    "dateServicesTimeout = setTimeout(function () {\r\n                checkServices();\r\n   " +
                    "         }, 700);\r\n        }\r\n    </script>\r\n");
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent2));
        }

        /// <summary>
        /// Writes the page body. Section visibility and button states come from ViewModel at render
        /// time, and several sections start as spinners that the script replaces with loaded
        /// fragments.
        /// </summary>
        private void @__RenderContent2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // The overlay and message box start hidden. ShowLoading and HideLoading in the head
            // script show and hide both together.
            @__w.Write("\r\n    <div id=\"loadingDialog\" class=\"ui-widget-overlay\" style=\"position: fixed" +
                    "; text-align: center; width: 100%; height: 100%; z-index: 1001; display: none;\"></" +
                    "div>\r\n    <div id=\"loadingDialog2\" style=\"padding: 5px; border: 1px solid black;" +
                    " background-color: white; color: black; font-size: 20px; position: fixed; top: 50%" +
                    "; left: 40%; z-index: 1009; display: none;\">\r\n        <img class=\"loadingGif\" sty" +
                    "le=\"float: left; margin-right: 5px;\" src=\"");
            // The prefix is encoded here because it lands inside an HTML attribute.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.PathPrefix()));
            @__w.Write("images/loading.gif\" width=\"24\" height=\"24\" /><div style=\"float: left;\">Processin" +
                    "g ...</div>\r\n    </div>\r\n\r\n    ");
            // HtmlTextWriter.Write(object) writes the control's string form, so the config bar's
            // markup comes from that control's ToString.
            @__w.Write(new LS.CustomControls.LsConfigBarControl() { Title = "Auto-update", OnlineHelp = "https://help.example/auto-update", Top = true });
            @__w.Write("\r\n\r\n    <div id=\"AutoUpdateSettings\">\r\n        <strong>Settings</strong>\r\n        &nb" +
                    "sp;\r\n        <div class=\"settingsseparator\"></div>\r\n\r\n\r\n        ");
 // Each warning flag is checked independently, so zero to three info blocks can appear.
 // Server.Execute runs InfoBlock.aspx within the current request and writes its output into the
 // current response.
 if (ViewModel.ShowDbCreatorWarning)
                {
                    // The query asks for display 1, the static info block type as its integer
                    // value, and the id of the specific static block to show.
                    base.Server.Execute($@"{LS.General.PathPrefix()}InfoBlock.aspx?display=1&type={((int)LS.Enums.InfoBlockType.Static).ToString()}&static={LS.Models.InfoBlocks.StaticInfoBlock.NotDbCreator.InfoBlockId.ToString()}");
                } 
 if (ViewModel.VersionCheckFail)
                {
                    // Same call, selecting the block for the version requirement, shown when
                    // VersionCheckFail is set.
                    base.Server.Execute($@"{LS.General.PathPrefix()}InfoBlock.aspx?display=1&type={((int)LS.Enums.InfoBlockType.Static).ToString()}&static={LS.Models.InfoBlocks.StaticInfoBlock.AutoUpdateVersionRequirement.InfoBlockId.ToString()}");
                } 
 if (ViewModel.ShowViewServerStateWarning)
                {
                    // Same call, selecting the view-server-state requirement block.
                    base.Server.Execute($@"{LS.General.PathPrefix()}InfoBlock.aspx?display=1&type={((int)LS.Enums.InfoBlockType.Static).ToString()}&static={LS.Models.InfoBlocks.StaticInfoBlock.AutoUpdateViewServerStateRequirement.InfoBlockId.ToString()}");
                } 
            // Opens the enable switch. Its checked and disabled attributes are appended
            // conditionally before the closing tag.
            @__w.Write("\r\n        <table>\r\n            <tr>\r\n                <td>\r\n                    <input" +
                    " type=\"checkbox\" id=\"AutoUpdateType\" name=\"AutoUpdateType\" data-testid=\"checkbox" +
                    "-AutoUpdateType\" class=\"customswitch\" ");
 // The switch is shown on only when the version check passed and the type is above zero. A failed
 // check shows it off whatever the stored type is.
 if (!ViewModel.VersionCheckFail && ViewModel.AutoUpdateConfig.AutoUpdateType > 0)
                    { 
                @__w.Write("checked=\"checked\"");
                    } 
 // A failed version check also disables the switch, so the edittype handler cannot be triggered
 // from it.
 if (ViewModel.VersionCheckFail)
                    { 
                @__w.Write("disabled=\"disabled\"");
                    } 
            @__w.Write("/>\r\n                </td>\r\n                <td>\r\n                    <label fo" +
                    "r=\"AutoUpdateType\" style=\"cursor: pointer;\">Automatically install updates</label>\r" +
                    "\n                </td>\r\n                <td>\r\n                    ");
            // Help icon whose tooltip describes the switch. It is written through the same
            // object-to-string path as the config bar.
            @__w.Write(new LS.CustomControls.LsIconControl { Image = "unknown16.png", Size = 12, NoBottomFix = true, Tooltip = "If enabled, updates are automatically installed on all scan servers and the website during the configured maintenance hours." });
            @__w.Write("\r\n                </td>\r\n            </tr>\r\n        </table>\r\n        <br class=\"" +
                    "clear\"/>\r\n    </div>\r\n\r\n    <div id=\"AutoUpdateMaintenancePeriod\" ");
 // The maintenance section starts hidden under the same condition used for the services and
 // availability sections. The edittype handler later shows or hides all three together.
 if (ViewModel.VersionCheckFail || ViewModel.AutoUpdateConfig.AutoUpdateType == LS.Enums.AutoUpdateType.Disabled)
         { 
                @__w.Write("style=\"display: none\"");
         } 
            @__w.Write(">\r\n        <label>\r\n            The maintenance period for automatic updates " +
                    "will take place <b><label id=\"lblAutoUpdateMaintenancePeriodDetail\">");
            // Initial period text, encoded. The dialog callback replaces it later with the
            // returned value.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(ViewModel.AutoUpdateConfig.AutoUpdateMaintenancePeriod));
            @__w.Write("</label></b>.<br/>\r\n            Make sure scan server jobs like scanning and depl" +
                    "oyments are not running at this time, as they will be interrupted by auto-updates.\r\n" +
                    "        </label>\r\n        <br class=\"clear\"/>\r\n        <br/>\r\n        <a id=\"chan" +
                    "geMaintenancePeriod\" data-testid=\"button-au-change-maintenance-period\" href=\"#\" clas" +
                    "s=\"btn\">");
            // This LsIconControl overload takes the image, a style and a size positionally, and it
            // is written through Write(object).
            @__w.Write(new LS.CustomControls.LsIconControl("clock_yellow.png", "padding-top: 2px;", 10));
            @__w.Write("&nbsp;Change Period</a>\r\n        <br class=\"clear\"/>\r\n        <br/>\r\n        ");

            // The primary server picker is rendered only with two or more servers. With zero or
            // one server, the noPrimarySelected span and the script's primary-server guards are
            // also absent.
            if (ViewModel.Servers.Count > 1)
            {
                // The empty first option holds the value that the script treats as no primary
                // server chosen.
                @__w.Write("\r\n            <table>\r\n                <tr>\r\n                    <td>\r\n        " +
                        "                <label for=\"primaryServer\">Primary auto-update server:</labe" +
                        "l>\r\n                    </td>\r\n                    <td>\r\n                     " +
                        "   <select id=\"primaryServer\">\r\n                            <option value=\"\">" +
                        "None selected...</option>\r\n                            ");
                // One option per server name. The name is encoded in both the value attribute and
                // the visible text, so the posted value equals the original name.
                foreach (var server in ViewModel.Servers)
                {
                    @__w.Write("\r\n                                <option value=\"");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(server));
                    @__w.Write("\" ");
 // Marks the configured primary as selected, ignoring case with invariant culture: SCAN01 matches
 // a stored scan01. If nothing matches, the empty first option stays selected.
 if (string.Equals(server, ViewModel.AutoUpdateConfig.PrimaryServer, System.StringComparison.InvariantCultureIgnoreCase)) {
                @__w.Write("selected=\"selected\"");
 } 
                    @__w.Write(">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(server));
                    @__w.Write("</option>\r\n                            ");
                }
                @__w.Write("\r\n                        </select>\r\n                    </td>\r\n                    <td>\r\n " +
                        "                       ");
                // Help icon explaining the primary server's role.
                @__w.Write(new LS.CustomControls.LsIconControl { Image = "unknown16.png", Size = 12, NoBottomFix = true, Tooltip = "This server will download the installer and be updated first." });
                @__w.Write("\r\n                    </td>\r\n                    <td>\r\n                        <span" +
                        " id=\"noPrimarySelected\" class=\"error\" style=\"margin: 0px 10px; ");
 // The warning is hidden when a primary server is stored. The select's change handler toggles the
 // same span afterwards.
 if (!string.IsNullOrEmpty(ViewModel.AutoUpdateConfig.PrimaryServer)) { 
                @__w.Write("display: none;");
 } 
                @__w.Write("\">The auto-update will not run without a primary scan server selected.</sp" +
                        "an>\r\n                    </td>\r\n                </tr>\r\n            </table>" +
                        "\r\n            <br class=\"clear\"/>\r\n        ");
            }
            @__w.Write("\r\n    </div>\r\n    <br/>\r\n\r\n    <div id=\"autoUpdateServices\" ");
 // Same hide condition as the maintenance section.
 if (ViewModel.VersionCheckFail || ViewModel.AutoUpdateConfig.AutoUpdateType == LS.Enums.AutoUpdateType.Disabled)
        { 
                @__w.Write("style=\"display: none\"");
        } 
            @__w.Write(">\r\n        <strong>Auto-update services</strong>\r\n        &nbsp;\r\n        <div" +
                    " class=\"settingsseparator\"></div>\r\n        <div id=\"autoUpdateServicesWrapper\" " +
                    "data-testid=\"autoUpdateServicesWrapper\">\r\n            ");
            // Spinner placeholder that checkServices replaces with the services fragment.
            @__w.Write(new LS.CustomControls.LsIconControl { ImageLocation = "img/", Image = "spinner.gif", Size = 16 });
            @__w.Write("\r\n        </div>\r\n    </div>\r\n    <br class=\"clear\"/>\r\n    <br/>\r\n\r\n    <div id" +
                    "=\"autoUpdateAvailability\" ");
 // Same hide condition again for the availability section.
 if (ViewModel.VersionCheckFail || ViewModel.AutoUpdateConfig.AutoUpdateType == LS.Enums.AutoUpdateType.Disabled)
         { 
                @__w.Write("style=\"display: none\"");
         } 
            @__w.Write(">\r\n        <strong>Availability</strong>\r\n        &nbsp;\r\n        <div class=\"" +
                    "settingsseparator\"></div>\r\n\r\n        ");
            // The spinner twin of the check button is visible only while the fetcher is checking.
            // The real button uses the opposite style, so exactly one of the pair shows, mirroring
            // what GetAutoUpdateConfig does on the client.
            @__w.Write(new LS.CustomControls.LsButtonControl() { ID = "fakeautoupdatecheckforupdates", IsDisabled = true, CustomStyle = !ViewModel.AutoUpdateConfig.IsFetcherCheckingForUpdates ? "display: none;" : string.Empty, Text = "Checking For Updates", Icon = new LS.CustomControls.LsIconControl { ImageLocation = "img/", Image = "spinner.gif", CustomStyle = "padding-top: 2px;", Size = 10 } });
            @__w.Write("\r\n        ");
            // The real check button takes its disabled state from the config flag and hides while
            // a check is running.
            @__w.Write(new LS.CustomControls.LsButtonControl() { ID = "autoupdatecheckforupdates", IsDisabled = ViewModel.AutoUpdateConfig.DisableTriggerCheckUpdatesButton, CustomStyle = ViewModel.AutoUpdateConfig.IsFetcherCheckingForUpdates ? "display: none;" : string.Empty, Text = "Check for updates", Icon = new LS.CustomControls.LsIconControl { Image = "scannow.png", CustomStyle = "padding-top: 2px;", Size = 10 } });
            @__w.Write("\r\n        &nbsp;\r\n        ");
            // The install button's spinner twin, shown only while a user-triggered update is in
            // progress.
            @__w.Write(new LS.CustomControls.LsButtonControl() { ID = "fakeautoupdateinstallupdates", IsDisabled = true, CustomStyle = !ViewModel.AutoUpdateConfig.IsAutoUpdateTriggeredByUser ? "display: none;" : string.Empty, Text = "Installing updates", Icon = new LS.CustomControls.LsIconControl { ImageLocation = "img/", Image = "spinner.gif", CustomStyle = "padding-top: 2px;", Size = 10 } });
            @__w.Write("\r\n        ");
            // Unlike the check button, the install button's disabled state comes from
            // ViewModel.DisableTriggerAutoUpdateButton, not from AutoUpdateConfig.
            @__w.Write(new LS.CustomControls.LsButtonControl() { ID = "autoupdateinstallupdates", IsDisabled = ViewModel.DisableTriggerAutoUpdateButton, CustomStyle = ViewModel.AutoUpdateConfig.IsAutoUpdateTriggeredByUser ? "display: none;" : string.Empty, Text = "Install updates", Icon = new LS.CustomControls.LsIconControl { Image = "scannow.png", CustomStyle = "padding-top: 2px;", Size = 10 } });
            @__w.Write("\r\n        &nbsp;\r\n        <span id=\"lastAutoUpdateCheck\">");
 // The last-check text is written only when a timestamp exists, formatted with the current user's
 // date-time format. Otherwise the span stays empty until a config poll returns a non-empty value.
 if (ViewModel.AutoUpdateConfig.LastTimeCheckedForUpdates.HasValue) { 
                @__w.Write("Last update check: ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(ViewModel.AutoUpdateConfig.LastTimeCheckedForUpdates.Value.ToString(LS.User.Current().DateTimeFormat)));
 } 
            @__w.Write("</span>\r\n        <br class=\"clear\"/>\r\n        <br />\r\n        <div id=\"autoUpdatesFo" +
                    "undWrapper\" data-testid=\"autoUpdatesFoundWrapper\">\r\n            ");
            // Spinner placeholder that ReloadAutoUpdatesFound replaces.
            @__w.Write(new LS.CustomControls.LsIconControl { ImageLocation = "img/", Image = "spinner.gif", Size = 16 });
            @__w.Write("\r\n        </div>\r\n    </div>\r\n    <br class=\"clear\"/>\r\n    <br/>\r\n    <br/>\r" +
                    "\n\r\n    <div id=\"autoUpdateHistory\">\r\n        <strong>History</strong>\r\n        &nb" +
                    "sp;\r\n        <div class=\"settingsseparator\"></div>\r\n        <div id=\"autoUpdateHi" +
                    "storyWrapper\" data-testid=\"autoUpdateHistoryWrapper\">\r\n            ");
            // Spinner placeholder that ReloadAutoUpdateHistory replaces on its first forced load.
            @__w.Write(new LS.CustomControls.LsIconControl { ImageLocation = "img/", Image = "spinner.gif", Size = 16 });
            @__w.Write("\r\n        </div>\r\n    </div>\r\n");
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.configuration_autoupdate_default_aspx @__ctrl) {
            // Literal markup outside the templates is added through the parser interface.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/configuration/Config.master";
            // With view state disabled, nothing posts state back. The page keeps its server state
            // through AJAX actions only.
            @__ctrl.EnableViewState = false;
            // Culture is initialised before the templates are registered, so later formatting uses
            // the request's culture settings.
            this.InitializeCulture();
            // The template names must match ContentPlaceHolder IDs in the master page chain, or
            // the content has nowhere to render.
            this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent1));
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(this.@__BuildControlContent2));
            // Whitespace literals from outside the content blocks.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Builds the master binding and content templates for this instance.
            this.@__BuildControlTree(this);
            // Attaches the shared dependency list, so edits to any of the six files invalidate the
            // page.
            this.AddWrappedFileDependencies(global::ASP.configuration_autoupdate_default_aspx.@__fileDependencies);
            // Turns on request validation, which checks form, query string and cookie values when
            // they are first accessed later in the request.
            this.Request.ValidateInput();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 2142468756;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
