<%@ Page Language="C#" AutoEventWireup="true" CodeFile="AwsOverview.aspx.cs" Inherits="Widgets_AwsOverview" EnableViewState="false" EnableEventValidation="false" ResponseEncoding="utf-8" %>
<%@ Import Namespace="System.Linq" %>
<%@ Import Namespace="System.Collections.Generic" %>
<%@ Import Namespace="LS.Models.AWS" %>
<%
    Response.CacheControl = "no-cache";
    Response.AddHeader("Pragma", "no-cache");
    Response.Expires = -1;
%>

<script type="text/javascript">
    $(document).off('click', '#awscontainers<%= TabControlID %> .collapseawsregion');
    $(document).on('click', '#awscontainers<%= TabControlID %> .collapseawsregion', function (e) {
        var collapsed = $(this).attr('data-collapsed') === '1';
        $(this).parent().find('.collapseawsregion').each(function () {
            if (collapsed) {
                $(this).parent().find('> div').show();
                $(this).attr('data-collapsed', '0');
                $(this).attr('src', '<%= LS.General.PathPrefix() %>images/collapse.gif');
            } else {
                $(this).parent().find('> div').hide();
                $(this).attr('data-collapsed', '1');
                $(this).attr('src', '<%= LS.General.PathPrefix() %>images/expand.gif');
            }
        });
    });

    $(document).off('dblclick', '#awscontainers<%= TabControlID %> .collapseawsregion');
    $(document).on('dblclick', '#awscontainers<%= TabControlID %> .collapseawsregion', function (e) {
        var collapsed = $(this).attr('data-collapsed') === '1';
        $(this).parent().find('.collapseawsregion').each(function () {
            if (collapsed) {
                $(this).parent().find('> div').show();
                $(this).attr('data-collapsed', '0');
                $(this).attr('src', '<%= LS.General.PathPrefix() %>images/collapse.gif');
            } else {
                $(this).parent().find('> div').hide();
                $(this).attr('data-collapsed', '1');
                $(this).attr('src', '<%= LS.General.PathPrefix() %>images/expand.gif');
            }
        });
    });
    
    $(document).off('click', '#awscontainers<%= TabControlID %> .showallawsdata');
    $(document).on('click', '#awscontainers<%= TabControlID %> .showallawsdata', function (e) {
        e.preventDefault();
        var parent = $(this).parent();
        parent.find('.awsregion').find('> div').show();
        parent.find('.collapseawsregion').attr('data-collapsed', '0').attr('src', '<%= LS.General.PathPrefix() %>images/collapse.gif');
        $(this).attr('class', 'hideallawsdata');
        $(this).html('Hide all');
    });

    $(document).off('click', '#awscontainers<%= TabControlID %> .hideallawsdata');
    $(document).on('click', '#awscontainers<%= TabControlID %> .hideallawsdata', function (e) {
        e.preventDefault();
        var parent = $(this).parent();
        parent.find('.awsregion').find('> div').hide();
        parent.find('.collapseawsregion').attr('data-collapsed', '1').attr('src', '<%= LS.General.PathPrefix() %>images/expand.gif');
        $(this).attr('class', 'showallawsdata');
        $(this).html('Show all');
    });

    $(document).off('change', '#showavailabilityzones<%= TabControlID %>');
    $(document).on('change', '#showavailabilityzones<%= TabControlID %>', function () {
        if ($(this).prop('checked')) {
            $('#showsubnets<%= TabControlID %>').prop('checked', true).removeAttr('disabled');
            $('#showinstances<%= TabControlID %>').prop('checked', true).removeAttr('disabled');
            $('#showsecuritygroups<%= TabControlID %>').prop('checked', true).removeAttr('disabled');
            $('#showvolumes<%= TabControlID %>').prop('checked', true).removeAttr('disabled');
            $('#showelasticgpus<%= TabControlID %>').prop('checked', true).removeAttr('disabled');
            $('#shownetworkinterfaces<%= TabControlID %>').prop('checked', true).removeAttr('disabled');
        }
        else {
            $('#showsubnets<%= TabControlID %>').prop('checked', false).attr('disabled', 'disabled');
            $('#showinstances<%= TabControlID %>').prop('checked', false).attr('disabled', 'disabled');
            $('#showsecuritygroups<%= TabControlID %>').prop('checked', false).attr('disabled', 'disabled');
            $('#showvolumes<%= TabControlID %>').prop('checked', false).attr('disabled', 'disabled');
            $('#showelasticgpus<%= TabControlID %>').prop('checked', false).attr('disabled', 'disabled');
            $('#shownetworkinterfaces<%= TabControlID %>').prop('checked', false).attr('disabled', 'disabled');
        }
    });

    $(document).off('change', '#showsubnets<%= TabControlID %>');
    $(document).on('change', '#showsubnets<%= TabControlID %>', function () {
        if ($(this).prop('checked')) {
            $('#showinstances<%= TabControlID %>').prop('checked', true).removeAttr('disabled');
            $('#showsecuritygroups<%= TabControlID %>').prop('checked', true).removeAttr('disabled');
            $('#showvolumes<%= TabControlID %>').prop('checked', true).removeAttr('disabled');
            $('#showelasticgpus<%= TabControlID %>').prop('checked', true).removeAttr('disabled');
            $('#shownetworkinterfaces<%= TabControlID %>').prop('checked', true).removeAttr('disabled');
        } else {
            $('#showinstances<%= TabControlID %>').prop('checked', false).attr('disabled', 'disabled');
            $('#showsecuritygroups<%= TabControlID %>').prop('checked', false).attr('disabled', 'disabled');
            $('#showvolumes<%= TabControlID %>').prop('checked', false).attr('disabled', 'disabled');
            $('#showelasticgpus<%= TabControlID %>').prop('checked', false).attr('disabled', 'disabled');
            $('#shownetworkinterfaces<%= TabControlID %>').prop('checked', false).attr('disabled', 'disabled');
        }
    });

    $(document).off('change', '#showinstances<%= TabControlID %>');
    $(document).on('change', '#showinstances<%= TabControlID %>', function () {
        if ($(this).prop('checked')) {
            $('#showsecuritygroups<%= TabControlID %>').prop('checked', true).removeAttr('disabled');
            $('#showvolumes<%= TabControlID %>').prop('checked', true).removeAttr('disabled');
            $('#showelasticgpus<%= TabControlID %>').prop('checked', true).removeAttr('disabled');
            $('#shownetworkinterfaces<%= TabControlID %>').prop('checked', true).removeAttr('disabled');
        } else {
            $('#showsecuritygroups<%= TabControlID %>').prop('checked', false).attr('disabled', 'disabled');
            $('#showvolumes<%= TabControlID %>').prop('checked', false).attr('disabled', 'disabled');
            $('#showelasticgpus<%= TabControlID %>').prop('checked', false).attr('disabled', 'disabled');
            $('#shownetworkinterfaces<%= TabControlID %>').prop('checked', false).attr('disabled', 'disabled');
        }
    });
</script>

<div class="dragbox-content">
    <form id="WidgetForm" runat="server" target="frmwidget">
        <div class="editpanel" style="display: none; padding: 4px;" id="awsEditPanel<%= TabControlID %>">
            <table width="100%" style="margin-left: -3px;">
                <tr>
                    <td width="30">
                        <input type="checkbox" name="showavailabilityzones" <% if (ShowAvailabilityZones) { %>checked="checked"
                            <% } %> id="showavailabilityzones<%= TabControlID %>" /></td>
                    <td colspan="3">
                        <label for="showavailabilityzones<%= TabControlID %>">
                            <img alt="" src="<%= LS.General.PathPrefix() %>images/web.png" align="absbottom" width="16" height="16" />&nbsp;Show Availability Zones</label></td>
                </tr>
                <tr>
                    <td width="30">
                        <input type="checkbox" name="showsubnets" <% if (ShowSubnets) { %>checked="checked"
                            <% } %> id="showsubnets<%= TabControlID %>" /></td>
                    <td> 
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/ar3.png" class="treeviewPart" width="16" height="16" align="absbottom" />
                        <label for="showsubnets<%= TabControlID %>">
                            <img alt="" src="<%= LS.General.PathPrefix() %>images/network16.png" align="absbottom" width="16" height="16" />&nbsp;Show Subnets
                        </label>
                    </td>
                </tr>
                <tr>
                    <td width="30">
                        <input type="checkbox" name="showinstances" <% if (ShowInstances) { %>checked="checked"
                            <% } %> id="showinstances<%= TabControlID %>" /></td>
                    <td> 
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/ar3.png" class="treeviewPart" width="16" height="16" align="absbottom" />
                        <label for="showinstances<%= TabControlID %>">
                            <img alt="" src="<%= LS.General.PathPrefix() %>images/aws_instance16.png" align="absbottom" width="16" height="16" />&nbsp;Show Instances</label>
                    </td>
                </tr>
                <tr>
                    <td width="30">
                        <input type="checkbox" name="showsecuritygroups" <% if (ShowSecurityGroups) { %>checked="checked"
                            <% } %> id="showsecuritygroups<%= TabControlID %>" /></td>
                    <td> 
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/ar1.png" class="treeviewPart" width="16" height="16" align="absbottom" />
                        <label for="showsecuritygroups<%= TabControlID %>">
                            <img alt="" src="<%= LS.General.PathPrefix() %>images/security.png" align="absbottom" width="16" height="16" />&nbsp;Show Security Groups</label></td>
                </tr>
                <tr>
                    <td width="30">
                        <input type="checkbox" name="showvolumes" <% if (ShowVolumes) { %>checked="checked"
                            <% } %> id="showvolumes<%= TabControlID %>" /></td>
                    <td> 
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/ar1.png" class="treeviewPart" width="16" height="16" align="absbottom" />
                        <label for="showvolumes<%= TabControlID %>">
                            <img alt="" src="<%= LS.General.PathPrefix() %>images/diskpartition.png" align="absbottom" width="16" height="16" />&nbsp;Show Volumes</label></td>
                </tr>
                <tr>
                    <td width="30">
                        <input type="checkbox" name="showelasticgpus" <% if (ShowElasticGpus) { %>checked="checked"
                            <% } %> id="showelasticgpus<%= TabControlID %>" /></td>
                    <td> 
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/ar1.png" class="treeviewPart" width="16" height="16" align="absbottom" />
                        <label for="showelasticgpus<%= TabControlID %>">
                            <img alt="" src="<%= LS.General.PathPrefix() %>images/elastic16.png" align="absbottom" width="16" height="16" />&nbsp;Show Elastic GPUs</label></td>
                </tr>
                <tr>
                    <td width="30">
                        <input type="checkbox" name="shownetworkinterfaces" <% if (ShowNetworkInterfaces) { %>checked="checked"
                            <% } %> id="shownetworkinterfaces<%= TabControlID %>" /></td>
                    <td> 
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/blank.png" width="16" height="16" />
                        <img src="images/ar3.png" class="treeviewPart" width="16" height="16" align="absbottom" />
                        <label for="shownetworkinterfaces<%= TabControlID %>">
                            <img alt="" src="<%= LS.General.PathPrefix() %>images/network.gif" align="absbottom" width="16" height="16" />&nbsp;Show Network Interfaces</label></td>
                </tr>
                <tr>
                    <td></td>
                    <td></td>
                </tr>
                <tr>
                    <td></td>
                    <td></td>
                </tr>
                <tr>
                    <td width="30"><input type="checkbox" name="defaultexpanded" <% if (DefaultExpanded) { %>checked="checked"<% } %> id="defaultexpanded<%= TabControlID %>" /></td>
                    <td><label for="defaultexpanded<%= TabControlID %>">Expanded by default</label></td>
                </tr>
            </table>
            <table>
                <tr>
                    <td>
                        <label for="awsheight<%= TabControlID %>">Height:</label></td>
                    <td>
                        <input id="awsheight<%= TabControlID %>" name="awsheight" value="<%: string.IsNullOrEmpty(Height) ? "auto" : Height %>" class="stylish" style="width: 50px;" />&nbsp;(auto/px)</td>
                </tr>
            </table>
            <br />
            <asp:Button ID="save" runat="server" CssClass="widgetssavebutton" Text="Save Settings" />
        </div>
        <div style="margin-left: 5px; overflow: auto; height: <%: Height == "auto" ? Height : Height + "px" %>;" id="awscontainers<%= TabControlID %>">
            <% if (!((LS.License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License)).HasAccessToFeatures())
               {
                   Server.Execute(LS.General.PathPrefix() + "FeatureError.aspx?feature=" + 20);
               }
               else if (AwsContainers.Count == 0)
               { %>
                        No Aws Containers scanned yet.  
            <% }
               else
               {
                   if (DefaultExpanded)
                   { %>
                <a href="#" class="hideallawsdata" style="float: right; margin-right: 10px;">Hide all</a>
                <% }
                   else
                   { %>
                <a href="#" class="showallawsdata" style="float: right; margin-right: 10px;">Show all</a>
                <% } %>
            <br class="clear" />
                <% foreach (AwsRegion awsregion in AwsRegions)
                   { %>
                        <div class="awsregion">
                            <% if (DefaultExpanded) { %>
                                <img src="<%= LS.General.PathPrefix() %>images/collapse.gif" width="9" height="9" class="collapseawsregion" data-collapsed="0">
                            <% } else { %>
                                <img src="<%= LS.General.PathPrefix() %>images/expand.gif" width="9" height="9" class="collapseawsregion" data-collapsed="1">
                            <% } %>
                            <img src="<%= LS.General.PathPrefix() %>images/<%: awsregion.Icon %>" width="16" height="16" align="absbottom">
                            <a href="<%= LS.General.PathPrefix() %>Report/report.aspx?det=web50getinstancesbyawsregion&title=All%20instances%20in%20AWS%20Region%20<%: awsregion.Region %>&@AwsRegion=<%: awsregion.Region %>">
                                <%: awsregion.Name %>
                            </a>
                            <div style="margin-left: 2px; <% if (!DefaultExpanded) { %>display: none;<% } %>">
                                <%
                                    List<AwsContainer> regionContainers = AwsContainers.Where(x => x.RegionCode == awsregion.Code).ToList();
                                    int containerCount = regionContainers.Count;
                                    int containerIndex = 0;
                                    foreach (AwsContainer container in regionContainers)
                                    {
                                        containerIndex++;
                                        bool moreContainers = containerIndex < containerCount; %>
                                    <div class="awscontainer">
                                    <img src="images/blank.png" width="32" height="16"/><% if (moreContainers) { %><img src="images/ar1.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/ar3.png" width="16" height="16" align="absbottom" /><% } %><% if (container.AwsSubnets.Count > 0) { %><% if (DefaultExpanded) { %>
                                                <img src="<%= LS.General.PathPrefix() %>images/collapse.gif" width="9" height="9" class="collapseawsregion" data-collapsed="0">
                                            <% } else { %>
                                                <img src="<%= LS.General.PathPrefix() %>images/expand.gif" width="9" height="9" class="collapseawsregion" data-collapsed="1">
                                        <% } %><% } else { %>
                                            <img src="images/ar2_small.png" class="treeviewPart" width="9" height="9"/><% } %>
                                        <img src="<%= LS.General.PathPrefix() %>images/aws_vpc16.png" width="16" height="16" align="absbottom">
                                        <a href="<%= LS.General.PathPrefix() %>asset.aspx?AssetID=<%: container.AssetId %>" class="popup" rel="<%: container.AssetId %>">
                                            <%: container.AssetName %>
                                        </a>
                                        <%
                                            string currentZone = "";
                                            int zoneIndex = 0;
                                            int zoneCount = container.AwsSubnets.Select(x => x.AvailabilityZone).Distinct().Count();
                                            int subnetIndex = 0;
                                            foreach (AwsSubnet awsSubnet in container.AwsSubnets.OrderBy(x => x.AvailabilityZone).ToList())
                                            {
                                                subnetIndex++;
                                                if (ShowAvailabilityZones)
                                                { %>
                                                <div class="awsavailabilityzone">
                                                <% if (awsSubnet.AvailabilityZone != currentZone)
                                                   {
                                                       subnetIndex = 1;
                                                       zoneIndex++;
                                                       currentZone = awsSubnet.AvailabilityZone; %><% if (moreContainers) { %><img src="images/blank.png" width="32" height="16"/><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="48" height="16"/><% } %><img src="images/blank.png" width="35" height="16"/><% if (zoneIndex < zoneCount) { %><img src="images/ar1.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/ar3.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } %>
                                                        <img src="<%= LS.General.PathPrefix() %>images/web.png" width="16" height="16" align="absbottom">
                                                        <a href="<%= LS.General.PathPrefix() %>Report/report.aspx?det=web50getassetsbyawsavailibilityzone&title=All%20assets%20with%20AWS%20availibility%20zone%20<%: awsSubnet.AvailabilityZone %>&@AwsAvailabilityZone=<%: awsSubnet.AvailabilityZone %>"><%: awsSubnet.AvailabilityZone %></a>
                                                    <% } %>
                                                </div>
                                            <% }
                                                if (ShowSubnets)
                                                {
                                                    bool moreZones = zoneIndex < zoneCount;
                                                    bool moreInZone = subnetIndex < container.AwsSubnets.Count(x => x.AvailabilityZone == awsSubnet.AvailabilityZone); %>
                                                <div class="awssubnet">
                                                    <% if (moreContainers) { %><img src="images/blank.png" width="32" height="16"/><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="48" height="16"/><% } %><% if (moreZones) { %><img src="images/blank.png" width="35" height="16"/><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="51" height="16"/><% } %><% if (moreInZone) { %><img src="images/blank.png" width="23" height="16"/><img src="images/ar1.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="23" height="16"/><img src="images/ar3.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } %><% if (awsSubnet.AwsInstances.Count > 0) { %><% if (DefaultExpanded) { %>
                                                            <img src="<%= LS.General.PathPrefix() %>images/collapse.gif" width="9" height="9" class="collapseawsregion" data-collapsed="0">
                                                        <% } else { %>
                                                            <img src="<%= LS.General.PathPrefix() %>images/expand.gif" width="9" height="9" class="collapseawsregion" data-collapsed="1">
                                                    <% } %><% } else { %>
                                                        <img src="images/ar2_small.png" class="treeviewPart" width="9" height="9"/><% } %>
                                                    <img src="<%= LS.General.PathPrefix() %>images/network16.png" width="16" height="16" align="absbottom">
                                                    <%: awsSubnet.SubnetId %>
                                                    <%
                                                        int instanceIndex = 0;
                                                        foreach (AwsInstance instance in awsSubnet.AwsInstances)
                                                        {
                                                            instanceIndex++;
                                                            bool moreInstances = instanceIndex < awsSubnet.AwsInstances.Count; %>
                                                        <div class="awsinstance">
                                                            <% if (moreContainers) { %><img src="images/blank.png" width="32" height="16" /><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="48" height="16"/><% } %><% if (moreZones) { %><img src="images/blank.png" width="35" height="16" /><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="51" height="16" /><% } %><% if (moreInZone) { %><img src="images/blank.png" width="23" height="16" /><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><img src="images/blank.png" width="35" height="16" /><% } else { %><img src="images/blank.png" width="74" height="16" /><% } %><% if (moreInstances) { %><img src="images/ar1.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/ar3.png"class="treeviewPart" width="16" height="16" align="absbottom" /><% } %><% if (instance.AwsInstanceSecurityGroups.Count > 0 || instance.AwsVolumes.Count > 0 || instance.AwsElasticGpus.Count > 0 || instance.AwsNetworkInterfaces.Count > 0) { %><% if (DefaultExpanded) { %>
                                                                    <img src="<%= LS.General.PathPrefix() %>images/collapse.gif" width="9" height="9" class="collapseawsregion" data-collapsed="0">
                                                                <% } else { %>
                                                                    <img src="<%= LS.General.PathPrefix() %>images/expand.gif" width="9" height="9" class="collapseawsregion" data-collapsed="1">
                                                            <% } %><% } else { %>
                                                                <img src="images/ar2_small.png" class="treeviewPart" width="9" height="9"/><% } %>
                                                            <img src="images/aws_instance16.png" width="16" height="16" align="absbottom" />
                                                            <a href="<%= LS.General.PathPrefix() %>asset.aspx?AssetId=<%: instance.AssetId %>" class="popup" rel="<%: instance.AssetId %>"><%: instance.AssetName %></a>
                                                            <% if (instance.AwsInstanceSecurityGroups.Count > 0) { %>
                                                                <div class="awsSecurityGroup">
                                                                    <% if (moreContainers) { %><img src="images/blank.png" width="32" height="16"/><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="48" height="16"/><% } %><% if (moreZones) { %><% if (moreContainers) { %>	<img src="images/blank.png" width="32" height="16"/><% } else { %><img src="images/blank.png" width="35" height="16"/><% } %><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="51" height="16" /><% } %><% if (moreInZone) { %><img src="images/blank.png" width="23" height="16" align="absbottom" /><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="16" height="16" align="absbottom" /><% } %><% if (moreInstances) { %><% if (moreInZone) { %><img src="images/blank.png" width="35" height="16" /><% } else { %><img src="images/blank.png" width="58" height="16" /><% } %><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else if (moreInZone) { %><img src="images/blank.png" width="52" height="16" /><% } else { %><img src="images/blank.png" width="74" height="16" /><% } %><img src="images/blank.png" width="16" height="16" align="absbottom" /><img src="images/blank.png" width="19" height="16" align="absbottom" /><% if (instance.AwsVolumes.Count > 0 || instance.AwsElasticGpus.Count > 0 || instance.AwsNetworkInterfaces.Count > 0) { %><img src="images/ar1.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/ar3.png"class="treeviewPart" width="16" height="16" align="absbottom" /><% } %><% if (DefaultExpanded) { %>
                                                                        <img src="<%= LS.General.PathPrefix() %>images/collapse.gif" width="9" height="9" class="collapseawsregion" data-collapsed="0">
                                                                    <% } else { %>
                                                                        <img src="<%= LS.General.PathPrefix() %>images/expand.gif" width="9" height="9" class="collapseawsregion" data-collapsed="1"><% } %>
                                                                        <img src="images/Security.png" width="16" height="16" align="absbottom" />    
                                                                    Security Groups (<%: instance.AwsInstanceSecurityGroups.Count %>)
                                                                    <%
                                                                        int groupIndex = 0;
                                                                        foreach (AwsInstanceSecurityGroup instanceGroup in instance.AwsInstanceSecurityGroups)
                                                                        {
                                                                            groupIndex++; %>
                                                                        <div class="awsSecurityGroupDetail">
                                                                            <% if (moreContainers) { %><img src="images/blank.png" width="32" height="16" /><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="48" height="16" /><% } %><% if (moreZones) { %><% if (moreContainers) { %>	<img src="images/blank.png" width="32" height="16"/><% } else { %><img src="images/blank.png" width="35" height="16"/><% } %><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="51" height="16" /><% } %><% if (moreInZone) { %><img src="images/blank.png" width="23" height="16" /><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="51" height="16" /><% } %><% if (moreInstances) { %><% if (moreInZone) { %><img src="images/blank.png" width="35" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="23" height="16" align="absbottom" /><% } %><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else if (moreInZone) { %><img src="images/blank.png" width="52" height="16" /><% } else { %><img src="images/blank.png" width="39" height="16" /><% } %><img src="images/blank.png" width="16" height="16" align="absbottom" /><% if (instance.AwsVolumes.Count == 0 && instance.AwsElasticGpus.Count == 0 && instance.AwsNetworkInterfaces.Count == 0) { %><img src="images/blank.png" width="35" height="16" /><% } else { %><img src="images/blank.png" width="19" height="16" /><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } %><img src="images/blank.png" width="32" height="16" />
                                                                            <% if (groupIndex < instance.AwsInstanceSecurityGroups.Count) { %>
                                                                               <img src="images/ar1.png" class="treeviewPart" width="16" height="16" align="absbottom" />
                                                                            <% } else { %>
                                                                               <img src="images/ar3.png" class="treeviewPart" width="16" height="16" align="absbottom" />
                                                                            <% } %> 
                                                                            <img src="images/ar2_small.png" class="treeviewPart" width="9" height="9"/> 
                                                                            <% foreach (AwsSecurityGroup securityGroup in instanceGroup.AwsSecurityGroups) { %>
                                                                               <a href="<%= LS.General.PathPrefix() %>Report/report.aspx?det=web50getassetsbyawssecuritygroupid&title=All%20assets%20with%20security%20group <%: securityGroup.GroupId %>&@AWSSecurityGroupId=<%: securityGroup.AwsSecurityGroupId %>"><%: securityGroup.GroupId %></a>
                                                                               <% } %>
                                                                        </div>
                                                                    <% } %>
                                                                </div>
                                                            <% }
                                                               if (instance.AwsVolumes.Count > 0) { %>
                                                                <div class="awsVolume">
                                                                    <% if (moreContainers) { %><img src="images/blank.png" width="32" height="16"/><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="48" height="16"/><% } %><% if (moreZones) { %><img src="images/blank.png" width="35" height="16" /><img src="images/ar4.png" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="51" height="16" /><% } %><% if (moreInZone) { %><img src="images/blank.png" width="23" height="16" align="absbottom" /><img src="images/ar4.png" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="16" height="16" align="absbottom" /><% } %><% if (moreInstances) { %><% if (moreInZone) { %><img src="images/blank.png" width="35" height="16" /><% } else { %><img src="images/blank.png" width="58" height="16" /><% } %><img src="images/ar4.png" width="16" height="16" align="absbottom" /><% } else if (moreInZone) { %><img src="images/blank.png" width="52" height="16" /><% } else { %><img src="images/blank.png" width="74" height="16" /><% } %><img src="images/blank.png" width="16" height="16" align="absbottom" /><img src="images/blank.png" width="19" height="16" align="absbottom" /><% if (instance.AwsElasticGpus.Count > 0 || instance.AwsNetworkInterfaces.Count > 0) { %><img src="images/ar1.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/ar3.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } %><% if (DefaultExpanded) { %>
                                                                        <img src="<%= LS.General.PathPrefix() %>images/collapse.gif" width="9" height="9" class="collapseawsregion" data-collapsed="0">
                                                                    <% } else { %>
                                                                        <img src="<%= LS.General.PathPrefix() %>images/expand.gif" width="9" height="9" class="collapseawsregion" data-collapsed="1">
                                                                    <% } %>
                                                                    <img src="images/diskpartition.png" width="16" height="16" align="absbottom" />
                                                                    Volumes (<%: instance.AwsVolumes.Count %>)
                                                                    <%
                                                                        int volumeIndex = 0;
                                                                        foreach (AwsVolume volume in instance.AwsVolumes)
                                                                        {
                                                                            volumeIndex++; %>
                                                                        <div class="awsVolumeDetail">
                                                                            <% if (moreContainers) { %><img src="images/blank.png" width="32" height="16" /><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="48" height="16" /><% } %><% if (moreZones) { %><img src="images/blank.png" width="35" height="16" /><img src="images/ar4.png" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="51" height="16" /><% } %><% if (moreInZone) { %><img src="images/blank.png" width="23" height="16" /><img src="images/ar4.png" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="51" height="16" /><% } %><% if (moreInstances) { %><% if (moreInZone) { %><img src="images/blank.png" width="35" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="23" height="16" align="absbottom" /><% } %><img src="images/ar4.png" width="16" height="16" align="absbottom" /><% } else if (moreInZone) { %><img src="images/blank.png" width="52" height="16" /><% } else { %><img src="images/blank.png" width="39" height="16" /><% } %><img src="images/blank.png" width="16" height="16" align="absbottom" /><% if (instance.AwsElasticGpus.Count == 0 && instance.AwsNetworkInterfaces.Count == 0) { %><img src="images/blank.png" width="35" height="16" /><% } else { %><img src="images/blank.png" width="19" height="16" /><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } %><img src="images/blank.png" width="32" height="16" />
                                                                            <% if (volumeIndex < instance.AwsVolumes.Count) { %>
                                                                                <img src="images/ar1.png" class="treeviewPart" width="16" height="16" align="absbottom" />
                                                                            <% } else { %>
                                                                                <img src="images/ar3.png" class="treeviewPart" width="16" height="16" align="absbottom" />
                                                                            <% } %> 
                                                                            <img src="images/ar2_small.png" class="treeviewPart" width="9" height="9"/>
                                                                            <%: volume.VolumeId %>
                                                                        </div>
                                                                    <% } %>
                                                                </div>
                                                            <% }
                                                               if (instance.AwsElasticGpus.Count > 0) { %>
                                                                <div class="awsElasticGpu">
                                                                    <% if (moreContainers) { %><img src="images/blank.png" width="32" height="16"/><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="48" height="16"/><% } %><% if (moreZones) { %><img src="images/blank.png" width="35" height="16" /><img src="images/ar4.png" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="51" height="16" /><% } %><% if (moreInZone) { %><img src="images/blank.png" width="23" height="16" align="absbottom" /><img src="images/ar4.png" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="16" height="16" align="absbottom" /><% } %><% if (moreInstances) { %><% if (moreInZone) { %><img src="images/blank.png" width="35" height="16" /><% } else { %><img src="images/blank.png" width="58" height="16" /><% } %><img src="images/ar4.png" width="16" height="16" align="absbottom" /><% } else if (moreInZone) { %><img src="images/blank.png" width="52" height="16" /><% } else { %><img src="images/blank.png" width="74" height="16" /><% } %><img src="images/blank.png" width="16" height="16" align="absbottom" /><img src="images/blank.png" width="19" height="16" align="absbottom" /><% if (instance.AwsNetworkInterfaces.Count > 0) { %><img src="images/ar1.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/ar3.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } %><% if (DefaultExpanded) { %>
                                                                        <img src="<%= LS.General.PathPrefix() %>images/collapse.gif" width="9" height="9" class="collapseawsregion" data-collapsed="0">
                                                                    <% } else { %>
                                                                        <img src="<%= LS.General.PathPrefix() %>images/expand.gif" width="9" height="9" class="collapseawsregion" data-collapsed="1">
                                                                    <% } %> 
                                                                    <img src="images/elastic16.png" width="16" height="16" align="absbottom" />       
                                                                    Elastic GPUs (<%: instance.AwsElasticGpus.Count %>)  
                                                                    <%
                                                                        int gpuIndex = 0;
                                                                        foreach (AwsElasticGpu gpu in instance.AwsElasticGpus)
                                                                        {
                                                                            gpuIndex++; %>
                                                                        <div class="awsElasticGpuDetail">
                                                                            <% if (moreContainers) { %><img src="images/blank.png" width="32" height="16" /><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="48" height="16" /><% } %><% if (moreZones) { %><img src="images/blank.png" width="35" height="16" /><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="51" height="16" /><% } %><% if (moreInZone) { %><img src="images/blank.png" width="23" height="16" /><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="74" height="16" /><% } %><% if (!moreInstances) { %><img src="images/blank.png" width="16" height="16" align="absbottom" /><% } else { %><% if (moreInZone) { %><img src="images/blank.png" width="35" height="16" /><% } %><img src="images/ar4.png" width="16" height="16" align="absbottom" /><% } %><img src="images/blank.png" width="35" height="16" /><% if (instance.AwsNetworkInterfaces.Count == 0) { %><img src="images/blank.png" width="16" height="16" align="absbottom" /><% } else { %><img src="images/ar4.png" width="16" height="16" align="absbottom" /><% } %><img src="images/blank.png" width="32" height="16" />
                                                                            <% if (gpuIndex < instance.AwsElasticGpus.Count) { %>
                                                                                <img src="images/ar1.png" class="treeviewPart" width="16" height="16" align="absbottom" />
                                                                            <% } else { %>
                                                                                <img src="images/ar3.png" class="treeviewPart" width="16" height="16" align="absbottom" />
                                                                            <% } %>    
                                                                            <img src="images/ar2_small.png" class="treeviewPart" class="treeviewPart" width="9" height="9"/>
                                                                            <%: gpu.ElasticGpuId %>
                                                                        </div>
                                                                    <% } %>
                                                                </div>
                                                            <% }
                                                               if (instance.AwsNetworkInterfaces.Count > 0) { %>
                                                                <div class="awsnetworkinterface">
                                                                    <% if (moreContainers) { %><img src="images/blank.png" width="32" height="16" /><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="48" height="16" /><% } %><% if (moreZones) { %><img src="images/blank.png" width="35" height="16" /><img src="images/ar4.png" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="51" height="16" /><% } %><% if (moreInZone) { %><img src="images/blank.png" width="23" height="16" /><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="51" height="16" /><% } %><% if (!moreInstances) { %><% if (moreInZone) { %><img src="images/blank.png" width="52" height="16" /><% } else { %><img src="images/blank.png" width="39" height="16" /><% } %><% } else { %><% if (moreInZone) { %><img src="images/blank.png" width="35" height="16" /><% } else { %><img src="images/blank.png" width="23" height="16" /><% } %><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } %><img src="images/blank.png" width="35" height="16" /><img src="images/ar3.png" class="treeviewPart" width="16" height="16" align="absbottom" />
                                                                    <% if (DefaultExpanded) { %>
                                                                        <img src="<%= LS.General.PathPrefix() %>images/collapse.gif" width="9" height="9" class="collapseawsregion" data-collapsed="0">
                                                                    <% } else { %>
                                                                        <img src="<%= LS.General.PathPrefix() %>images/expand.gif" width="9" height="9" class="collapseawsregion" data-collapsed="1">
                                                                    <% } %>
                                                                    <img src="images/Network.gif" width="16" height="16" align="absbottom" />    
                                                                    Network Interfaces (<%: instance.AwsNetworkInterfaces.Count %>)  
                                                                    <%
                                                                        int interfaceIndex = 0;
                                                                        foreach (AwsNetworkInterface networkInterface in instance.AwsNetworkInterfaces)
                                                                        {
                                                                            interfaceIndex++; %>
                                                                        <div class="awsNetworkInterfaceDetail">
                                                                            <% if (moreContainers) { %><img src="images/blank.png" width="32" height="16" /><img src="images/ar4.png" class="treeviewPart" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="48" height="16" /><% } %><% if (moreZones) { %><img src="images/blank.png" width="35" height="16" /><img src="images/ar4.png" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="51" height="16" /><% } %><% if (moreInZone) { %><img src="images/blank.png" width="23" height="16" /><img src="images/ar4.png" width="16" height="16" align="absbottom" /><% } else { %><img src="images/blank.png" width="74" height="16" /><% } %><% if (!moreInstances) { %><img src="images/blank.png" width="16" height="16" align="absbottom" /><% } else { %><% if (moreInZone) { %><img src="images/blank.png" width="35" height="16" /><% } %><img src="images/ar4.png" width="16" height="16" align="absbottom" /><% } %><img src="images/blank.png" width="35" height="16" />
                                                                            <img src="images/blank.png" width="44" height="16" />
                                                                            <% if (interfaceIndex < instance.AwsNetworkInterfaces.Count) { %>
                                                                                <img src="images/ar1.png" class="treeviewPart" width="16" height="16" align="absbottom" />
                                                                            <% } else { %>
                                                                                <img src="images/ar3.png" class="treeviewPart" width="16" height="16" align="absbottom" />
                                                                            <% } %>  
                                                                            <img src="images/ar2_small.png" class="treeviewPart" width="9" height="9"/>
                                                                            <%: networkInterface.NetworkInterfaceId %>
                                                                        </div>
                                                                    <% } %>
                                                                </div>
                                                            <% } %>
                                                        </div>
                                                     <% } %>
                                                </div>
                                            <% }
                                            } %>
                                    </div>
                                 <% } %>       
                                </div>
                        </div>                    
                <% }
               } %>
        </div>
    </form>
</div>
