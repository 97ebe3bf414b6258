<%@ Page ValidateRequest="false" Title="" Language="C#" MasterPageFile="~/Configuration/Config.master" AutoEventWireup="true" ResponseEncoding="utf-8"
    EnableViewState="false" EnableEventValidation="false" CodeFile="Default.aspx.cs" Inherits="Configuration_Serveroptions_Default" Trace="false" %>
<%@ Import Namespace="System.Linq" %>
<%@ Import Namespace="LS" %>
<%@ Import Namespace="LS.CustomControls" %>
<%@ Import Namespace="LS.Enums" %>
<%@ Import Namespace="LS.Models.Warranty" %>
<%@ Import Namespace="Ralvorix.FeatureToggles" %>

<asp:Content ID="Content1" ContentPlaceHolderID="HeadContent" runat="Server">
    <title>Server Options | Configuration</title>
    <style type="text/css">
        <%if (MigrateToNetworkDiscovery) {%>
            #disableAssetRecognition, #enableAssetRecognition, #disableWarrantyScanning, #enableWarrantyScanning, .warrantyAction {
                pointer-events: none; 
            }
        <%}%>
        input:disabled, input:disabled + label {
            color: light-dark(var(--global-neutral-60), var(--global-neutral-70));
        }
    </style>
    <script type="text/javascript">

        var server = "<%=HttpUtility.HtmlEncode(ServerName)%>";
        var firstLoad = true;
        var sourceCheckboxId = "";
        var serverCount = "<%=HttpUtility.HtmlEncode(Servers.Count)%>";

        $(document).ready(function () {
            HideLoading();
            $("#configcont").css("margin-top", (parseInt($("#selectserverd").height()) - 20) + 'px');

            //set menu act
            $("#navigationLeft a#serveroptions").addClass("active");
            $("#serveroptionstblleft a").filter(function () {
                return $(this).text().indexOf(server) >= 0;
            }).first().addClass("active");

            $("#MainContent_MainContent_proxyPassword").prop("value", "*****");
            $("#MainContent_MainContent_proxyPassword").on("focus", function (event) {
                this.value = "";
            });

            checkOrcheckboxes();

            <% if (!MigrateToNetworkDiscovery)
 { %>
                chkScanLogBoxes();
                CheckDisabledADOptions();
                CheckDisabledRenameDetection();
                <% if (FeatureTogglesProvider.IsMsGraphAzureAdScanningEnabled)
                { %>
                     CheckDisabledAzureAdOptions();
                <% } %>
            <%}%>

            var form = $("#<%=Page.Form.ClientID%>");
            form.validate({ errorLabelContainer: "#FrmValError" });

            $(document).on('change', '#<%=Page.Form.ClientID%> input', function (eventObject) {
                if ($(this).parent().hasClass("OR") || $(this).prop("id") == "MainContent_MainContent_DELCOMP") {
                    var id = eventObject.target.id;
                    if ($("#" + id).prop("checked") && (id.indexOf("RM") != -1 || id.indexOf("DEL") != -1 || id.indexOf("EVUptime") != -1
                        || id == "MainContent_MainContent_RemoveNotFoundAzureAdDevices" || id == "MainContent_MainContent_RemoveDisabledAzureAdDevices")) {

                        sourceCheckboxId = id;
                        var text = "Are you sure you want to set this value to remove?";
                        if ($(this).prop("id") == "MainContent_MainContent_DELCOMP") text = "Are you sure you want to set this value to 'Permanently delete'?";

                        CustomConfirmdialog(text, function (data) {
                            if (data) {
                                checkOrcheckboxes();
                                if (sourceCheckboxId === "MainContent_MainContent_RMDICOMP") CheckDisabledADOptions();
                                <% if (FeatureTogglesProvider.IsMsGraphAzureAdScanningEnabled) {%>
                                    if (sourceCheckboxId === "MainContent_MainContent_RemoveDisabledAzureAdDevices") CheckDisabledAzureAdOptions();
                                <%}%>
                                postform();
                            }
                            else {
                                $("#" + id).prop("checked", false);
                            }
                            sourceCheckboxId = "";
                        });

                    } else {
                        checkOrcheckboxes();
                        if ($(this).prop("id") === "MainContent_MainContent_RMDICOMP" || $(this).prop("id") === "MainContent_MainContent_SADDCOMP") {
                            CheckDisabledADOptions();
                        }
                        <% if (FeatureTogglesProvider.IsMsGraphAzureAdScanningEnabled) {%>
                            if ($(this).prop("id") === "MainContent_MainContent_RemoveDisabledAzureAdDevices" || $(this).prop("id") === "MainContent_MainContent_ScanDisabledAzureAdDevices") {
                                CheckDisabledAzureAdOptions();
                            }
                        <%}%>

                        postform();
                    }
                } else if ($(this).prop("id") == "MainContent_MainContent_enableProxyAuth" || $(this).prop("id") == "MainContent_MainContent_enableProxy" || $(this).prop("id") == "MainContent_MainContent_NonActiveAssetRadarComp" || $(this).prop("id") == "MainContent_MainContent_DelAssetRadarComp"
                        || $(this).prop("id") == "MainContent_MainContent_MAKEACTIVE" || $(this).prop("id") == "MainContent_MainContent_MAKEACTIVEINDIRECT") {
                    checkOrcheckboxes();
                    postform();
                } else if ($(this).prop("id") == "MainContent_MainContent_KEEPSCANLOGS" || $(this).prop("id") == "MainContent_MainContent_DELETESCANLOGS") {
                    chkScanLogBoxes();
                    postform();
                }
                else if ($(this).prop("id") === "MainContent_MainContent_renamedComputerDetection") {
                    CheckDisabledRenameDetection();
                    postform();
                } else {
                    if ((($(this).prop("id") == "MainContent_MainContent_IPscanThreads" || $(this).prop("id") == "MainContent_MainContent_ConcurrentThreads" || $(this).prop("id") == "MainContent_MainContent_MaxDeploymentThreads") && parseInt($(this).val()) < 1 || $(this).val() == "")) {
                        postform();
                    }
                    else if ($(this).prop("id") == "MainContent_MainContent_Listenport" && (parseInt($(this).val()) < 1 || parseInt($(this).val()) > 65535) || $(this).val() == "") {
                        $(this).val(9524);
                        CustomAlert('The listen port is a number between 1 and 65535.', 'Error', 'error');
                        postform();
                    }
                    else if ($(this).prop("id") == "MainContent_MainContent_RMDICOMP"
                        || $(this).prop("id") == "MainContent_MainContent_SADDCOMP"
                        || $(this).prop('id') == "MainContent_MainContent_SADDUSER"
                        || $(this).prop('id') == "MainContent_MainContent_RMDIUSER") {
                        CheckDisabledADOptions();
                        postform();
                    }
                    else if (<%=HttpUtility.HtmlEncode(FeatureTogglesProvider.IsMsGraphAzureAdScanningEnabled.ToString().ToLower())%>
                        && $(this).prop("id") == "MainContent_MainContent_RemoveDisabledAzureAdDevices"
                        || $(this).prop("id") == "MainContent_MainContent_ScanDisabledAzureAdDevices"
                        || $(this).prop('id') == "MainContent_MainContent_ScanDisabledAzureAdUsers"
                        || $(this).prop('id') == "MainContent_MainContent_RemoveDisabledAzureAdUsers") {

                        CheckDisabledAzureAdOptions();
                        postform();

                    }
                    else if ($(this).prop("id") == "MainContent_MainContent_NumberOfDevicesToSetInterfaceAsUplink") {
                        postform();
                    }
                    else postform();
                }
            });

            function postform() {
                setTimeout(effectivePost, 500);
            }

            function effectivePost() {
                form = $("#<%=Page.Form.ClientID%>");
                form.validate({ errorLabelContainer: "#FrmValError" });
                var isValid = form.valid();
                if (isValid) {// Save Dialog
                    setChksm();
                    var postParams = $("#<%=Page.Form.ClientID%>").serialize();
                    $.post("<%=LS.General.PathPrefix()%>Configuration/ServerOptions/Default.aspx?server=" + server, postParams)
                        .fail(function (data) { CustomAlert(data.responseText, "Error", "error"); })
                        .done(function () {
                            $("#MainContent_MainContent_proxyPassword").prop("value", "*****");
                            $.post("<%=LS.General.PathPrefix()%>Configuration/ServerOptions/ServerOptionsActions.aspx?action=testproxypasshash&servername=" + server, function (data2) {
                                data2 = JSON.parse(data2);
                                if (data2.Error) {
                                    CustomAlert(data2.Emsg, "Error", "error");
                                } else {
                                    if (data2.Emsg == "1") $('#proxyhashtd').html('');
                                    else $('#proxyhashtd').html('<span class="rred">Proxy server password and website hashes don\'t match<\/span>');
                                }
                            });
                        });
                } else {
                    return false;
                }
            }

            $(".delserver").on("click", function (event) {
                event.preventDefault();
                var element = this;
                var arrayOfErrors = new Array();
                if ($('#disableWarrantyScanning').parent().css('display') !== 'none') {
                    arrayOfErrors.push('<li><a id="gotowarranty" href="#gotoWarrantyTracking">Warranty tracking</a></li>');
                }
                if ($('#disableAssetRecognition').parent().css('display') !== 'none') {
                    arrayOfErrors.push('<li><a id="gotoassetrecognition" href="#gotoAssetRecognition"><%=HttpUtility.HtmlEncode("Credential-free Device Recognition")%></a></li>');
                }
                if (arrayOfErrors.length === 0) {
                    CustomConfirmdialog("Are you sure you want to delete this scan server?",
                        function(data) {
                            if (data) {
                                $.post(element.href,
                                    function(data) {
                                        data = JSON.parse(data);
                                        if (data.Error) {
                                            CustomAlert(data.Emsg, 'Error', 'error');
                                        }
                                        else window.location = "<%=LS.General.PathPrefix()%>Configuration/ServerOptions/";
                                    }).fail(function(data) {
                                    CustomAlert("An error occurred while removing the scan server from the database", "Error", "error");
                                });
                            }
                        });
                } else {
                    CustomAlert('This server is currently used for <ul>'+arrayOfErrors.join('')+'</ul>');
                }
            });

            $(document).on('click', '#gotoassetrecognition', function () {
                $('#DialogLoader2').parent().find('.ui-dialog-buttonset button:first-child').trigger('click');
                $('#disableAssetRecognition').effect('highlight', 2000);
            });

            $(document).on('click', '#gotowarranty', function () {
                $('#DialogLoader2').parent().find('.ui-dialog-buttonset button:first-child').trigger('click');
                $('#disableWarrantyScanning').effect('highlight', 2000);
            });

            $(".POST").on("click", function (event) {
                event.preventDefault();
                var dit = this;

                //show loading
                ShowLoading();
                $.post(dit.href, function (data) {
                    HideLoading(); //hideloading
                    CustomAlert(dit.rel, "Rescan added to queue!", "info");
                }).fail(function (data) {
                    HideLoading(); //hideloading
                    CustomAlert(data.responseText, "Error while saving!", "error");
                });
            });
        });

        function htmlEncode(str) {
            return String(str)
                .replace(/&/g, '&amp;')
                .replace(/"/g, '&quot;')
                .replace(/'/g, '&#39;')
                .replace(/</g, '&lt;')
                .replace(/>/g, '&gt;');
        }
        function ShowLoading() {
            $("#loadingDialog").show();
            $("#loadingDialog2").show();
        }
        function HideLoading() {
            $("#loadingDialog").hide();
            $("#loadingDialog2").hide();
        }
        function CheckDisabledADOptions() {
            <% if (!BlockInOnPrem.HasFlag(BlockInOnPrem.ComputerADScanning)) { %>
                $("#MainContent_MainContent_RMDICOMP").prop("checked") ? disableSADDCOMP() : enableSADDCOMP();
                $("#MainContent_MainContent_SADDCOMP").prop("checked") ? disableRMDICOMP() : enableRMDICOMP();
            <%}%>
            <% if (!BlockInOnPrem.HasFlag(BlockInOnPrem.UserADScanning)) {%>
                $("#MainContent_MainContent_RMDIUSER").prop("checked") ? disableSADDUSER() : enableSADDUSER();
                $("#MainContent_MainContent_SADDUSER").prop("checked") ? disableRMDIUSER() : enableRMDIUSER();
            <%}%>
            window.firstLoad = false;
        }
        function disableSADDUSER() {
            $('#MainContent_MainContent_SADDUSER').prop('disabled', true);
        }

        function enableSADDUSER() {
            $('#MainContent_MainContent_SADDUSER').prop('disabled', false);
        }

        function disableRMDIUSER() {
            $('#MainContent_MainContent_RMDIUSER').prop('disabled', true);
        }

        function enableRMDIUSER() {
            $('#MainContent_MainContent_RMDIUSER').prop('disabled', false);
        }

        function CheckDisabledAzureAdOptions() {
            $("#MainContent_MainContent_RemoveDisabledAzureAdDevices").prop("checked") ? disableScanDisabledAzureAdDevices() : enableScanDisabledAzureAdDevices();
            $("#MainContent_MainContent_ScanDisabledAzureAdDevices").prop("checked") ? disableRemoveDisabledAzureAdDevices() : enableRemoveDisabledAzureAdDevices();
            <% if (!BlockInOnPrem.HasFlag(BlockInOnPrem.UserADScanning)) {%>
                $("#MainContent_MainContent_RemoveDisabledAzureAdUsers").prop("checked") ? disableScanDisabledAzureAdUsers() : enableScanDisabledAzureAdUsers();
                $("#MainContent_MainContent_ScanDisabledAzureAdUsers").prop("checked") ? disableRemoveDisabledAzureAdUsers() : enableRemoveDisabledAzureAdUsers();
            <%}%>
            window.firstLoad = false;
        }

        function disableScanDisabledAzureAdUsers() {
            $('#MainContent_MainContent_ScanDisabledAzureAdUsers').prop('disabled', true);
        }
        function enableScanDisabledAzureAdUsers() {
            $('#MainContent_MainContent_ScanDisabledAzureAdUsers').prop('disabled', false);
        }

        function disableRemoveDisabledAzureAdUsers() {
            $('#MainContent_MainContent_RemoveDisabledAzureAdUsers').prop('disabled', true);
        }
        function enableRemoveDisabledAzureAdUsers() {
            $('#MainContent_MainContent_RemoveDisabledAzureAdUsers').prop('disabled', false);
        }

        function disableScanDisabledAzureAdDevices() {
            if ($('#MainContent_MainContent_ScanDisabledAzureAdDevices').prop('checked')) {
                $('#MainContent_MainContent_ScanDisabledAzureAdDevices').click();
            }

            $('#MainContent_MainContent_ScanDisabledAzureAdDevices').prop('disabled', true);
        }

        function enableScanDisabledAzureAdDevices() {
            if (!$('#MainContent_MainContent_SetDisabledAzureAdDevicesToNonActive').prop('checked')) {
                $('#MainContent_MainContent_ScanDisabledAzureAdDevices').prop('disabled', false);
            }
        }

        function disableRemoveDisabledAzureAdDevices() {
            if ($('#MainContent_MainContent_RemoveDisabledAzureAdDevices').prop('checked')) {
                $('#MainContent_MainContent_RemoveDisabledAzureAdDevices').click();
            }

            $('#MainContent_MainContent_RemoveDisabledAzureAdDevices').prop('disabled', true);
        }

        function enableRemoveDisabledAzureAdDevices() {
            if (!$('#MainContent_MainContent_SetDisabledAzureAdDevicesToNonActive').prop('checked')) {
                $('#MainContent_MainContent_RemoveDisabledAzureAdDevices').prop('disabled', false);
            }
        }

        function CheckDisabledRenameDetection() {
            if (!$('#MainContent_MainContent_renamedComputerDetection').prop('checked')) {
                $('#MainContent_MainContent_renamedComputerDetectionWithoutMac').prop('checked', false).prop('disabled', true);
            }
            else {
                $('#MainContent_MainContent_renamedComputerDetectionWithoutMac').prop('disabled', false);
            }
        }

        function checkOrcheckboxes() {
            <% if (!MigrateToNetworkDiscovery)
 { %>
                <% if (!BlockInOnPrem.HasFlag(BlockInOnPrem.ComputerADScanning)) { %>
                    $("#MainContent_MainContent_RMADCOMP").prop("checked") ? $("#MainContent_MainContent_NAADCOMP").prop('disabled', true) : $("#MainContent_MainContent_NAADCOMP").prop('disabled', false);
                    $("#MainContent_MainContent_NAADCOMP").prop("checked") ? $("#MainContent_MainContent_RMADCOMP").prop('disabled', true) : $("#MainContent_MainContent_RMADCOMP").prop('disabled', false);

                    $("#MainContent_MainContent_RMDICOMP").prop("checked") ? $("#MainContent_MainContent_NADICOMP").prop('disabled', true) : $("#MainContent_MainContent_NADICOMP").prop('disabled', false);
                    $("#MainContent_MainContent_NADICOMP").prop("checked") ? $("#MainContent_MainContent_RMDICOMP").prop('disabled', true) : ($("#MainContent_MainContent_SADDCOMP").prop("checked") ? $("#MainContent_MainContent_RMDICOMP").prop('disabled', true) : $("#MainContent_MainContent_RMDICOMP").prop('disabled', false));

                    if ($("#MainContent_MainContent_DelAssetRadarComp").prop("checked")) {
                        $("#MainContent_MainContent_DelAssetRadarCompUnknownOnly").prop('disabled', true);
                        $("#MainContent_MainContent_DelAssetRadarCompUnknownOnly").prop('checked', false);
                    }
                    else $("#MainContent_MainContent_DelAssetRadarCompUnknownOnly").prop('disabled', false);

                    if ($("#MainContent_MainContent_NonActiveAssetRadarComp").prop("checked")) {
                        $("#MainContent_MainContent_NonActiveAssetRadarCompUnknownOnly").prop('disabled', true);
                        $("#MainContent_MainContent_NonActiveAssetRadarCompUnknownOnly").prop('checked', false);
                    }
                    else $("#MainContent_MainContent_NonActiveAssetRadarCompUnknownOnly").prop('disabled', false);

                    if ($("#MainContent_MainContent_MAKEACTIVE").prop("checked")) {
                        $("#MainContent_MainContent_MAKEACTIVEINDIRECT").prop('disabled', false);
                    }
                    else {
                        $("#MainContent_MainContent_MAKEACTIVEINDIRECT").prop('disabled', true);
                        $("#MainContent_MainContent_MAKEACTIVEINDIRECT").prop('checked', false);
                    }
                <%}%>

                <% if (FeatureTogglesProvider.IsMsGraphAzureAdScanningEnabled) {%>
                    $("#MainContent_MainContent_RemoveNotFoundAzureAdDevices").prop("checked")
                        ? $("#MainContent_MainContent_SetNotFoundAzureAdDevicesToNonActive").prop('disabled', true)
                        : $("#MainContent_MainContent_SetNotFoundAzureAdDevicesToNonActive").prop('disabled', false);

                    $("#MainContent_MainContent_SetNotFoundAzureAdDevicesToNonActive").prop("checked")
                        ? $("#MainContent_MainContent_RemoveNotFoundAzureAdDevices").prop('disabled', true)
                        : $("#MainContent_MainContent_RemoveNotFoundAzureAdDevices").prop('disabled', false);

                    $("#MainContent_MainContent_RemoveDisabledAzureAdDevices").prop("checked")
                        ? $("#MainContent_MainContent_SetDisabledAzureAdDevicesToNonActive").prop('disabled', true)
                        : $("#MainContent_MainContent_SetDisabledAzureAdDevicesToNonActive").prop('disabled', false);

                    $("#MainContent_MainContent_SetDisabledAzureAdDevicesToNonActive").prop("checked")
                        ? $("#MainContent_MainContent_RemoveDisabledAzureAdDevices").prop('disabled', true)
                        : ($("#MainContent_MainContent_ScanDisabledAzureAdDevices").prop("checked")
                            ? $("#MainContent_MainContent_RemoveDisabledAzureAdDevices").prop('disabled', true)
                            : $("#MainContent_MainContent_RemoveDisabledAzureAdDevices").prop('disabled', false));
                <%}%>
            <%}%>

            if($('#MainContent_MainContent_enableProxy').prop('checked')) {
                $("#MainContent_MainContent_enableProxyAuth").prop('disabled', false);
            }
            else {
                $("#MainContent_MainContent_enableProxyAuth").prop('checked', false);
                $("#MainContent_MainContent_enableProxyAuth").prop('disabled', true);
            }

            if ($("#MainContent_MainContent_enableProxyAuth").prop("checked") ) {
                $("#MainContent_MainContent_proxyLogin").prop('disabled', false);
                $("#MainContent_MainContent_proxyPassword").prop('disabled', false);
                $("#MainContent_MainContent_proxyDomain").prop('disabled', false);
            } else {
                $("#MainContent_MainContent_proxyLogin").prop('disabled', true);
                $("#MainContent_MainContent_proxyPassword").prop('disabled', true);
                $("#MainContent_MainContent_proxyDomain").prop('disabled', true);
                //remove required css
                $("#MainContent_MainContent_proxyLogin").removeClass('verror');
                $("#MainContent_MainContent_proxyPassword").removeClass('verror');
                $("#MainContent_MainContent_proxyDomain").removeClass('verror');
            }

            if ($("#MainContent_MainContent_enableProxy").prop("checked")) {
                $("#MainContent_MainContent_proxyName").prop('disabled', false);
                $("#MainContent_MainContent_proxyPort").prop('disabled', false);
                $("#MainContent_MainContent_ProxyTimeout").prop('disabled', false);
            } else {
                $("#MainContent_MainContent_proxyName").prop('disabled', true);
                $("#MainContent_MainContent_proxyPort").prop('disabled', true);
                $("#MainContent_MainContent_ProxyTimeout").prop('disabled', true);

                $("#MainContent_MainContent_proxyName").removeClass('verror');
                $("#MainContent_MainContent_proxyPort").removeClass('verror');
                $("#MainContent_MainContent_ProxyTimeout").removeClass('verror');
            }
        }

        function chkScanLogBoxes() {
            var checkbox = $("#MainContent_MainContent_KEEPSCANLOGS");
            var deleteChkBox = $("#MainContent_MainContent_DELETESCANLOGS");
            var deleteDaysBox = $("#MainContent_MainContent_KEEPSCANLOGSDAYS");

            if (checkbox.prop("checked")) {
                deleteChkBox.prop('disabled', false);
                deleteDaysBox.prop('disabled', false);
            } else {
                deleteChkBox.prop('disabled', true);
                deleteChkBox.prop('checked', false);
                deleteDaysBox.prop('disabled', true);

                deleteDaysBox.removeClass('verror');
            }

            if (deleteChkBox.prop("checked")) {
                deleteDaysBox.prop('disabled', false);
            } else {
                deleteDaysBox.prop('disabled', true);
                deleteDaysBox.removeClass('verror');
            }
        }

        function setChksm() {
            $('#chkr').val('<%=System.IO.Path.GetRandomFileName()%>');
            var chksm = $('#chkr').val();
            var chksm2 = '';
            for (var j = 0; j < chksm.length; j++) {
                chksm2 += chksm.charCodeAt(j);
            }
            $('#chksm').val(((chksm2 / 15) + "").replace('.', '').replace(',', '').substring(0, 10));
        }

        function disableSADDCOMP() {
            if ($('#MainContent_MainContent_SADDCOMP').prop('checked')) {
                $('#MainContent_MainContent_SADDCOMP').click();
            }

            $('#MainContent_MainContent_SADDCOMP').prop('disabled', true);
        }

        function enableSADDCOMP() {
            if (!$('#MainContent_MainContent_NADICOMP').prop('checked')) {
                $('#MainContent_MainContent_SADDCOMP').prop('disabled', false);
            }
        }

        function disableRMDICOMP() {
            if ($('#MainContent_MainContent_RMDICOMP').prop('checked')) {
                $('#MainContent_MainContent_RMDICOMP').click();
            }

            $('#MainContent_MainContent_RMDICOMP').prop('disabled', true);
        }

        function enableRMDICOMP() {
            if (!$('#MainContent_MainContent_NADICOMP').prop('checked')) {
                $('#MainContent_MainContent_RMDICOMP').prop('disabled', false);
            }
        }

        $(document).on('click', '#disableAssetRecognition', function (e) {
            e.preventDefault();
            CustomConfirmdialog('Are you sure you want to disable <%=HttpUtility.HtmlEncode("Credential-free Device Recognition")%>?', function (data) {
                if (data) {
                    $.post('<%=LS.General.PathPrefix()%>Prerequisites/PrerequisitesCheck.aspx', { type: '<%=HttpUtility.HtmlEncode((int) RemoteExecutionPrereqsPageType.EnableOrDisableAssetRecognitionPerformerServer)%>', servername: '<%=HttpUtility.UrlEncode(ServerName)%>', action: 'disable' }, function (data) {
                        data = JSON.parse(data);
                        if (data.Error) {
                            CustomAlert(data.Emsg, 'Error', 'error');
                        }
                        else {
                            $('#disableAssetRecognition').parent().hide();
                            $('#enableAssetRecognition').parent().show();
                            $('#currentRecognitionPerformer').remove();
                        }
                    });
                }
                else return false;
            });
        });
        $(document).on('click', '#enableAssetRecognition', function (e) {
            e.preventDefault();
            StandardDialog('<%=LS.General.PathPrefix()%>Prerequisites/PrerequisitesCheck.aspx?action=checkprerequisites&servername=<%=HttpUtility.UrlEncode(ServerName)%>&type=<%=HttpUtility.HtmlEncode((int) RemoteExecutionPrereqsPageType.EnableOrDisableAssetRecognitionPerformerServer)%>', 'Enable <%=HttpUtility.HtmlEncode("Credential-free Device Recognition")%> on <%=HttpUtility.HtmlEncode(ServerName)%>', function (data) {
                data = JSON.parse(data);
                if (data.Error) {
                    CustomAlert(data.Emsg, 'Error', 'error');
                    return false;
                } else {
                    $('#disableAssetRecognition').parent().show();
                    $('#enableAssetRecognition').parent().hide();
                    $('#currentRecognitionPerformer').remove();
                }
            });
        });

        $(document).on('click', '#disableWarrantyScanning', function (e) {
            e.preventDefault();
            CustomConfirmdialog('Are you sure you want to disable warranty tracking?', function (data) {
                if (data) {
                    $.post('<%=LS.General.PathPrefix()%>configuration/ServerOptions/ServerOptionsActions.aspx?action=disablewarrantyscanning', {servername: '<%=HttpUtility.UrlEncode(ServerName)%>'}, function (data) {
                        data = JSON.parse(data);
                        if (data.Error) {
                            CustomAlert(data.Emsg, 'Error', 'error');
                        }
                        else {
                            $('#disableWarrantyScanning').parent().hide();
                            $('#enableWarrantyScanning').parent().show();
                            $('.warrantyAction').attr('disabled', 'disabled');
                            $('#currentWarrantyTracker').remove();
                        }
                    });
                }
                else return false;
            });
        });

        $(document).on('click', '#enableWarrantyScanning', function (e) {
            e.preventDefault();
            StandardDialog('<%=LS.General.PathPrefix()%>configuration/ServerOptions/ServerOptionsActions.aspx?action=checkwarrantyprerequisites&servername=<%=HttpUtility.UrlEncode(ServerName)%>', 'Enable warranty tracking on <%=HttpUtility.HtmlEncode(ServerName)%>', function (data) {
                data = JSON.parse(data);
                if (data.Error) {
                    CustomAlert(data.Emsg, 'Error', 'error');
                    return false;
                } else {
                    $('#disableWarrantyScanning').parent().show();
                    $('#enableWarrantyScanning').parent().hide();
                    $('.warrantyAction').removeAttr('disabled');
                    $('#currentWarrantyTracker').remove();
                }
            });
        });

        $(document).on('click', '.editWarrantyKeys', function (e) {
            e.preventDefault();
            let warrantyTr = $(this).closest('tr');
            StandardDialog('<%=LS.General.PathPrefix() %>configuration/ServerOptions/ServerOptionsActions.aspx?action=editwarrantykeys&id=' + warrantyTr.attr('data-id'), 'Edit warranty API key', function (data) {
                data = JSON.parse(data);
                if (data.Error) {
                    CustomAlert(data.Emsg, 'Error', 'error');
                    return false;
                } else {
                    warrantyTr.find('td[axis="Key"]').text('*****');
                    warrantyTr.find('td[axis="Secret"]').text('*****');
                }
            });
        });

        $(document).on('click', '.clearWarrantyKeys', function (e) {
            e.preventDefault();
            let warrantyTr = $(this).closest('tr');
            CustomConfirmdialog('Are you sure you want to remove the API key and secret for ' + warrantyTr.find('td[axis="Type"]').text() + '?', function (data) {
                if (data) {
                    $.post('<%=LS.General.PathPrefix() %>configuration/ServerOptions/ServerOptionsActions.aspx?action=clearwarrantykeys&id=' + warrantyTr.attr('data-id'), function (data) {
                        data = JSON.parse(data);
                        if (data.Error) CustomAlert(data.Emsg, "Error", "error");
                        else {
                            warrantyTr.find('td[axis="Key"]').text('');
                            warrantyTr.find('td[axis="Secret"]').text('');
                        }
                    });
                }
                else return false;
            });
        });
    </script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="Server">
    <div id='loadingDialog' class='ui-widget-overlay' style='position:fixed;text-align: center; width: 100%; height: 100%; z-index: 1001;'></div>
<div id='loadingDialog2' style='padding: 5px;border: 1px solid black; background-color: white;color: black; font-size: 20px;position:fixed;top:50%;left:40%; z-index: 1009;'><img class="loadingGif" style='float:left;margin-right:5px;' src='<%=LS.General.PathPrefix()%>images/loading.gif' /><div style='float:left;'>Processing ...</div></div>

    <% if (Servers.Count > 1)
        { %>
        <div class="scanningblock" style="width: 100%; padding-right: 0;">
            <div id="SelectServerTab" style="margin-left: -9px; margin-top: 0px;width:100%">
                <div class="menubar" id="MainContent_Div1">
                    <div id="menuheader">
                        <div>
                            <%=new LsTabsControl
                                        {
                                            ID = "selectserverd",
                                            Selected = ServerName,
                                            CustomStyle = "float: left;",
                                            DeleteClass = "delserver",
                                            Names = Servers.Select(x => x.ServerName).ToList(),
                                            Links = Servers.Select(x => General.PathPrefix() + "configuration/ServerOptions/Default.aspx?server=" + HttpUtility.UrlEncode(x.ServerName)).ToList(),
                                            DeleteLinks = Servers.Select(x => General.PathPrefix() + "Scanning/ScanningMethods/ScanningServerActions.aspx?action=delserver&server=" + HttpUtility.UrlEncode(x.ServerName)).ToList(),
                                            Icons = new List<string>() { "server.png" }
                                        }%>
                        </div>
                        <div class="clearall">
                        </div>
                    </div>
                </div>
            </div>
        </div>
        <br class="clear" />
        <br />
    <% } %>

    <% Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + (int)LS.Models.InfoBlocks.InfoBlockType.OpMsg + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.CleanupActions.InfoBlockId); %>
        <div class="config" id="configcont">
            <%=new LsConfigBarControl {Title="Asset Cleanup Options", OnlineHelp="https://help.vendor.example/maintenance/performing-automated-database-cleanups", Top = true}%>
            <% if (BlockInOnPrem.HasFlag(BlockInOnPrem.CleanAssetsInDatabase)) { %>
                <% Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + (int)LS.Models.InfoBlocks.InfoBlockType.OpMsg + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.AssetCleanupInCloud.InfoBlockId); %>
            <% } %>
        <h3 <%if (BlockInOnPrem.HasFlag(BlockInOnPrem.CleanAssetsInDatabase)) { %>style="margin-top: 0px;"<%} %>>General</h3>
        <asp:CheckBox ID="MAKEACTIVE" runat="server" Text="Automatically make non-active assets active when they are rescanned." />
        <br class="clear" />
        <asp:CheckBox CssClass="OR" ID="MAKEACTIVEINDIRECT" runat="server" Text="Automatically make non-active assets active when they are rescanned with an indirect scan." />
        <br class="clear" />
        </div>
        <asp:CheckBox ID="NACOMP" runat="server" Text="Set assets to non-active if not seen in the last" data-cy="server-options-nacomp" />
        <asp:TextBox ID="NACOMPDAYS" runat="server" CssClass="digits required stylish" Style="width: 50px;" data-cy="server-options-nacomp-days" />
        <label>
            days.</label>
        <br class="clear" />
        <asp:CheckBox ID="DELCOMP" runat="server" Text="Permanently delete assets not seen in the last" />
        <asp:TextBox ID="DELCOMPDAYS" runat="server" CssClass="digits required stylish" Style="width: 50px;" />
        <label>
            days.</label>
        <br class="clear" />

        <h3>Asset Radar</h3>
        <asp:CheckBox ID="NonActiveAssetRadarComp" runat="server" Text="Set Asset Radar assets to non-active if not seen in the last" data-cy="server-options-nonactiveassetradarcomp" />
        <asp:TextBox ID="NonActiveAssetRadarCompDays" runat="server" CssClass="digits required stylish" Style="width: 50px;" data-cy="server-options-nonactiveassetradarcomp-days" /><label> days.</label>
        <img class="infoImageBalloon" style="cursor: help;" src="<%=LS.General.PathPrefix()%>images/unknown16.png" width="14" height="14" rel="1This option will set assets only discovered by Asset Radar (and by no other scanning) of any asset type to non-active" />
        <br class="clear" />
        <asp:CheckBox ID="DelAssetRadarComp" runat="server" Text="Permanently delete Asset Radar assets if not seen in the last" />
        <asp:TextBox ID="DelAssetRadarDays" runat="server" CssClass="digits required stylish" Style="width: 50px;" /><label> days.</label>
        <img class="infoImageBalloon" style="cursor: help;" src="<%=LS.General.PathPrefix()%>images/unknown16.png" width="14" height="14" rel="1This option will delete assets only discovered by Asset Radar (and by no other scanning) of any asset type" />
        <br class="clear" />
        <asp:CheckBox ID="NonActiveAssetRadarCompUnknownOnly" runat="server" Text="Set Asset Radar assets of the types 'Unknown' and 'Network device' to non-active if not seen in the last" />
        <asp:TextBox ID="NonActiveAssetRadarCompUnknownOnlyDays" runat="server" CssClass="digits required stylish" Style="width: 50px;" /><label> days.</label>
        <img class="infoImageBalloon" style="cursor: help;" src="<%=LS.General.PathPrefix()%>images/unknown16.png" width="14" height="14" rel="1This option will automatically be disabled if the following incompatible option is enabled: <br /> 'Set Asset Radar assets to non-active if not seen in the last x days'" />
        <br class="clear" />
        <asp:CheckBox ID="DelAssetRadarCompUnknownOnly" runat="server" Text="Permanently delete Asset Radar assets of the types 'Unknown' and 'Network device' if not seen in the last" />
        <asp:TextBox ID="DelAssetRadarCompUnknownOnlyDays" runat="server" CssClass="digits required stylish" Style="width: 50px;" /><label> days.</label>
        <img class="infoImageBalloon" style="cursor: help;" src="<%=LS.General.PathPrefix()%>images/unknown16.png" width="14" height="14" rel="1This option will automatically be disabled if the following incompatible option is enabled: <br /> 'Permanently delete Asset Radar assets if not seen in the last x days'" />
        <br class="clear" />

        <h3>On-premises Active Directory</h3>
        <asp:CheckBox CssClass="OR" ID="RMADCOMP" runat="server" Text="Remove computers not found in on-premises Active Directory from the Ralvorix database." />
        <img class="infoImageBalloon" style="cursor: help;" src="<%=LS.General.PathPrefix()%>images/unknown16.png" width="14" height="14" rel="1This option will automatically be disabled if the following incompatible option is enabled: <br />'Set computers to non-active if not found in on-premises Active Directory'" />
        <br class="clear" />
        <asp:CheckBox ID="NAADCOMP" runat="server" CssClass="OR" Text="Set computers to non-active if not found in on-premises Active Directory." />
        <img class="infoImageBalloon" style="cursor: help;" src="<%=LS.General.PathPrefix()%>images/unknown16.png" width="14" height="14" rel="1This option will automatically be disabled if the following incompatible option is enabled: <br />'Remove computers not found in on-premises Active Directory from the Ralvorix database'" />
        <br class="clear" />
        <asp:CheckBox ID="RMDICOMP" runat="server" CssClass="OR" Text="<span>Remove computers disabled in on-premises Active Directory from the Ralvorix database.</span>" />
        <img class="infoImageBalloon" style="cursor: help;" src="<%=LS.General.PathPrefix()%>images/unknown16.png" width="14" height="14" rel="1This option will automatically be disabled if one of the following incompatible options is enabled: <br/> 'Scan computers that are disabled in on-premises Active Directory' <br /> 'Set computers to non-active if disabled in on-premises Active Directory'" />
        <label ID="DADRMDICOMPWarning" style="display: none; color:gray">This setting conflicts with settings in the On-premises Active Directory Scanning Options ('Scan computers that are disabled in on-premises Active Directory') and settings in the Asset Cleanup Options ('Set computers to non-active if disabled in on-premises Active Directory'). Confirmation will disable both options.</label>
        <br class="clear" />
        <asp:CheckBox ID="NADICOMP" runat="server" CssClass="OR" Text="Set computers to non-active if disabled in on-premises Active Directory." data-cy="server-options-nadicomp" />
        <img class="infoImageBalloon" style="cursor: help;" src="<%=LS.General.PathPrefix()%>images/unknown16.png" width="14" height="14" rel="1This option will automatically be disabled if the following incompatible option is enabled: <br /> 'Remove computers disabled in on-premises Active Directory from the Ralvorix database'" />
        <br class="clear" />
        <h3>SCCM</h3>
        <asp:CheckBox ID="DELSCCMCOMP" runat="server" Text="Permanently delete SCCM data not scanned by an SCCM scanning target after" data-cy="server-options-delsccmcomp" />
        <asp:TextBox ID="DELSCCMCOMPDAYS" runat="server" CssClass="digits required stylish" Style="width: 50px;" data-cy="server-options-delsccmcomp-days" /><label> days.</label>

        <%=new LsConfigBarControl {Title="User" + (FeatureTogglesProvider.IsAdGroupsCleanupEnabled ? " and Group" : "") + " Cleanup Options", OnlineHelp="https://help.vendor.example/maintenance/performing-automated-database-cleanups"}%>
        <% if (BlockInOnPrem.HasFlag(BlockInOnPrem.CleanUsersInDatabase)) { %>
            <% Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + (int)LS.Models.InfoBlocks.InfoBlockType.OpMsg + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.UserCleanupInCloud.InfoBlockId); %>
        <% } %>
        <h3 <%if (BlockInOnPrem.HasFlag(BlockInOnPrem.CleanUsersInDatabase)) { %>style="margin-top: 0px;"<%} %>>On-premises Active Directory</h3>
        <asp:CheckBox ID="RMADUSER" runat="server" Text="Remove users not found in on-premises Active Directory from the Ralvorix database." data-cy="server-options-rmaduser" />
        <br class="clear" />
        <asp:CheckBox ID="RMDIUSER" runat="server" Text="Remove users disabled in on-premises Active Directory from the Ralvorix database." />
        <img class="infoImageBalloon" style="cursor: help;" src="<%=LS.General.PathPrefix()%>images/unknown16.png" width="14" height="14" rel="1This option will automatically be disabled if the following incompatible option is enabled: <br /> 'Scan users that are disabled in on-premises Active Directory'" />
        <br class="clear" />
        <% if (FeatureTogglesProvider.IsAdGroupsCleanupEnabled) { %>
            <asp:CheckBox ID="RemoveNotFoundAdGroups" runat="server" Text="Remove groups not found in on-premises Active Directory from the Ralvorix database." />
            <br class="clear" />
        <% } %>
        <% if (FeatureTogglesProvider.IsMsGraphAzureAdScanningEnabled) { %>
            <h3><%=HttpUtility.HtmlEncode("Microsoft Entra ID (Azure Active Directory)")%></h3>
            <asp:CheckBox ID="RemoveNotFoundAzureAdUsers" runat="server" Text="Remove users not found in Microsoft Entra ID (Azure Active Directory) from the Ralvorix database." />
            <br class="clear" />
            <asp:CheckBox ID="RemoveDisabledAzureAdUsers" runat="server" Text="Remove users disabled in Microsoft Entra ID (Azure Active Directory) from the Ralvorix database." />
            <img class="infoImageBalloon" style="cursor: help;" src="<%=LS.General.PathPrefix()%>images/unknown16.png" width="14" height="14" rel="1This option will automatically be disabled if the following incompatible option is enabled: <br /> 'Scan users that are disabled in <%=HttpUtility.HtmlEncode("Microsoft Entra ID (Azure Active Directory)")%>'" />
            <br class="clear" />
            <% if (FeatureTogglesProvider.IsAdGroupsCleanupEnabled) { %>
                <asp:CheckBox ID="RemoveNotFoundAzureAdGroups" runat="server" Text="Remove groups not found in Microsoft Entra ID (Azure Active Directory) from the Ralvorix database." />
                <br class="clear" />
            <% } %>
        <% } %>
        <%=new LsConfigBarControl {Title="History Cleanup Options", OnlineHelp="https://help.vendor.example/maintenance/performing-automated-database-cleanups"}%>
        <asp:CheckBox ID="DELHIST" runat="server" Text="Delete history from all history tables after" data-cy="server-options-delhist" />
        <asp:TextBox CssClass="digits required stylish" ID="DELHISTDAYS" runat="server" Style="width: 50px;" data-cy="server-options-delhist-days" />
        <label>
            days.</label>
        <br class="clear" />
        <label>
            Delete eventlog entries after
        </label>
        <asp:TextBox ID="DELEVENTDAYS" runat="server" CssClass="digits required stylish" Style="width: 50px;" data-cy="server-options-deleventdays" />
        <label>
            days.</label>
        <br class="clear" />
        <label>
            Delete serverlog entries after
        </label>
        <asp:TextBox ID="DELSYSLOGDAYS" runat="server" CssClass="digits required stylish" Style="width: 50px;" />
        <label>
            days.</label>
        <br class="clear" />
        <label>
            Delete logon information after
        </label>
        <asp:TextBox ID="DELLOGONINFO" runat="server" CssClass="digits required stylish" Style="width: 50px;" />
        <label>
            days.</label>
        <img class="infoImageBalloon" style="cursor: help;" src="<%=LS.General.PathPrefix()%>images/unknown16.png" width="14" height="14" rel="1Deletes logon information of assets running Windows and Linux." alt=""/>
        <br class="clear" />

        <label>Delete uptime data after</label>
        <asp:TextBox ID="DELUptimeDays" runat="server" CssClass="digits required stylish" Style="width: 50px;" />
        <label>
            days.</label>

        <br class="clear" />
        <label>Delete deployment logs after</label>
        <asp:TextBox ID="DELDEPLOYMENTLOGDAYS" runat="server" CssClass="digits required stylish" Style="width: 50px;" />
        <label> days.</label>

        <br class="clear" />
        <label>Delete configurations logs older than</label>
        <asp:TextBox ID="delconfigurationlogdays" runat="server" CssClass="digits required stylish" Style="width: 50px;" />
        <label> days.</label>

        <br class="clear" />
        <label>Delete Ralvorix login logs after</label>
        <asp:TextBox ID="delloginlogdays" runat="server" CssClass="digits required stylish" Style="width: 50px;" />
        <label> days.</label>

        <br class="clear" />
        <label>Delete performance counter data after</label>
        <asp:TextBox ID="delPerformanceCounterDays" runat="server" CssClass="digits required stylish" Style="width: 50px;" />
        <label> days.</label>

        <br class="clear" />
        <label>Delete Windows cluster logs after</label>
        <asp:TextBox ID="delWindowsClusterLogsDays" runat="server" CssClass="digits required stylish" Style="width: 50px;" />
        <label> days.</label>

        <br class="clear" />
        <label>Delete Hyper-V logs after</label>
        <asp:TextBox ID="delHyperVLogsDays" runat="server" CssClass="digits required stylish" Style="width: 50px;" />
        <label> days.</label>

        <br class="clear" />
        <label>Delete Asset Radar logs after</label>
        <asp:TextBox ID="DelAssetRadarLogDays" runat="server" CssClass="digits required stylish" Style="width: 50px;" />
        <label> days.</label>

        <% if (FeatureTogglesProvider.IsLapsEnabled) { %>
            <br class="clear" />
            <label title="Local Administrator Password Solution">Delete expired LAPS credentials after</label>
            <asp:TextBox ID="DelLapsDays" runat="server" CssClass="digits required stylish" Style="width: 50px;" />
            <label> days.</label>
        <% } %>

        <br class="clear"/>

        <%=new LsConfigBarControl {Title="Unique records cleanup", OnlineHelp="https://help.vendor.example/maintenance/performing-automated-database-cleanups"}%>

        <label>Delete unique records from already removed data after</label>
        <asp:TextBox ID="UniTableCleanupDays" runat="server" CssClass="digits required stylish" Style="width: 50px;" />
        <label> days.</label>

        <br class="clear"/>
        <asp:CheckBox ID="CleanSoftwareUnis" runat="server" Text="Clean up software unique records. (Excludes software that is approved, disapproved or unwanted)" data-cy="server-options-cleansoftwareunis" />

        <br class="clear"/>
        <asp:CheckBox ID="CleanAssetServiceUnis" runat="server" Text="Clean up asset service unique records." data-cy="server-options-cleanassetserviceunis" />

        <br class="clear"/>
        <asp:CheckBox ID="CleanBootConfigurationUnis" runat="server" Text="Clean up boot configuration unique records." data-cy="server-options-cleanbootconfigurationunis" />

        <br class="clear"/>
        <asp:CheckBox ID="CleanExtendedDisplayUnis" runat="server" Text="Clean up extended display unique records." data-cy="server-options-cleanextendeddisplayunis" />

        <br class="clear"/>
        <asp:CheckBox ID="CleanFeatureUnis" runat="server" Text="Clean up feature unique records." data-cy="server-options-cleanfeatureunis" />

        <br class="clear"/>
        <asp:CheckBox ID="CleanGroupUnis" runat="server" Text="Clean up group unique records." data-cy="server-options-cleangroupunis" />

        <br class="clear"/>
        <asp:CheckBox ID="CleanQuickFixEngineeringUnis" runat="server" Text="Clean up quick fix engineering unique records." data-cy="server-options-cleanquickfixengineeringunis" />

        <br class="clear"/>
        <asp:CheckBox ID="CleanShareUnis" runat="server" Text="Clean up share unique records." data-cy="server-options-cleanshareunis" />

        <br class="clear"/>
        <asp:CheckBox ID="CleanAutorunUnis" runat="server" Text="Clean up autorun unique records." data-cy="server-options-cleanautorununis" />

        <br class="clear"/>
        <asp:CheckBox ID="CleanDriverUnis" runat="server" Text="Clean up driver unique records." data-cy="server-options-cleandriverunis" />

        <br class="clear" />

        <%=new LsConfigBarControl { Title = "Scan Logging", OnlineHelp = "https://help.vendor.example/troubleshooting/enabling-scan-logging" }%>
        <table>
            <tr>
                <td>
                    <asp:CheckBox ID="KEEPSCANLOGS" runat="server" Text="Enable scan logging" data-cy="server-options-keepscanlogs" />
                </td>
            </tr>
            <tr>
                <td>
                    <asp:CheckBox ID="DELETESCANLOGS" runat="server" Text="Delete scan logs after " />
                    <asp:TextBox ID="KEEPSCANLOGSDAYS" runat="server" CssClass="digits required stylish" Style="width: 50px;" />
                    <label> days</label>
                </td>
            </tr>
        </table>
        <br class="clear" />
        <%=new LsConfigBarControl {Title="Proxy Server"}%>
        <% Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + (int)LS.Models.InfoBlocks.InfoBlockType.OpMsg + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.ProxySettings.InfoBlockId); %>
        <table>
            <tr>
                <td colspan="3"><asp:CheckBox ID="enableProxy" runat="server" Text="Enable Proxy Server" data-cy="server-options-enableproxy" /></td>
            </tr>
            <tr>
                <td><label>Proxy server: </label></td>
                <td colspan="2"><asp:TextBox ID="proxyName" runat="server" CssClass="required stylish" MaxLength="100" style="margin-right: 5px" data-cy="server-options-proxyname" /> </td>
            </tr>
            <tr>
                <td><label>Proxy port: </label></td>
                <td colspan="2"><asp:TextBox CssClass="digits required stylish max65535" ID="proxyPort" runat="server" Width="55px" style="margin-right: 5px" data-cy="server-options-proxyport" /></td>
            </tr>
            <tr>
                <td><label>Timeout in seconds: </label></td>
                <td colspan="2"><asp:TextBox CssClass="digits required stylish max1000 min100" ID="ProxyTimeout" runat="server" Width="55px" style="margin-right: 5px" /></td>
            </tr>

            <tr>
                <td colspan="3"><asp:CheckBox ID="enableProxyAuth" runat="server" Text="Enable Proxy Authorization" data-cy="server-options-enableproxyauth" /></td>
            </tr>
            <tr>
                <td><label>Username: </label></td>
                <td><asp:TextBox CssClass="required stylish" ID="proxyLogin" runat="server" MaxLength="255" autocomplete="off" style="margin-right: 5px" data-cy="server-options-proxylogin" /></td>
                <td></td>
            </tr>
            <tr>
                <td><label>Password: </label></td>
                <td> <asp:TextBox ID="proxyPassword" runat="server" CssClass="required stylish" MaxLength="500" TextMode="Password" autocomplete="off" style="margin-right: 5px" /> </td>
                <td id="proxyhashtd"><asp:Literal ID="proxyhash" runat="server" /></td>
            </tr>
            <tr>
                <td> <label>Domain: </label></td>
                <td> <asp:TextBox class="stylish" ID="proxyDomain" runat="server" MaxLength="255" autocomplete="off" style="margin-right: 5px" /></td>
                <td></td>
            </tr>
        </table>
        <br class="clear" />

        <%=new LsConfigBarControl {Title="Credential-free Device Recognition", OnlineHelp="https://www.vendor.example/knowledgebase/credential-free-device-recognition/", GotoId = "gotoAssetRecognition", GotoStyle = "top: -88px; display: block; position:relative"}%>
        <% Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + (int)LS.Models.InfoBlocks.InfoBlockType.OpMsg + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.AssetRecognition.InfoBlockId); %>
        <% var performer = Servers.FirstOrDefault(x => x.EnableAssetRecognition == true);  %>
        <% var currentIsPerformer = performer != null && string.Equals(performer.ServerName, ServerName, StringComparison.InvariantCultureIgnoreCase); %>

        <div <%if (!currentIsPerformer) { %>style="display: none;" <%} %>>
            <div>
                <img alt="" width="16" height="16" src="<%=LS.General.PathPrefix()%>images/check-circle.png" align="absbottom"/>&nbsp;
                This server is performing <%=HttpUtility.HtmlEncode("Credential-free Device Recognition")%>.
            </div>
            <br/>
            <%=new LsButtonControl
                    {
                        ID = "disableAssetRecognition", 
                        Text = "Disable Credential-free Device Recognition on this server",
                        IsDisabled = MigrateToNetworkDiscovery, 
                        Icon = new LsIconControl { Image = "scannow.png", Size = 10, CustomStyle = "padding-top:2px" }
                    }%>
        </div>

        <div <%if (currentIsPerformer) { %>style="display: none;" <%} %>>
            <div>
                <img alt="" width="16" height="16" src="<%=LS.General.PathPrefix()%>images/cross-circle.png" align="absbottom"/>&nbsp;
                This server is not performing <%=HttpUtility.HtmlEncode("Credential-free Device Recognition")%>. <%if (!currentIsPerformer && performer != null){%><span id="currentRecognitionPerformer">Currently: <a href="<%=LS.General.PathPrefix()%>Configuration/ServerOptions/Default.aspx?server=<%=HttpUtility.HtmlEncode(performer.ServerName) %>#gotoassetrecognition"><%=HttpUtility.HtmlEncode(performer.ServerName) %></a>.<%} %></span>
            </div>
            <br/>
            <%=new LsButtonControl
                        {
                            ID = "enableAssetRecognition", 
                            Text = "Enable Credential-free Device Recognition on this server",
                            IsDisabled = MigrateToNetworkDiscovery, 
                            Icon = new LsIconControl { Image = "scannow.png", Size = 10, CustomStyle = "padding-top:2px" }
                        }%>
        </div>

        <br class="clear"/>

        <%=new LsConfigBarControl {Title="Warranty tracking", OnlineHelp="https://www.vendor.example/knowledgebase/scanning-warranty-information/", GotoId = "gotoWarrantyTracking", GotoStyle = "top: -88px; display: block;position:relative"}%>
        <% Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + (int)LS.Models.InfoBlocks.InfoBlockType.OpMsg + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.WarrantyTracking.InfoBlockId); %>
        <% if (!HasCloudConfiguration) { %>
            <% Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + (int)LS.Models.InfoBlocks.InfoBlockType.OpMsg + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.LifecycleData.InfoBlockId); %>
        <% } %>
        Warranty tracking connects to the manufacturer website to download asset warranty information.<br />
        If your server doesn't have a direct internet connection you might need to configure a proxy server.
        <br />
        <br class="clear" />

        <% var warrantyPerformer = Servers.FirstOrDefault(x => x.EnableWarrantyScanning);  %>
        <% var currentIsWarrantyPerformer = warrantyPerformer != null && string.Equals(warrantyPerformer.ServerName, ServerName, StringComparison.InvariantCultureIgnoreCase); %>

        <div <%if (!currentIsWarrantyPerformer) { %>style="display: none;" <%} %>>
            <div>
                <img alt="" width="16" height="16" src="<%=LS.General.PathPrefix()%>images/check-circle.png" align="absbottom"/>&nbsp;
                This server is tracking warranty.
            </div>
            <br/>
            <%=new LsButtonControl
                    {
                        ID = "disableWarrantyScanning", 
                        Text = "Disable warranty tracking on this server",
                        IsDisabled = MigrateToNetworkDiscovery,
                        Icon = new LsIconControl { Image = "scannow.png", Size = 10, CustomStyle = "padding-top:2px" }
                    }%>
        </div>

        <div <%if (currentIsWarrantyPerformer) { %>style="display: none;" <%} %>>
            <div>
                <img alt="" width="16" height="16" src="<%=LS.General.PathPrefix()%>images/cross-circle.png" align="absbottom"/>&nbsp;
                This server is not tracking warranty. <%if (!currentIsWarrantyPerformer && warrantyPerformer != null){%><span id="currentWarrantyTracker">Currently: <a href="<%=LS.General.PathPrefix()%>Configuration/ServerOptions/Default.aspx?server=<%=HttpUtility.HtmlEncode(warrantyPerformer.ServerName) %>"><%=HttpUtility.HtmlEncode(warrantyPerformer.ServerName) %></a>.<%} %></span>
            </div>
            <br/>
            <%=new LsButtonControl
                {
                    ID = "enableWarrantyScanning",
                    Text = "Enable warranty tracking on this server", 
                    IsDisabled = MigrateToNetworkDiscovery,
                    Icon = new LsIconControl { Image = "scannow.png", Size = 10, CustomStyle = "padding-top:2px" }
                }%>
        </div>

        <br class="clear"/>
        <br />
        <%=new LsButtonControl
                {
                    Class="POST warrantyAction",
                    Text = "Rescan all failed warranties now",
                    IsDisabled = MigrateToNetworkDiscovery || warrantyPerformer == null,
                    Link = General.PathPrefix() + "Scanning/ScanningMethods/ScanningServerActions.aspx?action=rescanfailedwarranties",
                    Rel = "All failed warranties are added to the scanqueue.",
                    Icon = new LsIconControl { Image = "scannow.png", Size = 10, CustomStyle = "padding-top:2px" }
                }%>
        <br class="clear"/>
        <br />
        <%=new LsButtonControl
                {
                    Class="POST warrantyAction", 
                    Text = "Rescan all assets warranties now", 
                    IsDisabled = MigrateToNetworkDiscovery || warrantyPerformer == null,
                    Link = General.PathPrefix() + "Scanning/ScanningMethods/ScanningServerActions.aspx?action=rescanallwarranties",
                    Rel = "All warranties are added to the scanqueue.",
                    Icon = new LsIconControl { Image = "scannow.png", Size = 10, CustomStyle = "padding-top:2px"}
                }%>
        <br class="clear" />
        <br /><br />

        <strong>Warranty API Keys&nbsp;<img align="absmiddle" class="popup" style="cursor: help;" src="<%=HttpUtility.HtmlEncode(General.PathPrefix()) %>images/unknown16.png" width="14" height="14" rel="hpt||<%=HttpUtility.HtmlEncode((int)LS.Enums.HelpTopic.WarrantyAPIKeys)%>"/></strong>
        &nbsp;
        <div class="settingsseparator"></div>
        <table class="configtable" id="warrantyApiKeys">
            <thead>
                <tr>
                    <th></th>
                    <th>Type</th>
                    <th>Key</th>
                    <th>Secret</th>
                    <th></th>
                    <th></th>
                </tr>
            </thead>
            <tbody>
                <% foreach(WarrantyApiKey warrantyApiKey in WarrantyAPiKeys){ %>
                    <tr data-id="<%=HttpUtility.HtmlEncode(warrantyApiKey.WarrantyApiKeyId)%>">
                        <td class="lock"><img src="<%=General.PathPrefix()%>images/key.png" width="16" height="16" alt=""/></td>
                        <td class="lock" axis="Type"><%=HttpUtility.HtmlEncode(warrantyApiKey.Type)%></td>
                        <td axis="Key" style="width: 100px;"><%=HttpUtility.HtmlEncode(warrantyApiKey.Key)%></td>
                        <td axis="Secret" style="width: 100px;"><%=HttpUtility.HtmlEncode(warrantyApiKey.Secret)%></td>
                        <td style="text-align: center;" class="lock">
                            <a href="#" class="editWarrantyKeys" title="Edit warranty keys"><img src="<%=General.PathPrefix()%>images/edit.png" width="16" height="16" alt=""/></a>
                        </td>
                        <td style="text-align: center;" class="lock">
                            <a href="#" class="clearWarrantyKeys" title="Clear warranty keys"><img src="<%=General.PathPrefix()%>images/delete16.png" width="16" height="16" alt=""/></a>
                        </td>
                    </tr>
               <%} %>
            </tbody>
        </table>
        <br class="clear" />
        <br />

        <%=new LsConfigBarControl {Title="Eventlog scanning", OnlineHelp="https://help.vendor.example/scanning/scanning-non-error-events"}%>
        <% Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + (int)LS.Models.InfoBlocks.InfoBlockType.OpMsg + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.EventlogScanning.InfoBlockId); %>
        <asp:CheckBox ID="chkscanevwarning" runat="server" Text="Scan Warning events." data-cy="server-options-chkscanevwarning" />
        <br class="clear" />
        <asp:CheckBox ID="chkscanevinformation" runat="server" Text="Scan Information events." />
        <br class="clear" />
        <asp:CheckBox ID="chkscanevsuccess" runat="server" Text="Scan Success audit events." />
        <br class="clear" />
        <asp:CheckBox ID="chkscanevfailure" runat="server" Text="Scan Failure events." />
        <br class="clear" />

        <%=new LsConfigBarControl {Title="Service Options"  }%>
        <% Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + (int)LS.Models.InfoBlocks.InfoBlockType.OpMsg + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.RestartRequired.InfoBlockId); %>
        <table border="0" cellspacing="2" cellpadding="2">
            <tr>
                <td>
                    <strong>
                        <label>
                            Listen port:</label>
                    </strong>
                </td>
                <td>
                    <asp:TextBox ID="Listenport" runat="server" CssClass="integer stylish" Style="width: 60px;" data-cy="server-options-listenport" />
                </td>
            </tr>
            <tr>
                <td>
                    <strong>
                        <label>
                            Computer Threads:</label>
                        &nbsp; </strong>
                </td>
                <td>
                    <asp:TextBox ID="ConcurrentThreads" runat="server" CssClass="integer stylish" Style="width: 60px;" data-cy="server-options-concurrentthreads" />&nbsp;(Number of simultaneous computer scans)
                </td>
            </tr>
            <tr>
                <td>
                    <strong>
                        <label>
                            IP Threads:</label>
                    </strong>
                </td>
                <td>
                    <asp:TextBox ID="IPscanThreads" runat="server" CssClass="integer stylish" Style="width: 60px;" />&nbsp;(Number of simultaneous IP address scans)
                </td>
            </tr>
                <tr>
                <td>
                    <strong>
                        <label>
                            Deployment Threads:</label>
                    </strong>
                </td>
                <td>
                    <asp:TextBox ID="MaxDeploymentThreads" runat="server" CssClass="integer stylish" Style="width: 60px;" />&nbsp;(Number of simultaneous deployments)
                </td>
            </tr>
        </table>
        <% if (Servers.Count > 1) { %>
            <br class="clear"/>
            <div>
                <asp:CheckBox ID="UseFileEncryption" runat="server" CssClass="stylish" Text="Use key file on disk to encrypt passwords (More Secure) (Global Option)" data-cy="server-options-usefileencryption" />
            </div>
        <%} %>

        <%=new LsConfigBarControl {Title="Switch scanning", OnlineHelp="https://www.vendor.example/knowledgebase/switch-uplink/"}%>
        <span>A network interface will be set as an &quot;Uplink&quot; when more than</span>
        <asp:TextBox ID="NumberOfDevicesToSetInterfaceAsUplink" runat="server" CssClass="integer stylish" Style="width: 60px;" data-cy="server-options-numberOfDevicesToSetInterfaceAsUplink" />
        <span>connected devices have been scanned (default 4).</span>
        <br />
        <br class="clear" />

        <%=new LsConfigBarControl {Title="Windows renaming detection", OnlineHelp="https://help.vendor.example/scanning/windows-rename-detection"}%>
        <asp:CheckBox ID="renamedComputerDetection" runat="server" Text="Detect when a Windows computer has been renamed." data-cy="server-options-renamedcomputerdetection" />
        <img class="infoImageBalloon" style="cursor: help;" src="<%=LS.General.PathPrefix()%>images/unknown16.png" alt="" width="14" height="14" rel="1This default detection compares MAC address, serial number and model for Windows computers." />
        <br class="clear" />
        <asp:CheckBox ID="renamedComputerDetectionWithoutMac" runat="server" Text="Merge Windows computers based on serial number and model only (not MAC address)." data-cy="server-options-renamedcomputerdetectionwithoutmac" style="margin-left: 15px;" />
        <br class="clear" />

        <%=new LsConfigBarControl {Title="Fallback scanning"}%>
        <% Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + (int)LS.Models.InfoBlocks.InfoBlockType.OpMsg + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.FallbackScanning.InfoBlockId); %>
        <asp:CheckBox ID="fallbackScanning" runat="server" Text="Enable fallback scanning" data-cy="server-options-fallbackscanning" />
        <br class="clear" />
        <input type="hidden" id="chkr" name="chkr" value="101010"/>
        <input type="hidden" id="chksm" name="chksm" value="101010"/>

</asp:Content>
