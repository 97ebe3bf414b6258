<%@ Page Title="" Language="C#" MasterPageFile="~/Scanning/Scanning.master" AutoEventWireup="true" CodeFile="MibBrowser.aspx.cs" Inherits="Scanning_MibBrowser_Default" EnableViewState="false" %>

<asp:Content ID="Content1" ContentPlaceHolderID="HeadContent" Runat="Server">
    <title>MIB Importer | Scanning</title>
    <script type="text/javascript">
        function ShowLoading() {
            $("#loadingDialog").show();
            $("#loadingDialog2").show();
        }
        function HideLoading() {
            $("#loadingDialog").hide();
            $("#loadingDialog2").hide();
        }
        $(document).ready(function () {
            $("#navigationLeft a#MibBrowser").addClass("active");
        });
        function featureAllowed() {
            <% if (!License.HasAccessToFeatures())
               { %>
                CustomAlert("This feature is disabled for your license type.", "Warning", "warning");
            <% }
               else
               { %> return true; <% } %>
        }
        $(document).on('click', '#addNewOIDGroup', function (e) {
            e.preventDefault();
            StandardAppendDialog('<%=LS.General.PathPrefix()%>configuration/Assetgroups/AssetgroupsActions.aspx?action=frmAddGroup', 'Add Assetgroup', function (data) {
                var obj = jQuery.parseJSON(data);
                if (!obj.Error) {
                    $('#typeselection').append('<option selected="selected" value="' + obj.AddedRows[0][2] + '" title="' + obj.AddedRows[0][0] + '">' + obj.AddedRows[0][0] + '</option>');
                    $('#frmEditCustomOidScanningTarget').parent().parent().parent().find(".ui-dialog-buttonset button:first-child").removeClass("ui-state-disabled");
                    $('#frmEditCustomOidScanningTarget').parent().parent().parent().find(".ui-dialog-buttonset button:first-child").prop("disabled", false);
                } else {
                    $('#DialogLoaderAppend' + window.numberOfAppendDialogs).parents(".ui-dialog").first().find(".ui-dialog-buttonpane .verror").remove();
                    $('#DialogLoaderAppend' + window.numberOfAppendDialogs).parents(".ui-dialog").first().find(".ui-dialog-buttonpane").append("<div class='verror' data-cy='errormessage'><span class='rred'>Error while saving:<br /> " + obj.Emsg + "</span><br></div>");
                    return false;
                }
            });
        });
    </script>
</asp:Content>

<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" Runat="Server">
    <div id='loadingDialog' class='ui-widget-overlay' style='position:fixed;text-align: center; width: 100%; height: 100%; z-index: 1001; display: none;'></div>
    <div id='loadingDialog2' style='padding: 5px;border: 1px solid black; background-color: white;color: black; font-size: 20px;position:fixed;top:50%;left:40%; z-index: 1009; display: none;'><img class='loadingGif' style='float:left;margin-right:5px;' src='<%=LS.General.PathPrefix()%>images/loading.gif' width="24" height="24"/><div style='float:left;'>Processing ...</div></div>

    <%= new LS.CustomControls.LsConfigBarControl() { Title = "MIB Importer", OnlineHelp = "https://docs.example/knowledgebase/mib-browser/", Top = true } %>
    
    <% if (!License.HasAccessToFeatures())
       { %> 
        <div style="margin-bottom: 10px;">
            <% Server.Execute(LS.General.PathPrefix() + "FeatureError.aspx?feature=" + ((int)LS.License.Feature.FeatureType.OidScanning).ToString()); %>
        </div>
        <br class="clear"/>
        <table>
            <tr>
                <td>
                    <input type="file" id="fakeFileSelect" style="width: 600px; color: #cccccc;" disabled="disabled"/>
                </td>
            </tr>
        </table>
    <% }else{ %>
        <div id="LoadImportMib">
            <% Server.Execute(LS.General.PathPrefix() + "Scanning/CustomOidScanning/CustomOidScanningActions.aspx?action=LoadImportMib"); %>
        </div>
    <% }%>
</asp:Content>
