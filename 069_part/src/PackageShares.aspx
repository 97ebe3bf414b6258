<%@ Page Language="C#" MasterPageFile="Deployment.master" CodeFile="PackageShares.aspx.cs" Inherits="deployment_PackageShares" ResponseEncoding="utf-8" EnableViewState="false" EnableEventValidation="false" %>
<asp:Content ID="Content1" ContentPlaceHolderID="HeadContent" runat="server">
    <title>Deployment | PackageShares</title>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="server">
    <style type="text/css">
        <% if (!hasherror) { %>
             #iprangelocations .iprangelocationsPasswordHash {
                display: none;
             } 
        <% } %>
        <% if (MigrateToNetworkDiscovery) { %>  
            #iprangelocations #editLocation img, #iprangelocations .table-action-deletelink img { 
                filter: opacity(0.3); 
                cursor: default; 
            }
            #iprangelocations #editLocation, #iprangelocations .table-action-deletelink, #iprangelocations td[axis='IPLocation'] { 
                pointer-events: none; 
            } 
        <% } %> 
    </style>
    <% if (Request["action"] == null) { %>
    <script type="text/javascript">
        var timout;
        
        window.tables = new Array();
        $(document).ready(function () {
            window.tables = MakeConfigtablesArray(".configtableGO", "../configuration/Assetgroups/AssetgroupsActions.aspx", {
                "aoColumnDefs": [
                    {
                        "mRender": function () {
                            var temp = $("<div/>");
                            var link = $("<a/>", { href: '#'}).attr('id', 'editLocation');
                            var img = $("<img />", { src: '<%= LS.General.PathPrefix() %>images/edit.png'}).addClass("left icon2");
                            img.appendTo(link);
                            link.appendTo(temp);
                            return temp.html();
                        },"aTargets": [7]}
            ]});
            $("#sharesLink").addClass("active");
            
            $(document).on('click','#editLocation', function (event) {
                event.preventDefault();
                var startIP = $(this).parents().eq(1).children().eq(2).text();
                var endIP = $(this).parents().eq(1).children().eq(3).text();

                <% if (LS.User.Current().IsInRole(LS.Enums.Permission.EditConfiguration)) { %>
                        StandardDialog("<%= LS.General.PathPrefix() %>configuration/Assetgroups/AssetgroupsActions.aspx?action=editIPLocation&startIP="+startIP+"&endIP="+ endIP ,"Edit IP range location", function (data) {
                        var r = $.parseJSON(data);

                        if (r.Error) {
                            $(".ui-dialog-buttonpane .verror").remove();
                            $(".ui-dialog-buttonpane").prepend("<div style='float: left;' class='verror' data-cy='errormessage'>  <span class='rred'>Error while saving:<br /> " + $("<div/>").text(r.Emsg).html() + "</span><br></div>");

                            return false;
                        }else{
                            var row = $("#iprangelocations tbody").children().filter(function() {
                                if($(this).find("td[axis='Realstart']").html()== r.AddedRows[0][5] && $(this).find("td[axis='Realend']").html()== r.AddedRows[0][6]) {
                                    return true;
                                } else {
                                    return false;
                                }
                            });
                            row.find("td[axis='IPLocation']").text(r.AddedRows[0][0]);
                            row.find("td[axis='Realstart']").text(r.AddedRows[0][1]);
                            row.find("td[axis='Realend']").text(r.AddedRows[0][2]);
                            row.find("td[axis='PackageShare']").text(r.AddedRows[0][3]);
                            row.find("td[axis='ShareUsername']").text(r.AddedRows[0][4]);
                            if(r.AddedRows[0][7] == '1') row.find("td:nth-child(7)").html('<img src="<%= LS.General.PathPrefix() %>images/online.png" style="margin: 0 auto;"/>');
                        }
                    
                        return true;
                    });
                <% } else if (LS.User.Current().IsInRole(LS.Enums.Permission.EditDeploymentSecurity)) { %>
                    var locationId = $(this).parents().eq(1).data('locationid');

                        StandardDialog("<%= LS.General.PathPrefix() %>deployment/PackageShareActions.aspx?action=editShareLocation&locationId=" + locationId, "Edit IP range location", function (data) {
                        var r = $.parseJSON(data);

                        if (r.Error) {
                            $(".ui-dialog-buttonpane .verror").remove();
                            $(".ui-dialog-buttonpane").prepend("<div style='float: left;' class='verror' data-cy='errormessage'>  <span class='rred'>Error while saving:<br /> " + $("<div/>").text(r.Emsg).html() + "</span><br></div>");

                            return false;
                        } else {
                            var row = $("#iprangelocations tbody").children().filter(function () {
                                if ($(this).data('locationid') == r.AddedRows[0][3]) {
                                    return true;
                                } else {
                                    return false;
                                }
                            });
                            row.find("td[axis='PackageShare']").text(r.AddedRows[0][0]);
                            row.find("td[axis='ShareUsername']").text(r.AddedRows[0][1]);
                            if (r.AddedRows[0][2] == '1') row.find("td:nth-child(7)").html('<img src="<%= LS.General.PathPrefix() %>images/online.png" style="margin: 0 auto;"/>');
                        }

                        return true;
                    });
                <% } %>
            });
            
            $(document).on("change","[name='defaultRunType']", function () {
                var value = $(this).val();
                $.post("<%= LS.General.PathPrefix() %>deployment/DeploymentActions.aspx",{action:'changeRunMode',runMode:value});
            });

            $(".info").tooltip();

        });
        
        $(document).on("click", "#editDefaultShare",function(event) {
            event.preventDefault();
            StandardDialog("<%= LS.General.PathPrefix() %>deployment/PackageShareActions.aspx?action=editshare" ,"Edit", function (data) {
                    var r = $.parseJSON(data);
                    if (r.Error) {
                        $(".ui-dialog-buttonpane .verror").remove();
                        $(".ui-dialog-buttonpane").prepend("<div style='float: left;' class='verror' data-cy='errormessage'>  <span class='rred'>Error while saving:<br /> " + $("<div/>").text(r.Emsg).html() + "</span><br></div>");
                        return false;
                    }else{
                        var share = r.AddedRows[0][0];
                        var name = r.AddedRows[0][1];
                        if (r.AddedRows[0][2] == '1') $('#passhashlbl').html('<img src="<%= LS.General.PathPrefix() %>images/online.png" style="margin: 0 auto;"/>');
                        $("#shareLbl").text(share);
                        $("#usernameLbl").text(name);
                        $(".shareWarning").html("For security reasons it is best to provide a user with only read-execute rights on the shared folder.<br/>Keep in mind that using an administrator account is a severe security risk! This password will be accessible to all users.");
                    }
                    return true;
                });
        });

        $(document).on("submit", "#serverform",function (event) {
            event.preventDefault();
        });
    </script>
    <%= new LS.CustomControls.LsConfigBarControl() { Title = "Settings", Top = true } %>
    <div class="content">
        <strong style="margin-left: 10px">Default run mode</strong>
        <input type="radio" name="defaultRunType" data-testid="radio-defaultRunType-systemAccount" id="localRbtn" value="1" style="margin-left: 10px" <%: Settings["DeploymentRunMode"].ToString() == "1" || Settings["DeploymentRunMode"] == (object)DBNull.Value ? "checked" : "" %>/>
        <label for="localRbtn">System account</label>
        <input type="radio" name="defaultRunType" data-testid="radio-defaultRunType-scanningCredentials" id="systemRbtn" value="2" style="margin-left: 10px" <%: Settings["DeploymentRunMode"].ToString() == "2" ? "checked" : "" %>/>
        <label for="systemRbtn">Scanning credentials</label>
        <input type="radio" name="defaultRunType" data-testid="radio-defaultRunType-currentlyLoggedOn" id="loggedOnRbtn" value="3" style="margin-left: 10px" <%: Settings["DeploymentRunMode"].ToString() == "3" ? "checked" : "" %>/>
        <label for="loggedOnRbtn">Currently logged on</label>
        <img class="info" src="<%= LS.General.PathPrefix() %>images/unknown16.png" style="cursor: help; margin-left:10px;" title="To deploy a package on an asset, the deploying server will need access to the selected asset(s). The server can either schedule the task to be deployed under the Windows system account, with a predefined Windows scanning credential or with the currently logged on user."/>
    </div>
    <%= new LS.CustomControls.LsConfigBarControl() { Title = "Default package share", OnlineHelp = "https://community.vendor.example/t5/deploying-software-other-changes/deployment-requirements/ta-p/64326" } %>
    <div class="content">
        <% if (!LS.CF.DeploymentActions.IsShareFilledIn()) { %>
            <span id="emptyShareWarning" style="border: 1px solid rgb(196, 196, 196);display: inline-block;border-radius: 3px;padding: 7px;margin-bottom: 10px;">
                <img src="<%: LS.General.PathPrefix() %>images/warning.gif" style="vertical-align: top"><h3 style="display: inline-block; margin: 0px 0px 5px 0px;" class="shareWarning rred">Provide an account with read-execute rights only on the shared folder. Using an administrator account is a severe security risk! This password will be accessible to all users.</h3>
            </span>
        <% } else { %>
            <span id="emptyShareWarning" style="border: 1px solid rgb(196, 196, 196);display: inline-block;border-radius: 3px;padding: 7px;margin-bottom: 10px;">
                <img src="<%: LS.General.PathPrefix() %>images/warning.gif" style="vertical-align: top"><h3 style="display: inline-block; margin: 0px 0px 5px 0px;" class="shareWarning rred">For security reasons it is best to provide a user with only read-execute rights on the shared folder. <br/>Keep in mind that using an administrator account is a severe security risk! This password will be accessible to all users.</h3>
            </span>     
        <% } %>
        <table id="defaultShareTbl" cellspacing="0">
            <tr>
                <td><label>Default package share</label></td>
                <td style="text-align: right"><label id="shareLbl"><%: PackageShare["DefaultPackageShare"] %></label></td>
            </tr>
            <tr>
                <td><label>Share username</label></td>
                <td style="text-align: right"><label id="usernameLbl"><%: PackageShare["DefaultShareUsername"] %></label></td>
            </tr>
            <% if (PackageShare["DefaultSharePassword"].ToString() != "") {
                   if (PackageShare["DefaultShareKeyHash"].ToString() != new LS.CredentialEncryption().CredentialEncryptionHash.ToString()) { %>
                <tr>
                    <td><label>Password Hash</label></td>
                    <td style="text-align: right">
                        <label id="passhashlbl">
                            <img src="<%= LS.General.PathPrefix() %>images/bugsmall.gif" style="margin: 0 auto;" title="Packet share password and website hashes don't match."/>  
                        </label>
                    </td>
                </tr>
            <%     }
               } %>
            <tr>
                <td></td>
                <td style="text-align: right"><a href="#" id="editDefaultShare" class="btn" data-cy="deployments-securityoptions-defaultpackageshare-edit"><img src="<%: LS.General.PathPrefix() %>images/edit.png" width="16" height="16" style="margin-top: -2px;"/>&nbsp;Edit</a>
                </td>
            </tr>
        </table>
    </div>
    <%= new LS.CustomControls.LsConfigBarControl() { Title = "IP address range locations" } %>
    <div class="content">
        <% if (LS.User.Current().IsInRole(LS.Enums.Permission.EditConfiguration)) {
               Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + 0.ToString() + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.IpLocations.InfoBlockId.ToString()); %><%= new LS.CustomControls.LsButtonControl() {
                   ID = "addiprange",
                   Text = "Add IP range location",
                   Link = LS.General.PathPrefix() + "configuration/Assetgroups/AssetgroupsActions.aspx?action=frmaddiprangelocation",
                   Title = "Add IP range location",
                   IsDisabled = MigrateToNetworkDiscovery,
                   Class = "AddForm",
                   Rel = MigrateToNetworkDiscovery ? string.Empty : "iprangelocations",
                   CustomStyle = MigrateToNetworkDiscovery ? "pointer-events: none;" : string.Empty,
                   CypressAttribute = "deployments-securityoptions-addiprangelocation",
                   Icon = new LS.CustomControls.LsIconControl() { Image = "plus.png", Size = 10, CustomStyle = "padding-top: 2px;" }
               } %>
            <br />
            <br />
        <% } %>
        <table id="iprangelocations" cellspacing="0" cellpadding="0" class="configtable configtableGO" style="float: inherit;" data-cy="deployments-securityoptions-iprangelocations">
            <thead>
                <tr>
                    <th></th>
                    <th>Location name</th>
                    <th>IP-range start</th>
                    <th>IP-range end</th>
                    <th>Package share</th>
                    <th>Share username</th>
                    <th class="iprangelocationsPasswordHash">Password hash</th>
                    <th width="16"></th>
                    <% if (LS.User.Current().IsInRole(LS.Enums.Permission.EditConfiguration)) { %>
                        <th width="16"></th>
                    <% } %>
                   </tr>
                   </thead>
                   <tbody>
                   <% foreach (System.Data.DataRow d in IprangeLocations.Rows) { %>
                <tr data-locationId="<%: d["LocationID"].ToString() %>">
                    <td><img src="<%: LS.General.PathPrefix() %>images/scanning-ip-range-16.png" width="16" height="16" /></td>
                    <td axis="IPLocation" <% if (!LS.User.Current().IsInRole(LS.Enums.Permission.EditConfiguration)) { %> class="lock" <% } %>><%: d["IPLocation"].ToString() %></td>
                    <td axis="Realstart" class="ipv4 required startip lock"><%: d["Realstart"].ToString() %></td>
                    <td axis="Realend" class="ipv4 required endip lock"><%: d["Realend"].ToString() %></td>
                    <td axis="PackageShare" class="lock"><%: d["PackageShare"].ToString() %></td>
                    <td axis="ShareUsername" class="lock"><%: d["ShareUsername"].ToString() %></td>
                    <td class="lock iprangelocationsPasswordHash" style="text-align: center"><% if (d["SharePassword"].ToString() == "") { %><img src="<%= LS.General.PathPrefix() %>images/online.png" style="margin: 0 auto;"/><% } else { %><img src="<%= LS.General.PathPrefix() %>images/bugsmall.gif" style="margin: 0 auto;" title="Packet share password and website hashes don't match."/><% } %></td>
                    <td style="text-align: center;" class="lock"></td>
                    <% if (LS.User.Current().IsInRole(LS.Enums.Permission.EditConfiguration)) { %>
                    <td style="text-align: center;" class="lock"><a href="#" rel="deliplocation" class="table-action-deletelink"><img src="<%= LS.General.PathPrefix() %>images/delete16.png" /></a></td>
                    <% } %>
                </tr>
                <% } %>
                <tr class="dummy">
                    <td><img src="<%= LS.General.PathPrefix() %>images/scanning-ip-range-16.png" width="16" height="16" /></td>
                    <td axis="IPLocation" <% if (!LS.User.Current().IsInRole(LS.Enums.Permission.EditConfiguration)) { %> class="lock" <% } %>></td>
                    <td axis="Realstart" class="ipv4 required lock "></td>
                    <td axis="Realend" class="ipv4 required lock"></td>
                    <td axis="PackageShare" class="lock"></td>
                    <td axis="ShareUsername" class="lock"></td>
                    <td class="lock iprangelocationsPasswordHash" style="text-align: center"></td>
                    <td style="text-align: center;" class="lock"></td>
                    <% if (LS.User.Current().IsInRole(LS.Enums.Permission.EditConfiguration)) { %>
                    <td style="text-align: center;" class="lock"><a href="#" rel="deliplocation" class="table-action-deletelink"><img src="<%= LS.General.PathPrefix() %>images/delete16.png" /></a></td>
                    <% } %>
                </tr>
            </tbody>
        </table>
    </div>    
<% } %>
</asp:Content>
