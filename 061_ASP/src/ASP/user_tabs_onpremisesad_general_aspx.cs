/*
 * Renders the general tab for one user as a single HTML fragment. It uses directory data from
 * AdUser, or local account data when LocalUser is set. The constructor records the page path and,
 * once per process, the two files the page depends on. FrameworkInitialize then installs
 * __Render__control1 as the only rendering step, registers those dependencies and switches on
 * request validation. Rendering writes straight to the supplied writer in this order: a client
 * script for deleting a custom picture, the user attribute tables, an optional picture section, a
 * logon computer table, a group table, and finally the output of up to two sub-pages run through
 * Server.Execute. The render method reads inherited members such as Username, Userdomain, Upn,
 * Editing, HasCustomImage and LogonComputers but never assigns them, so their values come from the
 * base class.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.IO;

namespace ASP {
    /// <summary>
    /// Combines the base page class, which supplies the user members read during rendering, with
    /// IHttpHandler so requests can be dispatched to it directly. All markup comes from the render
    /// delegate rather than from child controls.
    /// </summary>
    public class user_tabs_onpremisesad_general_aspx : global::User_Tabs_OnPremisesAd_General, System.Web.IHttpHandler 
{
        
        /// <summary>
        /// Set to true by the first constructor call so the dependency list is built only once for
        /// the type. Being static, it is shared by every instance in the process.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list built in the constructor, which FrameworkInitialize
        /// hands to AddWrappedFileDependencies on every request. It stays null until the first
        /// instance has been constructed.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Constructor. It sets the app-relative path on every instance, but fills the static
        /// dependency list only while __initialized is still false. The two dependencies are the
        /// markup file and its code file, so a change to either one makes the runtime treat this
        /// page type as out of date.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public user_tabs_onpremisesad_general_aspx() {
            string[] dependencies;
            // Set per instance rather than statically because each page object carries its own
            // virtual path, which the page framework uses when resolving relative URLs.
            this.AppRelativeVirtualPath = "~/User/Tabs/OnPremisesAd/General.aspx";
            if ((global::ASP.user_tabs_onpremisesad_general_aspx.__initialized == false)) {
                // Exactly two entries: index 0 is the markup file and index 1 its code file,
                // matching the array size of 2.
                dependencies = new string[2];
                dependencies[0] = "~/User/Tabs/OnPremisesAd/General.aspx";
                dependencies[1] = "~/User/Tabs/OnPremisesAd/General.aspx.cs";
                // GetWrappedFileDependencies converts the virtual paths into the form the runtime
                // stores. The result is reused by every later request instead of being recomputed.
                global::ASP.user_tabs_onpremisesad_general_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.user_tabs_onpremisesad_general_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Prepares the page before rendering. View state is switched off for the whole page, so
        /// nothing rendered here round-trips state in a hidden field. The culture is then
        /// initialized and the render delegate installed. It is called once per request from
        /// FrameworkInitialize.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(user_tabs_onpremisesad_general_aspx __ctrl) {
            __ctrl.EnableViewState = false;
            // InitializeCulture runs here, before any output, so any culture it sets already
            // applies to every value formatted later in the render method.
            this.InitializeCulture();
            // With a render delegate set, rendering calls __Render__control1 instead of walking
            // child controls, so all page output comes from that one method.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// Writes the whole tab in a fixed order: the delete-picture script and the opening wrapper
        /// div, then either the directory user tables or the local user tables, then the picture,
        /// logon computer and group sections, and last the sub-pages. __w is the writer supplied by
        /// the page framework; the parameterContainer argument is not read.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Opens a client script that binds the click handler through delegation on the
            // document, so it also works for the #imgDel link rendered later in this method. On
            // confirmation it sets the value of #delimg to 1, hides #imgInfo, and points
            // #userPicture first at a loading image and then at a fresh thumbnail URL built from
            // the values written next.
            __w.Write("\n\n<script type=\"text/javascript\">\n    $(document).on(\'click\', \'#imgDel\', function(e) {\n        e.preventDefault();\n        CustomConfirmdialog(\'Are you sure you want to delete this image?\', function (data) {\n            if (data) {\n                $(\'#delimg\').val(\'1\');\n                $(\'#imgInfo\').hide();\n                $(\'#userPicture\').attr(\'src\', \'");
            // The value of LS.General.PathPrefix() is put in front of every image and page path in
            // this method, this loading image included.
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/loading.gif\');\n                $(\'#userPicture\').attr(\'src\', \'Thumbnail.aspx?user=");
            // Username and Userdomain are URL-encoded because they land in a query string inside a
            // single-quoted JavaScript literal. For example, a user name of "user 1" becomes
            // user+1.
            __w.Write(System.Web.HttpUtility.UrlEncode(Username));
            __w.Write("&domain=");
            __w.Write(System.Web.HttpUtility.UrlEncode(Userdomain));
            // The ddd parameter gets a random whole number from 0 to 10000 on each click, so the
            // browser requests a new thumbnail instead of reusing a cached one. temp=0 is passed
            // as written.
            __w.Write("&size=100&temp=0&ddd=\' + Math.round(Math.random()*10000) + \'");
            if (Application["UserThumbnailVersions"] != null && ((Dictionary<string, int>)Application["UserThumbnailVersions"]).ContainsKey(Userdomain + "\\" + Username)) {
                Response.Write("&imageversion=" + ((Dictionary<string, int>)Application["UserThumbnailVersions"])[Userdomain + "\\" + Username].ToString());
            }
            __w.Write("\');\n                ");
            // The condition is evaluated on the server, so the JavaScript line is either present
            // or absent in the page. When the directory record already has a picture, the script
            // also hides every .customdefaultimg element after deletion; that class is carried by
            // both the thumbnail and the info table rendered further down.
            if (AdUser != null && !String.IsNullOrEmpty(AdUser.Picture)) {
                __w.Write("\n                $(\'.customdefaultimg\').hide();\n                ");
            }
            // Closes the confirm callback, whose else branch returns false without touching the
            // page. The userdataTab div opened here stays open until the final write of the
            // method.
            __w.Write("\n            }\n            else return false;\n        });\n    });\n</script>\n\n<div data-parent-id=\"");
            // HtmlEncode receives the integer 1 through its object overload, so both data
            // attributes always render as the text 1.
            __w.Write(System.Web.HttpUtility.HtmlEncode(1));
            __w.Write("\" data-id=\"");
            __w.Write(System.Web.HttpUtility.HtmlEncode(1));
            __w.Write("\" class=\"userdataTab\">\n    ");
            
            // Chooses the layout. With no local account, the tab shows directory data from AdUser
            // in this branch; otherwise it shows the local account layout in the else branch
            // further down.
            if (LocalUser == null) {
                __w.Write("\n        <div class=\"cbar\" style=\"margin-left: 0px; margin-bottom: 0px; margin-top: -1px;\">\n            <img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/");
                // Whether WhenCreated has a value picks both the icon and the title. With a value
                // the header shows activedirectory.png and "Active Directory User Information";
                // without one it shows scanning-ad-domain-16.png and "Domain User Information".
                __w.Write(AdUser.WhenCreated.HasValue ? "activedirectory.png" : "scanning-ad-domain-16.png");
                __w.Write("\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" />&nbsp;\n            ");
                __w.Write(AdUser.WhenCreated.HasValue ? "Active Directory" : "Domain");
                __w.Write(" User Information\n            <span id=\"lastuserscan\" class=\"lastuserscan\">\n                ");
                if (AdUser != null) {
                    // The last scan time is formatted with the current viewer's DateTimeFormat and
                    // HTML-encoded. Without a LastChanged value the lastuserscan span is still
                    // written, but empty.
                    if (AdUser.LastChanged != null) {
                        __w.Write("\n                    &nbsp;-&nbsp;\n                    Last scan attempt:&nbsp;");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.LastChanged.Value.ToString(LS.User.Current().DateTimeFormat)));
                        __w.Write("\n                ");
                    }
                }
                __w.Write("\n            </span>\n        </div>\n        <table class=\"wrapa\" border=\"0\" cellspacing=\"0\" cellpadding=\"2\">\n            <tr>\n                <td valign=\"top\">\n                    <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\" >\n                        ");
                
                // && binds tighter than ||, so this reads as: AdUser has a user name, or the
                // request has a non-empty username. For example, AdUser null with ?username=user1
                // still shows the row, and the next lines take the value from the request.
                if (AdUser != null && !String.IsNullOrEmpty(AdUser.Username) || (Request["username"] != null && !String.IsNullOrEmpty(Request["username"]))) {
                    __w.Write("\n                            <tr>\n                                <td width=\"95\" align=\"right\" valign=\"top\"><strong>Username:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\">");
                    // Prefers AdUser.Username and falls back to the request value only when AdUser
                    // is null or its user name is empty. Either way the text is HTML-encoded.
                    __w.Write(System.Web.HttpUtility.HtmlEncode((AdUser == null || String.IsNullOrEmpty(AdUser.Username) ? Request["username"] : AdUser.Username)));
                    __w.Write("</td>\n                            </tr>\n                        ");
                }
                
                // Same precedence as the username row: a domain from AdUser, or a non-empty domain
                // value in the request, is enough to write the row.
                if (AdUser != null && !String.IsNullOrEmpty(AdUser.Userdomain) || (Request["domain"] != null && !String.IsNullOrEmpty(Request["domain"]))) {
                    __w.Write("\n                            <tr>\n                                <td width=\"95\" align=\"right\" valign=\"top\"><strong>Domain:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\">\n                                    ");
                    
                    // Only a domain taken from AdUser becomes a link to the users-by-domain
                    // report. A domain that came from the request is shown as plain encoded text.
                    if (AdUser == null || String.IsNullOrEmpty(AdUser.Userdomain)) {
                        __w.Write(System.Web.HttpUtility.HtmlEncode(Request["domain"]));
                        __w.Write("\n                                    ");
                    }
                    else {
                        __w.Write("\n                                        <a href=\"");
                        __w.Write(LS.General.PathPrefix());
                        // The domain is URL-encoded into the link twice, once inside the report
                        // title and once as the @domain parameter. The separators are written as
                        // &amp;, which the browser decodes back to & when following the link. The
                        // visible text instead passes through LS.General.MakeTextok and then
                        // HtmlEncode.
                        __w.Write("Report/report.aspx?det=web50findusersbydomain&amp;title=Users in domain ");
                        __w.Write(System.Web.HttpUtility.UrlEncode(AdUser.Userdomain));
                        __w.Write("&amp;@domain=");
                        __w.Write(System.Web.HttpUtility.UrlEncode(AdUser.Userdomain));
                        __w.Write("\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.MakeTextok(AdUser.Userdomain)));
                        __w.Write("</a>\n                                    ");
                    }
                    __w.Write("\n                                </td>\n                            </tr>\n                        ");
                }
                
                // Every row from here to the SID needs AdUser to exist, and each is written only
                // when its own value is non-empty. With AdUser null, the only possible row is the
                // UPN from the page's own Upn member in the else-if at the end of this block.
                if (AdUser != null) {
                    if (!String.IsNullOrEmpty(AdUser.FirstName)) {
                        __w.Write("\n                                <tr>\n                                    <td width=\"95\" align=\"right\" valign=\"top\"><strong>First name:</strong>&nbsp;</td>\n                                    <td align=\"left\" class=\"stippel\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.FirstName));
                        __w.Write("</td>\n                                </tr>\n                            ");
                    }
                    if (!String.IsNullOrEmpty(AdUser.Initials)) {
                        __w.Write("\n                                <tr>\n                                    <td width=\"95\" align=\"right\" valign=\"top\"><strong>Initials:</strong>&nbsp;</td>\n                                    <td align=\"left\" class=\"stippel\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.Initials));
                        __w.Write("</td>\n                                </tr>\n                            ");
                    }
                    if (!String.IsNullOrEmpty(AdUser.LastName)) {
                        __w.Write("\n                                <tr>\n                                    <td width=\"95\" align=\"right\" valign=\"top\"><strong>Last name:</strong>&nbsp;</td>\n                                    <td align=\"left\" class=\"stippel\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.LastName));
                        __w.Write("</td>\n                                </tr>\n                            ");
                    }
                    if (!String.IsNullOrEmpty(AdUser.Name)) {
                        __w.Write("\n                                <tr>\n                                    <td width=\"95\" align=\"right\" valign=\"top\"><strong>Name:</strong>&nbsp;</td>\n                                    <td align=\"left\" class=\"stippel\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.Name));
                        __w.Write("</td>\n                                </tr>\n                            ");
                    }
                    if (!String.IsNullOrEmpty(AdUser.DisplayName)) {
                        __w.Write("\n                                <tr>\n                                    <td width=\"95\" align=\"right\" valign=\"top\"><strong>Display name:</strong>&nbsp;</td>\n                                    <td align=\"left\" class=\"stippel\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.DisplayName));
                        __w.Write("</td>\n                                </tr>\n                            ");
                    }
                    // The UPN comes from AdUser when set, otherwise from the page's Upn member.
                    // The row is skipped when both are empty.
                    if (!String.IsNullOrEmpty(AdUser.Upn)) {
                        __w.Write("\n                                <tr>\n                                    <td width=\"95\" align=\"right\" valign=\"top\"><strong>UPN:</strong>&nbsp;</td>\n                                    <td align=\"left\" class=\"stippel\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.Upn));
                        __w.Write("</td>\n                                </tr>\n                            ");
                    } else if (!String.IsNullOrEmpty(Upn)) {
                        __w.Write("\n                                <tr>\n                                    <td width=\"95\" align=\"right\" valign=\"top\"><strong>UPN:</strong>&nbsp;</td>\n                                    <td align=\"left\" class=\"stippel\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(Upn));
                        __w.Write("</td>\n                                </tr>\n                            ");
                    }
                    if (!String.IsNullOrEmpty(AdUser.Email)) {
                        // Both the mailto target and the visible text go through HtmlEncode, which
                        // escapes characters such as < and & but leaves characters such as +
                        // unchanged.
                        __w.Write("\n                                <tr>\n                                    <td width=\"95\" align=\"right\" valign=\"top\"><strong>Email:</strong>&nbsp;</td>\n                                    <td align=\"left\" class=\"stippel\">\n                                        <a href=\"mailto:");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.Email));
                        __w.Write("\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.Email));
                        __w.Write("</a>\n                                    </td>\n                                </tr>\n                            ");
                    }
                    // The label follows the count: one entry gives "Web page:", two or more give
                    // "Web pages:". Each entry is followed by a line break.
                    if (AdUser.WebPages.Count > 0) {
                        __w.Write("\n                                <tr>\n                                    <td width=\"95\" align=\"right\" valign=\"top\"><strong>Web page");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.WebPages.Count > 1 ? "s" : ""));
                        __w.Write(":</strong>&nbsp;</td>\n                                    <td align=\"left\" class=\"stippel\">\n                                        ");
                        foreach (string wp in AdUser.WebPages) {
                            // Contains matches the scheme anywhere in the string, not only at the
                            // start, and such an entry is linked exactly as stored.
                            if (wp.Contains("http://") || wp.Contains("https://")) {
                                __w.Write("\n                                                <a href=\"");
                                __w.Write(System.Web.HttpUtility.HtmlEncode(wp));
                                __w.Write("\">");
                                __w.Write(System.Web.HttpUtility.HtmlEncode(wp));
                                __w.Write("</a>\n                                            ");
                            }
                            else if (wp.Length > 5 && wp.Substring(0, 4) == "www.") {
                                __w.Write("\n                                                <a href=\"http://");
                                __w.Write(System.Web.HttpUtility.HtmlEncode(wp));
                                __w.Write("\">");
                                __w.Write(System.Web.HttpUtility.HtmlEncode(wp));
                                __w.Write("</a>\n                                            ");
                            }
                            else {
                                __w.Write(System.Web.HttpUtility.HtmlEncode(wp));
                                __w.Write("\n                                            ");
                            }
                            __w.Write("\n                                            <br />\n                                        ");
                        }
                        __w.Write(" \n                                    </td>\n                            ");
                    }
                    if (!String.IsNullOrEmpty(AdUser.Description)) {
                        // Long unbroken values here and in the rows below get word-break:break-all
                        // and a 300px cap, so they wrap inside the column instead of widening the
                        // table.
                        __w.Write("\n                                <tr>\n                                    <td width=\"95\" align=\"right\" valign=\"top\"><strong>Description:</strong>&nbsp;</td>\n                                    <td align=\"left\" class=\"stippel\" style=\"word-break:break-all;max-width:300px;\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.Description));
                        __w.Write("</td>\n                                </tr>\n                            ");
                    }
                    if (!String.IsNullOrEmpty(AdUser.Ou)) {
                        __w.Write("\n                                <tr>\n                                    <td width=\"95\" align=\"right\" valign=\"top\"><strong>OU:</strong>&nbsp;</td>\n                                    <td align=\"left\" class=\"stippel\" style=\"word-break:break-all;max-width:300px;\">\n                                        <a style=\"white-space:normal\" href=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("Report/report.aspx?det=web50findusersbyOU&amp;title=");
                        // The raw OU is URL-encoded into both the report title and the @OU
                        // parameter, so the report receives it unchanged.
                        __w.Write(System.Web.HttpUtility.UrlEncode(AdUser.Ou));
                        __w.Write("&amp;@OU=");
                        __w.Write(System.Web.HttpUtility.UrlEncode(AdUser.Ou));
                        __w.Write("\">\n                                            ");
                        // The visible OU text is not the raw value. LS.Strings.Replace is applied
                        // first with "," and ", " (comma plus space), then with "\," and ",", and
                        // the result is HTML-encoded.
                        __w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.Replace(LS.Strings.Replace(AdUser.Ou, ",", ", "), "\\,", ",")));
                        __w.Write("\n                                        </a>\n                                    </td>\n                                </tr>\n                            ");
                    }
                    if (!String.IsNullOrEmpty(AdUser.ObjectSid)) {
                        __w.Write("\n                                <tr>\n                                    <td width=\"95\" align=\"right\" valign=\"top\"><strong>SID:</strong>&nbsp;</td>\n                                    <td align=\"left\" class=\"stippel\" style=\"word-break:break-all;max-width:300px;\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.ObjectSid));
                        __w.Write("</td>\n                                </tr>\n                            ");
                    }
                } else if (!String.IsNullOrEmpty(Upn)) {
                    __w.Write("\n                            <tr>\n                                <td width=\"95\" align=\"right\" valign=\"top\"><strong>UPN:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(Upn));
                    __w.Write("</td>\n                            </tr>\n                        ");
                }
                // Closes the left column and opens the right one. The rows from profile path to
                // last computer read AdUser members without a null check, so this part requires
                // AdUser to be set whenever LocalUser is null.
                __w.Write("\n                    </table>\n                    <br />\n                    <br />\n                </td>\n                <td valign=\"top\" class=\"stipleft\">\n                    <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                        ");
                
                if (!String.IsNullOrEmpty(AdUser.ProfilePath)) {
                    __w.Write("\n                            <tr>\n                                <td width=\"95\" align=\"right\" valign=\"top\" style=\"white-space: nowrap;\"><strong>Profile path:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\" style=\"word-break:break-all;max-width:300px;\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.ProfilePath));
                    __w.Write("</td>\n                            </tr>\n                        ");
                }
                if (!String.IsNullOrEmpty(AdUser.LogonScript)) {
                    __w.Write("\n                            <tr>\n                                <td width=\"95\" align=\"right\" valign=\"top\" style=\"white-space: nowrap;\"><strong>Logon script:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\" style=\"word-break:break-all;max-width:300px;\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.LogonScript));
                    __w.Write("</td>\n                            </tr>\n                        ");
                }
                if (!String.IsNullOrEmpty(AdUser.HomeDirectory)) {
                    __w.Write("\n                            <tr>\n                                <td width=\"95\" align=\"right\" valign=\"top\" style=\"white-space: nowrap;\"><strong>Home directory:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\" style=\"word-break:break-all;max-width:300px;\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.HomeDirectory));
                    __w.Write("</td>\n                            </tr>\n                        ");
                }
                // Nullable dates are compared with null and formatted with the viewer's
                // DateTimeFormat. A missing date leaves out its row entirely.
                if (AdUser.WhenCreated != null) {
                    __w.Write("\n                            <tr>\n                                <td width=\"95\" align=\"right\" valign=\"top\"><strong>Created:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\" style=\"word-break:break-all;max-width:300px;\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.WhenCreated.Value.ToString(LS.User.Current().DateTimeFormat)));
                    __w.Write("</td>\n                            </tr>\n                        ");
                }
                if (AdUser.WhenChanged != null) {
                    __w.Write("\n                            <tr>\n                                <td width=\"95\" align=\"right\" valign=\"top\"><strong>Changed:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\" style=\"word-break:break-all;max-width:300px;\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.WhenChanged.Value.ToString(LS.User.Current().DateTimeFormat)));
                    __w.Write("</td>\n                            </tr>\n                        ");
                }
                // Only the first row of LastComputerLogons is shown. Its AssetID fills both the
                // href and the rel attribute of the popup anchor, and the visible name is
                // LS.General.GetAssetID applied to the row's AssetUnique column.
                if (AdUser.LastComputerLogons.Rows.Count > 0) {
                    __w.Write("\n                            <tr>\n                                <td width=\"100\" align=\"right\" valign=\"top\" style=\"white-space: nowrap;\"><strong>Last computer:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\" style=\"white-space: wrap;max-width:300px\">\n                                    <img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/Windows16.png\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\" style=\"margin-right: 3px;\"/>\n                                    <a href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("asset.aspx?AssetID=");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.LastComputerLogons.Rows[0]["AssetID"]));
                    __w.Write("\" class=\"popup\" rel=\"");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.LastComputerLogons.Rows[0]["AssetID"]));
                    __w.Write("\">\n                                        ");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetAssetID(AdUser.LastComputerLogons.Rows[0]["AssetUnique"].ToString())));
                    __w.Write("\n                                    </a>\n                                </td>\n                            </tr>\n                        ");
                }
                __w.Write("\n                    </table>\n                </td>\n            </tr>\n        </table>\n    ");
            } else {
                // Local accounts get a header bar only when AdUser exists and has a LastChanged
                // value; otherwise the table starts without one.
                if (AdUser != null) {
                    if (AdUser.LastChanged != null) {
                        __w.Write("\n        <div class=\"cbar\" style=\"margin-left: 0px; margin-bottom: 0px; margin-top: -1px;\">\n            <img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/user.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" />&nbsp;\n            Local User\n            <span id=\"lastuserscan\" class=\"lastuserscan\">\n                &nbsp;-&nbsp;\n                Last scan attempt:&nbsp;");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(AdUser.LastChanged.Value.ToString(LS.User.Current().DateTimeFormat)));
                        __w.Write("\n            </span>\n        </div>    \n        ");
                    }
                }
                __w.Write("\n        <table class=\"wrapa\" border=\"0\" cellspacing=\"0\" cellpadding=\"2\">\n            <tr>\n                <td valign=\"top\">\n                    <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\" >\n                        ");
                
                // LocalUser is non-null from here on, because this is the else branch of the
                // LocalUser == null test.
                if (!String.IsNullOrEmpty(LocalUser.Name)) {
                    __w.Write("\n                            <tr>\n                                <td align=\"right\" valign=\"top\"><strong>Name:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(LocalUser.Name));
                    __w.Write("</td>\n                            </tr>\n                        ");
                }
                if (!String.IsNullOrEmpty(LocalUser.Fullname)) {
                    __w.Write("\n                            <tr>\n                                <td align=\"right\" valign=\"top\" style=\"white-space: nowrap;\"><strong>Full name:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(LocalUser.Fullname));
                    __w.Write("</td>\n                            </tr>\n                        ");
                }
                // Disabled is shown inverted under the label Enabled: true prints no, false prints
                // yes, and null leaves the row out.
                if (LocalUser.Disabled != null) {
                    __w.Write("\n                            <tr>\n                                <td align=\"right\" valign=\"top\"><strong>Enabled:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(LocalUser.Disabled.Value ? "no" : "yes"));
                    __w.Write("</td>\n                            </tr>\n                        ");
                }
                // This flag and the password flags below print yes or no straight from their value
                // and are skipped when null.
                if (LocalUser.Lockout != null) {
                    __w.Write("\n                            <tr>\n                                <td align=\"right\" valign=\"top\"><strong>Lockout:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(LocalUser.Lockout.Value ? "yes" : "no"));
                    __w.Write("</td>\n                            </tr>\n                        ");
                }
                if (LocalUser.PasswordChangeable != null) {
                    __w.Write("\n                            <tr>\n                                <td align=\"right\" valign=\"top\" style=\"white-space: nowrap;\"><strong>Password changeable:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(LocalUser.PasswordChangeable.Value ? "yes" : "no"));
                    __w.Write("</td>\n                            </tr>\n                        ");
                }
                if (LocalUser.PasswordExpires != null) {
                    __w.Write("\n                            <tr>\n                                <td align=\"right\" valign=\"top\" style=\"white-space: nowrap;\"><strong>Password expires:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(LocalUser.PasswordExpires.Value ? "yes" : "no"));
                    __w.Write("</td>\n                            </tr>\n                        ");
                }
                if (LocalUser.PasswordRequired != null) {
                    __w.Write("\n                            <tr>\n                                <td align=\"right\" valign=\"top\" style=\"white-space: nowrap;\"><strong>Password required:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(LocalUser.PasswordRequired.Value ? "yes" : "no"));
                    __w.Write("</td>\n                            </tr>\n                        ");
                }
                if (!String.IsNullOrEmpty(LocalUser.Sid)) {
                    __w.Write("\n                            <tr>\n                                <td align=\"right\" valign=\"top\"><strong>SID:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(LocalUser.Sid));
                    __w.Write("</td>\n                            </tr>\n                        ");
                }
                if (!String.IsNullOrEmpty(LocalUser.Status)) {
                    __w.Write("\n                            <tr>\n                                <td align=\"right\" valign=\"top\"><strong>Status:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(LocalUser.Status));
                    __w.Write("</td>\n                            </tr>\n                        ");
                }
                // BuildInAdmin is read as a plain boolean with no null test, so this row is
                // written for every local account.
                __w.Write("\n                        <tr>\n                            <td align=\"right\" valign=\"top\" style=\"white-space: nowrap;\"><strong>Build-In Admin:</strong>&nbsp;</td>\n                            <td align=\"left\" class=\"stippel\">");
                __w.Write(System.Web.HttpUtility.HtmlEncode(LocalUser.BuildInAdmin ? "yes" : "no"));
                __w.Write("</td>\n                        </tr>\n                        ");
                
                // When logons are recorded, the first one is linked the same way as in the
                // directory layout. Only when there are none does the code fall back to the
                // account's AssetId.
                if (LocalUser.LastComputerLogons.Rows.Count > 0) {
                    __w.Write("\n                            <tr>\n                                <td width=\"100\" align=\"right\" valign=\"top\"><strong>Last computer:</strong>&nbsp;</td>\n                                <td align=\"left\" class=\"stippel\" style=\"white-space: wrap;max-width:300px\">\n                                    <img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/Windows16.png\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\" />\n                                    <a href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("asset.aspx?AssetID=");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(LocalUser.LastComputerLogons.Rows[0]["AssetID"]));
                    __w.Write("\" class=\"popup\" rel=\"");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(LocalUser.LastComputerLogons.Rows[0]["AssetID"]));
                    __w.Write("\">\n                                        &nbsp;");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetAssetID(LocalUser.LastComputerLogons.Rows[0]["AssetUnique"].ToString())));
                    __w.Write("\n                                    </a>\n                                </td>\n                            </tr>\n                        ");
                } else {
                    // asslink is empty when AssetId is null. The row is also skipped when
                    // GetAssetLink returns null or an empty string.
                    string asslink = LocalUser.AssetId != null ? AssetController.GetAssetLink(LocalUser.AssetId.Value) : "";
                    if (!String.IsNullOrEmpty(asslink)) {
                        __w.Write("\n                                <tr>\n                                    <td align=\"right\" valign=\"top\"><strong>Asset:</strong>&nbsp;</td>\n                                    <td align=\"left\" class=\"stippel\">\n                                        ");
                        // Written without HtmlEncode, so markup returned by
                        // AssetController.GetAssetLink reaches the page unchanged.
                        __w.Write(asslink);
                        __w.Write("\n                                    </td>\n                                </tr>\n                            ");
                    }
                }
                __w.Write("\n                    </table>\n                </td>\n            </tr>\n        </table>\n    ");
            }
            
            // The picture section is left out in exactly one case: not editing, no custom image,
            // and an AdUser with a non-empty Picture. Every other combination shows it, including
            // AdUser null.
            if (Editing || HasCustomImage || AdUser == null || String.IsNullOrEmpty(AdUser.Picture)) { 
                __w.Write("\n        <div class=\"cbar\" style=\"margin-left: 0px; margin-bottom: 0px;\"><img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/picture.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" />&nbsp;Website Image</div>\n        <table border=\"0\" cellpadding=\"2\" cellspacing=\"0\" style=\"margin-top: 5px; margin-left: 5px; margin-bottom: 10px;\">\n            <tr>\n                <td align=\"top\">\n                    <img class=\"customdefaultimg avatar\" ");
                // The thumbnail is written hidden when a directory picture exists and there is no
                // custom image. Given the outer test, that can only happen while Editing is true.
                if (!HasCustomImage && AdUser != null && !String.IsNullOrEmpty(AdUser.Picture)) {
                    __w.Write("style=\"display: none;\"");
                }
                // userPicture is the element the delete script retargets. Here the URL separators
                // are &amp; because the URL sits in an HTML attribute, unlike the plain & used
                // inside the script.
                __w.Write(" id=\"userPicture\" src=\"Thumbnail.aspx?user=");
                __w.Write(System.Web.HttpUtility.UrlEncode(Username));
                __w.Write("&amp;domain=");
                __w.Write(System.Web.HttpUtility.UrlEncode(Userdomain));
                __w.Write("&amp;size=100");
                // The return value of LS.WS.HelpdeskActions.GetUserImageVersion, called with an
                // empty first argument, is appended directly after size=100 in the src URL.
                __w.Write(LS.WS.HelpdeskActions.GetUserImageVersion("", Userdomain, Username));
                __w.Write("\" alt=\"\"  hspace=\"6\" width=\"100\" height=\"100\" /><br class=\"clear\"/>\n                    ");
                
                // The upload link and its hidden iframe container appear only in edit mode. The
                // user name and domain are URL-encoded into the UserActions.aspx query.
                if (Editing) {
                    __w.Write("\n                        <a style=\"margin-left: 10px; margin-top: 5px;\" id=\"imgUpload\" href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("UserActions.aspx?action=imgupload&username=");
                    __w.Write(System.Web.HttpUtility.UrlEncode(Username));
                    __w.Write("&userdomain=");
                    __w.Write(System.Web.HttpUtility.UrlEncode(Userdomain));
                    __w.Write("\" class=\"btn\" style=\"margin-top: 5px;\">Upload image</a>\n                        <div id=\"frfileupload\" style=\"display: none;\">\n                            <iframe marginheight=\"0\" marginwidth=\"0\" frameborder=\"0\"></iframe>\n                        </div>\n                        ");
                }
                __w.Write(" \n                </td>\n                <td align=\"top\">\n                    ");
                
                if (Editing) {
                    __w.Write("\n                        <table class=\"customdefaultimg\" style=\"");
                    // Uses the same visibility test as the thumbnail above, so the info table and
                    // the image are hidden or shown together.
                    if (!HasCustomImage && AdUser != null && !String.IsNullOrEmpty(AdUser.Picture)) {
                        __w.Write("display: none;");
                    }
                    __w.Write("\">\n                            ");
                    string fpath = "userpictures\\" + Userdomain + "\\" + Username + ".jpg";
                    __w.Write("\n                            <tr id=\"imgInfo\" ");
                    // The row holding the delete link starts hidden when no file exists at that
                    // path, so #imgDel is in the markup but not visible.
                    if (!File.Exists(Server.MapPath(fpath))) {
                        __w.Write("style=\"display: none;\"");
                    }
                    __w.Write(">\n                                <td align=\"top\">\n                                    <a id=\"imgDel\" href=\"#\"><img alt=\"delete\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/delete16.png\"/></a>&nbsp;\n                                </td>\n                                <td align=\"top\">\n                                    <div style=\"width: 120px;\">Image from Ralvorix folder</div>\n                                </td>\n                            </tr>\n                        </table> \n                    ");
                }
                __w.Write("        \n                </td>\n            </tr>\n        </table>\n    ");
            }
            
            if (LogonComputers.Rows.Count>0) { 
                __w.Write("\n        <div class=\"cbar\" style=\"margin-left: 0px; margin-bottom: 0px;\">\n            <img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/os.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" />&nbsp;\n            Windows computers logged onto <span style=\"font-weight: normal;\">- ");
                // The figure in the heading is the total row count of LogonComputers.
                __w.Write(LogonComputers.Rows.Count);
                __w.Write(" items found (only last 50 displayed)</span>\n        </div>\n        <div>\n            <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                <tr>\n                    <td valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n                    <td valign=\"middle\" class=\"tblcell\">Computer</td>\n                    <td valign=\"middle\" class=\"tblcell\">OS</td>\n                    <td valign=\"middle\" class=\"tblcell\">SP</td>\n                    <td valign=\"middle\" class=\"tblcell\">Domain</td>\n                    <td valign=\"middle\" class=\"tblcell\">Logon</td>\n                    <td valign=\"middle\" class=\"tblcell\">Description</td>\n                    <td width=\"100%\" align=\"right\" valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n                </tr>\n                ");
                // i starts at 1 and is incremented after each row, so even positions (the second,
                // fourth and so on) get the ne class.
                int i=1;
                // DefaultView.Table returns the DataTable behind the view, so rows come in the
                // table's own order, and any sort or filter set on DefaultView does not apply to
                // this loop.
                foreach (DataRow r in LogonComputers.DefaultView.Table.Rows) {
                    __w.Write("\n                    <tr ");
                    if (i % 2 == 0) { 
                        __w.Write("class=\"ne\" ");
                    } 
                    __w.Write(">\n                        <td width=\"10\" class=\"lef\" ><img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/winsm.gif\" alt=\"\" width=\"10\" height=\"10\" /></td>\n                        <td class=\"lef\" style=\"white-space: nowrap;\"><a href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("asset.aspx?AssetID=");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(r["AssetID"]));
                    __w.Write("\" class=\"popup\" rel=\"");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(r["AssetID"]));
                    __w.Write("\"> ");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetAssetID(r["AssetUnique"].ToString())));
                    __w.Write("</a></td>\n                        <td class=\"lef\" style=\"white-space: nowrap;\">");
                    // Any exception while reading or encoding the OS column is swallowed, leaving
                    // the cell empty. The value notscanned.png is suppressed rather than printed.
                    try {
                        if (r["OS"].ToString()!="notscanned.png") { 
                            __w.Write(System.Web.HttpUtility.HtmlEncode(r["OS"]));
                        }
                    } catch {}
                    __w.Write("</td>\n                        <td class=\"lef\"  style=\"white-space: nowrap;\">");
                    // SP, Domain and Description go through the object overload of HtmlEncode, so
                    // DBNull values print as empty text.
                    __w.Write(System.Web.HttpUtility.HtmlEncode(r["SP"]));
                    __w.Write("</td>\n                        <td class=\"lef\" style=\"white-space: nowrap;\"><a href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("Report/report.aspx?det=Web50getdomain&amp;title=Computers in domain ");
                    __w.Write(System.Web.HttpUtility.UrlEncode(r["Domain"].ToString()));
                    __w.Write("&amp;@domain=");
                    __w.Write(System.Web.HttpUtility.UrlEncode(r["Domain"].ToString()));
                    __w.Write("\"> ");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(r["Domain"]));
                    __w.Write("</a></td>\n                        <td class=\"lef\" style=\"white-space: nowrap;\">");
                    // The cast requires lastlogon to hold a DateTime in every row; a DBNull there
                    // throws InvalidCastException and stops rendering.
                    __w.Write(((DateTime)r["lastlogon"]).ToString(LS.User.Current().DateTimeFormat));
                    __w.Write("</td>\n                        <td class=\"lef\"  style=\"white-space: nowrap;\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(r["Description"]));
                    __w.Write("</td>\n                        <td class=\"lef\">&nbsp;</td>\n                    </tr>\n                    ");
                    i++;
                }
                __w.Write("\n            </table>\n            <br />\n        </div>\n    ");
            }
            
            if (AdUser != null && !String.IsNullOrEmpty(AdUser.Email)) {
                // Runs a sub-page under User/Tabs/SubPages with the URL-encoded e-mail address,
                // and its output goes to the current response. It is skipped when the directory
                // record has no e-mail.
                Server.Execute(LS.General.PathPrefix() + "User/Tabs/SubPages/LastChromeOs.aspx?email=" + HttpUtility.UrlEncode(AdUser.Email)); 
            }
            
            if (AdUser != null && AdUser.AdGroups.Count > 0) {
                __w.Write("\n        <div class=\"cbar\" style=\"margin-left: 0px; margin-bottom: 0px;\"><img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/group.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" />&nbsp;Active Directory Groups</div>\n        <div>\n            <table width=\"100%\" cellspacing=\"0\" cellpadding=\"2\" border=\"0\" >\n                <tr>\n                    <td valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n                    <td valign=\"middle\" class=\"tblcell\">Name</td>\n                    <td valign=\"middle\" class=\"tblcell\">Type</td>\n                    <td valign=\"middle\" class=\"tblcell\">Description</td>\n                    <td width=\"100%\" align=\"right\" valign=\"middle\" class=\"tblcell\">&nbsp;</td>\n                </tr>\n                ");
                // Unlike the computer table, i starts at 0 and is pre-incremented, so odd
                // positions (the first, third and so on) get the ne class.
                int i=0;
                foreach (LS.Models.ActiveDirectory.AdGroup ag in AdUser.AdGroups) 
                {
                    __w.Write("\n                    <tr ");
                    if ( ++i % 2 != 0) {
                        __w.Write("class=\"ne\"");
                    } 
                    __w.Write(" >\n                        <td class=\"lef\" style=\"white-space: nowrap;\"><img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/adgroup.png\" alt=\"\" width=\"10\" height=\"10\" /></td>\n                        <td class=\"lef\" style=\"white-space: nowrap;\">\n                            <a href=\"");
                    __w.Write(LS.General.PathPrefix());
                    // The group name is URL-encoded into the report title, while AdObjectId goes
                    // into @id through HtmlEncode, with bare & separators. The description is used
                    // both as the link's title tooltip and as its own column.
                    __w.Write("Report/report.aspx?det=web50usersbyadgroup&title=Active%20Directory%20group:%20");
                    __w.Write(System.Web.HttpUtility.UrlEncode(ag.Name));
                    __w.Write("&@id=");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(ag.AdObjectId));
                    __w.Write("\" title=\"");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(ag.Description));
                    __w.Write("\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(ag.Name));
                    __w.Write("</a>\n                        </td>\n                        <td class=\"lef\" style=\"white-space: nowrap;\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(ag.Type));
                    __w.Write("</td>\n                        <td class=\"lef\" style=\"white-space: nowrap;\">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(ag.Description));
                    __w.Write("</td>\n                        <td class=\"lef\" width=\"100%\"> </td>\n                    </tr>\n                ");
                }
                __w.Write("\n            </table>\n        </div>\n        <br class=\"clear\"/>\n    ");
            }
            
            // The relations sub-page runs for any local account, or for a directory user whose
            // AdUserId is positive. An AdUser with AdUserId 0 or less gets no relations section.
            if (LocalUser != null || (AdUser != null && AdUser.AdUserId>0)) {
                // The query is rebuilt from the request values username, userdomain, email and
                // upn, each URL-encoded, rather than from AdUser. edit=1 is forwarded only when
                // the request's edit value is exactly 1.
                this.Server.Execute(LS.General.PathPrefix() + "User/Tabs/SubPages/Relations.aspx?Username=" + HttpUtility.UrlEncode(Request["username"]) + "&Userdomain=" + HttpUtility.UrlEncode(Request["userdomain"]) + "&Email=" + HttpUtility.UrlEncode(Request["email"]) + "&Upn=" + HttpUtility.UrlEncode(Request["upn"]) + (Request["edit"] == "1" ? "&edit=1" : "")); 
            }
            // Closes the userdataTab div that was opened before the user tables.
            __w.Write("\n</div>\n");
        }
        
        /// <summary>
        /// Runs before the rest of the page lifecycle: base setup first, then the control tree and
        /// render delegate, then the shared file dependencies, which the constructor must already
        /// have built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.user_tabs_onpremisesad_general_aspx.__fileDependencies);
            // Turns on request validation, so later reads of query string, form or cookie values,
            // such as Request["username"] in the render method, throw
            // HttpRequestValidationException when a value looks like markup.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed number that the page framework uses to identify this page type; it is a
        /// constant and not computed from any state.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 1715596752;
        }
        
        /// <summary>
        /// Hands the request to the base page, which runs the full lifecycle, including
        /// FrameworkInitialize and the render delegate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
