<%@ Page Language="C#" Title="" MasterPageFile="~/Configuration/Config.master" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="Configuration_AssetPages_Default" ResponseEncoding="utf-8" EnableViewState="false" EnableEventValidation="false"%>

<asp:Content ContentPlaceHolderID="HeadContent" runat="Server">
     <title>Asset Pages | Configuration</title>
<script type="text/javascript">
window.tables = new Array();
$(document).ready(function () {
    //set menu act
    $("#navigationLeft a#assetpages").addClass("active");
    window.tables = MakeConfigtablesArray(".configtable", "AssetpagesActions.aspx");
     

    $(".savepost").on("change", function (data) {
         
        var url = "<%=LS.General.PathPrefix() %>configuration/AssetPages/AssetpagesActions.aspx?action=save&id=" + this.id + "&val=" + this.value.trim();
        if (this.id === "chkwol") url = "<%=LS.General.PathPrefix() %>configuration/AssetPages/AssetpagesActions.aspx?action=save&id=" + this.id + "&val=" + this.checked;
        else $(this).val(this.value.trim());
             setTimeout(function () { savePost(url); }, 500);
    });

    function savePost(url) {
        $.post(url, function (data) {
            // CustomAlert("saved");
        }).fail(function (data) {
            CustomAlert("Error while saving to database...", "Error", "error");
        });
    }

    //change icon after select
    $(document).on('change', '#edittsysactions tr td select', function () {
        $(this).closest("tr").find("td:nth-child(1) img").attr("src", "<%=LS.General.PathPrefix() %>actions/" + $(this).val());
    });

    $(document).on('change', '#customTypeSelect', function (event) {
        switch ($(this).val()) {
            case '0':
            case '1':
            case '2':
            case '3':
            case '6':
            case '7':
            case '8':
            case '9':
                $(this).parent().next().css('color', 'lightgrey');
                break;
            default:
                $(this).parent().next().css('color', '');
                break;
        }
    });     
});
</script>
</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" Runat="Server">
<%= new LsConfigBarControl(){Title = "Action Path", Top = true}%>
<div class="content">
      <label style="display: block;float:left;width: 80px;margin-top: 4px;">Action Path: </label>
   <input type="text" class="savepost stylish" id="txtactionpath" style="width: 400px" value="<%: Tsysconfig.Rows[0]["Actionpath"] %>"/> 

</div>
<br class="clear"/>
<%= new LsConfigBarControl(){Title = "Wake on Lan"}%>
<div class="content">
    <label style="display: block;float:left;width: 80px;margin-top: 4px;">WOL port: </label>
   <input type="text" class="savepost stylish" CssClass="digits required" style="width: 40px" id="txtwolport" value="<%: Tsysconfig.Rows[0]["wolport"] %>"/> 

</div>
<br class="clear"/>

<%= new LsConfigBarControl(){Title = "QR Code", OnlineHelp = "https://community.example/t5/managing-assets/generating-qr-codes/ta-p/64363"}%>
<div class="content">
    <label style="display: block;float:left;width: 80px;margin-top: 4px;">Hostname: </label>
    <% var url = System.Web.HttpContext.Current.Request.Url;
                  var uri = url.Scheme + System.Uri.SchemeDelimiter + url.Host + ":" + url.Port + LS.General.PathPrefix(); //default uri
                  if (Tsysconfig.Rows[0]["Qrcodehostname"].ToString() != "")
                  {
                      uri = Tsysconfig.Rows[0]["Qrcodehostname"].ToString(); //specific overruled
                  } %>
   <input type="text" class="savepost stylish" style="width: 400px" id="Qrcodehostname" value="<%: uri %>"/> 

</div>
<br class="clear"/>

<%= new LsConfigBarControl(){Title = "Asset States"}%>
  
        <div class="content">

          <a href="<%=LS.General.PathPrefix() %>configuration/AssetPages/AssetpagesActions.aspx?action=addassetstate" title="Add asset state" class="btn AddForm" rel="tblstates"><img src="<%=LS.General.PathPrefix() %>images/plus.png" width="10" height="10" style="padding-top:2px"/>&nbsp;Add Asset state</a><br />
<br />
            <table id="tblstates" cellspacing="0" cellpadding="0" class="configtable">
                <thead>
                    <tr>
                        <th>&nbsp;</th>
                        <th>State Name</th>
                        <th class="dummy"></th>
                        <th></th>
                    </tr>
                </thead>
                <tbody>
                    <tr class="dummy">
                        <td><img src="<%=LS.General.PathPrefix() %>images/tag_purple.png" width="16" height="16" /></td>
                        <td class="required" axis="Statename"></td>
                        <td class="dummy" axis="State"></td>
                        <td style="text-align: center"><a href="#" rel="delstates" class="table-action-deletelink"><img src="<%=LS.General.PathPrefix() %>images/delete16.png" /></a></td>
                    </tr>
                 <%
                     foreach (DataRow row in DsStates.Rows)
                         
                     {
                         var isCustom = int.Parse(row["State"].ToString()) > 9 && row["CloudId"] == DBNull.Value ? true : false;
                    %>

                        <tr>
                            <td><img src="<%=LS.General.PathPrefix() %>images/tag_purple.png" width="16" height="16" /></td>
                            <td class="required<% if (!isCustom) {%> lock<%} %>" axis="Statename"><%=Server.HtmlEncode(row["Statename"].ToString())%></td>
                            <td class="dummy" axis="State"><%=Server.HtmlEncode(row["State"].ToString())%></td>
                            <td style="text-align: center" class="lock"><% if (isCustom) {%><a href="#" rel="delstates" class="table-action-deletelink"><img src="<%=LS.General.PathPrefix() %>images/delete16.png" /></a><%}%></td>
                        </tr>
                  <%
                     }
                     %>
                </tbody>
            </table>
        </div>
         <div class="clear"></div>

        <%= new LsConfigBarControl(){Title = "Asset Actions"}%>
        <div class="content">
          <% Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + 0 + 
                           "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.EscapeCharacters.InfoBlockId); %>
          <a href="<%=LS.General.PathPrefix() %>configuration/AssetPages/AssetpagesActions.aspx?action=addassetaction" title="Add asset action" class="btn AddForm" rel="edittsysactions"><img src="<%=LS.General.PathPrefix() %>images/plus.png" width="10" height="10" style="padding-top:2px"/>&nbsp;Add Asset action</a><br />
            <br />
            <table id="edittsysactions" cellspacing="0" cellpadding="0" class="configtable" data-ctsecret="<%= Server.HtmlEncode(LS.User.Current().ConfigTableSecret)%>">
                <thead>
                    <tr>
                      <th>&nbsp;</th>
                        <th class="dummy"></th>
                        <th>Description</th>
                        <th>Action</th>
                        <th>Icon</th>
                        <th>Sortorder</th>
                        <th>Enabled</th>
                        <th>Confirmation</th>
                        <th>Advanced</th>
                        <th>Hyperlink</th>
                        <th></th>
                    </tr>
                </thead>
                <tbody>
                    <tr class="dummy">
                        <td ><img src="<%=LS.General.PathPrefix() %>actions/action.gif" width="16" height="16" /></td>
                        <td class="dummy" axis="actionid"></td>
                        <td class="required" axis="Description"></td>
                        <td axis="aAction" class="action"></td>
                        <td></td>
                        <td class="required digits" axis="Sortorder"></td>
                        <td style="text-align: center"><input title="enabled" type="checkbox" /></td>
                        <td style="text-align: center"><input title="confirmation" type="checkbox"  /></td>
                        <td style="text-align: center"><input title="advanced" type="checkbox"  /></td>
                        <td style="text-align: center"><input title="ishyperlink" type="checkbox"  /></td>
                        <td style="text-align: center"><a href="#" rel="deltsysactions" class="table-action-deletelink"><img src="<%=LS.General.PathPrefix() %>images/delete16.png" /></a></td>
                    </tr> 
                 <%
                     foreach (DataRow row in Tsysactions.Rows)
                     {
                    %>
                        <tr>
                          <td><img src="<%=LS.General.PathPrefix() %>actions/<%=Server.HtmlEncode(row["icon"].ToString())%>" width="16" height="16" /></td>
                            <td class="dummy" axis="actionid"><%=Server.HtmlEncode(row["ActionID"].ToString())%></td>
                            <td class="required" axis="Description"><%=Server.HtmlEncode(row["Description"].ToString())%></td>
                            <td axis="aAction" class="action"><%=Server.HtmlEncode(row["Action"].ToString())%></td>
                            <td><select title="Icon" name="Icon" style="font-size:11px;"><%
                                     foreach (FileInfo Iconname in Iconlist)
                                     {
                                         if (Iconname.Name == "Thumbs.db")
                                             continue;
                                         %>
                            <option value="<%= Server.HtmlEncode(Iconname.Name)%>" <%if (row["Icon"].ToString() == Iconname.Name) {%> selected='selected'<%}%>><%= Server.HtmlEncode(Iconname.Name)%></option><%
                                     }%>
                            </select>
                            </td>
                            <td class="digits required" axis="Sortorder"><%=Server.HtmlEncode(row["Sortorder"].ToString())%></td>
                            <td style="text-align: center"><input title="enabled" type="checkbox" <%=ConvertChecked(row["enabled"].ToString())%> /></td>
                            <td style="text-align: center"><input title="confirmation" type="checkbox" <%=ConvertChecked(row["confirmation"].ToString())%> /></td>
                            <td style="text-align: center"><input title="advanced" type="checkbox" <%=ConvertChecked(row["advanced"].ToString())%> /></td>
                            <td style="text-align: center"><input title="ishyperlink" class="hyperlinkCheck" type="checkbox" <%=ConvertChecked(row["ishyperlink"].ToString())%> /></td>
                            <td style="text-align: center"><a href="#" rel="deltsysactions" class="table-action-deletelink"><img src="<%=LS.General.PathPrefix() %>images/delete16.png" /></a></td>
                        </tr>
                  <%
                     }
                     %>
                </tbody>
            </table>
        </div>
         <div class="clear"></div>
    <a name="customfields"></a>

    <%= new LsConfigBarControl(){Title = "Asset Custom Fields"}%>
    <div class="content">
            <table id="tsysCustomNames" cellspacing="0" cellpadding="0" class="configtable" data-ctsecret="<%= Server.HtmlEncode(LS.User.Current().ConfigTableSecret)%>">
                <thead>
                    <tr>
                      <th class="lock">&nbsp;</th>
                        <th class="lock">Custom field</th>
                        <th>Display name</th>
                        <th>Info</th>
                        <th>Type</th>
                        <th>Values (comma-separated)</th>
                    </tr>
                </thead>
                <tbody>
                 <%
                     foreach (DataRow row in TsysCustomNames.Rows)
                     {
                    %>
                        <tr>
                          <td ><img src="<%=LS.General.PathPrefix() %>images/customfields.png" width="16" height="16" /></td>
                            <td class="lock" axis="Customname"><%=Server.HtmlEncode(row["Customname"].ToString())%></td>
                            <td axis="Displayname"><%=Server.HtmlEncode(row["Displayname"].ToString())%></td>
                            <td axis="Info" style="max-width: 350px; overflow: hidden;"><%=Server.HtmlEncode(row["Info"].ToString())%></td>
                            <td>
                                <select id="customTypeSelect" title="Type" name="Type" style="font-size:11px;">
                                    <%
                                    foreach (DataRow r in CustomFieldTypes.Rows) {
                                    %>
                                        <option value="<%: r["typeid"] %>" <%if (row["Type"].ToString() == r["typeid"].ToString()) {%> selected='selected'<%}%>><%: r["typename"] %></option>
                                    <%} %>
                                </select>
                            </td>
                            <td axis="Values" style="max-width: 600px; overflow: hidden; <%if (row["Type"].ToString() != "4" && row["Type"].ToString() != "5" && row["Type"].ToString() != "12") { %>color: lightgrey;<%} %>"><%=Server.HtmlEncode(row["Values"].ToString())%></td>
                        </tr>
                  <%
                     }
                     %>
                </tbody>
            </table>
        </div>
   <div class="clear"></div>

    <%= new LsConfigBarControl(){Title = "Asset Manufacturer support links"}%>
        <div class="content">
          <a href="<%=LS.General.PathPrefix() %>configuration/AssetPages/AssetpagesActions.aspx?action=addtsysassetlinks" title="Add vendor support link" class="btn AddForm" rel="tsysassetlinks"><img src="<%=LS.General.PathPrefix() %>images/plus.png" width="10" height="10" style="padding-top:2px"/>&nbsp;Add Manufacturer support link</a><br />
            <br />
            <table id="tsysassetlinks" cellspacing="0" cellpadding="0" class="configtable">
                <thead>
                    <tr>
                      <th>&nbsp;</th>
                        <th>Vendor</th>
                        <th>Assetlink</th>
                        <th></th>
                    </tr>
                </thead>
                <tbody>
                    <tr class="dummy">
                        <td><img src="<%=LS.General.PathPrefix() %>images/vendor.png" width="16" height="16" /></td>
                        <td class="required" axis="Vendor"></td>
                        <td axis="Assetlink"></td>
                        <td style="text-align: center;"><a href="#" rel="deltsysassetlinks" class="table-action-deletelink"><img src="<%=LS.General.PathPrefix() %>images/delete16.png" /></a></td>
                    </tr>
                 <%
                     foreach (DataRow row in Tsysassetlinks.Rows)
                     {
                    %>
                        <tr>
                          <td ><img src="<%=LS.General.PathPrefix() %>images/vendor.png" width="16" height="16" /></td>
                            <td class="required" axis="Vendor"><%=Server.HtmlEncode(row["Vendor"].ToString())%></td>
                            <td axis="Assetlink"><%=Server.HtmlEncode(row["Assetlink"].ToString())%></td>
                            <td style="text-align: center;"><a href="#" rel="deltsysassetlinks" class="table-action-deletelink"><img src="<%=LS.General.PathPrefix() %>images/delete16.png" /></a></td>
                        </tr>
                  <%
                     }
                     %>
                </tbody>
            </table>
        </div>
</asp:Content>
