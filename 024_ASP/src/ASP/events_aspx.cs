/*
 * Renders one asset's event log page on top of the events base class, which supplies the source
 * dropdown field, paging values (start, reclength, recsource) and the DsEvents table. The
 * constructor registers file dependencies once per type, including the page's code file, and
 * FrameworkInitialize builds the tree and turns on request validation. The head region holds a
 * script that reloads the page when the source dropdown changes. The detail region renders the
 * dropdown, a paging bar with Previous/Next links and the event rows, with a heading row each time
 * the date changes.
 */
namespace ASP {
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    ///events_aspx 的已编译版本
    ///</summary>
    public class events_aspx : global::events, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag, shared by all instances, so the dependency list is built only on the first
        /// construction.
        /// </summary>
        private static bool @__initialized;
        
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public events_aspx() {
            this.AppRelativeVirtualPath = "~/events.aspx";
            if ((global::ASP.events_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[6];
                dependencies[0] = "~/events.aspx";
                dependencies[1] = "~/asset.master";
                dependencies[2] = "~/asset.master.cs";
                dependencies[3] = "~/main.master";
                dependencies[4] = "~/main.master.cs";
                // Unlike the guest page, this list includes the page's own code file, for six
                // paths in all.
                dependencies[5] = "~/events.aspx.cs";
                global::ASP.events_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.events_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        ///__BuildControlContent1 控件模型。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            // The head region has no child controls; its output is only the script written by
            // __RenderContent1.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent1));
        }
        
        /// <summary>
        ///__RenderContent1 呈现方法。
        ///</summary>
        private void @__RenderContent1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // A delegated jQuery change handler listens on class "drp". Picking any value other
            // than "All sources" reloads with that source; "All sources" reloads with no source
            // parameter.
            @__w.Write(@"
    <script type=""text/javascript"">

        $(document).on(""change"","".drp"", function (event) {
        
        if($(this).val() != ""All sources"") window.location = """);
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("events.aspx?AssetID=");
            // Parsing writes only an integer into the script; int.Parse throws if AssetID is
            // missing or non-numeric.
            @__w.Write(int.Parse(base.Request["AssetID"]));
            @__w.Write("&source=\" + $(this).val();\r\n        else window.location = \"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("events.aspx?AssetID=");
            @__w.Write(int.Parse(base.Request["AssetID"]));
            @__w.Write("\";\r\n\r\n        });\r\n\r\n    </script>\r\n\r\n");
        }
        
        /// <summary>
        ///__BuildControlsource 控件模型。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.DropDownList @__BuildControlsource() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            // The new dropdown is stored in the inherited source field, which is how the base
            // class reaches it.
            this.source = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "source";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("name", "source");
            // The "drp" class is the hook the head script's change handler matches.
            @__ctrl.CssClass = "drp";
            return @__ctrl;
        }
        
        /// <summary>
        ///__BuildControlContent2 控件模型。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.WebControls.DropDownList source1;
            // The dropdown is added as this region's first child, which is why __RenderContent2
            // renders parameterContainer.Controls[0].
            source1 = this.@__BuildControlsource();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(source1);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent2));
        }
        
        /// <summary>
        ///__RenderContent2 呈现方法。
        ///</summary>
        private void @__RenderContent2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write(@"
<table width=""100%"" border=""0"" cellpadding=""0"" cellspacing=""0"" class=""compmenu"">
  <tr>
    <td>
      &nbsp; Event Source:
      ");
            ((System.Web.UI.Control)(parameterContainer.Controls[0])).RenderControl(@__w);
            @__w.Write("\r\n    Showing Event <strong>");
            // start is zero-based, so the range shown is start+1 to start plus the row count. With
            // start 50 and 25 rows, it reads "51 to 75".
            @__w.Write((start + 1));
            @__w.Write("</strong> to <strong>");
            @__w.Write((DsEvents.Rows.Count + start));
            @__w.Write("</strong> ");
            // Previous links back one full page only when start is at least reclength. With
            // reclength 50, start 50 links to start 0; a start between 1 and 49 shows plain text.
            if ((start >= reclength)) {
                @__w.Write("<a href=\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("events.aspx?AssetID=");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(base.Request["assetid"].ToString()));
                @__w.Write("&amp;source=");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(recsource));
                @__w.Write("&amp;start=");
                @__w.Write((start - reclength));
                @__w.Write("\">Previous</a>");
            }
            else {
                @__w.Write("Previous");
            }
            @__w.Write(" - ");
            // Next is a link only when this page came back full, with exactly reclength rows, and
            // it advances start by reclength.
            if ((DsEvents.Rows.Count == reclength)) {
                @__w.Write(" <a href=\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("events.aspx?AssetID=");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(base.Request["assetid"].ToString()));
                @__w.Write("&amp;source=");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(recsource));
                @__w.Write("&amp;start=");
                @__w.Write((start + reclength));
                @__w.Write("\">Next</a>");
            }
            else {
                @__w.Write("Next");
            }
            @__w.Write(" \r\n    </td>\r\n  </tr>\r\n</table>\r\n");
            // With no rows, a "No data available" message follows the paging bar, and the event
            // table below stays empty.
            if ((DsEvents.Rows.Count == 0)) {
                @__w.Write("\r\n<table border=\"0\" cellspacing=\"0\" cellpadding=\"4\">\r\n  <tr>\r\n    <td>No " +
                        "data available </td>\r\n  </tr>\r\n</table>\r\n");
            }
            @__w.Write("\r\n<table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\r\n  ");
            int i = 1;
            // lastdate holds the previous row's short-date ("d") string. Because it starts empty,
            // the first row always gets a date heading.
            string lastdate = "";
            DataRowCollection items = DsEvents.Rows;
            foreach (System.Data.DataRow item in items) {
                string currentlastdate = lastdate;
                // timegenerated must hold a DateTime; the cast throws for DBNull or any other
                // type.
                System.DateTime itemdate = ((System.DateTime)(item["timegenerated"]));
                // A heading is written whenever the short date differs from the previous row's, so
                // each date forms one group only when rows arrive in date order.
                if ((currentlastdate != itemdate.ToString("d"))) {
                    @__w.Write("\r\n  <tr>\r\n    <td colspan=\"2\" class=\"compmenu\" ><img src=\"");
                    @__w.Write(LS.General.PathPrefix());
                    @__w.Write("images/cal.png\" align=\"absbottom\" /> <strong>");
                    System.Web.UI.HtmlTextWriter @__o;
                    @__o = @__w;
                    itemdate = ((System.DateTime)(item["timegenerated"]));
                    // The heading text uses the user's DateFormat, while the grouping comparison
                    // uses the culture's "d" pattern.
                    @__o.Write(itemdate.ToString(LS.User.Current().DateFormat));
                    @__w.Write("</strong></td>\r\n  </tr>\r\n  ");
                }
                itemdate = ((System.DateTime)(item["timegenerated"]));
                lastdate = itemdate.ToString("d");
                @__w.Write("\r\n  <tr>\r\n    <td align=\"left\" valign=\"top\" ><table width=\"100%\" border=\"0\" ce" +
                        "llpadding=\"0\" cellspacing=\"0\" class=\"compmenu\">\r\n      <tr>\r\n        " +
                        "<td><img src=\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/");
                string eventtype = item["Eventtype"].ToString();
                // Event type codes 1 to 5 select the error, warning, information, success and
                // failure icons; any other value gets the blank space.gif.
                switch (eventtype) {
                    case "1":
                        @__w.Write("everrorsm.png\r\n        ");
                        break;
                    case "2":
                        @__w.Write("evwarningsm.png\r\n        ");
                        break;
                    case "3":
                        @__w.Write("evinformationsm.png\r\n        ");
                        break;
                    case "4":
                        @__w.Write("evsuccesssm.png\r\n        ");
                        break;
                    case "5":
                        @__w.Write("evfailuresm.png\r\n        ");
                        break;
                    default:
                        @__w.Write("space.gif");
                        break;
                }
                @__w.Write("\"  /> <strong>");
                // The "Microsoft-Windows-" part of the source name is removed for display only;
                // the search link below uses the full name.
                @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.Replace(item["Sourcename"].ToString(), "Microsoft-Windows-", "")));
                @__w.Write("</strong> Event ");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(item["Eventcode"]));
                @__w.Write(" <strong>");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(item["logfile"]));
                @__w.Write("</strong> \r\n          ");
                // The user cell is written only when the User column is non-blank after trimming.
                if ((item["User"].ToString().Trim() != "")) {
                    @__w.Write("\r\n          <strong>");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(item["User"]));
                    @__w.Write("</strong>\r\n");
                }
                System.Web.UI.HtmlTextWriter timeWriter;
                timeWriter = @__w;
                itemdate = ((System.DateTime)(item["timegenerated"]));
                timeWriter.Write(itemdate.ToString(LS.User.Current().DateTimeFormat));
                @__w.Write("\r\n       </td>\r\n\r\n      </tr>\r\n    </table>\r\n      <table border=\"0\" " +
                        "cellspacing=\"4\" cellpadding=\"0\">\r\n        <tr>\r\n          <td><table widt" +
                        "h=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"2\">\r\n            <tr>\r" +
                        "\n              <td width=\"80\" valign=\"top\"><table border=\"0\" cellspacing=\"0" +
                        "\" cellpadding=\"1\">               \r\n                <tr>\r\n                 " +
                        " <td><img src=\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/google10.png\" width=\"10\" height=\"10\" /></td>\r\n                  <td " +
                        "align=\"left\"><a href=\"https://www.google.com/search?q=");
                // The search query is "event <code> <source>", URL-encoded; for example, code 7036
                // and source X give "event 7036 X".
                @__w.Write(System.Web.HttpUtility.UrlEncode(("event " + (item["Eventcode"].ToString() + (" " + item["Sourcename"].ToString())))));
                @__w.Write("\"  target=\"_blank\" >Google</a></td>\r\n                </tr>\r\n              </tab" +
                        "le></td>\r\n              <td valign=\"top\" class=\"stipleft\"><table width=\"640\" b" +
                        "order=\"0\" cellspacing=\"0\" cellpadding=\"0\">\r\n                <tr>\r\n           " +
                        "       <td>");
                @__w.Write(LS.General.FixMessage(base.Server.HtmlEncode(item["Message"].ToString())));
                @__w.Write("</td>\r\n                  </tr>\r\n                </table></td>\r\n            " +
                        "  </tr>\r\n          </table></td>\r\n        </tr>\r\n      </table></td>\r\n " +
                        " </tr>\r\n  ");
                i = (i + 1);
            }
            @__w.Write("\r\n</table>\r\n");
        }
        
        /// <summary>
        ///__BuildControlTree 控件模型。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.events_aspx @__ctrl) {
            // The page uses asset.master, writes UTF-8 and turns off view state and event
            // validation, the same as the guest page.
            @__ctrl.MasterPageFile = "~/asset.master";
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            this.AddContentTemplate("assethead", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            // The script template goes into "assethead" and the dropdown and event list into
            // "assetdetail".
            this.AddContentTemplate("assetdetail", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        /// <summary>
        ///FrameworkInitialize 方法。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The tree is built after base initialization; the shared static dependencies are then
            // added for this instance.
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.events_aspx.@__fileDependencies);
            // This marks the request's collections for validation before the render methods read
            // AssetID and assetid.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        ///GetTypeHashCode 方法。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed value for this page type.
            return -141602096;
        }
        
        /// <summary>
        ///ProcessRequest 方法。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
