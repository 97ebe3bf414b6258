<%@ Page Language="C#" AutoEventWireup="true" CodeFile="OidTargets.aspx.cs" Inherits="configuration_CustomOidScanning_Targets" EnableViewState="false" %>

<script type="text/javascript">
    $(document).ready(function () {
        $('#snmpoidtbl #targettypefilter').LSSlimSelect(false);
        $('#snmpoidtbl #enabledfilter').LSSlimSelect(false);
        $('#snmpoidtbl #deleteonrescanfilter').LSSlimSelect(false);

        <% if(!string.IsNullOrEmpty(ViewModel.TargetFilter.Selected)){ %>
            $('#snmpoidtbl #<%=HttpUtility.JavaScriptStringEncode(ViewModel.TargetFilter.Selected)%>').focus();
            if ($('#snmpoidtbl #<%=HttpUtility.JavaScriptStringEncode(ViewModel.TargetFilter.Selected)%>').get(0) != undefined) {
                if ($('#snmpoidtbl #<%=HttpUtility.JavaScriptStringEncode(ViewModel.TargetFilter.Selected)%>').get(0).setSelectionRange) {
                    var len = $('#snmpoidtbl #<%=HttpUtility.JavaScriptStringEncode(ViewModel.TargetFilter.Selected)%>').val().length * 2;
                    $('#snmpoidtbl #<%=HttpUtility.JavaScriptStringEncode(ViewModel.TargetFilter.Selected)%>').get(0).setSelectionRange(len, len);
                } else {
                    $('#snmpoidtbl #<%=HttpUtility.JavaScriptStringEncode(ViewModel.TargetFilter.Selected)%>').val($('#snmpoidtbl #<%=HttpUtility.JavaScriptStringEncode(ViewModel.TargetFilter.Selected)%>').val());
                }
            }
        <% } %>
        
    });
</script>
<%
    var hide = ViewModel.Targets.Count == 0 && ViewModel.TargetFilter.TargetType == 0 &&
               string.IsNullOrEmpty(ViewModel.TargetFilter.Target) && 
               string.IsNullOrEmpty(ViewModel.TargetFilter.Manufacturer) && 
               string.IsNullOrEmpty(ViewModel.TargetFilter.Model) && 
               string.IsNullOrEmpty(ViewModel.TargetFilter.OidFilter) && 
               ViewModel.TargetFilter.Enabled == -1 && 
               ViewModel.TargetFilter.DeleteOnRescan == -1 && 
               string.IsNullOrEmpty(ViewModel.TargetFilter.Description);
%>
<table id="snmpoidtbl" cellspacing="0" cellpadding="0" class="configtable" data-page="<%=HttpUtility.HtmlEncode(ViewModel.TargetFilter.Page)%>" data-order="<%=HttpUtility.HtmlEncode(ViewModel.TargetFilter.Order)%>" data-sort="<%=HttpUtility.HtmlEncode(ViewModel.TargetFilter.Sort)%>" data-count="<%=HttpUtility.HtmlEncode(ViewModel.TargetsCount)%>" <% if(hide){%>style="display: none;"<%} %>>
    <thead>
        <tr class="targetssortrow">
            <th></th>
            <th></th>
            <th class="sortableth <% if(ViewModel.TargetFilter.Sort == 2){ %>sorting_<%=HttpUtility.HtmlEncode(ViewModel.TargetFilter.Order.ToLower())%><%} %>">Target Type</th>
            <th class="sortableth <% if(ViewModel.TargetFilter.Sort == 3){ %>sorting_<%=HttpUtility.HtmlEncode(ViewModel.TargetFilter.Order.ToLower())%><%} %>">Target</th>
            <th class="sortableth <% if(ViewModel.TargetFilter.Sort == 4){ %>sorting_<%=HttpUtility.HtmlEncode(ViewModel.TargetFilter.Order.ToLower())%><%} %>">Manufacturer</th>
            <th class="sortableth <% if(ViewModel.TargetFilter.Sort == 5){ %>sorting_<%=HttpUtility.HtmlEncode(ViewModel.TargetFilter.Order.ToLower())%><%} %>">Model</th>
            <th>Mapped SNMP Data</th>
            <th width="80" class="sortableth <% if(ViewModel.TargetFilter.Sort == 7){ %>sorting_<%=HttpUtility.HtmlEncode(ViewModel.TargetFilter.Order.ToLower())%><%} %>">Enabled</th>
            <th class="sortableth <% if(ViewModel.TargetFilter.Sort == 8){ %>sorting_<%=HttpUtility.HtmlEncode(ViewModel.TargetFilter.Order.ToLower())%><%} %>">Delete On Rescan</th>
            <th class="sortableth <% if(ViewModel.TargetFilter.Sort == 9){ %>sorting_<%=HttpUtility.HtmlEncode(ViewModel.TargetFilter.Order.ToLower())%><%} %>">Description</th>
            <th></th>
            <th></th>
        </tr>
        <tr>
            <th><input type="checkbox" id="chkallsnmptargets" style="margin-left: 0px;"/></th>
            <th width="16"></th>
            <th width="160">
                <select id="targettypefilter">
                    <option value="0">All</option>
                    <% foreach (var tt in ViewModel.TargetTypes) { %>
                            <option value="<%=HttpUtility.HtmlEncode(tt.TargetTypeID)%>" <%if(tt.TargetTypeID == ViewModel.TargetFilter.TargetType) {%>selected="selected"<%} %> style="background-image: url(<%=LS.General.PathPrefix() %>images/<%=HttpUtility.HtmlEncode(tt.Icon) %>); background-repeat: no-repeat; background-position-y: center; padding-left: 20px; margin-left: 5px;"><%=HttpUtility.HtmlEncode(tt.Name)%></option>
                       <% } %>
                </select>
            </th>
            <th><input type="text" class="filtercol" id="targetfilter" value="<%=HttpUtility.HtmlEncode(ViewModel.TargetFilter.Target)%>"/></th>
            <th><input type="text" class="filtercol" id="manufacturerfilter" value="<%=HttpUtility.HtmlEncode(ViewModel.TargetFilter.Manufacturer)%>"/></th>
            <th><input type="text" class="filtercol" id="modelfilter" value="<%=HttpUtility.HtmlEncode(ViewModel.TargetFilter.Model)%>"/></th>
            <th><input type="text" class="filtercol" id="oidfilter" value="<%=HttpUtility.HtmlEncode(ViewModel.TargetFilter.OidFilter)%>"/></th>
            <th>
                <select id="enabledfilter">
                    <option value="-1">All</option>
                    <option value="1" <%if(ViewModel.TargetFilter.Enabled == 1) {%>selected="selected"<%} %>>Enabled</option>
                    <option value="0" <%if(ViewModel.TargetFilter.Enabled == 0) {%>selected="selected"<%} %>>Disabled</option>
                </select>
            </th>
            <th>
                <select id="deleteonrescanfilter">
                    <option value="-1">All</option>
                    <option value="1" <%if(ViewModel.TargetFilter.DeleteOnRescan == 1) {%>selected="selected"<%} %>>Yes</option>
                    <option value="0" <%if(ViewModel.TargetFilter.DeleteOnRescan == 0) {%>selected="selected"<%} %>>No</option>
                </select>
            </th>
            <th><input type="text" class="filtercol" id="descriptionfilter" value="<%=HttpUtility.HtmlEncode(ViewModel.TargetFilter.Description)%>"/></th>
            <th width="16"></th>
            <th width="16"></th>
        </tr>
    </thead>
    <tbody>
        <% foreach (var target in ViewModel.Targets) { %>
            <tr data-tid="<%=HttpUtility.HtmlEncode(target.TargetID)%>">
                <% var type = ViewModel.TargetTypes.FirstOrDefault(x => x.TargetTypeID == target.TargetTypeID); %>
                <td><input type="checkbox" class="targetchk" value="<%=HttpUtility.HtmlEncode(target.TargetID)%>"/></td>
                <td axis="icon"><img alt="" src="<%=LS.General.PathPrefix() %>images/<%=HttpUtility.HtmlEncode(target.Icon)%>" width="16" height="16"/></td>
                <td axis="targettype"><%=HttpUtility.HtmlEncode(type == null ? "" : type.Name)%></td>
                <td axis="target" class="targettarget" title="<%=HttpUtility.HtmlEncode(target.Target)%>"><%=HttpUtility.HtmlEncode(target.Target)%></td>
                <td axis="manufacturer" class="targetmanufacturer" title="<%=HttpUtility.HtmlEncode(target.Manufacturer)%>"><%=HttpUtility.HtmlEncode(target.Manufacturer)%></td>
                <td axis="model" class="targetmodel" title="<%=HttpUtility.HtmlEncode(target.Model)%>"><%=HttpUtility.HtmlEncode(target.Model)%></td>
                <td style="height:100%; width:250px;">
                    <% var mappingsopen = ViewModel.TargetFilter.MappingsOpen.Contains(target.TargetID.ToString()); %>
                    <a href="<%=LS.General.PathPrefix() %>Scanning/CustomOidScanning/CustomOidScanningActions.aspx?action=showmappings&tid=<%=HttpUtility.HtmlEncode(target.TargetID)%>" class="showmappings showdetails" data-expanded="<%=HttpUtility.HtmlEncode(mappingsopen ? "1" : "0")%>">
                        <img width="9" height="9" src="<%=LS.General.PathPrefix() %>images/<%=HttpUtility.HtmlEncode(mappingsopen ? "collapse" : "expand")%>.gif" style="padding-top:1px"/>&nbsp;<%=HttpUtility.HtmlEncode(mappingsopen ? "Hide" : "Show")%> mappings
                    </a>
                    <div class="targetmappedoids">
                        <% if (mappingsopen)
                           {
                               Server.Execute(LS.General.PathPrefix() + "Scanning/CustomOidScanning/CustomOidScanningActions.aspx?action=showmappings&tid=" + target.TargetID.ToString());
                           } %>
                    </div>
                </td>
                <td axis="enabled"><input type="checkbox" class="targetenabled" <% if(target.Enabled) { %>checked="checked"<%} %> data-tid="<%=HttpUtility.HtmlEncode(target.TargetID)%>" <% if(ViewModel.MigrateToNetworkDiscovery) { %>disabled="disabled"<%} %>/></td>
                <td axis="deleteOnRescan"><input type="checkbox" class="targetdeleteonrescan" <% if(target.DeleteOnRescan) { %>checked="checked"<%} %> data-tid="<%=HttpUtility.HtmlEncode(target.TargetID)%>" <% if(ViewModel.MigrateToNetworkDiscovery) { %>disabled="disabled"<%} %>/></td>
                <td axis="description" class="targetdescription" title="<%=HttpUtility.HtmlEncode(target.Description)%>"><%=HttpUtility.HtmlEncode(target.Description)%></td>
                <td>
                    <a href="<%=LS.General.PathPrefix() %>Scanning/CustomOidScanning/CustomOidScanningActions.aspx?action=EditTarget&tid=<%=HttpUtility.HtmlEncode(target.TargetID)%>" class="edittarget">
                        <img width="16" height="16" src="<%=LS.General.PathPrefix() %>images/edit.png"/>
                    </a>
                </td>
                <td>
                    <a href="<%=LS.General.PathPrefix() %>Scanning/CustomOidScanning/CustomOidScanningActions.aspx?action=DeleteTarget&tid=<%=HttpUtility.HtmlEncode(target.TargetID)%>" class="deletetarget">
                        <img width="16" height="16" src="<%=LS.General.PathPrefix() %>images/delete16.png"/>
                    </a>
                </td>
            </tr>
        <% } %>
    </tbody>
</table>
