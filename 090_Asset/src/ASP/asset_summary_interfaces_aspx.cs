/*
 * Renders an asset's network summary as raw HTML written straight to the response, with no child
 * controls. The constructor records the page's two source files as dependencies once per
 * application domain, and FrameworkInitialize attaches them, builds the control tree and installs
 * __Render__control1 as the page's render delegate. That render method reads data tables and a
 * Type value exposed by the base page class. It writes at most one Network table, taken from the
 * first of three host tables that has rows, and then an interface table from DsSNMPInterfaces,
 * looking up connected devices in DsSNMPInterfaces2. Each row is compared with the one before it
 * to hide duplicate rows or blank out continuation rows, and every database value written is
 * HTML-encoded.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    ///asset_summary_interfaces 的 ASP.NET 应用程序页
    ///</summary>
    public class asset_summary_interfaces_aspx : global::Asset_Summary_Interfaces, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set once the first instance has stored the file dependencies. Because it is static, the
        /// dependency work in the constructor runs once per application domain, not once per
        /// request.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Shared by all instances: the wrapped dependency list for the markup and code-behind
        /// files, built once in the constructor and attached to each page in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        ///asset_summary_interfaces 类的默认构造函数。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public asset_summary_interfaces_aspx() {
            this.AppRelativeVirtualPath = "~/Asset/Summary/Interfaces.aspx";
            // Only the first construction builds the list; later instances skip this block and
            // reuse the static value.
            if ((global::ASP.asset_summary_interfaces_aspx.@__initialized == false)) {
                string[] @__dependencies = new string[2];
                @__dependencies[0] = "~/Asset/Summary/Interfaces.aspx";
                @__dependencies[1] = "~/Asset/Summary/Interfaces.aspx.cs";
                // The two virtual paths are wrapped into the form that AddWrappedFileDependencies
                // takes, so ASP.NET tracks edits to either file.
                global::ASP.asset_summary_interfaces_aspx.@__fileDependencies = this.GetWrappedFileDependencies(@__dependencies);
                global::ASP.asset_summary_interfaces_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        ///BuildControlTree(asset_summary_interfaces) 的 Control 类的 Method 的 Private 方法
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.asset_summary_interfaces_aspx @__ctrl) {
            // View state is turned off for the whole page, so no state is written into the
            // rendered output or restored from a postback.
            @__ctrl.EnableViewState = false;
            // Runs the page's culture setup before any rendering, so the culture-sensitive
            // formatting done later in the request uses it.
            this.InitializeCulture();
            // Replaces normal child-control rendering with __Render__control1, so the whole page
            // body comes from the writes in that method.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        /// <summary>
        /// Writes up to two sections. The first is one Network table, taken from DsLinuxNetwork,
        /// else DsMacintoshNetwork, else DsOnlyIpAndMac, whichever comes first with rows. The
        /// second is a Network interfaces table whenever DsSNMPInterfaces has rows. If every table
        /// is empty, nothing is written.
        /// </summary>
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // i is reused. The DsOnlyIpAndMac branch counts written rows with it, and the
            // interface section resets it to 0 and uses it as a per-interface stripe counter.
            int i = 0;
            if (DsLinuxNetwork.Rows.Count > 0)
            {
@__w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" id=\"linuxinterfaces\">\n      <" +
"tr>\n        <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-sp" +
"ace: nowrap;\"><strong><img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/network.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" />" +
" Network</strong></td>\n      </tr>\n      <tr>\n      ");

    // These flags decide whether the Name and Mask columns appear at all. One non-empty value in
    // any row turns a column on, and the body cells test the same flags so headers and cells stay
    // aligned.
    bool hasNames = false;
    bool hasSubnets = false;
    foreach (System.Data.DataRow r in DsLinuxNetwork.Rows)
    {
        // ToString of DBNull is an empty string, so database nulls count as empty here.
        if (!string.IsNullOrEmpty(r["name"].ToString()))
        {
            hasNames = true;
        }
        if (!string.IsNullOrEmpty(r["subnetmask"].ToString()))
        {
            hasSubnets = true;
        }
    }

@__w.Write("\n        <td valign=\"top\"><table width=\"100%\" border=\"0\" cellpadding=\"2\" cellsp" +
"acing=\"0\">\n          <thead>\n            <tr class=\"sml\">\n              <td v" +
"align=\"middle\" class=\"tblcellleft\">&nbsp;</td>\n              ");
if (hasNames)
{
@__w.Write("<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Name</td>");
}
@__w.Write("\n              <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">IP " +
"Address</td>\n              <td valign=\"middle\" class=\"tblcell\" style=\"white-s" +
"pace: nowrap\">IPv6 Address</td>\n              ");
if (hasSubnets)
{
@__w.Write("<td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Mask</td>");
}
@__w.Write("\n              <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">MA" +
"C Address</td>\n              <td valign=\"middle\" class=\"tblcell\" style=\"white-sp" +
"ace: nowrap\">Connection</td>\n              <td valign=\"middle\" class=\"tblcell\" s" +
"tyle=\"white-space: nowrap\">Last Seen</td>\n              <td valign=\"middle\" clas" +
"s=\"tblcell\" width=\"100%\">&nbsp;</td>\n            </tr>\n          </thead>\n     " +
"     ");
// A row is skipped only when it has a LastSeen value and matches the previous row on both name and
// ipaddress. Row 0 and any row without LastSeen are always written. Example: two rows with the
// same name and ipaddress, both seen, produce one line.
for (int j = 0; j < DsLinuxNetwork.Rows.Count; j++)
{
    //if the name and ip addresses are different rows, then it's a new interface
    if (j <= 0 || !(DsLinuxNetwork.Rows[j]["LastSeen"].ToString() != "" && DsLinuxNetwork.Rows[j]["name"].ToString() == DsLinuxNetwork.Rows[j - 1]["name"].ToString() && DsLinuxNetwork.Rows[j]["ipaddress"].ToString() == DsLinuxNetwork.Rows[j - 1]["ipaddress"].ToString()))
    {
@__w.Write("\n          <tr ");
// Stripe parity comes from the table index j, so skipped rows still count toward it. For j = 1, (1
// + 1) % 2 = 0, so the row gets class ne.
if ((j + 1) % 2 == 0)
{
@__w.Write("class=\"ne\" ");

}
@__w.Write(">\n            <td width=\"20\" align=\"center\"><img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/hardware.gif\" alt=\"\" width=\"16\" height=\"16\" /></td>\n            ");
if (hasNames)
{
@__w.Write("<td class=\"lef\" style=\"white-space: nowrap\">");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsLinuxNetwork.Rows[j]["name"]));
@__w.Write("</td>");
}
@__w.Write("\n            <td class=\"lef\" style=\"white-space: nowrap\">\n                ");

                                // Ipv4 holds addresses separated by semicolons, and each one goes
                                // on its own line. An empty value splits into a single empty
                                // string, so the cell still gets one line break.
                                string[] ipaddresses = DsLinuxNetwork.Rows[j]["Ipv4"].ToString().Split(';');
                                for (int jj = 0; jj < ipaddresses.Length; jj++)
                                {

@__w.Write(System.Web.HttpUtility.HtmlEncode(ipaddresses[jj]));
// Inside the loop jj is always below Length, so every entry, the last one included, is followed by
// <br />.
if (jj < ipaddresses.Length)
{
@__w.Write("<br />");
}
                                }

@__w.Write("\n            </td>\n            <td class=\"lef\" style=\"white-space: nowrap\">\n " +
"               ");

                            // Same per-line layout as the IPv4 cell, applied to the
                            // semicolon-separated Ipv6 column.
                            string[] ipv6addresses = DsLinuxNetwork.Rows[j]["Ipv6"].ToString().Split(';');
                            for (int jj = 0; jj < ipv6addresses.Length; jj++)
                            {

@__w.Write(System.Web.HttpUtility.HtmlEncode(ipv6addresses[jj]));
if (jj < ipv6addresses.Length)
{
@__w.Write("<br />");
}
                            }

@__w.Write("\n            </td>\n            ");
// The Mask cell is written under the same hasSubnets flag as its header; otherwise the row would
// gain a cell the header lacks.
if (hasSubnets)
{
@__w.Write("\n                <td class=\"lef\" style=\"white-space: nowrap\">\n             " +
"       ");

                            string[] subs = DsLinuxNetwork.Rows[j]["subnetmask"].ToString().Split(';');
                            for (int jj = 0; jj < subs.Length; jj++)
                            {

@__w.Write(System.Web.HttpUtility.HtmlEncode(subs[jj]));
if (jj < subs.Length)
{
@__w.Write("<br />");
}
                            }

@__w.Write("\n                </td>\n            ");
}
@__w.Write("\n            <td class=\"lef\" style=\"white-space: nowrap\">");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsLinuxNetwork.Rows[j]["mac"]));
@__w.Write("</td>\n            <td class=\"lef\" style=\"white-space: nowrap\">\n             " +
" ");

            // A non-empty switchassetid gives a popup link to that switch asset plus a port label.
            // With no switch, the Connection cell stays empty.
            if (DsLinuxNetwork.Rows[j]["switchassetid"].ToString() != "")
            {
                
@__w.Write("\n                    <img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/switch16.png\" width=\"16\" height=\"16\" align=\"absbottom\" /> \n         " +
"           <a class=\"popup\" rel=\"");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsLinuxNetwork.Rows[j]["switchassetid"]));
@__w.Write("\" href=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("asset.aspx?assetid=");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsLinuxNetwork.Rows[j]["Switchassetid"]));
@__w.Write("\">");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsLinuxNetwork.Rows[j]["switchassetname"]));
@__w.Write("</a> \n                    <img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/ethernet-connected.png\" height=\"12\" align=\"textbottom\" />\n                    " +
"\n                    ");
// When IfDescription is empty and Portname is set, only "port Portname" is shown. Otherwise the
// label is "ifIndex | IfDescription", followed by "(ifName - ifAlias)" when ifName is set, without
// the alias part when ifAlias is empty. Example: ifIndex 3, description Gi0/3, no ifName gives "3
// | Gi0/3 ".
if (string.IsNullOrEmpty(DsLinuxNetwork.Rows[j]["IfDescription"].ToString()) && !string.IsNullOrEmpty(DsLinuxNetwork.Rows[j]["Portname"].ToString()))
{
@__w.Write("\n                        port ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsLinuxNetwork.Rows[j]["Portname"]));
@__w.Write("\n                    ");
}else{
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsLinuxNetwork.Rows[j]["ifIndex"]));
@__w.Write(" | ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsLinuxNetwork.Rows[j]["IfDescription"]));
@__w.Write(" ");
if (!string.IsNullOrEmpty(DsLinuxNetwork.Rows[j]["ifName"].ToString()))
{
@__w.Write("(");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsLinuxNetwork.Rows[j]["ifName"]));
    if (!string.IsNullOrEmpty(DsLinuxNetwork.Rows[j]["ifAlias"].ToString()))
    {
@__w.Write(" - ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsLinuxNetwork.Rows[j]["ifAlias"]));
    }
@__w.Write(")");

}
                    }
            }

@__w.Write("\n            </td>\n            <td class=\"lef\" style=\"white-space: nowra" +
"p;\">\n                ");
// The empty-string test keeps DBNull out of the DateTime cast below. A LastSeen that is present
// but not a DateTime would make the cast throw.
if (DsLinuxNetwork.Rows[j]["LastSeen"].ToString() != "")
{
@__w.Write("\n                    <span>");
@__w.Write(((DateTime)DsLinuxNetwork.Rows[j]["LastSeen"]).ToString(LS.User.Current().DateTimeFormat));
@__w.Write("</span>\n                ");
}
@__w.Write("\n            </td>\n            <td class=\"lef\" style=\"white-space: no" +
"wrap\">&nbsp;</td>\n          </tr>\n          ");
}
}
@__w.Write("\n        </table></td>\n      </tr>\n    </table><br />\n");
}
else if (DsMacintoshNetwork.Rows.Count > 0)
{
// Reached only when DsLinuxNetwork has no rows. This table always shows Name and Mask, adds a
// Gateway column, and writes one plain value per cell instead of semicolon lists.
@__w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n        <" +
"tr>\n            <td width=\"100%\" valign=\"middle\" class=\"compmenu\" style=\"white-s" +
"pace: nowrap;\"><strong><img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/network.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" /" +
"> Network</strong></td>\n        </tr>\n        <tr>\n            <td valig" +
"n=\"top\">\n                <table width=\"100%\" border=\"0\" cellpadding=\"2\" cell" +
"spacing=\"0\">\n                    <thead>\n           " +
"             <tr class=\"sml\">\n                            <td valign=\"middle\" cl" +
"ass=\"tblcellleft\">&nbsp;</td>\n                            <td valign=\"middle\" cla" +
"ss=\"tblcell\" style=\"white-space: nowrap\">Name</td>\n                            <" +
"td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">IP Address</td>\n" +
"                            <td valign=\"middle\" class=\"tblcell\" style=\"white-sp" +
"ace: nowrap\">Mask</td>\n                            <td valign=\"middle\" class=\"t" +
"blcell\" style=\"white-space: nowrap\">Gateway</td>\n                            <td v" +
"align=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">MAC Address</td>\n          " +
"                  <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">" +
"Connection</td>\n                            <td valign=\"middle\" class=\"tblcell" +
"\" style=\"white-space: nowrap\">Last Seen</td>\n                            <td val" +
"ign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n                        <" +
"/tr>\n                    </thead>\n                    ");

    // This table uses the same duplicate rule and row-index striping as the first table.
    for (int j = 0; j < DsMacintoshNetwork.Rows.Count; j++)
    {
        //if the name and ip addresses are different rows, then it's a new interface
        if (j <= 0 || !(DsMacintoshNetwork.Rows[j]["LastSeen"].ToString() != "" && DsMacintoshNetwork.Rows[j]["name"].ToString() == DsMacintoshNetwork.Rows[j - 1]["name"].ToString() && DsMacintoshNetwork.Rows[j]["ipaddress"].ToString() == DsMacintoshNetwork.Rows[j - 1]["ipaddress"].ToString()))
        {
        

@__w.Write("\n                        <tr ");
if ((j + 1) % 2 == 0)
{
@__w.Write("class=\"ne\" ");

}
@__w.Write(">\n                            <td width=\"20\" align=\"center\"><img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/hardware.gif\" alt=\"\" width=\"16\" height=\"16\" /></td>\n                " +
"            <td class=\"lef\" style=\"max-width: 180px; text-overflow: ellipsis; over" +
"flow: hidden;\"><span style=\"white-space: pre; text-overflow: \'...\';\" title=\"");
// The name is written twice: in the title attribute, so the full text shows on hover, and as cell
// text, which the max-width and ellipsis styles may cut short.
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsMacintoshNetwork.Rows[j]["Name"]));
@__w.Write("\">");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsMacintoshNetwork.Rows[j]["Name"]));
@__w.Write("</span></td>\n                            <td class=\"lef\" style=\"white-space" +
": nowrap\">");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsMacintoshNetwork.Rows[j]["ipaddress"]));
@__w.Write("</td>\n                            <td class=\"lef\" style=\"white-space: nowrap" +
"\">");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsMacintoshNetwork.Rows[j]["Subnetmask"]));
@__w.Write("</td>\n                            <td class=\"lef\" style=\"white-space: nowrap" +
"\">");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsMacintoshNetwork.Rows[j]["gateway"]));
@__w.Write("</td>\n                            <td class=\"lef\" style=\"white-space: nowrap" +
"\">");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsMacintoshNetwork.Rows[j]["Mac"]));
@__w.Write("</td>\n                            <td class=\"lef\" style=\"white-space: nowrap" +
"\">");
 // The Connection cell follows the same switch-link and port-label rules as the first table.
 if (DsMacintoshNetwork.Rows[j]["Switchassetid"].ToString() != "") 
                                { 
@__w.Write("\n                                <img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/switch16.png\" width=\"16\" height=\"16\" align=\"absbottom\" /> \n             " +
"                   <a class=\"popup\" rel=\"");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsMacintoshNetwork.Rows[j]["switchassetid"]));
@__w.Write("\" href=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("asset.aspx?assetid=");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsMacintoshNetwork.Rows[j]["switchassetid"]));
@__w.Write("\">");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsMacintoshNetwork.Rows[j]["Switchassetname"]));
@__w.Write("</a> \n                                <img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/ethernet-connected.png\" height=\"12\" align=\"textbottom\" />\n                " +
"    \n                                ");
 if (string.IsNullOrEmpty(DsMacintoshNetwork.Rows[j]["IfDescription"].ToString()) && !string.IsNullOrEmpty(DsMacintoshNetwork.Rows[j]["Portname"].ToString())) { 
@__w.Write("\n                                    port ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsMacintoshNetwork.Rows[j]["Portname"]));
@__w.Write("\n                                ");
 } else { 
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsMacintoshNetwork.Rows[j]["ifIndex"]));
@__w.Write(" | ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsMacintoshNetwork.Rows[j]["IfDescription"]));
@__w.Write(" ");
 if (!string.IsNullOrEmpty(DsMacintoshNetwork.Rows[j]["ifName"].ToString()))
{
@__w.Write("(");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsMacintoshNetwork.Rows[j]["ifName"]));
 if (!string.IsNullOrEmpty(DsMacintoshNetwork.Rows[j]["ifAlias"].ToString()))
    {
@__w.Write(" - ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsMacintoshNetwork.Rows[j]["ifAlias"]));
    }
@__w.Write(")");
}
 }
    }
@__w.Write("</td>\n                            <td class=\"lef\" style=\"white-space: now" +
"rap;\">\n                                ");
 // The empty check again keeps DBNull out of the DateTime cast.
 if (DsMacintoshNetwork.Rows[j]["LastSeen"].ToString() != "") { 
@__w.Write("\n                                    <span>");
@__w.Write(((DateTime)DsMacintoshNetwork.Rows[j]["LastSeen"]).ToString(LS.User.Current().DateTimeFormat));
@__w.Write("</span>\n                                ");
 } 
@__w.Write("\n                            </td>\n                            <td class=" +
"\"lef\" style=\"white-space: nowrap\">&nbsp;</td>\n                        </tr>" +
"\n                        ");
}
    }
@__w.Write("\n                </table>\n            </td>\n        </tr>\n    </table><b" +
"r />\n");
} 
else if (DsOnlyIpAndMac.Rows.Count>0) { 
// Used only when both earlier host tables are empty. It shows just IP, MAC, connection and last
// seen.
@__w.Write("\n<table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n  <tr>\n " +
"   <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-space: now" +
"rap;\"><strong><img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/network.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" /" +
"> Network </strong></td>\n  </tr>\n  <tr>\n    <td valign=\"top\"><table width=\"" +
"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n      <thead>\n        <" +
"tr class=\"sml\">\n          <td valign=\"middle\" class=\"tblcellleft\">&nbsp;</td>" +
"\n          <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">IP" +
" Address</td>\n          <td valign=\"middle\" class=\"tblcell\" style=\"white-space" +
": nowrap\">MAC Address</td>\n          <td valign=\"middle\" class=\"tblcell\" style" +
"=\"white-space: nowrap\">Connection</td>\n          <td valign=\"middle\" class=\"tb" +
"lcell\" style=\"white-space: nowrap\">Last Seen</td>\n          <td valign=\"middle" +
"\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n        </tr>\n      </thead>\n   " +
"   ");

    // Here i starts at 1 and only advances for rendered rows, giving the stripe parity; each row is compared
    // with the row before it in the table.
    i = 1;
    // Rows.IndexOf finds the row's position by searching the table once per row. Here duplicates
    // are judged on IfDescription and ipaddress instead of name.
    foreach (System.Data.DataRow r in DsOnlyIpAndMac.Rows)
    {
        int previous = DsOnlyIpAndMac.Rows.IndexOf(r) - 1;
        //if the name and ip addresses are different rows, then it's a new interface
        if (previous < 0 || !(r["LastSeen"].ToString() != "" && r["IfDescription"].ToString() == DsOnlyIpAndMac.Rows[previous]["IfDescription"].ToString() && r["ipaddress"].ToString() == DsOnlyIpAndMac.Rows[previous]["ipaddress"].ToString()))
        {
        

@__w.Write("\n      <tr ");
// Example: with rows A, a duplicate of A, then B, row A is written with i = 1, the duplicate is
// skipped, and B is written with i = 2 and gets class ne.
if (i % 2 == 0)
{
@__w.Write("class=\"ne\" ");

}
@__w.Write(">\n        <td width=\"20\" align=\"center\"><img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/hardware.gif\" alt=\"\" width=\"16\" height=\"16\" /></td>\n        <t" +
"d class=\"lef\" style=\"white-space: nowrap\">");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ipaddress"]));
@__w.Write("</td>\n        <td class=\"lef\" style=\"white-space: nowrap\">");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["mac"]));
@__w.Write("</td>\n        <td class=\"lef\" style=\"white-space: nowrap\">\n         " +
"   ");
 if (r["switchassetid"].ToString() != "") 
        { 
@__w.Write("\n                    <img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/switch16.png\" width=\"16\" height=\"16\" align=\"absbottom\" /> \n             " +
"       <a class=\"popup\" rel=\"");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["switchassetid"]));
@__w.Write("\" href=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("asset.aspx?assetid=");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["switchassetid"]));
@__w.Write("\">");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["switchassetname"]));
@__w.Write("</a> \n                    <img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/ethernet-connected.png\" height=\"12\" align=\"textbottom\" />\n          " +
"          \n                    ");
 if (string.IsNullOrEmpty(r["IfDescription"].ToString()) && !string.IsNullOrEmpty(r["Portname"].ToString())) { 
@__w.Write("\n                        port ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["Portname"]));
@__w.Write("\n                    ");
 } else { 
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifIndex"]));
@__w.Write(" | ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["IfDescription"]));
@__w.Write(" ");
 if (!string.IsNullOrEmpty(r["ifName"].ToString()))
{ 
@__w.Write("(");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifName"]));
 if (!string.IsNullOrEmpty(r["ifAlias"].ToString())) { 
@__w.Write(" - ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifAlias"]));
 } 
@__w.Write(")");
} }
        }
@__w.Write("\n            \n         \n        </td>\n        <td class=\"lef\" style" +
"=\"white-space: nowrap;\">\n            ");
 if (r["LastSeen"].ToString() != "") { 
@__w.Write("\n                <span>");
@__w.Write(((DateTime)r["LastSeen"]).ToString(LS.User.Current().DateTimeFormat));
@__w.Write("</span>\n            ");
 } 
@__w.Write("\n        </td>\n        <td class=\"lef\" style=\"white-space: nowrap\">&nbsp;" +
"</td>\n      </tr>\n      ");

                i++;
                }
            }


@__w.Write("\n    </table></td>\n  </tr>\n</table><br />");
} 
            // Written regardless of which host branch ran above, so it can follow any one of them
            // or stand alone.
            if (DsSNMPInterfaces.Rows.Count > 0)
            {

@__w.Write("\n<table id=\"networkinterfaces\" width=\"100%\" border=\"0\" cellpadding=\"0\" cellsp" +
"acing=\"0\">\n  <tr>\n    <td width=\"50%\" valign=\"middle\" class=\"compmenu\"><stron" +
"g><img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/network.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" /" +
"></strong> <strong>Network interfaces</strong></td>\n    </tr>\n  <tr>\n    <td " +
"valign=\"top\">\n         ");

           
                // Carries the previous row's ifindex from one pass of the render loop to the next,
                // updated at the end of each pass. The starting value is only compared against the
                // first row. A row whose ifindex equals the previous row's is treated as a
                // continuation of that interface.
                String unknownMac = "*****";

                //Check if there is an Uplink interface or a connected asset
                bool uplink = false;
                // uplink turns true as soon as any row is marked Uplink or has an AssetMacAddress.
                // It adds the Asset column and, when Type is 6 or 4, the Last Seen column.
                foreach (System.Data.DataRow r in DsSNMPInterfaces.Rows)
                {
                    bool res = false;
                    // TryParse accepts only "True" or "False" text, in any case. Anything else,
                    // DBNull included, leaves res false.
                    bool.TryParse(r["Uplink"].ToString(), out res);
                    if(r["AssetMacAddress"].ToString() != "" || res == true)
                    {
                        uplink = true;
                        break;
                    }
                }

                // Set for each row in the render loop: true when the row repeats the previous
                // row's ifindex. Most cells of such a row are then left blank.
                bool hasZeroIfIndex = false;

                //chekc if there are vlans
                bool hasVlans = false;
                // Any non-empty Vlan enables the Vlan column, but the header and the cells also
                // require Type 6 or 4.
                foreach (System.Data.DataRow r in DsSNMPInterfaces.Rows)
                {
                    if (r["Vlan"].ToString() != "")
                    {
                        hasVlans = true;
                        break;
                    }
                }

                //Check if there is switch port path
                bool hasSwitchPortPath = false;
                // The switch-path scan runs only for Type 6 or 4. For other types the Connection
                // column is always shown.
                if (Type == 6 || Type == 4)
                {
                    foreach (System.Data.DataRow r in DsSNMPInterfaces.Rows)
                    {
                        if (r["switchassetid"].ToString() != "")
                        {
                            hasSwitchPortPath = true;
                            break;
                        }
                    }
                }




// Each conditional header has a body cell under the same condition and in the same order: Name and
// Alias (Type 6 or 4), Asset (uplink), Connection (not 6 or 4, or a switch path), Last Seen (6 or
// 4 with uplink), Port name (6 or 4), Vlan (6 or 4 with vlans). Changing one side without the
// other shifts the columns.
@__w.Write("\n        <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\" id=\"sw" +
"itchinterfaces\">\n      <thead>\n        <tr class=\"sml\">\n            <th w" +
"idth=\"16\" valign=\"middle\" class=\"tblcellleft\">&nbsp;</th>\n            <th val" +
"ign=\"middle\" class=\"tblcell\">If</th>\n           \n        ");
if (Type == 6 || Type == 4)
{      
@__w.Write("      \n            <th valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">" +
"Name</th>\n            <th valign=\"middle\" class=\"tblcell\" style=\"white-space: no" +
"wrap\">Alias</th>\n       ");
} 
@__w.Write("\n            <th valign=\"middle\" class=\"tblcell\" style=\"white-space: nowr" +
"ap\">Description</th>\n            <th valign=\"middle\" class=\"tblcell\" style=\"wh" +
"ite-space: nowrap\">Type</th>\n            <th valign=\"middle\" class=\"tblcell\" st" +
"yle=\"white-space: nowrap\">Admin</th>\n            <th valign=\"middle\" class=\"tblce" +
"ll\" style=\"white-space: nowrap\">MTU</th>\n            <th valign=\"middle\" class=" +
"\"tblcell\" style=\"white-space: nowrap\">Speed</th>\n            <th valign=\"middle\"" +
" class=\"tblcell\" style=\"white-space: nowrap\">IP Address</th>\n            <th va" +
"lign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Mask</th>\n          " +
"  <th valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">MAC Address</th>\n" +
"            ");
if (uplink) 
            {
@__w.Write("\n                <th valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">" +
"Asset</th>\n            ");
}
if ((Type != 6 && Type != 4) || hasSwitchPortPath)
            {
@__w.Write("\n                <th valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">" +
"Connection</th>\n            ");
} 
            
if((Type == 6 || Type == 4) && uplink)
            {
@__w.Write("                              \n                <th valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">" +
"Last Seen</th>\n            ");
} 
            if (Type == 6 || Type == 4)
            {
@__w.Write(" \n                <th valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap;" +
"\">\n                    Port name\n");
@__w.Write("                </th>\n            ");
 }
                    if (hasVlans)
                    {
                    if (Type == 6 || Type == 4)
                        {
@__w.Write("                              \n                <th valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">" +
"Vlan</th>\n            ");
}
} 
@__w.Write("\n            <th valign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</th>\n  " +
"      </tr>\n      </thead>\n      ");

                    // i now counts distinct interfaces for striping. k is the resume position in
                    // DsSNMPInterfaces2 for the asset lookup and only moves forward from row to
                    // row.
                    i = 0;
                    int k = 0;
                foreach (System.Data.DataRow r in DsSNMPInterfaces.Rows)
                {
                    // A continuation row leaves i unchanged, so it shares its interface's stripe.
                    // Example: ifindex 1, 1, 2 gives i = 1, 1, 2, so only the third row gets class
                    // ne.
                    if (r["ifindex"].ToString() == unknownMac)
                    {
                        hasZeroIfIndex = true;
                    }
                    else
                    {
                        hasZeroIfIndex = false;
                        i++;
                    }
                    
      
@__w.Write("\n    \n        <tr ");
if (i % 2 == 0)
{
@__w.Write("class=\"ne\" ");
}
@__w.Write(">\n          <td width=\"20\" align=\"center\">");
// ifoperstatus 1 shows ok.png, 2 shows nok.png, and any other value shows neutral.png.
// Continuation rows get no icon.
if (!hasZeroIfIndex)
{
            switch (r["ifoperstatus"].ToString())
            {
                case "1":
                    @__w.Write("<img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/ok.png\" alt=\"\" width=\"10\" height=\"10\" />");
                    break;
                case "2":
                    @__w.Write("\n            <img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/nok.png\" alt=\"\" width=\"10\" height=\"10\" />\n            ");
                    break;
                default:
                    @__w.Write("\n            <img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/neutral.png\" alt=\"\" width=\"10\" height=\"10\" />\n            ");
                    break;
            }
}
@__w.Write("\n          </td>\n          <td class=\"lef\" style=\"white-space: nowrap\">");
if (!hasZeroIfIndex)
{
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifindex"]));
}
@__w.Write("</td>\n       ");
if (Type == 6 || Type == 4)
            {
@__w.Write("    \n             <td class=\"lef\" style=\"max-width: 180px; text-overflow: ellips" +
"is; overflow: hidden;\"><span style=\"white-space: pre; text-overflow: \'...\';\" tit" +
"le=\"");
// The title attribute always holds ifName, even on continuation rows where the visible text is
// blank.
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifName"]));
@__w.Write("\">");
if (!hasZeroIfIndex)
{
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifName"]));
}
@__w.Write("</span></td>\n              <td class=\"lef\" style=\"max-width: 180px; text" +
"-overflow: ellipsis; overflow: hidden;\"><span style=\"white-space: pre; text-overfl" +
"ow: \'...\';\" title=\"");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifAlias"]));
@__w.Write("\">");
if (!hasZeroIfIndex)
{
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifAlias"]));
}
@__w.Write("</span></td>\n      ");
}
@__w.Write("\n\n          <td class=\"lef\" style=\"max-width: 180px; text-overflow: ellipsis" +
"; overflow: hidden;\"><span style=\"white-space: pre; text-overflow: \'...\';\" title=" +
"\"");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifdescription"]));
@__w.Write("\">");
if (!hasZeroIfIndex)
{
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifdescription"]));
}
@__w.Write("</span></td>\n          <td class=\"lef\" style=\"white-space: nowrap\">");
if (!hasZeroIfIndex)
{
// Falls back to the raw iftype value when iftypename is empty.
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["iftypename"].ToString()==""? r["iftype"]: r["iftypename"]));
}
@__w.Write("</td>\n          <td class=\"lef\" style=\"white-space: nowrap\">");
if (!hasZeroIfIndex)
{
 // ifadminstatus 1 reads Up, 2 reads Down, and every other value, empty included, reads Testing.
 switch (r["ifadminstatus"].ToString()) { case "1":  
@__w.Write("\n            Up\n            ");
 break; case "2":  
@__w.Write("\n            Down\n            ");
 break; default:  
@__w.Write("\n            Testing\n            ");
 break; } 
}
@__w.Write("</td>\n          <td class=\"lef\" style=\"white-space: nowrap\">");
if (!hasZeroIfIndex)
{
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifmtu"]));
}
@__w.Write("</td>\n           <td class=\"lef\" style=\"white-space: nowrap\">");
if (!hasZeroIfIndex)
{
@__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetSpeed(r["ifspeed"])));
}
@__w.Write("</td>\n            <td class=\"lef\" style=\"white-space: nowrap\">\n          " +
"      ");
if (!hasZeroIfIndex)
{
                                // Semicolon-separated addresses go one per line. As in the tables
                                // above, every entry is followed by a line break.
                                string[] ifipscell = r["ifipaddress"].ToString().Split(';');
                                for (int k2 = 0; k2 < ifipscell.Length; k2++)
                                {

@__w.Write(System.Web.HttpUtility.HtmlEncode(ifipscell[k2]));
if (k2 < ifipscell.Length)
{
@__w.Write("<br />");
}
                                }
}

@__w.Write("\n            </td>\n             <td class=\"lef\" style=\"white-space: nowr" +
"ap\">\n                 ");
if (!hasZeroIfIndex)
{
                            string[] ifmaskcell = r["ifmask"].ToString().Split(';');
                            for (int k2 = 0; k2 < ifmaskcell.Length; k2++)
                            {

@__w.Write(System.Web.HttpUtility.HtmlEncode(ifmaskcell[k2]));
if (k2 < ifmaskcell.Length)
{
@__w.Write("<br />");
}
                            }
}

@__w.Write("\n             </td>\n             <td class=\"lef\" style=\"white-space: nowr" +
"ap\">");
if (!hasZeroIfIndex)
{
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["IfMacaddress"]));
}
@__w.Write("</td>\n              ");
// An Uplink row shows an Uplink marker. A row with an AssetMacAddress links the matching device
// found in DsSNMPInterfaces2, or shows the bare MAC when no match exists. A row with neither gets
// an empty cell.
if (uplink)
            {
@__w.Write("\n                    <td class=\"lef\" style=\"white-space: nowrap\">\n             " +
"       ");

                    bool res = false;
                    bool.TryParse(r["Uplink"].ToString(), out res);
                    if (res == true)
                    {
                        @__w.Write("<img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/networkclient.png\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\"/> Up" +
"link");

                    }
                    else
                    {
                        if (uplink == true && r["AssetMacAddress"].ToString() != "")
                        {
                            bool found = false;
                            // Scans DsSNMPInterfaces2 from k and stops at the first row whose
                            // IfIndex exceeds this row's. Rows with a lower IfIndex advance k, so
                            // later interfaces skip them. A matched row breaks before k moves.
                            // Example: IfIndex values 1, 1, 3, current IfIndex 3 and k = 0: both
                            // 1s raise k to 2, then row 2 is tested. Skipping works only when both
                            // tables are in ascending IfIndex order.
                            for (int kk = k; kk < DsSNMPInterfaces2.Rows.Count; kk++)
                            {
                                // int.Parse throws when either IfIndex is empty or not an integer,
                                // and the exception leaves this method.
                                if( int.Parse(DsSNMPInterfaces2.Rows[kk]["IfIndex"].ToString()) > int.Parse(r["IfIndex"].ToString()) )
                                    break;

                                if (DsSNMPInterfaces2.Rows[kk]["AssetMacAddress"].ToString() == r["AssetMacAddress"].ToString())
                                {
                                    @__w.Write("\n                                        <img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsSNMPInterfaces2.Rows[kk]["deviceAssetTypeIcon16"]));
@__w.Write("\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\"/> <a class=\"popup\" rel=\"");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsSNMPInterfaces2.Rows[kk]["deviceassetid"]));
@__w.Write("\" href=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("asset.aspx?assetid=");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsSNMPInterfaces2.Rows[kk]["deviceassetid"]));
@__w.Write("\">");
@__w.Write(System.Web.HttpUtility.HtmlEncode(DsSNMPInterfaces2.Rows[kk]["deviceassetname"]));
@__w.Write("</a>\n                                    ");

                                    found = true;
                                    break;
                                }
                                if (int.Parse(DsSNMPInterfaces2.Rows[kk]["IfIndex"].ToString()) < int.Parse(r["IfIndex"].ToString()))
                                {
                                    k++;
                                }
                            }

                            // With no matching device row, the asset MAC is shown as plain text
                            // next to a client icon.
                            if (!found)
                            {
                                @__w.Write("\n                                    <img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/networkclient.png\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\"/> ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["AssetMacAddress"]));
@__w.Write("\n                                ");
}
                        }
                    }

@__w.Write("\n                </td>\n            ");
 } 
// For Type 6 or 4, the Connection cell exists only when some row has a switch path, and Last Seen
// follows when uplink is set. Other types always get a Connection cell and no Last Seen cell.
if (Type == 6 || Type == 4)
            {
                if (hasSwitchPortPath)
                {
@__w.Write("  \n                    <td class=\"lef\" style=\"white-space: nowrap\">\n               " +
"         \n                ");
                    if (r["switchassetid"].ToString() != "")
                    {
                        @__w.Write("\n                    <img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/switch16.png\" width=\"16\" height=\"16\" align=\"absbottom\" /> \n             " +
"       <a class=\"popup\" rel=\"");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["switchassetid"]));
@__w.Write("\" href=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("asset.aspx?assetid=");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["switchassetid"]));
@__w.Write("\">");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["switchassetname"]));
@__w.Write("</a> \n                    <img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/ethernet-connected.png\" height=\"12\" align=\"textbottom\" />\n                " +
"    \n                    ");

                        if (string.IsNullOrEmpty(r["IfDescription"].ToString()) && !string.IsNullOrEmpty(r["Portname"].ToString()))
                        {
                        
@__w.Write("\n                        port ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["Portname"]));
@__w.Write("\n                    ");
}
                    else
                    {
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifIndex"]));
@__w.Write(" | ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["IfDescription"]));
@__w.Write(" ");
                        if (!string.IsNullOrEmpty(r["ifName"].ToString()))
                    {
@__w.Write("(");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifName"]));
                        if (!string.IsNullOrEmpty(r["ifAlias"].ToString()))
                        {
@__w.Write(" - ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifAlias"]));
}
@__w.Write(")");

                        }
                    }

                    }
                    else{
                    // Rows without a switch still fill the cell, so the column stays aligned with
                    // its header.
                    @__w.Write("&nbsp;");
}
@__w.Write("\n\n                    </td>                       \n                ");
}

                if (uplink)
                {
@__w.Write("  \n                <td class=\"lef\" style=\"white-space: nowrap\">\n                " +
"        ");
// Here the date uses DateFormat plus a fixed 24-hour time, not the DateTimeFormat used in the host
// tables. An empty LastSeen yields an empty cell.
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["LastSeen"].ToString() != "" ? ((DateTime)r["LastSeen"]).ToString(LS.User.Current().DateFormat + " HH:mm:ss") : ""));
@__w.Write("\n                </td>\n                ");
 }
            }
            else {
@__w.Write("\n                <td class=\"lef\" style=\"white-space: nowrap\">\n           " +
"");
if (r["switchassetid"].ToString() != "")
            {
@__w.Write("\n                    <img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/switch16.png\" width=\"16\" height=\"16\" align=\"absbottom\" /> \n             " +
"       <a class=\"popup\" rel=\"");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["switchassetid"]));
@__w.Write("\" href=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("asset.aspx?assetid=");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["switchassetid"]));
@__w.Write("\">");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["switchassetname"]));
@__w.Write("</a> \n                    <img src=\"");
@__w.Write(LS.General.PathPrefix());
@__w.Write("images/ethernet-connected.png\" height=\"12\" align=\"textbottom\" />\n                " +
"    \n                    ");
if (string.IsNullOrEmpty(r["IfDescription"].ToString()) && !string.IsNullOrEmpty(r["Portname"].ToString()))
    {
@__w.Write("\n                        port ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["Portname"]));
@__w.Write("\n                    ");
} 
    else
    {
// This branch shows SwitchIfIndex and descriptionpn, but the choice of the "port" form still tests
// IfDescription and Portname.
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["SwitchIfIndex"]));
@__w.Write(" | ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["descriptionpn"]));
@__w.Write(" ");
     if (!string.IsNullOrEmpty(r["ifName"].ToString()))
    {
@__w.Write("(");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifName"]));
     if (!string.IsNullOrEmpty(r["ifAlias"].ToString()))
    {
@__w.Write(" - ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifAlias"]));
}
@__w.Write(")");

} }
}
@__w.Write("\n                  \n\n                </td>\n            ");
} 
                    if (Type == 6 || Type == 4)
            {
// Non-continuation rows get the portname class. Every row gets data-ifindex. The edit-arrow
// background appears only for users with the ManageSettings permission, and every row gets the
// title text.
@__w.Write(" \n                \n                <td class=\"lef ");
if(!hasZeroIfIndex)
{
@__w.Write("portname");
}
@__w.Write("\" data-ifindex=\"");
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["ifindex"]));
@__w.Write("\" style=\"white-space: nowrap; ");
if(!hasZeroIfIndex && LS.User.Current().IsInRole(LS.Enums.Permission.ManageSettings))
{
@__w.Write("background: url(\'/images/editArrow.png\') no-repeat scroll right bottom transparent" +
";");
} 
@__w.Write("\" title=\"Click to edit\">");
if(!hasZeroIfIndex)
{
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["Portname"]));
}
@__w.Write("</td>\n            \n            ");
} 
            if (hasVlans) { 
                if (Type == 6 || Type == 4)
            {
@__w.Write("                              \n                <td class=\"lef\" style=\"white-space: nowrap\">");
if(!hasZeroIfIndex)
{
@__w.Write(System.Web.HttpUtility.HtmlEncode(r["Vlan"]));
}
@__w.Write("</td>\n            ");
}
} 
@__w.Write("\n          <td class=\"lef\" style=\"white-space: nowrap\">&nbsp;</td>\n        <" +
"/tr>\n    \n      ");


                // Stored for the next row's continuation check at the top of the loop.
                unknownMac = r["ifindex"].ToString();

                }
@__w.Write("\n    </table>\n    </td>\n    </tr>\n</table><br />\n");
}
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // Order matters. Base setup runs first, then the control tree that installs the render
            // delegate, then the file dependencies. ValidateInput comes last and turns on request
            // validation for form, query string and cookie values when they are next read.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.asset_summary_interfaces_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns the same fixed number for every instance. ASP.NET uses this type hash when
            // it validates view state.
            return -293300809;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Request handling is left entirely to the base page class, which runs the page life
            // cycle and the render delegate.
            base.ProcessRequest(context);
        }
    }
}
