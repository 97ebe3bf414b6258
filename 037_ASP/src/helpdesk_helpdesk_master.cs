/*
 * Renders the helpdesk layout that sits inside ~/main.master and fills its HeadContent and
 * MainContent regions. FrameworkInitialize builds the control tree, which registers two template
 * builders. Each builder creates its child controls and installs a render delegate that writes
 * markup directly and renders those children by their position in Controls. The head part writes
 * asset tags, inline CSS taken from the application's hdlook table, and window globals. The body
 * part writes the tab strip, the action bar, a left menu chosen by tabid and filterid, the child
 * page's content and a last-viewed panel, and most branches depend on the current user's role and
 * permissions.
 */
namespace ASP {
    using System;
    using System.Diagnostics;
    
    
    /// <summary>
    /// Master page class. The per-request members read while rendering (hdlook, hdSettings, tabid,
    /// filterid, TicketID, opentabs, filtertabs, ticketstates, filteritems and the other lists) are
    /// inherited from helpdesk_helpdesk. They must hold usable values by the time the render
    /// delegates run, because nothing here checks them for null before use.
    /// </summary>
    public class helpdesk_helpdesk_master : global::helpdesk_helpdesk {
        /// <summary>
        /// Template a content page supplies for the helpdeskhead region. It stays null when no page
        /// supplies one, and the placeholder then renders with no children.
        /// </summary>
        private System.Web.UI.ITemplate __Template_helpdeskhead;
        
        /// <summary>
        /// Template for the helpdeskcontent region. It works like the head template:
        /// __BuildControlhelpdeskcontent fills it from ContentTemplates and instantiates it into
        /// the placeholder when it is non-null.
        /// </summary>
        private System.Web.UI.ITemplate __Template_helpdeskcontent;
        
        private static bool __initialized;

        /// <summary>
        /// Sets the master's app-relative path and lists the two placeholder names content pages
        /// may target. These names must match the IDs assigned in the two placeholder build methods
        /// and the keys read from ContentTemplates. A content page whose Content control names a
        /// placeholder not in this list is rejected by ASP.NET at run time.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public helpdesk_helpdesk_master() {
            this.AppRelativeVirtualPath = "~/helpdesk/helpdesk.master";
            if ((helpdesk_helpdesk_master.__initialized == false)) {
                helpdesk_helpdesk_master.__initialized = true;
            }
            // The order of the two names does not decide rendering order. The render delegates
            // place each placeholder explicitly: helpdeskhead inside the head output and
            // helpdeskcontent inside div#hdcontent.
            this.ContentPlaceHolders.Add("helpdeskhead");
            this.ContentPlaceHolders.Add("helpdeskcontent");
        }

        /// <summary>
        /// Exposes the helpdeskhead template. The attributes declare a MasterPage as its container
        /// and say it is instantiated once. An assignment here has effect only if it happens before
        /// __BuildControlhelpdeskhead runs, and that method overwrites the field whenever
        /// ContentTemplates is non-null.
        /// </summary>
        [System.Web.UI.TemplateContainerAttribute(typeof(System.Web.UI.MasterPage))]
        [System.Web.UI.TemplateInstanceAttribute(System.Web.UI.TemplateInstance.Single)]
        public virtual System.Web.UI.ITemplate Template_helpdeskhead {
            get {
                return this.__Template_helpdeskhead;
            }
            set {
                this.__Template_helpdeskhead = value;
            }
        }

        /// <summary>
        /// Exposes the helpdeskcontent template, with the same container and single-instance
        /// attributes as the head template. __BuildControlhelpdeskcontent overwrites the backing
        /// field from ContentTemplates whenever that dictionary is non-null, so a value set earlier
        /// through this setter survives only when ContentTemplates is null.
        /// </summary>
        [System.Web.UI.TemplateContainerAttribute(typeof(System.Web.UI.MasterPage))]
        [System.Web.UI.TemplateInstanceAttribute(System.Web.UI.TemplateInstance.Single)]
        public virtual System.Web.UI.ITemplate Template_helpdeskcontent {
            get {
                return this.__Template_helpdeskcontent;
            }
            set {
                this.__Template_helpdeskcontent = value;
            }
        }

        /// <summary>
        /// Creates the helpdeskhead placeholder, stores it in the inherited helpdeskhead field and
        /// fills it from the content page's template if there is one. The caller,
        /// __BuildControlContent1, adds the returned control as the first child of the head
        /// container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ContentPlaceHolder __BuildControlhelpdeskhead() {
            System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            // When the runtime has a WebObjectActivator configured, the placeholder instance comes
            // from its GetService call. Otherwise it is constructed directly. Either way the
            // result is cast to ContentPlaceHolder, so the activator must return that type.
            if ((System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.WebControls.ContentPlaceHolder)(System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.WebControls.ContentPlaceHolder))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.ContentPlaceHolder();
            }
            // Storing the control in the inherited field lets other code reach the placeholder by
            // name without searching the control tree.
            this.helpdeskhead = @__ctrl;
            // TemplateControl links the placeholder to this master. The ID must equal the name
            // "helpdeskhead" registered in the constructor, because content pages are matched to
            // placeholders by that name.
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "helpdeskhead";
            // ContentTemplates is null when no content page supplied templates, and the field then
            // keeps any value assigned through the property. When it is non-null, a missing key
            // returns null and the placeholder stays empty.
            if ((this.ContentTemplates != null)) {
                this.__Template_helpdeskhead = ((System.Web.UI.ITemplate)(this.ContentTemplates["helpdeskhead"]));
            }
            // InstantiateInContentPlaceHolder runs the content page's template with this
            // placeholder as container, so the child page's head markup becomes the placeholder's
            // children. When no template exists, the placeholder renders nothing.
            if ((this.__Template_helpdeskhead != null)) {
                this.InstantiateInContentPlaceHolder(@__ctrl, this.__Template_helpdeskhead);
            }
            return @__ctrl;
        }

        /// <summary>
        /// Builds the HeadContent region of main.master. It adds the helpdeskhead placeholder as
        /// the container's only child, then installs __RenderContent1, which writes its own markup
        /// and renders that child at one point inside it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl) {
            // This must stay the first child added, because __RenderContent1 renders it by
            // position through Controls[0]. Adding another child before it would put the wrong
            // control in the head output.
            System.Web.UI.WebControls.ContentPlaceHolder @__ctrl1 = this.__BuildControlhelpdeskhead();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl1);
            // Once a render delegate is set, the container stops rendering its children on its
            // own. Only what __RenderContent1 writes reaches the output, including its explicit
            // Controls[0].RenderControl call.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent1));
        }

        /// <summary>
        /// Writes the head section in fixed order: stylesheet and script tags for the shared
        /// libraries, the helpdesk.master.css link with per-user flags, the child page's
        /// helpdeskhead content, an inline style block whose colors depend on role and hdlook
        /// settings, a script that sets window globals, and the helpdesk.master.js tag. Every asset
        /// URL starts with the result of LS.General.PathPrefix().
        /// </summary>
        private void __RenderContent1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\n    <link href=\"");
            // The prefix is written unencoded in front of every relative asset path, so it must
            // already be valid inside an href or src attribute.
            __w.Write(LS.General.PathPrefix());
            __w.Write("css/jquery.multiselect.css\" rel=\"stylesheet\" />\n    <link href=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("css/jquery.multiselect.filter.css\" rel=\"stylesheet\" />\n    <link href=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("fullcalendar/fullcalendar.css?");
            // Some assets get the HtmlEncoded web version as their query string. A new version
            // therefore gives a new URL, and browsers fetch that URL instead of reusing a copy
            // cached under the old one.
            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            __w.Write("\" rel=\"stylesheet\" />\n    <link href=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("fullcalendar/fullcalendar.print.css\" rel=\"stylesheet\" media=\"print\" />\n    <link href=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("css/select2.css\" rel=\"stylesheet\" type=\"text/css\"/>\n    <script src=\"");
            __w.Write(LS.General.PathPrefix());
            // Several script URLs end in .js.aspx. They are requested like any other script src
            // and carry only the query values written here.
            __w.Write("js/jquery-ui-timepicker-addon-1.6.3.js.aspx\" type=\"text/javascript\"></script>\n    <script src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("js/jquery.textarea-expander.js\" type=\"text/javascript\"></script>\n    <script src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("js/globalize.js\" type=\"text/javascript\"></script>   \n    <script src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("fullcalendar/fullcalendar.js.aspx?");
            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            __w.Write("\" type=\"text/javascript\"></script>\n    <script src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("js/JSON2.js\" type=\"text/javascript\" language=\"javascript\"></script>\n    <script src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("js/jquery.ui.datepicker-eng.js\" type=\"text/javascript\"></script> \n    <script src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("js/jquery.multiselect.js\" type=\"text/javascript\"></script>  \n    <script src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("js/jquery.multiselect.filter.js\" type=\"text/javascript\"></script>   \n    <script src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("js/select2.js\" type=\"text/javascript\" ></script>\n    <script src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("js/jquery.ui.datepicker-variable.js.aspx?");
            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            __w.Write("\" type=\"text/javascript\" ></script>\n    <link href=\"");
            __w.Write(LS.General.PathPrefix());
            // The stylesheet URL carries five per-request values: customheader, aa and agent as 1
            // or 0, webversion, and dm as "dark" or empty. Example: an administrator agent with
            // custom header off and dark mode on gets
            // customheader=0&aa=1&agent=1&webversion=...&dm=dark.
            __w.Write("css/helpdesk.master.css.aspx?customheader=");
            // Reads the customheader cell of row 0 of the DataTable stored in
            // Application["hdlook"] and gets a bool from FixDbNull<bool>. The application entry
            // must exist and hold at least one row. Otherwise the cast and .Rows dereference a
            // null, or Rows[0] throws IndexOutOfRangeException, in the middle of rendering.
            __w.Write(((LS.Utils.FixDbNull<bool>(((System.Data.DataTable)(this.Application["hdlook"])).Rows[0]["customheader"]) ? "1" : "0")));
            __w.Write("&aa=");
            // The administrator and agent checks call LS.User.Current() each time and are
            // evaluated where they are written. The stylesheet URL, the style block and the script
            // URL below each repeat these checks on their own.
            __w.Write(((LS.User.Current().IsInRole(LS.Enums.Permission.Administrator) ? "1" : "0")));
            __w.Write("&agent=");
            __w.Write(((LS.User.Current().IsAgent() ? "1" : "0")));
            __w.Write("&webversion=");
            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            __w.Write("&dm=");
            // The dark-mode value is HtmlEncoded even though it can only be "dark" or empty, so
            // the encoding leaves it unchanged.
            __w.Write(System.Web.HttpUtility.HtmlEncode(((LS.User.Current().DarkMode ? "dark" : ""))));
            __w.Write("\" rel=\"stylesheet\" type=\"text/css\"/>\n");
            // Renders the child page's helpdeskhead content here, after the shared asset tags and
            // before the inline style block, so page-specific tags follow the shared ones in
            // document order. Controls[0] exists because __BuildControlContent1 added the
            // placeholder before setting this delegate.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\n    <style type=\"text/css\">\n        #underactionsbar \n        {\n\t        ");
            // Background for #underactionsbar. Administrators get a fixed light/dark pair whatever
            // the settings. Others get hdlook's selectedtabcolor when customheader is true, or
            // #cccccc with a -1px top margin when it is false.
            if (LS.User.Current().IsInRole(LS.Enums.Permission.Administrator)) {
                __w.Write("\n\t\t        background-color: light-dark(var(--global-white-100), var(--global-dark-40));\n\t        ");
            }
            else {
                if (LS.Utils.FixDbNull<bool>(((System.Data.DataTable)(this.Application["hdlook"])).Rows[0]["customheader"])) {
                    __w.Write("\n\t\t\t        background-color:");
                    // Colors from hdlook are HtmlEncoded before they go into the CSS. A plain
                    // color token such as #336699 or red passes through unchanged and produces a
                    // valid declaration.
                    __w.Write(System.Web.HttpUtility.HtmlEncode(((System.Data.DataTable)(this.Application["hdlook"])).Rows[0]["selectedtabcolor"]));
                    __w.Write(";\n\t\t        ");
                }
                else {
                    __w.Write("\n\t\t\t        background-color: #cccccc;\n\t\t\t        margin-top: -1px;\n\t\t        ");
                }
            }
            // The #underactionsbar rule is closed here, whichever of the three branches wrote its
            // body.
            __w.Write("\n        }\n        ");
            // This gate repeats for four CSS sections: the user is not an administrator and
            // customheader is true. Under it, tab links take tabtext, the selected tab's link
            // takes selectedtabtext, #actionsbarright takes the configured background, and tab
            // background images are removed.
            if (((LS.User.Current().IsInRole(LS.Enums.Permission.Administrator) == false) 
                        && LS.Utils.FixDbNull<bool>(((System.Data.DataTable)(this.Application["hdlook"])).Rows[0]["customheader"]))) {
                __w.Write("\n            #tickettabs a\n            {\n\t\t        color:");
                __w.Write(System.Web.HttpUtility.HtmlEncode(((System.Data.DataTable)(this.Application["hdlook"])).Rows[0]["tabtext"]));
                __w.Write("\n            }\n        ");
            }
            // The new-tab link color is written for everyone. Its selector, #tickettabs
            // a.newtablink, is more specific than #tickettabs a, so it keeps its own color even
            // when the tabtext rule above is present.
            __w.Write("\n        #tickettabs a.newtablink {\n            color: light-dark(var(--global-dark-100), var(--global-white-60));\n        }\n        #tickettabs div.selectedtab a\n        {\n\t        ");
            // With the gate false, the #tickettabs div.selectedtab a rule is written with an empty
            // body, so selected-tab link color falls back to the other stylesheets.
            if (((LS.User.Current().IsInRole(LS.Enums.Permission.Administrator) == false) 
                        && LS.Utils.FixDbNull<bool>(((System.Data.DataTable)(this.Application["hdlook"])).Rows[0]["customheader"]))) {
                __w.Write("\n\t\t        color:");
                __w.Write(System.Web.HttpUtility.HtmlEncode(((System.Data.DataTable)(this.Application["hdlook"])).Rows[0]["selectedtabtext"]));
                __w.Write("\n\t        ");
            }
            __w.Write("\n        }\n\n        #actionsbarright \n        {\n\t        ");
            // Background for #actionsbarright. Under the custom-header gate it is colorbg when
            // singlebg is true and colorgradient2 otherwise. Everyone else, administrators
            // included, gets #232323 followed by selectedtabcolor.
            if (((LS.User.Current().IsInRole(LS.Enums.Permission.Administrator) == false) 
                        && LS.Utils.FixDbNull<bool>(((System.Data.DataTable)(this.Application["hdlook"])).Rows[0]["customheader"]))) {
                // singlebg is read through bool.Parse on the cell's text, so the cell must read
                // True or False (letter case and surrounding whitespace are ignored). A DBNull
                // cell becomes an empty string and makes bool.Parse throw FormatException.
                if (bool.Parse(((System.Data.DataTable)(this.Application["hdlook"])).Rows[0]["singlebg"].ToString())) {
                    __w.Write("\n\t\t\t        background-color: ");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(((System.Data.DataTable)(this.Application["hdlook"])).Rows[0]["colorbg"]));
                    __w.Write(";\n\t\t        ");
                }
                else {
                    __w.Write("\n\t\t\t        background-color: ");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(((System.Data.DataTable)(this.Application["hdlook"])).Rows[0]["colorgradient2"]));
                    __w.Write(";\n\t\t        ");
                }
            }
            else {
                // Two background-color declarations are written in the same rule. When
                // selectedtabcolor is a valid color, the later declaration wins. When it is empty
                // or invalid, the browser drops it and #232323 stays in effect.
                __w.Write("\n\t\t        background-color: #232323;\n\t\t        background-color:");
                __w.Write(System.Web.HttpUtility.HtmlEncode(((System.Data.DataTable)(this.Application["hdlook"])).Rows[0]["selectedtabcolor"]));
                __w.Write(";\n\t        ");
            }
            // The left border is written after the background branches, so it applies in every
            // case.
            __w.Write("\n\t        border-left: 1px solid #B6B6B6; \n        }\n        ");
            // Under the custom-header gate, the background images of both tab classes are cleared,
            // so only the configured background colors show on the tabs.
            if (((LS.User.Current().IsInRole(LS.Enums.Permission.Administrator) == false) 
                        && LS.Utils.FixDbNull<bool>(((System.Data.DataTable)(this.Application["hdlook"])).Rows[0]["customheader"]))) {
                __w.Write("\n            #tickettabs div.selectedtab, #tickettabs div.notselectedtab {\n                background-image: none;\n            }\n        ");
            }
            // Publishes per-request values as window properties for client scripts. askforemail
            // and websiteaccess are written in their text form and compared with 'True' in
            // JavaScript. A bool true prints as True and gives window.askforemail = 'True' ===
            // 'True', which is true; false gives false.
            __w.Write("\n    </style>\n    <script type=\"text/javascript\">\n        window.askforemail = '");
            __w.Write(askforemail);
            __w.Write("' === 'True';\n        window.websiteaccess = '");
            __w.Write(websiteaccess);
            __w.Write("' === 'True';\n        window.hdticketid = '");
            // The string values below sit inside single-quoted JavaScript literals.
            // HttpUtility.HtmlEncode turns a single quote into &#39;, which JavaScript keeps as
            // literal text, so scripts receive the encoded form rather than the original
            // character.
            __w.Write(System.Web.HttpUtility.HtmlEncode(TicketID));
            __w.Write("';\n        window.selectedtabcolor = '");
            // These tab colors come from the inherited hdlook member indexed by column name, while
            // the CSS above reads Application["hdlook"] directly. The two are read separately on
            // each render.
            __w.Write(System.Web.HttpUtility.HtmlEncode(hdlook["selectedtabcolor"]));
            __w.Write("';\n        window.selectedtabtext = '");
            __w.Write(System.Web.HttpUtility.HtmlEncode(hdlook["selectedtabtext"]));
            __w.Write("';\n        window.tabcolor = '");
            __w.Write(System.Web.HttpUtility.HtmlEncode(hdlook["tabcolor"]));
            __w.Write("';\n        window.tabtext = '");
            __w.Write(System.Web.HttpUtility.HtmlEncode(hdlook["tabtext"]));
            __w.Write("';\n        window.currency = '");
            // The currency symbol comes from the CurrentCulture of the thread handling this
            // request, so it follows whatever culture has been set for that thread.
            __w.Write(System.Web.HttpContext.Current.Server.HtmlEncode(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol));
            __w.Write("';\n        window.firstDayOfWeek = '");
            // Firstdayofweek and filtertabs.Count are written unencoded inside quotes, so client
            // code receives both as strings. Example: three filter tabs give window.tabscount =
            // '3'.
            __w.Write(LS.User.Current().Firstdayofweek);
            __w.Write("';\n        window.tabscount = '");
            __w.Write(filtertabs.Count);
            __w.Write("';\n    </script>\n    <script src=\"");
            __w.Write(LS.General.PathPrefix());
            // The main helpdesk script URL carries customheader, agent and aa flags, lang,
            // langupdate, webversion and dateformat. A change to the user's language, to
            // Application["LanguageUpdate"] or to the web version produces a different URL. Here
            // agent comes before aa, the reverse of the stylesheet URL.
            __w.Write("js/helpdesk.master.js.aspx?customheader=");
            // customheader is parsed here with bool.Parse from hdlook's text instead of FixDbNull.
            // An empty or DBNull cell therefore throws FormatException at this point, even though
            // the CSS section above read the same setting without error.
            __w.Write(((bool.Parse(hdlook["customheader"].ToString()) ? "1" : "0")));
            __w.Write("&agent=");
            __w.Write(((LS.User.Current().IsAgent() ? "1" : "0")));
            __w.Write("&aa=");
            __w.Write(((LS.User.Current().IsInRole(LS.Enums.Permission.Administrator) ? "1" : "0")));
            __w.Write("&lang=");
            __w.Write(LS.User.Current().Lang);
            __w.Write("&langupdate=");
            // Application["LanguageUpdate"] must be set. ToString on a missing entry throws
            // NullReferenceException, and that would interrupt the head output after most of it
            // has been written.
            __w.Write(this.Application["LanguageUpdate"].ToString());
            __w.Write("&webversion=");
            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            __w.Write("&dateformat=");
            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.User.Current().DateFormat));
            __w.Write("\" type=\"text/javascript\" ></script>\n");
        }

        /// <summary>
        /// Creates div#hdmenubar with class menubar, which holds the tab strip, and stores it in
        /// the inherited hdmenubar field. Unlike the placeholders, it is always constructed
        /// directly, without WebObjectActivator.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlhdmenubar() {
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.hdmenubar = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "hdmenubar";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "menubar");
            // The div has no child controls. Everything inside it is written by __Renderhdmenubar,
            // while the div's own begin and end tags come from normal control rendering.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderhdmenubar));
            return @__ctrl;
        }

        /// <summary>
        /// Writes the tab strip as ul#tickettabs. First come the entries from opentabs plus one
        /// extra slot for the current ticket, then the saved filter tabs sorted by key, then a New
        /// Tab link for agents. Entries are dropped by key and permission before any markup is
        /// written. An entry is selected when its key equals tabid (for ticket and special tabs) or
        /// filterid (for filter tabs).
        /// </summary>
        private void __Renderhdmenubar(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\n            <div id=\"menuheader\">\n                <div>\n                <ul style=\"float:left; ");
            // Without websiteaccess the list gets a 2px top margin and a 12px font. HtmlEncode
            // leaves these fixed strings unchanged.
            __w.Write(System.Web.HttpUtility.HtmlEncode(((websiteaccess ? "" : "margin-top: 2px; font-size: 12px;"))));
            __w.Write("\" id=\"tickettabs\">\n                    <li style=\"width: 2px; float: left;\"></li>\n");
            // Dark mode is read once for the whole strip. It decides only whether the edge images
            // are drawn. It does not affect the selectedtab or notselectedtab classes.
            bool darkmode = LS.User.Current().DarkMode;
            int opencount = 0;
            // The loop runs opentabs.Count + 1 times. Indexes 0 to Count-1 read the stored tabs,
            // and the last pass (i == Count) builds an entry for TicketID. Example: with 3 open
            // tabs, i = 0, 1 and 2 read opentabs and i = 3 adds the current ticket.
            for (int i = 0; (i <= opentabs.Count); i = (i + 1)) {
                System.Collections.Generic.KeyValuePair<int, string> activeitem = new System.Collections.Generic.KeyValuePair<int, string>(0, "0");
                
                if ((i == opentabs.Count)) {
                    // The extra entry's label is the subject of the ticket whose id equals
                    // TicketID. A parameterized query fetches it on every render of the strip.
                    System.Data.DataTable ntickets = LS.DB.ExecuteDataset("SELECT subject FROM htblticket WHERE ticketid=@p1", new System.Data.IDbDataParameter[] { LS.DB.NewDBParameter("@p1", TicketID) });
                
                    // With no matching row, the extra slot is dropped with continue and nothing is
                    // written for it. Stored tabs never reach this query.
                    if ((ntickets.Rows.Count == 0)) {
                        continue;
                    }
                    // Column 0 of the first row is the subject. The pair built here then goes
                    // through the same key and permission checks as the stored tabs.
                    activeitem = new System.Collections.Generic.KeyValuePair<int, string>(TicketID, ntickets.Rows[0][0].ToString());
                }
                else {
                    // Enumerable.ElementAt fetches the i-th pair from opentabs. On a sequence that
                    // is not an IList it walks from the start on each call, so the time for the
                    // loop grows with the square of the tab count.
                    activeitem = new System.Collections.Generic.KeyValuePair<int, string>(System.Linq.Enumerable.ElementAt(opentabs, i).Key, System.Linq.Enumerable.ElementAt(opentabs, i).Value);
                }
                
                // Keys of -4 and above always pass this check. A key below -4 passes only when it
                // equals TicketID and TicketID is itself -5 or lower. Example: with TicketID -7,
                // entry -7 is kept and entry -6 is skipped; with TicketID 120, every key below -4
                // is skipped.
                if ((((activeitem.Key >= -4) 
                            || ((TicketID <= -5) 
                            && (TicketID == activeitem.Key))) 
                            == false)) {
                    continue;
                }
                
                // Key -1 becomes the Calendar link below. It is skipped unless the user is an
                // agent holding ViewSchedule.
                if (((activeitem.Key == -1) 
                            && ((LS.User.Current().IsAgent() && LS.User.Current().IsInRole(LS.Enums.Permission.ViewSchedule)) == false))) {
                    continue;
                }
                
                // Key -4 becomes the Dashboard link below and is skipped for administrators.
                if (((activeitem.Key == -4) 
                            && LS.User.Current().IsInRole(LS.Enums.Permission.Administrator))) {
                    continue;
                }
                // Key -3 becomes the Knowledgebase link below. It needs hdSettings kbenabled to be
                // true, plus either an agent user or kbagentonly false. Both settings go through
                // bool.Parse when they are read, so their text must be True or False. Example:
                // kbenabled True, kbagentonly True and a non-agent user: skipped.
                if (((activeitem.Key == -3) 
                            && ((bool.Parse(hdSettings["kbenabled"].ToString()) 
                            && (LS.User.Current().IsAgent() 
                            || (bool.Parse(hdSettings["kbagentonly"].ToString()) == false))) == false))) {
                    continue;
                }
                __w.Write("\n    <li ");
                // Only the Dashboard entry gets the id hddashboardtab and relative positioning.
                // Other entries get a plain li.
                if ((activeitem.Key == -4)) {
                    __w.Write("id=\"hddashboardtab\" style=\"position: relative;\"");
                }
                __w.Write(">\n    ");
                // opencount counts entries that passed every check. It goes up once per written
                // tab here and once per filter tab in the loop below.
                opencount = (opencount + 1);
                // The 3px edge images are drawn only when websiteaccess is on and dark mode is
                // off. The selected tab uses the white-bordered left image tablw.png, and other
                // tabs use the grey tabl.png.
                if ((websiteaccess && (darkmode == false))) {
                    if ((activeitem.Key == tabid)) {
                        __w.Write("\n           <div style=\"margin-left: 4px; ");
                        // Entries with a key of 0 or above, the ticket tabs, start with
                        // display:none on both edge divs and on the tab div. Special tabs and
                        // new-ticket tabs, which have negative keys, are visible from the start.
                        if ((activeitem.Key > -1)) {
                            __w.Write("display: none;");
                        }
                        __w.Write("\">\n           <img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/tablw.png\" width=\"3\" height=\"21\" style=\"border-bottom: 1px solid #FFFFFF;\" alt=\"\"/></div>\n        ");
                    }
                    else {
                        __w.Write("\n            <div style=\"margin-left: 4px; ");
                        if ((activeitem.Key > -1)) {
                            __w.Write("display: none;");
                        }
                        __w.Write("\">\n            <img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/tabl.png\" width=\"3\" height=\"21\" style=\"border-bottom: 1px solid #cccccc;\" alt=\"\"/></div>\n        ");
                    }
                }
                __w.Write("\n\n<div \n    ");
                // With websiteaccess, the tab is styled only through the selectedtab or
                // notselectedtab class. Without it, the class is joined by an inline background
                // color from hdlook's selectedtabcolor or tabcolor.
                if (websiteaccess) {
                    if ((activeitem.Key == tabid)) {
                        __w.Write("\n            class=\"selectedtab\" style=\"");
                        if ((activeitem.Key > -1)) {
                            __w.Write("display: none;");
                        }
                        __w.Write("\"\n        ");
                    }
                    else {
                        __w.Write("\n            class=\"notselectedtab\" style=\"");
                        if ((activeitem.Key > -1)) {
                            __w.Write("display: none;");
                        }
                        __w.Write("\"\n        ");
                    }
                }
                else if ((activeitem.Key == tabid)) {
                    // The selected tab without websiteaccess gets selectedtabcolor as an inline
                    // background. Ticket tabs still append display:none after it.
                    __w.Write("\n            class=\"selectedtab\" style=\"background-color:");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(hdlook["selectedtabcolor"]));
                    __w.Write(";");
                    if ((activeitem.Key > -1)) {
                        __w.Write("display: none;");
                    }
                    __w.Write("\"\n        ");
                }
                else {
                    // A tab that is not selected, without websiteaccess, gets tabcolor as its
                    // inline background.
                    __w.Write("\n            class=\"notselectedtab\" style=\"background-color:");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(hdlook["tabcolor"]));
                    __w.Write(";");
                    if ((activeitem.Key > -1)) {
                        __w.Write("display: none;");
                    }
                    __w.Write("\"\n        ");
                }
                __w.Write("\n>\n\n");
                // The link depends on the key: 0 and above open helpdesk/ticket.aspx for that
                // ticket id, -1 opens Calendar, -3 Knowledgebase, -4 helpdesk/default.aspx, and
                // keys below -4 open NewTicket.aspx with the key as tid. Key -2 passes the checks
                // above but matches none of these branches, so its tab div holds no link.
                if ((activeitem.Key > -1)) {
                    __w.Write("\n    <a class=\"opentickettab selecttab ");
                    // Ticket links that are not selected carry the extra class updateabletab. The
                    // selected one does not.
                    __w.Write(System.Web.HttpUtility.HtmlEncode(((activeitem.Key == tabid) ? "" : "updateabletab")));
                    __w.Write("\" style=\"cursor: pointer; margin-left: 2px; margin-right: 2px;\" href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("helpdesk/ticket.aspx?tid=");
                    // The numeric key is written directly into the query string. An int needs no
                    // encoding there.
                    __w.Write(activeitem.Key);
                    __w.Write("\" title=\"");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(activeitem.Value));
                    __w.Write("\">\n        <img align=\"absbottom\" alt=\"\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write(LS.WS.HelpdeskActions.GetTicketTypeIcon(activeitem.Key));
                    __w.Write("\" width=\"16\" height=\"16\"/>#");
                    __w.Write(activeitem.Key);
                    __w.Write(": ");
                    // Long subjects are shortened for the visible label. Over 20 characters, the
                    // first 17 are kept and "..." is added, so the label is exactly 20 characters
                    // long. The full subject stays in the title attribute. Example: a 25-character
                    // subject shows its first 17 characters followed by "...".
                    __w.Write(System.Web.HttpUtility.HtmlEncode(((activeitem.Value.Length > 20) ? (activeitem.Value.Substring(0, 17) + "...") : activeitem.Value)));
                    __w.Write(" \n    </a>\n");
                }
                else if ((activeitem.Key == -1)) {
                    // The Calendar, Knowledgebase, Dashboard and New Ticket links use fixed icons
                    // and labels passed through LS.Tr.Do. No per-entry data appears in them apart
                    // from the key for new-ticket tabs.
                    __w.Write("\n        <a class=\"selecttab\" style=\"cursor: pointer; margin-left: 2px; margin-right: 2px;\" href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("Calendar/Default.aspx\">\n            <img align=\"absbottom\" alt=\"\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/cal.png\" width=\"16\" height=\"16\"/>");
                    __w.Write(LS.Tr.Do("Calendar", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\n        </a> \n");
                }
                else if ((activeitem.Key == -3)) {
                    __w.Write("\n            <a class=\"selecttab\" style=\"cursor: pointer; margin-left: 2px; margin-right: 2px;\" href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("Knowledgebase/\">\n                <img align=\"absbottom\" alt=\"\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/cards-stack.png\" width=\"16\" height=\"16\"/>");
                    __w.Write(LS.Tr.Do("Knowledgebase", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\n            </a>\n");
                }
                else if ((activeitem.Key == -4)) {
                    __w.Write("\n    <a class=\"selecttab\" style=\"cursor: pointer; margin-left: 2px; margin-right: 2px;\" href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("helpdesk/default.aspx\">\n        <img align=\"absbottom\" alt=\"\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/widget.png\" width=\"16\" height=\"16\"/>");
                    __w.Write(LS.Tr.Do("Dashboard", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\n    </a> \n");
                }
                else if ((activeitem.Key < -4)) {
                    // A new-ticket tab passes its negative key as tid to NewTicket.aspx. Example:
                    // key -6 links to helpdesk/NewTicket.aspx?tid=-6.
                    __w.Write("\n    <a class=\"selecttab\" style=\"cursor: pointer; margin-left: 2px; margin-right: 2px;\" href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("helpdesk/NewTicket.aspx?tid=");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(activeitem.Key));
                    __w.Write("\">\n        <img align=\"absbottom\" alt=\"\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/startnew16.png\" width=\"16\" height=\"16\"/>");
                    __w.Write(LS.Tr.Do("New Ticket", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\n    </a>\n");
                }
                // Close buttons are written for every entry except keys -1 to -4. That leaves
                // ticket tabs (0 and above) and new-ticket tabs (below -4). A key of 0 also gets
                // the id newtickettabclose.
                if (((activeitem.Key != -1) 
                            && ((activeitem.Key != -2) 
                            && ((activeitem.Key != -3) 
                            && (activeitem.Key != -4))))) {
                    // Closing the selected tab is a real link to Tickets.aspx with c set to the
                    // key and fid from GetPrevTabs()[1], so the browser navigates away. The other
                    // tabs get href="#" and carry their key in data-id.
                    if ((activeitem.Key == tabid)) {
                        __w.Write("\n        <a ");
                        if ((activeitem.Key == 0)) {
                            __w.Write("id=\"newtickettabclose\"");
                        }
                        __w.Write(" class=\"closingtab\" rel=\"close tab\" href=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("helpdesk/Tickets.aspx?c=");
                        __w.Write(activeitem.Key);
                        __w.Write("&fid=");
                        // GetPrevTabs() must return at least two elements here. Index 1 is used
                        // for ticket tabs and index 0 for filter tabs below.
                        __w.Write(LS.WS.HelpdeskActions2.GetPrevTabs()[1]);
                        __w.Write("\"><img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/close.png\" width=\"10\" height=\"10\" border=\"0\" style=\"padding-left: 4px;\" alt=\"\"/></a>\n    ");
                    }
                    else {
                        __w.Write("\n        <a ");
                        if ((activeitem.Key == 0)) {
                            __w.Write("id=\"newtickettabclose\"");
                        }
                        else {
                            // A key-0 tab that is not selected gets the newtickettabclose id
                            // instead of the closetab class, so selectors on .closetab do not
                            // match it.
                            __w.Write("class=\"closetab\"");
                        }
                        __w.Write(" rel=\"close tab\" href=\"#\" data-id=\"");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(activeitem.Key));
                        __w.Write("\"><img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/close.png\" width=\"10\" height=\"10\" border=\"0\" style=\"padding-left: 4px;\" alt=\"\"/></a>\n    ");
                    }
                }
                __w.Write("\n</div>\n\n    ");
                // Right edge images mirror the left ones: tabrw.png for the selected tab and
                // tabr.png for the others, with the same display:none rule for ticket tabs.
                if ((websiteaccess && (darkmode == false))) {
                    if ((activeitem.Key == tabid)) {
                        __w.Write("\n            <div style=\"");
                        if ((activeitem.Key > -1)) {
                            __w.Write("display: none;");
                        }
                        __w.Write("\">\n            <img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/tabrw.png\" style=\"border-bottom: 1px solid #FFFFFF;\" width=\"3\" height=\"21\" alt=\"\"/></div>\n        ");
                    }
                    else {
                        __w.Write("\n            <div style=\"");
                        if ((activeitem.Key > -1)) {
                            __w.Write("display: none;");
                        }
                        __w.Write("\">\n            <img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/tabr.png\" style=\"border-bottom: 1px solid #cccccc;\" width=\"3\" height=\"21\" alt=\"\"/></div>\n        ");
                    }
                }
                __w.Write("\n    </li>\n    ");
            }
            // filtertabs is copied and enumerated while holding the current user's TabsLock, so
            // other code that changes the collection under the same lock cannot do so during the
            // loop. The lock is held for the whole loop, including the filtercache lookups and the
            // LS.Tr.Do calls.
            lock (LS.User.Current().TabsLock) {
                // Copying into a SortedDictionary orders filter tabs by ascending key, so their
                // visible order depends only on the keys. Example: keys 7, 2 and 5 render as 2, 5,
                // 7.
                foreach (System.Collections.Generic.KeyValuePair<int, System.Data.DataRow> filtertab in new System.Collections.Generic.SortedDictionary<int, System.Data.DataRow>(filtertabs)) {
                    __w.Write("\n   <li data-fid=\"");
                    // data-fid and the element id filtertab<key> both carry the key, so client
                    // code can find the tab by either attribute.
                    __w.Write(filtertab.Key);
                    __w.Write("\" class=\"filtertab\">");
                    opencount = (opencount + 1);
                    if ((websiteaccess && (darkmode == false))) {
                        // A filter tab is selected when its key equals filterid. That one
                        // comparison decides the edge images, the class and background, and which
                        // kind of close link is written.
                        if ((filterid == filtertab.Key)) {
                            __w.Write("\n           <div style=\"margin-left: 4px;\">\n           <img src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/tablw.png\" width=\"3\" height=\"21\" style=\"border-bottom: 1px solid #FFFFFF;\" alt=\"\"/></div>\n        ");
                        }
                        else {
                            __w.Write("\n            <div style=\"margin-left: 4px;\">\n            <img src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/tabl.png\" width=\"3\" height=\"21\" style=\"border-bottom: 1px solid #cccccc;\" alt=\"\"/></div>\n        ");
                        }
                    }
                    __w.Write("\n    <div \n        ");
                    // Filter tabs follow the same styling rule as the entries above: classes only
                    // with websiteaccess, otherwise the class plus an inline background from
                    // hdlook.
                    if (websiteaccess) {
                        if ((filterid == filtertab.Key)) {
                            __w.Write("\n                class=\"selectedtab\"\n            ");
                        }
                        else {
                            __w.Write("\n                class=\"notselectedtab\"\n            ");
                        }
                    }
                    else if ((filterid == filtertab.Key)) {
                        __w.Write("\n                class=\"selectedtab\" style=\"background-color:");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(hdlook["selectedtabcolor"]));
                        __w.Write(";\"\n            ");
                    }
                    else {
                        __w.Write("\n                class=\"notselectedtab\" style=\"background-color:");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(hdlook["tabcolor"]));
                        __w.Write(";\"\n            ");
                    }
                    __w.Write("\n    >\n    <a class=\"selecttab\" style=\"cursor: pointer; margin-left: 2px; margin-right: 2px;\" href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("helpdesk/Tickets.aspx?fid=");
                    __w.Write(filtertab.Key);
                    __w.Write("\" title=\"");
                    // The title attribute is "My tickets" (through LS.Tr.Do) for every non-agent.
                    // Agents see the row's title, HtmlEncoded.
                    __w.Write(((LS.User.Current().IsAgent() == false) ? LS.Tr.Do("My tickets", LS.Tr.TranslationEncoding.Encoded) : System.Web.HttpUtility.HtmlEncode(filtertab.Value["title"])));
                    __w.Write("\" id=\"filtertab");
                    __w.Write(filtertab.Key);
                    __w.Write("\">\n        <img width=\"16\" height=\"16\" align=\"absbottom\" alt=\"\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/");
                    // Non-agents get layers-stack.png. For agents the row's filterid column
                    // decides: book-open-bookmark.png when it is non-empty and parses to a
                    // positive integer, bookmark.png otherwise. int.Parse runs only on non-empty
                    // text and throws on anything non-numeric. Example: "12" gives the open-book
                    // icon, and "" or "0" gives the plain bookmark.
                    __w.Write(((LS.User.Current().IsAgent() == false) ? "layers-stack.png" : ((((filtertab.Value["filterid"].ToString() != "") 
                                        && (int.Parse(filtertab.Value["filterid"].ToString()) > 0)) ? "book-open-bookmark.png" : "bookmark.png"))));
                    __w.Write("\"/>");
                    // A stored title of exactly "0" shows "New tab" for any user. Otherwise
                    // non-agents see "My tickets" and agents see the encoded title.
                    __w.Write(((filtertab.Value["title"].ToString() == "0") ? LS.Tr.Do("New tab", LS.Tr.TranslationEncoding.Encoded) : ((LS.User.Current().IsAgent() == false) ? LS.Tr.Do("My tickets", LS.Tr.TranslationEncoding.Encoded) : System.Web.HttpUtility.HtmlEncode(filtertab.Value["title"]))));
                    // When filtercache has an entry under the key's string form, its value is
                    // added in parentheses inside span.otherfilteramount, written without
                    // encoding. Example: key 5 with cache["5"] = 42 renders " (42)". Tabs without
                    // a cache entry get no count.
                    __w.Write(((filtercache.ContainsKey(filtertab.Key.ToString()) ? ((" <span class=\"otherfilteramount\"> (" + filtercache[filtertab.Key.ToString()].ToString()) + ")</span>") : "")));
                    __w.Write("</a>\n\n    ");
                    // Filter tabs can be closed only by agents, and only while more than one
                    // filter tab exists, so the last remaining tab never gets a close button. The
                    // selected tab gets a navigating link, and the others get href="#" with
                    // data-id.
                    if (((filterid == filtertab.Key) 
                                && (LS.User.Current().IsAgent() && (1 < filtertabs.Count)))) {
                        // peid is index 0 of GetPrevTabs() and becomes the fid the user lands on
                        // after closing. When peid is the tab being closed, fid falls back to 0.
                        // Example: closing tab 5 with peid 3 gives cl=5&fid=3, and with peid 5
                        // gives cl=5&fid=0.
                        int peid = LS.WS.HelpdeskActions2.GetPrevTabs()[0];
                        __w.Write("\n      <a href=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("helpdesk/Tickets.aspx?cl=");
                        __w.Write(filtertab.Key);
                        __w.Write("&fid=");
                        __w.Write(((peid == filtertab.Key) ? 0 : peid));
                        __w.Write("\" class=\"closingtab\"><img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/close.png\" width=\"10\" height=\"10\" border=\"0\" style=\"padding-left: 4px;\" alt=\"\"/></a>\n    ");
                    }
                    else if ((LS.User.Current().IsAgent() && (1 < filtertabs.Count))) {
                        // Closing a tab that is not selected does not navigate. The link has
                        // href="#" and carries the key in data-id under class closefiltertab.
                        __w.Write("\n      <a class=\"closefiltertab\" rel=\"close tab\" href=\"#\" data-id=\"");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(filtertab.Key));
                        __w.Write("\"><img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/close.png\" width=\"10\" height=\"10\" border=\"0\" style=\"padding-left: 4px;\" alt=\"\"/></a>\n    ");
                    }
                    __w.Write("\n    </div>\n\n    ");
                    if ((websiteaccess && (darkmode == false))) {
                        if ((filterid == filtertab.Key)) {
                            __w.Write("\n            <div>\n            <img src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/tabrw.png\" style=\"border-bottom: 1px solid #FFFFFF;\" width=\"3\" height=\"21\" alt=\"\"/></div>\n        ");
                        }
                        else {
                            __w.Write("\n            <div>\n            <img src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/tabr.png\" style=\"border-bottom: 1px solid #cccccc;\" width=\"3\" height=\"21\" alt=\"\"/></div>\n        ");
                        }
                    }
                    __w.Write("\n    </li>  \n");
                }
            }
            // Agents get a final New Tab link to Tickets.aspx?newtab=1 after all tabs. Non-agents
            // get no such link in the strip.
            if (LS.User.Current().IsAgent()) {
                __w.Write("\n        <li style=\"text-shadow: none;\">\n                <a class=\"newtablink\" href=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("helpdesk/Tickets.aspx?newtab=1\" style=\"float: left; height: 16px; margin-left: 5px; padding: 1px 6px 3px;\" title=\"");
                __w.Write(LS.Tr.Do("New Tab", LS.Tr.TranslationEncoding.Encoded));
                __w.Write("\"><img width=\"10\" height=\"10\" align=\"absbottom\" alt=\"\" src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/plus.png\" align=\"absbottom\" style=\"float: left; padding-top: 5px;\"/><span style=\"float: left; margin-left: 3px; padding-top: 3px; font-size: 11px;\">");
                __w.Write(LS.Tr.Do("New Tab", LS.Tr.TranslationEncoding.Encoded));
                __w.Write("</span></a>\n        </li>\n   ");
            }
            // The ul is closed here. The div#hdmenubar end tag is written when the control itself
            // finishes rendering.
            __w.Write("\n</ul>\n         ");
        }

        /// <summary>
        /// Creates the helpdeskcontent placeholder the same way as helpdeskhead. It comes from
        /// WebObjectActivator when one is configured, is stored in the inherited helpdeskcontent
        /// field, and is filled from the content page's template when there is one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private System.Web.UI.WebControls.ContentPlaceHolder __BuildControlhelpdeskcontent() {
            System.Web.UI.WebControls.ContentPlaceHolder @__ctrl;
            // A configured activator must return a ContentPlaceHolder, or the cast throws while
            // the control tree is being built.
            if ((System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.WebControls.ContentPlaceHolder)(System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.WebControls.ContentPlaceHolder))));
            }
            else {
                @__ctrl = new System.Web.UI.WebControls.ContentPlaceHolder();
            }
            this.helpdeskcontent = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "helpdeskcontent";
            // A missing "helpdeskcontent" key returns null, and the content area then renders
            // empty inside div#hdcontent.
            if ((this.ContentTemplates != null)) {
                this.__Template_helpdeskcontent = ((System.Web.UI.ITemplate)(this.ContentTemplates["helpdeskcontent"]));
            }
            if ((this.__Template_helpdeskcontent != null)) {
                this.InstantiateInContentPlaceHolder(@__ctrl, this.__Template_helpdeskcontent);
            }
            return @__ctrl;
        }

        /// <summary>
        /// Builds the MainContent region of main.master. Child order is fixed: the menubar div
        /// becomes Controls[0] and the content placeholder Controls[1], and __RenderContent2
        /// renders each one by that index.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlContent2(System.Web.UI.Control __ctrl) {
            // Must stay first, because __RenderContent2 renders the tab strip through Controls[0]
            // at the top of the bar.
            System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1 = this.__BuildControlhdmenubar();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl1);
            // Must stay second, because __RenderContent2 renders the child page through
            // Controls[1] inside div#hdcontent. Reordering these calls would swap the tab strip
            // and the page body in the output.
            System.Web.UI.WebControls.ContentPlaceHolder @__ctrl2 = this.__BuildControlhelpdeskcontent();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(@__ctrl2);
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__RenderContent2));
        }

        /// <summary>
        /// Writes the main body in this order: the tab strip, the fast-actions bar whose buttons
        /// and menus depend on tabid, filterid and permissions, the left menu, the child page's
        /// content, and a hidden last-viewed panel for agents who are not administrators. A filter
        /// view (filterid above -99999) takes precedence over tabid in most branches.
        /// </summary>
        private void __RenderContent2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // An empty form element is written before the tab strip. It holds no fields.
            __w.Write("\n    <!--   START TOP BAR    -->\n    <form></form>\n            ");
            // The menubar div, Controls[0], is rendered here. The closing div tags written next
            // end elements that were opened before this point in the response.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\n            <div class=\"clearall\"></div>\n        </div>\n    </div> \n    <div id=\"fastactionsbar\">\n        ");
            bool clientCloser;
            // bool.TryParse sets clientCloser to false when the clientclose setting's text is not
            // True or False, so a malformed value leaves the flag false instead of throwing. The
            // setting must still exist, because ToString is called on it first.
            bool.TryParse(hdSettings["clientclose"].ToString(), out clientCloser);
            __w.Write("\n        <div id=\"underactionsbar\">&nbsp;</div>\n        <div style=\"width: 197px;display: inline-block; vertical-align: top;\">\n            ");
            // The first button slot shows one of three things: New event on tab -1 for agents with
            // ManageSchedule, New article on tab -3, or else New ticket when the helpdesk is
            // enabled and tabid is above -4 or a filter view is active.
            if (((tabid == -1) 
                        && (LS.User.Current().IsAgent() 
                        && LS.User.Current().IsInRole(LS.Enums.Permission.ManageSchedule)))) {
                __w.Write("\n                <a href=\"#\" class=\"btn\" id=\"addschedule\"><img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/cal_add.png\" width=\"16\" height=\"16\" align=\"absbottom\" alt=\"\"/>&nbsp;");
                __w.Write(LS.Strings.CamelCase(LS.Tr.Do("New event", LS.Tr.TranslationEncoding.Encoded)));
                __w.Write("</a> \n            ");
            }
            else if (((tabid == -3) 
                        && (LS.User.Current().IsInRole(LS.Enums.Permission.KBAddEdit) 
                        || (LS.User.Current().IsAgent() 
                        && (LS.User.Current().IsInRole(LS.Enums.Permission.AddKBArticle) 
                        && ((System.Collections.Generic.Dictionary<int, bool>)(this.Session["kbcategories"])).ContainsValue(true)))))) {
                // New article needs KBAddEdit, or an agent with AddKBArticle whose
                // Session["kbcategories"] contains at least one true value. Because of
                // short-circuiting, the session dictionary is read only when KBAddEdit is missing,
                // and on that path it must exist or the call dereferences null.
                __w.Write("\n                <a href=\"#\" class=\"btn\" id=\"addknowledge\" data-testid=\"button-addknowledge\" style=\"margin-left: 10px\"><img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/card--plus.png\" width=\"16\" height=\"16\" align=\"absbottom\" alt=\"\"/>&nbsp;");
                __w.Write(LS.Strings.CamelCase(LS.Tr.Do("New article", LS.Tr.TranslationEncoding.Encoded)));
                __w.Write("</a> \n            ");
            }
            else if ((((bool)(((System.Data.DataTable)(this.Application["hdsetup"])).Rows[0]["disablehelpdesk"])) == false)) {
                if (((tabid > -4) 
                            || (filterid > -99999))) {
                    __w.Write("\n                <a style=\"margin-left: 10px;\" href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("helpdesk/NewTicket.aspx?tid=");
                    // The New ticket link's tid is SessionObjects["newticket"] unboxed to int. The
                    // key must exist, since the dictionary indexer throws KeyNotFoundException
                    // otherwise, and it must hold a boxed int for the unboxing cast to work.
                    __w.Write(((int)(((System.Collections.Generic.Dictionary<string, object>)(LS.User.Current().SessionObjects))["newticket"])));
                    __w.Write("\" class=\"btn\"><img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/startnew16.png\" width=\"16\" height=\"16\" align=\"absbottom\" alt=\"\"/>&nbsp;");
                    __w.Write(LS.Strings.CamelCase(LS.Tr.Do("New ticket", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write("</a>\n            ");
                }
            }
            // Go to ticket is shown when the helpdesk is enabled and either a ticket tab with a
            // positive id is open or a filter view is active. It shares the 197px block with the
            // first button.
            if (((bool)(((System.Data.DataTable)(this.Application["hdsetup"])).Rows[0]["disablehelpdesk"])) == false) {
                if (((tabid > 0) 
                            || (filterid > -99999))) {
                    __w.Write("\n                <a id=\"gototicket\" style=\"margin-left: 5px;\" href=\"#\" class=\"btn\" title=\"");
                    __w.Write(LS.Tr.Do("Go to ticket", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\"><img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/layout--arrow.png\" width=\"16\" height=\"16\" align=\"absbottom\" alt=\"\"/></a>\n            ");
                }
            }
            __w.Write("\n        </div>\n        ");
            if (((tabid > -4) 
                        || (filterid > -9999))) {
                __w.Write("\n            <div style=\"display: inline-block\">\n                <span style=\"height: 25px; border-left: solid 1px #b6b6b6; border-color: light-dark(#b6b6b6, var(--global-neutral-60));\"></span>\n            </div> \n        ");
            }
            // The ticket-list toolbar (bulk actions, filter selector, paging and sorting) appears
            // for filter views and for tabid -2. Other tabs reach the ticket-view branch below
            // when tabid is 0 or above.
            if (((filterid > -99999) 
                        || (tabid == -2))) {
                // Bulk actions need an agent with SelectTicket. They consist of a select-all
                // checkbox and an Actions dropdown whose entries each check further permissions.
                if ((LS.User.Current().IsAgent() && LS.User.Current().IsInRole(LS.Enums.Permission.SelectTicket))) {
                    __w.Write("\n                <div style=\"margin-left: 6px;display: inline-block\">\n                    <input type=\"checkbox\" id=\"selectalltickets\" style=\"margin-right: 15px; margin-top: 5px;\"/>\n                    <div id=\"ticketactions\" class=\"btn unicodefont\" style=\"position: relative; font-weight: bold; margin-top: -2px;\">\n                            <img align=\"absbottom\" alt=\"\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/lightning.png\" width=\"16\" height=\"16\"/> ");
                    __w.Write(LS.Tr.Do("Actions", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("&nbsp;&#x25BE;\n                            <ul id=\"ticketactionslist\">\n                                ");
                    // The Change submenu is written when the user is a client closer, is a leader,
                    // or holds CloseOwnTickets, SetTicketprio or EditTickettype. The team and SLA
                    // items inside it check isleader, ChangeTeam or ChangeSLA, and they appear
                    // only when this outer test passes.
                    if ((clientCloser 
                                || (isleader 
                                || (LS.User.Current().IsInRole(LS.Enums.Permission.CloseOwnTickets) 
                                || (LS.User.Current().IsInRole(LS.Enums.Permission.SetTicketprio) 
                                || LS.User.Current().IsInRole(LS.Enums.Permission.EditTickettype)))))) {
                        __w.Write("\n                                    <li class=\"arrowmenu\" id=\"ticketchanges\" style=\"position: relative;\">\n                                        <img align=\"absbottom\" alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/page_edit.png\" width=\"16\" height=\"16\"/>\n                                        <span>");
                        __w.Write(LS.Tr.Do("Change", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                        <img alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/arrow_right.png\" style=\"opacity: 0.7; position: absolute;right: 3px;\"/>\n                                        <div style=\"position: absolute; display: none; top: -1px; z-index: 200;\">\n                                            <ul style=\"padding: 0px; margin: 0px;\">\n                                                ");
                        // The state entry needs clientCloser or CloseOwnTickets and opens a nested
                        // list with one li per ticket state, each carrying its StateID in data-id.
                        if ((clientCloser 
                                    || LS.User.Current().IsInRole(LS.Enums.Permission.CloseOwnTickets))) {
                            __w.Write("\n                                                    <li class=\"arrowmenu\" id=\"closetickets\" style=\"position: relative;\">\n                                                        <img align=\"absbottom\" alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/Performanceinfo.png\" width=\"16\" height=\"16\"/>\n                                                        <span>");
                            __w.Write(LS.Tr.Do("Change state", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                        <img alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/arrow_right.png\" style=\"opacity: 0.7; position: absolute;right: 3px;\"/>\n                                                        <div style=\"position: absolute; display: none; top: -1px; z-index: 200;\">\n                                                            <ul style=\"padding: 0px; margin: 0px;\" id=\"stateMenu\">\n                                                                ");
                            // States are listed in the order ticketstates.Values returns them.
                            foreach (LS.Models.Helpdesk.State m in ticketstates.Values) {
                                if ((clientCloser || LS.User.Current().IsAgent())) {
                                    // A state is listed for agents with CloseOwnTickets and for
                                    // client closers. Everyone else sees only states whose
                                    // ReplacementID is 0. Example: an agent without
                                    // CloseOwnTickets and with clientCloser false sees a state
                                    // only when its ReplacementID == 0.
                                    if (((LS.User.Current().IsAgent() 
                                                && LS.User.Current().IsInRole(LS.Enums.Permission.CloseOwnTickets)) 
                                                || (clientCloser || (m.ReplacementID == 0)))) {
                                        __w.Write("\n                                                                    <li style=\"white-space: nowrap; text-align: left; text-shadow: none; padding: 3px 15px 3px 2px;\" class=\"closeticketsli\" data-id=\"");
                                        __w.Write(System.Web.HttpUtility.HtmlEncode(m.StateID));
                                        __w.Write("\">\n                                                                        <span class=\"ticketstate\" style=\"");
                                        // GetStateStyle's result becomes the inline style
                                        // unencoded. The state name is HtmlEncoded and uses the
                                        // current user's Lang.
                                        __w.Write(LS.WS.HelpdeskActions.GetStateStyle(m.StateID.ToString(), null));
                                        __w.Write("\">");
                                        __w.Write(System.Web.HttpUtility.HtmlEncode(m.GetNameTranslation(new LS.Enums.Language?(LS.User.Current().Lang))));
                                        __w.Write("</span>\n                                                                    </li>\n                                                                ");
                                    }
                                }
                            }
                            __w.Write("\n                                                            </ul>\n                                                        </div>\n                                                    </li>\n                                                ");
                        }
                        // Priority and type entries are plain items identified by the ids
                        // changepriorities and changetypes. In this list view they need only their
                        // own permission, with no hasEditRights check.
                        if (LS.User.Current().IsInRole(LS.Enums.Permission.SetTicketprio)) {
                            __w.Write("\n                                                    <li id=\"changepriorities\">\n                                                        <img align=\"absbottom\" alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/bar.png\" width=\"16\" height=\"16\"/>\n                                                        <span>");
                            __w.Write(LS.Tr.Do("Change priority", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                    </li>\n                                                ");
                        }
                        if (LS.User.Current().IsInRole(LS.Enums.Permission.EditTickettype)) {
                            __w.Write("\n                                                    <li id=\"changetypes\">\n                                                        <img align=\"absbottom\" alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/160.png\" width=\"16\" height=\"16\"/>\n                                                        <span>");
                            __w.Write(LS.Tr.Do("Change type", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                    </li>\n                                                ");
                        }
                        // Team and SLA entries appear for leaders (isleader) or holders of the
                        // matching permission. The SLA entry opens a nested menu with set-time,
                        // custom-SLA and remove-SLA items.
                        if ((isleader || LS.User.Current().IsInRole(LS.Enums.Permission.ChangeTeam))) {
                            __w.Write("\n                                                    <li class=\"arrowmenu\" id=\"changeteams\" style=\"position: relative;\">\n                                                        <img align=\"absbottom\" alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/groups.png\" width=\"16\" height=\"16\"/>\n                                                        <span>");
                            __w.Write(LS.Tr.Do("Change team", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                    </li>\n                                                ");
                        }
                        if ((isleader || LS.User.Current().IsInRole(LS.Enums.Permission.ChangeSLA))) {
                            __w.Write("\n                                                    <li class=\"arrowmenu\" id=\"adjustSLAs\" style=\"position: relative;\">\n                                                        <img align=\"absbottom\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/alarm-clock-select-remain.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                        <span>");
                            __w.Write(LS.Tr.Do("Change SLA", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                        <img alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/arrow_right.png\" style=\"opacity: 0.7; position: absolute;right: 3px;\"/>\n                                                        <div style=\"position: absolute; display: none; top: -1px; z-index: 200;\">\n                                                            <ul style=\"padding: 0px; margin: 0px;\">\n                                                                <li style=\"white-space: nowrap; text-align: left;\" id=\"increaseslatime\">\n                                                                    <img align=\"absbottom\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/alarm-clock-select.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                                    <span>");
                            __w.Write(LS.Tr.Do("Set time left", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                                </li>\n                                                                <li style=\" white-space: nowrap; text-align: left;\" id=\"addcustomsla\">\n                                                                    <img align=\"absbottom\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/alarm-clock--pencil.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                                    <span>");
                            __w.Write(LS.Tr.Do("Create custom SLA", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                                </li>\n                                                                <li style=\"white-space: nowrap; text-align: left;\" id=\"removesla\">\n                                                                    <img align=\"absbottom\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/alarm-clock--minus.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                                    <span>");
                            __w.Write(LS.Tr.Do("Remove SLA", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                                </li>\n                                                            </ul>\n                                                        </div>\n                                                    </li>\n                                                ");
                        }
                        __w.Write("\n                                            </ul>\n                                        </div>\n                                    </li>\n                                ");
                    }
                    // The Agents submenu appears when ReAssignTickets or AddTicketWatch is held.
                    // Inside it, AssignSelf, ReAssignTickets and AddTicketWatch each gate their
                    // own items, so a user with AssignSelf alone never sees Assign to me in this
                    // list view.
                    if ((LS.User.Current().IsInRole(LS.Enums.Permission.ReAssignTickets) 
                                || LS.User.Current().IsInRole(LS.Enums.Permission.AddTicketWatch))) {
                        __w.Write("\n                                    <li class=\"arrowmenu\" id=\"agentsmenuitem\" style=\"position: relative;\">\n                                        <img align=\"absbottom\" alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/agent.png\" width=\"16\" height=\"16\"/>\n                                        <span>");
                        __w.Write(LS.Tr.Do("Agents", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                        <img alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/arrow_right.png\" style=\"opacity: 0.7; position: absolute;right: 3px;\"/>\n                                        <div style=\"position: absolute; display: none; top: -1px; z-index: 200;\">\n                                            <ul style=\"padding: 0px; margin: 0px;\">\n                                                ");
                        if (LS.User.Current().IsInRole(LS.Enums.Permission.AssignSelf)) {
                            __w.Write("\n                                                    <li id=\"assigntoself\">\n                                                        <img align=\"absbottom\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/user--arrow.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                        <span>");
                            __w.Write(LS.Tr.Do("Assign to me", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                    </li>\n                                                ");
                        }
                        // ReAssignTickets adds both Assign to agent and Unassign here. Both are
                        // plain items identified by id, not links.
                        if (LS.User.Current().IsInRole(LS.Enums.Permission.ReAssignTickets)) {
                            __w.Write("\n                                                    <li id=\"assigntickets\">\n                                                        <img align=\"absbottom\" alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/user--arrow.png\" width=\"16\" height=\"16\"/>\n                                                        <span>");
                            __w.Write(LS.Tr.Do("Assign to agent", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                    </li>\n                                                    <li id=\"unassignall\">\n                                                        <img align=\"absbottom\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/user--minus.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                        <span>");
                            __w.Write(LS.Tr.Do("Unassign", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                    </li>\n                                                ");
                        }
                        // The subscriber items share the class addsubscriber and differ by
                        // data-type: -1 subscribes the user, and 1, 2 and 3 are the three options
                        // in the nested menu (Secondary agent, Limited to internal notes, Can only
                        // view tickets). Remove my subscriptions follows as a separate item.
                        if (LS.User.Current().IsInRole(LS.Enums.Permission.AddTicketWatch)) {
                            __w.Write("\n                                                    <li style=\"white-space: nowrap; text-align: left;\" data-type=\"-1\" class=\"addsubscriber\">\n                                                        <img alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/layer--arrow.png\" width=\"16\" height=\"16\"/>\n                                                        <span>");
                            __w.Write(LS.Tr.Do("Subscribe self", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                    </li>\n                                                    <li class=\"arrowmenu\" id=\"addsubscriber\" style=\"position: relative;\">\n                                                        <img align=\"absbottom\" alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/layer--arrow.png\" width=\"16\" height=\"16\"/>\n                                                        <span>");
                            __w.Write(LS.Tr.Do("Add ticket subscriber", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                        <img alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/arrow_right.png\" style=\"opacity: 0.7; position: absolute;right: 3px;\"/>\n                                                        <div style=\"position: absolute; display: none; top: -1px; z-index: 200;\">\n                                                            <ul style=\"padding: 0px; margin: 0px;\">\n                                                                <li style=\"white-space: nowrap; text-align: left;\" data-type=\"1\" class=\"addsubscriber\">\n                                                                    <img alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/agent.png\" width=\"16\" height=\"16\" align=\"absbottom\"/>\n                                                                    <span>");
                            __w.Write(LS.Tr.Do("Secondary agent", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                                </li>\n                                                                <li style=\" white-space: nowrap; text-align: left;\" data-type=\"2\" class=\"addsubscriber\">\n                                                                    <img alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/note.gif\" width=\"16\" height=\"16\" align=\"absbottom\"/>\n                                                                    <span>");
                            __w.Write(LS.Tr.Do("Limited to internal notes", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                                </li>\n                                                                <li style=\"white-space: nowrap; text-align: left;\" data-type=\"3\" class=\"addsubscriber\">\n                                                                    <img alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/eye.png\" width=\"16\" height=\"16\" align=\"absbottom\"/>\n                                                                    <span>");
                            __w.Write(LS.Tr.Do("Can only view tickets", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                                </li>\n                                                            </ul>\n                                                        </div>\n                                                    </li>\n                                                    <li id=\"removesubscriptions\">\n                                                        <img align=\"absbottom\" alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/layers--minus.png\" width=\"16\" height=\"16\"/>\n                                                        <span>");
                            __w.Write(LS.Tr.Do("Remove my subscriptions", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                    </li>\n                                                ");
                        }
                        __w.Write("\n                                            </ul>\n                                        </div>\n                                    </li>\n                                ");
                    }
                    if (LS.User.Current().IsInRole(LS.Enums.Permission.AddFollowUp)) {
                        // Each follow-up item carries a data-length that matches its label: 0 for
                        // Today, 7, 15 and 30 for those day counts, -1 for No date, -2 for
                        // Custom... and -3 for Remove follow up. The 15-day and 30-day items share
                        // the yellow flag.
                        __w.Write("\n                                    <li class=\"arrowmenu\" id=\"addfollowup\" style=\"position: relative;\">\n                                        <img align=\"absbottom\" alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag.png\" width=\"16\" height=\"16\"/>\n                                        <span>");
                        __w.Write(LS.Tr.Do("Add/edit follow up", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                        <img alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/arrow_right.png\" style=\"opacity: 0.7; position: absolute;right: 3px;\"/>\n                                        <div style=\"position: absolute; display: none; top: -1px; z-index: 200;\">\n                                            <ul style=\"padding: 0px; margin: 0px;\">\n                                                <li style=\"white-space: nowrap; text-align: left;\" class=\"followupedit\" data-length=\"0\">\n                                                    <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag_red.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                    <span>");
                        __w.Write(LS.Tr.Do("Today", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                                </li>\n                                                <li style=\"white-space: nowrap; text-align: left;\" class=\"followupedit\" data-length=\"7\">\n                                                    <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag_orange.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                    <span>7 ");
                        __w.Write(LS.Tr.Do("days", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                                </li>\n                                                <li style=\"white-space: nowrap; text-align: left;\" class=\"followupedit\" data-length=\"15\">\n                                                    <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag_yellow.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                    <span>15 ");
                        __w.Write(LS.Tr.Do("days", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                                </li>\n                                                <li style=\"white-space: nowrap; text-align: left;\" class=\"followupedit\" data-length=\"30\">\n                                                    <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag_yellow.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                    <span>30 ");
                        __w.Write(LS.Tr.Do("days", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                                </li>\n                                                <li style=\"white-space: nowrap; text-align: left;\" class=\"followupedit\" data-length=\"-1\">\n                                                    <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag_blue.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                    <span>");
                        __w.Write(LS.Tr.Do("No date", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                                </li>\n                                                <li style=\"white-space: nowrap; text-align: left;\" class=\"followupedit\" data-length=\"-2\">\n                                                    <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag_purple.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                    <span>");
                        __w.Write(LS.Tr.Do("Custom...", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                                </li>\n                                                <li style=\"white-space: nowrap; text-align: left;\" class=\"followupedit\" data-length=\"-3\">\n                                                    <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag_grey.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                    <span>");
                        __w.Write(LS.Tr.Do("Remove follow up", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                                </li>\n                                            </ul>\n                                        </div>\n                                    </li>\n                                ");
                    }
                    // Add asset and Open all in separate tabs are written for every user who gets
                    // this menu, with no further permission check.
                    __w.Write("\n                                    \n\n                                <li id=\"addasset\">\n                                    <img align=\"absbottom\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/block--plus.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                    <span>");
                    __w.Write(LS.Tr.Do("Add asset", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("</span>\n                                </li>\n                                <li id=\"tickstonewtab\">\n                                    <img align=\"absbottom\" alt=\"\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/layer--plus.png\" width=\"16\" height=\"16\"/>\n                                    <span>");
                    __w.Write(LS.Tr.Do("Open all in separate tabs", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("</span>\n                                </li>\n                                ");
                    // Ignore Ticket in the list view needs only DeclareTicketSpam. Unlike the
                    // ticket view, no Undo ignore choice is offered here.
                    if (LS.User.Current().IsInRole(LS.Enums.Permission.DeclareTicketSpam)) {
                        __w.Write("\n                                    <li id=\"spamtickets\">\n                                        <img align=\"absbottom\" alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/layout_ignore.png\" width=\"16\" height=\"16\"/>\n                                        <span>");
                        __w.Write(LS.Tr.Do("Ignore Ticket", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                    </li>\n                                ");
                    }
                    // Set/unset personal opens a nested menu with both setpersonalon and
                    // setpersonaloff items.
                    if (LS.User.Current().IsInRole(LS.Enums.Permission.SetPersonal)) {
                        __w.Write("\n                                    <li class=\"arrowmenu\" id=\"setpersonal\" style=\"position: relative;\">\n                                        <img align=\"absbottom\" alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/user_comment.png\" width=\"16\" height=\"16\"/>\n                                        <span>");
                        __w.Write(LS.Tr.Do("Set/unset personal", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                        <img alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/arrow_right.png\" style=\"opacity: 0.7; position: absolute;right: 3px;\"/>\n                                        <div style=\"position: absolute; display: none; top: -1px; z-index: 200;\">\n                                            <ul style=\"padding: 0px; margin: 0px;\">\n                                                <li style=\"white-space: nowrap; text-align: left;\" id=\"setpersonalon\">\n                                                    <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/user_comment.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                    <span>");
                        __w.Write(LS.Tr.Do("Set personal", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                                </li>\n                                                <li style=\"white-space: nowrap; text-align: left;\" id=\"setpersonaloff\">\n                                                    <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/user_comment_del.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                    <span>");
                        __w.Write(LS.Tr.Do("Unset personal", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                                </li>\n                                            </ul>\n                                        </div>\n                                    </li>\n                                ");
                    }
                    // Merging needs both the allowmerging setting and the MergeTickets permission.
                    // The setting goes through bool.Parse, so its text must be True or False.
                    if ((bool.Parse(hdSettings["allowmerging"].ToString()) 
                                && LS.User.Current().IsInRole(LS.Enums.Permission.MergeTickets))) {
                        __w.Write("\n                                    <li id=\"mergetickets\">\n                                        <img align=\"absbottom\" alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/arrow-merge.png\" width=\"16\" height=\"16\"/>\n                                        <span>");
                        __w.Write(LS.Tr.Do("Merge tickets", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                    </li>\n                                ");
                    }
                    // Delete tickets needs an agent holding DeleteOwnTicket.
                    if ((LS.User.Current().IsAgent() && LS.User.Current().IsInRole(LS.Enums.Permission.DeleteOwnTicket))) {
                        __w.Write("\n                                    <li id=\"deletetickets\">\n                                        <img align=\"absbottom\" alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/layers-delete.png\" width=\"16\" height=\"16\"/>\n                                        <span>");
                        __w.Write(LS.Tr.Do("Delete tickets", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                    </li>\n                                ");
                    }
                    __w.Write("\n                            </ul>\n                    </div>\n                </div>\n            ");
                }
                // Filter views get the saved-filter selector. The tabid -2 case without a filter
                // view gets an empty div#summaryresults from the else branch instead.
                if ((filterid > -99999)) {
                    // Ticket Filter
                    __w.Write("\n                <div ");
                    if (LS.User.Current().IsAgent()) {
                        __w.Write("class=\"btn\"");
                    }
                    __w.Write(" style=\"font-weight: bold; display: inline-block; margin-left: 20px; margin-top: ");
                    // Agents get button styling and a -2px top margin. Non-agents get a plain div
                    // with a 5px top margin, no icon, no dropdown and the title "My tickets".
                    __w.Write(((LS.User.Current().IsAgent() == false) ? "5" : "-2"));
                    __w.Write("px; position: relative;\" id=\"selectcustomfilter\">\n                    ");
                    if (LS.User.Current().IsAgent()) {
                        __w.Write("<span style=\"float: left;\"><img  align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/book-bookmark.png\" width=\"16\" height=\"16\" alt=\"\"/>&nbsp;</span>");
                    }
                    __w.Write("\n                    <span id=\"ticketstitle\" data-id=\"0\">");
                    // span#ticketstitle starts with data-id 0, and span#ticketsshown starts empty.
                    // This method fills neither.
                    __w.Write(((LS.User.Current().IsAgent() ? LS.Tr.Do("All tickets (filtered)", LS.Tr.TranslationEncoding.Encoded) : LS.Tr.Do("My tickets", LS.Tr.TranslationEncoding.Encoded))));
                    __w.Write("</span>\n                    <span id=\"ticketsshown\"></span>\n                    ");
                    if (LS.User.Current().IsAgent()) {
                        __w.Write("\n                        &nbsp;<span id=\"ticketstitlearrow\" class=\"unicodefont\">&#x25BE;</span>\n                        <span>\n                            <a style=\"display: none;\" id=\"delcustomfilter\" href=\"#\"><img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/delete.png\" alt=\"Delete\" width=\"10\" height=\"10\"/></a>\n                        </span>\n                        <div style=\"display: none; position: absolute; top: 25px; left: 0px; min-width: 200px;\">\n                            <ul style=\"list-style: none; margin: 0px 20px 0px 0px; padding: 0; width: 100%; position: relative; max-height: 500px; overflow-y: auto;\">\n                                ");
                        // Each saved filter row becomes an li whose data-id is the row's filterid,
                        // with a link that opens that filter in a new tickets tab through
                        // Tickets.aspx?ff=. Rows appear in the order customticketfilters holds
                        // them.
                        foreach (System.Data.DataRow row in customticketfilters.Rows) {
                            __w.Write("\n                                    <li data-id=\"");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(row["filterid"]));
                            __w.Write("\" data-edit=\"");
                            // data-edit is 0 only when the user lacks KBAddEdit and the row's
                            // userid differs from the current user's UserId, compared as strings.
                            // Otherwise it is 1. Example: row userid "12", current user 7, no
                            // KBAddEdit gives 0, and the same row for user 12 gives 1.
                            __w.Write(((((LS.User.Current().IsInRole(LS.Enums.Permission.KBAddEdit) == false) 
                                            && (row["userid"].ToString() != LS.User.Current().UserId.ToString())) ? "0" : "1")));
                            __w.Write("\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(row["title"]));
                            __w.Write("<a class=\"filterToNewTab\" style=\"float: right;\" href=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("helpdesk/Tickets.aspx?ff=");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(row["filterid"]));
                            __w.Write("\"><img src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/book-open-bookmark-arrow.png\" width=\"16\" height=\"16\" align=\"absbottom\" alt=\"\" title=\"");
                            __w.Write(LS.Tr.Do("Open in new tickets tab", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("\"/></a></li>\n                                ");
                        }
                        __w.Write("\n                            </ul>\n                        </div>\n                    ");
                    }
                    __w.Write("\n                </div>\n            ");
                }
                else {
                    // Written when the toolbar is shown for tabid -2 without a filter view. It
                    // takes the place of the filter selector with an empty results div.
                    __w.Write("\n                <div id=\"summaryresults\" style=\"display: inline-block; font-weight: bold; margin-left: 30px; margin-top: 5px;\"></div>\n            ");
                }
                // The paging links start with class disabled, and span#pagetickets starts empty.
                // This method sets no page state.
                __w.Write("\n\n            <div style=\"margin-top: 5px; margin-left: 25px;display: inline-block\">\n                <a href=\"#\" id=\"prevtickets\" class=\"disabled prevbtn\"><img width=\"12\" height=\"12\" align=\"middle\" style=\"margin-left: -1px; margin-right: 5px;\" src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("css/images/back_enabled.png\"/>&nbsp;");
                __w.Write(LS.Tr.Do("Previous", LS.Tr.TranslationEncoding.Encoded));
                __w.Write("</a>\n                <span> - </span>\n                <span id=\"pagetickets\" style=\"font-weight: bold; margin-left: 5px; margin-right: 5px;\"></span>\n                <span> - </span>\n                <a href=\"#\" id=\"nexttickets\" class=\"disabled nextbtn\">");
                __w.Write(LS.Tr.Do("Next", LS.Tr.TranslationEncoding.Encoded));
                __w.Write("&nbsp;<img width=\"12\" height=\"12\" align=\"middle\" style=\"margin-right: -1px; margin-left: 5px;\" src=\"");
                __w.Write(LS.General.PathPrefix());
                // The per-page select offers 100, 250, 500 and 1000, with 100 preselected.
                __w.Write("css/images/forward_enabled.png\"></a>\n            </div>\n        \n            <div style=\"float: right; margin-right: 15px; margin-top: 0px;\">\n                <select id=\"ticketsperpage\">\n                    <option value=\"100\" selected=\"selected\">100</option>\n                    <option value=\"250\">250</option>\n                    <option value=\"500\">500</option>\n                    <option value=\"1000\">1000</option>\n                </select>\n            </div>\n\n            ");
                // Sorting controls appear only for filter views. sortorder starts as desc, the
                // hidden sortcolumn starts at 0, and Li1 (ticket number) is marked active.
                if ((filterid > -99999)) {
                    // Sorting
                    __w.Write("\n                <a href=\"#\" id=\"sortorder\" data-sortorder=\"desc\" style=\"float: right; margin-right: 10px; margin-top: 4px; height: 20px;\"><img alt=\"\" align=\"absbottom\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/sort_decrease.png\" width=\"16\" height=\"16\"/>&nbsp;");
                    __w.Write(LS.Tr.Do("Sort Z to A", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("</a>\n                <div id=\"sortbtn\" class=\"btn unicodefont\" style=\"float: right; position: relative; font-weight: bold; margin-top: 0px; margin-right: 7px;\">\n                    <div id=\"sortbtncurrent\">");
                    __w.Write(LS.Tr.Do("Sort", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("</div>\n                    <ul id=\"sortlist\" style=\"display: none;\">\n                        <li id=\"Li1\" class=\"active\" title=\"");
                    __w.Write(LS.Tr.Do("Ticket number", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\"><span>");
                    __w.Write(LS.Tr.Do("Ticket number", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("</span></li>\n                        <li id=\"Li2\" title=\"");
                    __w.Write(LS.Tr.Do("Subject", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\"><span>");
                    __w.Write(LS.Tr.Do("Subject", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("</span></li>\n                        <li id=\"Li3\" title=\"");
                    __w.Write(LS.Tr.Do("User name", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\"><span>");
                    __w.Write(LS.Tr.Do("User name", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("</span></li>\n                        <li id=\"Li4\" title=\"");
                    __w.Write(LS.Tr.Do("Last changed", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\"><span>");
                    __w.Write(LS.Tr.Do("Last changed", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("</span></li>\n                        <li id=\"Li5\" title=\"");
                    __w.Write(LS.Tr.Do("Type", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\"><span>");
                    __w.Write(LS.Tr.Do("Type", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("</span></li>\n                        <li id=\"Li6\" title=\"");
                    __w.Write(LS.Tr.Do("Agent name", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\"><span>");
                    __w.Write(LS.Tr.Do("Agent name", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("</span></li>\n                        <li id=\"Li7\" title=\"");
                    __w.Write(LS.Tr.Do("State", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\"><span>");
                    __w.Write(LS.Tr.Do("State", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("</span></li>\n                        <li id=\"Li8\" title=\"");
                    __w.Write(LS.Tr.Do("Priority", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\"><span>");
                    __w.Write(LS.Tr.Do("Priority", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("</span></li>\n                        ");
                    // Li9 to Li11 (SLA time left, Follow up, Last user note) are added only for
                    // agents, so non-agents have eight sort choices.
                    if (LS.User.Current().IsAgent()) {
                        __w.Write("\n                            <li id=\"Li9\" title=\"");
                        __w.Write(LS.Tr.Do("SLA time left", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("\"><span>");
                        __w.Write(LS.Tr.Do("SLA time left", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span></li>\n                            <li id=\"Li10\" title=\"");
                        __w.Write(LS.Tr.Do("Follow up", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("\"><span>");
                        __w.Write(LS.Tr.Do("Follow up", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span></li>\n                            <li id=\"Li11\" title=\"");
                        __w.Write(LS.Tr.Do("Last user note", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("\"><span>");
                        __w.Write(LS.Tr.Do("Last user note", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span></li>\n                        ");
                    }
                    __w.Write("\n                    </ul>\n                    <input type=\"hidden\" id=\"sortcolumn\" value=\"0\"/>\n                </div>\n            ");
                }
            }
            else if ((tabid > -1)) {
                // Ticket View
                bool hasEditRights = ((this.Request["tid"] != null) 
                            ? LS.Controllers.Helpdesk.TicketController.HasEditRights(int.Parse(this.Request["tid"])) : true);
                // Ticket view, for tabid 0 or above outside the list toolbar. hasEditRights, set
                // just above, holds TicketController.HasEditRights for the request's tid, or true
                // when the request has no tid. int.Parse throws FormatException when tid is not an
                // integer. Most actions below also require it.
                __w.Write("\n        <div style=\"margin-left: 15px; display: inline-block;\">\n            <span style=\" margin-right: 20px;\"><a href=\"#noteanchor\" id=\"gotolastnote\" name=\"gotolastnote\" class=\"btn\"><img align=\"absbottom\" src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/arrowbottom.png\" alt=\"\" width=\"16\" height=\"16\"/> ");
                __w.Write(LS.Tr.Do("Go to last note", LS.Tr.TranslationEncoding.Encoded));
                __w.Write("</a></span>\n            ");
                // The Actions menu is shown to every non-agent and to agents holding SelectTicket.
                // Each entry inside adds its own checks, and Print preview is included whenever
                // the menu is.
                if (((LS.User.Current().IsAgent() == false) 
                            || LS.User.Current().IsInRole(LS.Enums.Permission.SelectTicket))) {
                    // Ticket options
                    __w.Write("\n                <div id=\"ticketoptions\" style=\"position: relative; font-weight: bold\" class=\"btn unicodefont\"><img align=\"absbottom\" alt=\"\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/lightning.png\" width=\"16\" height=\"16\"/> ");
                    __w.Write(LS.Tr.Do("Actions", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("&nbsp;&#x25BE;\n                    <ul style=\"display: none;\">");
                    // The Change submenu appears for client closers, or for users with edit rights
                    // plus any of leadership, CloseOwnTickets, SetTicketprio, EditTickettype or
                    // EditTicketState.
                    if ((clientCloser 
                                || (hasEditRights 
                                && (isleader 
                                || (LS.User.Current().IsInRole(LS.Enums.Permission.CloseOwnTickets) 
                                || (LS.User.Current().IsInRole(LS.Enums.Permission.SetTicketprio) 
                                || (LS.User.Current().IsInRole(LS.Enums.Permission.EditTickettype) 
                                || LS.User.Current().IsInRole(LS.Enums.Permission.EditTicketState))))))))
                         {
                        __w.Write("\n                            <li class=\"arrowmenu\" id=\"ticketchanges\" style=\"position: relative;\">\n                                <img align=\"absbottom\" alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/page_edit.png\" width=\"16\" height=\"16\"/>\n                                <span>");
                        __w.Write(LS.Tr.Do("Change", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                <img alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/arrow_right.png\" style=\"opacity: 0.7; position: absolute;right: 3px;\"/>\n                                <div style=\"position: absolute; display: none; top: -15px; z-index: 200;\">\n                                    <ul style=\"padding: 0px; margin: 0px;\">\n                                        ");
                        // Change state needs clientCloser, or edit rights together with
                        // CloseOwnTickets.
                        if ((clientCloser 
                                    || (hasEditRights 
                                    && LS.User.Current().IsInRole(LS.Enums.Permission.CloseOwnTickets)))) {
                            __w.Write("\n                                            <li class=\"arrowmenu\" id=\"closetickets\" style=\"position: relative;\">\n                                                <img align=\"absbottom\" alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/Performanceinfo.png\" width=\"16\" height=\"16\"/>\n                                                <span>");
                            __w.Write(LS.Tr.Do("Change state", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                <img alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/arrow_right.png\" style=\"opacity: 0.7; position: absolute;right: 3px;\"/>\n                                                <div style=\"position: absolute; display: none; top: -15px; z-index: 200;\">\n                                                    <ul id=\"stateMenu\" style=\"padding: 0px; margin: 0px;\"> \n                                                        ");
                            foreach (LS.Models.Helpdesk.State m in ticketstates.Values) {
                                // A state is offered when the user has edit rights and is either a
                                // client closer or an agent with CloseOwnTickets, or when the
                                // state's ReplacementID is 0 whatever the user's rights.
                                if ((((((LS.User.Current().IsAgent() 
                                            && LS.User.Current().IsInRole(LS.Enums.Permission.CloseOwnTickets)) 
                                            || clientCloser) 
                                            && hasEditRights)) 
                                            || (m.ReplacementID == 0))) {
                                    // StateID 1 is then dropped unless hasCloseRights is true.
                                    // Example: a user with neither close rights nor edit rights
                                    // sees the states whose ReplacementID is 0, minus StateID 1.
                                    if ((hasCloseRights 
                                                || (m.StateID != 1))) {
                                        __w.Write("\n                                                            <li style=\"white-space: nowrap; text-align: left; text-shadow: none; padding: 3px 15px 3px 2px;\" class=\"closeticketli\" data-id=\"");
                                        __w.Write(System.Web.HttpUtility.HtmlEncode(m.StateID));
                                        __w.Write("\"><span class=\"ticketstate\" style=\"");
                                        __w.Write(LS.WS.HelpdeskActions.GetStateStyle(m.StateID.ToString(), null));
                                        __w.Write("\">");
                                        // The state name is shown with its first letter
                                        // upper-cased by LS.Strings.UCaseFirst and then
                                        // HtmlEncoded. The element's class here is closeticketli,
                                        // singular, unlike the list view's closeticketsli.
                                        __w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(m.GetNameTranslation(new LS.Enums.Language?(LS.User.Current().Lang)))));
                                        __w.Write("</span></li>\n                                                        ");
                                    }
                                }
                            }
                            __w.Write("\n                                                    </ul>\n                                                </div>\n                                            </li>\n                                        ");
                        }
                        // Priority, type, team and SLA entries in the ticket view each need
                        // IsAgent and hasEditRights as well as their own permission. The SLA entry
                        // is written with display:none.
                        if (((LS.User.Current().IsAgent() && LS.User.Current().IsInRole(LS.Enums.Permission.SetTicketprio)) 
                                    && hasEditRights)) {
                            __w.Write("\n                                            <li id=\"changepriority\">\n                                                <img align=\"absbottom\" alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/bar.png\" width=\"16\" height=\"16\"/>\n                                                <span>");
                            __w.Write(LS.Tr.Do("Change priority", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                            </li>\n                                        ");
                        }
                        if (((LS.User.Current().IsAgent() && LS.User.Current().IsInRole(LS.Enums.Permission.EditTickettype)) 
                                    && hasEditRights)) {
                            __w.Write("\n                                            <li id=\"changetype\">\n                                                <img align=\"absbottom\" alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/160.png\" width=\"16\" height=\"16\"/>\n                                                <span>");
                            __w.Write(LS.Tr.Do("Change type", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                            </li>\n                                        ");
                        }
                        if (((LS.User.Current().IsAgent() && (isleader || LS.User.Current().IsInRole(LS.Enums.Permission.ChangeTeam))) 
                                    && hasEditRights)) {
                            __w.Write("\n                                            <li class=\"arrowmenu\" id=\"changeteams\" style=\"position: relative;\">\n                                                <img align=\"absbottom\" alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/groups.png\" width=\"16\" height=\"16\"/>\n                                                <span>");
                            __w.Write(LS.Tr.Do("Change team", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                            </li>\n                                        ");
                        }
                        if (((LS.User.Current().IsAgent() && (isleader || LS.User.Current().IsInRole(LS.Enums.Permission.ChangeSLA))) 
                                    && hasEditRights)) {
                            __w.Write("\n                                            <li class=\"arrowmenu\" id=\"adjustSLAs\" style=\"position: relative; display: none;\">\n                                                <img align=\"absbottom\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/alarm-clock-select-remain.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                <span>");
                            __w.Write(LS.Tr.Do("Change SLA", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                <img alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/arrow_right.png\" style=\"opacity: 0.7; position: absolute;right: 3px;\"/>\n                                                <div style=\"position: absolute; display: none; top: -15px; z-index: 200;\">\n                                                    <ul style=\"padding: 0px; margin: 0px;\">\n                                                        <li style=\"white-space: nowrap; text-align: left;\" id=\"increaseslatime\">\n                                                            <img align=\"absbottom\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/alarm-clock-select.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                            <span>");
                            __w.Write(LS.Tr.Do("Set time left", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                        </li>\n                                                        <li style=\" white-space: nowrap; text-align: left;\" id=\"addcustomsla\">\n                                                            <img align=\"absbottom\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/alarm-clock--pencil.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                            <span>");
                            __w.Write(LS.Tr.Do("Create custom SLA", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                        </li>\n                                                        <li style=\"white-space: nowrap; text-align: left;\" id=\"removesla\">\n                                                            <img align=\"absbottom\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/alarm-clock--minus.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                            <span>");
                            __w.Write(LS.Tr.Do("Remove SLA", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                        </li>\n                                                    </ul>\n                                                </div>\n                                            </li>\n                                        ");
                        }
                        __w.Write("\n                                    </ul>\n                                </div>\n                            </li>\n                        ");
                    }
                    // The Users submenu needs an agent with TicketUsermanage and edit rights. It
                    // groups change user, edit user data, and add or remove CC users.
                    if (((LS.User.Current().IsAgent() && LS.User.Current().IsInRole(LS.Enums.Permission.TicketUsermanage)) 
                                && hasEditRights)) {
                        __w.Write("\n                            <li class=\"arrowmenu\" id=\"clientactionsmenu\" style=\"position: relative;\">\n                                <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/userswidget.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                <span>");
                        __w.Write(LS.Tr.Do("Users", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                <img alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/arrow_right.png\" style=\"opacity: 0.7; position: absolute;right: 3px;\"/>\n                                <div style=\"position: absolute; display: none; top: -15px; z-index: 200;\">\n                                    <ul style=\"padding: 0px; margin: 0px;\">\n                                        <li style=\"white-space: nowrap; text-align: left;\" id=\"changeuser\">\n                                            <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/groups.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                            <span>");
                        __w.Write(LS.Tr.Do("Change user", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                        </li>\n                                        <li style=\"white-space: nowrap; text-align: left;\" id=\"edittickclient\">\n                                            <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/user-edit.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                            <span>");
                        __w.Write(LS.Tr.Do("Edit user data", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                        </li>\n                                        <li style=\"white-space: nowrap; text-align: left;\" id=\"addccclient\">\n                                            <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/users--plus.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                            <span>");
                        __w.Write(LS.Tr.Do("Add CC user(s)", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                        </li>\n                                        <li style=\"white-space: nowrap; text-align: left;\" id=\"removeccclient\">\n                                            <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/user-delete.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                            <span>");
                        __w.Write(LS.Tr.Do("Remove CC user(s)", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                        </li>\n                                    </ul>\n                                </div>\n                            </li>\n                        ");
                    }
                    // This condition is the exact negation of the Users-submenu test. When that
                    // submenu is missing and clientcc is true, a hidden Add CC user item with
                    // class clientaddccclient is written instead, so the id addccclient appears at
                    // most once in this menu.
                    if ((((LS.User.Current().IsAgent() 
                                && LS.User.Current().IsInRole(LS.Enums.Permission.TicketUsermanage)) 
                                && hasEditRights) == false)) {
                        if (clientcc) {
                            __w.Write("\n                            <li style=\"white-space: nowrap; width: 185px; text-align: left; display: none;\" id=\"addccclient\" class=\"clientaddccclient\">\n                                <img align=\"absbottom\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/users--plus.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                <span>");
                            __w.Write(LS.Tr.Do("Add CC user", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                            </li>\n                        ");
                        }
                    }
                    // Agents submenu in the ticket view: it needs an agent with edit rights and
                    // ReAssignTickets or AddTicketWatch. Here Assign to agent and Unassign are
                    // real links to HelpdeskActions.aspx with an action parameter, and Unassign
                    // starts hidden.
                    if (((LS.User.Current().IsAgent() 
                                && (LS.User.Current().IsInRole(LS.Enums.Permission.ReAssignTickets) 
                                || LS.User.Current().IsInRole(LS.Enums.Permission.AddTicketWatch))) 
                                && hasEditRights)) {
                        __w.Write("\n                                <li class=\"arrowmenu\" id=\"agentsmenuitem\" style=\"position: relative;\">\n                                    <img align=\"absbottom\" alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/agent.png\" width=\"16\" height=\"16\"/>\n                                    <span>");
                        __w.Write(LS.Tr.Do("Agents", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                    <img alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/arrow_right.png\" style=\"opacity: 0.7; position: absolute;right: 3px;\"/>\n                                    <div style=\"position: absolute; display: none; top: -15px; z-index: 200;\">\n                                        <ul style=\"padding: 0px; margin: 0px;\">\n                                            ");
                        if (LS.User.Current().IsInRole(LS.Enums.Permission.AssignSelf)) {
                            __w.Write("\n                                                <li id=\"assigntoself\">\n                                                    <img align=\"absbottom\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/user--arrow.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                    <span>");
                            __w.Write(LS.Tr.Do("Assign to me", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                </li>\n                                            ");
                        }
                        if (LS.User.Current().IsInRole(LS.Enums.Permission.ReAssignTickets)) {
                            __w.Write("\n                                                <li id=\"assign\">\n                                                    <img align=\"absbottom\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/user--arrow.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                    <span><a href=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("helpdesk/HelpdeskActions.aspx?action=assigntickets\">");
                            __w.Write(LS.Tr.Do("Assign to agent", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</a></span>\n                                                </li>\n                                                <li id=\"unassign\" style=\"display: none;\">\n                                                    <img align=\"absbottom\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/user--minus.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                                    <span><a href=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("helpdesk/HelpdeskActions.aspx?action=unassign\">");
                            __w.Write(LS.Tr.Do("Unassign", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</a></span>\n                                                </li>\n                                            ");
                        }
                        // The subscriber entries match the list view, keyed by data-type -1, 1, 2
                        // and 3. The parent Add ticket subscriber item starts hidden here.
                        if (LS.User.Current().IsInRole(LS.Enums.Permission.AddTicketWatch)) {
                            __w.Write("\n                                                <li style=\"white-space: nowrap; width: 185px; text-align: left;\" data-type=\"-1\" class=\"addsubscriber\">\n                                                    <img alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/layer--arrow.png\" width=\"16\" height=\"16\"/>\n                                                    <span>");
                            __w.Write(LS.Tr.Do("Subscribe self", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                </li>\n                                                <li class=\"arrowmenu\" id=\"addsubscriber\" style=\"position: relative; display: none;\">\n                                                    <img align=\"absbottom\" alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/layer--arrow.png\" width=\"16\" height=\"16\"/>\n                                                    <span>");
                            __w.Write(LS.Tr.Do("Add ticket subscriber", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                    <img alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/arrow_right.png\" style=\"opacity: 0.7; position: absolute;right: 3px;\"/>\n                                                    <div style=\"position: absolute; display: none; top: -15px; z-index: 200;\">\n                                                        <ul style=\"padding: 0px; margin: 0px;\">\n                                                            <li style=\"white-space: nowrap; text-align: left;\" data-type=\"1\" class=\"addsubscriber\">\n                                                                <img alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/agent.png\" width=\"16\" height=\"16\" align=\"absbottom\"/>\n                                                                <span>");
                            __w.Write(LS.Tr.Do("Secondary agent", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                            </li>\n                                                            <li style=\" white-space: nowrap; text-align: left;\" data-type=\"2\" class=\"addsubscriber\">\n                                                                <img alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/note.gif\" width=\"16\" height=\"16\" align=\"absbottom\"/>\n                                                                <span>");
                            __w.Write(LS.Tr.Do("Limited to internal notes", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                            </li>\n                                                            <li style=\"white-space: nowrap; text-align: left;\" data-type=\"3\" class=\"addsubscriber\">\n                                                                <img alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/eye.png\" width=\"16\" height=\"16\" align=\"absbottom\"/>\n                                                                <span>");
                            __w.Write(LS.Tr.Do("Can only view ticket", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                                            </li>\n                                                        </ul>\n                                                    </div>\n                                                </li>\n                                            ");
                        }
                        __w.Write("\n                                        </ul>\n                                    </div>\n                                </li>\n                            ");
                    }
                    // The follow-up items use the same data-length values as the list view (0, 7,
                    // 15, 30, -1, -2, -3), each wrapped in an anchor with href="#".
                    if (((LS.User.Current().IsAgent() && LS.User.Current().IsInRole(LS.Enums.Permission.AddFollowUp)) 
                                && hasEditRights)) {
                        __w.Write("\n                            <li class=\"arrowmenu\" id=\"addfollowup\" style=\"position: relative;\">\n                                <img align=\"absbottom\" alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag.png\" width=\"16\" height=\"16\"/>\n                                <span>");
                        __w.Write(LS.Tr.Do("Add/edit follow up", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                                <img alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/arrow_right.png\" style=\"opacity: 0.7; position: absolute;right: 3px;\"/>\n                                <div style=\"position: absolute; display: none; top: -15px; z-index: 200;\">\n                                    <ul style=\"padding: 0px; margin: 0px;\">\n                                        <li style=\"white-space: nowrap; text-align: left;\" class=\"followupedit\" data-length=\"0\">\n                                            <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag_red.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                            <span><a href=\"#\">");
                        __w.Write(LS.Tr.Do("Today", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</a></span>\n                                        </li>\n                                        <li style=\"white-space: nowrap; text-align: left;\" class=\"followupedit\" data-length=\"7\">\n                                            <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag_orange.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                            <span><a href=\"#\">7 ");
                        __w.Write(LS.Tr.Do("days", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</a></span>\n                                        </li>\n                                        <li style=\"white-space: nowrap; text-align: left;\" class=\"followupedit\" data-length=\"15\">\n                                            <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag_yellow.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                            <span><a href=\"#\">15 ");
                        __w.Write(LS.Tr.Do("days", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</a></span>\n                                        </li>\n                                        <li style=\"white-space: nowrap; text-align: left;\" class=\"followupedit\" data-length=\"30\">\n                                            <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag_yellow.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                            <span><a href=\"#\">30 ");
                        __w.Write(LS.Tr.Do("days", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</a></span>\n                                        </li>\n                                        <li style=\"white-space: nowrap; text-align: left;\" class=\"followupedit\" data-length=\"-1\">\n                                            <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag_blue.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                            <span><a href=\"#\">");
                        __w.Write(LS.Tr.Do("No date", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</a></span>\n                                        </li>\n                                        <li style=\"white-space: nowrap; text-align: left;\" class=\"followupedit\" data-length=\"-2\">\n                                            <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag_purple.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                            <span><a href=\"#\">");
                        __w.Write(LS.Tr.Do("Custom...", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</a></span>\n                                        </li>\n                                        <li style=\"white-space: nowrap; text-align: left;\" class=\"followupedit\" data-length=\"-3\">\n                                            <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag_grey.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                            <span><a href=\"#\">");
                        __w.Write(LS.Tr.Do("Remove follow up", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</a></span>\n                                        </li>\n                                    </ul>\n                                </div>\n                            </li>\n                        ");
                    }
                    // Add event links to the calendar action page with the HtmlEncoded TicketID as
                    // tid. It needs ManageSchedule and edit rights.
                    if (((LS.User.Current().IsAgent() && LS.User.Current().IsInRole(LS.Enums.Permission.ManageSchedule)) 
                                && hasEditRights)) {
                        __w.Write("\n                            <li id=\"addtask\">\n                                <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/date.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                <span><a href=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("Calendar/CalendarActions.aspx?action=scheduleinfo&tid=");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(TicketID));
                        __w.Write("\">");
                        __w.Write(LS.Tr.Do("Add event", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</a></span>\n                            </li>\n                        ");
                    }
                    // Add asset is open to any agent with edit rights and links to
                    // HelpdeskActions.aspx with action=addasset and the current TicketID.
                    if ((LS.User.Current().IsAgent() && hasEditRights)) {
                        __w.Write("\n                            <li id=\"addasset\">\n                                <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/block--plus.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                <span><a href=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("helpdesk/HelpdeskActions.aspx?action=addasset&tid=");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(TicketID));
                        __w.Write("\">");
                        __w.Write(LS.Tr.Do("Add asset", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</a></span>\n                            </li>\n                        ");
                    }
                    // Creating a KB article from a ticket needs an agent with AddKBArticle, a
                    // non-empty Session["kbcategories"] holding at least one true value, and edit
                    // rights. The session entry must exist once the first two checks pass, or the
                    // cast dereferences null.
                    if (((LS.User.Current().IsAgent() 
                                && (LS.User.Current().IsInRole(LS.Enums.Permission.AddKBArticle) 
                                && ((((System.Collections.Generic.Dictionary<int, bool>)(this.Session["kbcategories"])).Count > 0) 
                                && ((System.Collections.Generic.Dictionary<int, bool>)(this.Session["kbcategories"])).ContainsValue(true)))) 
                                && hasEditRights)) {
                        __w.Write("\n                            <li id=\"addaskbarticle\">\n                                <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/card--plus.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                <span>");
                        __w.Write(LS.Tr.Do("Create knowledgebase article", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                            </li>\n                        ");
                    }
                    if (((LS.User.Current().IsAgent() 
                                && LS.User.Current().IsInRole(LS.Enums.Permission.DeclareTicketSpam)) 
                                && hasEditRights)) {
                        // Ignore Ticket is offered when ticketData has a first row whose spam
                        // column is false. Otherwise, including when ticketData has no rows, Undo
                        // ignore is written. The (bool) cast requires spam to be a non-null
                        // boolean.
                        if ((System.Linq.Enumerable.Any(System.Data.DataTableExtensions.AsEnumerable(ticketData)) 
                                    && ((bool)(ticketData.Rows[0]["spam"])) == false)) {
                            __w.Write("\n                                    <li id=\"declarespam\">\n                                        <img align=\"absbottom\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/layout_ignore.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                        <span>");
                            __w.Write(LS.Tr.Do("Ignore Ticket", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                    </li>\n                                ");
                        }
                        else {
                            __w.Write("\n                                    <li id=\"undoIgnore\">\n                                        <img align=\"absbottom\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/layout_enabled.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                        <span>");
                            __w.Write(LS.Tr.Do("Undo ignore", LS.Tr.TranslationEncoding.Encoded));
                            __w.Write("</span>\n                                    </li>\n                                ");
                        }
                    }
                    // Only the Unset personal entry exists in the ticket view, and it starts
                    // hidden.
                    if (((LS.User.Current().IsAgent() 
                                && LS.User.Current().IsInRole(LS.Enums.Permission.SetPersonal)) 
                                && hasEditRights)) {
                        __w.Write("\n                            <li id=\"setpersonaloff\" style=\"display: none;\">\n                                <img align=\"absbottom\" alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/user_comment_del.png\" width=\"16\" height=\"16\"/>\n                                <span>");
                        __w.Write(LS.Tr.Do("Unset personal", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                            </li>\n                        ");
                    }
                    // Merge ticket needs an agent, the allowmerging setting parsed as true,
                    // MergeTickets and edit rights. bool.Parse runs only after the IsAgent check
                    // succeeds.
                    if (((LS.User.Current().IsAgent() 
                                && (bool.Parse(hdSettings["allowmerging"].ToString()) 
                                && LS.User.Current().IsInRole(LS.Enums.Permission.MergeTickets))) 
                                && hasEditRights)) {
                        __w.Write("\n                            <li id=\"merge\">\n                                <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/arrow-merge.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                <span><a href=\"#\">");
                        __w.Write(LS.Tr.Do("Merge ticket", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</a></span>\n                            </li>\n                        ");
                    }
                    // Duplicate ticket and Delete ticket each need their own permission plus
                    // IsAgent and edit rights.
                    if (((LS.User.Current().IsAgent() 
                                && LS.User.Current().IsInRole(LS.Enums.Permission.DuplicateTicket)) 
                                && hasEditRights)) {
                        __w.Write("\n                            <li id=\"duplicateticket\">\n                                <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/startnew16_arrow.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                                <span>");
                        __w.Write(LS.Tr.Do("Duplicate ticket", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                            </li>\n                        ");
                    }
                    if (((LS.User.Current().IsAgent() && LS.User.Current().IsInRole(LS.Enums.Permission.DeleteOwnTicket)) 
                                && hasEditRights)) {
                        __w.Write("\n                            <li id=\"deleteticket\">\n                                <img align=\"absbottom\" alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/layers-delete.png\" width=\"16\" height=\"16\"/>\n                                <span>");
                        __w.Write(LS.Tr.Do("Delete ticket", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</span>\n                            </li>\n                        ");
                    }
                    // Print preview is written for everyone who sees this Actions menu, and the
                    // menu's list is closed right after it.
                    __w.Write("\n                        <li id=\"printpreview\">\n                            <img align=\"absbottom\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/printers.png\" alt=\"\" width=\"16\" height=\"16\"/>\n                            <span>");
                    __w.Write(LS.Tr.Do("Print preview", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("</span>\n                        </li>\n                    </ul>\n                </div>\n                ");
                    // Close ticket
                    if (hasCloseRights) {
                        // The Close Ticket button depends only on hasCloseRights and is
                        // independent of the Actions menu contents.
                        __w.Write("\n                    <a href=\"#\" id=\"closeticket2\" class=\"btn\" ");
                        // Without clientCloser the button carries data-needscheck="1". Client
                        // closers get no such attribute.
                        __w.Write(((clientCloser == false) ? "data-needscheck=\"1\"" : ""));
                        __w.Write(" style=\"font-weight: bold; color: #000000; margin-left: 20px;\"><img align=\"absbottom\" alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/tick.png\" width=\"16\" height=\"16\"/>&nbsp;");
                        __w.Write(LS.Tr.Do("Close Ticket", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("</a>\n                ");
                    }
                }
                // Edit ticket
                if (((LS.User.Current().IsAgent() 
                            && LS.User.Current().IsInRole(LS.Enums.Permission.SelectTicket)) 
                            && hasEditRights)) {
                    // The Edit button needs an agent with SelectTicket and edit rights.
                    // span#beingedited starts hidden and empty.
                    __w.Write("\n            <div style=\"display: inline-block; margin-left: 20px;\"><a class=\"btn\" href=\"#\" id=\"editticketdetails\" style=\"position: static; color: #333333;\"><img alt=\"\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/edit.png\" align=\"absbottom\" width=\"16\" height=\"16\"/>&nbsp;<span>");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Edit", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write("</span></a><span id=\"beingedited\" style=\"display: none;\"></span></div>\n            ");
                }
                // Agents with edit rights get the follow-up button and the SLA status box, both
                // driven by the two elements of singleticket.
                if ((LS.User.Current().IsAgent() 
                            && hasEditRights)) {
                    // Follow up
                    __w.Write("\n                <div id=\"singlefollowup\" title=\"Follow up\" style=\"display: ");
                    // An empty singleticket[0] hides the follow-up button. Any other value shows
                    // it inline.
                    __w.Write(((singleticket[0] != "") ? "inline-block" : "none"));
                    __w.Write("; border-radius: 2px; margin-left: 20px;\">\n                    <a style=\"font-weight: bold;\" class=\"btn\">\n                        ");
                    if ((singleticket[0] != "")) {
                        __w.Write("\n                            <img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag_");
                        // singleticket[0] is read as "days|color". The part after "|" picks
                        // images/flag_<color>.png and must exist, or indexing [1] throws. Example:
                        // "7|orange" gives flag_orange.png and "Follow up: 7 days", and "0|red"
                        // gives "Follow up: today".
                        __w.Write(singleticket[0].Split('|')[1]);
                        __w.Write(".png\" alt=\"\" width=\"16\" height=\"16\"/>&nbsp;");
                        __w.Write(LS.Tr.Do("Follow up", LS.Tr.TranslationEncoding.Encoded));
                        // When the color part is "blue", only "Follow up" is shown with no day
                        // count. Any other color shows ": today" for "0" or the day count followed
                        // by "days".
                        __w.Write(((singleticket[0].Split('|')[1] == "blue") ? "" : (": " + ((singleticket[0].Split('|')[0] == "0") ? LS.Tr.Do("today", LS.Tr.TranslationEncoding.Encoded) : (singleticket[0].Split('|')[0] + (" " + LS.Tr.Do("days", LS.Tr.TranslationEncoding.Encoded)))))));
                        __w.Write("\n                            &nbsp;&#x25BE;\n                        ");
                    }
                    __w.Write("\n                    </a>\n                </div>\n                <div id=\"singleslastatus\" style=\"display:inline-block; border-radius: 2px; margin-left: 15px;\">\n                    <span>");
                    // singleticket[1] is written without encoding as the SLA status text, so any
                    // markup it holds appears as it is.
                    __w.Write(singleticket[1]);
                    __w.Write("</span>\n                </div>\n            ");
                }
                __w.Write("\n        </div>\n        ");
            }
            // The knowledgebase tab gets an empty div#kbtitle. For agents, the dashboard tab (-4)
            // gets an Add Widgets link and an empty div#testdialog.
            if ((tabid == -3)) {
                __w.Write("\n            <div id=\"kbtitle\" style=\"font-weight: bold; margin-left: 10px; margin-top: 5px; display: inline-block\" data-cy=\"knowledgebase-allcategories\"></div>\n        ");
            }
            else if (((tabid == -4) 
                        && LS.User.Current().IsAgent())) {
                __w.Write("\n            <span class=\"sml\" style=\"margin-left: 5px; float: left;\">\n                <a href=\"#\" id=\"addc\" style=\"cursor: pointer;\"><img alt=\"\" src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/plus.png\" width=\"11\" height=\"11\" />&nbsp;");
                __w.Write(LS.Tr.Do("Add Widgets", LS.Tr.TranslationEncoding.Encoded));
                __w.Write("</a>\n            </span>\n            <div id=\"testdialog\"></div>\n            \n        ");
            }
            // The top bar ends here, and the left menu decision follows.
            __w.Write("\n    </div>\n\n    <!--  END TOP BAR -->\n    \n    ");
            // div#hdMenuLeft uses the same test as the New ticket button: tabid above -4 or an
            // active filter view. So tab -4 gets a left menu only through a filter view.
            if (((tabid > -4) 
                        || (filterid > -99999))) {
                __w.Write("\n        <div id=\"hdMenuLeft\">\n            ");
                // A filter view gets the full filter menu, whatever tabid is.
                if ((filterid > -99999)) {
                    // TICKET MENU
                    __w.Write("\n                <table id=\"configtable\" style=\"width: 100%; z-index: 105;\">\n                    ");
                    // hasdemotickets adds a Demo data section. Its body comes from Server.Execute
                    // of HelpdeskSetupActions.aspx with action=deletedemodatadisplay and
                    // config=-1, whose output goes to the current response at this point.
                    if (hasdemotickets) {
                        __w.Write("\n                        <tr>\n                            <td class=\"configcategory\" id=\"demodata\" style=\"border-bottom:1px solid #b6b6b6; cursor: pointer;border-color: light-dark(#b6b6b6, var(--global-neutral-80));\">\n                                <div style=\"float: left;\">");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Demo data", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("&nbsp;</div>\n                                &nbsp;\n                                <img style=\"width: 16px; height: 16px;\" alt=\"\" align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/lightbulb.png\" />\n                                <span style=\"float: right;\" class=\"unicodefont active\">&#x25BE;</span>\n                            </td>\n                        </tr>\n                        <tr class=\"demodatamsg\">\n                            <td>\n                                ");
                        this.Server.Execute((LS.General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=deletedemodatadisplay&config=-1"));
                        __w.Write("\n                            </td>\n                        </tr>\n                    ");
                    }
                    // TICKET FILTERS
                    __w.Write("\n                    <tr>\n                        <td class=\"configcategory\" id=\"ticketfiltermenu\" style=\"border-bottom:1px solid #b6b6b6; border-color: light-dark(#b6b6b6, var(--global-dark-40)); cursor: pointer;");
                    // When the Demo data header is present, the Ticket filters header adds a top
                    // border between the two.
                    if (hasdemotickets) {
                        __w.Write("border-top:1px solid #b6b6b6;");
                    }
                    __w.Write("border-color: light-dark(#b6b6b6, var(--global-neutral-80));\">\n                            <div style=\"float: left; width: 81px;\">");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Ticket filters", LS.Tr.TranslationEncoding.Encoded)));
                    // The Apply filter button starts with disabled="disabled". Clear filter sits
                    // beside it in the same row.
                    __w.Write("&nbsp;</div><span style=\"float: right;\" class=\"unicodefont\">&#x25B4;</span>\n                        </td>\n                    </tr>\n                    <tr>\n                        <td>\n                            <table>\n                                <tr>\n                                    <td><a href=\"#\" id=\"executefilters\" class=\"btn\" style=\"text-decoration: none; margin-left: 5px; margin-top: 5px;\" disabled=\"disabled\" title=\"");
                    __w.Write(LS.Tr.Do("Apply filter", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\"><img width=\"16\" height=\"16\" align=\"absbottom\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/lightning.png\" alt=\"\">");
                    __w.Write(LS.Tr.Do("Apply filter", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("</a></td>\n                                    <td><a href=\"#\" id=\"clearfilters\" class=\"btn\" style=\"text-decoration: none; margin-left: 2px; margin-top: 5px; height: 16px; padding-top: 4px;padding: 4px 4px;\" title=\"");
                    __w.Write(LS.Tr.Do("Clear filter", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\"><img width=\"14\" height=\"14\" align=\"absbottom\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/minus16.png\" alt=\"\"></a></td>\n                                    <td>");
                    // Only agents get the Save filter button, with id addcustomfilter.
                    if (LS.User.Current().IsAgent()) {
                        __w.Write("<a class=\"btn\" style=\"float: right; font-weight: normal; text-decoration: none; margin-left: 2px; margin-top: 5px;padding: 4px 4px;\" href=\"#\" id=\"addcustomfilter\" title=\"");
                        __w.Write(LS.Tr.Do("Save filter", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("\"><img width=\"16\" height=\"16\" align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/save.png\" alt=\"\"></a>");
                    }
                    __w.Write("</td>\n                                </tr>\n                            </table>\n                        </td>\n                    </tr>\n                    ");
                    // Agents also get a Select columns button whose count span starts at 0.
                    if (LS.User.Current().IsAgent()) {
                        __w.Write("\n                        <tr>\n                            <td>\n                                <table>\n                                    <tr>\n                                        <td>\n                                            <a href=\"#\" id=\"showncustomfields\" class=\"btn\" style=\"text-decoration: none; margin-left:5px; margin-top: 5px; margin-bottom: 5px; max-width: 170px; white-space: normal;\"><img width=\"8\" height=\"16\" align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/layout.png\" alt=\"\"> <img width=\"8\" height=\"16\" align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/customfields.png\" alt=\"\">&nbsp;");
                        __w.Write(LS.Tr.Do("Select columns", LS.Tr.TranslationEncoding.Encoded));
                        __w.Write("&nbsp;(<span>0</span>)</a>\n                                        </td>\n                                    </tr>\n                                </table>\n                            </td>\n                        </tr>\n                    ");
                    }
                    // The hidden input ticketFilter and dl#ticketfilters hold the filter
                    // categories. Each category is a dt and dd pair whose expanded state comes
                    // from a filteritems flag: false adds the class collapsed to the arrow and
                    // display:none to the dd.
                    __w.Write("\n            </table>\n            <div style=\"overflow-y: auto; overflow-x: hidden; height: 100%; width: 215px; float: left;\" id=\"filtersdiv\">\n                <table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\n                        <tr style=\"margin-top: 10px;\">\n                            <td>\n                                <input type=\"hidden\" id=\"ticketFilter\" style=\"width: 170px;\" placeholder=\"");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Search", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write("...\" autocomplete=\"off\"/>\n                                <dl id=\"ticketfilters\" style=\"width: 200px;\">\n                                    <dt class=\"filtercategory\" unselectable=\"on\">\n                                        ");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Search", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write("&nbsp;     \n                                        <img class=\"infoImageBalloon\" style=\"cursor: help; margin-right-left: 5px; margin-top: 3px;\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/unknown16.png\" width=\"12\" height=\"12\" rel=\"1");
                    __w.Write(LS.Tr.Do("search_help", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\"/>\n                                        <img class=\"infoImageBalloon buildingindex\" width=\"12\" height=\"12\" alt=\"\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/sign_error.png\" style=\"cursor: help; margin-left: 5px; margin-top: 3px; ");
                    // The indexing warning icon is hidden unless Application["BuildingIndex"] is
                    // set and true. The (bool) cast runs only when the entry is non-null.
                    if (((this.Application["BuildingIndex"] == null) 
                                || (((bool)(this.Application["BuildingIndex"])) == false))) {
                        __w.Write(" display: none;");
                    }
                    __w.Write("\" rel=\"1");
                    // The warning text depends on appSetting HdUpdateThread: "Busy indexing
                    // tickets" when it equals "1", otherwise "Ticket indexing is turned off",
                    // missing setting included.
                    __w.Write(((System.Configuration.ConfigurationManager.AppSettings["HdUpdateThread"] == "1") ? "Busy indexing tickets" : "Ticket indexing is turned off"));
                    __w.Write(".\">\n                                        <span class=\"");
                    // filteritems[10] controls the Search category.
                    if ((filteritems[10] == false)) {
                        __w.Write("collapsed ");
                    }
                    __w.Write("unicodefont\">&#x25B");
                    // The arrow entity is built as "&#x25B" plus one character. "E" gives
                    // &#x25BE;, the small down-pointing triangle, for an expanded category. "4"
                    // gives &#x25B4;, the small up-pointing triangle, for a collapsed one.
                    __w.Write(((filteritems[10] ? "E" : "4")));
                    __w.Write(";</span>\n                                    </dt>\n                                    <dd ");
                    if ((filteritems[10] == false)) {
                        __w.Write("style=\"display: none;\"");
                    }
                    __w.Write(">\n                                        <div style=\"position: relative;\">\n                                            <input type=\"text\" id=\"ticketsearchleft\" placeholder=\"");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Search", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write("...\" style=\"width: 170px; margin-left: 5px; font-size: 13px; padding-right: 5px; height: 22px; padding-left: 5px;\" class=\"stylish\"/>\n                                            <label id=\"ticketsearcherr\" class=\"rred\" style=\"display: none; padding: 3px 5px; position: absolute; top: 23px; left: 30px; background-color: light-dark(var(--global-white-100), var(--global-dark-20)); border: solid 1px #cccccc; border-radius: 3px; box-shadow: 1px 1px 1px #aaa; width: 132px; font-weight: 100;\">");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Empty", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write("!</label>\n                                        </div>\n                                    </dd>\n                                    <dt class=\"filtercategory\" unselectable=\"on\">");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Date filter", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write("&nbsp;<span class=\"");
                    // Date filter uses filteritems[0]. When that flag is true, its select-all link
                    // is shown with display:block.
                    if ((filteritems[0] == false)) {
                        __w.Write("collapsed ");
                    }
                    __w.Write(" unicodefont\">&#x25B");
                    __w.Write(((filteritems[0] ? "E" : "4")));
                    __w.Write(";</span><a href=\"#\" data-sel=\"0\" class=\"filterselectall\" ");
                    if (filteritems[0]) {
                        __w.Write("style=\"display: block;\"");
                    }
                    __w.Write(" title=\"");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Select all", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write("\"><img alt=\"\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/tick.png\" width=\"14\" height=\"14\"/></a><div style=\"position: relative;\"><img alt=\"\" class=\"filtercatfilled\" style=\"display: none;\" width=\"8\" height=\"8\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/asterisk_y.png\" title=\"");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Has some filters", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write("\"/></div></dt>\n                                    <dd ");
                    if ((filteritems[0] == false)) {
                        __w.Write("style=\"display: none;\"");
                    }
                    // The From and To checkboxes, datefromon and datetoon, sit beside their date
                    // inputs. Both inputs carry the class datepicker.
                    __w.Write(" id=\"datefilterdd\">\n                                        <div>\n                                            <table style=\"margin: 5px;\">\n                                                <tr>\n                                                    <td><label for=\"datefromon\" style=\"width: 100%;\">");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("From", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write(":&nbsp;</label></td>\n                                                    <td><input type=\"checkbox\" id=\"datefromon\" name=\"datefromon\"/></td>\n                                                    <td><input type=\"text\" autocomplete=\"off\" id=\"datefromfilter\" name=\"datefromfilter\" class=\"datepicker stylish\" style=\"width: 100px;\"/></td>\n                                                </tr>\n                                                <tr>\n                                                    <td><label for=\"datetoon\" style=\"width: 100%;\">");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("To", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write(":</label></td>\n                                                    <td><input type=\"checkbox\" id=\"datetoon\" name=\"datetoon\"/></td>\n                                                    <td><input type=\"text\" autocomplete=\"off\" id=\"datetofilter\" name=\"datetofilter\" class=\"datepicker stylish\" style=\"width: 100px;\" value=\"");
                    // The To field defaults to the current date formatted with the user's
                    // DateFormat. If formatting throws, for instance on an invalid format string,
                    // the empty catch swallows it and the value attribute stays empty.
                    try {
                        __w.Write(System.Web.HttpUtility.HtmlEncode(System.DateTime.Now.ToString(LS.User.Current().DateFormat)));
                    }
                    catch  {
                    }
                    __w.Write("\"/></td>\n                                                </tr>\n                                            </table>\n                                        </div>\n                                    </dd>\n                                    <dt class=\"filtercategory\" unselectable=\"on\">\n                                        ");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Status", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write("&nbsp;\n                                        <span class=\"");
                    // Status uses filteritems[1] for its collapsed class, its dd visibility and
                    // its select-all link.
                    if ((filteritems[1] == false)) {
                        __w.Write("collapsed ");
                    }
                    __w.Write("unicodefont\">&#x25B");
                    __w.Write(((filteritems[1] ? "E" : "4")));
                    __w.Write(";</span>\n                                        <a href=\"#\" data-sel=\"0\" class=\"filterselectall\" ");
                    if (filteritems[1]) {
                        __w.Write("style=\"display: block;\"");
                    }
                    __w.Write(" title=\"");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Select all", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write("\"><img alt=\"\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/tick.png\" width=\"14\" height=\"14\"/></a>\n                                        <div style=\"position: relative;\"><img class=\"filtercatfilled\" style=\"display: none;\" width=\"8\" height=\"8\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/asterisk_y.png\" title=\"");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Has some filters", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write("\"/></div>\n                                    </dt>\n                                    <dd  ");
                    if ((filteritems[1] == false)) {
                        __w.Write("style=\"display: none;\"");
                    }
                    __w.Write(">\n                                        <table id=\"statusfilters\" cellspacing=\"0\" cellpadding=\"1\">\n                                            ");
                    // Status lists every state for agents and, for other users, only states with
                    // ReplacementID 0. StateID is HtmlEncoded into data-id, the checkbox id and
                    // name, and the label's for, giving ids such as status3.
                    foreach (LS.Models.Helpdesk.State s in ticketstates.Values) {
                        if ((LS.User.Current().IsAgent() || (s.ReplacementID == 0))) {
                            __w.Write("\n                                                    <tr data-id=\"");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(s.StateID));
                            __w.Write("\">\n                                                        <td valign=\"top\"><input type=\"checkbox\" id=\"status");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(s.StateID));
                            __w.Write("\" name=\"status");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(s.StateID));
                            __w.Write("\"/></td>\n                                                        <td valign=\"top\"><label for=\"status");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(s.StateID));
                            __w.Write("\"><span class=\"ticketstate\" style=\"");
                            __w.Write(LS.WS.HelpdeskActions.GetStateStyle(s.StateID.ToString(), null));
                            __w.Write(";  \" title=\"");
                            // The tooltip uses the state's Name, while the visible text uses the
                            // name for the user's Lang. Both go through UCaseFirst and HtmlEncode.
                            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(s.Name)));
                            __w.Write("\"><p style=\"text-overflow: ellipsis; overflow:hidden;max-width: 130px; padding:0;margin:0;\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(s.GetNameTranslation(new LS.Enums.Language?(LS.User.Current().Lang)))));
                            __w.Write("</p></span></label></td>\n                                                    </tr>  \n                                                ");
                        }
                    }
                    __w.Write("\n                                        </table>\n                                    </dd>\n                                    <dt class=\"filtercategory\" unselectable=\"on\">");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Type", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write("&nbsp;<span class=\"");
                    if ((filteritems[2] == false)) {
                        __w.Write("collapsed ");
                    }
                    __w.Write(" unicodefont\">&#x25B");
                    __w.Write(((filteritems[2] ? "E" : "4")));
                    __w.Write(";</span><a href=\"#\" data-sel=\"0\" class=\"filterselectall\" ");
                    if (filteritems[2]) {
                        __w.Write("style=\"display: block;\"");
                    }
                    __w.Write(" title=\"");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Select all", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write("\"><img alt=\"\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/tick.png\" width=\"14\" height=\"14\"/></a><div style=\"position: relative;\"><img alt=\"\" class=\"filtercatfilled\" style=\"display: none;\" width=\"8\" height=\"8\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/asterisk_y.png\" title=\"");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Has some filters", LS.Tr.TranslationEncoding.Encoded)));
                    __w.Write("\"/></div></dt>\n                                    <dd ");
                    if ((filteritems[2] == false)) {
                        __w.Write("style=\"display: none;\"");
                    }
                    __w.Write(">\n                                        <table id=\"typefilters\" cellspacing=\"0\" cellpadding=\"1\">\n                                            ");
                    // Types come from filteredtickettypes and follow the same ReplacementID rule
                    // as states. Each label shows the type's icon from helpdesk/icons/.
                    foreach (LS.Models.Helpdesk.TicketType t in filteredtickettypes.Values) {
                        if ((LS.User.Current().IsAgent() || (t.ReplacementID == 0))) {
                            __w.Write("\n                                                    <tr data-id=\"");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(t.TicketTypeID));
                            __w.Write("\">\n                                                        <td valign=\"top\"><input type=\"checkbox\" id=\"type");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(t.TicketTypeID));
                            __w.Write("\" name=\"type");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(t.TicketTypeID));
                            __w.Write("\"/></td>\n                                                        <td valign=\"top\"><label style=\"font-weight: bold;white-space: nowrap;overflow: hidden;text-overflow: ellipsis;width: 144px;\" for=\"type");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(t.TicketTypeID));
                            __w.Write("\" title=\"");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(t.GetNameTranslation(new LS.Enums.Language?(LS.User.Current().Lang)))));
                            __w.Write("\"><img align=\"absbottom\" alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("helpdesk/icons/");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(t.Icon));
                            __w.Write("\" width=\"16\" height=\"16\"/>&nbsp;");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(t.GetNameTranslation(new LS.Enums.Language?(LS.User.Current().Lang)))));
                            __w.Write("</label></td>\n                                                    </tr>  \n                                                ");
                        }
                    }
                    __w.Write("\n                                        </table>\n                                    </dd>\n                                    ");
                    // Priority, Agentteam, Agent, User and Source are agent-only and use
                    // filteritems[3] to [7] in that order.
                    if (LS.User.Current().IsAgent()) {
                        __w.Write("\n                                        <dt class=\"filtercategory\" unselectable=\"on\">");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Priority", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("&nbsp;<span class=\"");
                        if ((filteritems[3] == false)) {
                            __w.Write("collapsed ");
                        }
                        __w.Write(" unicodefont\">&#x25B");
                        __w.Write(((filteritems[3] ? "E" : "4")));
                        __w.Write(";</span><a href=\"#\" data-sel=\"0\" class=\"filterselectall\" ");
                        if (filteritems[3]) {
                            __w.Write("style=\"display: block;\"");
                        }
                        __w.Write(" title=\"");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Select all", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("\"><img alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/tick.png\" width=\"14\" height=\"14\"/></a><div style=\"position: relative;\"><img class=\"filtercatfilled\" style=\"display: none;\" width=\"8\" height=\"8\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/asterisk_y.png\" title=\"");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Has some filters", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("\"/></div></dt>\n                                        <dd ");
                        if ((filteritems[3] == false)) {
                            __w.Write("style=\"display: none;\"");
                        }
                        __w.Write(">\n                                            <table id=\"priorityfilters\" cellspacing=\"0\" cellpadding=\"1\">\n                                                ");
                        // Every priority is listed without filtering. GetPriorityStyle's result
                        // goes into the style unencoded, ahead of fixed overflow and width rules.
                        foreach (LS.Models.Helpdesk.Priority p in priorities.Values) {
                            __w.Write("\n                                                    <tr data-id=\"");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(p.PriorityID));
                            __w.Write("\">\n                                                        <td valign=\"top\"><input type=\"checkbox\" id=\"priority");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(p.PriorityID));
                            __w.Write("\" name=\"priority");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(p.PriorityID));
                            __w.Write("\"/></td>\n                                                        <td valign=\"top\"><label for=\"priority");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(p.PriorityID));
                            __w.Write("\" ><span class=\"ticketpriority\" style=\"");
                            __w.Write(LS.WS.HelpdeskActions.GetPriorityStyle(p.PriorityID.ToString(), null));
                            __w.Write(" overflow: hidden;max-width: 140px;float: left;\" title=\"");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(p.GetNameTranslation(new LS.Enums.Language?(LS.User.Current().Lang)))));
                            __w.Write("\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(p.GetNameTranslation(new LS.Enums.Language?(LS.User.Current().Lang)))));
                            __w.Write("</span></label></td>\n                                                    </tr>  \n                                                ");
                        }
                        __w.Write("\n                                            </table>\n                                        </dd>\n                                    \n                                        <dt class=\"filtercategory\" unselectable=\"on\">");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Agentteam", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("&nbsp;<span class=\"");
                        if ((filteritems[4] == false)) {
                            __w.Write("collapsed ");
                        }
                        __w.Write(" unicodefont\">&#x25B");
                        __w.Write(((filteritems[4] ? "E" : "4")));
                        __w.Write(";</span><a href=\"#\" data-sel=\"0\" class=\"filterselectall\" ");
                        if (filteritems[4]) {
                            __w.Write("style=\"display: block;\"");
                        }
                        __w.Write(" title=\"");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Select all", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("\"><img alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/tick.png\" width=\"14\" height=\"14\"/></a><div style=\"position: relative;\"><img alt=\"\" class=\"filtercatfilled\" style=\"display: none;\" width=\"8\" height=\"8\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/asterisk_y.png\" title=\"");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Has some filters", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("\"/></div></dt>\n                                        <dd ");
                        if ((filteritems[4] == false)) {
                            __w.Write("style=\"display: none;\"");
                        }
                        __w.Write(">\n                                            <table id=\"teamfilters\" cellspacing=\"0\" cellpadding=\"1\">\n                                                ");
                        // Team labels use te.Color as the light-mode color inside light-dark(),
                        // and a fixed white variable for dark mode.
                        foreach (LS.Models.Helpdesk.Team te in teams.Values) {
                            __w.Write("\n                                                    <tr data-id=\"");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(te.TeamID));
                            __w.Write("\">\n                                                        <td valign=\"top\"><input type=\"checkbox\" id=\"team");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(te.TeamID));
                            __w.Write("\" name=\"team");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(te.TeamID));
                            __w.Write("\"/></td>\n                                                        <td valign=\"top\"><label style=\"color: light-dark(");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(te.Color));
                            __w.Write(", var(--global-white-80));text-overflow: ellipsis;overflow: hidden;max-width: 140px;display: block;white-space:nowrap;\" for=\"team");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(te.TeamID));
                            __w.Write("\" title=\"");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(te.GetNameTranslation(new LS.Enums.Language?(LS.User.Current().Lang)))));
                            __w.Write("\">");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(te.GetNameTranslation(new LS.Enums.Language?(LS.User.Current().Lang)))));
                            __w.Write("</label></td>\n                                                    </tr>  \n                                                ");
                        }
                        __w.Write("\n                                            </table>\n                                        </dd>\n                                        <dt class=\"filtercategory\" unselectable=\"on\">");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Agent", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("&nbsp;<span class=\"");
                        if ((filteritems[5] == false)) {
                            __w.Write("collapsed ");
                        }
                        __w.Write(" unicodefont\">&#x25B");
                        __w.Write(((filteritems[5] ? "E" : "4")));
                        // Agent and User have no select-all link. They use a search input and a
                        // list instead of checkboxes.
                        __w.Write(";</span><div style=\"position: relative;\"><img class=\"filtercatfilled\" style=\"display: none;\" width=\"8\" height=\"8\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/asterisk_y.png\" title=\"");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Has some filters", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("\"/></div></dt>\n                                        <dd ");
                        if ((filteritems[5] == false)) {
                            __w.Write("style=\"display: none;\"");
                        }
                        __w.Write(">\n                                            <ul id=\"agentfilters\"></ul>\n                                            <input type=\"text\" id=\"addagentfilter\" name=\"addagentfilter\" placeholder=\"");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Search", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("...\" autocomplete=\"off\" style=\"width: 150px;margin-left: 6px\" class=\"stylish\"/>\n                                            <img id=\"clearagentfilter\" style=\"opacity: 0.5; cursor: pointer\" alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/minus.png\"/>\n                                            <div style=\"position: relative;\">\n                                                <ul id=\"agentslist\" style=\"width: 170px;\">\n                                                    ");
                        // agentslist gets every agent's Client.Name, HtmlEncoded. ul#agentfilters
                        // starts empty.
                        foreach (LS.Models.Helpdesk.Agent age in agents.Values) {
                            __w.Write("\n                                                        <li>");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(age.Client.Name));
                            __w.Write("</li>  \n                                                    ");
                        }
                        __w.Write("\n                                                </ul>\n                                            </div>\n                                        </dd>\n                                        <dt class=\"filtercategory\" unselectable=\"on\">");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("User", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("&nbsp;<span class=\"");
                        if ((filteritems[6] == false)) {
                            __w.Write("collapsed ");
                        }
                        __w.Write(" unicodefont\">&#x25B");
                        __w.Write(((filteritems[6] ? "E" : "4")));
                        __w.Write(";</span><div style=\"position: relative;\"><img class=\"filtercatfilled\" style=\"display: none;\" width=\"8\" height=\"8\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/asterisk_y.png\" title=\"");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Has some filters", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("\"/></div></dt>\n                                        <dd ");
                        if ((filteritems[6] == false)) {
                            __w.Write("style=\"display: none;\"");
                        }
                        // The User category's clientslist is written empty. Nothing in this method
                        // fills it.
                        __w.Write(">\n                                            <ul id=\"clientfilters\"></ul>\n                                            <input type=\"text\" id=\"addclientfilter\" name=\"addclientfilter\" placeholder=\"");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Search", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("...\" autocomplete=\"off\" style=\"width: 150px;margin-left: 6px;\" class=\"stylish\"/>\n                                            <img id=\"clearclientfilter\" style=\"opacity: 0.5;  cursor: pointer\" alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/minus.png\"/>\n                                            <div style=\"position: relative;\">\n                                                <ul id=\"clientslist\" style=\"width: 170px;\">\n                                                </ul>\n                                            </div>\n                                        </dd>\n                                    \n                                        <dt class=\"filtercategory\" unselectable=\"on\">");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Source", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("&nbsp;<span class=\"");
                        if ((filteritems[7] == false)) {
                            __w.Write("collapsed ");
                        }
                        __w.Write(" unicodefont\">&#x25B");
                        __w.Write(((filteritems[7] ? "E" : "4")));
                        __w.Write(";</span><a href=\"#\" data-sel=\"0\" class=\"filterselectall\" ");
                        if (filteritems[7]) {
                            __w.Write("style=\"display: block;\"");
                        }
                        __w.Write(" title=\"");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Select all", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("\"><img alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/tick.png\" width=\"14\" height=\"14\"/></a><div style=\"position: relative;\"><img class=\"filtercatfilled\" style=\"display: none;\" width=\"8\" height=\"8\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/asterisk_y.png\" title=\"");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Has some filters", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("\"/></div></dt>\n                                        <dd ");
                        if ((filteritems[7] == false)) {
                            __w.Write("style=\"display: none;\"");
                        }
                        __w.Write(">\n                                            <ul id=\"sourcefilters\">\n                                                ");
                        // Source ids and icon names are written without HtmlEncode, unlike the ids
                        // in the other categories.
                        foreach (LS.Models.Helpdesk.HDSource sr in hdsource.Values) {
                            __w.Write("\n                                                    <li data-id=\"");
                            __w.Write(sr.SourceID);
                            __w.Write("\"><label><input type=\"checkbox\" id=\"source");
                            __w.Write(sr.SourceID);
                            __w.Write("\" name=\"source");
                            __w.Write(sr.SourceID);
                            __w.Write("\"/><img align=\"absbottom\" alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("helpdesk/icons/");
                            __w.Write(sr.Icon);
                            __w.Write("\" width=\"16\" height=\"16\"/>&nbsp;");
                            // The source name is fetched with a null language, while other
                            // categories pass the user's Lang.
                            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(sr.GetNameTranslation(null))));
                            __w.Write("</label></li>   \n                                                ");
                        }
                        __w.Write("\n                                            </ul>\n                                        </dd>\n                                    ");
                    }
                    // Follow up, Custom field and Other are agent-only as well. Follow up and
                    // Other read filteritems[0], the same flag as Date filter, so those three open
                    // or close together.
                    if (LS.User.Current().IsAgent()) {
                        __w.Write("\n                                        <dt class=\"filtercategory\" unselectable=\"on\">");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Follow up", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("&nbsp;<span class=\"");
                        if ((filteritems[0] == false)) {
                            __w.Write("collapsed ");
                        }
                        __w.Write(" unicodefont\">&#x25B");
                        __w.Write(((filteritems[0] ? "E" : "4")));
                        __w.Write(";</span><div style=\"position: relative;\"><img class=\"filtercatfilled\" style=\"display: none;\" width=\"8\" height=\"8\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/asterisk_y.png\" title=\"");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Has some filters", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("\"/></div></dt>\n                                        <dd style=\"");
                        if ((filteritems[0] == false)) {
                            __w.Write("display: none;");
                        }
                        // The follow-up radio values are 0 to 3: no specific rule (checked by
                        // default), follow ups only, current and overdue, hide follow ups.
                        __w.Write(" margin-bottom: 20px;\">\n                                            <ul id=\"followupfilters\">\n                                                <li><label><input type=\"radio\" name=\"followupfilter\" value=\"0\" checked=\"checked\"/><img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag.png\" alt=\"\" width=\"16\" height=\"16\"/>&nbsp;");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("No specific rule", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("</label></li>\n                                                <li><label><input type=\"radio\" name=\"followupfilter\" value=\"1\"/><img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag--arrow.png\" alt=\"\" width=\"16\" height=\"16\"/>&nbsp;");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Follow ups only", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("</label></li>  \n                                                <li><label><input type=\"radio\" name=\"followupfilter\" value=\"2\"/><img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag--exclamation.png\" alt=\"\" width=\"16\" height=\"16\"/>&nbsp;");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Current and overdue", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("</label></li>\n                                                <li><label><input type=\"radio\" name=\"followupfilter\" value=\"3\"/><img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/flag--minus.png\" alt=\"\" width=\"16\" height=\"16\"/>&nbsp;");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Hide follow ups", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("</label></li>\n                                            </ul>\n                                        </dd>\n\n                                        ");
                        // Customfields
                        System.Collections.Generic.Dictionary<int, LS.Models.Helpdesk.HDCustomField> customfields = LS.Controllers.Helpdesk.HDCustomFieldController.GetClonedCachedCustomFields();
                        
                        // customfields comes from GetClonedCachedCustomFields just above. With
                        // none defined, the whole Custom field category is left out. When present,
                        // this category always starts collapsed, whatever filteritems holds.
                        if ((customfields.Count > 0)) {
                            __w.Write("\n                                            <dt class=\"filtercategory\" unselectable=\"on\">");
                            __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Custom field", LS.Tr.TranslationEncoding.Encoded)));
                            __w.Write("&nbsp;<span class=\"collapsed unicodefont\">&#x25B4;</span><a href=\"#\" data-sel=\"0\" class=\"filterselectall\" title=\"");
                            __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Select all", LS.Tr.TranslationEncoding.Encoded)));
                            __w.Write("\"><img alt=\"\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/tick.png\" width=\"14\" height=\"14\"/></a><div style=\"position: relative;\"><img class=\"filtercatfilled\" style=\"display: none;\" width=\"8\" height=\"8\" src=\"");
                            __w.Write(LS.General.PathPrefix());
                            __w.Write("images/asterisk_y.png\" title=\"");
                            __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Has some filters", LS.Tr.TranslationEncoding.Encoded)));
                            __w.Write("\"/></div></dt>\n                                            <dd style=\"display: none; margin-bottom: 20px;\">\n                                                <ul id=\"customfieldsfilters\">\n                                                    ");
                            // Each field becomes an li keyed by its id, holding a checkbox and a
                            // hidden span. The span contains an input chosen by the field's Type
                            // cast to int.
                            foreach (System.Collections.Generic.KeyValuePair<int, LS.Models.Helpdesk.HDCustomField> c in customfields) {
                                __w.Write("\n                                                    <li data-id=\"");
                                __w.Write(c.Key);
                                __w.Write("\" style=\"margin-bottom: 5px;\" title=\"");
                                __w.Write(System.Web.HttpUtility.HtmlEncode(c.Value.GetNameTranslation(new LS.Enums.Language?(LS.User.Current().Lang))));
                                __w.Write("\">\n                                                        <label style=\"white-space: nowrap;overflow: hidden;text-overflow: ellipsis;\" title=\"");
                                __w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(c.Value.GetNameTranslation(new LS.Enums.Language?(LS.User.Current().Lang)))));
                                __w.Write("\"><input type=\"checkbox\"/>&nbsp;");
                                __w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(c.Value.GetNameTranslation(new LS.Enums.Language?(LS.User.Current().Lang)))));
                                __w.Write("</label>\n                                                        <span style=\"margin-left: 25px; display: none;\">\n                                                            ");
                                switch (((int)(c.Value.Type))) {
                                    // Types 0, 1, 6, 7 and 8 share one plain text input.
                                    case 0:
                                    case 1:
                                    case 6:
                                    case 7:
                                    case 8:
                                        __w.Write(" \n                                                                    <input type=\"text\" style=\"width: 150px;\" class=\"stylish\"/>\n                                                                    ");
                                        break;
                                    // Type 2 uses a text input with the class datepicker.
                                    case 2:
                                        __w.Write(" \n                                                                    <input type=\"text\" class=\"datepicker stylish\" style=\"width: 150px;\"/>\n                                                                    ");
                                        break;
                                    // Type 3 uses a Yes/No select. The empty value means none
                                    // selected, "No Value" is a separate choice, Yes posts 1 and
                                    // No posts 0.
                                    case 3:
                                        __w.Write(" \n                                                                    <select style=\"width: 150px; font-size: 11px;\" class=\"stylish\">\n                                                                        <option value=\"\">");
                                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("None Selected...", LS.Tr.TranslationEncoding.Encoded)));
                                        __w.Write("</option>\n                                                                        <option value=\"No Value\">");
                                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("No Value", LS.Tr.TranslationEncoding.Encoded)));
                                        __w.Write("</option>\n                                                                        <option value=\"1\">");
                                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Yes", LS.Tr.TranslationEncoding.Encoded)));
                                        __w.Write("</option>\n                                                                        <option value=\"0\">");
                                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("No", LS.Tr.TranslationEncoding.Encoded)));
                                        __w.Write("</option>\n                                                                    </select>\n                                                                    ");
                                        break;
                                    // Types 4, 5 and 10 use a select of the field's values. Each
                                    // option's value and text are the HtmlEncoded name, after the
                                    // same none-selected and "No Value" choices.
                                    case 4:
                                    case 5:
                                    case 10:
                                        __w.Write(" \n                                                                    <select style=\"width: 150px; font-size: 11px;\" class=\"stylish\">\n                                                                        <option value=\"\">");
                                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("None Selected...", LS.Tr.TranslationEncoding.Encoded)));
                                        __w.Write("</option>\n                                                                        <option value=\"No Value\">");
                                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("No Value", LS.Tr.TranslationEncoding.Encoded)));
                                        __w.Write("</option>\n                                                                        ");
                                        foreach (System.Collections.Generic.KeyValuePair<int, LS.Models.Helpdesk.CustomFieldValue> value in c.Value.Values) {
                                            // A value named "filled in" in any letter case is left
                                            // out. The check compares ToLowerInvariant of the
                                            // name.
                                            if ((value.Value.Name.ToLowerInvariant() != "filled in")) {
                                                __w.Write("\n                                                                               <option value=\"");
                                                __w.Write(System.Web.HttpUtility.HtmlEncode(value.Value.Name));
                                                __w.Write("\">");
                                                __w.Write(System.Web.HttpUtility.HtmlEncode(value.Value.Name));
                                                __w.Write("</option>\n                                                                           ");
                                            }
                                        }
                                        __w.Write("\n                                                                    </select>\n                                                                    ");
                                        break;
                                    // Type 9 uses a text input with the class timepicker.
                                    case 9:
                                        __w.Write(" <input type=\"text\" class=\"timepicker stylish\" style=\"width: 150px;\"/>\n                                                                    ");
                                        break;
                                    // Type 11 uses a text input with the class datetimepicker.
                                    case 11:
                                        __w.Write("\n                                                                    <input type=\"text\"  class='datetimepicker stylish' type='text' style=\"width: 150px;\" />\n                                                                    ");
                                        break;
                                    // Type 12 uses a table.multiselect of the values, minus
                                    // "filled in", and a hidden input whose id is the field key.
                                    // Any type number not listed in this switch leaves the span
                                    // empty.
                                    case 12:
                                        __w.Write("\n                                                                    <table class='multiselect' data-id=\"");
                                        __w.Write(c.Key);
                                        __w.Write("\" style=\"width: 150px;\">\n                                                                    ");
                                        foreach (System.Collections.Generic.KeyValuePair<int, LS.Models.Helpdesk.CustomFieldValue> value1 in c.Value.Values) {
                                            if ((value1.Value.Name.ToLowerInvariant() != "filled in")) {
                                                __w.Write("\n                                                                                <tr><td value=\"");
                                                __w.Write(System.Web.HttpUtility.HtmlEncode(value1.Value.Name));
                                                __w.Write("\">");
                                                __w.Write(System.Web.HttpUtility.HtmlEncode(value1.Value.Name));
                                                __w.Write("</td></tr>\n                                                                            ");
                                            }
                                        }
                                        __w.Write("\n                                                                    </table>\n                                                                    <input type='hidden' id=\"");
                                        __w.Write(c.Key);
                                        __w.Write("\"/>\n                                                                    ");
                                        break;
                                }
                                __w.Write("\n                                                        </span>\n                                                    </li>  \n                                                    ");
                            }
                            __w.Write("\n                                                </ul>\n                                            </dd>\n                                        ");
                        }
                        // Other shares filteritems[0] for its collapsed state, its dd visibility
                        // and its select-all link.
                        __w.Write("\n\n                                        <dt class=\"filtercategory\" unselectable=\"on\">");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Other", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("&nbsp;<span class=\"");
                        if ((filteritems[0] == false)) {
                            __w.Write("collapsed ");
                        }
                        __w.Write(" unicodefont\">&#x25B");
                        __w.Write(((filteritems[0] ? "E" : "4")));
                        __w.Write(";</span><a href=\"#\" data-sel=\"0\" class=\"filterselectall\" ");
                        if (filteritems[0]) {
                            __w.Write("style=\"display: block;\"");
                        }
                        __w.Write(" title=\"");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Select all", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("\"><img alt=\"\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/tick.png\" width=\"14\" height=\"14\"/></a><div style=\"position: relative;\"><img class=\"filtercatfilled\" style=\"display: none;\" width=\"8\" height=\"8\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/asterisk_y.png\" title=\"");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Has some filters", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("\"/></div></dt>\n                                        <dd style=\"");
                        if ((filteritems[0] == false)) {
                            __w.Write("display: none;");
                        }
                        // Other holds fixed checkboxes: assigned, unassigned, related,
                        // subscribedfilter, then after an hr isspam, slaovertime, agentinit and
                        // unanswered.
                        __w.Write(" margin-bottom: 20px;\">\n                                            <ul id=\"otherfilters\">  \n                                                <li><label><input type=\"checkbox\" id=\"assigned\" name=\"assigned\"/><img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/active_agent.png\" alt=\"\" width=\"16\" height=\"16\"/>&nbsp;");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Assigned to me", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("</label></li>\n                                                <li><label><input type=\"checkbox\" id=\"unassigned\" name=\"unassigned\"/><img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/user2--minus.png\" alt=\"\" width=\"16\" height=\"16\"/>&nbsp;");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Unassigned", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("</label></li>\n                                                <li><label><input type=\"checkbox\" id=\"related\" name=\"related\"/><img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/users.png\" alt=\"\" width=\"16\" height=\"16\"/>&nbsp;");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Related", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("</label></li>\n                                                <li><label><input type=\"checkbox\" id=\"subscribedfilter\" name=\"subscribedfilter\"/><img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/layer--arrow.png\" alt=\"\" width=\"16\" height=\"16\"/>&nbsp;");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Subscribed to", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("</label></li>\n                                                <li><hr style=\"width:85%; color:#fff; background-color: var(--global-neutral-50); height: 1px; border: solid 1px var(--global-neutral-80);\"/></li>\n                                                <li><label><input type=\"checkbox\" id=\"isspam\" name=\"isspam\"/><img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/layout_ignore.png\" alt=\"\" width=\"16\" height=\"16\"/>&nbsp;");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Ignored tickets", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("</label></li>\n                                                <li><label><input type=\"checkbox\" id=\"slaovertime\" name=\"slaovertime\"/><img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/alarm-clock-select-remain.png\" alt=\"\" width=\"16\" height=\"16\"/>&nbsp;SLA ");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("overtime", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("</label></li>\n                                                <li><label><input type=\"checkbox\" id=\"agentinit\" name=\"agentinit\"/><img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/agentinit.png\" alt=\"\" width=\"16\" height=\"16\"/>&nbsp;");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Agent initiated", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("</label></li>\n                                                <li><label><input type=\"checkbox\" id=\"unanswered\" name=\"unanswered\"/><img align=\"absbottom\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/layers-question.png\" alt=\"\" width=\"16\" height=\"16\"/>&nbsp;");
                        __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("Unanswered", LS.Tr.TranslationEncoding.Encoded)));
                        __w.Write("</label></li>\n                                            </ul>\n                                        </dd>\n                                    ");
                    }
                    // A final dt containing "..." closes the filter list, and the table and
                    // div#filtersdiv end after it.
                    __w.Write("\n                                    <dt style=\"height: 25px; color: light-dark(var(--global-white-100), var(--global-dark-100));\">...</dt>\n                                </dl>\n                            </td>\n                        </tr>\n                    </table>\n                    </div>\n                    ");
                }
                else if ((tabid == -3)) {
                    // KNOWLEDGE MENU
                    __w.Write("\n                       <table id=\"configtable\" style=\"width: 100%; z-index: 105;\">\n                            <tr>\n                                <td class=\"configcategory\" style=\"border-bottom:1px solid #b6b6b6; border-color: light-dark(#b6b6b6, var(--global-dark-40));\">\n                                    ");
                    // Knowledgebase menu for tab -3 when no filter view is active: a search box
                    // followed by a category list.
                    __w.Write(LS.Tr.Do("Search", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\n                                </td>\n                            </tr>\n                            <tr>\n                                <td >\n                                    <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                                        <tr>\n                                            <td style=\"position: relative;\">\n                                                <input type=\"text\" id=\"kbsearchleft\" style=\"width: 100%; padding-right: 30px;\" class=\"stylish\" value=\"");
                    // The search box is filled only when the request has srch and
                    // Session["kbsrch"] exists. The stored text is URL-decoded, then HTML-decoded,
                    // then HTML-encoded again for the attribute. Example: "a%26amp%3Bb" becomes
                    // "a&amp;b", then "a&b", and is written as a&amp;b.
                    __w.Write(System.Web.HttpUtility.HtmlEncode(((this.Request["srch"] != null) 
                                        && (this.Session["kbsrch"] != null)) ? System.Web.HttpUtility.HtmlDecode(System.Web.HttpUtility.UrlDecode(this.Session["kbsrch"].ToString())) : ""));
                    __w.Write("\"/>\n                                                <a id=\"kbsearchbtnleft\" style=\"float: right; margin-right: 7px; position: absolute; left: 175px;top: 4px; cursor: pointer;\"><img width=\"16\" height=\"16\" align=\"absbottom\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/searchicon.png\" alt=\"\" title=\"");
                    __w.Write(LS.Tr.Do("Search", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("\" class=\"dark-invert\"></a>\n                                                <label id=\"kbsearcherr\" class=\"rred\" style=\"display: none; padding: 3px 5px; position: absolute; top: 25px; left: 145px; background-color: light-dark(var(--global-white-100), var(--global-dark-20)); border: solid 1px #cccccc; border-radius: 3px; box-shadow: 1px 1px 1px #aaa;\">");
                    // label#kbsearcherr starts hidden and shows the "Too short" label with "!"
                    // added.
                    __w.Write(LS.Tr.Do("Too short", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("!</label>\n                                                <div id=\"kbsearchpreviewleft\" style=\"display: none;\"></div>\n                                            </td>\n                                        </tr>\n                                    </table>\n                                </td>\n                            </tr>\n                            <tr>\n                                <td class=\"configcategory\" style=\"border-bottom:1px solid #b6b6b6; border-top:1px solid #b6b6b6; border-color: light-dark(#b6b6b6, var(--global-dark-40));\">\n                                    ");
                    __w.Write(LS.Tr.Do("Categories", LS.Tr.TranslationEncoding.Encoded));
                    // The "All categories" row, with catid 0, always comes first.
                    __w.Write("\n                                </td>\n                            </tr>\n                            <tr>\n                                <td>\n                                    <div style=\"overflow-x: hidden; overflow-y: auto;\" id=\"kbcategoriesleftlist\">\n                                        <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\" id=\"kbcategoriesleft\">\n                                            <tr data-catid=\"0\">\n                                                <td class=\"stippel\"><div><span>");
                    __w.Write(LS.Tr.Do("All categories", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("</span>&nbsp;<span style=\"font-size: 10px;\"></span></div></td>\n                                            </tr>\n                                            ");
                    foreach (LS.Models.Helpdesk.KBCategory kb in kbcategories.Values) {
                        // A category is listed only when its id is a key of
                        // Session["kbcategories"], whatever bool is stored for it. The session
                        // entry must exist on this path, or the cast dereferences null.
                        if (((System.Collections.Generic.Dictionary<int, bool>)(this.Session["kbcategories"])).ContainsKey(kb.KBCatergoryID)) {
                            __w.Write("\n                                                    <tr data-catid=\"");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(kb.KBCatergoryID));
                            __w.Write("\">\n                                                        <td class=\"stippel\"><div style=\"position: relative;\">\n                                                            <span style=\"float: left; position: absolute; top: 9px; margin-right: 3px; font-size: 6px; width: 7px; height: 7px; border-radius: 5px; background-color: ");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(kb.Color));
                            __w.Write("; color:  ");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(kb.Color));
                            __w.Write(";\">..</span>\n                                                            <span style=\"width: 90%; margin-left: 10px; float: right;\">");
                            // The category name is fetched with a null language, and ArticleCount
                            // follows it in parentheses. kb.Color sets both the dot's background
                            // and its text color.
                            __w.Write(System.Web.HttpUtility.HtmlEncode(kb.GetNameTranslation(default(LS.Enums.Language?))));
                            __w.Write("&nbsp;&nbsp;(");
                            __w.Write(System.Web.HttpUtility.HtmlEncode(kb.ArticleCount));
                            __w.Write(")</span>\n                                                        </div></td>\n                                                    </tr> \n                                            ");
                        }
                    }
                    __w.Write("\n                                        </table>\n                                    </div>\n                                </td>\n                            </tr>\n                        </table>\n                    ");
                }
                else if (((tabid < -4) 
                            || (tabid == 0))) {
                    // NEW TICKET
                    __w.Write("\n                    <table id=\"configtable\" style=\"width: 100%; z-index: 105;\">\n                        <tr>\n                            <td>\n                                <p style=\"margin-top: 0px; background-image: url('");
                    // New-ticket tabs (tabid 0 or below -4) get an empty ul#relatedkb under a
                    // "Related articles:" heading. The heading is fixed text and does not go
                    // through LS.Tr.Do.
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/topbar.png'); background-repeat: repeat-x; font-weight: bold; padding: 6px; border-bottom: 1px solid #B6B6B6; margin-bottom: 0px; width: 139px;\">Related articles:</p>\n                            </td>\n                        </tr>\n                        <tr>\n                            <td>\n                                <ul id=\"relatedkb\"></ul>\n                            </td>\n                        </tr>\n                    </table>\n                ");
                }
                else {
                    // NO MENU (DESKTOP/DASHBOARD)
                    __w.Write("\n                        <table id=\"configtable\" style=\"width: 100%; z-index: 105;\">\n                            <tr>\n                                <td>\n                                    <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                                        <tr>\n                                            <td class=\"stippel\">&nbsp;</td>\n                                        </tr>\n                                    </table>\n                                </td>\n                            </tr>\n                        </table>\n                    ");
                }
                // Under the outer test, the empty configtable goes to tabid -2, -1 and ticket ids
                // above 0. Tab -4 reaches this menu only through a filter view. The left menu ends
                // with a br in every case.
                __w.Write("\n            <br />\n        </div>\n    ");
            }
            __w.Write("\n    \n    <div id=\"hdcontent\">\n     ");
            // The child page's helpdeskcontent, Controls[1], renders inside div#hdcontent and is
            // followed by a hidden div#ticketdescription.
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\n     <div id=\"ticketdescription\" class=\"hide\">Text</div>\n     </div>\n\n     ");
            // Agents who are not administrators get a hidden div#hddashboardtabdiv. Its table gets
            // a column only when lasttickets has entries.
            if ((LS.User.Current().IsAgent() 
                        && (LS.User.Current().IsInRole(LS.Enums.Permission.Administrator) == false))) {
                __w.Write("\n        <div id=\"hddashboardtabdiv\" style=\"display: none;\">\n            <div>&nbsp;</div>\n            <div>\n                <table>\n                    ");
                if ((lasttickets.Count > 0)) {
                    __w.Write("\n                        <td valign=\"top\" class=\"stipleft\">\n                             <div class=\"menutopbox\" style=\"border-top:1px solid #CCCCCC; min-width: 115px;\">");
                    __w.Write(LS.Tr.Do("Last Viewed Tickets", LS.Tr.TranslationEncoding.Encoded));
                    __w.Write("</div>\n                             <div style=\"padding:4px;\">\n                               <table width=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\" id=\"hddashboardtabdivtbl\" style=\"border-collapse: collapse;\">\n                                    ");
                    // The keys are copied into an int array so that one position, count, gives
                    // both the ticket id (sortedTickets[count]) and the string[] value
                    // (lasttickets[count]). The loop relies on lasttickets[count] returning the
                    // value that belongs to the key at that same position.
                    int[] sortedTickets = new int[lasttickets.Keys.Count];
                    lasttickets.Keys.CopyTo(sortedTickets, 0);
                    // Walks from the last position down to 0, so entries are listed in reverse of
                    // lasttickets' order. Example: three entries are written as positions 2, 1, 0.
                    for (int count = (lasttickets.Keys.Count - 1); (count > -1); count = (count - 1)) {
                        __w.Write("\n                                        <tr>\n                                            <td width=\"16\"><img width=\"16\" height=\"16\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("helpdesk/icons/");
                        // Element [0] of the value is an icon file name, URL-encoded into the
                        // helpdesk/icons/ path. Element [1] is the subject, used as both tooltip
                        // and link text.
                        __w.Write(System.Web.HttpUtility.UrlEncode(((string[])(lasttickets[count]))[0]));
                        __w.Write("\" alt=\"\"/></td>\n                                            <td class=\"stippel\"><a style=\"display: block; white-space: nowrap; max-width:300px; overflow: hidden; text-overflow: ellipsis;\" title=\"");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(((string[])(lasttickets[count]))[1]));
                        __w.Write("\" href=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("helpdesk/ticket.aspx?tid=");
                        // The ticket id appears twice: as tid in the link and after "#" in the
                        // label.
                        __w.Write(System.Web.HttpUtility.HtmlEncode(sortedTickets[count]));
                        __w.Write("\">#");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(sortedTickets[count]));
                        __w.Write(":&nbsp;");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(((string[])(lasttickets[count]))[1]));
                        __w.Write("</a></td>\n                                        </tr>\n                                    ");
                    }
                    __w.Write("\n                               </table>\n                             </div>   \n                        </td>\n                      ");
                }
                __w.Write("\n                </table>\n            </div>\n        </div> \n    ");
            }
        }

        /// <summary>
        /// Attaches this master to ~/main.master and registers its two regions. HeadContent and
        /// MainContent are filled by compiled template builders that call __BuildControlContent1
        /// and __BuildControlContent2, and these names must match placeholder IDs in main.master.
        /// The two literal newlines are the only direct children added here.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(helpdesk_helpdesk_master __ctrl) {
            __ctrl.MasterPageFile = "~/main.master";
            // The builder runs __BuildControlContent1 when main.master instantiates its
            // HeadContent placeholder, so the head children exist only after that point.
            this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent1)));
            // Likewise, MainContent runs __BuildControlContent2, which creates the menubar and
            // helpdeskcontent controls and stores them in their inherited fields.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControlContent2)));
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
        }
        
        /// <summary>
        /// Runs the base initialization first, then builds this master's tree, so the base setup is
        /// complete before the content templates are registered.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
