/*
 * Renders the BitLocker page for an asset as a fragment of HTML table rows, showing when Active
 * Directory was last scanned and listing each recovery key. Nothing is written unless the current
 * user holds the AssetCloakedDevicesRW permission. The constructor builds the shared
 * file-dependency list once. FrameworkInitialize then installs the render method, attaches those
 * dependencies and turns on request validation. The render method reads LastScan and Keys, which
 * are members of the base page.
 */
namespace ASP {
    using LS;
    using LS.Enums;
    using LS.Models;
    using LS.Models.ActiveDirectory;
    using System.Web;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    public class asset_bitlocker_aspx : global::Asset_Bitlocker, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set after the first constructor call has stored the dependency list, so later instances
        /// skip rebuilding it.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Static, so it is shared by every instance; FrameworkInitialize attaches it to each page.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public asset_bitlocker_aspx() {
            this.AppRelativeVirtualPath = "~/Asset/Bitlocker.aspx";
            // Only the first construction builds the list from the markup path and the code-behind
            // path; later ones reuse the stored value.
            if ((global::ASP.asset_bitlocker_aspx.@__initialized == false)) {
                string[] @__keys = new string[2];
                @__keys[0] = "~/Asset/Bitlocker.aspx";
                @__keys[1] = "~/Asset/BitLocker.aspx.cs";
                global::ASP.asset_bitlocker_aspx.@__fileDependencies = this.GetWrappedFileDependencies(@__keys);
                global::ASP.asset_bitlocker_aspx.@__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.asset_bitlocker_aspx @__ctrl) {
            // The page keeps no view state, so nothing from this output round-trips through a
            // hidden field.
            @__ctrl.EnableViewState = false;
            this.@InitializeCulture();
            // Output comes from the method below through this delegate, not from child controls.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__Render__control1));
        }
        
        private void @__Render__control1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 14 "..\..\Asset\BitLocker.aspx"
 // Without this permission the method writes nothing at all, not even the scan line.
 if (LS.User.Current().@IsInRole(LS.Enums.Permission.AssetCloakedDevicesRW)) { 
            
            #line default
            #line hidden
            @__w.Write("\n    <tr>\n        <td class=\"mhead\">\n            <table width=\"100%\" bo" +
"rder=\"0\" cellspacing=\"0\" cellpadding=\"0\">\n                <tr>\n                    " +
"<td>\n                        ");
            
            #line 19 "..\..\Asset\BitLocker.aspx"
 // LastScan is nullable; when it has a value it is formatted with the current user's
 // DateTimeFormat and HTML-encoded, otherwise the text "Not scanned yet." is shown.
 if (LastScan.HasValue) { 
            
            #line default
            #line hidden
            @__w.Write("\n                            Last AD scan at ");
            
            #line 20 "..\..\Asset\BitLocker.aspx"
@__w.Write(System.Web.HttpUtility.HtmlEncode(LastScan.Value.ToString(LS.User.Current().@DateTimeFormat)));
            
            #line default
            #line hidden
            @__w.Write("\n                        ");
            
            #line 21 "..\..\Asset\BitLocker.aspx"
            } else { 
            
            #line default
            #line hidden
            @__w.Write("\n                            Not scanned yet.\n                       " +
" ");
            
            #line 23 "..\..\Asset\BitLocker.aspx"
            } 
            
            #line default
            #line hidden
            @__w.Write("\n                    </td>\n                </tr>\n            </tabl" +
"e>\n        </td>\n    </tr>\n    <tr>\n        <td>\n            ");
            
            #line 27 "..\..\Asset\BitLocker.aspx"
 // An empty Keys collection produces the "No information found." block instead of the table.
 if (Keys.Count > 0) { 
            
            #line default
            #line hidden
            @__w.Write("\n                <table width=\"100%\" cellspacing=\"0\" cellpadding=\"1\" bord" +
"er=\"0\">\n                    <tbody>\n                        ");
            
            #line 29 "..\..\Asset\BitLocker.aspx"
                       // The row counter starts at 1, so the first row is odd and unstyled.
                       int x = 1; 
            
            #line default
            #line hidden
            
            #line 30 "..\..\Asset\BitLocker.aspx"
                       foreach (LS.Models.ActiveDirectory.BitLockerRecoveryKey key in Keys) { 
                
            
            #line default
            #line hidden
            @__w.Write("\n                            <tr ");
            
            #line 31 "..\..\Asset\BitLocker.aspx"
                        // Only even rows get the "ne" class. With three keys, x runs 1, 2, 3, so
                        // just the second row is marked.
                        if ((x % 2) == 0) { 
            
            #line default
            #line hidden
            @__w.Write("class=\"ne\"");
            
            #line 31 "..\..\Asset\BitLocker.aspx"
                    } 
            
            #line default
            #line hidden
            @__w.Write(">\n                                <td width=\"16\">\n                     " +
"               <img src=\"");
            
            #line 33 "..\..\Asset\BitLocker.aspx"
                            @__w.Write(LS.General.@PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/key.png\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\"/>\n        " +
"                        </td>\n                                <td>\n                   " +
"                 ");
            
            #line 36 "..\..\Asset\BitLocker.aspx"
                                // The key value is HTML-encoded before it goes into the cell.
                                @__w.Write(System.Web.HttpUtility.HtmlEncode(key.@RecoveryKey));
            
            #line default
            #line hidden
            @__w.Write("\n                                </td>\n                            " +
"</tr>   \n                            ");
            
            #line 39 "..\..\Asset\BitLocker.aspx"
                            // Incremented after each row is written, which keeps the striping in
                            // step with the loop.
                            x++; 
            
            #line default
            #line hidden
            
            #line 40 "..\..\Asset\BitLocker.aspx"
                       } 
            
            #line default
            #line hidden
            @__w.Write("\n                    </tbody>\n                </table>\n            ");
            
            #line 41 "..\..\Asset\BitLocker.aspx"
 } else { 
            
            #line default
            #line hidden
            @__w.Write("\n                <div style=\"margin: 15px 5px;\">\n                    No " +
"information found.\n                </div>\n            ");
            
            #line 44 "..\..\Asset\BitLocker.aspx"
             } 
            
            #line default
            #line hidden
            @__w.Write("\n        </td>\n    </tr>\n");
            
            #line 48 "..\..\Asset\BitLocker.aspx"
    } 
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base setup runs first; building the tree then sets the render delegate before
            // the dependencies are attached.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.asset_bitlocker_aspx.@__fileDependencies);
            // Turns on ASP.NET request validation, so form, query string and cookie values are
            // checked when they are read later in the request.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed value, so every instance of this page type reports the same hash.
            return -1225848638;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Hands the request to the base page's processing pipeline unchanged.
            base.ProcessRequest(context);
        }
    }
}
