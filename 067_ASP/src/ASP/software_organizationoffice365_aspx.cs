/*
 * Serves the detail page for one tenant organization: the class derives from the code-behind
 * Software_OrganizationOffice365 and also answers requests as an IHttpHandler. The constructor
 * stores the page's file dependency list once in static fields. FrameworkInitialize then builds
 * the control tree, which attaches two content templates to the master page's HeadContent and
 * MainContent placeholders. At render time __RenderContent1 writes the title, styles and the
 * jQuery that drives the tabs, the iframe sizing and the delete button. __RenderContent2 writes
 * the body: it stops with a message when the tenantid query value is missing, the license lacks
 * the feature, or Organization is null, and otherwise writes a summary tab and six iframe tabs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ASP {
    /// <summary>
    /// Page class for the organization view. It adds no state of its own beyond two static fields.
    /// Everything it shows comes from the inherited Organization property, the request's tenantid
    /// value, the current user and the cached license. All of that is read while the content
    /// templates render, so the markup always reflects the data at render time.
    /// </summary>
    public class software_organizationoffice365_aspx : global::Software_OrganizationOffice365, IHttpHandler {
        
        /// <summary>
        /// Static flag shared by every instance of the page in the application domain. It flips to
        /// true once the dependency list has been built, so later constructions skip the array work
        /// and reuse __fileDependencies.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds whatever GetWrappedFileDependencies returned for the six paths. It is kept as
        /// object and handed back unchanged to AddWrappedFileDependencies in FrameworkInitialize,
        /// so this class never needs to know its shape.
        /// </summary>
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        public software_organizationoffice365_aspx() {
            string[] dependencies;
            // Set on every instance, outside the one-time block, because each page object needs
            // its own app-relative path even when the static dependency list already exists.
            this.AppRelativeVirtualPath = "~/Software/OrganizationOffice365.aspx";
            // The dependency list is built only on the first construction. Every later request
            // reuses the stored result instead of rebuilding the six-entry array.
            if ((software_organizationoffice365_aspx.@__initialized == false)) {
                // Six entries: this page and its code file, plus both master pages in the chain
                // (the outer main.master and Software.master) with their code files. If a master
                // file is added or renamed, this array and its size must change together.
                dependencies = new string[6];
                dependencies[0] = "~/Software/OrganizationOffice365.aspx";
                dependencies[1] = "~/main.master";
                dependencies[2] = "~/main.master.cs";
                dependencies[3] = "~/Software/Software.master";
                dependencies[4] = "~/Software/Software.master.cs";
                dependencies[5] = "~/Software/OrganizationOffice365.aspx.cs";
                // The raw paths are wrapped by the base page before storage. That wrapped form,
                // not the string array, is what FrameworkInitialize later registers for each
                // request.
                software_organizationoffice365_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set only after the wrapped list is stored, so a constructed instance never sees
                // the flag true while __fileDependencies is still unset within the same thread.
                software_organizationoffice365_aspx.@__initialized = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            
            #line 1 "..\..\Software\OrganizationOffice365.aspx"
            // The HeadContent control gets no child controls. Instead its rendering is redirected
            // to __RenderContent1, which writes all head markup straight to the writer.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent1));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Writes the head section: a title, a favicon link, page-specific CSS and one script
        /// block. The script has three jobs. It switches tabs on click, keeps the iframes sized to
        /// the window, and runs the delete-organization request. Server-side values are spliced
        /// into the script text as the writer goes, and the dark-mode branch is decided here on the
        /// server, not in the browser.
        /// </summary>
        private void __RenderContent1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 1 "..\..\Software\OrganizationOffice365.aspx"
 
			// The title is a fixed label, a dash, then the organization's display name. For a
			// display name of Example Org it ends in " - Example Org".
			__w.Write("\n    <title>");
			 __w.Write(System.Web.HttpUtility.HtmlEncode("Microsoft 365"));
			
            #line default
            #line hidden
            
            #line 2 "..\..\Software\OrganizationOffice365.aspx"
 __w.Write(" - ");
			
            #line default
            #line hidden
            
            #line 2 "..\..\Software\OrganizationOffice365.aspx"
 // The null guard matters because the head renders even when the body later reports that the
 // organization was not found. In that case the name part is an empty string and the title ends
 // with the dash and a space.
 __w.Write(System.Web.HttpUtility.HtmlEncode(Organization == null ? "" : Organization.Displayname));
			
            #line default
            #line hidden
            
            #line 2 "..\..\Software\OrganizationOffice365.aspx"
 __w.Write("</title>\n    <link href=\"");
			
            #line default
            #line hidden
            
            #line 3 "..\..\Software\OrganizationOffice365.aspx"
 // PathPrefix is put in front of every image and page path on this page. Relative references then
 // resolve the same way however deep the current URL is.
 __w.Write(LS.General.PathPrefix());
			
            #line default
            #line hidden
            
            #line 3 "..\..\Software\OrganizationOffice365.aspx"
 // The CSS fixes the iframe look and gives it a 500px starting height, which the resize handler
 // below replaces. The script's first handler fires on a click of any direct child div of
 // #organizationtabs. It captures the currently selected tab before any classes change, so the old
 // and new tabs can be styled separately.
 __w.Write("images/office365_16.png\" rel=\"icon\" type=\"image/png\" />\n    <style type=\"text/css\">\n        #contentSite {\n            padding-left: 1px;\n            margin-bottom: 0px;\n            padding-bottom: 0px;\n            min-height: 410px;\n        }\n        #organizationcontent th, #organizationcontent td {\n            white-space: nowrap;\n        }\n        #organizationcontent td {\n            vertical-align: top;\n        }\n        #organizationcontent iframe {\n            width: 100%;\n            height: 500px;\n            border: none;\n            margin-top: -15px;\n        }\n        #deleteOrganization {\n            margin-left: 25px;\n        }\n        #organizationtabs a {\n            text-decoration: none;\n        }\n        #organizationtabs > div {\n            cursor: pointer;\n        }\n        #organizationtabs {\n            height: 21px;\n        }\n    </style>\n    <script type=\"text/javascript\">\n        $(document).on('click', '#organizationtabs  > div', function () {\n            var selectedTab = $('#organizationtabs > div.selectedtab');\n\n            ");
			
            #line default
            #line hidden
            
            #line 44 "..\..\Software\OrganizationOffice365.aspx"
 // The user's DarkMode setting is read while rendering, so the browser only ever receives one of
 // the two styling blocks. A user who changes the setting sees the other behavior only after the
 // page is reloaded.
 if (!LS.User.Current().DarkMode) { 
			// Light mode: each tab is three child divs, a left image, a middle div with a
			// background image and a right image. The previously selected tab gets the
			// grey-bordered images (tabl, tabback, tabr) again.
			__w.Write("\n                selectedTab.find('div:first-child img').css('border-bottom', '1px solid #cccccc').attr('src', '");
			
            #line default
            #line hidden
            
            #line 45 "..\..\Software\OrganizationOffice365.aspx"
 // Each image URL in the script is assembled from PathPrefix plus a fixed file name inside a
 // quoted JavaScript string, so the prefix has to be valid inside that string.
 __w.Write(LS.General.PathPrefix());
			
            #line default
            #line hidden
            
            #line 45 "..\..\Software\OrganizationOffice365.aspx"
 __w.Write("images/tabl.png');\n                selectedTab.find('div:nth-child(2)').css({ 'background-image': 'url(");
			
            #line default
            #line hidden
            
            #line 46 "..\..\Software\OrganizationOffice365.aspx"
 __w.Write(LS.General.PathPrefix());
			
            #line default
            #line hidden
            
            #line 46 "..\..\Software\OrganizationOffice365.aspx"
 __w.Write("images/tabback.png)', 'border-bottom': '1px solid #cccccc' });\n                selectedTab.find('div:nth-child(3) img').css('border-bottom', '1px solid #cccccc').attr('src', '");
			
            #line default
            #line hidden
            
            #line 47 "..\..\Software\OrganizationOffice365.aspx"
 __w.Write(LS.General.PathPrefix());
			
            #line default
            #line hidden
            
            #line 47 "..\..\Software\OrganizationOffice365.aspx"
 // Now the clicked tab gets the white-bordered variants (tablw, tabbackw, tabrw). The white bottom
 // border makes the active tab appear joined to the content below it.
 __w.Write("images/tabr.png');\n\n                $(this).find('div:first-child img').css('border-bottom', '1px solid #ffffff').attr('src', '");
			
            #line default
            #line hidden
            
            #line 49 "..\..\Software\OrganizationOffice365.aspx"
 __w.Write(LS.General.PathPrefix());
			
            #line default
            #line hidden
            
            #line 49 "..\..\Software\OrganizationOffice365.aspx"
 __w.Write("images/tablw.png');\n                $(this).find('div:nth-child(2)').css({ 'background-image': 'url(");
			
            #line default
            #line hidden
            
            #line 50 "..\..\Software\OrganizationOffice365.aspx"
 __w.Write(LS.General.PathPrefix());
			
            #line default
            #line hidden
            
            #line 50 "..\..\Software\OrganizationOffice365.aspx"
 __w.Write("images/tabbackw.png)', 'border-bottom': '1px solid #ffffff' });\n                $(this).find('div:nth-child(3) img').css('border-bottom', '1px solid #ffffff').attr('src', '");
			
            #line default
            #line hidden
            
            #line 51 "..\..\Software\OrganizationOffice365.aspx"
 __w.Write(LS.General.PathPrefix());
			
            #line default
            #line hidden
            
            #line 51 "..\..\Software\OrganizationOffice365.aspx"
 __w.Write("images/tabrw.png');\n            ");
			
            #line default
            #line hidden
            
            #line 52 "..\..\Software\OrganizationOffice365.aspx"
 } else { 
			// Dark mode skips the image swaps and only moves the active-dark-tab class from the
			// old tab's child divs to the clicked tab's child divs.
			__w.Write("\n                selectedTab.find('> div').removeClass('active-dark-tab');\n                $(this).find('> div').addClass('active-dark-tab');\n            ");
			
            #line default
            #line hidden
            
            #line 55 "..\..\Software\OrganizationOffice365.aspx"
 } 
			// The handler swaps the selectedtab and unselectedtab classes, hides every
			// .organizationdata div, and shows the div whose id is the tab id plus Data. Clicking
			// organizationTabUsers shows organizationTabUsersData. That pairing ties the Ids list
			// of the tabs control to the div ids written in __RenderContent2, so renaming one
			// means renaming the other. The window resize is triggered so a newly shown iframe
			// gets its height at once. Each iframe's height is set to window height minus 155, so
			// a 900px window gives 745px. Anchor clicks inside tabs have their default action
			// cancelled.
			__w.Write("\n\n            selectedTab.attr('class', 'unselectedtab');\n            $(this).attr('class', 'selectedtab');\n\n            $('.organizationdata').hide();\n            $('#' + $(this).attr('id') + 'Data').show();\n\n            $(window).trigger('resize');\n        });\n\n        $(document).on('click', '#organizationtabs  a', function (e) {\n            e.preventDefault();\n        });\n\n        $(document).on('click', '#organizationtabs > div.selectedtab', function (e) {\n            e.preventDefault();\n        });\n\n        $(window).resize(function() {\n            $('#organizationcontent iframe').css('height', (parseInt($(window).height()) - 155) + 'px');\n        });\n\n        $(document).ready(function() {\n            $(\"#navigationLeft a#office365organization");
			
            #line default
            #line hidden
            
            #line 79 "..\..\Software\OrganizationOffice365.aspx"
 // The tenantid request value, HTML-encoded, is appended to the selector #navigationLeft
 // a#office365organization to highlight the matching left navigation link. A tenant id of abc
 // targets the element with id office365organizationabc.
 __w.Write(System.Web.HttpUtility.HtmlEncode(Request["tenantid"]));
			
            #line default
            #line hidden
            
            #line 79 "..\..\Software\OrganizationOffice365.aspx"
 // The delete handler first shows a confirmation dialog. Only a truthy answer builds the request
 // URL and posts it. Otherwise the callback returns false and nothing is sent.
 __w.Write("\").addClass(\"active\");\n        });\n\n        $(document).on('click', '#deleteOrganization', function () {\n            CustomConfirmdialog('Are you sure you want to remove this organization?', function (data) {\n                if (data) {\n                    const url = '");
			
            #line default
            #line hidden
            
            #line 83 "..\..\Software\OrganizationOffice365.aspx"
 // The target is the actions page with action=DeleteOrganization and the tenant id taken from the
 // request, not from Organization. Both are written into a JavaScript string literal.
 __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.PathPrefix()));
			
            #line default
            #line hidden
            
            #line 83 "..\..\Software\OrganizationOffice365.aspx"
 __w.Write("Software/OrganizationOffice365Actions.aspx?action=DeleteOrganization&tenantId=");
			
            #line default
            #line hidden
            
            #line 83 "..\..\Software\OrganizationOffice365.aspx"
 // This is the same tenantid request value used in the navigation selector, HTML-encoded before it
 // is written.
 __w.Write(System.Web.HttpUtility.HtmlEncode(Request["tenantid"]));
			
            #line default
            #line hidden
            
            #line 83 "..\..\Software\OrganizationOffice365.aspx"
 // On a successful post the browser leaves this page for Default.aspx under the same prefix, since
 // the organization being viewed has just been removed.
 __w.Write("\';\n                    const success = () => window.location = \"");
			
            #line default
            #line hidden
            
            #line 84 "..\..\Software\OrganizationOffice365.aspx"
 __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.PathPrefix()));
			
            #line default
            #line hidden
            
            #line 84 "..\..\Software\OrganizationOffice365.aspx"
 // The failure callback only acts on a 403 response that has body text. It parses that text as
 // JSON and navigates to ReturnObject.RedirectUrl when the field exists. Any other status, or a
 // 403 without that field, leaves the user on the page with no message. The success callback is
 // passed as the second argument of the post call, and the failure handler is attached separately.
 __w.Write("Default.aspx\";\n                    const failure = (resp) => {\n                        if(resp && resp.status === 403 && resp.responseText) {\n                            var resultObject = JSON.parse(resp.responseText);\n\n                            if(resultObject && resultObject.ReturnObject && resultObject.ReturnObject.RedirectUrl) {\n                                window.location = resultObject.ReturnObject.RedirectUrl;\n                            }\n                        }\n                    };\n                    \n                    $.post(url, success).fail(failure);\n                }\n                else return false;\n            });\n        });\n    </script>\n");
			
            #line default
            #line hidden
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            
            #line 106 "..\..\Software\OrganizationOffice365.aspx"
            // As with the head, the MainContent control is rendered by a delegate,
            // __RenderContent2, rather than by a child control tree.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent2));
            
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Writes the page body. It runs three guards in a fixed order: the tenantid query value,
        /// then the license, then the Organization lookup. Each guard writes its own message and
        /// returns, so at most one of them produces output, and the tabs are written only after all
        /// three pass. From that point on the code dereferences Organization freely.
        /// </summary>
        private void __RenderContent2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            
            #line 106 "..\..\Software\OrganizationOffice365.aspx"
 
			__w.Write("\n    ");
			
            #line default
            #line hidden
            
            #line 107 "..\..\Software\OrganizationOffice365.aspx"
 // Checked first. A null and an empty tenantid are treated the same and produce the Missing Tenant
 // ID message.
 if (string.IsNullOrEmpty(Request["tenantid"]))
    {
	
            #line default
            #line hidden
	__w.Write("\n        <table style=\"margin-left: 10px; margin-top: 0px; float: left; font-weight: bold;\">\n            <tr>\n                <td>\n                    <span class=\"rred\">Missing Tenant ID.</span>\n                </td>\n            </tr>\n        </table>     \n    ");
     // Returning here stops the method, so nothing after the message is written into MainContent.
     // The head script has still been rendered.
     return;
    }
	
            #line default
            #line hidden
            
            #line 118 "..\..\Software\OrganizationOffice365.aspx"
 // The license object is read from the cache controller and cast to License. If
 // HasAccessToFeatures is false, the body shows the feature error rather than any tenant data.
 // This check runs before the Organization lookup, so an unlicensed user gets the feature error
 // even for a tenant that does not exist.
 if (!((LS.License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License)).HasAccessToFeatures())
    {
	
            #line default
            #line hidden
	__w.Write("\n        <div style=\"margin: 15px; float: left;\">\n            ");
	
            #line default
            #line hidden
            
            #line 120 "..\..\Software\OrganizationOffice365.aspx"
 // Server.Execute runs FeatureError.aspx inside this request. It passes assetpage=1 and the
 // integer value of the Office365 license feature, which is why the enum member is cast to int.
 Server.Execute(LS.General.PathPrefix() + "FeatureError.aspx?assetpage=1&feature=" + (int)LS.Enums.LicenseFeature.Office365); 
	
            #line default
            #line hidden
	__w.Write("\n        </div>\n    ");
	
            #line default
            #line hidden
            
            #line 122 "..\..\Software\OrganizationOffice365.aspx"
     // Returns after closing the wrapping div, leaving only the feature error in the content area.
     return;
    }
	
            #line default
            #line hidden
            
            #line 125 "..\..\Software\OrganizationOffice365.aspx"
 // A null Organization is the only not-found signal this page checks. Every line below relies on
 // it being non-null.
 if (Organization == null)
    {
	
            #line default
            #line hidden
	__w.Write("\n        <table style=\"margin-left: 10px; margin-top: 0px; float: left; font-weight: bold;\">\n            <tr>\n                <td>\n                    <span class=\"rred\">Organization not found.</span>\n                </td>\n            </tr>\n        </table>   \n    ");
     return;
    }
	
            #line default
            #line hidden
	// The header shows the 48px icon, the display name and the tenant id, with the tab strip in a
	// second row spanning both columns.
	__w.Write("\n        <table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\n            <tr>\n                <td id=\"organizationcontent\" valign=\"top\">\n                    <div class=\"compback\" width=\"100%\">\n                        <table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">\n                            <tr>\n                                <td width=\"48\">\n                                    <img src=\"");
	
            #line default
            #line hidden
	
            #line 136 "..\..\Software\OrganizationOffice365.aspx"
            __w.Write(LS.General.PathPrefix());
	
            #line default
            #line hidden
	__w.Write("images/office365_48.png\" alt=\"\" width=\"48\" height=\"48\" hspace=\"14\" vspace=\"2\" />\n                                </td>\n                                <td>\n                                    <table border=\"0\" cellspacing=\"2\" cellpadding=\"0\">\n                                        <tr>\n                                            <td class=\"lijntje\">\n                                                <span class=\"bigt\">\n                                                    ");
	
            #line default
            #line hidden
	
            #line 142 "..\..\Software\OrganizationOffice365.aspx"
                // Every data value on this page passes through HtmlEncode before it is written.
                // Plain strings written next to them are fixed markup.
                __w.Write(System.Web.HttpUtility.HtmlEncode(Organization.Displayname));
	
            #line default
            #line hidden
	__w.Write("\n                                                </span>\n                                            </td>\n                                        </tr>\n                                        <tr>\n                                            <td>\n                                                ");
	
            #line default
            #line hidden
	
            #line 147 "..\..\Software\OrganizationOffice365.aspx"
                // TenantId is written encoded as the header's second line. Below, the iframes use
                // TenantId converted with ToString, so the value's type may be something other
                // than string.
                __w.Write(System.Web.HttpUtility.HtmlEncode(Organization.TenantId));
	
            #line default
            #line hidden
	__w.Write("\n                                            </td>\n                                        </tr>\n                                    </table>\n                                </td>\n                            </tr>\n                            <tr>\n                                <td colspan=\"2\">\n                                    ");
	
            #line default
            #line hidden
	
            #line 155 "..\..\Software\OrganizationOffice365.aspx"
                // The tabs control is built here and passed to Write, which outputs its string
                // form. Names, Icons and Ids are read as parallel lists by position. Index 3 gives
                // the name Users, the icon user.png and the id organizationTabUsers. All three
                // lists must keep the same order and length. Selected is Summary because the
                // summary div is the only content div written without display:none.
                __w.Write(new LS.CustomControls.LsTabsControl
                {
                    ID = "organizationtabs",
                    Selected = "Summary",
                    Names = new List<string> {
                        "Summary",
                        "Groups",
                        "Licenses",
                        "Users",
                        "Mailboxes",
                        "Contacts",
                        "Active Sync Devices"
                    },
                    Icons = new List<string> {
                        "office365_16.png",
                        "group.png",
                        "license.png",
                        "user.png",
                        "mail.png",
                        "user-white.png",
                        "arrow_refresh.png"
                    },
                    Ids = new List<string> {
                        "organizationTabSummary",
                        "organizationTabGroups",
                        "organizationTabLicenses",
                        "organizationTabUsers",
                        "organizationTabMailboxes",
                        "organizationTabContacts",
                        "organizationTabASD"
                    },
                    CustomStyle = "float: left;"
                });
	
            #line default
            #line hidden
	// This starts the Summary tab's div, which is visible on first load. Its class,
	// organizationdata, is what the tab script hides and shows.
	__w.Write("\n                                </td>\n                            </tr>\n                        </table>\n                    </div>\n                    <br/>\n\n                    <div id=\"organizationTabSummaryData\" class=\"organizationdata\">\n                    <div>\n                        <div class=\"inline-block vertical-align-top\">\n                            <table class=\"wrapa\" border=\"0\" cellspacing=\"0\" cellpadding=\"2\">\n                                <tr>\n                                    <td valign=\"top\">\n                                        <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\" >\n                                            ");
	
            #line default
            #line hidden
	
            #line 178 "..\..\Software\OrganizationOffice365.aspx"
                                               // Each optional string field gets a table row only
                                               // when it is neither null nor empty. An organization
                                               // with no address data therefore still shows the
                                               // Last Scanned row.
                                               if (!string.IsNullOrEmpty(Organization.Country))
                                            {
	
            #line default
            #line hidden
	__w.Write("\n                                                <tr>\n                                                    <td align=\"right\" valign=\"top\"><strong>Country:</strong>&nbsp;</td>\n                                                    <td align=\"left\" class=\"stippel\">");
	
            #line default
            #line hidden
	
            #line 181 "..\..\Software\OrganizationOffice365.aspx"
                                                                                __w.Write(System.Web.HttpUtility.HtmlEncode(Organization.Country));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                </tr>\n                                            ");
	
            #line default
            #line hidden
	
            #line 183 "..\..\Software\OrganizationOffice365.aspx"
                                            }
	
            #line default
            #line hidden
	
            #line 185 "..\..\Software\OrganizationOffice365.aspx"
                                               // Country and Country Name are separate fields, and
                                               // each is checked and shown on its own.
                                               if (!string.IsNullOrEmpty(Organization.CountryName))
                                            {
	
            #line default
            #line hidden
	__w.Write("\n                                                <tr>\n                                                    <td align=\"right\" valign=\"top\"><strong>Country Name:</strong>&nbsp;</td>\n                                                    <td align=\"left\" class=\"stippel\">");
	
            #line default
            #line hidden
	
            #line 188 "..\..\Software\OrganizationOffice365.aspx"
                                                                                __w.Write(System.Web.HttpUtility.HtmlEncode(Organization.CountryName));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                </tr>\n                                            ");
	
            #line default
            #line hidden
	
            #line 190 "..\..\Software\OrganizationOffice365.aspx"
                                            }
	
            #line default
            #line hidden
	
            #line 192 "..\..\Software\OrganizationOffice365.aspx"
                                               if (!string.IsNullOrEmpty(Organization.City))
                                            {
	
            #line default
            #line hidden
	__w.Write("\n                                                <tr>\n                                                    <td align=\"right\" valign=\"top\"><strong>City:</strong>&nbsp;</td>\n                                                    <td align=\"left\" class=\"stippel\">");
	
            #line default
            #line hidden
	
            #line 195 "..\..\Software\OrganizationOffice365.aspx"
                                                                                __w.Write(System.Web.HttpUtility.HtmlEncode(Organization.City));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                </tr>\n                                            ");
	
            #line default
            #line hidden
	
            #line 197 "..\..\Software\OrganizationOffice365.aspx"
                                            }
	
            #line default
            #line hidden
	
            #line 199 "..\..\Software\OrganizationOffice365.aspx"
                                               // PostalCode is a nullable value, so presence is
                                               // tested with HasValue rather than with a string
                                               // check.
                                               if (Organization.PostalCode.HasValue)
                                            {
	
            #line default
            #line hidden
	__w.Write("\n                                                <tr>\n                                                    <td align=\"right\" valign=\"top\"><strong>Postal Code:</strong>&nbsp;</td>\n                                                    <td align=\"left\" class=\"stippel\">");
	
            #line default
            #line hidden
	
            #line 202 "..\..\Software\OrganizationOffice365.aspx"
                                                                                // The nullable PostalCode is handed to HtmlEncode as
                                                                                // an object, which writes its string form. This row
                                                                                // is reached only when HasValue is true.
                                                                                __w.Write(System.Web.HttpUtility.HtmlEncode(Organization.PostalCode));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                </tr>\n                                            ");
	
            #line default
            #line hidden
	
            #line 204 "..\..\Software\OrganizationOffice365.aspx"
                                            }
	
            #line default
            #line hidden
	
            #line 206 "..\..\Software\OrganizationOffice365.aspx"
                                               if (!string.IsNullOrEmpty(Organization.State))
                                            {
	
            #line default
            #line hidden
	__w.Write("\n                                                <tr>\n                                                    <td align=\"right\" valign=\"top\"><strong>State:</strong>&nbsp;</td>\n                                                    <td align=\"left\" class=\"stippel\">");
	
            #line default
            #line hidden
	
            #line 209 "..\..\Software\OrganizationOffice365.aspx"
                                                                                __w.Write(System.Web.HttpUtility.HtmlEncode(Organization.State));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                </tr>\n                                            ");
	
            #line default
            #line hidden
	
            #line 211 "..\..\Software\OrganizationOffice365.aspx"
                                            }
	
            #line default
            #line hidden
	
            #line 213 "..\..\Software\OrganizationOffice365.aspx"
                                               if (!string.IsNullOrEmpty(Organization.Street))
                                            {
	
            #line default
            #line hidden
	__w.Write("\n                                                <tr>\n                                                    <td align=\"right\" valign=\"top\"><strong>Street:</strong>&nbsp;</td>\n                                                    <td align=\"left\" class=\"stippel\">");
	
            #line default
            #line hidden
	
            #line 216 "..\..\Software\OrganizationOffice365.aspx"
                                                                                __w.Write(System.Web.HttpUtility.HtmlEncode(Organization.Street));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                </tr>\n                                            ");
	
            #line default
            #line hidden
	
            #line 218 "..\..\Software\OrganizationOffice365.aspx"
                                            }
	
            #line default
            #line hidden
	
            #line 220 "..\..\Software\OrganizationOffice365.aspx"
                                               if (!string.IsNullOrEmpty(Organization.TelephoneNumber))
                                            {
	
            #line default
            #line hidden
	__w.Write("\n                                                <tr>\n                                                    <td align=\"right\" valign=\"top\"><strong>Telephone Number:</strong>&nbsp;</td>\n                                                    <td align=\"left\" class=\"stippel\">");
	
            #line default
            #line hidden
	
            #line 223 "..\..\Software\OrganizationOffice365.aspx"
                                                                                __w.Write(System.Web.HttpUtility.HtmlEncode(Organization.TelephoneNumber));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                </tr>\n                                            ");
	
            #line default
            #line hidden
	
            #line 225 "..\..\Software\OrganizationOffice365.aspx"
                                            }
	
            #line default
            #line hidden
	
            #line 227 "..\..\Software\OrganizationOffice365.aspx"
                                               // DirSyncEnabled has three states. Null hides the
                                               // row, true prints Enabled and false prints
                                               // Disabled.
                                               if (Organization.DirSyncEnabled.HasValue)
                                            {
	
            #line default
            #line hidden
	__w.Write("\n                                                <tr>\n                                                    <td align=\"right\" valign=\"top\"><strong>Directory Sync:</strong>&nbsp;</td>\n                                                    <td align=\"left\" class=\"stippel\">");
	
            #line default
            #line hidden
	
            #line 230 "..\..\Software\OrganizationOffice365.aspx"
                                                                                __w.Write(System.Web.HttpUtility.HtmlEncode(Organization.DirSyncEnabled == true ? "Enabled" : "Disabled"));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                </tr>\n                                            ");
	
            #line default
            #line hidden
	
            #line 232 "..\..\Software\OrganizationOffice365.aspx"
                                            }
	
            #line default
            #line hidden
	
            #line 234 "..\..\Software\OrganizationOffice365.aspx"
                                               // The last directory sync time is shown only when it
                                               // has a value.
                                               if (Organization.CompanyLastDirSyncTime.HasValue)
                                            {
	
            #line default
            #line hidden
	__w.Write("\n                                                <tr>\n                                                    <td align=\"right\" valign=\"top\"><strong>Last Directory Sync:</strong>&nbsp;</td>\n                                                    <td align=\"left\" class=\"stippel\">");
	
            #line default
            #line hidden
	
            #line 237 "..\..\Software\OrganizationOffice365.aspx"
                                                                                // The time is formatted with the current user's
                                                                                // DateTimeFormat, so two users can see the same
                                                                                // timestamp written differently.
                                                                                __w.Write(System.Web.HttpUtility.HtmlEncode(Organization.CompanyLastDirSyncTime.Value.ToString(LS.User.Current().DateTimeFormat)));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                </tr>\n                                            ");
	
            #line default
            #line hidden
	
            #line 239 "..\..\Software\OrganizationOffice365.aspx"
                                            }
	
            #line default
            #line hidden
	// The Last Scanned row has no presence check. LastScan is formatted directly, without Value,
	// and the row is always written.
	__w.Write("\n                                            <tr>\n                                                <td align=\"right\" valign=\"top\"><strong>Last Scanned:</strong>&nbsp;</td>\n                                                <td align=\"left\" class=\"stippel\">");
	
            #line default
            #line hidden
	
            #line 242 "..\..\Software\OrganizationOffice365.aspx"
                                                                         __w.Write(System.Web.HttpUtility.HtmlEncode(Organization.LastScan.ToString(LS.User.Current().DateTimeFormat)));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                            </tr>\n                                        </table>\n                                    </td>\n                                </tr>\n                            </table>\n                            </div>\n                            ");
	
            #line default
            #line hidden
	
            #line 248 "..\..\Software\OrganizationOffice365.aspx"
                               // The delete button is rendered only for users in the AllowEditing
                               // role. The click handler in the head script exists for everyone
                               // but finds no #deleteOrganization element for other users.
                               if (LS.User.Current().IsInRole(LS.Enums.Permission.AllowEditing))
                            {
	
            #line default
            #line hidden
	__w.Write("\n                            <div class=\"inline-block\">\n                                <a href=\"#\" id=\"deleteOrganization\" class=\"btn\">\n                                    <img src=\"");
	
            #line default
            #line hidden
	
            #line 251 "..\..\Software\OrganizationOffice365.aspx"
                                          __w.Write(LS.General.PathPrefix());
	
            #line default
            #line hidden
	// The link's href is #, and the actual delete request comes from the head script's handler on
	// #deleteOrganization.
	__w.Write("images/delete16.png\" width=\"14\" height=\"14\" style=\"margin-right: 5px; vertical-align: middle\"/>\n                                    <span style=\"vertical-align: middle\">Delete Organisation</span>\n                                </a>\n                            </div>\n                            ");
	
            #line default
            #line hidden
	
            #line 254 "..\..\Software\OrganizationOffice365.aspx"
                            }
	
            #line default
            #line hidden
	__w.Write("\n                        </div>\n                        <br />\n\n                        <div class=\"cbar\" style=\"margin-left: 0px; margin-bottom: 0px;\">\n                            <img src=\"");
	
            #line default
            #line hidden
	
            #line 259 "..\..\Software\OrganizationOffice365.aspx"
                         __w.Write(LS.General.PathPrefix());
	
            #line default
            #line hidden
	__w.Write("images/administrator.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" />&nbsp;Global Administrators (");
	
            #line default
            #line hidden
	
            #line 259 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                                                                              // The header count comes from Administrators.Count,
                                                                                                                                                              // so it also reads (0) when the empty-state text is
                                                                                                                                                              // shown below.
                                                                                                                                                              __w.Write(System.Web.HttpUtility.HtmlEncode(Organization.Administrators.Count));
	
            #line default
            #line hidden
	__w.Write(")\n                        </div>\n                        <div>\n                            ");
	
            #line default
            #line hidden
	
            #line 262 "..\..\Software\OrganizationOffice365.aspx"
                                   // With zero administrators, the table is replaced by a single
                                   // No global administrators found line.
                                   if (Organization.Administrators.Count > 0)
                                {
	
            #line default
            #line hidden
	__w.Write("\n                                <table width=\"100%\" cellspacing=\"0\" cellpadding=\"2\" border=\"0\">\n                                    <thead>\n                                        <th class=\"tblcell\" valign=\"middle\" align=\"left\" style=\"width: 10px;\">&nbsp;</th>\n                                        <th class=\"tblcell\" valign=\"middle\" align=\"left\">Name</th>\n                                        <th class=\"tblcell\" valign=\"middle\" align=\"left\">Is Licensed</th>\n                                        <th class=\"tblcell\" valign=\"middle\" align=\"left\">Email Address</th>\n                                        <th width=\"100%\" class=\"tblcell\">&nbsp;</th>\n                                    </thead>\n                                    <tbody>\n                                        ");
	
            #line default
            #line hidden
	
            #line 271 "..\..\Software\OrganizationOffice365.aspx"
                                         // Each of the three tables declares its own idx inside
                                         // its own if block, so the same name can be reused
                                         // without clashing.
                                         int idx = 0;
	
            #line default
            #line hidden
	
            #line 272 "..\..\Software\OrganizationOffice365.aspx"
                                         foreach (var adm in Organization.Administrators)
                                        {
	
            #line default
            #line hidden
	__w.Write("\n                                            <tr ");
	
            #line default
            #line hidden
	
            #line 274 "..\..\Software\OrganizationOffice365.aspx"
                                            // idx is incremented before the test, so the first row
                                            // gets idx 1. Rows 1, 3, 5 and so on get class ne, and
                                            // the even rows get no class.
                                            if (++idx % 2 != 0) { 
	
            #line default
            #line hidden
	__w.Write("class=\"ne\"");
	
            #line default
            #line hidden
	
            #line 274 "..\..\Software\OrganizationOffice365.aspx"
                                                                               }
	
            #line default
            #line hidden
	__w.Write(">\n                                                <td class=\"lef\">\n                                                    <img alt=\"\" src=\"");
	
            #line default
            #line hidden
	
            #line 276 "..\..\Software\OrganizationOffice365.aspx"
                                                 __w.Write(LS.General.PathPrefix());
	
            #line default
            #line hidden
	__w.Write("images/administrator.png\" width=\"10\" height=\"10\"/>\n                                                </td>\n                                                <td class=\"lef\">\n                                                    ");
	
            #line default
            #line hidden
	
            #line 279 "..\..\Software\OrganizationOffice365.aspx"
                                                 // A name becomes a link to User.aspx only when both
                                                 // Userdomain and Username are non-empty. If either
                                                 // is missing, the display name is written as plain
                                                 // text.
                                                 if (!string.IsNullOrEmpty(adm.Userdomain) && !string.IsNullOrEmpty(adm.Username))
                                                {
	
            #line default
            #line hidden
	__w.Write("\n                                                        <a href=\"");
	
            #line default
            #line hidden
	
            #line 281 "..\..\Software\OrganizationOffice365.aspx"
                                                             __w.Write(LS.General.PathPrefix());
	
            #line default
            #line hidden
	__w.Write("User.aspx?username=");
	
            #line default
            #line hidden
	
            #line 281 "..\..\Software\OrganizationOffice365.aspx"
                                                                                               // Username and Userdomain are URL-encoded because
                                                                                               // they go into query string values and into the rel
                                                                                               // attribute. The rel value has the form
                                                                                               // u||domain||name, and the link carries the popup
                                                                                               // class.
                                                                                               __w.Write(HttpUtility.UrlEncode(adm.Username));
	
            #line default
            #line hidden
	__w.Write("&userdomain=");
	
            #line default
            #line hidden
	
            #line 281 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                                                    __w.Write(HttpUtility.UrlEncode(adm.Userdomain));
	
            #line default
            #line hidden
	__w.Write("\" class=\"popup\" rel=\"u||");
	
            #line default
            #line hidden
	
            #line 281 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                                                                                                                                             __w.Write(HttpUtility.UrlEncode(adm.Userdomain));
	
            #line default
            #line hidden
	__w.Write("||");
	
            #line default
            #line hidden
	
            #line 281 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                                                                                                                                                                                            __w.Write(HttpUtility.UrlEncode(adm.Username));
	
            #line default
            #line hidden
	__w.Write("\" style=\"color: #0084B4;\">");
	
            #line default
            #line hidden
	
            #line 281 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                                                                                                                                                                                                                                                           // The visible link text is the encoded display name,
                                                                                                                                                                                                                                                                                                                                           // not the username used in the URL.
                                                                                                                                                                                                                                                                                                                                           __w.Write(System.Web.HttpUtility.HtmlEncode(adm.DisplayName));
	
            #line default
            #line hidden
	__w.Write("</a>\n                                                    ");
	
            #line default
            #line hidden
	
            #line 282 "..\..\Software\OrganizationOffice365.aspx"
                                                 }
                                                    else
                                                {
	
            #line default
            #line hidden
	
            #line 284 "..\..\Software\OrganizationOffice365.aspx"
                                                 __w.Write(System.Web.HttpUtility.HtmlEncode(adm.DisplayName));
	
            #line default
            #line hidden
	__w.Write("\n                                                    ");
	
            #line default
            #line hidden
	
            #line 285 "..\..\Software\OrganizationOffice365.aspx"
                                                 }
	
            #line default
            #line hidden
	__w.Write("\n                                                </td>\n                                                <td class=\"lef\">");
	
            #line default
            #line hidden
	
            #line 287 "..\..\Software\OrganizationOffice365.aspx"
                                                                     // IsLicensed is a plain bool here and maps straight
                                                                     // to yes or no.
                                                                     __w.Write(System.Web.HttpUtility.HtmlEncode(adm.IsLicensed ? "yes" : "no"));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                <td class=\"lef\">");
	
            #line default
            #line hidden
	
            #line 288 "..\..\Software\OrganizationOffice365.aspx"
                                                                     __w.Write(System.Web.HttpUtility.HtmlEncode(adm.Mail));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                <td width=\"100%\" class=\"lef\">&nbsp;</td>\n                                            </tr>\n                                        ");
	
            #line default
            #line hidden
	
            #line 290 "..\..\Software\OrganizationOffice365.aspx"
                                        }
	
            #line default
            #line hidden
	__w.Write("\n                                    </tbody>\n                                </table>\n                            ");
	
            #line default
            #line hidden
	
            #line 293 "..\..\Software\OrganizationOffice365.aspx"
                                }
                                else
                                {
	
            #line default
            #line hidden
	__w.Write("\n                                <span style=\"padding-left: 5px;\">No global administrators found.</span>\n                            ");
	
            #line default
            #line hidden
	
            #line 296 "..\..\Software\OrganizationOffice365.aspx"
                                }
	
            #line default
            #line hidden
	__w.Write("\n                        </div>\n                        <br/>\n                        \n                        <div class=\"cbar\" style=\"margin-left: 0px; margin-bottom: 0px;\">\n                            <img src=\"");
	
            #line default
            #line hidden
	
            #line 301 "..\..\Software\OrganizationOffice365.aspx"
                         __w.Write(LS.General.PathPrefix());
	
            #line default
            #line hidden
	__w.Write("images/domain.gif\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" />&nbsp;Domains (");
	
            #line default
            #line hidden
	
            #line 301 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                               // The Domains section follows the same pattern as
                                                                                                               // the administrators: a count in the header, a
                                                                                                               // striped table, or an empty-state message.
                                                                                                               __w.Write(System.Web.HttpUtility.HtmlEncode(Organization.Domains.Count));
	
            #line default
            #line hidden
	__w.Write(")\n                        </div>\n                        <div>\n                            ");
	
            #line default
            #line hidden
	
            #line 304 "..\..\Software\OrganizationOffice365.aspx"
                                   if (Organization.Domains.Count > 0)
                                {
	
            #line default
            #line hidden
	__w.Write("\n                                <table width=\"100%\" cellspacing=\"0\" cellpadding=\"2\" border=\"0\">\n                                    <thead>\n                                        <th class=\"tblcell\" valign=\"middle\" align=\"left\" style=\"width: 10px;\">&nbsp;</th>\n                                        <th class=\"tblcell\" valign=\"middle\" align=\"left\">Domain Name</th>\n                                        <th class=\"tblcell\" valign=\"middle\" align=\"left\">Authentication Type</th>\n                                        <th class=\"tblcell\" valign=\"middle\" align=\"left\">Is Admin Managed</th>\n                                        <th class=\"tblcell\" valign=\"middle\" align=\"left\">Is Default</th>\n                                        <th class=\"tblcell\" valign=\"middle\" align=\"left\">Is Initial</th>\n                                        <th class=\"tblcell\" valign=\"middle\" align=\"left\">Is Root</th>\n                                        <th class=\"tblcell\" valign=\"middle\" align=\"left\">Is Verified</th>\n                                        <th class=\"tblcell\" valign=\"middle\" align=\"left\">Supported Services</th>\n                                        <th width=\"100%\" class=\"tblcell\">&nbsp;</th>\n                                    </thead>\n                                    <tbody>\n                                        ");
	
            #line default
            #line hidden
	
            #line 319 "..\..\Software\OrganizationOffice365.aspx"
                                         int idx = 0;
	
            #line default
            #line hidden
	
            #line 320 "..\..\Software\OrganizationOffice365.aspx"
                                         foreach (var dom in Organization.Domains)
                                        {
	
            #line default
            #line hidden
	__w.Write("\n                                            <tr ");
	
            #line default
            #line hidden
	
            #line 322 "..\..\Software\OrganizationOffice365.aspx"
                                            if (++idx % 2 != 0) { 
	
            #line default
            #line hidden
	__w.Write("class=\"ne\"");
	
            #line default
            #line hidden
	
            #line 322 "..\..\Software\OrganizationOffice365.aspx"
                                                                               }
	
            #line default
            #line hidden
	__w.Write(">\n                                                <td class=\"lef\" style=\"white-space: nowrap;\">\n                                                    <img alt=\"\" src=\"");
	
            #line default
            #line hidden
	
            #line 324 "..\..\Software\OrganizationOffice365.aspx"
                                                 __w.Write(LS.General.PathPrefix());
	
            #line default
            #line hidden
	__w.Write("images/domain.gif\" width=\"10\" height=\"10\"/>\n                                                </td>\n                                                <td class=\"lef\">");
	
            #line default
            #line hidden
	
            #line 326 "..\..\Software\OrganizationOffice365.aspx"
                                                               // DomainName, AuthenticationType and
                                                               // SupportedServices are written as they stand after
                                                               // HTML encoding, with no presence check. An empty
                                                               // value leaves an empty cell.
                                                               __w.Write(System.Web.HttpUtility.HtmlEncode(dom.DomainName));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                <td class=\"lef\">");
	
            #line default
            #line hidden
	
            #line 327 "..\..\Software\OrganizationOffice365.aspx"
                                                               __w.Write(System.Web.HttpUtility.HtmlEncode(dom.AuthenticationType));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                <td class=\"lef\">");
	
            #line default
            #line hidden
	
            #line 328 "..\..\Software\OrganizationOffice365.aspx"
                                                               // The domain flags are nullable. Null and false both
                                                               // print no, and only true prints yes. So a domain
                                                               // with an unknown IsAdminManaged shows the same as
                                                               // one known to be unmanaged.
                                                               __w.Write(System.Web.HttpUtility.HtmlEncode((dom.IsAdminManaged == null || dom.IsAdminManaged == false) ? "no" : "yes"));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                <td class=\"lef\">");
	
            #line default
            #line hidden
	
            #line 329 "..\..\Software\OrganizationOffice365.aspx"
                                                               __w.Write(System.Web.HttpUtility.HtmlEncode((dom.IsDefault == null || dom.IsDefault == false) ? "no" : "yes"));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                <td class=\"lef\">");
	
            #line default
            #line hidden
	
            #line 330 "..\..\Software\OrganizationOffice365.aspx"
                                                               __w.Write(System.Web.HttpUtility.HtmlEncode((dom.IsInitial == null || dom.IsInitial == false) ? "no" : "yes"));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                <td class=\"lef\">");
	
            #line default
            #line hidden
	
            #line 331 "..\..\Software\OrganizationOffice365.aspx"
                                                               __w.Write(System.Web.HttpUtility.HtmlEncode((dom.IsRoot == null || dom.IsRoot == false) ? "no" : "yes"));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                <td class=\"lef\">");
	
            #line default
            #line hidden
	
            #line 332 "..\..\Software\OrganizationOffice365.aspx"
                                                               __w.Write(System.Web.HttpUtility.HtmlEncode((dom.IsVerified == null || dom.IsVerified == false) ? "no" : "yes"));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                <td class=\"lef\">");
	
            #line default
            #line hidden
	
            #line 333 "..\..\Software\OrganizationOffice365.aspx"
                                                               __w.Write(System.Web.HttpUtility.HtmlEncode(dom.SupportedServices));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                <td width=\"100%\" class=\"lef\">&nbsp;</td>\n                                            </tr>\n                                        ");
	
            #line default
            #line hidden
	
            #line 335 "..\..\Software\OrganizationOffice365.aspx"
                                        }
	
            #line default
            #line hidden
	__w.Write("\n                                    </tbody>\n                                </table>\n                            ");
	
            #line default
            #line hidden
	
            #line 338 "..\..\Software\OrganizationOffice365.aspx"
                                }
                                else
                                {
	
            #line default
            #line hidden
	__w.Write("\n                            <span style=\"padding-left: 5px;\">No domains found.</span>   \n                            ");
	
            #line default
            #line hidden
	
            #line 341 "..\..\Software\OrganizationOffice365.aspx"
                                }
	
            #line default
            #line hidden
	__w.Write("\n                        </div>\n                        <br/>\n                        \n                    ");
	
            #line default
            #line hidden
	
            #line 345 "..\..\Software\OrganizationOffice365.aspx"
                    // Selects users whose PasswordPolicies equals DisableStrongPassword exactly.
                    // This is an ordinal, case-sensitive string comparison, so any other text in
                    // the field means no match. ToList materializes the result once, so the header
                    // count and the loop below read the same list.
                    var usersWithStrongPasswordEnforcementDisabled = Organization.Users.Where(x => x.PasswordPolicies == "DisableStrongPassword").ToList();
	
            #line default
            #line hidden
	__w.Write("\n                        <div class=\"cbar\" style=\"margin-left: 0px; margin-bottom: 0px;\">\n                            <img src=\"");
	
            #line default
            #line hidden
	
            #line 347 "..\..\Software\OrganizationOffice365.aspx"
                         __w.Write(LS.General.PathPrefix());
	
            #line default
            #line hidden
	__w.Write("images/user.png\" alt=\"\" width=\"16\" height=\"16\" hspace=\"1\" align=\"absbottom\" />&nbsp;Users With Strong Password Enforcement Disabled (");
	
            #line default
            #line hidden
	
            #line 347 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                                                                                                                                           __w.Write(System.Web.HttpUtility.HtmlEncode(usersWithStrongPasswordEnforcementDisabled.Count));
	
            #line default
            #line hidden
	__w.Write(")\n                        </div>\n                        <div>\n                            ");
	
            #line default
            #line hidden
	
            #line 350 "..\..\Software\OrganizationOffice365.aspx"
                                   // Users with other policies never reach this table. An
                                   // organization where every user has strong passwords shows the
                                   // empty-state line.
                                   if (usersWithStrongPasswordEnforcementDisabled.Count > 0)
                                {
	
            #line default
            #line hidden
	__w.Write("\n                                <table width=\"100%\" cellspacing=\"0\" cellpadding=\"2\" border=\"0\">\n                                    <thead>\n                                        <th class=\"tblcell\" valign=\"middle\" align=\"left\" style=\"width: 10px;\">&nbsp;</th>\n                                        <th class=\"tblcell\" valign=\"middle\" align=\"left\">Display Name</th>\n                                        <th class=\"tblcell\" valign=\"middle\" align=\"left\">User Principal Name</th>\n                                        <th width=\"100%\" class=\"tblcell\">&nbsp;</th>\n                                    </thead>\n                                    <tbody>\n                                        ");
	
            #line default
            #line hidden
	
            #line 359 "..\..\Software\OrganizationOffice365.aspx"
                                         int idx = 0;
	
            #line default
            #line hidden
	
            #line 360 "..\..\Software\OrganizationOffice365.aspx"
                                         foreach (var usr in usersWithStrongPasswordEnforcementDisabled)
                                        {
	
            #line default
            #line hidden
	__w.Write("\n                                            <tr ");
	
            #line default
            #line hidden
	
            #line 362 "..\..\Software\OrganizationOffice365.aspx"
                                            if (++idx % 2 != 0) { 
	
            #line default
            #line hidden
	__w.Write("class=\"ne\"");
	
            #line default
            #line hidden
	
            #line 362 "..\..\Software\OrganizationOffice365.aspx"
                                                                               }
	
            #line default
            #line hidden
	__w.Write(">\n                                                <td class=\"lef\">\n                                                    <img alt=\"\" src=\"");
	
            #line default
            #line hidden
	
            #line 364 "..\..\Software\OrganizationOffice365.aspx"
                                                 __w.Write(LS.General.PathPrefix());
	
            #line default
            #line hidden
	__w.Write("images/user.png\" width=\"10\" height=\"10\"/>\n                                                </td>\n                                                <td class=\"lef\">\n                                                    ");
	
            #line default
            #line hidden
	
            #line 367 "..\..\Software\OrganizationOffice365.aspx"
                                                 // Same link rule as for administrators: both
                                                 // Userdomain and Username must be present before a
                                                 // User.aspx link is written.
                                                 if (!string.IsNullOrEmpty(usr.Userdomain) && !string.IsNullOrEmpty(usr.Username))
                                                {
	
            #line default
            #line hidden
	__w.Write("\n                                                        <a href=\"");
	
            #line default
            #line hidden
	
            #line 369 "..\..\Software\OrganizationOffice365.aspx"
                                                             __w.Write(LS.General.PathPrefix());
	
            #line default
            #line hidden
	__w.Write("User.aspx?username=");
	
            #line default
            #line hidden
	
            #line 369 "..\..\Software\OrganizationOffice365.aspx"
                                                                                               __w.Write(HttpUtility.UrlEncode(usr.Username));
	
            #line default
            #line hidden
	__w.Write("&userdomain=");
	
            #line default
            #line hidden
	
            #line 369 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                                                    __w.Write(HttpUtility.UrlEncode(usr.Userdomain));
	
            #line default
            #line hidden
	__w.Write("\" class=\"popup\" rel=\"u||");
	
            #line default
            #line hidden
	
            #line 369 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                                                                                                                                             __w.Write(HttpUtility.UrlEncode(usr.Userdomain));
	
            #line default
            #line hidden
	__w.Write("||");
	
            #line default
            #line hidden
	
            #line 369 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                                                                                                                                                                                            __w.Write(HttpUtility.UrlEncode(usr.Username));
	
            #line default
            #line hidden
	__w.Write(" || ");
	
            #line default
            #line hidden
	
            #line 369 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                                                                                                                                                                                                                                                           // For these user links, the rel attribute also
                                                                                                                                                                                                                                                                                                                                           // carries the URL-encoded user principal name after
                                                                                                                                                                                                                                                                                                                                           // the username.
                                                                                                                                                                                                                                                                                                                                           __w.Write(HttpUtility.UrlEncode(usr.UserPrincipalName));
	
            #line default
            #line hidden
	__w.Write("\" style=\"color: #0084B4;\">");
	
            #line default
            #line hidden
	
            #line 369 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                                                                                                                                                                                                                                                                                                                                                            __w.Write(System.Web.HttpUtility.HtmlEncode(usr.DisplayName));
	
            #line default
            #line hidden
	__w.Write("</a>\n                                                    ");
	
            #line default
            #line hidden
	
            #line 370 "..\..\Software\OrganizationOffice365.aspx"
                                                 }
                                                    else
                                                {
	
            #line default
            #line hidden
	
            #line 372 "..\..\Software\OrganizationOffice365.aspx"
                                                 __w.Write(System.Web.HttpUtility.HtmlEncode(usr.DisplayName));
	
            #line default
            #line hidden
	__w.Write("\n                                                    ");
	
            #line default
            #line hidden
	
            #line 373 "..\..\Software\OrganizationOffice365.aspx"
                                                 }
	
            #line default
            #line hidden
	__w.Write("\n                                                </td>\n                                                <td class=\"lef\" >");
	
            #line default
            #line hidden
	
            #line 375 "..\..\Software\OrganizationOffice365.aspx"
                                                                    // The user principal name is always shown in its own
                                                                    // column, whether or not the display name above
                                                                    // became a link.
                                                                    __w.Write(System.Web.HttpUtility.HtmlEncode(usr.UserPrincipalName));
	
            #line default
            #line hidden
	__w.Write("</td>\n                                                <td width=\"100%\" class=\"lef\">&nbsp;</td>\n                                            </tr>\n                                        ");
	
            #line default
            #line hidden
	
            #line 377 "..\..\Software\OrganizationOffice365.aspx"
                                        }
	
            #line default
            #line hidden
	__w.Write("\n                                    </tbody>\n                                </table>\n                            ");
	
            #line default
            #line hidden
	
            #line 380 "..\..\Software\OrganizationOffice365.aspx"
                                }
                                else
                                {
	
            #line default
            #line hidden
	__w.Write("\n                            <span style=\"padding-left: 5px;\">No users with strong password enforcement disabled found.</span>\n                            ");
	
            #line default
            #line hidden
	
            #line 383 "..\..\Software\OrganizationOffice365.aspx"
                                }
	
            #line default
            #line hidden
	// The other six tabs each hold one iframe that loads ReportInsert.aspx. The det value selects
	// the report, an @tenantid parameter carries the tenant, and title sets the heading. These
	// divs start hidden and are shown by the tab script.
	__w.Write("\n                        </div>\n                        <br/>\n                    </div>\n                    \n                    <div id=\"organizationTabGroupsData\" class=\"organizationdata\" style=\"display: none;\">\n                        <iframe src=\"");
	
            #line default
            #line hidden
	
            #line 389 "..\..\Software\OrganizationOffice365.aspx"
                                __w.Write(LS.General.PathPrefix());
	
            #line default
            #line hidden
	__w.Write("ReportInsert.aspx?det=web50Office365TenantGroups&@tenantid=");
	
            #line default
            #line hidden
	
            #line 389 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                       // The iframe tenant id comes from
                                                                                                       // Organization.TenantId, not from the request value.
                                                                                                       // It is URL-encoded because it sits inside a query
                                                                                                       // string.
                                                                                                       __w.Write(HttpUtility.UrlEncode(Organization.TenantId.ToString()));
	
            #line default
            #line hidden
	__w.Write("&title=Groups\"></iframe>\n                    </div>\n                    \n                    <div id=\"organizationTabLicensesData\" class=\"organizationdata\" style=\"display: none;\">\n                        <iframe src=\"");
	
            #line default
            #line hidden
	
            #line 393 "..\..\Software\OrganizationOffice365.aspx"
                                __w.Write(LS.General.PathPrefix());
	
            #line default
            #line hidden
	__w.Write("ReportInsert.aspx?det=web50Office365TenantLicenses&@tenantid=");
	
            #line default
            #line hidden
	
            #line 393 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                         __w.Write(HttpUtility.UrlEncode(Organization.TenantId.ToString()));
	
            #line default
            #line hidden
	__w.Write("&title=Licenses\"></iframe>\n                    </div>\n                    \n                    <div id=\"organizationTabUsersData\" class=\"organizationdata\" style=\"display: none;\">\n                        <iframe src=\"");
	
            #line default
            #line hidden
	
            #line 397 "..\..\Software\OrganizationOffice365.aspx"
                                __w.Write(LS.General.PathPrefix());
	
            #line default
            #line hidden
	__w.Write("ReportInsert.aspx?det=web50Office365TenantUsers&@tenantid=");
	
            #line default
            #line hidden
	
            #line 397 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                     __w.Write(HttpUtility.UrlEncode(Organization.TenantId.ToString()));
	
            #line default
            #line hidden
	__w.Write("&title=Users\"></iframe>\n                    </div>\n                    \n                    <div id=\"organizationTabMailboxesData\" class=\"organizationdata\" style=\"display: none;\">\n                        <iframe src=\"");
	
            #line default
            #line hidden
	
            #line 401 "..\..\Software\OrganizationOffice365.aspx"
                                __w.Write(LS.General.PathPrefix());
	
            #line default
            #line hidden
	__w.Write("ReportInsert.aspx?det=web50Office365TenantMailboxes&@tenantid=");
	
            #line default
            #line hidden
	
            #line 401 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                           __w.Write(HttpUtility.UrlEncode(Organization.TenantId.ToString()));
	
            #line default
            #line hidden
	__w.Write("&title=Mailboxes\"></iframe>\n                    </div>\n                    \n                    <div id=\"organizationTabContactsData\" class=\"organizationdata\" style=\"display: none;\">\n                        <iframe src=\"");
	
            #line default
            #line hidden
	
            #line 405 "..\..\Software\OrganizationOffice365.aspx"
                                __w.Write(LS.General.PathPrefix());
	
            #line default
            #line hidden
	__w.Write("ReportInsert.aspx?det=web50Office365TenantContacts&@tenantid=");
	
            #line default
            #line hidden
	
            #line 405 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                           __w.Write(HttpUtility.UrlEncode(Organization.TenantId.ToString()));
	
            #line default
            #line hidden
	__w.Write("&title=Contacts\"></iframe>\n                    </div>\n                    \n                    <div id=\"organizationTabASDData\" class=\"organizationdata\" style=\"display: none;\">\n                        <iframe src=\"");
	
            #line default
            #line hidden
	
            #line 409 "..\..\Software\OrganizationOffice365.aspx"
                                __w.Write(LS.General.PathPrefix());
	
            #line default
            #line hidden
	__w.Write("ReportInsert.aspx?det=web50Office365TenantActiveSyncDevices&@tenantid=");
	
            #line default
            #line hidden
	
            #line 409 "..\..\Software\OrganizationOffice365.aspx"
                                                                                                                           __w.Write(HttpUtility.UrlEncode(Organization.TenantId.ToString()));
	
            #line default
            #line hidden
	// The title for the last tab is already URL-encoded in the fixed text, with %20 standing for
	// the spaces in Active Sync Devices.
	__w.Write("&title=Active%20Sync%20Devices\"></iframe>\n                    </div>\n                </td>\n            </tr>\n        </table>\n    ");
	
            #line default
            #line hidden
        }

        /// <summary>
        /// Sets page-level properties and attaches the two content templates. It is called once per
        /// instance from FrameworkInitialize.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(software_organizationoffice365_aspx @__ctrl) {
            
            #line 1 "..\..\Software\OrganizationOffice365.aspx"
            // The page Title property is left empty, and the title element is written by the head
            // template instead.
            @__ctrl.Title = "";
            
            #line default
            #line hidden
            
            #line 1 "..\..\Software\OrganizationOffice365.aspx"
            // Picks the nested Software.master. The content template names below must match
            // placeholder IDs in that master chain.
            @__ctrl.MasterPageFile = "~/Software/Software.master";
            
            #line default
            #line hidden
            
            #line 1 "..\..\Software\OrganizationOffice365.aspx"
            // View state is turned off for this page, which posts nothing back to itself; the
            // delete action goes to a separate page.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            
            #line 1 "..\..\Software\OrganizationOffice365.aspx"
            // InitializeCulture runs before the content templates are attached, so culture
            // settings apply before any template renders.
            this.InitializeCulture();
            
            #line default
            #line hidden
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
#line 1 "..\..\Software\OrganizationOffice365.aspx"
// HeadContent is filled by __BuildControlContent1. The template builder calls that method when the
// master page instantiates the placeholder.
this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));

#line default
#line hidden
#line 8 "..\..\Software\OrganizationOffice365.aspx"
// MainContent is filled by __BuildControlContent2, which connects __RenderContent2 as its render
// method.
this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));

#line default
#line hidden
            // The two literal controls add only whitespace, from outside the content blocks, as
            // direct children of the page.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n\n"));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            // The base runs first so the page is initialized before the control tree is attached.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Registers the dependency list stored by the constructor. The constructor always runs
            // before this method, so the static field is set by then.
            this.AddWrappedFileDependencies(software_organizationoffice365_aspx.@__fileDependencies);
            // Request validation is turned on last, so later reads of request values such as
            // tenantid in the render methods are checked.
            this.Request.ValidateInput();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // Returns a fixed value for this page type. It is not computed from the request or the
            // page state.
            return -1072715558;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Adds nothing of its own and hands the whole request to the base page's processing.
            base.ProcessRequest(context);
        }
    }
}
