<%@ Page Title="" Language="C#" MasterPageFile="~/Configuration/Config.master" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="Configuration_Emailalerts_Default" ResponseEncoding="utf-8" EnableViewState="false" EnableEventValidation="false" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="LS" %>
<%@ Import Namespace="LS.Models" %>
<%@ Import Namespace="LS.Models.InfoBlocks" %>

<asp:Content ContentPlaceHolderID="HeadContent" runat="server">
 <title>E-mail alerts | Configuration</title>   
    
     <script src="<%= General.PathPrefix() %>js/sorttable.js" type="text/javascript"></script>
<script type="text/javascript">
    var emailgroups;
    var alerttype;
    var exporttype;
    var timeschedule;
    var overwrite;
    window.tables = new Array();
    var prev;
    var first = true;
    window.reportExportErrors;
    var isExportAllowed = <%= JSONHelper.ToJSON(IsExportAllowed) %>
    window.mailConfigSuccess = <%: (MailConfig.Rows.Count > 0 && MailConfig.Rows[0]["Error"].ToString() == "0") ? 1 : 0 %>;

    function getReportQueries() {
        //load from DB
        $.ajaxSetup(({ cache: false }));
        $.getJSON("<%= General.PathPrefix() %>configuration/Emailalerts/Emailactions.aspx?action=getreportqueries", function(result) {
            var count = 0;
            $.each(result, function(key, value) {
                count++;
            });
            if (($(".reportrow").length != count) || (first == true)) {
                $(".reportrow").css('display', 'none');
                $.each(result, function(key, value) {
                    $("#" + value).css('display', '');
                });
                first = false;
            }
        });
    }
    $(document).ready(function () {
        //set menu act
        $("#navigationLeft a#emailalerts").addClass("active");
        $("#emailserversbar").css("margin-top", $("#selectserverd").height() + 'px');

        //tables
        window.tables = MakeConfigtablesArray(".configtable", "Emailactions.aspx", undefined, undefined, function (data) {
            if (data != undefined && typeof data != "object") {
                data = data.split('||');
                if (data.length > 2 && data[0] == 'edittsysmailgroups') {
                    $('.loademail').each(function () {
                        $(this).find('option[value="' + data[1] + '"]').val(data[2]).html(data[2]);
                    });
                }
            }
            else if (typeof data === "object" && data.action === 'deltsysMailgroups') {
                $('.loademail').each(function () {
                    $(this).find('option[value="' + data.Mailgroup + '"]').remove();
                });
                checkSendRequirementsForAll();
            }

            $("#edittsysreports tr td").css("border-bottom", "");
            $("#edittsysreports tr:not(.dummy):last td:not(:last)").css({ "border-bottom": "1px solid rgb(228, 228, 228)", "border-color": "light-dark(rgb(228, 228, 228), var(--global-dark-50))" });
        }, { deleteCallback: function () {
            $("#edittsysreports tr td").css("border-bottom", "");
            $("#edittsysreports tr:not(.dummy):last td:not(:last)").css({ "border-bottom": "1px solid rgb(228, 228, 228)", "border-color": "light-dark(rgb(228, 228, 228), var(--global-dark-50))" });
        }
        });


        $(document).off("click", ".editeventalert");
        $(document).on("click", ".editeventalert", function (event) {
            event.preventDefault();
            StandardDialog("Emailactions.aspx?action=getalertdetails&AlertID=" + this.title, "Edit alert");
        });

        $(document).on('change', '.loadalerttype', function () {
            var row = $(this).parents("tr").first();
            setExportButtons(row);
        });

        $(document).on('change', '.loademail', function () {
            var row = $(this).parents("tr").first();
            checkSendRequirements(row);
        });

        window.setInterval(function () {

            getReportQueries();
        }, 60000);

        //Mail now

        $("#mailnow").off("click");
        $("#mailnow").on("click", function (event) {
            event.preventDefault();
            if (!isExportAllowed.IsAllowed) {
                CustomAlert(isExportAllowed.Message, 'Exporting not allowed', 'warning');
            }
            else if ($("#edittsysreports tbody tr:not(.dummy)").length === 0) {
                CustomAlert("There are no reports selected to be sent.", "Error", "error");
            }
            else if (!$("#SendAlertreports").prop("checked")) {
                CustomAlert("Please enable report mailing first.", "Error", "error");
            }
            else if ('<%: EmailAlertProtocol != AlertMailing.AlertMailingProtocol.ODBCLocal %>' === 'True' && $('#SMTPserver').val() === '' || $('#SMTPFROM').val() === '' || $('#SMTPFROMDISPLAY').val() === '') {
                CustomAlert("Please configure the E-mail server for this scanserver first.", "Error", "error");
            } else {
                $.post(this.href, "", function (data) { CustomAlert("Report mails will be sent. Empty reports will be excluded.", "", "info"); });
            }
        });

        $(document).on('keyup', '#SMTPserver', function () {
            if ($('#SMTPserver').val() != undefined && $('#SMTPserver').val() != "") {
                if ($('#SendAlertreports').is(':checked')) {
                    $('.scannow').each(function () {
                        if ($(this).parent().parent().find('.loademail option:selected').text() == "") {
                            $(this).attr('disabled', 'disabled');
                        } else {
                            $(this).removeAttr('disabled');
                        }
                    });
                }
            }
        });

        $("#edittsysreports tr:not(.dummy):last td:not(:last)").css({ "border-bottom": "1px solid rgb(228, 228, 228)", "border-color": "light-dark(rgb(228, 228, 228), var(--global-dark-50))" });

        setTimeout(function () {
            getExportReportErrors();
        }, 30000);
    });

    function reloadEmailGroups(){
        //load from DB
        $.ajaxSetup(({ cache: false }));
        $.getJSON("<%= General.PathPrefix() %>configuration/Emailalerts/Emailactions.aspx?action=getemailgroups", function (result) {
            emailgroups = result;

            $("select.loademail").each(function(keyy, valuee) {
                var select = $(this);
                //clear option
                var selected = $(this).val();
                if (selected == null) selected = "";
                select.empty();
                select.append($("<option value=''/>"));
                //fill option
                $.each(emailgroups, function (key, value) {
                    if (selected.toLowerCase() != value.toLowerCase()) select.append($("<option />").val(value).text(key));
                    else select.append($("<option selected='selected' />").val(value).text(key));
                });

            });
        });
    }
    
    $(document).on('click', '#sendnow', function (e) {
        e.preventDefault();
        if (!isExportAllowed.IsAllowed) {
            CustomAlert(isExportAllowed.Message, 'Exporting not allowed', 'warning');
        }
        else if ($(this).attr('disabled') != 'disabled') {
            var selector = $(this).closest('tr').find("td:nth-child(5) select").val();
            $.post("Emailactions.aspx?action=setsendnow&id=" + $(this).attr('rel'), "", function (data) {
                if ( selector == "true") {
                    CustomAlert("Report mail will be sent, if the report is not empty.", "Added to the report mailing queue", "info");
                } else {
                    CustomAlert("Report will be exported, if the report is not empty.", "Added to the report export queue", "info");
                }
            });
        }
    });

    $(document).on('click','#addTimeScheduleBtn', function (e) {
        e.preventDefault();
        var reportquery = $(this).attr('rel');
        var element = $(this);
        StandardDialog("Emailactions.aspx?action=addtimeschedules&selectedtimeschedules&reportquery="+reportquery,"Add TimeSchedules", function(parameters) {
                    
            var selectedTimeSchedulesTbl = $("#selectedTimeSchedulesTbl");
            selectedTimeSchedulesTbl.empty();
            $("#selectedTimeSchedules").val($("#tempSelectedTimeSchedules").val());
            var selectedTimeSchedules = $("#tempSelectedTimeSchedules").val() != "" ? JSON.parse($("#tempSelectedTimeSchedules").val()) : new Object();
            if(Object.keys(selectedTimeSchedules).length != 0){
                var TimeScheduleIDs = new Array();
                var TimeScheduleNames = new Array();
                $.each(Object.keys(selectedTimeSchedules), function () {
                    TimeScheduleNames.push($("#" + this.toString()).find("td:nth-child(2)").html());
                    TimeScheduleIDs.push(this.toString().replace("timeschedule_",""));
                    selectedTimeSchedulesTbl.append("<tr><td style='display:none'>"+this+"</td><td style='width:16px'><img src='<%= General.PathPrefix() %>images/windows16.png' class='icon'></td><td class='selected'>"+selectedTimeSchedules[this]+"</td></tr>");
                });
                $.post("Emailactions.aspx?action=addalerttimeschedules&selectedtimeschedules=" + TimeScheduleIDs + "&reportquery=" + reportquery, "", function (data) { });
                var names = TimeScheduleNames.join(", ");
                element.text(names.substring(0, names.length ));

                $("#selectedTimeScheduleIds").val(TimeScheduleIDs.join(","));
                $("#selectedTimeScheduleBox").show();
            } else {
                $.post("Emailactions.aspx?action=addalerttimeschedules&selectedtimeschedules=0&reportquery=" + reportquery, "", function (data) { });
                element.text("Set time schedules");
                $("#selectedTimeScheduleIds").val("");
                $("#selectedTimeScheduleBox").hide();
            }
        }); 
    });

    $(document).on('change', '#SendAlertreports', function (e) {
        var check = $(this).is(':checked') ? 1 : 0;
        $.post("ServerMailOptions.aspx?action=savereportsetting&state=" + check, { scanserver: $('#uscanserver').val() }, function (data) {
            data = JSON.parse(data);
            if (data.Error) {
                CustomAlert(data.Emsg, 'Error', 'error');
                $('#SendAlertreports').prop('checked', check === 1 ? false : true);
            }
            else checkSendRequirementsForAll();
        });
    });

    $(document).on('change', '#SendEventalerts', function(e){
        var check = $(this).is(':checked') ? 1 : 0;
        $.post("ServerMailOptions.aspx?action=savealertsetting&state=" + check, { scanserver: $('#uscanserver').val() }, function (data) {
            data = JSON.parse(data);
            if (data.Error) {
                CustomAlert(data.Emsg, 'Error', 'error');
                $('#SendEventalerts').prop('checked', check === 1 ? false : true);
            }
        });
    });

    function setExportButtons(row) {
        if (row.find("select.loadalerttype").val() == "true") {
            row.find("input.loadoverwrite").prop('disabled', true);
            row.find("select.loademail").prop('disabled', false);

            row.find("select.loadexporttype").append($("<option value='3'> HTML </option>"));
            row.find("a.scannow").html('<img alt="" src="/images/scannow.png" align="absbottom" width="10" height="10" style="padding-top: 2px;">&nbsp;Send now');
            
            checkSendRequirements(row);
        } else {
            row.find("input.loadoverwrite").prop('disabled', false);
            row.find("select.loademail").prop('disabled', true);
            row.find("select.loadexporttype option[value='3']").remove();
            row.find("a.scannow").html('<img alt="" src="/images/scannow.png" align="absbottom" width="10" height="10" style="padding-top: 2px;">&nbsp;Export now');
            if (!$('#SendAlertreports').is(':checked')) {
                row.find('.scannow').attr('disabled', 'disabled');
            } else {
                row.find('.scannow').removeAttr('disabled');
            }
        }
    }

    function checkSendRequirementsForAll() {
        $('#edittsysreports tbody tr').each(function () {
            checkSendRequirements($(this));
        });
    }

    function checkSendRequirements(row) {
        if (window.mailConfigSuccess !== 1 || !$('#SendAlertreports').is(':checked') || (row.find('.loadalerttype').val() === 'true' && row.find('.loademail option:selected').text() === "")) {
            row.find('.scannow').attr('disabled', 'disabled');
        }
        else {
            row.find('.scannow').removeAttr('disabled');
        }
    }

    $(document).on('click', '.emailalertserver', function (e) {
        e.preventDefault();
        if (!$(this).hasClass('selected')) {
            var url = '<%= General.PathPrefix() %>Configuration/Emailalerts/default.aspx?server=' + encodeURIComponent($(this).find('span').text());
            window.location = url;
        }
    });

    function getExportReportErrors() {
        $.get('<%= General.PathPrefix() %>Configuration/Emailalerts/Emailactions.aspx?action=getexportreporterrors', function (data) {
            data = JSON.parse(data);
            for (var i = 0; i < data.AddedRows.length; i++) {
                $('#edittsysreports tr td:contains("' + data.AddedRows[i][0] + '")').parent().find('td[axis="exporterror"]').html(data.AddedRows[i][1]).css('color', '#ff0000');
            }
            setTimeout(function () {
                getExportReportErrors();
            }, 30000);
        });
    }
</script>
<style type="text/css">
    
     #edittsysreports th {
         border-top: 1px solid rgb(228, 228, 228);
         border-color: light-dark(rgb(228, 228, 228), var(--global-dark-50));
     }
            
    #edittsysreports tr td:first-child, #edittsysreports tr th:first-child {
        border-left: 1px solid rgb(228, 228, 228);
        border-color: light-dark(rgb(228, 228, 228), var(--global-dark-50));
    }
    
    #SelectServerTab {
        width: 700px;
        min-height: 500px;
    }
    #Mailreports {
        width: 400px;
        float: left;
    }
    #tbleventlogalertscontainer
    {
        width: 500px;
        float: left;
        margin-right: 50px;  
    }
    #edittsyseventalertsDetails {
        width: 350px;
        float: left;
    }
    #dialogpart {
        color: grey;
    }

    #ScanServerBlock {
         
        margin-top: 0px;
        margin-left: -8px;
        height: 21px;
        float: left;
        border-bottom: 1px solid #CCCCCC;
        border-color: light-dark(rgb(228, 228, 228), var(--global-dark-50));
        width: 100%;
    }
    #ServerEmailoptions {
        float: left;
    }

    .unclick {
        pointer-events: none;
    }

    .click {
        pointer-events: auto;
    }
    .lastScan 
    {
        color: grey;
        font-size: 10px;
        white-space: nowrap;
    }
</style>
</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <% if (Servers.Rows.Count > 1) { %>
        <div class="scanningblock" style="width: 98%; margin-left: -9px;">
            <div id="SelectServerTab" style="width: 100%; min-height: 16px;">
                <div id="MainContent_Div1">
                    <div id="menuheader">
                        <div>
                            <%= new LS.CustomControls.LsTabsControl
                                {
                                    ID = "selectserverd",
                                    Selected = Scanserver,
                                    CustomStyle = "float: left;",
                                    Names = Servers.AsEnumerable().Select(x => x.Field<string>("Servername")).ToList(),
                                    Links = Servers.AsEnumerable().Select(x => General.PathPrefix() + "configuration/Emailalerts/Default.aspx?server=" + HttpUtility.UrlEncode(x.Field<string>("Servername"))).ToList(),
                                    Icons = new List<string> { "server.png" }
                                } %>
                        </div>
                    <div class="clearall"> </div>
                </div>  
          </div> <br class="clear"/>
          </div>
        </div>
        <br/>
    <% } %>  
   <div class="configbar" id="emailserversbar">E-mail Server <span style="color: light-dark(#777, var(--global-white-60)); <% if (Servers.Rows.Count == 1) { %>display: none;<% } %>">(<%: Request["server"] ?? Servers.Rows[0]["Servername"].ToString() %>)</span><a href="https://help.vendor.example/reporting/sending-report-and-event-log-alerts" class="onlinehelp" target="_blank"><img alt="" src="<%= General.PathPrefix() %>images/linkext.png" width="15" height="10" style="padding-right:2px;"/>Online Help</a></div>

  <% if (Servers.Rows.Count > 0 && MailConfig.Rows.Count > 0) { %> 
              
    <div class="content" id="serverformcontent"> 
        <div id="serverformwrapper">
            <div id="ServerEmailoptions" style="margin-top: 10px; width: 100%;">
                <% Server.Execute("ServerMailOptions.aspx?servername=" + HttpUtility.UrlEncode(Scanserver)); %>
            </div>
        </div>
    </div> 
    <div class="clear"></div>

    <%= new LS.CustomControls.LsConfigBarControl { Title = "E-mail groups", OnlineHelp = "https://help.vendor.example/reporting/sending-report-and-event-log-alerts", Top = true } %>
    <div class="content">
        
        <a href="<%= General.PathPrefix() %>configuration/Emailalerts/Emailactions.aspx?action=addmailgroup" title="Add E-mail Group" class="btn AddForm" rel="edittsysmailgroups"><img src="<%= General.PathPrefix() %>images/plus.png" width="10" height="10" style="padding-top:2px"/>&nbsp;Add E-mail Group</a><br /><br />

        <table id="edittsysmailgroups" cellspacing="0" cellpadding="0" class="configtable editabletable">
                <thead>
                    <tr>
                        <th>&nbsp;</th>
                        <th class="dummy"></th>
                        <th>Group</th>
                        <th>E-mail addresses</th>
                        <th width="16"></th>
                    </tr>
                </thead>
                <tbody>
    <% foreach (DataRow mailgroup in Mailgroups.Rows) { %>
        <tr>
            <td ><img alt="" src="<%= General.PathPrefix() %>images/group.png" width="16" height="16" /></td>
            <td class="dummy" axis="MailgroupID"><%: mailgroup["MailgroupID"] %></td>
            <td class="required" axis="Mailgroup"><%: mailgroup["Mailgroup"] %></td>
            <td axis="Members"><%: mailgroup["Members"] %></td>
            <td style="text-align: center;"><a href="#" rel="deltsysMailgroups" class="table-action-deletelink"><img src="<%= General.PathPrefix() %>images/delete16.png" /></a></td>
        </tr>
  
    <% } %>
         <tr class="dummy">
            <td ><img src="<%= General.PathPrefix() %>images/group.png" width="16" height="16" /></td>
            <td class="dummy" axis="MailgroupID"></td>
            <td class="required" axis="Mailgroup"></td>
            <td axis="Members"></td>
            <td style="text-align: center;"><a href="#" rel="deltsysMailgroups" class="table-action-deletelink"><img src="<%= General.PathPrefix() %>images/delete16.png" /></a></td>
        </tr>
        

        </tbody>
        </table>
    </div>
    <div class="clear"></div>
    <%= new LS.CustomControls.LsConfigBarControl { Title = "E-mail/Export reports", OnlineHelp = "https://help.vendor.example/reporting/sending-report-and-event-log-alerts" } %>
    <div class="content">
        <% if (Servers.Rows.Count > 1) Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + 0 + "&static=" + StaticInfoBlock.AlertReports.InfoBlockId); %>
        <table>
            <tr>
                <td>
                    <input id="SendAlertreports" type="checkbox" <%= ConvertChecked(MailConfig.Rows[0]["SendAlertReports"].ToString()) %>/>
                </td>
                <td>
                    <label for="SendAlertreports">Enable report mailing</label>
                </td>
            </tr>
        </table>
        <br/>
            <div id="reporttablecontainer">
            
                <a href="<%= General.PathPrefix() %>configuration/Emailalerts/Mailreports.aspx?servername=<%= HttpUtility.UrlEncode(Scanserver) %>" title="Add Report" class="btn AddForm" rel="edittsysreports" style="margin-top:5px;">
                    <img src="<%= General.PathPrefix() %>images/plus.png" width="10" height="10" style="padding-top:2px"/>
                    &nbsp;Add report
                </a> 
                &nbsp; &nbsp;
                <a href="<%= General.PathPrefix() %>configuration/Emailalerts/ServerMailOptions.aspx?servername=<%= HttpUtility.UrlEncode(Scanserver) %>&amp;mailnow=true" id="mailnow" class="btn" style="margin-top:4px">
                    <img src="<%= General.PathPrefix() %>images/email_go.png" width="16" height="16" />
                    &nbsp;E-mail / save all configured reports now
                </a>
                <br /><br/>
                <table id="edittsysreports" cellspacing="0" cellpadding="0" class="configtable">
                <thead>
                    <tr>
                        <th>Send now</th>
                        <th width="16"></th>
                        <th class="dummy">Reportquery</th>
                        <th>Report</th>
                        <th>Alert Type &nbsp; <img align="absbottom" class="infoImageBalloon" style="cursor: help;" src="<%= General.PathPrefix() %>images/unknown16.png" width="12" height="12" rel="IIf you choose 'directory', the file will be saved in the Ralvorix installation folder on the scanningserver. The files will be located in \Lansweeper\service\export\ folder."/></th>
                        <th>E-mail Group</th>
                        <th>Export Type</th>
                        <th style="max-width:250px;">Time schedules</th>
                        <th>Overwrite</th>
                        <th>Date Format</th>
                        <th>Last sent</th>
                        <th width="16"></th>
                        <th><span id="emailreporterror" <% if (Reports.AsEnumerable().All(x => x["ExportError"].ToString() == "")) { %>style="display: none;"<% } %>>Error</span></th>  
                    </tr>
                </thead>
                <tbody>
    <% foreach (DataRow report in Reports.Rows) { %>
       
        <tr id="<%: report["Reportquery"] %>" class="reportrow">
            <td class="lock">
                <a href="#" id="sendnow" rel="<%: report["Reportquery"] %>" class="btn scannow scanbtn"
                    <% if (!Utils.FixDbNull<bool>(MailConfig.Rows[0]["SendAlertReports"]) || MailConfig.Rows.Count == 0 || MailConfig.Rows[0]["Error"].ToString() != "0" || (Utils.FixDbNull<bool>(report["AlertType"]) && string.IsNullOrEmpty(report["Mailgroup"].ToString()))) { %> disabled="disabled" <% } %>>
                    <img alt="" src="<%= General.PathPrefix() %>images/scannow.png" align="absbottom" width="10" height="10" style="padding-top: 2px;"/>&nbsp;
                    <% if (report["AlertType"].ToString().ToLower() == "true") { %><%: "Send now" %> <% } else { %><%: "Export now" %> <% } %></a></td>
            <td style="text-align: center;"><img src="<%= General.PathPrefix() %>images/rep.png" /></td>
            <td class="dummy" axis="Reportquery"><%: report["Reportquery"] %></td>
            <td class="lock" axis="Reporttitle"><%: report["Reporttitle"] %></td>
            <td axis="AlertType"><select class="loadalerttype" title="AlertType"><option value="true" <% if (report["AlertType"].ToString().ToLower() == "true") { %><%: "selected='selected'" %><% } %>>E-mail</option><option value="false" <% if (report["AlertType"].ToString().ToLower() == "false") { %><%: "selected='selected'" %><% } %> >Directory</option></select></td>
            <td><select <% if (report["AlertType"].ToString().ToLower() == "false") { %><%: "disabled" %> <% } %> class="loademail" title="Mailgroup">
                        <option value=""></option>
                    <% foreach (DataRow group in Mailgroups.Rows) { %>
                        <option value="<%: group["Mailgroup"].ToString() %>" <% if (report["Mailgroup"].ToString() == group["Mailgroup"].ToString()) { %>selected<% } %>><%: group["Mailgroup"] %></option>
                     <% } %>
                </select></td> 
            <td axis="ExportType"><select class="loadexporttype" title="ExportType"><option value="1" <% if (report["ExportType"].ToString() == "1") { %><%: "selected='selected'" %><% } %>>Excel</option> <option value="2" <% if (report["ExportType"].ToString() == "2") { %><%: "selected='selected'" %><% } %>>CSV</option>  <% if (report["AlertType"].ToString().ToLower() == "true") { %> <option value="3" <% if (report["ExportType"].ToString().ToLower() == "3") { %><%: "selected='selected'" %><% } %>>HTML</option><% } %></select></td>
            <%
                int scheduleCount = 0;
                string schedules = "";
                string scheduleText = "";
                foreach (DataRow schedule in ReportSchedules.Rows)
                {
                    if (schedule["AlertId"].ToString() == report["Reportquery"].ToString())
                    {
                        schedules += schedule["ScheduleName"].ToString();
                        if (scheduleCount < ReportSchedules.Rows.Count)
                        {
                            schedules += ", ";
                        }
                        scheduleCount++;
                    }
                }
                if (schedules.Length > 0)
                {
                    scheduleText = schedules.Substring(0, schedules.Length - 2);
                }
            %>
                <td style="max-width: 250px; text-overflow: ellipsis; overflow: hidden;"><a  href="#" id="addTimeScheduleBtn" class="loadtimeschedule" rel="<%: report["Reportquery"] %>"> <% if (schedules == "") { %> Set time schedules <% } else { %><%: scheduleText %> <% } %></a></td>
            
            <td><input type="checkbox" class="loadoverwrite" title="Overwrite" <% if ((bool)report["Overwrite"]) { %><%: "checked" %><% } %><% if (report["AlertType"].ToString().ToLower() == "true") { %><%: " disabled" %> <% } %>/></td>
            <td>
                <select class="loaddateformat" title="DateFormat" style="width: 90px;">
                   <% foreach (KeyValuePair<int, string> format in LS.User.Current().AcceptedDateFormats) { %>
                        <option value="<%: format.Key %>" <% if (report["DateFormat"].ToString() == format.Value) { %>selected="selected"<% } %>><%: format.Value %></option> 
                   <% } %>
                </select>
            </td>
            <td class="lock"><span class="lastScan"><% if (report["LastAlert"].ToString() == "") { %><%: "" %><% } else { %><%: ((DateTime)report["LastAlert"]).ToString(LS.User.Current().DateTimeFormat) %><% } %></span></td>
            <td style="text-align: center;"><a rel="deledittsysreports" href="<%= General.PathPrefix() %>configuration/Emailalerts/Emailactions.aspx?id=<%: report["Reportquery"] %>" class="table-action-deletelink"><img src="<%= General.PathPrefix() %>images/delete16.png" /></a></td>
            <td class="lock rred" axis="exporterror""><% if (report["ExportError"].ToString() != "") { %><%: report["ExportError"].ToString() %> <% if (report["ErrorDate"].ToString() != "") { %> on <%: DateTime.Parse(report["ErrorDate"].ToString()).ToString(LS.User.Current().DateTimeFormat) %><% } %><% } %></td>
        </tr>
    <% } %>
    
        <tr class="dummy">
            <td class="lock" ></td>
            <td style="text-align: center"><img src="<%= General.PathPrefix() %>images/rep.png" /></td>
            <td class="dummy" axis="Reportquery"></td>
            <td class="lock" axis="Reporttitle"></td>
            <td axis="AlertType"><select class="loadalerttype" title="AlertType"><option></option></select></td>
            <td><select class="loademail" title="Mailgroup"><option></option></select></td>
            <td axis="ExportType"><select class="loadexporttype" title="ExportType"><option></option></select></td>
            <td><a  href="#" id="a1" class="loadtimeschedule" rel="">Set time schedules</a></td>
            <td><input type="checkbox" class="loadoverwrite" title="Overwrite"/></td>
            <td "DateFormat" title="DateFormat"></td>
            <td class="lock" class="lastScan"></td>
            <td style="text-align: center;"><a rel="deledittsysreports" href="<%= General.PathPrefix() %>configuration/Emailalerts/Emailactions.aspx" class="table-action-deletelink"><img src="<%= General.PathPrefix() %>images/delete16.png" /></a></td>
            <td class="lock" axis="exporterror" style="color:red;background-color: blue;"></td>
        </tr>

        </tbody>
        </table>
        </div>


    </div>
    <div class="clear"></div>

    <%= new LS.CustomControls.LsConfigBarControl { Title = "E-mail Eventlog alerts", OnlineHelp = "https://help.vendor.example/reporting/sending-report-and-event-log-alerts" } %>
    <div class="content">
        <% if (Servers.Rows.Count > 1) Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + 0 + "&static=" + StaticInfoBlock.EventlogAlerts.InfoBlockId); %>
        <table>
            <tr>
                <td>
                    <input type="checkbox" id="SendEventalerts" <%= ConvertChecked(MailConfig.Rows[0]["SendEventAlerts"].ToString()) %>/>
                </td>
                <td>
                    <label for="SendEventalerts">Enable eventlog alerts</label>
                </td>
            </tr>
        </table>
        <br />
        <div id="tbleventlogalertscontainer">
         

          <a href="<%= General.PathPrefix() %>configuration/Emailalerts/Emailactions.aspx?action=addeventalert" title="Add event" class="btn AddForm" rel="edittsyseventalerts"><img src="<%= General.PathPrefix() %>images/plus.png" width="10" height="10" style="padding-top:2px"/>&nbsp;Add event filter</a><br />
<br />
           <table id="edittsyseventalerts" class="configtable" cellspacing="0" cellpadding="0" data-ctsecret="<%: LS.User.Current().ConfigTableSecret %>">
                <thead>
                    <tr>
                        <th width="16"></th>
                        <th class="dummy">AlertID</th>
                        <th>Alert name</th>
                        <th>E-mail Group</th>
                        <th width="16"></th>
                        <th width="16"></th>
                    </tr>
                </thead>
                <tbody>
    <% foreach (DataRow alert in TsysEventAlerts.Rows) { %>
        <tr>
            <td style="text-align: center"><img src="<%= General.PathPrefix() %>images/alertreport.png" /></td>
            <td class="dummy" axis="AlertID"><%: alert["AlertID"] %></td>
            <td axis="Alertname"><%: alert["Alertname"] %></td>
            <td>
                <select class="loademail" title="Mailgroup">
                    <option value=""></option>
                    <% foreach (DataRow group in Mailgroups.Rows) { %>
                        <option value="<%: group["Mailgroup"].ToString() %>" <% if (alert["Mailgroup"].ToString() == group["Mailgroup"].ToString()) { %>selected<% } %>><%: group["Mailgroup"] %></option>
                    <% } %>
                </select>
            </td>
             <td><a href="#" class="editeventalert" title="<%= alert["AlertID"] %>"><img src="<%= General.PathPrefix() %>images/edit.png"/></a></td>
            <td style="text-align: center;"><a href="<%= General.PathPrefix() %>configuration/Emailalerts/Emailactions.aspx?action=removeeventalert&id=<%= alert["AlertID"] %>" rel="deltsyseventalerts" class="table-action-deletelink"><img src="<%= General.PathPrefix() %>images/delete16.png" /></a></td>
           
        </tr>
  
  

    <% } %>
     <tr class="dummy">
            <td style="text-align: center"><img src="<%= General.PathPrefix() %>images/alertreport.png" /></td>
            <td class="dummy" axis="AlertID"></td>
            <td axis="Alertname"></td>
            <td><select class="loademail" title="Mailgroup"><option value="-1" selected="selected">NONE</option></select></td>
             <td><a href="#"><img alt="" src="<%= General.PathPrefix() %>images/edit.png"/></a></td>
            <td style="text-align: center;"><a href="<%= General.PathPrefix() %>configuration/Emailalerts/Emailactions.aspx?action=removeeventalert" rel="deltsyseventalerts" class="table-action-deletelink"><img src="<%= General.PathPrefix() %>images/delete16.png" /></a></td>
           
        </tr>
        </tbody>
        </table>
        </div>
        
        
        <div id="edittsyseventalertsDetails"></div>
        
        
        

    </div>
    <div class="clear"></div>
<% } else { %>
    <span class="rred"> There are no scanningservers available </span>
<% } %>
</asp:Content>
