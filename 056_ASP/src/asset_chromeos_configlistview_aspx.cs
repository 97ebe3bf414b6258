/*
 * Renders bare table rows for the records in DataList, so its output must sit inside a table
 * opened by the caller, with one column per entry of ShownColumns. FrameworkInitialize installs
 * __Render__control1 as the render delegate, and all output comes from that method. If the licence
 * check fails, the header is written and FeatureError.aspx is executed instead of any rows; if the
 * list is empty and the licence check passes, a single "No information found." row is written.
 * Each cell is chosen by column key: the "user" key casts the record to the recent-user model and
 * builds a user link, while any other key reads a public property by reflection and formats it by
 * its declared type.
 */
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.Util;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    public class asset_chromeos_configlistview_aspx : global::Asset_ChromeOs_ConfigDataTableView, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set after the first constructor run so later instances reuse the cached dependency list.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Wrapped dependency list shared by every instance and attached in FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public asset_chromeos_configlistview_aspx() {
            this.AppRelativeVirtualPath = "~/Asset/ChromeOs/ConfigListView.aspx";
            if ((asset_chromeos_configlistview_aspx.__initialized == false)) {
                string[] dependencies;
                // Only the page markup and its code file are tracked; this page sets no master
                // page.
                dependencies = new string[2];
                dependencies[0] = "~/Asset/ChromeOs/ConfigListView.aspx";
                dependencies[1] = "~/Asset/ChromeOs/ConfigListView.aspx.cs";
                asset_chromeos_configlistview_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                asset_chromeos_configlistview_aspx.__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(asset_chromeos_configlistview_aspx __ctrl) {
            __ctrl.Title = "";
            __ctrl.EnableViewState = false;
            this.InitializeCulture();
            // Output comes solely from this delegate; no child controls are added to the page.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // The header is written when there are records and also when the licence check fails,
            // so an unlicensed user sees column headings even with an empty list.
            if (((this.DataList.Count > 0) 
                        || (Licence.HasAccessToFeatures() == false))) {
                __w.Write("\n    <tr>\n        <td valign=\"top\">\n            <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                <thead>\n                    <tr class=\"sml\">\n                        <td valign=\"middle\" class=\"tblcell\"></td>\n                        ");
                // The value of each pair is the heading text, encoded here, and the key selects
                // the property or the "user" handling for each row; the order of ShownColumns sets
                // the column order.
                foreach (KeyValuePair<string, string> kvp in this.ShownColumns) {
                    __w.Write("\n                            <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">");
                    __w.Write(HttpUtility.HtmlEncode(kvp.Value));
                    __w.Write("</td>\n                        ");
                }
                __w.Write("\n                        <td valign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n                    </tr>\n                </thead>\n                ");
                if ((Licence.HasAccessToFeatures() == false)) {
                    // Closes the header table and opens a new one around the executed page, then
                    // reopens a table after it so that the closing tags shared with the other
                    // branch stay balanced.
                    __w.Write("\n            </table>\n            <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                <tr>\n                    <td>\n                        ");
                    // Runs FeatureError.aspx within this request with assetpage=1 and a fixed
                    // feature value, in place of the data rows.
                    this.Server.Execute((LS.General.PathPrefix() + ("FeatureError.aspx?assetpage=1&feature=" + 31.ToString())));
                    __w.Write("\n                    </td>\n                </tr>\n            </table>\n            <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                ");
                }
                else {
                    // i counts rows already written, from zero, and j is the current row's
                    // one-based number; rows with even j, the 2nd, 4th and so on, get class "ne",
                    // so the shading alternates starting with a plain row.
                    int i = 0;
                    int j;
                    foreach (object o in this.DataList) {
                        j = (i + 1);
                        __w.Write("\n                        <tr ");
                        if (((j % 2) 
                                    == 0)) {
                            __w.Write("class=\"ne\"");
                        }
                        __w.Write(">\n                            <td width=\"16\" valign=\"top\" class=\"stippel\">\n                                <img src=\"");
                        __w.Write(HttpUtility.HtmlEncode(this.ImagePath));
                        __w.Write("\" width=\"16\" height=\"16\" />\n                                ");
                        // Reset for each record and incremented before each cell, so the first
                        // shown column sees col == 1.
                        int col = 0;
                        __w.Write("\n                            </td>\n                            ");
                        foreach (KeyValuePair<string, string> kvp in this.ShownColumns) {
                            col = (col + 1);
                            // This key comparison is case-sensitive, unlike the property lookup
                            // below; only exactly "user" takes this path, and the cast throws
                            // InvalidCastException if the record is not the recent-user model.
                            if ((kvp.Key == "user")) {
                                __w.Write("\n                                        <td valign=\"top\" class=\"cll\" align=\"left\" style=\"white-space: nowrap;\">\n                                            ");
                                LS.Models.ChromeOs.ChromeOsRecentUser recentUser = ((LS.Models.ChromeOs.ChromeOsRecentUser)(o));
                                string username = recentUser.Username;
                                string userdomain = recentUser.Userdomain;
                                string email = recentUser.Email;
                                string displayname = recentUser.Displayname;
                                // A link to user.aspx is written only when both domain and name
                                // are non-empty; otherwise the e-mail is shown as encoded text,
                                // and a null e-mail writes nothing, since HtmlEncode returns null
                                // for null and writing null emits no characters.
                                if ((((userdomain != null) 
                                            && (userdomain != "")) 
                                            && ((username != null) 
                                            && (username != "")))) {
                                    __w.Write("\n                                                <a href=\"");
                                    __w.Write(LS.General.PathPrefix());
                                    __w.Write("user.aspx?username=");
                                    // UrlEncode turns quotes, ampersands and angle brackets into
                                    // percent escapes, so these values cannot end the
                                    // double-quoted attribute they sit in.
                                    __w.Write(HttpUtility.UrlEncode(username));
                                    __w.Write("&amp;userdomain=");
                                    __w.Write(HttpUtility.UrlEncode(userdomain));
                                    // The rel attribute carries the form u||domain||name, built
                                    // from the same URL-encoded values as the link.
                                    __w.Write("\" class=\"popup\" rel=\"u||");
                                    __w.Write(HttpUtility.UrlEncode(userdomain));
                                    __w.Write("||");
                                    __w.Write(HttpUtility.UrlEncode(username));
                                    __w.Write("\" style=\"color: light-dark(var(--global-blue-60), var(--global-cyan-40));\">\n                                                    ");
                                    // The display name is preferred; without one, the text is
                                    // domain and name joined by a single backslash, so domain
                                    // "CORP" and name "admin" show as CORP\admin.
                                    if ((string.IsNullOrEmpty(displayname) == false)) {
                                        __w.Write(HttpUtility.HtmlEncode(displayname));
                                        __w.Write("\n                                                    ");
                                    }
                                    else {
                                        __w.Write(HttpUtility.HtmlEncode(userdomain));
                                        __w.Write("\\");
                                        __w.Write(HttpUtility.HtmlEncode(username));
                                        __w.Write("\n                                                    ");
                                    }
                                    __w.Write("\n                                                </a>\n                                            ");
                                }
                                else {
                                    __w.Write(HttpUtility.HtmlEncode(email));
                                    __w.Write("\n                                            ");
                                }
                                __w.Write("\n                                        </td>\n                                    ");
                            }
                            else {
                                // The lookup ignores case, so a key "osversion" matches a public
                                // instance property named OsVersion; when no property matches, pi
                                // is null and the cell is written empty.
                                PropertyInfo pi = o.GetType().GetProperty(kvp.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase);
                                if (pi != null) {
                                    object value = pi.GetValue(o, null);
                                    // When the property exists but its value is null, the cell
                                    // is written empty, as for a missing property.
                                    if (value != null) {
                                        __w.Write("\n                                                <td valign=\"top\" \n                                                    ");
                                        // MemoryColumns is tested before the column position, so a
                                        // memory column right-aligns even in first place;
                                        // otherwise the first column gets class "lef" and any
                                        // later one a left-aligned "cll".
                                        if (this.MemoryColumns.Contains(kvp.Key)) {
                                            __w.Write("\n                                                        class=\"cll\" align=\"right\"\n                                                    ");
                                        }
                                        else if (col != 1) {
                                            __w.Write("\n                                                        class=\"cll\" align=\"left\" \n                                                    ");
                                        }
                                        else {
                                            __w.Write("\n                                                        class=\"lef\"\n                                                    ");
                                        }
                                        __w.Write(" \n                                                    style=\"white-space: nowrap;\">\n                                            \n                                                    ");
                                        // Branches test the declared property type, not the
                                        // runtime value. A DateTime uses the user's DateTimeFormat
                                        // while a nullable DateTime uses DateFormat; the nullable
                                        // value unboxes with a plain DateTime cast because a boxed
                                        // nullable holds only its underlying value.
                                        if (pi.PropertyType == typeof(DateTime)) {
                                            __w.Write(HttpUtility.HtmlEncode(((DateTime)(value)).ToString(LS.User.Current().DateTimeFormat)));
                                            __w.Write(" \n                                                    ");
                                        }
                                        else if (((pi.PropertyType == typeof(Nullable<DateTime>)) 
                                                    && (value.ToString() != ""))) {
                                            __w.Write(HttpUtility.HtmlEncode(((DateTime)(value)).ToString(LS.User.Current().DateFormat)));
                                            __w.Write("  \n                                                    ");
                                        }
                                        else if (((pi.PropertyType == typeof(bool)) 
                                                    || (pi.PropertyType == typeof(Nullable<bool>)))) {
                                            // The same boxing rule lets a nullable bool unbox as
                                            // bool; true shows "yes" and false "no".
                                            __w.Write(HttpUtility.HtmlEncode(((bool)(value) ?"yes":"no")));
                                            __w.Write("\n                                                    ");
                                        }
                                        else if (((pi.PropertyType == typeof(long)) 
                                                    || (pi.PropertyType == typeof(Nullable<long>)))) {
                                            // Long values whose key is in MemoryColumns are passed
                                            // as strings to ConvertSizeToHumanReadableFormat;
                                            // other longs print as the raw number.
                                            if (this.MemoryColumns.Contains(kvp.Key)) {
                                                __w.Write(HttpUtility.HtmlEncode(LS.General.ConvertSizeToHumanReadableFormat(value.ToString(), true)));
                                                __w.Write("\n                                                        ");
                                            }
                                            else {
                                                __w.Write(HttpUtility.HtmlEncode(value.ToString()));
                                                __w.Write("\n                                                        ");
                                            }
                                        }
                                        else if (((kvp.Key == "activetime") 
                                                    && (pi.PropertyType == typeof(Nullable<int>)))) {
                                            // The value is divided by 1000 and then treated as
                                            // seconds, so it is read as milliseconds. Worked case:
                                            // 90061000 gives 90061 s, days 1, hours 25 - 24 = 1,
                                            // minutes 1501 - 60 - 1440 = 1, seconds 90061 - 60 -
                                            // 3600 - 86400 = 1.
                                            int seconds = ((int)(value) / 1000);
                                            int days = (seconds / 60 / 60 / 24);
                                            int hours = ((seconds / 60 / 60) 
                                                        - (days * 24));
                                            int minutes = ((seconds / 60) 
                                                        - (hours * 60) 
                                                        - (days * 60 * 24));
                                            seconds = ((seconds - (minutes * 60)) 
                                                        - (hours * 60 * 60) 
                                                        - (days * 60 * 60 * 24));
                                            // Parts equal to zero are left out, so the case above
                                            // prints "1 days 1 hours 1 minutes 1 seconds", and a
                                            // value under 1000 prints nothing, leaving the cell
                                            // blank.
                                            __w.Write(HttpUtility.HtmlEncode(((days > 0) ? (days.ToString() + " days ") : "")));
                                            __w.Write(HttpUtility.HtmlEncode(((hours > 0) ? (hours.ToString() + " hours ") : "")));
                                            __w.Write(HttpUtility.HtmlEncode(((minutes > 0) ? (minutes.ToString() + " minutes ") : "")));
                                            __w.Write(HttpUtility.HtmlEncode(((seconds > 0) ? (seconds.ToString() + " seconds") : "")));
                                            __w.Write("\n                                                    ");
                                        }
                                        else {
                                            // Any other type is shown through its ToString,
                                            // encoded for HTML.
                                            __w.Write(HttpUtility.HtmlEncode(value.ToString()));
                                            __w.Write("  \n                                                    ");
                                        }
                                        __w.Write("\n                                                </td>\n                                            ");
                                    }
                                    else {
                                        __w.Write("\n                                            <td>&nbsp;</td> \n                                        ");
                                    }
                                }
                                else {
                                    __w.Write("\n                                            <td>&nbsp;</td> \n                                        ");
                                }
                            }
                        }
                        // A trailing filler cell ends each row, matching the width="100%" filler
                        // cell in the header.
                        __w.Write("\n                            <td class=\"lef\" style=\"white-space: nowrap\">&nbsp;</td>\n                        </tr>\n                        ");
                        // Incremented after the row is finished so the next record's j is one
                        // higher and the shading alternates.
                        i = (i + 1);
                    }
                }
                __w.Write("\n            </table>\n        </td>\n    </tr>\n");
            }
            else {
                // Reached only when DataList is empty and the licence check passes.
                __w.Write(@"
    <tr>
        <td>
            <br />
            &nbsp;No information found.<br />
            <br />
        </td>
    </tr>
");
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(asset_chromeos_configlistview_aspx.__fileDependencies);
            // Turns on request validation, so form, query string and cookie values are checked
            // when first read.
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1235320391;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
