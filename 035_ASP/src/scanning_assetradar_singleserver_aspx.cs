/*
 * Renders the Asset Radar settings panel for one scanning server as an ASP.NET page handler. The
 * constructor stores the page's file dependencies once in static fields. FrameworkInitialize
 * attaches those dependencies and installs a single render delegate, and ProcessRequest runs the
 * standard page lifecycle, which ends in that delegate. The delegate writes a client script, then
 * initial HTML whose visibility and disabled states come from SingleServer and the licence, then
 * two nested page executions. When licensed and not migrating, the script polls
 * AssetRadarActions.aspx every five seconds to keep the same elements in sync, and it posts user
 * actions to that endpoint.
 */
namespace ASP {
    
    
    /// <summary>
    /// Serves requests itself as an IHttpHandler. SingleServer's flags and
    /// IsMigratingToNetworkDiscovery are read only at render time, so the emitted markup is a
    /// snapshot that the client script then keeps current.
    /// </summary>
    public class scanning_assetradar_singleserver_aspx : global::Scanning_AssetRadar_SingleServer, System.Web.IHttpHandler {
        /// <summary>
        /// Shared by every instance. It is set to true after the first construction so that the
        /// dependency list is built only once per application domain.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wrapped dependency list built from the page markup and its code-behind paths. The
        /// constructor fills it before any FrameworkInitialize call reads it.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the virtual path on every instance, and on the first construction only, builds the
        /// shared dependency list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public scanning_assetradar_singleserver_aspx() {
            this.AppRelativeVirtualPath = "~/Scanning/AssetRadar/SingleServer.aspx";
            if ((global::ASP.scanning_assetradar_singleserver_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[2];
                dependencies[0] = "~/Scanning/AssetRadar/SingleServer.aspx";
                dependencies[1] = "~/Scanning/AssetRadar/SingleServer.aspx.cs";
                // The two virtual paths are turned into the framework's wrapped form.
                // FrameworkInitialize later registers that form on each instance, so a change to
                // either file invalidates the built page.
                global::ASP.scanning_assetradar_singleserver_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.scanning_assetradar_singleserver_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Configures the page before rendering. View state is switched off, culture is set up, and
        /// rendering is routed through one delegate instead of through a child control tree.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.scanning_assetradar_singleserver_aspx @__ctrl) {
            // No view state is kept. Every round trip rebuilds the page from SingleServer, and
            // later changes are made by the script over AJAX.
            @__ctrl.EnableViewState = false;
            this.InitializeCulture();
            // Once this delegate is registered, rendering the page calls __Render__control1 with
            // the page's writer, so all output below comes from that one method.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes the whole panel in a fixed order: the script block, the InfoBlock page, the
        /// compatibility buttons, the mode dropdown, the status messages, and the interfaces
        /// section. Server values are spliced between literal chunks, often HTML-encoded, as the
        /// page is written.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n\n<script type=\"text/javascript\">\n    $(document).ready(function () {\n        ");
            // Polling starts on load only when the licence grants feature access and the server is
            // not migrating to network discovery. Otherwise the refresh function is defined but
            // never scheduled, while the click handlers below stay active.
            if (Licence.HasAccessToFeatures() && !IsMigratingToNetworkDiscovery)
            {
                @__w.Write("\n            radarRefreshTimeout = setTimeout(function () {\n                refreshAssetRadarState();\n            }, 5000);\n        ");
            }
            // refreshAssetRadarState clears any pending timer first, so a call from elsewhere
            // never leaves two polling chains running.
            @__w.Write("\n    });\n\n    function refreshAssetRadarState() {\n        clearTimeout(radarRefreshTimeout);\n        $.post('");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Scanning/AssetRadar/AssetRadarActions.aspx',\n            {\n                action: 'getdataforservers',\n                servername: '");
            // The server name is written inside a single-quoted JavaScript string, so the
            // getdataforservers request asks for this page's server only.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(SingleServer.ServerName));
            // The response loop reads data.ReturnValues[column] for each entry in data.Columns.
            // Every pass updates the same page-wide elements, so with several columns the last one
            // decides the final state. Status flags are compared as the strings '1' and '0'. The
            // mode dropdown is disabled whenever the service is down or the server is not
            // compatible.
            @__w.Write("'\n            },\n            function (data) {\n            data = JSON.parse(data);\n            if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n            else {\n                for (var i = 0; i < data.Columns.length; i++) {\n                    var enableDisableAssetRadar = $('#enableDisableAssetRadar');\n                    var btncheckcompatibility = $('.btncheckcompatibility');\n                    var btncheckingcompatibility = $('.btncheckingcompatibility');\n                    var btninstalldriver = $('.btninstalldriver');\n                    var compatibilityLastScanned = $('.compatibilityLastScanned');\n                    var serverDownError = $('.serverDownError');\n                    var notCompatibleError = $('.notCompatibleError');\n                    var serverIsCompatible = $('.serverIsCompatible');\n                    var btninstallingdriver = $('.btninstallingdriver');\n                    var radarNotCompatible = $('#radarNotCompatible');\n                    var radarNotChecked = $('#radarNotChecked');\n\n                    var dataRow = data.ReturnValues[data.Columns[i]];\n\n                    if (dataRow.IsServiceRunning === '0' || dataRow.IsAssetRadarCompatible === '0') {\n                        if (!enableDisableAssetRadar.hasClass('disabled')) {\n                            enableDisableAssetRadar.addClass('disabled');\n                        }\n                        enableDisableAssetRadar.attr('disabled', 'disabled');\n                    }\n                    else {\n                        enableDisableAssetRadar.removeClass('disabled');\n                        enableDisableAssetRadar.removeAttr('disabled');\n                    }\n                    $('#enableDisableAssetRadar > img').attr('src', '");
            @__w.Write(LS.General.PathPrefix());
            // The literals 0 and 1 are written unquoted, so IsAssetRadarEnabled is compared as a
            // number. Mode 0 gives red_cross, 1 gives report, and any other value gives block.
            @__w.Write("images/' + (dataRow.IsAssetRadarEnabled === ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode((object)0));
            @__w.Write(" ? 'red_cross' : (dataRow.IsAssetRadarEnabled === ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode((object)1));
            // The label follows the same mapping: 0 is Disabled, 1 is Logging Only, and anything
            // else is Enabled. It always ends with a non-breaking space and a down-triangle
            // marker. For example, mode 1 shows "Logging Only ▾".
            @__w.Write(" ? 'report' : 'block')) + '.png');\n                    $('#enableDisableAssetRadar > span').html((dataRow.IsAssetRadarEnabled === ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode((object)0));
            @__w.Write(" ? 'Disabled' : (dataRow.IsAssetRadarEnabled === ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode((object)1));
            // The info block is shown only while the mode is 0, which matches the display flag
            // that the server passes to InfoBlock.aspx further down.
            @__w.Write(" ? 'Logging Only' : 'Enabled')) + '&nbsp;&#9662;');\n                    if (dataRow.IsAssetRadarEnabled !== ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode((object)0));
            // The check button swaps with the element after it while a check is pending on a
            // running service. Otherwise it is greyed when the service is down or a driver install
            // is pending. When it is enabled, an empty last-scanned value selects the "verify
            // drivers" message over "not compatible". The install button is hidden once the server
            // is compatible and running. Otherwise it is greyed when the service is down, no check
            // has run yet, or a check is pending.
            @__w.Write(") {\n                        $('#assetRadarInfoBlock').hide();\n                    }\n                    else {\n                        $('#assetRadarInfoBlock').show();\n                    }\n\n                    if (dataRow.CheckAssetRadarCompatibilityNow === '1' && dataRow.IsServiceRunning === '1') {\n                        btncheckcompatibility.hide();\n                        btncheckcompatibility.next().show();\n                    }\n                    else {\n                        btncheckcompatibility.show();\n                        btncheckcompatibility.next().hide();\n                        if (dataRow.IsServiceRunning === '0' || dataRow.InstallAssetRadarDriverNow === '1') {\n                            if (!btncheckcompatibility.hasClass('disabled')) {\n                                btncheckcompatibility.addClass('disabled');\n                            }\n                        }\n                        else {\n                            btncheckcompatibility.removeClass('disabled');\n                            if (dataRow.AssetRadarCompatibleLastScanned === '') {\n                                radarNotCompatible.hide();\n                                radarNotChecked.show();\n                            } else {\n                                radarNotCompatible.show();\n                                radarNotChecked.hide();\n                            }\n                        }\n                    }\n\n                    if (dataRow.IsAssetRadarCompatible === '1' && dataRow.IsServiceRunning === '1') {\n                        btninstalldriver.hide();\n                        btninstalldriver.next().show();\n                    }\n                    else {\n                        btninstalldriver.show();\n                        btninstalldriver.next().hide();\n                        if (dataRow.IsServiceRunning === '0' || dataRow.AssetRadarCompatibleLastScanned === '' || dataRow.CheckAssetRadarCompatibilityNow === '1') {\n                            if (!btninstalldriver.hasClass('disabled')) {\n                                btninstalldriver.addClass('disabled');\n                            }\n                        }\n                        else {\n                            btninstalldriver.removeClass('disabled');\n                        }\n                    }\n\n                    compatibilityLastScanned.text(dataRow.AssetRadarCompatibleLastScanned === '' ? '' :\n                        'Last compatibility check: ' + dataRow.AssetRadarCompatibleLastScanned);\n\n                    if (dataRow.IsServiceRunning === '0') {\n                        serverDownError.show();\n                        compatibilityLastScanned.css('color', '");
            // Dark mode is read from the current user on the server and written into the script as
            // a fixed colour. Switching theme later does not change the colour until the page
            // reloads.
            @__w.Write(LS.User.Current().DarkMode ? "var(--global-red-90)" : "var(--global-red-100)");
            @__w.Write("');\n                    }\n                    else {\n                        serverDownError.hide();\n                    }\n\n                    if (dataRow.IsServiceRunning === '1' && dataRow.IsAssetRadarCompatible === '0') {\n                        notCompatibleError.show();\n                        compatibilityLastScanned.css('color', '");
            @__w.Write(LS.User.Current().DarkMode ? "var(--global-red-90)" : "var(--global-red-100)");
            @__w.Write("');\n                    }\n                    else {\n                        notCompatibleError.hide();\n                    }\n\n                    if (dataRow.IsServiceRunning === '1' && dataRow.IsAssetRadarCompatible === '1') {\n                        serverIsCompatible.show();\n                        compatibilityLastScanned.css('color', '");
            @__w.Write(LS.User.Current().DarkMode ? "var(--global-green-50)" : "#008000");
            // The final blocks reapply the checking and installing indicators. When no install is
            // running, the install button is re-shown only if the server is incompatible, so a
            // compatible server keeps the state set earlier. The next poll is scheduled inside the
            // success callback, so polling continues only while requests succeed.
            @__w.Write("');\n                    }\n                    else {\n                        serverIsCompatible.hide();\n                    }\n\n                    if (dataRow.CheckAssetRadarCompatibilityNow === '1' && dataRow.IsServiceRunning === '1') {\n                        btncheckingcompatibility.show();\n                        btncheckcompatibility.hide();\n                    }\n                    else {\n                        btncheckingcompatibility.hide();\n                        btncheckcompatibility.show();\n                    }\n\n                    if (dataRow.InstallAssetRadarDriverNow === '1' && dataRow.IsServiceRunning === '1') {\n                        btninstallingdriver.show();\n                        btninstalldriver.hide();\n                    }\n                    else {\n                        btninstallingdriver.hide();\n                        if (dataRow.IsAssetRadarCompatible === '0') {\n                            btninstalldriver.show();\n                        }\n                    }\n                }\n            }\n\n            radarRefreshTimeout = setTimeout(function () {\n                refreshAssetRadarState();\n            }, 5000);\n        });\n    }\n\n    $(document).on('click',\n        '.enableForAllInterfaces',\n        function() {\n            var enabled = $(this).attr('rel');\n            $.post('");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Scanning/AssetRadar/AssetRadarActions.aspx',\n                {\n                    action: 'enableassetradarinterfaces',\n                    servername: '");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(SingleServer.ServerName));
            // Enable/disable-all uses the item's rel ('1' or '0') and changes the checkboxes only
            // after the server reports no error. Enabling ticks every row whose description does
            // not contain "loopback" in any case, and disabling unticks all rows. A single
            // checkbox click reads its new state and asks for confirmation only when enabling a
            // loopback adapter. Cancelling restores the checkbox, and confirming sends the change.
            @__w.Write("',\n                    enabled: enabled\n                },\n                function(data) {\n                    data = JSON.parse(data);\n                    if (data.Error) {\n                        CustomAlert(data.Emsg, 'Error', 'error');\n                    } else {\n                        if (enabled === '1') {\n                            $.each($('.scanServerInterfacesTable tbody tr .interfaceDescription'),\n                                function(i, val) {\n                                    if (val.innerText.toLowerCase().indexOf(\"loopback\") < 0) {\n                                        $(val).siblings().find(\".enableInterface\").prop('checked', true);\n                                    }\n                                });\n                        } else {\n                            $('.scanServerInterfacesTable tbody tr .enableInterface').prop('checked', false);\n                        }\n                    }\n                });\n        });\n\n    $(document).on('click', '.enableInterface', function () {\n        var checkbox = $(this);\n        var enabled = $(this).prop('checked') ? '1' : '0';\n        var interfaceid = $(this).closest('tr').attr('data-interfaceid');\n        var description = $(this).closest('tr').find('td.interfaceDescription').text();\n\n        CustomConfirmdialog(enabled == 1 && description.toLowerCase().includes(\"loopback\") ? 'Are you sure you want to enable this loopback adapter for Asset Radar?' : '', function (data) {\n            if (!data) { // if the user did not click the confirm/ok button in the popup --> escape the function and don't make the call\n                $('.scanServerInterfacesTable tr[data-interfaceid=\"' + interfaceid + '\"] .enableInterface').prop('checked', enabled === 1);\n                return false;\n            } else {\n                enableInterface(interfaceid, enabled);\n            }\n        });\n    });\n\n    function enableInterface(interfaceid, enabled) {\n        $.post('");
            @__w.Write(LS.General.PathPrefix());
            // enableInterface sends one interface id with its '1' or '0' state and reports errors
            // only. The checkbox already shows the new state. The two action buttons post to their
            // own href instead of navigating. While a request is in flight, the other button is
            // greyed. An error re-enables it, and success swaps the clicked button for its
            // progress indicator. Choosing a mode item passes its rel straight to changeMode,
            // except mode '0', which first needs a Confirm/Cancel dialog.
            @__w.Write("Scanning/AssetRadar/AssetRadarActions.aspx',\n            {\n                action: 'enableassetradarinterface',\n                interfaceid: interfaceid,\n                enabled: enabled\n            },\n            function (data) {\n                data = JSON.parse(data);\n                if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n            });\n    }\n\n    $(document).on('click', '.btncheckcompatibility', function (e) {\n        e.preventDefault();\n        if (!$('.btninstalldriver').hasClass('disabled')) {\n            $('.btninstalldriver').addClass('disabled');\n        }\n        $.post($(this).attr('href'),\n            function (data) {\n                data = JSON.parse(data);\n                if (data.Error) {\n                    CustomAlert(data.Emsg, 'Error', 'error');\n                    $('.btninstalldriver').removeClass('disabled');\n                }\n                else {\n                    $('.btncheckingcompatibility').show();\n                    $('.btncheckcompatibility').hide();\n                }\n            });\n    });\n\n    $(document).on('click', '.btninstalldriver', function (e) {\n        e.preventDefault();\n        if (!$('.btncheckcompatibility').hasClass('disabled')) {\n            $('.btncheckcompatibility').addClass('disabled');\n        }\n        $.post($(this).attr('href'),\n            function (data) {\n                data = JSON.parse(data);\n                if (data.Error) {\n                    CustomAlert(data.Emsg, 'Error', 'error');\n                    $('.btncheckcompatibility').removeClass('disabled');\n                }\n                else {\n                    $('.btninstallingdriver').show();\n                    $('.btninstalldriver').hide();\n                }\n            });\n    });\n\n    $(document).on('click', '.enableDisableAssetRadarItem', function () {\n        var radarMode = $(this).attr('rel');\n        if (radarMode !== '0') changeMode(radarMode);\n        else {\n            CustomConfirmdialog($('#disableconfirmation').html(), function (data) {\n                if (data) {\n                    changeMode(radarMode);\n                }\n            }, 'Confirm|Cancel');\n        }\n    });\n\n    function changeMode(radarMode) {\n        var message = radarMode !== '0' && $('.scanServerInterfacesTable .enableInterface:checked').length === 0 ? 'No network interfaces enabled. Do you want to enable all non-loopback interfaces now?' : '';\n        $('#enableDisableAssetRadar').addClass('disabled');\n        CustomConfirmdialog(message, function (data) {\n            if (data && message !== '') {\n                $('.scanServerInterfacesTable tbody tr .interfaceDescription').filter(function () {\n                    return $(this).text().toLowerCase().indexOf(\"loopback\") < 0;\n                }).each(function () {\n                    $(this).siblings().find('.enableInterface').prop('checked', true);\n                });\n            }\n            $.post('");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Scanning/AssetRadar/AssetRadarActions.aspx',\n                {\n                    action: 'enableassetradar',\n                    servername: '");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(SingleServer.ServerName));
            // changeMode offers to enable all non-loopback interfaces only when switching to a
            // non-zero mode with no interface ticked. The dropdown stays disabled until the
            // response arrives. enableinterfaces is '1' only when that offer was shown and
            // accepted. For example, choosing mode '2' with nothing ticked and then confirming
            // ticks the non-loopback rows locally and sends enableinterfaces '1'.
            @__w.Write("',\n                    mode: radarMode,\n                    enableinterfaces: data && message !== '' ? '1' : '0'\n                },\n                function (data) {\n                    data = JSON.parse(data);\n                    if (data.Error) {\n                        CustomAlert(data.Emsg, 'Error', 'error');\n                    } else {\n                        $('#enableDisableAssetRadar > img').attr('src', '");
            @__w.Write(LS.General.PathPrefix());
            // On success the icon and label are set from radarMode using the same mapping as the
            // polling code. The dropdown is re-enabled whether or not the server reported an
            // error.
            @__w.Write("images/' + (radarMode === '0' ? 'red_cross' : (radarMode === '1' ? 'report' : 'block')) + '.png');\n                        $('#enableDisableAssetRadar > span').html((radarMode === '0' ? 'Disabled' : (radarMode === '1' ? 'Logging Only' : 'Enabled')) + '&nbsp;&#9662;');\n                    }\n                    $('#enableDisableAssetRadar').removeClass('disabled');\n                });\n        });\n    }\n</script>\n\n");
            // Runs InfoBlock.aspx with id assetRadarInfoBlock, the element the script shows and
            // hides. display is "1" only when the current mode is 0, so the block starts visible
            // only for a disabled radar.
            this.Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?type=" + 1.ToString() + "&id=assetRadarInfoBlock&display=" + (SingleServer.IsAssetRadarEnabled == 0 ? "1" : "0"));
            @__w.Write("\n\n<div style=\"overflow: hidden; width: 800px;\">\n    <a class=\"btn btncheckcompatibility");
            // The check button starts greyed when there is no feature licence, the service is
            // down, or a driver install is pending. The polling code rechecks the last two
            // conditions.
            @__w.Write(!Licence.HasAccessToFeatures() || !SingleServer.IsServiceRunning || SingleServer.InstallAssetRadarDriverNow ? " disabled" : "");
            @__w.Write("\" style=\"margin-right: 155px;");
            // The check button is hidden while a check is pending on a running service. The
            // checking indicator below uses the exact opposite condition, so one of the two is
            // visible at a time.
            @__w.Write(SingleServer.CheckAssetRadarCompatibilityNow && SingleServer.IsServiceRunning ? "display: none;" : "");
            @__w.Write("\"\n\t\thref=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Scanning/AssetRadar/AssetRadarActions.aspx?action=checkcompatibility&servername=");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(SingleServer.ServerName));
            @__w.Write("\">\n        <img src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/scannow.png\" width=\"10\" height=\"10\" align=\"absbottom\" style=\"padding-top: 2px;\"/>&nbsp;Perform Compatibility Check\n\t</a>\n    <a class=\"btn btncheckingcompatibility disabled\" ");
            // The checking indicator is shown only when the service is running and a check is
            // pending. For example, a pending check on a stopped service keeps it hidden and
            // leaves the check button visible.
            if (!SingleServer.IsServiceRunning || !SingleServer.CheckAssetRadarCompatibilityNow) {
                @__w.Write("style=\"display: none;\"");
            }
            @__w.Write("\n\t\thref=\"#\">\n\t\t<img class=\"loadingGif\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/loading.gif\" width=\"10\" height=\"10\" align=\"absbottom\" style=\"padding-top: 2px;\"/>&nbsp;Checking compatibility. This might take a few moments.\n\t</a>\n    <a class=\"btn btninstalldriver");
            // The install button starts greyed without a licence, with the service down, when no
            // compatibility check has ever recorded a time (AssetRadarCompatibleLastScanned is
            // null), or while a check is pending.
            @__w.Write(!Licence.HasAccessToFeatures() || !SingleServer.IsServiceRunning || !SingleServer.AssetRadarCompatibleLastScanned.HasValue || SingleServer.CheckAssetRadarCompatibilityNow ? " disabled" : "");
            @__w.Write("\" id=\"btninstalldriver\" ");
            // The install button is hidden only when the service is running and the server is
            // either already compatible or an install is pending. With the service down it stays
            // visible but greyed.
            if (SingleServer.IsAssetRadarCompatible || SingleServer.InstallAssetRadarDriverNow) {
                if (SingleServer.IsServiceRunning) {
                    @__w.Write("style=\"display: none;\"");
                }
            }
            @__w.Write("\n\t\thref=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Scanning/AssetRadar/AssetRadarActions.aspx?action=installdriver&servername=");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(SingleServer.ServerName));
            @__w.Write("\">\n        <img src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/scannow.png\" width=\"10\" height=\"10\" align=\"absbottom\" style=\"padding-top: 2px;\"/>&nbsp;Install Driver Automatically\n\t</a>\n    <a class=\"btn btninstallingdriver disabled\" ");
            // The installing indicator is shown only when an install is pending and the service is
            // running. This matches the client rule for btninstallingdriver.
            if (!SingleServer.InstallAssetRadarDriverNow || !SingleServer.IsServiceRunning) {
                @__w.Write("style=\"display: none;\"");
            }
            @__w.Write("\n\t\thref=\"#\">\n\t\t<img class=\"loadingGif\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            // The mode dropdown is the #enableDisableAssetRadar element that the script disables,
            // relabels and re-icons. Its disabled attribute starts set without a licence, with the
            // service down, or when the server is incompatible.
            @__w.Write("images/loading.gif\" width=\"10\" height=\"10\" align=\"absbottom\" style=\"padding-top: 2px;\"/>&nbsp;Installing driver. This might take a few moments.\n\t</a>\n</div>\n\n<div id=\"pnlEnableAssetRadar\" style=\"margin: 9px -3px;\">\n    <table>\n        <tr>\n            <td>\n                <div id=\"enableDisableAssetRadar\" class=\"btn unicodefont enableDisableAssetRadar\" style=\"z-index: 9; width:105px; height:14px; color: #0084B4;\" ");
            if (!Licence.HasAccessToFeatures() || !SingleServer.IsServiceRunning || !SingleServer.IsAssetRadarCompatible) {
                @__w.Write(" disabled=\"disabled\"");
            }
            @__w.Write(">\n                    <img alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/");
            // Server-side mapping of the mode: 2 is block, 1 is report, and any other value is
            // red_cross. The list items below carry rel values 2, 1 and 0, which changeMode sends
            // back as the new mode.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(SingleServer.IsAssetRadarEnabled == 2 ? "block" : SingleServer.IsAssetRadarEnabled == 1 ? "report" : "red_cross"));
            @__w.Write(".png\" width=\"\" height=\"14\" align=\"absbottom\">\n                    <span style=\"margin-left: 2px;\">");
            // The label uses the same order: 2 is Enabled, 1 is Logging Only, and anything else is
            // Disabled. It is encoded before being written inside the span.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(SingleServer.IsAssetRadarEnabled == 2 ? "Enabled" : SingleServer.IsAssetRadarEnabled == 1 ? "Logging Only" : "Disabled"));
            @__w.Write("&nbsp;&#9662;</span>\n                    <ul id=\"enableDisableAssetRadarList\" class=\"enableDisableAssetRadarList\" style=\"width: 220px; display: none;\">\n                        <li class=\"enableDisableAssetRadarItem\" rel=\"2\"><img alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/block.png\" width=\"14\" height=\"14\" align=\"absbottom\"><span>Enabled (with asset creation)</span></li>\n                        <li class=\"enableDisableAssetRadarItem\" rel=\"1\"><img alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/report.png\" width=\"14\" height=\"14\" align=\"absbottom\"><span>Logging Only (no asset creation)</span></li>\n                        <li class=\"enableDisableAssetRadarItem\" rel=\"0\"><img alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/red_cross.png\" width=\"14\" height=\"14\" align=\"absbottom\"><span>Disabled</span></li>\n                    </ul>\n                </div>\n            </td>\n            <td>\n                <img class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/unknown16.png\" width=\"14\" height=\"14\" rel=\"1The Asset Radar captures network traffic on all of your scanning server's network interfaces. Assets found within this traffic are added to Ralvorix, unless 'logging only' is selected.\" />\n            </td>\n        </tr>\n    </table>\n</div>\n<br class=\"clear\" />\n<div class=\"serverIsCompatible\" ");
            // The three status blocks split the state completely. Running and compatible shows the
            // compatible message. A stopped service shows the server-down message. Running but
            // incompatible shows the not-compatible message. Exactly one starts visible, and the
            // polling code keeps the same split.
            if (!SingleServer.IsServiceRunning || !SingleServer.IsAssetRadarCompatible) {
                @__w.Write("style=\"display: none;\"");
            }
            @__w.Write(">\n\t<span style=\"color: light-dark(#008000, var(--global-green-50));\"><img alt=\"\" class=\"compatibilityIcon\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/check-circle.png\" width=\"16\" height=\"16\" align=\"absbottom\"> Scanning server is compatible for Asset Radar.</span>\n</div>\n<div class=\"serverDownError\" ");
            if (SingleServer.IsServiceRunning) {
                @__w.Write("style=\"display: none;\"");
            }
            @__w.Write(">\n\t<span class=\"rred\"><img alt=\"\" class=\"compatibilityIcon\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/cross-circle.png\" width=\"16\" height=\"16\" align=\"absbottom\"> Scanserver down. Review <a href=\"https://www.vendor.example/knowledgebase/asset-radar\" target=\"_blank\">this</a> knowledge base article for troubleshooting tips.</span>\n</div>\n<div class=\"notCompatibleError\" ");
            if (!SingleServer.IsServiceRunning || SingleServer.IsAssetRadarCompatible) {
                @__w.Write("style=\"display: none;\"");
            }
            @__w.Write(">\n\t<div class=\"rred\"><img alt=\"\" class=\"compatibilityIcon\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/cross-circle.png\" width=\"16\" height=\"16\" align=\"absbottom\"> <span id=\"radarNotCompatible\" ");
            // Inside the not-compatible block, a recorded check time selects the "not compatible"
            // text. With no time recorded, the page instead asks for a compatibility check. The
            // client makes the same choice based on an empty last-scanned value.
            @__w.Write(!SingleServer.AssetRadarCompatibleLastScanned.HasValue ? "style=\"display: none;\"" : "");
            @__w.Write(">Scanning server not compatible with Asset Radar.</span><span id=\"radarNotChecked\" ");
            @__w.Write(SingleServer.AssetRadarCompatibleLastScanned.HasValue ? "style=\"display: none;\"" : "");
            @__w.Write(">Please verify existing drivers by performing the compatibility check.</span> <br/><span style=\"margin-left: 19px;\">Review <a href=\"https://www.vendor.example/knowledgebase/asset-radar\" target=\"_blank\">this</a> knowledge base article for troubleshooting tips.</span></div>\n</div>\n<div class=\"compatibilityLastScanned\" style=\"margin-left: 20px; color: ");
            // The last-check line is green only when the service is running and the server is
            // compatible, and red otherwise. The CSS light-dark() function picks the light or dark
            // shade from the browser's colour scheme.
            if (SingleServer.IsServiceRunning && SingleServer.IsAssetRadarCompatible) {
                @__w.Write("light-dark(#008000, var(--global-green-50))");
            } else {
                @__w.Write("light-dark(var(--global-red-100), var(--global-red-90))");
            }
            @__w.Write(";\">\n    ");
            if (SingleServer.AssetRadarCompatibleLastScanned.HasValue) {
                @__w.Write("\n        Last compatibility check: ");
                // The timestamp is formatted with the current user's date-time format string and
                // then HTML-encoded. Nothing is written when no check time exists.
                @__w.Write(System.Web.HttpUtility.HtmlEncode(SingleServer.AssetRadarCompatibleLastScanned.Value.ToString(LS.User.Current().DateTimeFormat)));
                @__w.Write("\n    ");
            }
            @__w.Write("\n</div>\n<br class=\"clear\"/>\n\n<div class=\"configblock\" ");
            // Without a feature licence the interfaces section is only shown greyed. Its click
            // handlers are still bound by the script.
            if (!Licence.HasAccessToFeatures()) {
                @__w.Write("style=\"color: #777777;\"");
            }
            @__w.Write(">\n    ");
            // Writes a config bar control titled "Network Interfaces" through the writer's object
            // overload, which writes the control's string form.
            @__w.Write(new LS.CustomControls.LsConfigBarControl() {Title = "Network Interfaces"});
            @__w.Write("\n    <div class=\"infoBlock\" style=\"margin-bottom: 0px;\">\n        <table>\n            <td>\n                <img style=\"width: 24px; height: 24px;\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/lightbulb_new.png\" alt=\"info\"/>\n            </td>\n            <td>\n                Select the network interface(s) you want to use for Asset Radar on this scanserver.\n\n            </td>\n        </table>\n    </div>\n    <br/>\n    <div id=\"enableDisableInterfacesBtn\" class=\"btn unicodefont\" style=\"z-index: 9; width:200px; height:14px; color: #0084B4;\" ");
            // The enable/disable-all dropdown carries the disabled attribute without a licence.
            // Its list items use rel 1 and 0, which the enableForAllInterfaces handler sends as
            // the enabled flag.
            if (!Licence.HasAccessToFeatures()) {
                @__w.Write("disabled=\"disabled\"");
            }
            @__w.Write(" data-cy=\"scanning-enabledisableinterfaces\">\n        <img alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/tick.png\" width=\"\" height=\"14\" align=\"absbottom\"> Enable/Disable All Interfaces&nbsp;&#9662;\n        <ul id=\"enableDisableInterfacesList\" style=\"width: 205px; display: none;\">\n            <li class=\"enableForAllInterfaces\" rel=\"1\"><img alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/tick.png\" width=\"14\" height=\"14\" align=\"absbottom\"><span>Enable All Interfaces</span></li>\n            <li class=\"enableForAllInterfaces\" rel=\"0\"><img alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/red_cross.png\" width=\"14\" height=\"14\" align=\"absbottom\"><span>Disable All Interfaces</span></li>\n        </ul>\n    </div>&nbsp;\n    <br class=\"clear\"/>\n    <br />\n    ");
            // Runs Interfaces.aspx for this server with singleserver=1, after the config bar and
            // the enable/disable-all dropdown.
            this.Server.Execute(LS.General.PathPrefix() + "Scanning/AssetRadar/Interfaces.aspx?singleserver=1&servername=" + SingleServer.ServerName);
            @__w.Write("\n</div>\n");
        }
        
        /// <summary>
        /// Runs before the control tree exists. The base initialization runs first, then the render
        /// delegate is installed, then the static dependencies are attached, and finally request
        /// validation is switched on.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Reads the static list that the constructor filled. Construction always comes before
            // this call, so the list is set by then.
            this.AddWrappedFileDependencies(global::ASP.scanning_assetradar_singleserver_aspx.@__fileDependencies);
            // Turns on request validation, so later reads of form, query string or cookie values
            // are checked for potentially dangerous markup.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        ///Auto-generated method. 
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed constant instead of computing a hash from the page.
            return -1842912768;
        }
        
        /// <summary>
        ///Auto-generated method. 
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Hands the request to the base page. The base runs the page lifecycle, which calls
            // FrameworkInitialize and ends with rendering through the registered delegate.
            base.ProcessRequest(context);
        }
    }
}
