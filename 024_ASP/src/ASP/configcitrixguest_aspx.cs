/*
 * Renders the Citrix guest detail page for one asset into the "assetdetail" region of
 * asset.master. The constructor builds the page's file-dependency list once per type and keeps it
 * in static fields. FrameworkInitialize then builds the control tree, attaches those dependencies
 * and turns on request validation. At render time, assetid and subdet from the request decide the
 * output. A subdet of "citrixguest" (any case) lists the guest's own public properties as
 * label/value rows. A subdet of the form "ExtraInfo_<id>" shows a table of extra info for that
 * type beneath a strip of links to every extra info type. If the master's license lacks feature
 * access, a feature error page replaces the body.
 */
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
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
    ///configcitrixguest_aspx 的已编译版本
    ///</summary>
    public class configcitrixguest_aspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState, System.Web.SessionState.IReadOnlySessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so it is shared by every instance and request; once it is true, later
        /// constructors skip rebuilding the dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped result of GetWrappedFileDependencies, built in the first constructor
        /// run and attached to each instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        ///Profile 属性。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                // The cast assumes the context profile is a DefaultProfile; any other profile type
                // makes this getter throw InvalidCastException.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        ///SupportAutoEvents 属性。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool SupportAutoEvents {
            get {
                // Returning false means handlers such as Page_Load are not bound automatically by
                // their method names for this page.
                return false;
            }
        }
        
        /// <summary>
        ///ApplicationInstance 属性。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        ///Master 属性。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public new global::ASP.asset_master Master {
            get {
                // Typed view of the master page; the render method reads Master.license through
                // it, so it relies on MasterPageFile being asset.master as set in
                // __BuildControlTree.
                return ((global::ASP.asset_master)(base.Master));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public configcitrixguest_aspx() {
            // The dependencies are this page plus asset.master and main.master with their code
            // files, five paths in all, registered once and shared by all instances.
            this.AppRelativeVirtualPath = "~/configcitrixguest.aspx";
            if ((global::ASP.configcitrixguest_aspx.@__initialized == false)) {
                string[] dependencies;
                dependencies = new string[5];
                dependencies[0] = "~/configcitrixguest.aspx";
                dependencies[1] = "~/asset.master";
                dependencies[2] = "~/asset.master.cs";
                dependencies[3] = "~/main.master";
                dependencies[4] = "~/main.master.cs";
                global::ASP.configcitrixguest_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.configcitrixguest_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        ///__BuildControlContent1 控件模型。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
        }
        
        /// <summary>
        ///__BuildControlContent2 控件模型。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            // This content region has no child controls; all of its markup comes from
            // __RenderContent2 when the placeholder renders.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent2));
        }
        
        /// <summary>
        ///__RenderContent2 呈现方法。
        ///</summary>
        private void @__RenderContent2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\r\n    ");
// The permission check for Visible runs before the guest, license or extra info are loaded.
LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Visible);
		// assetid must be an integer string; int.Parse throws on a missing or non-numeric value.
		// guest may still be null, and later branches check for that.
		LS.Models.Citrix.CitrixGuest guest =LS.Controllers.Citrix.CitrixGuestController.GetGuestByAssetId(int.Parse(Request["assetid"]));	
		LS.License license = (LS.License) LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License);
        string subdet = Request["subdet"];
		// i counts rendered rows; the extra info table uses its parity to stripe rows, and it is
		// reset to 1 before the body renders.
		int i=1;	
		/*extra info: */
		DataTable _dtExtraInfo=new DataTable();    
        // Stays empty unless an extra info type is resolved below; the same icon is then drawn at
        // the start of every extra info row.
        string libraryicon = ""; 
        // Only subdet values with an underscore are parsed. For example, "ExtraInfo_3" splits into
        // "ExtraInfo" and "3", and "3" is passed to GetExtraInfoType. Any other value leaves
        // _dtExtraInfo with no rows, so the "No information found." branch renders.
        if (subdet.Contains("_"))
        {
            // This prefix comparison is case-sensitive, unlike the later ToLower comparison
            // against "citrixguest", so "extrainfo_3" loads no data.
            if (subdet.Split('_')[0] == "ExtraInfo")
            {
                LS.Models.Citrix.CitrixGuestExtraInfoType lib = LS.Controllers.Citrix.CitrixGuestController.GetExtraInfoType(subdet.Split('_')[1]);
                if (lib != null && guest != null)
                {
                    // Runs the Web50configcitrixguestExtraInfo query with the guest id and the
                    // type id. Both the type and the guest must exist, or the table stays empty.
                    _dtExtraInfo = LS.DB.ExecuteObject("Web50configcitrixguestExtraInfo", true, LS.DB.NewDBParameter("@guestId", guest.GuestId), LS.DB.NewDBParameter("@infoTypeId",lib.InfoTypeId));
                    libraryicon = lib.ExtraInfoTypeIcon16;
                    if (!lib.IsDictionary)
                    {
                        // For types that are not dictionaries, the first column is removed before
                        // rendering, so it appears in neither the header nor the rows. Columns (A,
                        // B, C) render as B and C.
                        _dtExtraInfo.Columns.RemoveAt(0);
                    }
                }
            }
        }
        // Every extra info type is loaded on each request, but the list is used only for the link
        // strip, which is drawn when subdet is not the guest view.
        List<LS.Models.Citrix.CitrixGuestExtraInfoType>  extraInfo=  LS.Controllers.Citrix.CitrixGuestController.GetExtraInfoTypes();
		
		// The top menu always has two links: Citrix Guest, with subdet Citrixguest, and Extra
		// Info, which opens subdet ExtraInfo_1.
		@__w.Write("\r\n    <table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">" +
                "\r\n        <tr>\r\n            <td>\r\n                <table width=\"100%\" border=\"0" +
                "\" cellpadding=\"0\" cellspacing=\"0\" class=\"compmenu\">\r\n                    <tr>\r" +
                "\n                        <td>\r\n                            <table border=\"0\" cell" +
                "padding=\"1\" cellspacing=\"0\">\r\n                                <tr>\r\n                  " +
                "                  <td valign=\"middle\">\r\n                                        <spa" +
                "n class=\"small\">\r\n                                            <img src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/XENServer_Guest16.png\" width=\"16\" height=\"16\" hspace=\"2\" align=\"absb" +
                "ottom\" />\r\n                                        </span>\r\n                       " +
                "                 <a href=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("configcitrixguest.aspx?AssetID=");
            @__w.Write(System.Web.HttpUtility.UrlEncode(Request["assetid"]));
            @__w.Write("&amp;maindet=Citrixguest&amp;cfgname=Citrixguest&amp;subdet=Citrixguest&amp;long=0\" cla" +
                "ss=\"");
            // getSubclass receives the same key that each link puts in subdet ("Citrixguest" here)
            // and supplies the link's CSS class.
            @__w.Write(LS.General.getSubclass("Citrixguest"));
            @__w.Write("\">Citrix Guest</a>\r\n                                    </td>\r\n               " +
                "                     <td valign=\"middle\">\r\n                                        <" +
                "span class=\"small\">\r\n                                            <img src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/ExtraInfo.png\" width=\"16\" height=\"16\" hspace=\"2\" align=\"absbottom\" />" +
                "\r\n                                        </span>\r\n                                    " +
                "    <a href=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("configcitrixguest.aspx?AssetID=");
            @__w.Write(System.Web.HttpUtility.UrlEncode(Request["assetid"]));
            @__w.Write("&amp;maindet=ExtraInfo&amp;cfgname=ExtraInfo&amp;subdet=ExtraInfo_1&amp;long=0\" clas" +
                "s=\"");
            @__w.Write(LS.General.getSubclass("ExtraInfo"));
            @__w.Write("\">Extra Info</a>\r\n                                    </td>\r\n                 " +
                "               </tr>\r\n                            </table>\r\n                       " +
                "</td>\r\n                    </tr>\r\n                </table>\r\n            </td>\r\n" +
                "        </tr>\r\n        ");
// The type strip appears for any subdet other than "citrixguest", including values that matched no
// type.
if(subdet.ToLower()!="citrixguest")
		{
			@__w.Write("\r\n        <tr>\r\n            <td align=\"left\" valign=\"top\">\r\n                " +
                    "<table border=\"0\" cellpadding=\"1\" cellspacing=\"2\">\r\n                    <t" +
                    "r>\r\n                        ");
// One cell per extra info type. Each link carries the type id in subdet and the type name in
// cfgname and Title, which is the form the parsing at the top of this method expects.
foreach(LS.Models.Citrix.CitrixGuestExtraInfoType library in extraInfo)
			{   
	       
			@__w.Write("\r\n                        <td>\r\n                            <img src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(library.ExtraInfoTypeIcon16));
            @__w.Write(" \" width=\"16\" height=\"16\" hspace=\"2\" align=\"absbottom\" />\r\n            " +
                "                <a href=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("configcitrixguest.aspx?AssetID=");
            @__w.Write(System.Web.HttpUtility.UrlEncode(Request["assetid"]));
            @__w.Write("&amp;maindet=extrainfo&amp;cfgname=");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(library.Name));
            @__w.Write("&amp;subdet=ExtraInfo_");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(library.InfoTypeId));
            @__w.Write("&amp;Title=");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(library.Name));
            @__w.Write("\" class=\"");
            System.Web.UI.HtmlTextWriter @__o;
            @__o = @__w;
            // The class comes from getSubclass with the same "ExtraInfo_<id>" key that the link
            // puts in subdet.
            @__o.Write(System.Web.HttpUtility.HtmlEncode(LS.General.getSubclass(("ExtraInfo_" + library.InfoTypeId))));
            @__w.Write("\">");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(library.Name));
            @__w.Write(" </a>\r\n                        </td>\r\n                        ");
}
			@__w.Write("\r\n                    </tr>\r\n                </table>\r\n            </td>" +
                    "\r\n        </tr>\r\n        ");
} 
        
		// Without feature access, FeatureError.aspx is executed in place of the body, so neither
		// the guest properties nor the extra info table render.
		if (!Master.license.HasAccessToFeatures()){
			@__w.Write("\r\n            <tr>\r\n                <td>\r\n                    ");
            // The query passes assetpage=1 and the integer value of Features.Citrix to the error
            // page.
            Server.Execute((LS.General.PathPrefix() + ("FeatureError.aspx?assetpage=1&feature=" + ((int)(LS.Enums.Features.Citrix)).ToString())));
            @__w.Write("\r\n                </td>\r\n            </tr>\r\n        ");
}else{
			@__w.Write("\r\n            <tr>\r\n                <td>");
 
                     i = 1;
                    if(subdet.ToLower()!="citrixguest")
                    {
                        
                        
                        // The header row has a spacer cell, one caption per column and a filler
                        // cell; each data row has an icon cell, one value per column and a filler.
                        if (_dtExtraInfo.Rows.Count > 0)
                        {
                        @__w.Write("\r\n                            <table width=\"100%\" border=\"0\" cellpadding=\"2" +
                                "\" cellspacing=\"0\" style=\"border-top: 1px solid #CCCCCC;\">\r\n           " +
                                "                     <tr>\r\n                                    <td " +
                                "width=\"10\" class=\"tblcell\">&nbsp;</td>\r\n                              " +
                                "      ");
foreach (DataColumn myColum in _dtExtraInfo.Columns)
                                    {
                                        {
                                        @__w.Write("\r\n                                    <td valign=\"middle\" class=\"tblcell\" sty" +
                                                "le=\"white-space: nowrap\">");
                                        @__w.Write(System.Web.HttpUtility.HtmlEncode(myColum.Caption));
                                        @__w.Write("</td>\r\n\r\n                                    ");
}
                                    }
                                    
                            @__w.Write("\r\n                                    <td class=\"tblcell\" width=\"100%\">&nb" +
                                    "sp;</td>\r\n                                </tr>\r\n\r\n                " +
                                "                ");
foreach (DataRow myRow in _dtExtraInfo.Rows)
                                {

                                @__w.Write("\r\n                                <tr ");
                                // Rows where i is even get class "ne"; since i starts at 1, the
                                // second, fourth and later even rows are marked.
                                if (i % 2 == 0)
                                {
                                @__w.Write("class=\"ne\"");
                                }@__w.Write(">\r\n                                    <td width=\"16\" valign=\"" +
                                        "top\" class=\"stippel\">\r\n                                       " +
                                        " <img src=\"");
                                @__w.Write(LS.General.PathPrefix());
                                @__w.Write("images/");
                                @__w.Write(System.Web.HttpUtility.HtmlEncode(libraryicon));
                                @__w.Write("\" width=\"16\" height=\"16\" />\r\n                               " +
                                        "         ");
// j counts columns within the row, so only the first value cell gets class "stippel" and the rest
// get "lef".
int j = 0; @__w.Write("                  \r\n                                    </td>\r\n              " +
                                        "                      ");
foreach (DataColumn myColum in _dtExtraInfo.Columns)
                                    {
                                    {
                                        j++;
                                    @__w.Write("\r\n                                    <td valign=\"top\" class=\"");
                                    @__w.Write( j==1 ? "stippel" : "lef");
                                    @__w.Write("\" style=\"white-space: nowrap\">\r\n                             " +
                                            "           ");
// The value is looked up by Caption. A DataColumn's Caption defaults to its ColumnName unless it
// has been set.
string data= myRow[myColum.Caption].ToString();
                                        @__w.Write(System.Web.HttpUtility.HtmlEncode(data));
                                        @__w.Write("\r\n                                    </td>\r\n                " +
                                                "                    ");

                                        }
                                    }
                                    @__w.Write("\r\n                                    <td class=\"lef\" width=\"" +
                                            "100%\">&nbsp;</td>\r\n                                </tr>" +
                                "\r\n                                ");
i++;  } @__w.Write("\r\n                            </table>\r\n                        ");
}else{
                            @__w.Write("\r\n                           <div style=\"margin-left: 10px;\">No infor" +
                                    "mation found.</div>    \r\n                        ");
}   
                    }
                    else
                    {
                     // When no guest was found for the asset, the guest view writes nothing inside
                     // the cell.
                     if(guest!=null)
		{   
	        // DeclaredOnly limits the rows to properties declared on CitrixGuest itself, excluding
	        // inherited ones.
	        System.Reflection.PropertyInfo[] myProp  = typeof(LS.Models.Citrix.CitrixGuest).GetProperties(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            // Names are compared in lowercase with the invariant culture, so these identifiers and
            // link fields are hidden whatever their casing.
            List<string> skipColumns = new List<string> { "guestid", "hostid", "assetid", "icon", "hostid", "host", "assettype", "uuid", "instanceuuid", "show", "applianceid" };
			@__w.Write("\r\n                    <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspac" +
                    "ing=\"0\" style=\"border-top: 1px solid #CCCCCC;\">\r\n                        ");
// The appliance row comes first, and only when ApplianceId is above zero and the appliance has a
// name. A non-empty description is appended after " - ".
if (guest.ApplianceId.HasValue && guest.ApplianceId > 0)
		{
			var appId = guest.ApplianceId;
			LS.Models.Citrix.CitrixAppliance appliance=LS.Controllers.Citrix.CitrixGuestController.GetApplicanceByApplianceId(appId.Value);
            if (appliance != null && !string.IsNullOrEmpty(appliance.Name))
            {
			@__w.Write("\r\n                        <tr>\r\n                            <td valign=\"middle" +
                            "\" style=\"white-space: nowrap\" class=\"stippel\"></td>\r\n                 " +
                            "           <td valign=\"middle\" style=\"white-space: nowrap\" class=\"stipp" +
                            "el\">Appliance</td>\r\n                            <td class=\"lef\" align=\"r" +
                            "ight\" style=\"white-space: nowrap\">\r\n                                ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(appliance.Name));
			@__w.Write("\r\n                                ");
if(!string.IsNullOrEmpty(appliance.Description))
		{@__w.Write("\r\n                                                - ");
@__w.Write(System.Web.HttpUtility.HtmlEncode(appliance.Description));
@__w.Write("\r\n                                ");
}@__w.Write("\r\n                            </td>\r\n                            <td width=\"100%\" cla" +
                        "ss=\"stippel\">&nbsp;</td>\r\n                        </tr>\r\n                  " +
                        "      ");
i++;
            }
        }

    // Properties are ordered by name, so the rows come out alphabetically no matter what order
    // reflection returns them in.
    foreach (var guestProperty in myProp.OrderBy(x => x.Name)) 
    {
        var val = guestProperty.GetValue(guest, null);
        // A property is skipped when its value is null, its ToString is empty or its name is on
        // the skip list. A null DateTime? or bool? therefore never reaches the casts below.
        if (val != null && !string.IsNullOrEmpty(val.ToString()) && !skipColumns.Contains(guestProperty.Name.ToLower(System.Globalization.CultureInfo.InvariantCulture)))
        {
        @__w.Write("\r\n                        <tr>\r\n                            <td valign=\"middle" +
                "\" style=\"white-space: nowrap\" class=\"stippel\"></td>\r\n                            <td " +
                "valign=\"middle\" style=\"white-space: nowrap\" class=\"stippel\">");
        // The property name, split at camel-case boundaries, becomes the row label.
        @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.CamelCaseSplit(guestProperty.Name)));
        @__w.Write("</td>\r\n                            <td class=\"lef\" align=\"right\" style=\"white-spac" +
                "e: nowrap\">\r\n                                ");
if (guestProperty.PropertyType == typeof(DateTime) || guestProperty.PropertyType == typeof(DateTime?))
                {
                // The boxed non-null value unboxes to DateTime whether the property is DateTime or
                // DateTime?, and it is formatted with the current user's DateTimeFormat.
                @__w.Write(System.Web.HttpUtility.HtmlEncode(((DateTime)guestProperty.GetValue(guest, null)).ToString(LS.User.Current().DateTimeFormat)));
                @__w.Write("\r\n                                ");
} 
                                else if (guestProperty.PropertyType == typeof(bool) || guestProperty.PropertyType == typeof(bool?))
                                {
                         // Booleans render as "yes" or "no" instead of True or False.
                         @__w.Write(System.Web.HttpUtility.HtmlEncode( ((bool)guestProperty.GetValue(guest, null)) ? "yes" : "no"));
                         @__w.Write("\r\n                                ");
} 
                                            else if (guestProperty.Name.ToLower() == "memory")
                                            {
                                  // Only the property named memory (any case) goes through the
                                  // size formatter, which receives the value as a string.
                                  @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.ConvertSizeToHumanReadableFormat(guestProperty.GetValue(guest, null).ToString(),true)));
                                  @__w.Write("\r\n                                ");
} else
								{
							// Every other type is HTML-encoded through the object overload of
							// HtmlEncode.
							@__w.Write(System.Web.HttpUtility.HtmlEncode(guestProperty.GetValue(guest, null)));
							@__w.Write("\r\n                                ");
} 
                @__w.Write("\r\n                            </td>\r\n                            <td width=\"100%\" class=\"stippel\">&nbsp;</" +
                "td>\r\n                            ");
                i++;
                @__w.Write("\r\n                        </tr>\r\n                        ");
}
    }
				
			@__w.Write("\r\n                    </table>\r\n                    ");
}			
		}
				@__w.Write("\r\n                </td>\r\n            </tr>\r\n        ");
} 
        @__w.Write("\r\n    </table>\r\n");

        }
        
        /// <summary>
        ///__BuildControlTree 控件模型。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(ASP.configcitrixguest_aspx @__ctrl) {
            // The page uses asset.master, writes UTF-8 and turns off both view state and event
            // validation.
            @__ctrl.MasterPageFile = "~/asset.master";
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // The two content templates fill the master's "assethead" and "assetdetail"
            // placeholders; the detail template is the one that renders the page body.
            this.AddContentTemplate("assethead", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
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
            // The tree must be built after the base initialization, and the static dependencies
            // are attached per instance after it.
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.configcitrixguest_aspx.@__fileDependencies);
            // ValidateInput marks the form, query string and cookies for validation when they are
            // next read, which covers the Request[...] reads during rendering.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        ///GetTypeHashCode 方法。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed value for this page type.
            return -2004410673;
        }
        
        /// <summary>
        ///ProcessRequest 方法。
        ///</summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(HttpContext context) {
            // Processing is left entirely to the base Page.
            base.ProcessRequest(context);
        }
    }
}
