/*
 * Renders the Citrix part of an asset summary as one HTML fragment for
 * ~/Asset/Summary/CitrixSummaryData.aspx. The data it writes comes from the base page: its lists,
 * the pool record and Type. FrameworkInitialize builds a control tree with view state off and
 * installs a render delegate. At render time __Render__control1 writes one table for each
 * non-empty list: hosts, guests, physical and virtual interfaces, networks, storage, virtual block
 * devices and appliances. It then writes a pool summary, but only when Type is 71 and DsPool is
 * set. Storage and virtual block device rows carry hidden nested rows keyed by the row index, and
 * the constructor records two file dependencies once in static fields that every later instance
 * reuses.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;


    
    using System.Data.SqlClient;
    using System.Web.Services;
    using System.Net.Mail;
    using System.Net;
    
    
    /// <summary>
    /// Page handler that produces the Citrix summary fragment. Its own state is only the two static
    /// fields below. The collections, the pool record and Type that it reads come from the
    /// Asset_Summary_CitrixSummaryData base class. Because it also implements IHttpHandler, a
    /// request can enter through ProcessRequest, which passes straight to the base class.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class asset_summary_citrixsummarydata_aspx : global::Asset_Summary_CitrixSummaryData, System.Web.IHttpHandler {
        
        /// <summary>
        /// The first constructor call sets this to true once __fileDependencies is filled, and
        /// every later instance then skips that setup. It is static, so every request in the
        /// application domain shares it, and nothing in this class ever sets it back to false.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list for the .aspx markup and its .aspx.cs file, as
        /// returned by GetWrappedFileDependencies. FrameworkInitialize reads it for every instance.
        /// That is in order because a constructor always runs before any instance method, and the
        /// first constructor fills it.
        /// </summary>
        private static object __fileDependencies;

        /// <summary>
        /// Sets the page's app-relative path on every instance, because that path is per-instance
        /// state of the base template control. On first construction only, it also builds the
        /// dependency list that is shared through the static field.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public asset_summary_citrixsummarydata_aspx() {
            string[] dependencies;
            // Written as an app-relative "~/" path, which resolves against the application root.
            // It names the same markup file as the first dependency entry below.
            base.AppRelativeVirtualPath = "~/Asset/Summary/CitrixSummaryData.aspx";
            // Only an instance that finds the flag still false enters this block. Once the flag is
            // true, instances reuse __fileDependencies as it is and skip straight to the end of
            // the constructor.
            if ((ASP.asset_summary_citrixsummarydata_aspx.__initialized == false)) {
                // The array has exactly two slots: index 0 is the .aspx markup and index 1 is its
                // .aspx.cs file. To add a dependency, grow this size as well, or the extra
                // assignment throws IndexOutOfRangeException.
                dependencies = new string[2];
                dependencies[0] = "~/Asset/Summary/CitrixSummaryData.aspx";
                dependencies[1] = "~/Asset/Summary/CitrixSummaryData.aspx.cs";
                // GetWrappedFileDependencies converts the plain path strings into the form
                // AddWrappedFileDependencies later accepts. The result is kept as an object
                // because this class only hands it back to the framework and never reads its
                // contents.
                ASP.asset_summary_citrixsummarydata_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set last, after the list is stored. So a true flag always means
                // __fileDependencies already holds the two-entry list.
                ASP.asset_summary_citrixsummarydata_aspx.__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(ASP.asset_summary_citrixsummarydata_aspx @__ctrl) {
            // No child server controls are added anywhere in this class, so there is nothing to
            // keep in view state. The fragment is rebuilt from the inherited data on every
            // request.
            @__ctrl.EnableViewState = false;
            // Runs before the render delegate is installed. Any culture chosen in
            // InitializeCulture is therefore current when DateTime.ToString formats timestamps
            // later during rendering.
            this.InitializeCulture();
            // Once a render delegate is set, rendering the page's children calls
            // __Render__control1 instead of walking a child control collection. The fragment's
            // markup therefore comes from that method.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // The hosts section, header included, appears only when DsHost has at least one entry.
            // With zero hosts nothing is written for it, not even an empty table.
            if ((this.DsHost.Count > 0)) {
                // Outer wrapper: a layout table whose first row holds the section title and icon,
                // and whose second row holds the data table. The header defines nine columns:
                // icon, Hostname, Name, Description, Master, Address, Edition, Enabled and a 100%
                // filler. Each host row below writes exactly nine cells to match.
                @__w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n      " +
                        "<tr>\n        <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-sp" +
                        "ace: nowrap;\"><strong><img src=\"");
                // PathPrefix() is written without encoding in front of every relative image and
                // link path in this method. The image URL is simply the prefix followed by
                // images/XENserver1_16.png, so the prefix must be empty or end in a slash for the
                // joined path to hold together.
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/XENserver1_16.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom" +
                        "\" />XenServer Hosts</strong></td>\n      </tr>\n      <tr>\n        <td valign=\"t" +
                        "op\"><table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n       " +
                        "   <thead>\n            <tr class=\"sml\">\n              <td valign=\"middle\" cl" +
                        "ass=\"tblcellleft\">&nbsp;</td>\n              <td valign=\"middle\" class=\"tblce" +
                        "ll\" style=\"white-space: nowrap\">Hostname</td>\n              <td valign=\"middle" +
                        "\" class=\"tblcell\" style=\"white-space: nowrap\">Name</td>\n              <td valign" +
                        "=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Description</td>\n        " +
                        "      <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Master<" +
                        "/td>\n              <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowr" +
                        "ap\">Address</td> \n              <td valign=\"middle\" class=\"tblcell\" style=\"wh" +
                        "ite-space: nowrap\">Edition</td> \n              <td valign=\"middle\" class=\"tblc" +
                        "ell\" style=\"white-space: nowrap\">Enabled</td> \n              <td valign=\"mid" +
                        "dle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n            </tr>\n          </thea" +
                        "d>\n          ");
                // Writes one table row per host, in list order. The same index i is used for every
                // property read in the row, so the list must stay unchanged while it renders.
                for (int i = 0; (i < this.DsHost.Count); i = (i + 1)) {
                    @__w.Write("\n              <tr>\n                <td width=\"20\" align=\"center\" class=\"s" +
                            "tippel\"><img src=\"");
                    @__w.Write(LS.General.PathPrefix());
                    @__w.Write("images/XENServer_Host16.png\" alt=\"\" width=\"16\" height=\"16\"/></td>\n                <t" +
                            "d class=\"lef\" style=\"white-space: nowrap\"><a href=\"");
                    @__w.Write(LS.General.PathPrefix());
                    @__w.Write("asset.aspx?assetid=");
                    // The asset id is written into the href as the assetid query value, and again
                    // into rel just below, on a link with class popup. Both copies are
                    // HTML-encoded. For an id 42 the markup reads asset.aspx?assetid=42 with
                    // rel="42".
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsHost[i].AssetId));
                    @__w.Write("\" class=\"popup\" rel=\"");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsHost[i].AssetId));
                    @__w.Write("\"> ");
                    // The link text is the host's Hostname. HtmlEncode makes a value like a<b show
                    // literally as a&lt;b, so it cannot open a tag.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsHost[i].Hostname));
                    @__w.Write("</a></td> \n                <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsHost[i].Name));
                    @__w.Write("</td> \n                <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsHost[i].Description));
                    @__w.Write("</td> \n                <td class=\"lef\" style=\"white-space: nowrap\">");
                    // Boolean columns print the words yes or no rather than True or False.
                    // Encoding these fixed words changes nothing, but it keeps every cell on the
                    // same write-and-encode pattern.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsHost[i].IsMaster ? "yes" : "no"));
                    @__w.Write("</td>\n                <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsHost[i].Address));
                    @__w.Write("</td> \n                <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsHost[i].Edition));
                    @__w.Write("</td>                \n                <td class=\"lef\" style=\"white-space: nowrap\">" +
                            "");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsHost[i].Enabled ? "yes" : "no"));
                    @__w.Write("</td>\n                <td class=\"lef\" style=\"white-space: nowrap\">&nbsp;</" +
                            "td>\n              </tr>\n          ");
                }
                // Closes the data table and the outer cell, row and wrapper table, then adds a
                // <br/> as spacing before the next section. The close sits inside the same Count
                // check as the open, so the tags always pair up.
                @__w.Write("\n        </table></td>\n      </tr>\n  </table>\n  <br/>\n");
            }
            // The guest section is written only when DsGuest is non-empty. Its nine header columns
            // are two unlabeled icon columns (status, then the guest icon), Name, Memory,
            // Description, Cpu Count, State, Last Updated and the filler. Each row writes nine
            // cells.
            if ((this.DsGuest.Count > 0)) {
                @__w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n      " +
                        "<tr>\n        <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-sp" +
                        "ace: nowrap;\"><strong><img src=\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/xenserver_guest16.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"ab" +
                        "sbottom\" />XenServer Guests</strong></td>\n      </tr>\n      <tr>\n        <td val" +
                        "ign=\"top\"><table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n      " +
                        "    <thead>\n            <tr class=\"sml\">\n              <td valign=\"middle\" class" +
                        "=\"tblcell\"></td>\n                <td valign=\"middle\" class=\"tblcell\"></td>\n   " +
                        "           <td valign=\"middle\" class=\"tblcell\">Name</td>\n              <td va" +
                        "lign=\"middle\" class=\"tblcell\">Memory</td> \n              <td valign=\"middle\" c" +
                        "lass=\"tblcell\">Description</td>\n              <td valign=\"middle\" class=\"tblcell" +
                        "\" style=\"white-space: nowrap;\">Cpu Count</td> \n              <td valign=\"middle\"" +
                        " class=\"tblcell\">State</td> \n              <td valign=\"middle\" class=\"tblcell\" s" +
                        "tyle=\"white-space: nowrap;\">Last Updated</td>  \n              <td valign=\"middle" +
                        "\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n            </tr>\n          </thead>\n       " +
                        "  ");
                // Each guest row starts with a status cell whose image depends on Live, followed
                // by a cell with the guest's own icon.
                for (int i = 0; (i < this.DsGuest.Count); i = (i + 1)) {
                    @__w.Write("\n              <tr>\n                <td width=\"20\" align=\"center\">\n      " +
                            "              ");
                    // A live guest gets ok.png with the title Approved; any other guest gets
                    // nok.png with the title Not approved. Exactly one of the two images is
                    // written per row.
                    if (this.DsGuest[i].Live) {
                        @__w.Write("\n                        <img src=\"");
                        @__w.Write(LS.General.PathPrefix());
                        @__w.Write("images/ok.png\" title=\"Approved\" hspace=\"1\" vspace=\"2\" />\n          " +
                                "          ");
                    }
                    else {
                        @__w.Write("\n                        <img src=\"");
                        @__w.Write(LS.General.PathPrefix());
                        @__w.Write("images/nok.png\" title=\"Not approved\"  hspace=\"1\" vspace=\"2\"/>\n            " +
                                "        ");
                    }
                    @__w.Write("  \n                </td>\n                <td width=\"20\" align=\"cent" +
                            "er\"><img src=\"");
                    @__w.Write(LS.General.PathPrefix());
                    @__w.Write("images/");
                    // The icon file name comes from the guest record and is added after
                    // PathPrefix() + "images/". A value such as vm16.png therefore gives the path
                    // images/vm16.png.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsGuest[i].Icon));
                    @__w.Write("\" hspace=\"1\" vspace=\"2\" /></td>\n                <td class=\"lef\" style=\"whi" +
                            "te-space: nowrap\"><a href=\"");
                    @__w.Write(LS.General.PathPrefix());
                    @__w.Write("asset.aspx?assetid=");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsGuest[i].AssetId));
                    @__w.Write("\" class=\"popup\" rel=\"");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsGuest[i].AssetId));
                    @__w.Write("\"> ");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsGuest[i].Name));
                    @__w.Write("</a></td> \n                <td align=\"right\" class=\"lef\" style=\"white-sp" +
                            "ace: nowrap\">");
                    // Memory is turned into text and passed to ConvertSizeToHumanReadableFormat
                    // with false, whereas the storage sizes further down pass true. The helper's
                    // result is HTML-encoded, and the cell is right-aligned.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.ConvertSizeToHumanReadableFormat(this.DsGuest[i].Memory.ToString(), false)));
                    @__w.Write("</td> \n                <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsGuest[i].Description));
                    @__w.Write("</td> \n                <td align=\"right\" class=\"cll\" style=\"white-sp" +
                            "ace: nowrap\">");
                    // CpuCount goes into a right-aligned cell with class cll. This method uses the
                    // same class for MTU, Speed, status codes, Version and UserDevice.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsGuest[i].CpuCount));
                    @__w.Write("</td> \n                <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsGuest[i].State));
                    @__w.Write("</td> \n                <td class=\"lef\" style=\"white-space: nowrap\">");
                    // The guest timestamp uses the current user's date format plus " HH:mm:ss". An
                    // empty cell is written when it has no value, as for interfaces.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsGuest[i].LastUpdated.HasValue ? this.DsGuest[i].LastUpdated.Value.ToString(LS.User.Current().DateFormat+" HH:mm:ss") : ""));
                    @__w.Write("</td> \n                <td class=\"lef\" style=\"white-space: nowrap\">&nbsp;<" +
                            "/td>\n              </tr>\n          ");
                }
                // Same closing sequence as the host section: it ends the guest tables and adds a
                // line break for spacing.
                @__w.Write("\n        </table></td>\n      </tr>\n    </table>\n    <br />\n");
            }
            // The physical interface section is written only when DsCitrixPhysicalInterface is
            // non-empty. Its fourteen header columns run from the icon through Disallow Unplug to
            // the filler, matching the fourteen cells each row writes.
            if ((this.DsCitrixPhysicalInterface.Count > 0)) {
                @__w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n      " +
                        "<tr>\n        <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-sp" +
                        "ace: nowrap;\"><strong><img src=\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/CitrixPhysicalInterface_2_16.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" a" +
                        "lign=\"absbottom\" />Citrix Physical Interface</strong></td>\n      </tr>\n      <tr>" +
                        "\n        <td valign=\"top\"><table width=\"100%\" border=\"0\" cellpadding=\"2\" cellsp" +
                        "acing=\"0\">\n          <thead>\n            <tr class=\"sml\">\n              <td va" +
                        "lign=\"middle\" class=\"tblcell\"></td>\n              <td valign=\"middle\" class=" +
                        "\"tblcell\"style=\"white-space: nowrap;\">Device Name</td>\n              <td valign" +
                        "=\"middle\" class=\"tblcell\">MAC</td>\n              <td valign=\"middle\" class=\"tb" +
                        "lcell\">MTU</td> \n              <td valign=\"middle\" class=\"tblcell\">Speed</td> " +
                        "\n              <td valign=\"middle\" class=\"tblcell\">IP</td> \n              <td" +
                        " valign=\"middle\" class=\"tblcell\">DNS</td> \n              <td valign=\"middle\" clas" +
                        "s=\"tblcell\">Gateway</td> \n              <td valign=\"middle\" class=\"tblcell\">Netma" +
                        "sk</td>\n              <td valign=\"middle\" class=\"tblcell\">Vendor</td>\n        " +
                        "      <td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Last Upd" +
                        "ated</td>\n              <td valign=\"middle\" class=\"tblcell\"style=\"white-space:" +
                        " nowrap;\">Currently Attached</td>\n              <td valign=\"middle\" class=\"tblce" +
                        "ll\"style=\"white-space: nowrap;\">Disallow Unplug</td>\n              <td valign=\"mi" +
                        "ddle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n            </tr>\n          </thea" +
                        "d>\n          ");
                // Writes one row per physical interface. Apart from the fixed icon every cell is
                // encoded text, with MTU and Speed right-aligned.
                for (int i = 0; (i < this.DsCitrixPhysicalInterface.Count); i = (i + 1)) {
                    @__w.Write("\n          <tr>\n            <td width=\"20\" align=\"center\" class=\"stippel\"><" +
                            "img src=\"");
                    @__w.Write(LS.General.PathPrefix());
                    @__w.Write("images/CitrixPhysicalInterface16.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n       " +
                            "     <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixPhysicalInterface[i].DeviceName));
                    @__w.Write("</td> \n            <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixPhysicalInterface[i].Mac));
                    @__w.Write("</td> \n            <td align=\"right\" class=\"cll\" style=\"white-space: no" +
                            "wrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixPhysicalInterface[i].Mtu));
                    @__w.Write("</td> \n            <td align=\"right\" class=\"cll\" style=\"white-space: no" +
                            "wrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixPhysicalInterface[i].Speed));
                    @__w.Write("</td> \n            <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixPhysicalInterface[i].Ip));
                    @__w.Write("</td> \n            <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixPhysicalInterface[i].Dns));
                    @__w.Write("</td> \n            <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixPhysicalInterface[i].Gateway));
                    @__w.Write("</td> \n            <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixPhysicalInterface[i].Netmask));
                    @__w.Write("</td> \n            <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixPhysicalInterface[i].Vendor));
                    @__w.Write("</td> \n            <td class=\"lef\" style=\"white-space: nowrap\">");
                    // Each row calls LS.User.Current() again here, as the guest loop does. Every
                    // timestamp therefore uses the date format of whichever user is current at
                    // render time.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixPhysicalInterface[i].LastUpdated.HasValue ? this.DsCitrixPhysicalInterface[i].LastUpdated.Value.ToString(LS.User.Current().DateFormat+" HH:mm:ss") : ""));
                    @__w.Write("</td> \n            <td class=\"lef\" style=\"white-space: nowrap\">");
                    // Currently Attached and Disallow Unplug are booleans and are shown as yes or
                    // no.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixPhysicalInterface[i].CurrentlyAttached ? "yes" : "no"));
                    @__w.Write("</td>\n            <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixPhysicalInterface[i].DisallowUnplug ? "yes" : "no"));
                    @__w.Write("</td>\n            <td class=\"lef\" style=\"white-space: nowrap\">&nbsp;</td>" +
                            "\n          </tr>\n          ");
                }
                // Closes the physical interface tables and adds spacing, inside the same Count
                // check that opened them.
                @__w.Write("\n        </table></td>\n      </tr>\n    </table>\n    <br />\n");
            }
            // The virtual interface section is written only when DsCitrixVirtualInterface is
            // non-empty. Its twelve header columns (icon, Device, MAC, MAC Auto Generated, MTU,
            // Gateway, two status columns, Currently Attached, two QoS columns and the filler)
            // match the twelve cells per row.
            if ((this.DsCitrixVirtualInterface.Count > 0)) {
                @__w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n      " +
                        "<tr>\n        <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style=\"white-sp" +
                        "ace: nowrap;\"><strong><img src=\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/CitrixVirtualInterface_2_16.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" al" +
                        "ign=\"absbottom\" />Citrix Virtual Interface</strong></td>\n      </tr>\n      <tr>\n" +
                        "        <td valign=\"top\"><table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspa" +
                        "cing=\"0\">\n          <thead>\n            <tr class=\"sml\">\n              <td val" +
                        "ign=\"middle\" class=\"tblcell\"></td>\n              <td valign=\"middle\" class=\"tb" +
                        "lcell\">Device</td>\n              <td valign=\"middle\" class=\"tblcell\">MAC</td>" +
                        "\n              <td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">MAC" +
                        " Auto Generated</td> \n              <td valign=\"middle\" class=\"tblcell\">MTU</t" +
                        "d> \n              <td valign=\"middle\" class=\"tblcell\">Gateway</td> \n        " +
                        "      <td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Status C" +
                        "ode</td> \n              <td valign=\"middle\" class=\"tblcell\"style=\"white-space:" +
                        " nowrap;\">Status Details</td> \n              <td valign=\"middle\" class=\"tblcell" +
                        "\"style=\"white-space: nowrap;\">Currently Attached</td>\n              <td valign=" +
                        "\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Qos Algorithm Type</td>" +
                        "\n              <td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;" +
                        "\">Qos Algorithms</td>\n              <td valign=\"middle\" class=\"tblcell\" width=" +
                        "\"100%\">&nbsp;</td>\n            </tr>\n          </thead>\n          ");
                // Writes one row per virtual interface, in list order, with the fixed
                // CitrixVirtualInterface16.png icon in the first cell.
                for (int i = 0; (i < this.DsCitrixVirtualInterface.Count); i = (i + 1)) {
                    @__w.Write("\n              <tr>\n                <td width=\"20\" align=\"center\" class" +
                            "=\"stippel\"><img src=\"");
                    @__w.Write(LS.General.PathPrefix());
                    @__w.Write("images/CitrixVirtualInterface16.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n        " +
                            "        <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualInterface[i].Device));
                    @__w.Write("</td> \n                <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualInterface[i].Mac));
                    @__w.Write("</td> \n                <td class=\"lef\" style=\"white-space: nowrap\">");
                    // MacAutoGenerated is written as its own encoded text, unlike
                    // CurrentlyAttached in the same row, which is mapped to yes or no.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualInterface[i].MacAutoGenerated));
                    @__w.Write("</td> \n                <td align=\"right\" class=\"cll\" style=\"white-spac" +
                            "e: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualInterface[i].Mtu));
                    @__w.Write("</td> \n                <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualInterface[i].Gateway));
                    @__w.Write("</td> \n                <td align=\"right\" class=\"cll\" style=\"white-spac" +
                            "e: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualInterface[i].StatusCode));
                    @__w.Write("</td> \n                <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualInterface[i].StatusDetails));
                    @__w.Write("</td> \n                <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualInterface[i].CurrentlyAttached ? "yes" : "no"));
                    @__w.Write("</td>\n                <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualInterface[i].QosAlgorithmType));
                    @__w.Write("</td> \n                <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualInterface[i].QosAlgorithms));
                    @__w.Write("</td> \n                <td class=\"lef\" style=\"white-space: nowrap\">&nbsp" +
                            ";</td>\n              </tr>\n          ");
                }
                // Ends the virtual interface section, closing only what was opened under the same
                // Count check.
                @__w.Write("\n        </table></td>\n      </tr>\n    </table>\n    <br />\n");
            }
            // The network section is written only when DsCitrixNetwork is non-empty. It has seven
            // columns: icon, Name, Description, Bridge, MTU, Tags and the filler.
            if ((this.DsCitrixNetwork.Count > 0)) {
                @__w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n    " +
                        "    <tr>\n            <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style" +
                        "=\"white-space: nowrap;\"><strong><img src=\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/CitrixNetwork_2_16.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"a" +
                        "bsbottom\" />Citrix Network</strong></td>\n        </tr>\n        <tr>\n         " +
                        "   <td valign=\"top\"><table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing" +
                        "=\"0\">\n                <thead>\n                <tr class=\"sml\">\n              " +
                        "      <td valign=\"middle\" class=\"tblcell\"></td>\n                    <td valig" +
                        "n=\"middle\" class=\"tblcell\">Name</td>\n                    <td valign=\"middle\" cl" +
                        "ass=\"tblcell\">Description</td>\n                    <td valign=\"middle\" class=" +
                        "\"tblcell\">Bridge</td> \n                    <td valign=\"middle\" class=\"tblcell" +
                        "\">MTU</td> \n                    <td valign=\"middle\" class=\"tblcell\">Tags</td> " +
                        "\n                    <td valign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</td" +
                        ">\n                </tr>\n                </thead>\n                ");
                // Each network row links its name to the report page, so the Name cell holds an
                // anchor instead of plain text.
                for (int i = 0; (i < this.DsCitrixNetwork.Count); i = (i + 1)) {
                    @__w.Write("\n                    <tr>\n                        <td width=\"20\" align=\"c" +
                            "enter\" class=\"stippel\"><img src=\"");
                    @__w.Write(LS.General.PathPrefix());
                    @__w.Write("images/CitrixNetwork16.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n          " +
                            "              <td class=\"lef\" style=\"white-space: nowrap\">\n             " +
                            "               <a href=\"");
                    // The link is PathPrefix() followed by Report/report.aspx. It carries three
                    // query values: det with a fixed value, @networkid with the network's id, and
                    // title.
                    @__w.Write(LS.General.PathPrefix());
                    // The network id is HTML-encoded into the href. &amp; separates the query
                    // parameters, so the browser decodes it to & when it reads the attribute.
                    @__w.Write("Report/report.aspx?det=Web50citrixnetworkinterfaces&amp;@networkid=");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixNetwork[i].NetworkId));
                    // The title prefix is already percent-encoded and reads "Network interfaces of
                    // network: " once decoded. The encoded name follows it, so a network called
                    // LAN 1 ends the URL with ...network:%20LAN+1, because UrlEncode turns a space
                    // into a plus sign.
                    @__w.Write("&amp;title=Network%20interfaces%20of%20network:%20");
                    // The name is URL-encoded because it becomes part of the title query value.
                    // The link text below uses HTML encoding for the same name. A name like "A&B"
                    // becomes A%26B in the URL and A&amp;B in the text.
                    @__w.Write(System.Web.HttpUtility.UrlEncode(this.DsCitrixNetwork[i].Name));
                    @__w.Write("\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixNetwork[i].Name));
                    @__w.Write("</a>\n                        </td> \n                        <td class=" +
                            "\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixNetwork[i].Description));
                    @__w.Write("</td> \n                        <td class=\"lef\" style=\"white-space: nowra" +
                            "p\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixNetwork[i].Bridge));
                    @__w.Write("</td> \n                        <td class=\"lef\" style=\"white-space: nowr" +
                            "ap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixNetwork[i].Mtu));
                    @__w.Write("</td> \n                        <td class=\"lef\" style=\"white-space: nowr" +
                            "ap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixNetwork[i].Tags));
                    @__w.Write("</td> \n                        <td class=\"lef\" style=\"white-space: nowrap" +
                            "\">&nbsp;</td>\n                    </tr>\n                ");
                }
                // Closes the network tables and adds spacing.
                @__w.Write("\n            </table></td>\n        </tr>\n    </table>\n    <br />\n");
            }
            // The storage section is written only when DsCitrixStorage is non-empty. Unlike the
            // simpler sections, each storage row may be followed by two hidden detail rows: one
            // for its physical block devices and one for its virtual disk images. The markup adds
            // a Show all link and per-row expand images whose markers match those rows.
            if ((this.DsCitrixStorage.Count > 0)) {
                @__w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n    " +
                        "    <tr>\n            <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style" +
                        "=\"white-space: nowrap;\">\n            <img src=\"");
                @__w.Write(LS.General.PathPrefix());
                // The icon and title are floated left, so the optional Show all link written next
                // lines up after them on the same line.
                @__w.Write("images/diskpartition.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbotto" +
                        "m\" style=\"float: left; margin-top: 3px;\"/>\n            <strong style=\"float: l" +
                        "eft; margin-top: 3px; margin-left: 1px;\">Citrix Storage</strong>\n            ");
                // Any stops at the first storage with a non-null, non-empty block device list or
                // disk image list, and a null list counts the same as an empty one. If no storage
                // has details, no Show all link is written, since there would be no hidden rows to
                // reveal.
                if (System.Linq.Enumerable.Any<LS.Models.Citrix.CitrixStorage>(this.DsCitrixStorage, new System.Func<LS.Models.Citrix.CitrixStorage, bool>(storage => 
                            ((storage.CitrixPhysicalBlockDevices != null) && (storage.CitrixPhysicalBlockDevices.Count > 0)) 
                            || ((storage.CitrixVirtualDiskImages != null) && (storage.CitrixVirtualDiskImages.Count > 0))))) {
                    // The link starts with data-expanded="0" and the expand.gif image. This method
                    // only writes the markup; showing and hiding the rows is not done here.
                    @__w.Write("\n                <a id=\"showallcitrixstoragedata\" data-expanded=\"0\" cla" +
                            "ss=\"showdetails\" style=\"float: left; margin-left: 3px;\">\n                    " +
                            "<img src=\"");
                    @__w.Write(LS.General.PathPrefix());
                    @__w.Write("images/expand.gif\" alt=\"\" width=\"9\" height=\"9\"/>&nbsp;\n                    " +
                            "<span>Show all</span>\n                </a>\n            ");
                }
                // Fourteen header columns: an expander column, the icon, Name through Virtual
                // Allocation, and the filler. The hidden detail rows below use one empty cell plus
                // a colspan 13 cell, which adds up to the same fourteen.
                @__w.Write("\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top" +
                        "\"><table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n              " +
                        "  <thead>\n                <tr class=\"sml\">\n                    <td valign=\"mi" +
                        "ddle\" class=\"tblcell\"></td>\n                    <td valign=\"middle\" class=\"" +
                        "tblcell\"></td>\n                    <td valign=\"middle\" class=\"tblcell\">Name</t" +
                        "d>\n                    <td valign=\"middle\" class=\"tblcell\">Description</td>\n  " +
                        "                  <td valign=\"middle\" class=\"tblcell\"style=\"white-space: now" +
                        "rap;\">Physical Size</td> \n                    <td valign=\"middle\" class=\"tblce" +
                        "ll\"style=\"white-space: nowrap;\">Physical Utilization</td> \n                    " +
                        "<td valign=\"middle\" class=\"tblcell\">Type</td> \n                    <td valign=" +
                        "\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Content Type</td> \n     " +
                        "               <td valign=\"middle\" class=\"tblcell\">Clustered</td> \n          " +
                        "          <td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Is T" +
                        "oolsStorage</td> \n                    <td valign=\"middle\" class=\"tblcell\"style=\"w" +
                        "hite-space: nowrap;\">Local Cache</td> \n                    <td valign=\"middle\" " +
                        "class=\"tblcell\">Tags</td> \n                    <td valign=\"middle\" class=\"tblce" +
                        "ll\"style=\"white-space: nowrap;\">Virtual Allocation</td> \n                    <td" +
                        " valign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n                </tr" +
                        ">\n                </thead>\n                ");
                // For each storage, writes the main row and then up to two hidden rows. The loop
                // index i ties all three together through the markers written below.
                for (int i = 0; (i < this.DsCitrixStorage.Count); i = (i + 1)) {
                    @__w.Write("\n                    <tr>\n                        <td class=\"leftop\" style" +
                            "=\"white-space: nowrap\">\n                        ");
                    // Applies the same test as the Any lambda to this one storage. The expand
                    // image is written only when at least one of its two child lists has items;
                    // otherwise the first cell stays empty.
                    if ((((this.DsCitrixStorage[i].CitrixPhysicalBlockDevices != null) 
                                    && (this.DsCitrixStorage[i].CitrixPhysicalBlockDevices.Count > 0)) 
                                    || ((this.DsCitrixStorage[i].CitrixVirtualDiskImages != null) 
                                    && (this.DsCitrixStorage[i].CitrixVirtualDiskImages.Count > 0)))) {
                        @__w.Write("\n                                <img src=\"");
                        @__w.Write(LS.General.PathPrefix());
                        @__w.Write("images/expand.gif\" alt=\"\" width=\"9\" height=\"9\" class=\"expandcitrix" +
                                "storage\" data-expanded=\"0\" data-counter=\"");
                        // data-counter holds the row index, the same number that is added to the
                        // hidden rows' class names below. For the third storage (i = 2) the image
                        // has data-counter="2" and its detail rows carry citrixblockdevices2 and
                        // citrixvirtualdiskimages2. Encoding an int yields just its digits.
                        @__w.Write(System.Web.HttpUtility.HtmlEncode(i));
                        @__w.Write("\"/>   \n                        ");
                    }
                    @__w.Write("\n                        </td>\n                        <td width=\"20\" " +
                            "align=\"center\" class=\"stiptop\"><img src=\"");
                    @__w.Write(LS.General.PathPrefix());
                    @__w.Write("images/CitrixStorage16.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n             " +
                            "           <td class=\"leftop\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].Name));
                    @__w.Write("</td> \n                        <td class=\"leftop\" style=\"white-space: n" +
                            "owrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].Description));
                    @__w.Write("</td> \n                        <td align=\"right\" class=\"leftop\" style=\"" +
                            "white-space: nowrap\">");
                    // PhysicalSize and PhysicalUtilization are passed to
                    // ConvertSizeToHumanReadableFormat with true, as are VirtualAllocation and the
                    // disk images' VirtualSize. Each result is right-aligned.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.ConvertSizeToHumanReadableFormat(this.DsCitrixStorage[i].PhysicalSize.ToString(), true)));
                    @__w.Write("</td> \n                        <td align=\"right\" class=\"leftop\" style=\"w" +
                            "hite-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.ConvertSizeToHumanReadableFormat(this.DsCitrixStorage[i].PhysicalUtilization.ToString(), true)));
                    @__w.Write("</td> \n                        <td class=\"leftop\" style=\"white-space: nowr" +
                            "ap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].Type));
                    @__w.Write("</td> \n                        <td class=\"leftop\" style=\"white-space: nowr" +
                            "ap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].ContentType));
                    @__w.Write("</td> \n                        <td class=\"leftop\" style=\"white-space: nowr" +
                            "ap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].Clustered ? "yes" : "no"));
                    @__w.Write("</td>\n                        <td class=\"leftop\" style=\"white-space: nowr" +
                            "ap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].IsToolsStorage ? "yes" : "no"));
                    @__w.Write("</td>\n                        <td class=\"leftop\" style=\"white-space: nowr" +
                            "ap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].LocalCache ? "yes" : "no"));
                    @__w.Write("</td>\n                        <td class=\"leftop\" style=\"white-space: nowr" +
                            "ap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].Tags));
                    @__w.Write("</td> \n                        <td class=\"leftop\" style=\"white-space: now" +
                            "rap\" align=\"right\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.ConvertSizeToHumanReadableFormat(this.DsCitrixStorage[i].VirtualAllocation.ToString(), true)));
                    @__w.Write("</td> \n                        <td class=\"leftop\" style=\"white-space: nowr" +
                            "ap\">&nbsp;</td>\n                    </tr>\n                    ");
                    // The block device row is written only when that list is non-null and
                    // non-empty. It comes before the disk image row, so when a storage has both
                    // they appear in that order under it.
                    if (((this.DsCitrixStorage[i].CitrixPhysicalBlockDevices != null) 
                                && (this.DsCitrixStorage[i].CitrixPhysicalBlockDevices.Count > 0))) {
                        // The class list holds an indexed name (citrixblockdevices plus i) and a
                        // shared name (citrixblockdevices), so the row can be picked out on its
                        // own or as part of the whole group. It starts hidden with display:none.
                        @__w.Write("\n                        <tr class=\"citrixblockdevices");
                        @__w.Write(System.Web.HttpUtility.HtmlEncode(i));
                        // The empty first cell sits under the expander column, and the colspan 13
                        // cell covers the rest. Inside is a titled nested table of block devices
                        // with seven columns: icon, Currently Attached, Location, Username, Type,
                        // Version and the filler.
                        @__w.Write(" citrixblockdevices\" style=\"display:none;\">\n                          " +
                                "  <td></td>\n                            <td colspan=\"13\">\n                  " +
                                "              <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"" +
                                "0\">\n                                    <tr>\n           " +
                                "                             <td valign=\"middle\" class=\"compmenu\" styl" +
                                "e=\"white-space: nowrap;\"><strong>Physical Block Devices</strong></td>\n  " +
                                "                                  </tr>\n                                  " +
                                "  <tr>\n                                        <td valign=\"top\">\n      " +
                                "                                      <table width=\"100%\" border=\"0\" c" +
                                "ellpadding=\"2\" cellspacing=\"0\">\n                                       " +
                                "     <thead>\n                                                    <tr cla" +
                                "ss=\"sml\">\n                                                        <td val" +
                                "ign=\"middle\" class=\"tblcell\"></td>\n                                    " +
                                "                    <td valign=\"middle\" class=\"tblcell\">Currently Attach" +
                                "ed</td>\n                                                        <td valign" +
                                "=\"middle\" class=\"tblcell\">Location</td>\n                                 " +
                                "                       <td valign=\"middle\" class=\"tblcell\">Username </td> " +
                                "\n                                                        <td valign=\"mid" +
                                "dle\" class=\"tblcell\">Type</td> \n                                        " +
                                "                <td valign=\"middle\" class=\"tblcell\">Version</td> \n     " +
                                "                                                   <td valign=\"middle\" cla" +
                                "ss=\"tblcell\" width=\"100%\">&nbsp;</td>\n                                 " +
                                "                   </tr>\n                                                </" +
                                "thead>\n                                            ");
                        // An inner loop over this storage's block devices uses j; i still picks
                        // the parent storage in every property read.
                        for (int j = 0; (j < this.DsCitrixStorage[i].CitrixPhysicalBlockDevices.Count); j = (j + 1)) {
                            @__w.Write("\n                                                <tr>\n          " +
                                    "                                          <td width=\"20\" align=\"cen" +
                                    "ter\" class=\"stippel\"><img src=\"");
                            @__w.Write(LS.General.PathPrefix());
                            @__w.Write("images/CitrixPBD16.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n  " +
                                    "                                                  <td class=\"lef\"" +
                                    " style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixPhysicalBlockDevices[j].CurrentlyAttached ? "yes" : "no"));
                            @__w.Write("</td>\n                             " +
                                    "                       <td class=\"lef\" style=\"white-space: nowra" +
                                    "p\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixPhysicalBlockDevices[j].Location));
                            @__w.Write("</td> \n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixPhysicalBlockDevices[j].Username));
                            @__w.Write("</td> \n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixPhysicalBlockDevices[j].Type));
                            @__w.Write("</td> \n                                                    <td ali" +
                                    "gn=\"right\" class=\"cll\" style=\"white-space: nowrap\">");
                            // Version is right-aligned with class cll; the other block device
                            // cells are left-aligned text.
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixPhysicalBlockDevices[j].Version));
                            @__w.Write("</td> \n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">&nbsp;</td>\n                       " +
                                    "                         </tr>\n                                        " +
                                    "    ");
                        }
                        // Closes the nested block device table, its wrapper cell and table, and
                        // the hidden row, in the reverse order of opening.
                        @__w.Write("\n                                        </table>\n                   " +
                                "                     </td>\n                                    </tr>\n " +
                                "                           </table>\n                            </td>\n  " +
                                "                      </tr>\n                    ");
                    }
                    // The disk image row has the same structure as the block device row: an empty
                    // first cell, a colspan 13 cell holding a nested table, and hidden by default.
                    // It is written only when CitrixVirtualDiskImages is non-null and non-empty.
                    if (((this.DsCitrixStorage[i].CitrixVirtualDiskImages != null) 
                                && (this.DsCitrixStorage[i].CitrixVirtualDiskImages.Count > 0))) {
                        @__w.Write("\n                        <tr class=\"citrixvirtualdiskimages");
                        @__w.Write(System.Web.HttpUtility.HtmlEncode(i));
                        // The indexed class citrixvirtualdiskimages plus i is followed by the
                        // shared citrixvirtualdiskimages, mirroring the block device row, and the
                        // row likewise starts with display:none.
                        @__w.Write(" citrixvirtualdiskimages\" style=\"display:none;\">\n                  " +
                                "          <td></td>\n                            <td colspan=\"13\">\n  " +
                                "                              <table width=\"100%\" border=\"0\" cellpadding" +
                                "=\"0\" cellspacing=\"0\">\n                                    <tr>\n    " +
                                "                                    <td valign=\"middle\" class=\"compme" +
                                "nu\" style=\"white-space: nowrap;\"><strong>Virtual Disk Images</strong></" +
                                "td>\n                                    </tr>\n                              " +
                                "      <tr>\n                                        <td valign=\"top\">" +
                                "\n                                            <table width=\"100%\" borde" +
                                "r=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                              " +
                                "                  <thead>\n                                               " +
                                "     <tr class=\"sml\">\n                                               " +
                                "         <td valign=\"middle\" class=\"tblcell\"></td>\n                    " +
                                "                                    <td valign=\"middle\" class=\"tblcel" +
                                "l\">Name</td>\n                                                        <td " +
                                "valign=\"middle\" class=\"tblcell\">Description</td>\n                      " +
                                "                                  <td valign=\"middle\" class=\"tblcell\">Al" +
                                "low Caching</td> \n                                                        <" +
                                "td valign=\"middle\" class=\"tblcell\">Is a Snapshot</td> \n                 " +
                                "                                       <td valign=\"middle\" class=\"tblce" +
                                "ll\">Location</td>  \n                                                     " +
                                "   <td valign=\"middle\" class=\"tblcell\">Managed</td>  \n                   " +
                                "                                     <td valign=\"middle\" class=\"tblcell\"" +
                                ">Metadata Latest</td> \n                                                    " +
                                "    <td valign=\"middle\" class=\"tblcell\">Missing</td>  \n                 " +
                                "                                       <td valign=\"middle\" class=\"tblcel" +
                                "l\">OnBoot</td> \n                                                        <" +
                                "td valign=\"middle\" class=\"tblcell\">Physical Utilisation</td> \n          " +
                                "                                              <td valign=\"middle\" class=" +
                                "\"tblcell\">Read Only</td> \n                                               " +
                                "         <td valign=\"middle\" class=\"tblcell\">Sharable</td> \n            " +
                                "                                            <td valign=\"middle\" class=\"t" +
                                "blcell\">Storage Lock</td> \n                                               " +
                                "         <td valign=\"middle\" class=\"tblcell\">Tags</td> \n                " +
                                "                                            <td valign=\"middle\" class=\"t" +
                                "blcell\">Type</td> \n                                                        <" +
                                "td valign=\"middle\" class=\"tblcell\">Virtual Size</td> \n                  " +
                                "                                      <td valign=\"middle\" class=\"tblcell" +
                                "\" width=\"100%\">&nbsp;</td>\n                                           " +
                                "         </tr>\n                                                    </thead>" +
                                "\n                                            ");
                        // The nested disk image table has eighteen columns: icon, Name through
                        // Virtual Size, and the filler. Each row in this loop writes eighteen
                        // cells to match.
                        for (int j = 0; (j < this.DsCitrixStorage[i].CitrixVirtualDiskImages.Count); j = (j + 1)) {
                            @__w.Write("\n                                                <tr>\n           " +
                                    "                                         <td width=\"20\" align=\"cen" +
                                    "ter\" class=\"stippel\"><img src=\"");
                            @__w.Write(LS.General.PathPrefix());
                            @__w.Write("images/CitrixVDI16.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n  " +
                                    "                                                  <td class=\"lef\"" +
                                    " style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixVirtualDiskImages[j].Name));
                            @__w.Write("</td> \n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixVirtualDiskImages[j].Description));
                            @__w.Write("</td> \n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixVirtualDiskImages[j].AllowCaching ? "yes" : "no"));
                            @__w.Write("</td>\n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixVirtualDiskImages[j].IsASnapshot ? "yes" : "no"));
                            @__w.Write("</td>\n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixVirtualDiskImages[j].Location));
                            @__w.Write("</td> \n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixVirtualDiskImages[j].Managed ? "yes" : "no"));
                            @__w.Write("</td>\n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixVirtualDiskImages[j].MetadataLatest ? "yes" : "no"));
                            @__w.Write("</td>\n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixVirtualDiskImages[j].Missing ? "yes" : "no"));
                            @__w.Write("</td>\n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">");
                            // OnBoot is written as its own encoded text, while the flags around it
                            // are mapped to yes or no.
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixVirtualDiskImages[j].OnBoot));
                            @__w.Write("</td> \n                                                    <td ali" +
                                    "gn=\"right\" class=\"cll\" style=\"white-space: nowrap\">");
                            // PhysicalUtilisation is written as its raw encoded text,
                            // right-aligned. VirtualSize at the end of the row instead goes
                            // through ConvertSizeToHumanReadableFormat with true, so the two
                            // size-like columns are formatted differently.
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixVirtualDiskImages[j].PhysicalUtilisation));
                            @__w.Write("</td> \n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixVirtualDiskImages[j].ReadOnly ? "yes" : "no"));
                            @__w.Write("</td>\n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixVirtualDiskImages[j].Sharable ? "yes" : "no"));
                            @__w.Write("</td>\n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixVirtualDiskImages[j].StorageLock ? "yes" : "no"));
                            @__w.Write("</td>\n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixVirtualDiskImages[j].Tags));
                            @__w.Write("</td> \n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixStorage[i].CitrixVirtualDiskImages[j].Type));
                            @__w.Write("</td> \n                                                    <td ali" +
                                    "gn=\"right\" class=\"lef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.ConvertSizeToHumanReadableFormat(this.DsCitrixStorage[i].CitrixVirtualDiskImages[j].VirtualSize.ToString(), true)));
                            @__w.Write("</td> \n                                                    <td cla" +
                                    "ss=\"lef\" style=\"white-space: nowrap\">&nbsp;</td>\n                      " +
                                    "                          </tr>\n                                     " +
                                    "       ");
                        }
                        // Closes the nested disk image table and its hidden row, matching the
                        // opening written before the j loop.
                        @__w.Write("\n                                        </table>\n                   " +
                                "                     </td>\n                                    </tr>\n " +
                                "                           </table>\n                            </td>\n  " +
                                "                      </tr>\n                    ");
                    }
                }
                // Closes the storage data table only after every main row and hidden row has been
                // written, then adds spacing.
                @__w.Write("\n            </table></td>\n        </tr>\n    </table>\n    <br />\n");
            }
            // The virtual block device section is written only when DsCitrixVirtualBlockDevice is
            // non-empty. It follows the storage pattern but has just one kind of hidden detail
            // row, which holds the device's virtual disk images.
            if ((this.DsCitrixVirtualBlockDevice.Count > 0)) {
                @__w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n    " +
                        "    <tr>\n            <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style" +
                        "=\"white-space: nowrap;\">\n                <img src=\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/diskpartition_red.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=" +
                        "\"absbottom\" style=\"float: left; margin-top: 3px;\"/>\n                <strong s" +
                        "tyle=\"float: left; margin-top: 3px; margin-left: 1px;\">Citrix Virtual Block Devi" +
                        "ces</strong>\n                ");
                // Show all is offered only when some device has a non-null, non-empty
                // CitrixVirtualDiskImages list. The link id here is showallcitrixvbd, separate
                // from the storage link's id.
                if (System.Linq.Enumerable.Any<LS.Models.Citrix.CitrixVirtualBlockDevice>(this.DsCitrixVirtualBlockDevice, new System.Func<LS.Models.Citrix.CitrixVirtualBlockDevice, bool>(device => 
                            (device.CitrixVirtualDiskImages != null) && (device.CitrixVirtualDiskImages.Count > 0)))) {
                    @__w.Write("\n                    <a id=\"showallcitrixvbd\" data-expanded=\"0\" class=\"sho" +
                            "wdetails\" style=\"float: left; margin-left: 3px;\">\n                        <im" +
                            "g src=\"");
                    @__w.Write(LS.General.PathPrefix());
                    @__w.Write("images/expand.gif\" alt=\"\" width=\"9\" height=\"9\"/>&nbsp;\n                     " +
                            "   <span>Show all</span>\n                    </a>\n                ");
                }
                // Eighteen header columns: expander, icon, Bootable through Userdevice, and the
                // filler. The hidden rows below use one empty cell plus a colspan 17 cell to span
                // the same eighteen.
                @__w.Write("\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"to" +
                        "p\"><table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n            " +
                        "    <thead>\n                <tr class=\"sml\">\n                        <td valign" +
                        "=\"middle\" class=\"tblcell\"></td>\n                        <td valign=\"middle\" c" +
                        "lass=\"tblcell\"></td>\n                        <td valign=\"middle\" class=\"tblce" +
                        "ll\">Bootable</td>\n                        <td valign=\"middle\" class=\"tblcell\"styl" +
                        "e=\"white-space: nowrap;\">Currently Attached</td>\n                        <td valig" +
                        "n=\"middle\" class=\"tblcell\">Device</td> \n                        <td valign=\"midd" +
                        "le\" class=\"tblcell\">Empty</td> \n                        <td valign=\"middle\" cla" +
                        "ss=\"tblcell\">Mode</td>  \n                        <td valign=\"middle\" class=\"tbl" +
                        "cell\"style=\"white-space: nowrap;\">Qos Algorithm Parameters</td>  \n               " +
                        "         <td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Qos Al" +
                        "gorithm Type</td>  \n                        <td valign=\"middle\" class=\"tblcell\"" +
                        "style=\"white-space: nowrap;\">Qos Supported Algorithms</td>  \n                   " +
                        "     <td valign=\"middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Runtime Pr" +
                        "operties</td>  \n                        <td valign=\"middle\" class=\"tblcell\"styl" +
                        "e=\"white-space: nowrap;\">Status Code</td> \n                        <td valign=\"" +
                        "middle\" class=\"tblcell\"style=\"white-space: nowrap;\">Status Details</td> \n      " +
                        "                  <td valign=\"middle\" class=\"tblcell\"style=\"white-space: now" +
                        "rap;\">Storage Lock</td> \n                        <td valign=\"middle\" class=\"tbl" +
                        "cell\">Type</td> \n                        <td valign=\"middle\" class=\"tblcell\">Unp" +
                        "luggable</td> \n                        <td valign=\"middle\" class=\"tblcell\">Userde" +
                        "vice</td>  \n                        <td valign=\"middle\" class=\"tblcell\" width=\"1" +
                        "00%\">&nbsp;</td>\n                </tr>\n                </thead>\n               " +
                        " ");
                // Writes one main row per device, each followed by at most one hidden disk image
                // row.
                for (int i = 0; (i < this.DsCitrixVirtualBlockDevice.Count); i = (i + 1)) {
                    @__w.Write("\n                <tr>\n                    <td class=\"leftop\" style=\"white-" +
                            "space: nowrap\">\n                        ");
                    // The expander image uses class expandpbd and puts the row index in
                    // data-counter. It appears only for devices that have disk images.
                    if (((this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages != null) 
                                && (this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages.Count > 0))) {
                        @__w.Write("\n                            <img src=\"");
                        @__w.Write(LS.General.PathPrefix());
                        @__w.Write("images/expand.gif\" alt=\"\" width=\"9\" height=\"9\" class=\"expandpbd\" data-e" +
                                "xpanded=\"0\" data-counter=\"");
                        @__w.Write(System.Web.HttpUtility.HtmlEncode(i));
                        @__w.Write("\"/>   \n                        ");
                    }
                    @__w.Write("\n                    </td>\n                    <td width=\"20\" align=\"c" +
                            "enter\" class=\"stiptop\"><img src=\"");
                    @__w.Write(LS.General.PathPrefix());
                    @__w.Write("images/CitrixStorage16.png\" alt=\"\" width=\"16\" height=\"16\" /></td>\n         " +
                            "           <td class=\"lef\" style=\"white-space: nowrap\">");
                    // The icon cell reuses CitrixStorage16.png. From Bootable on, flags are shown
                    // as yes or no and other values as encoded text, with StatusCode and
                    // UserDevice right-aligned.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].Bootable ? "yes" : "no"));
                    @__w.Write("</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].CurrentlyAttached ? "yes" : "no"));
                    @__w.Write("</td>\n                    <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].Device));
                    @__w.Write("</td>   \n                    <td class=\"lef\" style=\"white-space: nowrap" +
                            "\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].Empty ? "yes" : "no"));
                    @__w.Write("</td>                          \n                    <td class=\"lef\" style" +
                            "=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].Mode));
                    @__w.Write("</td> \n                    <td class=\"lef\" style=\"white-space: nowrap\">" +
                            "");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].QosAlgorithmParameters));
                    @__w.Write("</td> \n                    <td class=\"lef\" style=\"white-space: nowrap\">" +
                            "");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].QosAlgorithmType));
                    @__w.Write("</td> \n                    <td class=\"lef\" style=\"white-space: nowrap\">" +
                            "");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].QosSupportedAlgorithms));
                    @__w.Write("</td> \n                    <td class=\"lef\" style=\"white-space: nowrap\">" +
                            "");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].RuntimeProperties));
                    @__w.Write("</td> \n                    <td align=\"right\" class=\"cll\" style=\"white-s" +
                            "pace: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].StatusCode));
                    @__w.Write("</td> \n                    <td class=\"lef\" style=\"white-space: nowrap\">" +
                            "");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].StatusDetails));
                    @__w.Write("</td> \n                    <td class=\"lef\" style=\"white-space: nowrap\">" +
                            "");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].StorageLock ? "yes" : "no"));
                    @__w.Write("</td>                         \n                    <td class=\"lef\" style" +
                            "=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].Type));
                    @__w.Write("</td> \n                    <td class=\"lef\" style=\"white-space: nowrap\">" +
                            "");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].Unpluggable ? "yes" : "no"));
                    @__w.Write("</td>    \n                    <td align=\"right\" class=\"cll\" style=\"white" +
                            "-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].UserDevice));
                    @__w.Write("</td>     \n                    <td class=\"lef\" style=\"white-space: nowrap" +
                            "\">&nbsp;</td>\n                 </tr>\n                ");
                    // Uses the same test as the expander. So each expand image has exactly one
                    // hidden row with the matching index, and a device without disk images gets
                    // neither.
                    if (((this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages != null) 
                                && (this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages.Count > 0))) {
                        // The hidden row carries the shared class citrixphysicalblockdevice and
                        // the indexed one, citrixphysicalblockdevice plus i. For i = 0 that is
                        // citrixphysicalblockdevice0, matching data-counter="0" on that device's
                        // expandpbd image.
                        @__w.Write("\n                   <tr class=\"citrixphysicalblockdevice citrixphysicalbl" +
                                "ockdevice");
                        @__w.Write(System.Web.HttpUtility.HtmlEncode(i));
                        // The nested disk image table has the same eighteen columns, in the same
                        // order, as the one under storage, so both render alike.
                        @__w.Write("\" style=\"display: none;\">\n                   <td></td>\n                    <" +
                                "td colspan=\"17\">\n                        <table width=\"100%\" border=\"0" +
                                "\" cellpadding=\"0\" cellspacing=\"0\">\n                            <tr>\n   " +
                                "                             <td valign=\"middle\" class=\"compmenu\" styl" +
                                "e=\"white-space: nowrap;\"><strong>Virtual Disk Images</strong></td>\n       " +
                                "                     </tr>\n                            <tr>\n              " +
                                "                  <td valign=\"top\">\n                                    <" +
                                "table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n        " +
                                "                                <thead>\n                                    " +
                                "            <tr class=\"sml\">\n                                             " +
                                "   <td valign=\"middle\" class=\"tblcell\"></td>\n                              " +
                                "                  <td valign=\"middle\" class=\"tblcell\">Name</td>\n        " +
                                "                                        <td valign=\"middle\" class=\"tbl" +
                                "cell\">Description</td>\n                                                <t" +
                                "d valign=\"middle\" class=\"tblcell\">Allow Caching</td> \n                  " +
                                "                              <td valign=\"middle\" class=\"tblcell\">Is a Sn" +
                                "apshot</td> \n                                                <td valign=" +
                                "\"middle\" class=\"tblcell\">Location</td>  \n                              " +
                                "                  <td valign=\"middle\" class=\"tblcell\">Managed</td>  \n   " +
                                "                                             <td valign=\"middle\" class=\"" +
                                "tblcell\">Metadata Latest</td> \n                                            " +
                                "    <td valign=\"middle\" class=\"tblcell\">Missing</td>  \n                    " +
                                "                            <td valign=\"middle\" class=\"tblcell\">OnBoot" +
                                "</td> \n                                                <td valign=\"middle" +
                                "\" class=\"tblcell\">Physical Utilisation</td> \n                            " +
                                "                    <td valign=\"middle\" class=\"tblcell\">Read Only</td> " +
                                "\n                                                <td valign=\"middle\" class" +
                                "=\"tblcell\">Sharable</td> \n                                                <" +
                                "td valign=\"middle\" class=\"tblcell\">Storage Lock</td> \n                     " +
                                "                           <td valign=\"middle\" class=\"tblcell\">Tags</td> " +
                                "\n                                                <td valign=\"middle\" class" +
                                "=\"tblcell\">Type</td> \n                                                <td" +
                                " valign=\"middle\" class=\"tblcell\">Virtual Size</td> \n                      " +
                                "                          <td valign=\"middle\" class=\"tblcell\" width=\"100%" +
                                "\">&nbsp;</td>\n                                            </tr>\n         " +
                                "                                </thead>\n                                    " +
                                "    ");
                        // The inner loop writes one row per disk image of device i, with the same
                        // cells and formatting as the storage disk image rows.
                        for (int j = 0; (j < this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages.Count); j = (j + 1)) {
                            @__w.Write("\n                                        <tr>\n                       " +
                                    "                     <td width=\"20\" align=\"center\" class=\"stippel" +
                                    "\"><img src=\"");
                            @__w.Write(LS.General.PathPrefix());
                            @__w.Write("images/CitrixVDI16.png\" alt=\"\" width=\"16\" height=\"16\" /></td> \n " +
                                    "                                           <td class=\"lef\" style=\"w" +
                                    "hite-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages[j].Name));
                            @__w.Write("</td>  \n                                            <td class=\"l" +
                                    "ef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages[j].Description));
                            @__w.Write("</td>  \n                                            <td class=\"l" +
                                    "ef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages[j].AllowCaching ? "yes" : "no"));
                            @__w.Write("</td>\n                                            <td class=\"lef" +
                                    "\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages[j].IsASnapshot ? "yes" : "no"));
                            @__w.Write("</td>\n                                            <td class=\"lef" +
                                    "\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages[j].Location));
                            @__w.Write("</td>  \n                                            <td class=\"l" +
                                    "ef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages[j].Managed ? "yes" : "no"));
                            @__w.Write("</td>\n                                            <td class=\"lef" +
                                    "\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages[j].MetadataLatest ? "yes" : "no"));
                            @__w.Write("</td>\n                                            <td class=\"lef" +
                                    "\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages[j].Missing ? "yes" : "no"));
                            @__w.Write("</td>  \n                                            <td class=\"l" +
                                    "ef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages[j].OnBoot));
                            @__w.Write("</td>  \n                                            <td class=\"l" +
                                    "ef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages[j].PhysicalUtilisation));
                            @__w.Write("</td>    \n                                            <td class=\"l" +
                                    "ef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages[j].ReadOnly ? "yes" : "no"));
                            @__w.Write("</td>  \n                                            <td class=\"l" +
                                    "ef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages[j].Sharable ? "yes" : "no"));
                            @__w.Write("</td>  \n                                            <td class=\"l" +
                                    "ef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages[j].StorageLock ? "yes" : "no"));
                            @__w.Write("</td> \n                                            <td class=\"lef" +
                                    "\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages[j].Tags));
                            @__w.Write("</td> \n                                            <td class=\"lef" +
                                    "\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages[j].Type));
                            @__w.Write("</td> \n                                            <td align=\"right" +
                                    "\" class=\"lef\" style=\"white-space: nowrap\">");
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.ConvertSizeToHumanReadableFormat(this.DsCitrixVirtualBlockDevice[i].CitrixVirtualDiskImages[j].VirtualSize.ToString(), true)));
                            @__w.Write("</td>  \n                                            <td class=\"l" +
                                    "ef\" style=\"white-space: nowrap\">&nbsp;</td>\n                             " +
                                    "               </tr> \n                                       " +
                                    " ");
                        }
                        // Closes the nested table, its wrapper and the hidden row for this device.
                        @__w.Write(" \n                                    </table>\n                    " +
                                "            </td>\n                            </tr>\n                     " +
                                "   </table>\n                    </td>\n                    </tr>\n       " +
                                "             ");
                    }
                }
                // Closes the virtual block device data table and adds spacing.
                @__w.Write("   \n            </table></td>\n        </tr>\n    </table>\n    <br />\n");
            }
            // The appliance section is written only when CitrixApplicances (the name as it stands)
            // is non-empty. It has five columns: icon, Name, Description, Guests and the filler.
            if ((this.CitrixApplicances.Count > 0)) {
                @__w.Write("\n    <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n    " +
                        "    <tr>\n            <td width=\"50%\" valign=\"middle\" class=\"compmenu\" style" +
                        "=\"white-space: nowrap;\"><strong><img src=\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/router16.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom" +
                        "\" />&nbsp;Citrix Appliances</strong></td>\n        </tr>\n        <tr>\n          " +
                        "  <td valign=\"top\"><table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing" +
                        "=\"0\">\n                <thead>\n                <tr class=\"sml\">\n               " +
                        "     <td valign=\"middle\" class=\"tblcell\" width=\"16\"></td>\n                 " +
                        "   <td valign=\"middle\" class=\"tblcell\">Name</td>\n                    <td vali" +
                        "gn=\"middle\" class=\"tblcell\">Description</td>\n                    <td valign=\"m" +
                        "iddle\" class=\"tblcell\">Guests</td>\n                    <td valign=\"middle\" clas" +
                        "s=\"tblcell\" width=\"100%\">&nbsp;</td>\n                </tr>\n                </th" +
                        "ead>\n                ");
                // Writes one row per appliance; the Name cell holds a link to the report page.
                for (int i = 0; (i < this.CitrixApplicances.Count); i = (i + 1)) {
                    @__w.Write("\n                    <tr>\n                        <td width=\"20\" align=" +
                            "\"center\" class=\"stippel\"><img src=\"");
                    @__w.Write(LS.General.PathPrefix());
                    @__w.Write("images/switch.gif\" alt=\"\" width=\"16\" height=\"16\" /></td>\n               " +
                            "         <td class=\"lef\" style=\"white-space: nowrap\">\n                     " +
                            "       <a href=\"");
                    @__w.Write(LS.General.PathPrefix());
                    // Works like the network link, with a fixed det value and @applianceid set to
                    // the HTML-encoded ApplianceId. The title prefix reads "Citrix guests in
                    // appliance: ", and the name is then URL-encoded into title and HTML-encoded
                    // as the link text.
                    @__w.Write("Report/report.aspx?det=Web50citrixguestsinappliance&amp;@applianceid=");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.CitrixApplicances[i].ApplianceId));
                    @__w.Write("&amp;title=Citrix%20guests%20in%20appliance:%20");
                    @__w.Write(System.Web.HttpUtility.UrlEncode(this.CitrixApplicances[i].Name));
                    @__w.Write("\">\n                                ");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.CitrixApplicances[i].Name));
                    @__w.Write("\n                            </a>\n                        </td> \n       " +
                            "                 <td class=\"lef\" style=\"white-space: nowrap\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.CitrixApplicances[i].Description));
                    @__w.Write("</td>\n                        <td class=\"lef\" style=\"white-space: nowrap" +
                            "\" align=\"right\">");
                    // Guests is written through HtmlEncode and right-aligned.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(this.CitrixApplicances[i].Guests));
                    @__w.Write("</td>\n                        <td class=\"lef\" style=\"white-space: nowrap\">" +
                            "&nbsp;</td>\n                    </tr>\n                ");
                }
                // Closes the appliance tables and adds spacing.
                @__w.Write("\n            </table></td>\n        </tr>\n    </table>\n    <br />\n");
            }
            // The citrixSummaryTemp div is always written, even when the pool block inside it is
            // skipped. The fragment therefore always ends with this div, empty or not.
            @__w.Write("\n\n<div id=\"citrixSummaryTemp\">\n    ");
            // The pool summary needs both conditions: Type must equal 71 and DsPool must be set.
            // With any other Type, or with a null pool, the div stays empty. DsPool is
            // dereferenced freely inside the block, so the null test is what keeps it from
            // throwing.
            if (((this.Type == 71) 
                        && (this.DsPool != null))) {
                @__w.Write("\n        <table width=\"100%\" border=\"0\" cellpadding=\"3\" cellspacing=\"1\" sty" +
                        "le=\"border-collapse: collapse\">\n            ");
                // Opens a summary table and writes its header row from MakeSummaryHeaderRow with
                // the title Citrix. The helper's returned markup is written as is.
                @__w.Write(LS.WS.AssetPageActions.MakeSummaryHeaderRow("Citrix", false, 2, "", "", "", ""));
                @__w.Write("\n            ");
                // From here, each pool property becomes one row built by MakeSummaryRow from a
                // title, a value and an icon file name. The description row is written only for a
                // non-null, non-empty description.
                if ((!string.IsNullOrEmpty(this.DsPool.Description) 
                            == true)) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "Description",
                                Data = this.DsPool.Description,
                                Icon = "activedirectory.png"}));
                    @__w.Write("\n            ");
                }
                // Counts are compared by their text. A CpuCount whose ToString() is "0" is
                // skipped, so a pool reporting 0 CPUs shows no row, while 8 gives a row reading 8.
                // SocketCount and the two high-availability counts below use the same test.
                if ((this.DsPool.CpuCount.ToString() != "0")) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "Cpu count",
                                Data = this.DsPool.CpuCount.ToString(),
                                Icon = "processor.png"}));
                    @__w.Write("\n            ");
                }
                if ((this.DsPool.SocketCount.ToString() != "0")) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "Socket count",
                                Data = this.DsPool.SocketCount.ToString(),
                                Icon = "processor.png"}));
                    @__w.Write("\n            ");
                }
                // Text properties are shown only when they are neither null nor empty. The same
                // test guards Tags, VSwitchController, the cluster stack and the workload
                // balancing URL and username.
                if ((string.IsNullOrEmpty(this.DsPool.CpuVendor) == false)) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "CPU vendor",
                                Data = this.DsPool.CpuVendor,
                                Icon = "vendor.png"}));
                    @__w.Write("\n            ");
                }
                // LivePatching is a bool, and a bool's ToString() is True or False, so the row
                // appears for either value and shows yes or no. PolicyNoVendorDevice,
                // HighAvailability, both overcommit flags, WorkloadBalancing and
                // WorkloadBalancingVerifyCert follow the same pattern.
                if ((string.IsNullOrEmpty(this.DsPool.LivePatching.ToString()) == false)) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "Live patching",
                                Data = this.DsPool.LivePatching ? "yes" : "no",
                                Icon = "patch.png"}));
                    @__w.Write("\n            ");
                }
                if ((string.IsNullOrEmpty(this.DsPool.PolicyNoVendorDevice.ToString()) == false)) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "Policy no vendor device",
                                Data = this.DsPool.PolicyNoVendorDevice ? "yes" : "no",
                                Icon = "document-text.png"}));
                    @__w.Write("\n            ");
                }
                // RedoLog is compared with the empty string instead of using IsNullOrEmpty. As a
                // bool its text is never empty, so this row also shows yes or no for either value.
                if ((this.DsPool.RedoLog.ToString() != "")) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "Redo log",
                                Data = this.DsPool.RedoLog ? "yes" : "no",
                                Icon = "layout.png"}));
                    @__w.Write("\n            ");
                }
                if ((string.IsNullOrEmpty(this.DsPool.Tags) == false)) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "Tags",
                                Data = this.DsPool.Tags,
                                Icon = "bookmark.png"}));
                    @__w.Write("\n            ");
                }
                if ((string.IsNullOrEmpty(this.DsPool.VSwitchController) == false)) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "VSwitch controller",
                                Data = this.DsPool.VSwitchController,
                                Icon = "switch16.png"}));
                    @__w.Write("\n            ");
                }
                if ((string.IsNullOrEmpty(this.DsPool.HighAvailability.ToString()) == false)) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "High availability",
                                Data = this.DsPool.HighAvailability ? "yes" : "no",
                                Icon = "databases-relation.png"}));
                    @__w.Write("\n            ");
                }
                if ((string.IsNullOrEmpty(this.DsPool.HighAvailabilityAllowOvercommit.ToString()) == false)) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "High availability allow overcommit",
                                Data = this.DsPool.HighAvailabilityAllowOvercommit ? "yes" : "no",
                                Icon = "database-insert.png"}));
                    @__w.Write("\n            ");
                }
                if ((string.IsNullOrEmpty(this.DsPool.HighAvailabilityOvercommitted.ToString()) == false)) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "High availability overcommitted",
                                Data = this.DsPool.HighAvailabilityOvercommitted ? "yes" : "no",
                                Icon = "database-insert.png"}));
                    @__w.Write("\n            ");
                }
                // Host failures to tolerate and plan exists for are hidden when their text is "0".
                // A value of 1 produces a row reading 1.
                if ((this.DsPool.HighAvailabilityHostFailuresToTolerate.ToString() != "0")) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "High availability host failures to tolerate",
                                Data = this.DsPool.HighAvailabilityHostFailuresToTolerate.ToString(),
                                Icon = "database--exclamation.png"}));
                    @__w.Write("\n            ");
                }
                if ((this.DsPool.HighAvailabilityPlanExistsFor.ToString() != "0")) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "High availability plan exists for",
                                Data = this.DsPool.HighAvailabilityPlanExistsFor.ToString(),
                                Icon = "databases-relation.png"}));
                    @__w.Write("\n            ");
                }
                if ((string.IsNullOrEmpty(this.DsPool.HighAvailabilityClusterStack) == false)) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "High availability cluster stack",
                                Data = this.DsPool.HighAvailabilityClusterStack,
                                Icon = "databases-relation.png"}));
                    @__w.Write("\n            ");
                }
                if ((string.IsNullOrEmpty(this.DsPool.WorkloadBalancing.ToString()) == false)) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "Workload balancing",
                                Data = this.DsPool.WorkloadBalancing ? "yes" : "no",
                                Icon = "balance.png"}));
                    @__w.Write("\n            ");
                }
                if ((string.IsNullOrEmpty(this.DsPool.WorkloadBalancingUrl) == false)) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "Workload balancing url",
                                Data = this.DsPool.WorkloadBalancingUrl,
                                Icon = "balance.png"}));
                    @__w.Write("\n            ");
                }
                if ((string.IsNullOrEmpty(this.DsPool.WorkloadBalancingUsername) == false)) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "Workload balancing username",
                                Data = this.DsPool.WorkloadBalancingUsername,
                                Icon = "balance.png"}));
                    @__w.Write("\n            ");
                }
                if ((string.IsNullOrEmpty(this.DsPool.WorkloadBalancingVerifyCert.ToString()) == false)) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "Workload balancing verify cert",
                                Data = this.DsPool.WorkloadBalancingVerifyCert ? "yes" : "no",
                                Icon = "balance.png"}));
                    @__w.Write("\n            ");
                }
                // The three storage rows check the object for null and then only its Name for
                // null. A storage with an empty name therefore still gets a row with an empty
                // value, unlike the IsNullOrEmpty checks above. All three rows use
                // CitrixStorage16.png as their icon.
                if (((this.DsCitrixDefaultStorage != null) 
                            && (this.DsCitrixDefaultStorage.Name != null))) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "Citrix Default Storage",
                                Data = this.DsCitrixDefaultStorage.Name,
                                Icon = "CitrixStorage16.png"}));
                    @__w.Write("\n            ");
                }
                if (((this.DsCitrixCrashDumpStorage != null) 
                            && (this.DsCitrixCrashDumpStorage.Name != null))) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "Citrix Crash Dump Storage",
                                Data = this.DsCitrixCrashDumpStorage.Name,
                                Icon = "CitrixStorage16.png"}));
                    @__w.Write("\n            ");
                }
                if (((this.DsCitrixSuspendImageStorage != null) 
                            && (this.DsCitrixSuspendImageStorage.Name != null))) {
                    @__w.Write(LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow() {
                                Title = "Citrix Suspend Image Storage",
                                Data = this.DsCitrixSuspendImageStorage.Name,
                                Icon = "CitrixStorage16.png"}));
                    @__w.Write("\n            ");
                }
                // Closes the summary table, which was opened under the same Type and DsPool
                // condition.
                @__w.Write("\n        </table>\n    ");
            }
            // Closes citrixSummaryTemp; this is the last markup the render method writes.
            @__w.Write("\n</div>\n");
        }
        
        /// <summary>
        /// Runs as the page framework initializes this instance. In order, it runs the base setup,
        /// builds the control tree, attaches the shared file dependencies and turns on request
        /// validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Attaches the list built by the first constructor call; every instance adds the same
            // shared object.
            this.AddWrappedFileDependencies(ASP.asset_summary_citrixsummarydata_aspx.@__fileDependencies);
            // Turns on request validation for this request. Form, query string and cookie values
            // are checked when code reads them, and a value that looks like markup raises
            // HttpRequestValidationException instead of reaching the page.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed integer rather than computing one, so the result does not depend on any
        /// instance data.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -2068695804;
        }
        
        /// <summary>
        /// Entry point for IHttpHandler. The context is passed unchanged to the base class's
        /// ProcessRequest, and this class adds nothing before or after that call.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
