<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Aws.aspx.cs" Inherits="Asset_Summary_Aws" EnableViewState="false" %>
<%@ Import Namespace="System.Linq" %>
<%@ Import Namespace="LS.WS" %>
<%@ Import Namespace="LS.Models.AWS" %>
<%@ Import Namespace="LS.Models.Assets" %>
<% if (DsAwsContainer != null || DsAwsInstance != null) { %>
    <table width="100%" border="0" cellpadding="3" cellspacing="1" style="border-collapse: collapse">
        <%= AssetPageActions.MakeSummaryHeaderRow("AWS", false, 2, "", "", "", "") %>
        <% if (DsAwsContainer != null) {
               AwsContainer container = DsAwsContainer; %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "EC2 ID", Data = container.VpcId, Icon = "aws_vpc16.png" }) %>
            <% if (!string.IsNullOrEmpty(container.State)) {
                   string stateIcon = "";
                   if (LS.Strings.LCase(container.State).Equals("available")) {
                       stateIcon = "s1_16.png";
                   } else if (LS.Strings.LCase(container.State).Equals("pending")) {
                       stateIcon = "s2_16.png";
                   } else {
                       stateIcon = "s0_16.png";
                   } %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "VPC state", Data = container.State, Icon = stateIcon }) %>
            <% } %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Default VPC", Data = DsAwsContainer.IsDefault ? "yes" : "no", Icon = "aws_vpc16.png" }) %>
        <% } %>
        <% if (DsAwsInstance != null) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Instance ID", Data = DsAwsInstance.InstanceId.ToString(), Icon = "aws_instance16.png" }) %>
            <% string icon = "";
               if (LS.Strings.LCase(DsAwsInstance.State).Equals("running")) {
                   icon = "s1_16.png";
               } else if (LS.Strings.LCase(DsAwsInstance.State).Equals("shutting-down") || LS.Strings.LCase(DsAwsInstance.State).Equals("terminated") || LS.Strings.LCase(DsAwsInstance.State).Equals("stopping") || LS.Strings.LCase(DsAwsInstance.State).Equals("stopped")) {
                   icon = "s2_16.png";
               } else {
                   icon = "s0_16.png";
               } %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Instance state", Data = DsAwsInstance.State.ToString(), Icon = icon }) %>

            <% AwsInstance instance = DsAwsInstance; %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Instance type", Data = instance.InstanceType, Icon = "modeloverview.png" }) %>
            <% if (instance.AwsAmi != null) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow {
                   Title = "AMI image ID",
                   Data = instance.AwsAmi.ImageId,
                   Url = instance.AwsAmi == null ? string.Empty : LS.General.PathPrefix() + "Report/report.aspx?det=Web50getassetsbyamiid&title=All%20assets%20with%20AMI%20Image%20ID%20" + HttpUtility.HtmlEncode(instance.AwsAmi.ImageId) + "&@AWSAmiId=" + HttpUtility.HtmlEncode(instance.AwsAmiId),
                   Icon = "aws_ami16.png" }) %>
            <% } %>
            <% string platform = LS.Strings.LCase(instance.Platform);
               icon = "";
               if (platform.Equals("windows")) {
                   icon = "os.png";
               } else if (platform.Equals("linux")) {
                   icon = "linux16.png";
               } else {
                   icon = "aws16.png";
               } %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Platform", Data = instance.Platform, Icon = icon }) %>
            <%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Architecture", Data = instance.Architecture, Icon = "homepage.gif" }) %>
            <% if (!string.IsNullOrEmpty(instance.Kernel)) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Kernel ID", Data = instance.Kernel, Icon = "kernel16.png" }) %>
            <% } %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Core count", Data = instance.CoreCount.ToString(), Icon = "core16.png" }) %>
            <%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Threads per core", Data = instance.ThreadsPerCore.ToString(), Icon = "core16.png" }) %>
            <% if (instance.AwsElasticGpus.Count() > 0) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Elastic GPU", Data = instance.AwsElasticGpus[0].ElasticGpuId, Icon = "elastic16.png" }) %>
                <%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Elastic GPU type", Data = instance.AwsElasticGpus[0].Type, Icon = "elastic16.png" }) %>
                <%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Elastic GPU state", Data = instance.AwsElasticGpus[0].State, Icon = "elastic16.png" }) %>
            <% } %><% if (instance.AwsProductCodes.Count() > 0) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Product code", Data = instance.AwsProductCodes[0].ProductCodeId, Icon = "aws16.png" }) %>
                <% if (!string.IsNullOrEmpty(instance.AwsProductCodes[0].ProductCodeType)) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Product type", Data = instance.AwsProductCodes[0].ProductCodeType, Icon = "aws16.png" }) %>
                <% } %><% } %><% if (!string.IsNullOrEmpty(instance.CpuCredits)) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "CPU credits", Data = instance.CpuCredits, Icon = "aws16.png" }) %>
            <% } %><% if (!string.IsNullOrEmpty(instance.Environment)) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Environment", Data = instance.Environment, Icon = "environment.png" }) %>
            <% } %><% if (!string.IsNullOrEmpty(instance.Hypervisor)) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Hypervisor", Data = instance.Hypervisor, Icon = "monitor16.png" }) %>
            <% } %><% if (!string.IsNullOrEmpty(instance.InstanceProfileArn)) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Instance profile ARN", Data = instance.InstanceProfileArn, Icon = "aws_instance16.png" }) %>
            <% } %><% if (!string.IsNullOrEmpty(instance.InstanceProfileId)) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Instance profile ID", Data = instance.InstanceProfileId, Icon = "aws_instance16.png" }) %>
            <% } %><% if (!string.IsNullOrEmpty(instance.KeyPairName)) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Key pair name", Data = instance.KeyPairName, Icon = "aws_instance16.png" }) %>
            <% } %><% if (!string.IsNullOrEmpty(instance.PublicDnsName)) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Public DNS name", Data = instance.PublicDnsName, Icon = "DNS1_16.png" }) %>
            <% } %><% if (!string.IsNullOrEmpty(instance.PublicIpAddress)) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Public IP address", Data = instance.PublicIpAddress, Icon = "bullet.gif" }) %>
            <% } %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Root device name", Data = instance.RootDeviceName, Icon = "devices.png" }) %>
            <%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Root device type", Data = instance.RootDeviceType, Icon = "devices.png" }) %>
            <% if (!string.IsNullOrEmpty(instance.VirtualizationType)) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Virtualization type", Data = instance.VirtualizationType, Icon = "virtual.png" }) %>
            <% } %><% if (!string.IsNullOrEmpty(instance.GroupName)) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Group name", Data = instance.GroupName, Icon = "group.png" }) %>
            <% } %><% if (!string.IsNullOrEmpty(instance.LifeCycle)) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Life cycle", Data = instance.LifeCycle, Icon = "cycle.png" }) %>
            <% } %><% } %>
    </table>
    <br/>

    
    <% if (DsAwsInstance != null) { %>
        <table id="awsLocationDataTemp">
            <tbody>
                <%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow {
                        Title = "VPC ID",
                        Data = DsAwsInstance.AwsContainer.VpcId,
                        Class = "popup",
                        Rel = DsAwsInstance.AwsContainer.AssetId.ToString(),
                        Url = LS.General.PathPrefix() + "Asset.aspx?AssetID=" + DsAwsInstance.AwsContainer.AssetId.ToString() }) %>
                <%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow {
                        Title = "Region",
                        Data = DsAwsInstance.Region,
                        Url = LS.General.PathPrefix() + "Report/report.aspx?det=web50getassetsbyawsregion&title=All%20assets%20with%20AWS%20Region%20" + HttpUtility.UrlEncode(DsAwsInstance.Region) + "&@AwsRegion=" + HttpUtility.UrlEncode(DsAwsInstance.Region) }) %>
                <%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow {
                        Title = "Availability zone",
                        Data = DsAwsInstance.AvailabilityZone,
                        Url = LS.General.PathPrefix() + "Report/report.aspx?det=web50getassetsbyawsavailibilityzone&title=All%20assets%20with%20AWS%20availibility%20zone%20" + HttpUtility.UrlEncode(DsAwsInstance.AvailabilityZone) + "&@AwsAvailabilityZone=" + HttpUtility.UrlEncode(DsAwsInstance.AvailabilityZone) }) %>
                <% if (DsAwsInstance.AwsSubnet != null) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow { Title = "Subnet", Data = DsAwsInstance.AwsSubnet.SubnetId }) %>
                <% } %><% if (DsAwsInstance.AwsHost != null) { %><%= AssetPageActions.MakeSummaryRow(new AssetSummaryRow {
                        Title = "Host",
                        Data = DsAwsInstance.AwsHost.HostId,
                        Url = LS.General.PathPrefix() + "Report/report.aspx?det=web50getassetsbyawshostid&title=All%20assets%20with%20host%20" + HttpUtility.UrlEncode(DsAwsInstance.AwsHost.HostId) + "&@AwsHostId=" + DsAwsInstance.AwsHostId.ToString() }) %>
                <% } %>
            </tbody>
       </table>
    <% } %>
<% } %>
