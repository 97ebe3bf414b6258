/*
 * Serves a page that lists agent assets and lets a user page, sort, filter, enable, move and
 * delete them. A request first runs Page_Load, which checks that the current user has the
 * ViewScanning permission. The page then builds a control tree with two content templates for the
 * Echo.master placeholders. Both render methods read the License field, which is taken from the
 * cache when the page instance is constructed, to decide whether to show the paging controls or a
 * feature error. The first listing is produced on the server by executing Assets.aspx. After that,
 * the emitted jQuery script reloads #assetsdiv from the same page and posts actions to
 * EchoActions.aspx. It keeps the sort, order and page state as data attributes on #assetstable.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using LS;
using LS.Controllers;
using LS.Enums;

/// <summary>
/// Code-behind base for the page handler below. The IRequiresSessionState marker gives the handler
/// read/write access to session state during the request.
/// </summary>
public class Scanning_Assets_EchoAssets : NoViewStatePage, System.Web.SessionState.IRequiresSessionState
{
    /// <summary>
    /// Casts the context's profile to DefaultProfile. A profile of another type makes the cast
    /// throw InvalidCastException.
    /// </summary>
    protected System.Web.Profile.DefaultProfile Profile { get { return (System.Web.Profile.DefaultProfile)Context.Profile; } }
    /// <summary>
    /// Typed view of the HttpApplication that serves this request, cast to the global.asax class.
    /// </summary>
    protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)Context.ApplicationInstance; } }
    /// <summary>
    /// Hides Page.Master with a typed version, so the cast runs on each access. A null master
    /// passes through as null, and a master of another type throws.
    /// </summary>
    public ASP.assets_echo_echo_master Master { get { return ((ASP.assets_echo_echo_master)(base.Master)); } }
    /// <summary>
    /// Page_Load runs before the content templates render. The permission check for the current
    /// user therefore happens before any asset markup or script is written.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
        LS.User.Current().CheckRoleRedirect(Permission.ViewScanning);
    }

    /// <summary>
    /// Field initializer that runs once per page instance, which means once per request. It reads
    /// the license from the cache and casts it. Both render methods call HasAccessToFeatures on it
    /// without a null check, so a cache miss surfaces as an exception during rendering.
    /// </summary>
    public License License = (License)CacheController.GetFromCache(CacheItem.License);
}

namespace __ASP {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Configuration;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    /// <summary>
    /// Static holder with a private constructor, so it cannot be instantiated. Its one private
    /// method returns a fresh page handler.
    /// </summary>
    internal class FastObjectFactory_app_web_uzfj4sii
    {
        private FastObjectFactory_app_web_uzfj4sii()
        {
        }
        /// <summary>
        /// Constructs a new handler instance with its parameterless constructor. That constructor
        /// sets up the shared file dependency list on first use.
        /// </summary>
        private static object Create_ASP_assets_echo_echoassets_aspx()
        {
            return new ASP.assets_echo_echoassets_aspx();
        }
    }
}


namespace ASP {
    /// <summary>
    /// Concrete page handler. The debugger attributes keep its members out of user-code stepping.
    /// As an IHttpHandler it receives requests through ProcessRequest, which runs the page
    /// lifecycle inherited from the code-behind base.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class assets_echo_echoassets_aspx : global::Scanning_Assets_EchoAssets, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so it is shared by every instance in the application domain. It stays false
        /// until the first constructor has built the dependency list.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the wrapped dependency set built once by the first constructor.
        /// FrameworkInitialize adds it to every later response.
        /// </summary>
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public assets_echo_echoassets_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Assets/Echo/EchoAssets.aspx";
            if ((global::ASP.assets_echo_echoassets_aspx.@__initialized == false)) {
                // Six entries: this page, its Echo master and that master's code file, the outer
                // main.master and its code file, and this code file. A change to any of them
                // invalidates whatever depends on the registered set.
                dependencies = new string[6];
                dependencies[0] = "~/Assets/Echo/EchoAssets.aspx";
                dependencies[1] = "~/Assets/Echo/Echo.master";
                dependencies[2] = "~/Assets/Echo/Echo.master.cs";
                dependencies[3] = "~/main.master";
                dependencies[4] = "~/main.master.cs";
                dependencies[5] = "~/Assets/Echo/EchoAssets.aspx.cs";
                global::ASP.assets_echo_echoassets_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // The flag is set only after the wrapped set has been stored. Later constructors
                // then skip the block and reuse the same object.
                global::ASP.assets_echo_echoassets_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// Makes the HeadContent container render through __RenderContent1, so its output comes
        /// from the direct writes below rather than from child controls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.RenderMethod @__m = new System.Web.UI.RenderMethod(this.@__RenderContent1);
            @__ctrl.SetRenderMethodDelegate(@__m);
        }
        /// <summary>
        /// Writes the head content in one forward pass: the title, the CSS and the client script.
        /// Server values are spliced between literal chunks, so each chunk must end exactly where
        /// the next value belongs.
        /// </summary>
        private void @__RenderContent1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n    ");
            
            #line 7 "~/Assets/Echo/EchoAssets.aspx"
                         
            // Read once per render. It picks between the two background styles for the fixed
            // header table further down.
            bool darkmode = LS.User.Current().DarkMode;; 
            
            #line default
            #line hidden
            @__w.Write("\n" +
                    "    <title>LsAgent Assets | Scanning</title>\n" +
                    "    <style type=\"text/css\">\n" +
                    "        #contentSite {\n" +
                    "            padding-left: 0px;\n" +
                    "            min-height: 300px !important;\n" +
                    "        }\n" +
                    "         #assetstable tbody tr:nth-child(2n+1) {\n" +
                    "             background-color: light-dark(#f0f0f0, var(--global-dark-30));\n" +
                    "         }\n" +
                    "        .sorting_asc {\n" +
                    "            background: url(\"");
            
            #line 20 "~/Assets/Echo/EchoAssets.aspx"
                                  // The prefix is written straight after the opening url(" quote.
                                  // Together with the literal that follows, it forms the full
                                  // image path, so the prefix must end in a separator.
                                  @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/sort_desc.png\") no-repeat scroll right center transparent;\n" +
                    "        }\n" +
                    "\n" +
                    "        .sorting_desc {\n" +
                    "            background: url(\"");
            
            #line 24 "~/Assets/Echo/EchoAssets.aspx"
                                   @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/sort_asc.png\") no-repeat scroll right center transparent;\n" +
                    "        }\n" +
                    "        #assetstable, #assetstablefixed {\n" +
                    "            white-space: nowrap;\n" +
                    "            mso-word-wrap: normal;\n" +
                    "            empty-cells: show;\n" +
                    "            border-bottom: 1px solid #B6B6B6;\n" +
                    "            float: left;\n" +
                    "            border-collapse: collapse;\n" +
                    "            border-left: 1px solid #B6B6B6;\n" +
                    "        }\n" +
                    "        #assetstable th, #assetstablefixed th {\n" +
                    "            font-size: 11px;\n" +
                    "            height: 18px;\n" +
                    "            text-align: left;\n" +
                    "            padding-right: 3px;\n" +
                    "            padding-left: 5px;\n" +
                    "            padding-top: 2px;\n" +
                    "            padding-bottom: 2px;\n" +
                    "        }\n" +
                    "        #assetstable td {\n" +
                    "            padding-right: 5px;\n" +
                    "            padding-left: 5px;\n" +
                    "            padding-top: 1px;\n" +
                    "            padding-bottom: 1px;\n" +
                    "        }\n" +
                    "        #assetstable td span, #assetstable td div {\n" +
                    "            white-space: nowrap;\n" +
                    "        }\n" +
                    "        #assetstablefixed {\n" +
                    "            position: fixed;\n" +
                    "            ");
            
            #line 60 "~/Assets/Echo/EchoAssets.aspx"
             // Dark mode gives the fixed header a gradient built from CSS variables. Otherwise it
             // uses a gradient image under the path prefix.
             if (darkmode) { 
            
            #line default
            #line hidden
            @__w.Write("\n" +
                    "                background: linear-gradient(to bottom, var(--global-dark-10) 0%,var(--global-dark-20) 100%);\n" +
                    "            ");
            
            #line 62 "~/Assets/Echo/EchoAssets.aspx"
            }
            else {
            
            #line default
            #line hidden
            @__w.Write("\n                background: url(\"");
            
            #line 64 "~/Assets/Echo/EchoAssets.aspx"
                      @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/table_header_gradient_1.png\");\n            ");
            
            #line 65 "~/Assets/Echo/EchoAssets.aspx"
            }
            
            #line default
            #line hidden
            @__w.Write("\n" +
                    "        }\n" +
                    "        #echoassetsconfigbar {\n" +
                    "            position: fixed;\n" +
                    "            left: ");
            
            #line 69 "~/Assets/Echo/EchoAssets.aspx"
             // Places the fixed config bar 20px right of the left navigation. With a numeric
             // navigation width of 200, for example, the output is left: 220px. The value is
             // HTML-encoded before it is written.
             @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetNavigationLeftWidth() + 20));
            
            #line default
            #line hidden
            @__w.Write("px;\n" +
                    "            height: 21px;\n" +
                    "        }\n" +
                    "        #contentSite, .configblock {\n" +
                    "            padding-bottom: 0px;\n" +
                    "        }\n" +
                    "        .content, #contentSite {\n" +
                    "            margin-bottom: 1px !important;\n" +
                    "        }\n" +
                    "        #assetstablefixed thead tr:first-child th {\n" +
                    "            cursor: pointer;\n" +
                    "        }\n" +
                    "        .sorting_asc {\n" +
                    "            background: url(\"");
            
            #line 77 "~/Assets/Echo/EchoAssets.aspx"
                                  @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/sort_desc.png\") no-repeat scroll right center transparent !important;\n" +
                    "        }\n" +
                    "        .sorting_desc {\n" +
                    "        \n" +
                    "            background: url(\"");
            
            #line 79 "~/Assets/Echo/EchoAssets.aspx"
                                   @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The rest of the style block, followed by the opening of the script.
            // window.currentpage is a global that the filter keyup handler resets to 1.
            @__w.Write("images/sort_asc.png\") no-repeat scroll right center transparent !important;\n" +
                    "        }\n" +
                    "        #assetstable tr.notenabled {\n" +
                    "            background-color: light-dark(#ffefef, #705757) !important;\n" +
                    "        }\n" +
                    "    </style>\n" +
                    "    <script type=\"text/javascript\">\n" +
                    "        window.currentpage = 1;\n" +
                    "\n" +
                    "        $(document).ready(function () {\n" +
                    "\n" +
                    "            ");
            
            #line 88 "~/Assets/Echo/EchoAssets.aspx"
             // Without licensed features, the ready handler adds the disabledbutton class to the
             // asset list and the remove-filters link, so they look disabled.
             if (!License.HasAccessToFeatures()) { 
            
            #line default
            #line hidden
            @__w.Write("\n" +
                    "            $(\"#assetsdiv\").addClass(\"disabledbutton\");\n" +
                    "            $(\"#removeFilters\").addClass(\"disabledbutton\");\n" +
                    "            ");
            
            #line 91 "~/Assets/Echo/EchoAssets.aspx"
            }
            
            #line default
            #line hidden
            // On ready, the script marks the navigation link active. It disables Next when the
            // total is below the page size: with 80 assets and a page size of 100, Next is
            // disabled. setAssetsFixedHeader copies each header cell width from the real table to
            // the fixed copy, then hides the real header. visibility:hidden keeps the header's
            // space, so the columns stay aligned.
            @__w.Write("\n" +
                    "\n" +
                    "\n" +
                    "            $(\"#navigationLeft a#echoassets\").addClass('active');\n" +
                    "            if (parseInt($('#assetstotal').val()) < parseInt($('#AssetsPagesize').val())) $('#AssetsNextp').addClass('disabled');\n" +
                    "            setAssetsFixedHeader();\n" +
                    "            $('#totalassets').html('(' + $('#assetstotal').val() + ')');\n" +
                    "        });\n" +
                    "\n" +
                    "        function setAssetsFixedHeader() {\n" +
                    "            $('#assetstable thead').css('visibility', '');\n" +
                    "            $('#assetstablefixed').css('width', parseInt($('#assetstable').width()) + 'px');\n" +
                    "            $('#assetstable thead tr:first-child th').each(function () {\n" +
                    "                var width = parseInt($(this).width()) + 'px';\n" +
                    "                $('#assetstablefixed thead tr:first-child th:nth-child(' + ($(this).index() + 1) + ')').css('width', width);\n" +
                    "                $('#assetstable thead tr:first-child th:nth-child(' + ($(this).index() + 1) + ')').css('width', width);\n" +
                    "            });\n" +
                    "            $('#assetstable thead').css('visibility', 'hidden');\n" +
                    "            $('#echoassetsconfigbar').css('width', parseInt($(window).width()) - parseInt('");
            
            #line 114 "~/Assets/Echo/EchoAssets.aspx"
                                                                                                                                   // Written inside quotes that the browser passes to
                                                                                                                                   // parseInt. The config bar becomes the window width
                                                                                                                                   // minus the navigation width minus 10: a 1200px
                                                                                                                                   // window with a numeric navigation width of 200
                                                                                                                                   // gives 990px.
                                                                                                                                   @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetNavigationLeftWidth() + 10));
            
            #line default
            #line hidden
            @__w.Write("') + 'px');\n" +
                    "            $('#assetstablefixed').css('left', (parseInt($(window).scrollLeft()) * -1) + parseInt('");
            
            #line 115 "~/Assets/Echo/EchoAssets.aspx"
                                                                                                                                                                                           // Offsets the fixed header table by the negative
                                                                                                                                                                                           // horizontal scroll plus the navigation width plus
                                                                                                                                                                                           // 10. This keeps the header over the scrolled table
                                                                                                                                                                                           // body.
                                                                                                                                                                                           @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetNavigationLeftWidth() + 10));
            
            #line default
            #line hidden
            // After resize the header is recalculated. On scroll the left offset is recomputed in
            // the browser from #navigationLeft's width plus 50. Filter typing is debounced: each
            // keyup clears the pending timer, and the reload fires 1500ms after the last key on
            // page 1. A select change reloads at once. Clicking any header cell except the first
            // sets data-sort to the column's one-based position, and sets data-order to desc only
            // when that cell is currently sorting_asc, otherwise asc.
            @__w.Write("') + 'px');\n" +
                    "        }\n" +
                    "\n" +
                    "        $(window).resize(function () {\n" +
                    "            setAssetsFixedHeader();\n" +
                    "        });\n" +
                    "\n" +
                    "        $(window).scroll(function () {\n" +
                    "            $('#assetstablefixed').css('left', (parseInt($(window).scrollLeft()) * -1) + parseInt($('#navigationLeft').width()) + 50 + 'px');\n" +
                    "        });\n" +
                    "\n" +
                    "        $(document).on('keyup', '#assetstablefixed .filtercol', function (event) {\n" +
                    "            window.currentpage = 1;\n" +
                    "            clearTimeout(window.timeout);\n" +
                    "            window.timeout = setTimeout(function () { $('#assetstable').attr('data-page', '1'); getAssets(); }, 1500);\n" +
                    "        });\n" +
                    "        $(document).on('change', '#assetstablefixed select', function (event) {\n" +
                    "            $('#assetstable').attr('data-page', '1');\n" +
                    "            getAssets();\n" +
                    "        });\n" +
                    "\n" +
                    "        $(document).on('click', '#assetstablefixed thead tr:first-child th:not(:first-child)', function () {\n" +
                    "            $('#assetstable').attr('data-sort', $(this).index() + 1).attr('data-order', $(this).hasClass('sorting_asc') ? 'desc' : 'asc');\n" +
                    "            getAssets();\n" +
                    "        });\n" +
                    "\n" +
                    "        function getAssets() {\n" +
                    "            ShowLoading();\n" +
                    "            var filter = {};\n" +
                    "            filter['sort'] = $('#assetstable').attr('data-sort');\n" +
                    "            filter['order'] = $('#assetstable').attr('data-order');\n" +
                    "            filter['page'] = $('#assetstable').attr('data-page');\n" +
                    "            filter['top'] = $('#AssetsPagesize').val();\n" +
                    "            for(var i = 1; i < 16; i++) {\n" +
                    "                filter['s' + i] = $('#assetstablefixed .colfilter' + i).val();\n" +
                    "            }\n" +
                    "            $('#assetsdiv').load('");
            
            #line 142 "~/Assets/Echo/EchoAssets.aspx"
                              // getAssets sends sort, order, page, top and the filters s1 to s15,
                              // taken from .colfilter1 through .colfilter15 (the loop stops before
                              // 16). Passing an object to jQuery's load makes the request a POST
                              // to Assets.aspx, which replaces the contents of #assetsdiv.
                              @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The load callback refreshes the total, the header widths and the current page label.
            // Prev is disabled on page 1. Next is disabled when page size times page reaches the
            // total: with size 100, page 3 and 250 assets, 300 >= 250 disables it. Remove filters
            // resets to page 1, clears the inputs and sets the selects to -1. Next checks its
            // disabled class and Prev checks for page 1 before moving. A page size change reloads
            // while keeping the current data-page. Each off() before on() prevents a handler from
            // being bound twice if the script runs again.
            @__w.Write("Assets/Echo/Assets.aspx', filter, function () {\n" +
                    "                $('#totalassets').html('(' + $('#assetstotal').val() + ')');\n" +
                    "                setAssetsFixedHeader();\n" +
                    "                $('#AssetsCurpage').html($('#assetstable').attr('data-page'));\n" +
                    "                if($('#AssetsCurpage').html() === '1') {\n" +
                    "                    $('#AssetsPrevp').addClass('disabled');\n" +
                    "                } else {\n" +
                    "                    $('#AssetsPrevp').removeClass('disabled');\n" +
                    "                }\n" +
                    "                if(parseInt($('#AssetsPagesize').val()) * $('#assetstable').attr('data-page') >= parseInt($('#assetstotal').val())) {\n" +
                    "                    $('#AssetsNextp').addClass('disabled');\n" +
                    "                } else {\n" +
                    "                    $('#AssetsNextp').removeClass('disabled');\n" +
                    "                }\n" +
                    "                HideLoading();\n" +
                    "            });\n" +
                    "        }\n" +
                    "\n" +
                    "        function ShowLoading() {\n" +
                    "            $(\"#loadingDialog\").show();\n" +
                    "            $(\"#loadingDialog2\").show();\n" +
                    "        }\n" +
                    "        function HideLoading() {\n" +
                    "            $(\"#loadingDialog\").hide();\n" +
                    "            $(\"#loadingDialog2\").hide();\n" +
                    "        }\n" +
                    "\n" +
                    "        $(document).on('click', '.removeFilters', function (e) {\n" +
                    "            e.preventDefault();\n" +
                    "            $('#assetstable').attr('data-page', '1');\n" +
                    "            $('#assetstablefixed input').val('');\n" +
                    "            $('#assetstablefixed select').val('-1');\n" +
                    "            getAssets();\n" +
                    "        });\n" +
                    "\n" +
                    "        $(document).on('click', '#AssetsNextp', function (event) {\n" +
                    "            event.preventDefault();\n" +
                    "            if ($(\"#AssetsNextp\").hasClass(\"disabled\")) return;\n" +
                    "            $('#assetstable').attr('data-page', parseInt($('#assetstable').attr('data-page')) + 1);\n" +
                    "            getAssets();\n" +
                    "        });\n" +
                    "        $(document).on('click', '#AssetsPrevp', function (event) {\n" +
                    "            event.preventDefault();\n" +
                    "            if ($('#assetstable').attr('data-page') === '1') return;\n" +
                    "            $('#assetstable').attr('data-page', parseInt($('#assetstable').attr('data-page')) - 1);\n" +
                    "            getAssets();\n" +
                    "        });\n" +
                    "\n" +
                    "        $(document).on('change', '#AssetsPagesize', function () {\n" +
                    "            getAssets();\n" +
                    "        });\n" +
                    "\n" +
                    "        $(document).off('click', '.toggleAllEchoAssets');\n" +
                    "        $(document).on('click', '.toggleAllEchoAssets', function (e) {\n" +
                    "            if ($('#assetstablefixed .toggleAllEchoAssets').is(':checked')) {\n" +
                    "                $('#assetstable tbody tr td:first-child input').prop('checked', true);\n" +
                    "            } else {\n" +
                    "                $('#assetstable tbody tr td:first-child input').prop('checked', false);\n" +
                    "            }\n" +
                    "        });\n" +
                    "\n" +
                    "        function getSelectedAssets() {\n" +
                    "            var assetIds = [];\n" +
                    "            $('#assetstable .row-selector:checked').each(function () {\n" +
                    "                var rowAssetId = $(this).closest('tr').data('assetid');\n" +
                    "                assetIds.push(rowAssetId);\n" +
                    "            });\n" +
                    "\n" +
                    "            return assetIds;\n" +
                    "        }\n" +
                    "\n" +
                    "        $(document).off('click', '.changeStatus');\n" +
                    "        $(document).on('click', '.changeStatus', function (e) {\n" +
                    "            e.preventDefault();\n" +
                    "            var rel = $(this).attr('rel');\n" +
                    "            var assetIdsString = getSelectedAssets().join(\",\");\n" +
                    "\n" +
                    "            if (assetIdsString.length === 0) {\n" +
                    "                CustomAlert('No assets selected.', 'Info', 'info');\n" +
                    "            }\n" +
                    "            else {\n" +
                    "                //make call to 'EnableAsset'\n" +
                    "                $.ajax({\n" +
                    "                    url: '");
            
            #line 254 "~/Assets/Echo/EchoAssets.aspx"
                     // Selected row ids come from the data-assetid of each row with a checked
                     // .row-selector, joined with commas. An empty selection shows an alert
                     // instead of posting. This URL is under Scanning/Echo, not Assets/Echo.
                     @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Posts the joined ids together with the clicked link's rel value, then reloads the
            // list on success. The move action opens a dialog on the link's href with the ids, and
            // expects JSON with Error and Emsg. It reloads only when Error is false and shows Emsg
            // otherwise. Delete asks for confirmation first.
            @__w.Write("Scanning/Echo/EchoActions.aspx?action=EnableAssets',\n" +
                    "                    type: 'POST',\n" +
                    "                    data: {\n" +
                    "                        echoAssetIds: assetIdsString,\n" +
                    "                        rel: rel\n" +
                    "                    },\n" +
                    "                    success: function (data) {\n" +
                    "                        getAssets();\n" +
                    "                    }\n" +
                    "                });\n" +
                    "            }\n" +
                    "        });\n" +
                    "\n" +
                    "        $(document).off('click', '.moveAssets');\n" +
                    "        $(document).on('click', '.moveAssets', function (e) {\n" +
                    "            e.preventDefault();\n" +
                    "            var assetIds = getSelectedAssets();\n" +
                    "            var assetIdsString = assetIds.join(\",\");\n" +
                    "\n" +
                    "            if (assetIdsString.length === 0) {\n" +
                    "                CustomAlert('No assets selected.', 'Info', 'info');\n" +
                    "            }\n" +
                    "            else {\n" +
                    "                //make call to 'MoveAssets'\n" +
                    "                StandardDialog($(this).attr('href'), \"Move asset(s) to group\", function (data) {\n" +
                    "                    var d = $.parseJSON(data);\n" +
                    "\n" +
                    "                    if (d.Error == false) {\n" +
                    "                        getAssets();\n" +
                    "                    }\n" +
                    "                    else {\n" +
                    "                        CustomAlert(d.Emsg, \"Error\", \"error\");\n" +
                    "                        return false;\n" +
                    "                    }\n" +
                    "                }, 'Ok', assetIdsString);\n" +
                    "            }\n" +
                    "        });\n" +
                    "\n" +
                    "        $(document).off('click', '.deleteAsset');\n" +
                    "        $(document).on('click', '.deleteAsset', function (e) {\n" +
                    "            e.preventDefault();\n" +
                    "\n" +
                    "            var assetIds = getSelectedAssets();\n" +
                    "            var assetIdsString = assetIds.join(\",\");\n" +
                    "\n" +
                    "            if (assetIdsString.length === 0) {\n" +
                    "                CustomAlert('No assets selected.', 'Info', 'info');\n" +
                    "            }\n" +
                    "            else {\n" +
                    "                CustomConfirmdialog('Are you sure you want to remove these assets? This will uninstall the client on these machines.', function (data) {\n" +
                    "                    if (data) {\n" +
                    "                        //make call to 'DeleteAssets'\n" +
                    "                        $.ajax({\n" +
                    "                            url: '");
            
            #line 315 "~/Assets/Echo/EchoAssets.aspx"
                             // Runs only after the confirm dialog returns true. It posts just the
                             // joined ids to the delete action and reloads the list when the call
                             // succeeds.
                             @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("Scanning/Echo/EchoActions.aspx?action=DeleteAssets',\n" +
                    "                            type: 'POST',\n" +
                    "                            data: {\n" +
                    "                                echoAssetIds: assetIdsString\n" +
                    "                            },\n" +
                    "                            success: function (data) {\n" +
                    "                                getAssets();\n" +
                    "                            }\n" +
                    "                        });\n" +
                    "                    }\n" +
                    "                    else return false;\n" +
                    "                });\n" +
                    "            }\n" +
                    "        });\n" +
                    "    </script>\n");
        }
        /// <summary>
        /// Attaches __RenderContent2 as the render method of the MainContent container, in the same
        /// way as the head template.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.RenderMethod @__m = new System.Web.UI.RenderMethod(this.@__RenderContent2);
            @__ctrl.SetRenderMethodDelegate(@__m);
        }
        /// <summary>
        /// Writes the main body. It opens with two hidden loading elements that ShowLoading and
        /// HideLoading toggle. The overlay sits at z-index 1001 and the message box at 1009, so the
        /// box stays above the overlay.
        /// </summary>
        private void @__RenderContent2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n" +
                    "        <div id='loadingDialog' class='ui-widget-overlay' style='position: fixed; text-align: center; width: 100%; height: 100%; z-index: 1001; display: none;'></div>\n" +
                    "        <div id='loadingDialog2' style='padding: 5px; border: 1px solid black; background-color: white; color: black; font-size: 20px; position: fixed; top: 50%; left: 40%; z-index: 1009; display: none;'>\n" +
                    "            <span>\n" +
                    "                <img class=\"loadingGif\" style='float: left; margin-right: 5px;' src='");
            
            #line 340 "~/Assets/Echo/EchoAssets.aspx"
                                                                              // The loading image path is the prefix followed by
                                                                              // images/loading.gif, written inside single quotes.
                                                                              @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/loading.gif' width=\"24\" height=\"24\" /><div style='float: left;'>Processing ...</div>\n" +
                    "            </span>\n" +
                    "        </div>\n" +
                    "        <div class=\"configblock\" style=\"margin-top: 0px;\">\n" +
                    "            <div class=\"configbartop\" id=\"echoassetsconfigbar\" style=\"height: 22px;\">\n" +
                    "                <table style=\"table-layout: fixed; width: 100%\">\n" +
                    "                    <tr>\n" +
                    "                        <td style=\"vertical-align: top\">LsAgent Assets \n" +
                    "                            ");
            
            #line 348 "~/Assets/Echo/EchoAssets.aspx"
                             // The count span and the remove-filters link are written only with
                             // licensed features. Without them, the script's writes to
                             // #totalassets match no element and do nothing.
                             if (License.HasAccessToFeatures()){ 
            
            #line default
            #line hidden
            @__w.Write("\n" +
                    "                                <span id=\"totalassets\">(0)</span>\n" +
                    "                                <a style=\"margin-left: 15px; margin-right: 15px\" class=\"removeFilters\" href=\"#\" id=\"removeFilters\">Remove filters</a>\n" +
                    "                            ");
            
            #line 351 "~/Assets/Echo/EchoAssets.aspx"
                            }
            
            #line default
            #line hidden
            @__w.Write("\n                        </td>\n                        ");
            
            #line 353 "~/Assets/Echo/EchoAssets.aspx"
                         // The pager and page-size cells are emitted only with licensed features.
                         // Prev starts with the disabled class. The page-size select offers 100,
                         // 500 and 1000, with the first option, 100, selected by default, and
                         // getAssets reads it as top.
                         if (License.HasAccessToFeatures()) { 
            
            #line default
            #line hidden
            @__w.Write("\n" +
                    "                            <td style=\"vertical-align: top; text-align: center\">\n" +
                    "                                <div>\n" +
                    "                                    <a href=\"#\" id=\"AssetsPrevp\" rel=\"1\" class=\"disabled prevbtn\">\n" +
                    "                                        <img width=\"12\" height=\"12\" align=\"middle\" style=\"margin-left: -1px; margin-right: 5px;\" src=\"");
            
            #line 357 "~/Assets/Echo/EchoAssets.aspx"
                                                                                                                                                            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("css\\images\\back_enabled.png\">&nbsp;Previous</a>\n" +
                    "                                    <span>- </span>\n" +
                    "                                    <span style=\"margin-left: 5px; margin-right: 5px;\" id=\"AssetsCurpage\">1</span>\n" +
                    "                                    <span>- </span>\n" +
                    "                                    <a href=\"#\" id=\"AssetsNextp\" rel=\"2\" class=\"nextbtn\">Next&nbsp;<img width=\"12\" height=\"12\" align=\"middle\" style=\"margin-right: -1px; margin-left: 5px;\" src=\"");
            
            #line 360 "~/Assets/Echo/EchoAssets.aspx"
                                                                       @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Closes the Next link and the pager cell, then writes the page-size select. Its
            // values are the only page sizes the client can send.
            @__w.Write("css\\images\\forward_enabled.png\"></a>\n" +
                    "                                </div>\n" +
                    "                            </td>\n" +
                    "\n" +
                    "                            <td style=\"vertical-align: top; text-align: right\">\n" +
                    "                                <span>Display: </span>\n" +
                    "                                <select style=\"margin-top: -6px; margin-right: 20px; padding-bottom: 1px;\" id=\"AssetsPagesize\" class=\"stylish\">\n" +
                    "                                    <option value=\"100\">100</option>\n" +
                    "                                    <option value=\"500\">500</option>\n" +
                    "                                    <option value=\"1000\">1000</option>\n" +
                    "                                </select>\n" +
                    "                            </td>\n" +
                    "                        ");
            
            #line 374 "~/Assets/Echo/EchoAssets.aspx"
                        }
            
            #line default
            #line hidden
            @__w.Write("\n" +
                    "                    </tr>\n" +
                    "                </table>\n" +
                    "            </div>\n" +
                    "        \n" +
                    "        <div class=\"content\" style=\"margin-bottom: 10px; margin-top: 29px;\">\n" +
                    "            ");
            
            #line 380 "~/Assets/Echo/EchoAssets.aspx"
             // Without licensed features, the page executes FeatureError.aspx inside the current
             // request. It passes the integer value of SectionEnum.Echo as the feature query
             // parameter.
             if (!License.HasAccessToFeatures()) { 
            
            #line default
            #line hidden
            @__w.Write("\n                <div style=\"margin-left: 10px;\">\n                    ");
            
            #line 382 "~/Assets/Echo/EchoAssets.aspx"
                Server.Execute(LS.General.PathPrefix() + "FeatureError.aspx?feature=" + ((int)SectionEnum.Echo).ToString());
            
            #line default
            #line hidden
            @__w.Write(" \n                </div> \n            ");
            
            #line 384 "~/Assets/Echo/EchoAssets.aspx"
            }
            
            #line default
            #line hidden
            @__w.Write("\n\n            <div id=\"assetsdiv\">");
            
            #line 386 "~/Assets/Echo/EchoAssets.aspx"
                            // Runs whether or not the license allows features. The first listing
                            // executes Assets.aspx sorted by column 3 ascending, followed by the
                            // current query string. If QueryString is null, the ?. yields null,
                            // which concatenates as empty, leaving a trailing &.
                            Server.Execute(LS.General.PathPrefix() + "Assets/Echo/Assets.aspx?sort=3&order=asc&" + Request.QueryString?.ToString());
            
            #line default
            #line hidden
            @__w.Write("</div>\n        </div> \n    </div>\n");
        }
        
        /// <summary>
        /// Sets the page directives and registers the two content templates. It must run before the
        /// master page is applied, which is why FrameworkInitialize calls it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(@ASP.assets_echo_echoassets_aspx @__ctrl) {
            
            #line 1 "~/Assets/Echo/EchoAssets.aspx"
            @__ctrl.Title = "";
            
            #line default
            #line hidden
            
            #line 1 "~/Assets/Echo/EchoAssets.aspx"
            // The relative name resolves against the page's folder, giving
            // ~/Assets/Echo/Echo.master, the master listed among the file dependencies.
            @__ctrl.MasterPageFile = "Echo.master";
            
            #line default
            #line hidden
            
            #line 1 "~/Assets/Echo/EchoAssets.aspx"
            // Disables view state for this page, so nothing is round-tripped in a hidden field.
            // All list state lives in the client-side data attributes instead.
            @__ctrl.EnableViewState = false;
            
            #line default
            #line hidden
            // Culture is initialized before the templates are registered, so formatting during
            // rendering uses the request's culture.
            this.@InitializeCulture();
            // The keys HeadContent and MainContent must match ContentPlaceHolder IDs in the
            // master. A template whose key has no matching placeholder is not rendered.
            @__ctrl.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(@__BuildControlContent1));
            @__ctrl.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(@__BuildControlContent2));
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
        }
        
        /// <summary>
        /// Order matters here. The base initializer runs first, then the control tree is built, and
        /// then the shared file dependencies are added to the response. ValidateInput comes last:
        /// it turns on request validation, so request collections such as the query string read
        /// later during rendering are checked when accessed.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.assets_echo_echoassets_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant used as this page type's hash code. It does not depend on the
        /// instance.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 62855775;
        }
        /// <summary>
        /// Forwards to the base handler, which runs the whole lifecycle in order:
        /// FrameworkInitialize, Page_Load, then rendering of the two content templates.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
