namespace ASP {
    using System;
    using System.Linq;
    
    
    public class asset_azure_summarysections_azureresourcegroup_aspx : Assets.AssetSections.Assets_AssetSections_AzureResourceGroup, System.Web.IHttpHandler {
        
        private static bool __initialized;
        
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public asset_azure_summarysections_azureresourcegroup_aspx() {
            this.AppRelativeVirtualPath = "~/Asset/Azure/SummarySections/AzureResourceGroup.aspx";
            if ((asset_azure_summarysections_azureresourcegroup_aspx.__initialized == false)) {
                string[] fileDependencies = new string[] {
                        "~/Asset/Azure/SummarySections/AzureResourceGroup.aspx",
                        "~/Asset/Azure/SummarySections/AzureResourceGroup.aspx.cs",
                        "~/asset.master",
                        "~/asset.master.cs",
                        "~/main.master",
                        "~/main.master.cs"};
                asset_azure_summarysections_azureresourcegroup_aspx.__fileDependencies = this.GetWrappedFileDependencies(fileDependencies);
                asset_azure_summarysections_azureresourcegroup_aspx.__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(asset_azure_summarysections_azureresourcegroup_aspx __ctrl) {
            this.EnableViewState = false;
            this.InitializeCulture();
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\n\n<style>\n    .titleIcon {\n        margin-right: 5px;\n    }\n</style>\n\n");
            
            if (this.AzureVMs.Count > 0) {
                __w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n        <tr>\n            <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-space: nowrap\">\n                <img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/azureVm.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" class=\"titleIcon\" />\n                <strong>Azure Virtual Machines</strong>\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                    <tr class=\"sml\">\n                        <td valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Name</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">OS</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Memory</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Processor Cores</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Region</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\" width=\"100%\">Tags</td>\n                    </tr>\n                    ");
                if (!License.HasAccessToFeatures()) {
                    __w.Write("\n                        </table>\n                        <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                            <tr>\n                                <td>\n                                    ");
                    this.Server.Execute(LS.General.PathPrefix() + "FeatureError.aspx?assetpage=1&feature=" + ((int)(LS.Features.Assets.AzureAssets)).ToString());
                    __w.Write("\n                                </td>\n                            </tr>\n                        </table>\n                        <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                    ");
                } else {
                    var i = 0;
                    foreach (var azureVirtualMachine in this.AzureVMs) {
                        __w.Write("\n                                <tr ");
                        if (i % 2 == 0) {
                            __w.Write("class=\"ne\" ");
                        }
                        __w.Write(">\n                                    <td class=\"lef\"><img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/azureVm.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n                                    <td class=\"lef\" style=\"white-space: nowrap\"><a class=\"popup\" rel=\"");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(azureVirtualMachine.AssetId));
                        __w.Write("\" href=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("asset.aspx?AssetID=");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(azureVirtualMachine.AssetId));
                        __w.Write("\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(azureVirtualMachine.Name));
                        __w.Write("</a></td>\n                                    <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(azureVirtualMachine.OsName));
                        __w.Write("</td>\n                                    <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(azureVirtualMachine.MemoryInMb > 0 ? azureVirtualMachine.MemoryInMb / 1024 : 0));
                        __w.Write(" GB</td>\n                                    <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(azureVirtualMachine.NumberOfCores));
                        __w.Write("</td>\n                                    <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(azureVirtualMachine.Region));
                        __w.Write("</td>\n                                    <td class=\"lef\" style=\"white-space: nowrap\" width=\"100%\">");
                        Response.Write(System.Web.HttpUtility.HtmlEncode(string.Join(Environment.NewLine, azureVirtualMachine.TagsCollection.Select(tagPair => tagPair.Key + ": " + tagPair.Value.ToString()))));
                        __w.Write("</td>\n                                </tr>\n                     \n                                ");
                        i++;
                    }
                }
                __w.Write("\n                </table>\n            </td>\n        </tr>\n      </table>\n    <br/>\n");
            }
            
            if (this.NetworkInterfaces.Count > 0) {
                __w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n        <tr>\n            <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-space: nowrap\">\n                <img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/azureNetworkInterface.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" class=\"titleIcon\"/>\n                <strong>Azure Network Interfaces</strong>\n                ");
                if (License.HasAccessToFeatures()) {
                    __w.Write("\n                    <a data-expanded=\"0\" class=\"toggleAllBtn showdetails\" style=\"margin-left: 3px;\">\n                        <img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/expand.gif\" alt=\"\" width=\"9\" height=\"9\"/>&nbsp;\n                        <span>Show all</span>\n                    </a>\n                ");
                }
                __w.Write("\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                    <tr class=\"sml\">\n                        <td valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n                        <td valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Name</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">MAC Address</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Primary</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Accelerated Networking Enabled</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">IP Forwarding Enabled</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Internal DNS Name Label</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Internal Domain Name Suffix</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Internal FQDN</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">DNS Servers</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Applied DNS Servers</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Region</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\" width=\"100%\">Tags</td>\n                    </tr>\n                    ");
                if (!License.HasAccessToFeatures()) {
                    __w.Write("\n                        </table>\n                        <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                            <tr>\n                                <td>\n                                    ");
                    this.Server.Execute(LS.General.PathPrefix() + "FeatureError.aspx?assetpage=1&feature=" + ((int)(LS.Features.Assets.AzureAssets)).ToString());
                    __w.Write("\n                                </td>\n                            </tr>\n                        </table>\n                        <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                    ");
                } else {
                    int i = 0;
                    foreach (var networkInterface in this.NetworkInterfaces.OrderBy(x => x.IsPrimaryNetworkInterface)) {
                        __w.Write("\n                            <tr class=\"collapsableRow ");
                        if (i % 2 == 0) {
                            __w.Write("ne");
                        }
                        __w.Write("\">\n                                <td class=\"lef\"><img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/expand.gif\" alt=\"\" width=\"9\" height=\"9\" class=\"toggleBtn\" data-expanded=\"0\"/></td>\n                                <td class=\"lef\"><img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/azureNetworkInterface.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n                                <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(networkInterface.Name));
                        __w.Write("</td>\n                                <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(networkInterface.MacAddress));
                        __w.Write("</td>\n                                <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(networkInterface.IsPrimaryNetworkInterface));
                        __w.Write("</td>\n                                <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(networkInterface.IsAcceleratedNetworkingEnabled));
                        __w.Write("</td>\n                                <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(networkInterface.IsIpForwardingEnabled));
                        __w.Write("</td>\n                                <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(networkInterface.InternalDnsNameLabel));
                        __w.Write("</td>\n                                <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(networkInterface.InternalDomainNameSuffix));
                        __w.Write("</td>\n                                <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(networkInterface.InternalFqdn));
                        __w.Write("</td>\n                                <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(networkInterface.DnsServers));
                        __w.Write("</td>\n                                <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(networkInterface.AppliedDnsServers));
                        __w.Write("</td>\n                                <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(networkInterface.Region));
                        __w.Write("</td>\n                                <td class=\"lef\" style=\"white-space: nowrap\" width=\"100%\">");
                        Response.Write(System.Web.HttpUtility.HtmlEncode(string.Join(Environment.NewLine, networkInterface.TagsCollection.Select(tagPair => tagPair.Key + ": " + tagPair.Value.ToString()))));
                        __w.Write("</td>\n                            </tr>\n                    \n                            <tr style=\"display: none;\">\n                                <td></td>\n                                <td colspan=\"100\" style=\"padding: 0\">\n                                    <table width=\"100%\" style=\"border-spacing: 0\">\n                                        <tr>\n                                            <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-space: nowrap\" colspan=\"100\">\n                                                <img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/azureIpConfiguration.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" class=\"titleIcon\"/>\n                                                <strong>IP Configurations</strong>\n                                            </td>\n                                        </tr>\n                                        <tr class=\"sml\">\n                                            <td valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n                                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Name</td>\n                                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Primary</td>\n                                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Private Ip Address</td>\n                                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Private Ip Address Version</td>\n                                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Private Ip Allocation Method</td>\n                                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Public Ip Address</td>\n                                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Public Ip Address Version</td>\n                                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Public Ip Allocation Method</td>\n                                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">FQDN</td>\n                                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Reverse FQDN</td>\n                                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Leaf Domain Label</td>\n                                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Idle Timeout In Minutes</td>\n                                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\" width=\"100%\">Has Assigned Load Balancer</td>\n                                        </tr>\n                                        ");
                        int j = 0;
                        foreach (var ipConfiguration in networkInterface.IpConfigurations.OrderByDescending(x => x.IsPrimary)) {
                            __w.Write("\n                                            <tr class=\"");
                            if (j % 2 == 0) {
                                __w.Write("ne");
                            }
                            __w.Write("\">\n                                                <td class=\"lef\"><img src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/azureIpConfiguration.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(ipConfiguration.Name));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(ipConfiguration.IsPrimary));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(ipConfiguration.PrivateIpAddress));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(ipConfiguration.PrivateIpAddressVersion));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(ipConfiguration.PrivateIpAllocationMethod));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(ipConfiguration.PublicIpAddress));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(ipConfiguration.PublicIpAddressVersion));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(ipConfiguration.PublicIpAllocationMethod));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(ipConfiguration.Fqdn));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(ipConfiguration.ReverseFqdn));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(ipConfiguration.LeafDomainLabel));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(ipConfiguration.IdleTimeoutInMinutes));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\" width=\"100%\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(ipConfiguration.HasAssignedLoadBalancer));
                            __w.Write("</td>\n                                            </tr>\n                                            ");
                            j++;
                        }
                        __w.Write(" \n                                    </table>\n                                </td>\n                            </tr>\n                            ");
                        i++;
                    }
                }
                __w.Write("\n                </table>\n            </td>\n        </tr>\n    </table>\n    <br/>\n");
            }
            
            if (this.Disks.Count > 0) {
                __w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n        <tr>\n            <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-space: nowrap\">\n                <img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/azureDisk.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" class=\"titleIcon\"/>\n                <strong>Azure Disks</strong>\n            </td>\n        </tr>\n        ");
                var hasCreationSourceTypes = this.Disks.Any(x => !string.IsNullOrEmpty(x.CreationSourceType));
                __w.Write("\n        <tr>\n            <td valign=\"top\">\n                <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                    <tr class=\"sml\">\n                        <td valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Name</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">OS Type</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Size</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Time Created</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Creation Method</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Storage Account Type</td>\n                        ");
                if (hasCreationSourceTypes) {
                    __w.Write("\n                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Creation Source Type</td>\n                        ");
                }
                __w.Write("\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Region</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\" width=\"100%\">Tags</td>\n                    </tr>\n                    ");
                if (!License.HasAccessToFeatures()) {
                    __w.Write("\n                        </table>\n                        <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                            <tr>\n                                <td>\n                                    ");
                    this.Server.Execute(LS.General.PathPrefix() + "FeatureError.aspx?assetpage=1&feature=" + ((int)(LS.Features.Assets.AzureAssets)).ToString());
                    __w.Write("\n                                </td>\n                            </tr>\n                        </table>\n                        <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                    ");
                } 
                else {
                    var i = 0;
                    foreach (var disk in this.Disks) {
                        __w.Write("\n                                <tr class=\"");
                        if (i % 2 == 0) {
                            __w.Write("ne");
                        }
                        __w.Write("\">\n                                    <td class=\"lef\"><img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/azureDisk.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n                                    <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(disk.Name));
                        __w.Write("</td>\n                                    <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(disk.OsType));
                        __w.Write("</td>\n                                    <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(disk.DiskSizeGb));
                        __w.Write(" GB</td>\n                                    <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(disk.TimeCreated));
                        __w.Write("</td>\n                                    <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(disk.CreationMethod));
                        __w.Write("</td>\n                                    <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(disk.StorageAccountType));
                        __w.Write("</td>\n                                    ");
                        if (hasCreationSourceTypes) {
                            __w.Write("\n                                        <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(disk.CreationSourceType));
                            __w.Write("</td>\n                                    ");
                        }
                        __w.Write("\n                                    <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(disk.Region));
                        __w.Write("</td>\n                                    <td class=\"lef\" style=\"white-space: nowrap\" width=\"100%\">");
                        Response.Write(System.Web.HttpUtility.HtmlEncode(string.Join(Environment.NewLine, disk.TagsCollection.Select(tagPair => tagPair.Key + ": " + tagPair.Value.ToString()))));
                        __w.Write("</td>\n                                </tr>\n                                ");
                        i++;
                    }
                }
                __w.Write("\n                </table>\n            </td>\n        </tr>\n      </table>\n    <br/>\n");
            }
            
            if (this.NetworkSecurityGroups.Count > 0) {
                __w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n        <tr>\n            <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-space: nowrap\">\n                <img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/networkSecurityGroup.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" class=\"titleIcon\"/>\n                <strong>Azure Network Security Groups</strong>\n                ");
                if (License.HasAccessToFeatures()) {
                    __w.Write("\n                    <a data-expanded=\"0\" class=\"toggleAllBtn showdetails\" style=\"margin-left: 3px;\">\n                        <img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/expand.gif\" alt=\"\" width=\"9\" height=\"9\"/>&nbsp;\n                        <span>Show all</span>\n                    </a>\n                ");
                }
                __w.Write("\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                    <tr class=\"sml\">\n                        <td valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n                        <td valign=\"middle\" class=\"tblcell\" width=\"16\">&nbsp;</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Name</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Region</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\" width=\"100%\">Tags</td>\n                    </tr>\n                    ");
                if (!License.HasAccessToFeatures()) {
                    __w.Write("\n                        </table>\n                        <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                            <tr>\n                                <td>\n                                    ");
                    this.Server.Execute(LS.General.PathPrefix() + "FeatureError.aspx?assetpage=1&feature=" + ((int)(LS.Features.Assets.AzureAssets)).ToString());
                    __w.Write("\n                                </td>\n                            </tr>\n                        </table>\n                        <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                    ");
                } 
                else {
                    var i = 0;
                    foreach (var networkSecurityGroup in this.NetworkSecurityGroups) {
                        __w.Write("\n                                <tr class=\"collapsableRow ");
                        if (i % 2 == 0) {
                            __w.Write("ne");
                        }
                        __w.Write("\">\n                                    <td class=\"lef\"><img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/expand.gif\" alt=\"\" width=\"9\" height=\"9\" class=\"toggleBtn\" data-expanded=\"0\"/></td>\n                                    <td class=\"lef\"><img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/networkSecurityGroup.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n                                    <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(networkSecurityGroup.Name));
                        __w.Write("</td>\n                                    <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(networkSecurityGroup.Region));
                        __w.Write("</td>\n                                    <td class=\"lef\" style=\"white-space: nowrap\" width=\"100%\">");
                        Response.Write(System.Web.HttpUtility.HtmlEncode(string.Join(Environment.NewLine, networkSecurityGroup.TagsCollection.Select(tagPair => tagPair.Key + ": " + tagPair.Value.ToString()))));
                        __w.Write("</td>\n                                </tr>\n                                <tr style=\"display: none;\">\n                                    <td></td>\n                                    <td colspan=\"100\" style=\"padding: 0\">\n                                        <table width=\"100%\" style=\"border-spacing: 0\">\n                                            <tr>\n                                                <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-space: nowrap\" colspan=\"100\">\n                                                    <img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/azureSecurityRule.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" class=\"titleIcon\"/>\n                                                    <strong>\n                                                        Security Rules\n                                                    </strong>\n                                                </td>\n                                            </tr>\n                                            <tr class=\"sml\">\n                                                <td valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n                                                <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Priority</td>\n                                                <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Name</td>\n                                                <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Description</td>\n                                                <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Direction</td>\n                                                <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">RuleType</td>\n                                                <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Access</td>\n                                                <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Protocol</td>\n                                                <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Destination Port Range</td>\n                                                <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Source Port Range</td>\n                                                <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Destination Address Prefix</td>\n                                                <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\" width=\"100%\">Source Address Prefix</td>\n                                            </tr>\n                                            ");
                        int j = 0;
                        foreach (var securityRule in networkSecurityGroup.SecurityRules.OrderBy(x => x.Direction).ThenBy(x => x.Priority)) {
                            __w.Write("\n                                            <tr class=\"");
                            if (j % 2 == 0) {
                                __w.Write("ne");
                            }
                            __w.Write("\">\n                                                <td class=\"lef\"><img src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/azureSecurityRule.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(securityRule.Priority));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(securityRule.Name));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(securityRule.Description));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(securityRule.Direction));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(securityRule.RuleType));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(securityRule.Access));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(securityRule.Protocol));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(securityRule.DestinationPortRange));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(securityRule.SourcePortRange));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(securityRule.DestinationAddressPrefix));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\" width=\"100%\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(securityRule.SourceAddressPrefix));
                            __w.Write("</td>\n                                            </tr>\n                                            ");
                            j++;
                        }
                        __w.Write("\n                                    </table>\n                                </td>\n                            </tr>\n                            ");
                        i++;
                    }
                }
                __w.Write("\n                </table>\n            </td>\n        </tr>\n      </table>\n    <br/>\n");
            }
            
            if (this.Networks.Count > 0) {
                __w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n        <tr>\n            <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-space: nowrap\">\n                <img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/azureVirtualNetwork.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" class=\"titleIcon\"/>\n                <strong>Azure Virtual Networks</strong>\n                ");
                if (License.HasAccessToFeatures()) {
                    __w.Write("\n                    <a data-expanded=\"0\" class=\"toggleAllBtn showdetails\" style=\"margin-left: 3px;\">\n                        <img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/expand.gif\" alt=\"\" width=\"9\" height=\"9\"/>&nbsp;\n                        <span>Show all</span>\n                    </a>\n                ");
                }
                __w.Write("\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                    <tr class=\"sml\">\n                        <td valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n                        <td valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Name</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">DDOS Protection Enabled</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">VM Protection Enabled</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Region</td>\n                        <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\" width=\"100%\">Tags</td>\n                    </tr>\n                    ");
                if (!License.HasAccessToFeatures()) {
                    __w.Write("\n                        </table>\n                        <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                            <tr>\n                                <td>\n                                    ");
                    this.Server.Execute(LS.General.PathPrefix() + "FeatureError.aspx?assetpage=1&feature=" + ((int)(LS.Features.Assets.AzureAssets)).ToString());
                    __w.Write("\n                                </td>\n                            </tr>\n                        </table>\n                        <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                    ");
                } 
                else {
                    var i = 0;
                    foreach (var network in this.Networks) {
                        __w.Write("\n                            <tr class=\"collapsableRow ");
                        if (i % 2 == 0) {
                            __w.Write("ne");
                        }
                        __w.Write("\">\n                                <td class=\"lef\"><img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/expand.gif\" alt=\"\" width=\"9\" height=\"9\" class=\"toggleBtn\" data-expanded=\"0\"/></td>\n                                <td class=\"lef\"><img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/azureVirtualNetwork.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n                                <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(network.Name));
                        __w.Write("</td>\n                                <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(network.IsDdosProtectionEnabled));
                        __w.Write("</td>\n                                <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(network.IsVmProtectionEnabled));
                        __w.Write("</td>\n                                <td class=\"lef\" style=\"white-space: nowrap\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(network.Region));
                        __w.Write("</td>\n                                <td class=\"lef\" style=\"white-space: nowrap\" width=\"100%\">");
                        Response.Write(System.Web.HttpUtility.HtmlEncode(string.Join(Environment.NewLine, network.TagsCollection.Select(tagPair => tagPair.Key + ": " + tagPair.Value.ToString()))));
                        __w.Write("</td>\n                            </tr>\n\n                            <tr style=\"display: none;\">\n                                <td></td>\n                                <td colspan=\"100\" style=\"padding: 0\">\n                                    <table width=\"100%\" style=\"border-spacing: 0\">\n                                        <tr>\n                                            <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-space: nowrap\" colspan=\"100\">\n                                                <img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/azureSubnet.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" class=\"titleIcon\"/>\n                                                <strong>Subnets</strong>\n                                            </td>\n                                        </tr>\n                                        <tr class=\"sml\">\n                                            <td valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n                                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Name</td>\n                                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Address Prefix</td>\n                                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\" width=\"100%\">Region</td>\n                                        </tr>\n                                        ");
                        int j = 0;
                        foreach (var subnet in network.Subnets) {
                            __w.Write("\n                                            <tr class=\"");
                            if (j % 2 == 0) {
                                __w.Write("ne");
                            }
                            __w.Write("\">\n                                                <td class=\"lef\"><img src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/azureSubnet.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(subnet.Name));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(subnet.AddressPrefix));
                            __w.Write("</td>\n                                                <td class=\"lef\" style=\"white-space: nowrap\" width=\"100%\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(subnet.Region));
                            __w.Write("</td>\n                                            </tr>\n                                            ");
                            j++;
                        }
                        __w.Write("\n                                    </table>\n                                </td>\n                            </tr>\n                     \n                            ");
                        i++;
                    }
                }
                __w.Write("\n                </table>\n            </td>\n        </tr>\n      </table>\n    <br/>\n");
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(asset_azure_summarysections_azureresourcegroup_aspx.__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1319459858;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
