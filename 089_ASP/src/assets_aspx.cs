/*
 * Renders the all-assets list page as two blocks of markup that a master page places into its
 * HeadContent and MainContent areas. The head block holds the stylesheet and script links, a large
 * inline script and a style sheet; the main block holds the navigation menus, paging controls,
 * info banners and two side-by-side tables with their filter rows. FrameworkInitialize builds the
 * control tree, which registers two template builders; each builder only attaches a render
 * delegate, so the markup is written straight to the HtmlTextWriter at render time. The
 * constructor fills a static dependency list once, and FrameworkInitialize attaches it to every
 * instance. Values from ViewModel, the current user and the edit query parameter decide which
 * script branches, columns and menu entries are written, while the rows themselves are fetched
 * later by the script from AssetActions.aspx one page at a time and written into both tables by
 * matching row position.
 */
namespace ASP {
    
    
    /// <summary>
    /// Extends the Assets base class, which is where the ViewModel read throughout rendering comes
    /// from, and implements IHttpHandler so the runtime can hand requests to it directly;
    /// ProcessRequest at the end just passes them on to the page lifecycle.
    /// </summary>
    public class assets_aspx : global::Assets, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so one value is shared by every instance in the application domain: it stays
        /// false until the first constructor has stored the dependency list, and from then on later
        /// constructors skip that work.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds whatever GetWrappedFileDependencies returned for the four paths listed in the
        /// constructor; it is kept as an opaque object and handed back unchanged to
        /// AddWrappedFileDependencies in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public assets_aspx() {
            string[] dependencies;
            // Records that this class serves ~/Assets.aspx; the same path is also the first
            // dependency listed below.
            this.AppRelativeVirtualPath = "~/Assets.aspx";
            if ((ASP.assets_aspx.@__initialized == false)) {
                // Four entries: the page markup, the master page, and the code files behind each;
                // registered as file dependencies of the page, so a change to any of them marks it
                // as out of date.
                dependencies = new string[4];
                dependencies[0] = "~/Assets.aspx";
                dependencies[1] = "~/main.master";
                dependencies[2] = "~/main.master.cs";
                dependencies[3] = "~/Assets.aspx.cs";
                ASP.assets_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set only after __fileDependencies has been assigned, so an instance that finds
                // the flag true also finds the list in place.
                ASP.assets_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Builder for the HeadContent template, registered in __BuildControlTree. It adds no child
        /// controls; instead it makes the container render through __RenderContent1, so the whole
        /// head block is written as text at render time.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            System.Web.UI.Control @__parser = @__ctrl;
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent1));
        }
        
        /// <summary>
        /// Writes the head block in order: page title, one stylesheet and two script links, then
        /// one inline script holding globals, a document-ready handler and helper functions, then a
        /// style block. The C# if statements and loops between the writes only choose which script
        /// or CSS text is emitted; all the logic they produce runs later in the browser.
        /// </summary>
        private void @__RenderContent1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Resource URLs are built as PathPrefix() output, then a relative path, then a query
            // string holding the text from GetWebversion(false); a different version text
            // therefore yields a different URL, and browsers do not reuse a copy cached under the
            // old one.
            @__w.Write("\n<title> Ralvorix | All Assets</title>\n<link rel=\"stylesheet\" type=\"text/css\" href" +
                    "=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("css/Navigation.css.aspx?");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            // The stylesheet query also gets "dark" appended when the current user has dark mode
            // on, giving each theme its own URL; with a version text of "7", for example, the link
            // becomes css/Navigation.css.aspx?7dark, or ?7 without dark mode.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.User.Current().DarkMode ? "dark" : ""));
            @__w.Write("\" />\n<script src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("js/JSON2.js?");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            // Unlike the two links above, this script path carries no PathPrefix and so resolves
            // relative to the page's own URL.
            @__w.Write("\" type=\"text/javascript\" language=\"javascript\"></script>\n<script src=\"js/jquery.mas" +
                    "kedinput-1.3.min.js?");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            // Script globals follow: ipregex and macregex are used by sendAssetData to check
            // edited IP and MAC values, filterid names the mirrored filter input that giveFocus
            // refocuses after a refresh, colwidths stores the widest width seen per column of the
            // second table, shiftpressed drives range selection, and window.proceed is the flag
            // that later allows or blocks rescans.
            @__w.Write("\" type=\"text/javascript\"></script>\n<script type=\"text/javascript\">\n    var fakeScroll " +
                    "= 0;\n    ipregex = /^\\b(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?).(25[0-5]|2[0-4][0-9]|[" +
                    "01]?[0-9][0-9]?).(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?).(25[0-5]|2[0-4][0-9]|[01]?[0" +
                    "-9][0-9]?)\\b$/ ;\n    var macregex = /^([0-9a-fA-F]{2}[:-]){5}([0-9a-fA-F]{2})$/;\n    var" +
                    " filterid = \'\';\n    var colwidths = new Array();\n    var shiftpressed = false;\n    wind" +
                    "ow.proceed = 1;\n    var cdrScanningInProgress = \'");
            // Each server flag is written as the string '1' or '0' inside quotes, so the script
            // compares against strings; window.ScanningIssues starts from the server value but is
            // replaced by the value each getReport response returns.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.ViewModel.CdrScanningInProgress ? "1" : "0"));
            @__w.Write("\';\n    var showAddCredentialsBanner = \'");
            // showAddCredentialsBanner is set back to '0' by the banner's close handler; the
            // server only writes the banner markup and schedules the internet-access check when
            // ViewModel.ShowAddCredentialsBanner is true.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.ViewModel.ShowAddCredentialsBanner ? "1" : "0"));
            @__w.Write("\';\n    window.ScanningIssues = \'");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(this.ViewModel.ScanningIssues ? "1" : "0"));
            // The ready handler starts by zeroing colwidths for indexes 0 to 56 and emptying every
            // .filtercol input, so the first fetch is sent with blank filters.
            @__w.Write("\';\n    var checkCdrScanningInProgressTimeout;\n    var checkCdrHasInternetAccessTim" +
                    "eout;\n\n    $(document).ready(function() {\n        \n        for(var i = 0; i < 57; i++)" +
                    " {\n            colwidths[i] = 0;   \n        }\n\n        $(\'.filtercol\').val(\'\');\n\n   " +
                    "     ");
            // When the license does not allow scanning the number of licensed assets, the emitted
            // script sets window.proceed to 0 at once; the rescan branch of the .assetaction
            // handler then shows the license-limit message instead of asking for confirmation.
            if ((this.ViewModel.License.IsAssetScanningAllowed(this.ViewModel.LicensedAssets) == false)) {
                @__w.Write("\n            window.proceed = 0;\n        ");
            }
            // Holding Shift turns off text selection and sets shiftpressed until Shift (keycode
            // 16) is released; Ctrl with keypad plus or minus (107, 109) is cancelled. Paging
            // resets to page 1, sort column 1 ascending, and getReport makes the first request.
            // #checkall marks rows in both tables but ticks only visible checkboxes, and a .chkrem
            // change mirrors selectedrow onto the second-table row at the same position. A
            // shift-click on a .selectrow cell walks upward: for index() 5 the loop starts at
            // nth-child(5), the row just above, clicking rows until one is already in the target
            // state.
            @__w.Write("\n        \n        $(\"body\").keydown(function(e) {\n            if(e.shiftKey) {\n   " +
                    "             shiftpressed = true;\n                $(\"body\").css(\'user-select\', \'none" +
                    "\');\n            }\n            if((e.which == 107 || e.which == 109) && e.ctrlKey) {\n    " +
                    "            e.preventDefault();\n                return false;\n            }\n            " +
                    "else return true;\n        });\n        $(\"body\").keyup(function(e) {\n            if (e.w" +
                    "hich == 16) {\n                shiftpressed = false;\n                $(\"body\").css(\'user" +
                    "-select\', \'\');\n            }\n        });\n\n        window.currentpage = 1;\n        win" +
                    "dow.sort = 1;\n        window.sortdir = \"asc\";\n        window.realtotal = undefined;" +
                    "\n        getReport();\n\n        $(document).on(\"change\", \"#checkall\", function(event)" +
                    " {\n            if (this.checked) {\n                $(\'#reptable tbody tr\').addClass(\'s" +
                    "electedrow\');\n                $(\'#reptable2 tbody tr\').addClass(\'selectedrow\');\n      " +
                    "          $(\"#reptable tbody tr:visible input.chkrem\").prop(\"checked\", true);\n         " +
                    "   }\n            else {\n                $(\'#reptable tbody tr\').removeClass(\'selected" +
                    "row\');\n                $(\'#reptable2 tbody tr\').removeClass(\'selectedrow\');\n          " +
                    "      $(\"#reptable tbody tr:visible input.chkrem\").prop(\"checked\", false);\n            }\n" +
                    "        });\n\n        $(document).on(\'change, click\', \'.chkrem\', function() {\n           " +
                    " if($(this).prop(\'checked\')) {\n                $(\'#reptable2 tbody tr:nth-child(\' + (par" +
                    "seInt($(this).parent().parent().index())  + 1) + \')\').addClass(\'selectedrow\');\n         " +
                    "       $(this).parent().parent().addClass(\'selectedrow\');\n            }\n            else" +
                    " {\n                $(\'#reptable2 tbody tr:nth-child(\' + (parseInt($(this).parent().parent" +
                    "().index())  + 1) + \')\').removeClass(\'selectedrow\');\n                $(this).parent()" +
                    ".parent().removeClass(\'selectedrow\');\n            }\n        });\n\n        $(document)." +
                    "on(\'click\', \'.selectrow\', function() {\n            var check = !$(this).parent().find(" +
                    "\'input\').prop(\'checked\');\n            $(this).parent().find(\'input\').trigger(\'click\');" +
                    "\n            if(shiftpressed) {\n                var index = $(this).parent().index();\n " +
                    "               for(var i = index; i > -1; i--) {\n                    if(check) {\n        " +
                    "                if ($(\'#appendbody tr:nth-child(\' + i + \')\').find(\'input\').prop(\'checke" +
                    "d\')) return false;\n                        else $(\'#appendbody tr:nth-child(\' + i + \')\')" +
                    ".find(\'input\').trigger(\'click\');\n                    }\n                    else {\n   " +
                    "                     if (!$(\'#appendbody tr:nth-child(\' + i + \')\').find(\'input\').prop(\'" +
                    "checked\')) return false;\n                        else $(\'#appendbody tr:nth-child(\' + i " +
                    "+ \')\').find(\'input\').trigger(\'click\');\n                    }\n                }\n        " +
                    "    }\n        });\n            \n        $(document).on(\'click\', \'#qrcodes\', function(e)" +
                    " {\n            e.preventDefault();\n            \n            var counter = 0;\n            var" +
                    " tmprow = new Array();\n            $(\"#reptable tbody tr:visible input.chkrem:checked\")." +
                    "each(function (key) {\n                tmprow.push(this.value);\n                counter++" +
                    ";\n            });\n            if (counter == 0) {\n                CustomAlert(\"No Assets se" +
                    "lected.\", \"\", \"warning\");\n                return false;\n            }\n            else {" +
                    "\n                StandardDialog(this.href, \"Generate QR codes (PDF) - \" + counter + \" asset" +
                    "\" + (counter > 1 ? \"s\" : \"\"), function (data) {\n                    var dat = JSON." +
                    "parse(data);\n                    if(dat.Error) {\n                        CustomAlert(dat.E" +
                    "msg, \'Error\', \'error\');\n                    }\n                    else {\n              " +
                    "      window.location.href = \'");
            // The PDF dialog callback gets a JSON array whose positions 0 to 7 become the type,
            // orientation, document, color, papertype, url, textalign and titleposition parameters
            // of QRCodes.aspx, in that order; a reply with Error set shows Emsg instead of
            // navigating.
            @__w.Write(LS.General.PathPrefix());
            // #qrcodes and #qrcode share one pattern: collect the values of visible checked
            // .chkrem boxes, warn and stop when there are none, otherwise open StandardDialog with
            // the link's href, the list of ids, and a title whose noun turns plural past one
            // asset, so 1 gives "1 asset" and 3 gives "3 assets".
            @__w.Write("QRCodes.aspx?type=\' + dat[0] + \'&orientation=\' + dat[1] + \'&document=\' + dat[2] +\n   " +
                    "                                         \'&color=\' + dat[3] + \'&papertype=\' + dat[4]" +
                    " + \'&url=\' + dat[5] + \'&textalign=\' + dat[6] + \'&titleposition=\' + dat[7];\n          " +
                    "          }\n                }, \"Ok\", tmprow);\n            }\n        });\n\n        $(do" +
                    "cument).on(\'click\', \'#qrcode\', function (e) {\n                e.preventDefault();\n\n " +
                    "               var counter = 0;\n                var tmprow = new Array();\n              " +
                    "  $(\"#reptable tbody tr:visible input.chkrem:checked\").each(function (key) {\n          " +
                    "          tmprow.push(this.value);\n                    counter++;\n                });\n" +
                    "                if (counter == 0) {\n                    CustomAlert(\"No Assets selected." +
                    "\", \"\", \"warning\");\n                    return false;\n                }\n               " +
                    " else {\n                    StandardDialog(this.href, \"Generate QR codes (JPG) - \" + cou" +
                    "nter + \" asset\" + (counter > 1 ? \"s\" : \"\"), function (data) {\n                        v" +
                    "ar dat = JSON.parse(data);\n                        if(dat.Error) {\n                     " +
                    "       CustomAlert(dat.Emsg, \'Error\', \'error\');\n                        }\n            " +
                    "            else {\n                            window.location.href = \'");
            // The JPG variant redirects with single=1 and only four dialog values, positions 0 to
            // 3, sent as type, color, size and showname.
            @__w.Write(LS.General.PathPrefix());
            // Typing in a filter of either table resets to page 1 and restarts a 1500 ms timer in
            // window.timeout, so a burst of keystrokes yields one request 1.5 s after the last
            // key. Next and Previous change currentpage unless Next is disabled or the page is
            // already 1. A header click flips direction: a column showing sorting_desc becomes
            // ascending, any other descending; sort key '0', the ping column, is ordered locally
            // by sortping, all others by a new request. The fixed copies #newhead and #newhead2
            // forward clicks and keystrokes to the matching cell of the real header.
            @__w.Write("QRCodes.aspx?single=1&type=\' + dat[0] + \'&color=\' + dat[1] + \'&size=\' + dat[2] + \'&sh" +
                    "owname=\' + dat[3];\n                        }\n                    }, \"Ok\", tmprow);\n  " +
                    "              }\n            });\n        \n        $(document).on(\"keyup\",\"#reptable .r" +
                    "eportsearchfield\", function(event) {\n             window.currentpage = 1;\n           //" +
                    "Abort timeout FN\n            clearTimeout(window.timeout);\n            //do Timeout FN" +
                    " \n            var from = this;\n            window.timeout = setTimeout(function () { " +
                    "  getReport(); }, 1500);\n        });\n        $(document).on(\"keyup\", \"#reptable2 .repor" +
                    "tsearchfield\", function(event) {\n             window.currentpage = 1;\n           //Abor" +
                    "t timeout FN\n            clearTimeout(window.timeout);\n            //do Timeout FN \n  " +
                    "          var from = this;\n            window.timeout = setTimeout(function () {   get" +
                    "Report(); }, 1500);\n        });\n        \n        $(\"#pagesize\").on(\"change\", functio" +
                    "n(event) {\n            window.currentpage = 1;\n            getReport();\n        });\n\n  " +
                    "      $(\"#nextp\").on(\"click\", function(event) {\n            event.preventDefault();" +
                    "\n            \n            if($(\"#nextp\").hasClass(\"disabled\")) return;\n            wind" +
                    "ow.currentpage++;\n            getReport();\n        });\n        $(\"#prevp\").on(\"click" +
                    "\", function(event) {\n            event.preventDefault();\n            if(window.current" +
                    "page == 1) return;\n            window.currentpage--;\n            getReport();\n        });" +
                    "\n        $(document).on(\"click\",\"#reptablehead tr:nth-child(1) th:not(.noSort)\", funct" +
                    "ion(event) {\n            event.preventDefault();\n            var th = $(this);\n          " +
                    "  window.currentpage = 1;\n            window.sort = th.attr(\"data-sort\");\n            var" +
                    " desc = false;\n            if(th.hasClass(\"sorting_desc\")) {\n                desc = tr" +
                    "ue;\n            }\n            $(\"#reptablehead th\").removeClass(\"sorting_desc\");\n      " +
                    "      $(\"#reptablehead th\").removeClass(\"sorting_asc\");\n            $(\"#reptablehead2" +
                    " th\").removeClass(\"sorting_desc\");\n            $(\"#reptablehead2 th\").removeClass(\"sorti" +
                    "ng_asc\");\n            \n            if(desc) {\n                th.addClass(\"sorting_asc" +
                    "\");\n                window.sortdir = \"asc\";\n            }\n            else{ \n         " +
                    "       th.addClass(\"sorting_desc\");\n                 window.sortdir = \"desc\";\n       " +
                    "     }\n            if (window.sort != \'0\') { getReport(); }\n            else { sortpin" +
                    "g(desc && !$(\'#pinglink\').hasClass(\"disabled\")) };\n        });\n        $(document).o" +
                    "n(\"click\", \"#reptablehead2 tr:first-child th\", function(event) {\n            event.pre" +
                    "ventDefault();\n            var th = $(this);\n            window.currentpage = 1;\n       " +
                    "     window.sort = th.attr(\"data-sort\");\n            var desc = false;\n            if(t" +
                    "h.hasClass(\"sorting_desc\")) {\n                desc = true;\n            }\n            $(" +
                    "\"#reptablehead th\").removeClass(\"sorting_desc\");\n            $(\"#reptablehead th\").rem" +
                    "oveClass(\"sorting_asc\");\n            $(\"#reptablehead2 th\").removeClass(\"sorting_desc\"" +
                    ");\n            $(\"#reptablehead2 th\").removeClass(\"sorting_asc\");\n            \n       " +
                    "     if(desc) {\n                th.addClass(\"sorting_asc\");\n                window.sortd" +
                    "ir = \"asc\";\n            }\n            else{ \n                th.addClass(\"sorting_desc" +
                    "\");\n                 window.sortdir = \"desc\";\n            }\n            getReport();\n   " +
                    "     });\n        \n        //NEWHEAD\n        $(document).on(\"click\",\'#newhead tr:first-" +
                    "child th\', function (event) {\n            var newhead = $(\'#newhead\');\n            var " +
                    "colnr = $(\'th\', newhead).index(this);\n            var th = $(this);\n            if (!th." +
                    "hasClass(\"noSort\")) {\n                var desc = false;\n                if (th.hasClass(" +
                    "\"sorting_desc\")) {\n                    desc = true;\n                }\n                $(\"#" +
                    "newhead th\").removeClass(\"sorting_desc\");\n                $(\"#newhead th\").removeCla" +
                    "ss(\"sorting_asc\");\n                if (desc) {\n                    th.addClass(\"sortin" +
                    "g_asc\");\n                }\n                else {\n                    th.addClass(\"sort" +
                    "ing_desc\");\n                }\n                $(\"#reptable thead tr:first-child th:nth-ch" +
                    "ild(\" + (colnr + 1) + \")\").trigger(\"click\");\n            }\n        });\n        $(docu" +
                    "ment).on(\"keyup\", \"#newhead .reportsearchfield\",function(event) {\n            window.focu" +
                    "ss = this.id;\n            $(\"#reptable #\" + this.id).val(this.value);\n            filt" +
                    "erid = $(this).attr(\'id\');\n            $(\"#reptable .reportsearchfield\").trigger(\"keyu" +
                    "p\");//trigger keyup\n        });\n        //NEWHEAD 2\n        $(document).on(\'click\',\'#" +
                    "newhead2 tr th\', function (event) {\n            var newhead = $(\'#newhead2\');\n           " +
                    " var colnr = $(\'th\', newhead).index(this);\n            $(\"#reptable2 thead tr:first-chil" +
                    "d th:nth-child(\" + (colnr + 1) + \")\").trigger(\"click\");\n        });\n        $(document" +
                    ").on(\"keyup\",\"#newhead2 .reportsearchfield\", function(event) {\n            if(event.key" +
                    "Code != 37 && event.keyCode != 39) {\n                window.focuss = this.id;\n            " +
                    "    $(\"#reptable2 #\" + this.id).val(this.value); \n                filterid = $(this).a" +
                    "ttr(\'id\');\n                $(\"#reptable2 .reportsearchfield\").trigger(\"keyup\");//trig" +
                    "ger keyup\n            }\n        });\n        $(document).on(\'change\',\'#newhead2 select" +
                    "\', function (event) {\n            $(\"#reptable2 #\" + this.id + \' option\').removeAttr(" +
                    "\'selected\');\n            $(\"#reptable2 #\" + this.id).val(this.value); \n            getR" +
                    "eport();\n        });\n    \n\n        $(\".assetaction\").on(\"click\", function (event) {\n  " +
                    "              \n            event.preventDefault();\n\n            var action = $(this).da" +
                    "ta(\'action\');\n            var tmprow = new Object();\n            var counter = 0;\n     " +
                    "       var href = this.href;\n            var hasAzureRgSelected = false;\n               " +
                    " var hasAwsContainerSelected = false;\n            \n            $(\"#reptable tbody tr:vis" +
                    "ible input.chkrem:checked\").each(function (key) {\n                tmprow[parseInt(this." +
                    "value)] = this.name;         \n                counter++;\n\n                if ($(this)." +
                    "data(\'type\') === \"Azure Resource Group\") {\n                    hasAzureRgSelected = tr" +
                    "ue;\n                }\n                else if ($(this).data(\'type\') === \"AWS EC2 VPC\"\n " +
                    "                   || $(this).data(\'type\') === \"AWS EC2 Classic\") {\n                    h" +
                    "asAwsContainerSelected = true;\n                }\n            });\n                \n        " +
                    "    if (counter == 0) {\n                CustomAlert(\"No Assets selected.\", \"\", \"warnin" +
                    "g\");\n                return false;\n            }\n            \n            if (action ==" +
                    " \'delete\' || action == \'rescan\' || action == \'Wake On Lan\') {\n                if(action =" +
                    "= \'rescan\' && window.proceed != 1){\n                    event.preventDefault();\n       " +
                    "             CustomAlert(\"<div style=\'display:block;float:right;\'>This installation\'s" +
                    " licensed asset limit has been reached. Your Ralvorix license is limited to ");
            // By this point the .assetaction handler has gathered the checked visible rows into
            // tmprow, an object keyed by asset id with the asset name as value, counted them, and
            // noted whether any row is typed Azure Resource Group, AWS EC2 VPC or AWS EC2 Classic.
            // License.Assets is written into the text of the limit alert shown for rescans while
            // window.proceed is not 1.
            @__w.Write(this.ViewModel.License.Assets);
            // Delete and Wake On Lan always go on to a confirmation, rescan only when
            // window.proceed is 1; the question reads, for example, "Are you sure you want to
            // delete 3 Asset(s) ?". For any action other than rescan, a warning line is appended
            // for each container type seen, stating that removing the container also removes the
            // machines under it.
            @__w.Write(" assets.<br>To resume scanning assets, please upgrade your license.<br>You can request" +
                    " an upgrade via <a href=\\\'https://www.ralvorix.com/pricing\'>this page</a> or contact" +
                    " our sales team directly via <a href=\'https://www.ralvorix.com/contact-sales/\' targe" +
                    "t = \'_blank\' >sales</a><br>We advise you to select \'\'I want to add assets or helpdesk" +
                    " agents to my license\'\' in the \'\'How can we help you today\'\' section.</div>\", \'Licen" +
                    "sed asset limit reached\', \'\');\n                }\n\n                if (action != \'rescan" +
                    "\' || window.proceed === 1) {\n                    var message = \'Are you sure you want to " +
                    "\' + action + \' \' + counter + \' Asset(s) ?\';\n\n                    if (action != \'resc" +
                    "an\') {\n                        if (hasAzureRgSelected) {\n                            mess" +
                    "age += \'</br><img width=\"16\" height=\"16\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/warning.gif\"/> Deleting an Azure Resource Group results in the removal of all as" +
                    "sociated VM\\\'s.\';\n                        }\n                        if (hasAwsContainerS" +
                    "elected) {\n                            message += \'</br><img width=\"16\" height=\"16\" src" +
                    "=\"");
            @__w.Write(LS.General.PathPrefix());
            // After confirmation the selection is posted as AssetIDS, a JSON object of id to name.
            // For a delete, matching second-table rows are removed by position, offset by how many
            // were removed already: with checked rows at positions 3 and 6 the loop removes
            // nth-child(3), then nth-child(6 - 1) = 5, since the first removal moved later rows up
            // one. Totals then drop by the number deleted and the range text is rebuilt; with page
            // 2, size 250 and 480 left, lastpage 500 is capped to 480 and the text reads
            // (251-480/480).
            @__w.Write("images/warning.gif\"/> Deleting an AWS EC2 VPC results in the removal of all associated" +
                    " instances.\';\n                        }\n                    }\n\n                    Cust" +
                    "omConfirmdialog(message, function(dat)\n                    {\n                        if(" +
                    "dat) {\n                            ShowLoading();\n                            $.post(href, " +
                    "{ \"AssetIDS\": JSON.stringify(tmprow) }, function(data) {\n                               " +
                    " //completed\n                                var text = counter + \" Asset(s) are added to " +
                    "the queue.\";\n                                if (action === \"delete\") {\n                 " +
                    "                   var deleted = 0;\n                                    $(\"#reptable tbod" +
                    "y tr:visible input.chkrem:checked\").each(function(e) {\n                                 " +
                    "       var index = $(this).parent().parent().index() + 1;\n                              " +
                    "          $(\"#appendbody2 tr:nth-child(\" + (index - deleted) + \")\").remove();\n          " +
                    "                              deleted++;\n                                    });\n          " +
                    "                          $(\"#reptable tbody tr:visible input.chkrem:checked\").closest" +
                    "(\"tr\").remove();\n                                    //adjust totals - All Assets (30)" +
                    "\n                                    window.realtotal -= deleted;\n                       " +
                    "             window.total-= deleted;\n\n                                    var lastpage =" +
                    " $(\"#pagesize\").val() * window.currentpage;\n                                    if (las" +
                    "tpage > window.total) lastpage = window.total;\n                                    if (w" +
                    "indow.total <= $(\"#pagesize\").val()) $(\"#totalassets\").text(\"(\" + window.total + \")\");" +
                    "\n                                    else $(\"#totalassets\").text(\"(\" + (((window.currentpa" +
                    "ge - 1) * $(\"#pagesize\").val()) + 1) + \"-\" + lastpage + \"/\" + window.total + \")\");\n      " +
                    "                              //disable next page \n                                    if (" +
                    "window.currentpage * $(\"#pagesize\").val() >= total) $(\"#nextp\").addClass(\"disabled\");" +
                    "\n                                    else $(\"#nextp\").removeClass(\"disabled\");\n\n          " +
                    "                          //Show deletion message\n                                    if ");
            // When a container was among the deleted rows, ReturnValues.vmsDeleted from the
            // response is added to counter, so the message also counts the removed child machines:
            // 2 selected plus 5 children reports 7 Asset(s) removed. For a delete the message
            // switches to the removed wording; other actions keep the text saying the assets were
            // queued.
            @__w.Write("(hasAzureRgSelected || hasAwsContainerSelected) {\n                                   " +
                    " var vmsDeleted = JSON.parse(data).ReturnValues[\"vmsDeleted\"];\n                         " +
                    "           counter += vmsDeleted;\n                                    }\n                 " +
                    "                   text = counter + \" Asset(s) are removed from the database.\";\n\n        " +
                    "                            $.get(\'");
            // After a delete the script asks AssetActions.aspx whether the installation is still
            // above its asset limit and sets window.proceed to 0 when the reply carries Error, 1
            // otherwise, so the rescan gate follows the new asset count without a page reload.
            @__w.Write(LS.General.PathPrefix());
            // If the current page now starts past the end, it steps back one and refetches: page 3
            // with 250 per page and 500 assets left gives (3 - 1) * 250 = 500 >= 500, so page 2 is
            // loaded. Any other delete refetches the same page; rescans and Wake On Lan only
            // rebuild the fixed header and hide the loader. A failed post hides the loader and
            // shows the response text. Actions other than these three refuse more than 999
            // selected assets and otherwise open their own dialog with tmprow.
            @__w.Write("AssetActions.aspx?action=aboveassetlimit\', function (data) {\n                        " +
                    "                data = JSON.parse(data);\n                                        if(dat" +
                    "a.Error) window.proceed = 0;\n                                        else window.proceed =" +
                    " 1;\n                                    });\n                                }\n           " +
                    "                     CreateHead();\n\n                                if (window.currentp" +
                    "age != 1 && ((window.currentpage - 1) * $(\"#pagesize\").val()) >= window.total) {\n      " +
                    "                              window.currentpage--;\n                                    g" +
                    "etReport();\n                                }\n                                else if(acti" +
                    "on === \"delete\") {\n                                    getReport();\n                    " +
                    "            } else {\n                                    CreateHead();\n                    " +
                    "                HideLoading();\n                                }\n                           " +
                    "     CustomAlert(text, \"\", \"info\");\n                    }).fail(function(data) {\n      " +
                    "                   HideLoading();\n                         CustomAlert(data.responseTex" +
                    "t, \"Error\", \"error\");\n                            });\n                        }\n        " +
                    "                else return false;\n                    });\n                }\n          " +
                    "  }\n            else {\n                if(counter > 999) {\n                    CustomAl" +
                    "ert(\'Too many assets selected.\', \'Alert\', \'alert\');\n                }\n               " +
                    " else {\n                    if (action == \"addtogroup\") {\n                        Stand" +
                    "ardDialog(href, \"Add \" + counter + \" asset(s) to group\", function (data) {\n            " +
                    "                CustomAlert(counter + \" Asset(s) have been added to the group(s).\", \"" +
                    "\", \"info\");\n                        }, \"AddToGroup\", tmprow);\n                    }" +
                    "\n                    else if(action == \"assetfieldschange\") {\n                        Sta" +
                    "ndardDialog(href, \"Change asset field(s) - \" + counter + \" asset(s)\", function (data) {" +
                    "\n                            var dat = JSON.parse(data);\n                          " +
                    "  if(dat.Error) {\n                                CustomAlert(dat.Emsg, \"Error\", \"e" +
                    "rror\");\n                            }\n                            else {\n            " +
                    "                    ");
            // This server-side test picks one of two bodies for the mass-edit callback, so the
            // emitted script holds only the branch for the current mode; edit mode means the query
            // value is exactly "1", and any other value or none counts as view mode.
            if (((this.Request["edit"] != null) 
                        && (this.Request["edit"] == "1"))) {
                // In edit mode the table is simply reloaded; getReport shows the text passed to it
                // as an info alert once the new rows are in.
                @__w.Write("\n                                    getReport(\"Edit fields completed.\");\n     " +
                        "                            ");
            }
            else {
                // In view mode the script first decides whether patching visible cells is enough.
                // A full reload is chosen when more than 30 assets were changed, more than 5
                // fields came back in AddedRows, or any field is State or AssetName; 12 assets
                // with Model and Domain changed are patched in place. Each AddedRows entry carries
                // the field name at [0] and the new value at [1]. The column is found through the
                // header cell with id col plus the field name, and each checked row's cell at the
                // same row position in the second table.
                @__w.Write("\n                                    var statechange = false;\n                   " +
                        "                 if(counter > 30 || dat.AddedRows.length > 5) {\n                     " +
                        "                   statechange = true;\n                                    }\n      " +
                        "                              else {\n                                        for(var" +
                        " i = 0; i < dat.AddedRows.length; i++) {\n                                            " +
                        "if(dat.AddedRows[i][0] == \'State\' || dat.AddedRows[i][0] == \'AssetName\') {\n            " +
                        "                                    statechange = true;\n                              " +
                        "                      break;\n                                            }\n        " +
                        "                                }\n                                    }\n             " +
                        "                       if(!statechange) {\n                                        for(" +
                        "var i = 0; i < dat.AddedRows.length; i++) {\n                                         " +
                        "   var index = $(\'#reptable2 thead th#col\' + dat.AddedRows[i][0]).index() + 1;\n         " +
                        "                               var assettypechange = -1;\n                             " +
                        "               $(\'.chkrem:checked\').each(function() {\n                                " +
                        "                var td = $(\'#reptable2 tbody tr:nth-child(\' + (parseInt($(this).paren" +
                        "t().parent().index()) + 1) + \') td:nth-child(\' + index + \')\');\n                        " +
                        "                        switch(dat.AddedRows[i][0]) {\n                               " +
                        "                         case \'Domain\':\n                                            " +
                        "        td.find(\'a\').html(dat.AddedRows[i][1]);\n                                    " +
                        "                td.find(\'a\').attr(\'href\', \'");
            // Domain, Model and Manufacturer cells hold links to filtered reports, so both the
            // link text and its href are rebuilt from the new value, with spaces turned into %20.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Report/report.aspx?det=Web50getdomain&title=Computers%20in%20\' + dat.AddedRows[i][1].repla" +
                        "ce(/ /g, \'%20\') +\'&@domain=\' + dat.AddedRows[i][1].replace(/ /g, \'%20\'));\n        " +
                        "                                                break;\n                               " +
                        "                         case \'Model\':\n                                              " +
                        "  td.find(\'a\').html(dat.AddedRows[i][1]);\n                                          " +
                        "          td.find(\'a\').attr(\'href\', \'");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Report/report.aspx?det=web50findbymodel&@model=\' + dat.AddedRows[i][1].replace(/ /g, " +
                        "\'%20\') + \'&title=Model%20\' + dat.AddedRows[i][1].replace(/ /g, \'%20\'));\n            " +
                        "                                                    break;\n                           " +
                        "                             case \'Manufacturer\':\n                                   " +
                        "                     td.find(\'a\').html(dat.AddedRows[i][1]);\n                        " +
                        "                            td.find(\'a\').attr(\'href\', \'");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Report/report.aspx?det=Web50findallbyvendor&@vendor=\' + dat.AddedRows[i][1].replace(/" +
                        " /g, \'%20\') + \'&title=Computer%20vendor%20\' + dat.AddedRows[i][1].replace(/ /g, \'%20\'));" +
                        "\n                                                        break;\n                       " +
                        "                                 case \'AssetType\':\n                                  " +
                        "                      $(\'#reptable2 tbody tr:nth-child(\' + (parseInt($(this).parent" +
                        "().parent().index())  + 1) + \') td:nth-child(1)\').html(\'<a href=\"");
            // For AssetType the first cell gets a new link built from the type id at [1] and its
            // display name at [2], and the entry's index is remembered so the row icons can be
            // swapped once the loop ends.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Report/report.aspx?det=Web50getdevicebytype&title=All%20\' + dat.AddedRows[i][2] + \'%20" +
                        "assets%20&@devicetype=\' + dat.AddedRows[i][1] + \'\">\' + dat.AddedRows[i][2] + \'</a>\');" +
                        "\n                                                        assettypechange = i;\n        " +
                        "                                                break;\n                               " +
                        "                         default:\n                                                    " +
                        "var divv = td.find(\'div\');\n                                                     if(div" +
                        "v.length > 0) divv.html(dat.AddedRows[i][1]); \n                                        " +
                        "                else td.html(dat.AddedRows[i][1]); \n                                    " +
                        "                    }  \n                                                td.find(\'sp" +
                        "an\').html(dat.AddedRows[i][1]);\n                                            });\n    " +
                        "                                        \n                                            i" +
                        "f(assettypechange != -1) {\n                                                $(\'.chkr" +
                        "em:checked\').parent().next().find(\'img\').attr(\'src\', \'");
            // The icon sits in the cell after the checkbox cell of the first table; its file name
            // comes from [3] of the remembered AssetType entry.
            @__w.Write(LS.General.PathPrefix());
            // Default fields write into an inner div when there is one, otherwise into the cell.
            // After patching, colwidths is refreshed from the first row: a cell wider than its
            // recorded width raises the record, a narrower one gets the record as min-width, so
            // with a record of 95 a cell now 60 wide keeps 95px and columns never shrink between
            // refreshes. The fixed header is then rebuilt to the new widths.
            @__w.Write("images/\' + dat.AddedRows[assettypechange][3]);\n                                     " +
                        "       }   \n                                        }\n                             " +
                        "           $(\'#reptable2 tbody tr:first-child td\').each(function() {\n                " +
                        "                            if($(this).width() > colwidths[$(this).index()]) colwidth" +
                        "s[$(this).index()] = $(this).width();\n                                             " +
                        "   else $(this).css(\'min-width\', colwidths[$(this).index()] + \'px\');\n               " +
                        "                     });\n                    \n                                        Cr" +
                        "eateHead();\n                                        CustomAlert(\"Edit fields comple" +
                        "ted.\", \"Info\", \"info\");\n                                    }\n                       " +
                        "             else getReport(\"Edit fields completed.\");\n                            ");
            }
            // The dialog callback returns true. Add relation first scans the checked rows and
            // throws out of the jQuery each loop at the first row whose data-type is Location; the
            // catch turns that into an error alert and founderror keeps the dialog closed. Clicks
            // inside #fieldEditor or on .editCustom cells stop propagation so the document click
            // handler, which resets the field editor, does not fire; the datepicker's previous and
            // next arrows are excluded by class name so paging months keeps the editor open.
            @__w.Write("\n\n                                return true;\n                            }\n         " +
                    "               }, \"ChangeField(s)\", tmprow);\n                    }\n                  " +
                    "  else if(action == \"addrelation\") {\n                        var founderror = false;\n  " +
                    "                      try {\n                            $(\'#reptable tbody tr:visible" +
                    " input.chkrem:checked\').each(function() {\n                                if ($(this).dat" +
                    "a(\'type\') == \'Location\') {\n                                    founderror = true;\n  " +
                    "                                  throw \"err\";\n                                }\n        " +
                    "                    });\n                        }\n                        catch(mm) {\n " +
                    "                           CustomAlert(\"Locations can\'t have relations.\", \"\", \"error\");" +
                    "\n                        }\n                        if(!founderror) {\n                     " +
                    "       StandardDialog(this.href, \"Add relation - \" + counter + \" asset(s)\", function (" +
                    "data) {\n                            if(data != \'ok\') {\n                                CustomA" +
                    "lert(data, \"\", \"error\"); \n                            }\n                            else " +
                    "{\n                                CustomAlert(\"Relations have been added.\", \"\", \"info\");" +
                    "\n                            }\n                        }, \"AddRelation(s)\", tmprow);\n   " +
                    "                     }\n                    } \n                } \n            }    \n        " +
                    "});\n\n        $(\'#fieldEditor\').click(function(e) {\n            e.stopPropagation();" +
                    "\n        });\n        $(document).on(\'click\', \'.editCustom\', function(e) {\n            e.s" +
                    "topPropagation();\n        });\n        $(document).click(function(e) {\n            if (e.ta" +
                    "rget.className !== \"ui-icon ui-icon-circle-triangle-w\" && e.target.className !== \"ui-ico" +
                    "n ui-icon-circle-triangle-e\") {\n                resetFieldEditor();\n            }\n       " +
                    " });\n        \n        // events for add relations\n        $(document).on(\'click\', \'#sele" +
                    "ctAssetForRelation\', function (e) {\n            e.preventDefault(); \n            Standard" +
                    "AppendDialog(\'");
            // The asset picker dialog returns AddedRows[0] with the id at [0], the name at [1] and
            // the icon file at [2]; these fill the selection label with an icon and a popup link
            // to the asset.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("AssetActions.aspx?action=selectasset&append=1&type=relation\', \"Select asset\", functio" +
                    "n (data) {\n                var dat = JSON.parse(data);\n                if (dat.Error) {\n" +
                    "                    CustomAlert(dat.Emsg, \"Error\", \"error\");\n                }\n        " +
                    "        else {\n                    $(\'#selectedForRelation\').html(\'<img width=\"10\" heig" +
                    "ht=\"10\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/\' + dat.AddedRows[0][2] + \'\" alt=\"\"/>\' + \'&nbsp;<a style=\"color: #003399;\"" +
                    " class=\"popup\" rel=\"\' + dat.AddedRows[0][0] + \'\" href=\"");
            @__w.Write(LS.General.PathPrefix());
            // Once a target is chosen, the two rows after the label's row are removed, the hidden
            // #assetOrUser is set to 1 for an asset and #assetOrUserData to its id, and the
            // dialog's first button is enabled.
            @__w.Write("asset.aspx?assetID=\' + dat.AddedRows[0][0] + \'\">\' + dat.AddedRows[0][1] + \'</a>\');\n    " +
                    "                $(\'#selectedForRelation\').parent().next().next().remove();\n           " +
                    "         $(\'#selectedForRelation\').parent().next().remove();\n                    $(\'#a" +
                    "ssetOrUser\').val(1);\n                    $(\'#assetOrUserData\').val(dat.AddedRows[0][0]);" +
                    "\n                    $(\'#frmAddRelation\').parent().parent().find(\'.ui-dialog-buttonse" +
                    "t button:first-child\').button(\'enable\');\n                }\n            },\'900px\');\n  " +
                    "      });\n        $(document).on(\'click\', \'#selectUserForRelation\', function (e) {\n   " +
                    "         e.preventDefault();\n            StandardAppendDialog(\'");
            @__w.Write(LS.General.PathPrefix());
            // The user picker returns an array whose first element is a relation type code; it is
            // stored in #assetUserRelationType and decides how the remaining elements are read.
            @__w.Write("AssetActions.aspx?action=selectuser&append=1&relations=1\', \"Select user\", function (" +
                    "data) {\n                var dat = JSON.parse(data);\n                $(\'#assetUserRelatio" +
                    "nType\').val(dat[0]);\n                switch (dat[0]) {\n                    case \'");
            // Each case label is the integer value of a RelationType member written between
            // quotes, and switch compares strictly, so a case matches only when dat[0] arrives as
            // a string holding that number.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(((int)(LS.Enums.RelationType.User))));
            // User relations store dat[1] and dat[3] joined by '|||', show dat[2] as link text,
            // and link to user.aspx with dat[1] as username and dat[3] as domain.
            @__w.Write("\':\n                        $(\'#assetOrUserData\').val(dat[1] + \'|||\' + dat[3]);\n    " +
                    "                    $(\'#selectedForRelation\').html(\'<div class=\"relationSelectionLi" +
                    "nk\"><img width=\"10\" height=\"10\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/users.png\" alt=\"\"/>\' +\n                            \'&nbsp;<a style=\"color" +
                    ": light-dark(var(--global-blue-60), var(--global-cyan-40));\" href=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("user.aspx?username=\' + encodeURIComponent(dat[1]) + \'&amp;userdomain=\' + encodeURICo" +
                    "mponent(dat[3]) + \'\">\' + htmlEncode(dat[2]) + \'<\\/a><\\/div>\');\n                 " +
                    "       break;\n                    case \'");
            // OU relations use dat[1] alone as value, link text and report parameter.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(((int)(LS.Enums.RelationType.OU))));
            @__w.Write("\':\n                        $(\'#assetOrUserData\').val(dat[1]);\n                   " +
                    "     $(\'#selectedForRelation\').html(\'<div class=\"relationSelectionLink\"><img width=\"1" +
                    "0\" height=\"10\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/ou.gif\" alt=\"\"/>\' +\n                            \'&nbsp;<a href=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Report/report.aspx?det=web50findusersbyOU&title=\' + encodeURIComponent(dat[1]) + \'&@" +
                    "OU=\' + encodeURIComponent(dat[1]) + \'\" title=\"\' + htmlEncode(dat[1]) + \'\">\' + htmlEncode" +
                    "(dat[1]) + \'<\\/a><\\/div>\');\n                        break;\n                    c" +
                    "ase \'");
            // AD group relations store the id at dat[1] and show the name at dat[2].
            @__w.Write(System.Web.HttpUtility.HtmlEncode(((int)(LS.Enums.RelationType.AdGroup))));
            @__w.Write("\':\n                        $(\'#assetOrUserData\').val(dat[1]);\n                   " +
                    "     $(\'#selectedForRelation\').html(\'<div class=\"relationSelectionLink\"><img width=\"1" +
                    "0\" height=\"10\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/adgroup.png\" alt=\"\"/>\' +\n                            \'&nbsp;<a href=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Report/report.aspx?det=web50usersbyadgroup&title=\' + encodeURIComponent(dat[2]) + \'&@" +
                    "id=\' + encodeURIComponent(dat[1]) + \'\" title=\"\' + htmlEncode(dat[2]) + \'\">\' + htmlEncode" +
                    "(dat[2]) + \'<\\/a><\\/div>\');\n                        break;\n                    c" +
                    "ase \'");
            // AD user relations join dat[2] and dat[1] with '|||', the reverse order of the User
            // case, and show domain\name cut to 20 characters plus '...' when longer than 22, so a
            // 25-character name shows as 23 characters.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(((int)(LS.Enums.RelationType.AdUser))));
            @__w.Write("\':\n                        $(\'#assetOrUserData\').val(dat[2] + \'|||\' + dat[1]);\n   " +
                    "                     var fullName = dat[1] + \'\\\\\' + dat[2];\n                        $(\'#" +
                    "selectedForRelation\').html(\'<div class=\"relationSelectionLink\"><img width=\"10\" height" +
                    "=\"10\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/user.png\" alt=\"\"/>\' +\n                            \'&nbsp;<a style=\"white-sp" +
                    "ace: normal; color: light-dark(var(--global-blue-60), var(--global-cyan-40));\" href=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("user.aspx?username=\' + encodeURIComponent(dat[2]) + \'&amp;userdomain=\' + encodeURICom" +
                    "ponent(dat[1]) + \'\">\' + htmlEncode(fullName.length > 22 ? fullName.substr(0, 20) + \'...\' " +
                    ": fullName) + \'<\\/a><\\/div>\');\n                        break;\n                   " +
                    " case \'");
            // Azure user relations keep the UPN at dat[1] as both value and link parameter and
            // show dat[2].
            @__w.Write(System.Web.HttpUtility.HtmlEncode(((int)(LS.Enums.RelationType.AzureUser))));
            @__w.Write("\':\n                        $(\'#assetOrUserData\').val(dat[1]);\n                   " +
                    "     $(\'#selectedForRelation\').html(\'<div class=\"relationSelectionLink\"><img width=\"1" +
                    "0\" height=\"10\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/azureAd16.png\" alt=\"\"/>\' +\n                            \'&nbsp;<a style=\"whi" +
                    "te-space: normal; color: light-dark(var(--global-blue-60), var(--global-cyan-40));\" href" +
                    "=\"");
            @__w.Write(LS.General.PathPrefix());
            // Every user-type choice ends the same way: the two rows after the label are removed,
            // #assetOrUser becomes 2 and the dialog's first button is enabled.
            @__w.Write("user.aspx?upn=\' + encodeURIComponent(dat[1]) + \'\">\' + htmlEncode(dat[2]) + \'<\\/a><\\" +
                    "/div>\');\n                        break;\n                }\n                $(\'#selected" +
                    "ForRelation\').parent().next().next().remove();\n                $(\'#selectedForRelation" +
                    "\').parent().next().remove();\n                $(\'#assetOrUser\').val(2);\n                $(" +
                    "\'#frmAddRelation\').parent().parent().find(\'.ui-dialog-buttonset button:first-child\').b" +
                    "utton(\'enable\');\n            });\n        });\n        $(document).on(\'click\', \'#selectMo" +
                    "stLoggedOn\', function(e) {\n            e.preventDefault();\n            $(\'#selectedForRe" +
                    "lation\').html(\'<img width=\"10\" height=\"10\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            // Top console user needs no picker; it is stored as the sentinels '-1' and '-1|||-1'
            // instead of a real target.
            @__w.Write("images/usersm.png\" alt=\"\"/>\' +\n                \'&nbsp;<span>Top Console User</span>\');" +
                    "\n            $(\'#selectedForRelation\').parent().next().next().remove();\n            $(" +
                    "\'#selectedForRelation\').parent().next().remove();\n            $(\'#assetOrUser\').val(\'" +
                    "-1\');\n            $(\'#assetOrUserData\').val(\'-1|||-1\');\n            $(\'#frmAddRelation" +
                    "\').parent().parent().find(\'.ui-dialog-buttonset button:first-child\').button(\'enable\');\n" +
                    "        });\n\n        $(document).on(\'click\', \'.popup\', function(ee) { ee.stopPropagati" +
                    "on(); });\n        \n        ");
            // The mass edit info dialog opens on load only in edit mode and when the view model
            // asks for it.
            if ((((this.Request["edit"] != null) 
                        && (this.Request["edit"] == "1")) 
                        && this.ViewModel.ShowMassEditInfo)) {
                @__w.Write("\n            StandardDialog(\'");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("AssetActions.aspx?action=masseditinfo\', \"Mass edit info\", function (data) {});\n   " +
                        "     ");
            }
            // The scanning-in-progress check first runs 30 seconds after load and then reschedules
            // itself; the internet check below runs almost at once, after 1 ms, and only when the
            // credentials banner was rendered.
            @__w.Write("\n\n        checkCdrScanningInProgressTimeout = setTimeout(function () {\n            ch" +
                    "eckCdrScanningInProgress();\n        }, 30000);\n        ");
            if (this.ViewModel.ShowAddCredentialsBanner) {
                @__w.Write("\n            checkCdrHasInternetAccessTimeout = setTimeout(function () {\n        " +
                        "        checkCdrHasInternetAccess();\n            }, 1);\n        ");
            }
            // sortping orders rows by ping result without a request. With rev true it reverses the
            // current rows of both tables. Otherwise each first-table row is paired with its
            // original index and ranked by its first icon: ok.png ranks 1, nok.png 2, anything
            // else 3. Icons [nok, ok, none] thus sort to original indexes [1, 0, 2], and the
            // second table's rows are appended in that same index order so both tables stay
            // aligned row for row.
            @__w.Write("\n        topBannersFix();\n\n        $(window).trigger(\'resize\');\n    });\n\n    function" +
                    " sortping(rev) {\n        var tr = $(\"#reptable tbody tr\");\n        var tr2 = $(\"#reptab" +
                    "le2 tbody tr\");\n        $(\"#reptable tbody tr\").remove();\n        $(\"#reptable2 tbody t" +
                    "r\").remove();\n        if (rev) {\n            //if reverse\n            $.fn.reverse = [" +
                    "].reverse;\n            $(\"#reptable2\").append(tr2.reverse());\n            $(\"#reptable" +
                    "\").append(tr.reverse());\n\n        } else {\n            var toSort = tr.get();\n         " +
                    "   var toSort2 = tr2.get();\n            for (var i = 0; i < toSort.length; i++) {\n       " +
                    "         toSort[i] = [toSort[i], i];\n            }\n            var sortedTr = toSort.sor" +
                    "t(function (a, b) {\n                switch ($(a[0]).children().first().children().first" +
                    "().attr(\"src\")) {\n                    case \"");
            // The compared src values include PathPrefix because PingAsset sets icon src with the
            // same prefix; the test is an exact string match.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/nok.png\":\n                        a = 2;\n                        break;\n      " +
                    "              case \"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/ok.png\":\n                        a = 1;\n                        break;\n       " +
                    "             default:\n                        a = 3;\n                        break;\n     " +
                    "               }\n                    switch ($(b[0]).children().first().children().fir" +
                    "st().attr(\"src\")) {\n                    case \"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/nok.png\":\n                        b = 2;  \n                        break;\n     " +
                    "               case \"");
            @__w.Write(LS.General.PathPrefix());
            // getReport shows the loader, scrolls to the top, disables Previous on page 1 and
            // saves the fake scrollbar offset for placeFakeScroll to restore. It clears both table
            // bodies and any ping column, aborts ping requests still held in window.xhr and makes
            // the ping link usable again, turns off jQuery ajax caching, and requests
            // AssetActions.aspx with the parameters from getAssetSearchParameters.
            @__w.Write("images/ok.png\":\n                        b = 1;\n                        break;\n      " +
                    "              default:\n                        b = 3;\n                        break;\n    " +
                    "            }\n                return parseInt(a) - parseInt(b);\n            });\n       " +
                    "     var sortedTr2 = [];\n            for (var j = 0; j < sortedTr.length; j++) {\n        " +
                    "        sortedTr2.push(toSort2[sortedTr[j][1]]);\n                sortedTr[j] = sortedTr[" +
                    "j][0];\n            }\n            $(\"#reptable\").append(sortedTr);\n            $(\"#rep" +
                    "table2\").append(sortedTr2);\n        }\n    }\n\n\n    function getReport(info) {\n        S" +
                    "howLoading();\n        $(window).scrollTop(0);\n        if (window.currentpage == 1) $(\"#" +
                    "prevp\").addClass(\"disabled\");\n        else $(\"#prevp\").removeClass(\"disabled\");\n\n        fak" +
                    "eScroll = $(\'#fakeScrollBar\').scrollLeft();\n\n        //Get url\n        var url = \"AssetA" +
                    "ctions.aspx?action=getallassets\";\n        url += getAssetSearchParameters();\n\n        //c" +
                    "lear tables\n        $(\"#appendbody tr\").remove();\n        $(\"#appendbody2 tr\").remove()" +
                    ";\n        $(\'.colpingth\').remove();\n        $(\'.colping\').remove();\n        \n        //cl" +
                    "ear all ajax requests and reset ping\n        if(window.xhr != undefined) {\n            $(" +
                    "window.xhr).each(function() {\n                this.abort();\n            });\n            win" +
                    "dow.xhr = undefined;\n            $(\'#pinglink\').attr(\"href\", \"javascript:pingassets()\");\n  " +
                    "          $(\'#pinglink\').removeClass(\"disabled\");\n        }\n\n        $.ajaxSetup(({ cac" +
                    "he: false }));\n        $.getJSON(url, function (data) {\n            if (!data.Error) {\n" +
                    "\n                var row = \"\";\n                var appendbody = $(\"#appendbody\");\n  " +
                    "              var appendbody2 = $(\"#appendbody2\");\n                var buffer = \"\";\n     " +
                    "           var buffer2 = \"\";\n                var counter = 0;\n                var editing" +
                    " = \'");
            // The editing flag is a C# bool written through HtmlEncode, so the script receives the
            // text True or False, and the row builder compares it with 'False'. It is True only in
            // edit mode for a user holding ModifyAsset.
            @__w.Write(System.Web.HttpUtility.HtmlEncode((((this.Request["edit"] != null) 
                        && ((this.Request["edit"].ToString() == "1") 
                        && LS.User.Current().IsInRole(LS.Enums.Permission.ModifyAsset))))));
            // Each response row is an array of strings read by position: [0] asset id, [1] icon
            // file, [2] name, [3] type name, [12] state name, [31] name for the checkbox, [64]
            // scan-issue flag. A state other than "Active" adds the lgr class and a flag other
            // than "0" adds scanIssueRow; the scan-issue cell is hidden while
            // window.ScanningIssues is not '1'.
            @__w.Write("\';\n\n                window.ScanningIssues = data.ReturnValues.ScanningIssues;\n        " +
                    "        if (window.ScanningIssues === \'1\') {\n                    $(\'.colscanningissue" +
                    "s\').show();\n                    AdjustLastcolumn();\n                }\n\n                $.e" +
                    "ach(data.AddedRows, function (key, val) {\n                    counter++;\n               " +
                    "     // first table\n                    //<TR>\n                    row = \"<tr id=\\\"\" + v" +
                    "al[0] + \"\\\" class=\\\"\";\n                    if (val[12] != \"Active\") row += \" lgr\";\n   " +
                    "                 if (val[64] !== \"0\") row += \" scanIssueRow\";\n                    row +" +
                    "= \"\\\" >\";\n                    //<TD>\n                    row += \"<td><input data-t" +
                    "ype=\\\"\" + val[3] + \"\\\" class=\\\"chkrem\\\" type=\\\"checkbox\\\" value=\\\"\" + val[0] + \"\\\" n" +
                    "ame=\\\"\" + val[31] + \"\\\"/></td>\";\n                    if (val[64] !== \"0\") {\n         " +
                    "               row += \"<td class=\'popup\' rel=\'sci||\" + val[0] + \"\' \" + (window.Scanning" +
                    "Issues !== \'1\' ? \"style=\'display: none;\'\" : \"\") + \"><img src=\'");
            @__w.Write(LS.General.PathPrefix());
            // The checkbox keeps the type name in data-type, which the action handlers read, and
            // the asset id as value, which every selection handler collects.
            @__w.Write("images/warning-orange16.png\' width=\'12\' height=\'12\' alt=\'\'/></td>\";\n             " +
                    "       }\n                    else {\n                        row += \"<td \" + (window.S" +
                    "canningIssues !== \'1\' ? \"style=\'display: none;\'\" : \"\") + \">&nbsp;</td>\";\n             " +
                    "       }\n                    row += \"<td class=\\\"selectrow\\\"><img src=\\\"");
            @__w.Write(LS.General.PathPrefix());
            // The second table only gets a row when the array has more than 15 entries; that row
            // carries the same id and lgr class as the first, keeping the two tables aligned.
            @__w.Write("images/\" + val[1] + \"\\\" width=\\\"12\\\" height=\\\"12\\\" alt=\\\"\\\"/></td>\";\n           " +
                    "         row += \"<td class=\\\"selectrow\\\"><a rel=\\\"\" + val[0] + \"\\\" class=\\\"popup\\\" hr" +
                    "ef=\\\"asset.aspx?AssetID=\" + val[0] + \"\\\">\" + val[2] + \"</a></td>\";\n\n                  " +
                    "  //<TR>\n                    row += \"</tr>\";\n                    buffer += row;\n\n       " +
                    "             // 2nd table\n                    var j = 0;\n                    if (val.len" +
                    "gth > 15) {\n                        //<TR>\n                        row = \"<tr id=\\\"\" + " +
                    "val[0] + \"\\\" class=\\\"\";\n                        if (val[12] != \"Active\") row += \" lgr\";");
            @__w.Write("\n                        row += \"\\\" >\";\n                        //<TD>\n            " +
                    "            \n                        if (editing == \'False\') {\n                       " +
                    "     \n                            row += \"<td><a href=\\\"");
            @__w.Write(LS.General.PathPrefix());
            // In view mode type, domain, OS, model and vendor become report links. Cell values are
            // treated as HTML text: they are shown unchanged, but passed through htmlDecode before
            // fixedEncodeURIComponent when placed in a query string.
            @__w.Write("Report/report.aspx?det=Web50getdevicebytype&title=All%20\" + val[3] +" +
                    " \"%20assets%20&@devicetype=\" + val[57] + \"\\\">\" + val[3] + \"</a></td>\";\n              " +
                    "              row += \"<td><a href=\\\"");
            @__w.Write(LS.General.PathPrefix());
            // The Last User cell links to the user only when both user name [68] and domain [69]
            // are non-empty; the link text is [70] and the popup rel has the form u||domain||user.
            @__w.Write("Report/report.aspx?det=Web50getdomain&amp;title=Computers%20in%20\" + fixedEncodeURICom" +
                    "ponent(htmlDecode(val[4])) + \"&amp;@domain=\" + fixedEncodeURIComponent(htmlDecode(val[4]" +
                    ")) + \"\\\"> \" + val[4] + \"</a></td>\";\n                            \n                       " +
                    "     if(val[68] != \'\' && val[69] != \'\') {\n                                row += \"<td><" +
                    "a href=\\\"user.aspx?username=\" + fixedEncodeURIComponent(htmlDecode(val[68])) + \"&amp;u" +
                    "serdomain=\" + fixedEncodeURIComponent(htmlDecode(val[69])) + \"\\\" class=\\\"popup\\\" rel=\\\"" +
                    "u||\" + fixedEncodeURIComponent(htmlDecode(val[69])) + \"||\" + fixedEncodeURIComponent(ht" +
                    "mlDecode(val[68])) + \"\\\" style=\\\"color: light-dark(var(--global-blue-60), var(--global-" +
                    "cyan-40));\\\">\";\n                                row += val[70] + \'</a></td>\';\n            " +
                    "                }\n                            else row += \'<td>&nbsp;</td>\';\n\n          " +
                    "                  if (val[1] == \"notscanned.png\" || val[62] == \"notscanned.png\") {\n    " +
                    "                            row += \"<td><span>Not scanned</span>&nbsp;</td>\";\n             " +
                    "               }\n                            else if (val[57] === \'");
            // An asset counts as not scanned when its icon [1] or [62] is notscanned.png;
            // otherwise the type code in [57] picks which OS report the link targets, using the
            // fixed values written into these comparisons.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(200));
            @__w.Write("\') {\n                                row += \"<td><a href=\\\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Report/report.aspx?det=Web50FindAndroidOsName&amp;title=Os%20name%20report%20for%20\" +" +
                    " fixedEncodeURIComponent(htmlDecode(val[5])) + \"&amp;@osname=\" + fixedEncodeURICompone" +
                    "nt(htmlDecode(val[5])) + \"\\\"> \" + val[5] + \"</a></td>\";\n                            }\n  " +
                    "                          else if (val[57] === \'");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(68));
            @__w.Write("\' || val[57] === \'");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(204));
            @__w.Write("\' || val[57] === \'");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(206));
            @__w.Write("\') {\n                                row += \"<td><a href=\\\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Report/report.aspx?det=Web50FindIosName&amp;title=Os%20name%20report%20for%20\" + fixe" +
                    "dEncodeURIComponent(htmlDecode(val[5])) + \"&amp;@osname=\" + fixedEncodeURIComponent(htmlD" +
                    "ecode(val[5])) + \"\\\"> \" + val[5] + \"</a></td>\";\n                            }\n             " +
                    "               else {\n                                row += \"<td><a href=\\\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Report/report.aspx?det=Web50getdevicebyos&amp;title=\" + fixedEncodeURIComponent(html" +
                    "Decode(val[5])) + \"%20assets&amp;@os=\" + fixedEncodeURIComponent(htmlDecode(val[5])) + \"\\" +
                    "\"> \" + val[5] + \"</a></td>\";\n                            }\n                            \n  " +
                    "                          if (val[12] == \"Active\") row += \" <td><a href=\\\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Report/report.aspx?det=web50findbymodel&amp;@model=\" + fixedEncodeURIComponent(htmlD" +
                    "ecode(val[6])) + \"&amp;title=Model%20\" + val[6] + \"\\\">\" + val[6] + \"</a>&nbsp;</td>\";\n " +
                    "                           else row += \"<td>\" + val[6] + \"</td>\";\n                       " +
                    "     \n                            if (val[12] == \"Active\") row += \" <td><a href=\\\"");
            @__w.Write(LS.General.PathPrefix());
            // In edit mode each editable cell gets the id editField plus the row counter plus "ea"
            // plus a running column number j, so the third row's first editable cell is
            // editField3ea0 and the next editField3ea1. editCustom compares these ids to know
            // which cell the editor belongs to, so each must be unique. The type cell stays plain
            // when the type is Windows, and last user stays plain.
            @__w.Write("Report/report.aspx?det=Web50findallbyvendor&amp;@vendor=\" + fixedEncodeURIComponent(h" +
                    "tmlDecode(val[7])) + \"&amp;title=Computer%20vendor%20\" + val[7] + \"\\\">\" + val[7] + \"</a" +
                    ">&nbsp;</td>\";\n                            else row += \"<td>\" + val[7] + \"&nbsp;</td>\";\n" +
                    "\n                        }\n                        else {\n                            if(val[" +
                    "3] == \'Windows\') row += \"<td>\" + val[3] + \"</td>\";\n                            else row" +
                    " += \"<td id=\\\"editField\" + counter + \"ea\" + j++ + \"\\\" class=\'editCustom fieldpositio" +
                    "ning\'>\" + val[3] + \"</td>\";\n\n                            row += \"<td id=\\\"editField\"" +
                    " + counter + \"ea\" + j++ + \"\\\" class=\'editCustom fieldpositioning\'>\" + val[4] + \"</td>\";" +
                    "\n                            row += \"<td>\" + val[70] + \"</td>\";\n\n                       " +
                    "     if (val[1] == \"notscanned.png\" || val[60] == \"notscanned.png\") row += \"<td><span>N" +
                    "ot scanned</span>&nbsp;</td>\";\n                            else row += \"<td>\" + val[5] " +
                    "+ \"</td>\";\n                            \n                            row += \"<td id=\\\"" +
                    "editField\" + counter + \"ea\" + j++ + \"\\\" class=\'editCustom fieldpositioning\'>\" + val[6]" +
                    " + \"</td>\";\n                            row += \"<td id=\\\"editField\" + counter + \"ea\" + " +
                    "j++ + \"\\\" class=\'editCustom fieldpositioning\'>\" + val[7] + \"</td>\";\n                   " +
                    "     }\n\n                        row += \"<td id=\\\"editField\" + counter + \"ea\" + j++ + " +
                    "\"\\\" class=\'editCustom fieldpositioning\'>\" + val[8] + \"</td>\";  \n                       " +
                    " \n                        if(editing == \'False\') row += \"<td><a href=\\\"");
            @__w.Write(LS.General.PathPrefix());
            // IP location links only in view mode; the MAC cell is editable unless [57] is "-1";
            // in edit mode the state cell wraps its text in a div, which editCustom and
            // sendAssetData write into instead of the cell; [16] keeps its full text in the title
            // while the visible text is clipped at 450px; [17] to [30], fourteen cells, and [67]
            // are all editable.
            @__w.Write("Report/report.aspx?det=web50get1IPlocation&amp;@iplocation=\" +fixedEncodeURIComponent(" +
                    "htmlDecode(val[9])) + \"&amp;title=Assets in IP Location \" + fixedEncodeURIComponent(htmlD" +
                    "ecode(val[9])) + \"\\\" > \" + val[9] + \"</a>&nbsp;</td>\";\n                        else row " +
                    "+= \"<td>\" + val[9] + \"</td>\";\n                        \n                        if(val[57]" +
                    " == \"-1\") row += \"<td>\" + val[10] + \"</td>\";\n                        else row += \"<td i" +
                    "d=\\\"editField\" + counter + \"ea\" + j++ + \"\\\" class=\'editCustom fieldpositioning\'>\" + val" +
                    "[10] + \"</td>\";\n                        \n                        row += \"<td>\" + val[1" +
                    "1] + \"</td>\";\n                        if(editing == \'False\') row += \"<td><a href=\\\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Report/report.aspx?det=Web50getdevicebystate&amp;title=All%20\" +fixedEncodeURIComponent" +
                    "(htmlDecode(val[12])) + \"%20assets&amp;@state=\" + val[60] + \"\\\" > \" + val[12] + \"</a>&nb" +
                    "sp;</td>\";\n                        else row += \"<td id=\\\"editField\" + counter + \"ea\" + " +
                    "j++ + \"\\\" class=\'editCustom fieldpositioning\'><div>\" + val[12] + \"</div></td>\";\n       " +
                    "                 row += \"<td>\" + val[13] + \"</td>\";\n                        row += \"" +
                    "<td>\" + val[14] + \"</td>\";\n                        row += \"<td>\" + val[15] + \"</td>\";\n  " +
                    "                      row += \"<td id=\\\"editField\" + counter + \"ea\" + j++ + \"\\\" class=\'" +
                    "editCustom fieldpositioning\' title=\'\" +  val[16] + \"\'>\" + \'<div style=\"max-width: 450px" +
                    "; overflow: ellipsis; text-overflow: ellipsis; overflow: hidden;\">\' + val[16] + \'</div><" +
                    "/td>\';\n                        \n                        for(var x = 17; x < 31; x++) " +
                    "{\n                            row += \"<td id=\\\"editField\" + counter + \"ea\" + j++ + \"\\\"" +
                    " class=\'editCustom fieldpositioning\'>\" + val[x] + \"</td>\";\n                        }\n   " +
                    "                     \n                        row += \"<td id=\\\"editField\" + counter +" +
                    " \"ea\" + j++ + \"\\\" class=\'editCustom fieldpositioning\'>\" + val[67] + \"</td>\";\n          " +
                    "              \n                        // custom fields\n                        ");
            // This C# loop runs 20 times and writes 20 separate script statements with the index
            // baked in, so custom field i lands in a cell with id editField{counter}ee{i} reading
            // val[32 + i]; i = 3 emits val[32 + 3 ]. The "ee" prefix keeps these ids apart from
            // the "ea" ids above.
            for (int i = 0; (i < 20); i = (i + 1)) {
                @__w.Write("\n                            row += \"<td id=\\\"editField\" + counter + \"ee" +
                        "\" + ");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(i));
                @__w.Write(" + \"\\\" class=\'editCustom fieldpositioning\' maxlength=\'255\'>\" + val[32 + ");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(i));
                @__w.Write(" ] + \"</td>\";  \n                        ");
            }
            // When ContainsSccmScans is set, [71] is written plainly, and [73] and [72] are split
            // on '|' into parallel lists of server asset ids and names, written as comma-separated
            // popup links; the id at position k pairs with the name at position k.
            if (this.ViewModel.ContainsSccmScans) {
                @__w.Write("\n                            row += \"<td >\" + val[71] + \"</td><td>\";\n      " +
                        "                      var sccmServerAssetIds = val[73].split(\'|\');\n               " +
                        "             var sccmServerNames = val[72].split(\'|\');\n                            fo" +
                        "r (var sccmCnt = 0; sccmCnt < sccmServerAssetIds.length; sccmCnt++) {\n              " +
                        "                  if (sccmCnt > 0) row += \", \";\n                                row " +
                        "+= \"<a rel=\\\"\" + sccmServerAssetIds[sccmCnt] + \"\\\"  class=\\\"popup\\\" href=\\\"asset.aspx" +
                        "?AssetID=\" + sccmServerAssetIds[sccmCnt] + \"\\\">\" + sccmServerNames[sccmCnt] + \"</a>\";" +
                        "\n                            }\n                            row += \"</td>\";\n    " +
                        "                    ");
            }
            @__w.Write("\n                        row += \"<td id=\\\"editField\" + counter + \"ea\" + j++ + \"" +
                    "\\\" class=\'editCustom fieldpositioning ");
            // lastCustom marks the rightmost editable cell; editCustom shifts the editor left when
            // that cell, or the one before it, is narrow. This cell gets the class only when
            // Scanservers has no rows.
            @__w.Write((this.ViewModel.Scanservers.Rows.Count > 0) ? "" : "lastCustom");
            @__w.Write("\'>\" + val[65] + \"</td>\";\n                        ");
            // The scanserver cell exists only with more than one scanserver, matching the header
            // and filter written under the same condition; in view mode it links to the scanserver
            // report except for type OT, and in edit mode it is editable and marked lastCustom.
            if ((this.ViewModel.Scanservers.Rows.Count > 1)) {
                @__w.Write("\n                        if (editing == \'False\') {\n                           " +
                        " if (val[3] == \'OT\') {   // Disable link to report for OT devices\n                   " +
                        "             row += \"<td>\" + val[66] + \"</td>\";\n                            } el" +
                        "se {\n                                row += \"<td><a href=\\\"");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("Report/report.aspx?det=web50serverassets&title=Assets linked to Scanserver \" + val[" +
                        "66] + \"&@scanserver=\" + val[66] + \"\\\">\" + val[66] + \"</a></td>\";\n                 " +
                        "           }\n                        } else {\n                            row += \"<td" +
                        " id=\\\"editField\" + counter + \"ea\" + j++ + \"\\\" class=\'editCustom fieldpositioning" +
                        " lastCustom\'>\" + val[66] + \"</td>\";\n                        }\n                     " +
                        "   ");
            }
            // Every second-table row ends with an empty cell under the header's width:100% column.
            // Rows are collected in strings and written with one html() call per table. When
            // nothing came back, the second table gets a row of 52 empty cells and the first a
            // message row linking back to the unfiltered page.
            @__w.Write("\n\n                        row += \"<td></td>\";\n                        \n           " +
                    "             //<TR>\n                        row += \"</tr>\";\n                        buf" +
                    "fer2 += row;\n                    }\n                });\n                \n               " +
                    " appendbody.html(buffer); //buffer -> perfomance++\n                if (buffer2 != \"\") a" +
                    "ppendbody2.html(buffer2); //buffer -> perfomance++\n                else {\n               " +
                    "     var colsToAdd = \'\';\n                    for (let i = 0; i < 52; i++) colsToAdd += " +
                    "\'<td></td>\';\n                    appendbody2.html(\'<tr>\' + colsToAdd + \'</tr>\');\n     " +
                    "               appendbody.html(\'<tr class=\"rred\"><td></td><td></td><td></td><td>Nothing " +
                    "to display, click <a href=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Assets.aspx");
            // The remove-filters link keeps edit=1 when the page is in edit mode.
            @__w.Write(System.Web.HttpUtility.HtmlEncode((this.Request["edit"] == "1" ? "?edit=1" : "")));
            @__w.Write("\">here</a> to remove filters.</td></tr>\');\n                }\n\n                ");
            // Click-to-edit is bound only in edit mode for a user holding ModifyAsset, the same
            // test the style block uses for the editCustom cursor, so only styled cells react.
            if ((((this.Request["edit"] != null) 
                        && (this.Request["edit"] == "1")) 
                        && LS.User.Current().IsInRole(LS.Enums.Permission.ModifyAsset))) {
                @__w.Write("\n                    $(\'.editCustom\').click(editCustom);\n                    $" +
                        "(\'.editCustom\').attr(\'title\', \'Click to edit\');\n                ");
            }
            // On success each header column except the first keeps its current width as min-width.
            // data.Emsg carries the total count: window.realtotal takes it only while undefined,
            // window.total on every load. With page 2, size 250 and 600 assets the range reads
            // (251-500/600) and the page label 2/3, from ceil(600 / 250). Next is disabled once
            // page times size reaches the total. On failure Emsg goes into an error alert. Either
            // way colwidths is refreshed, the fixed header rebuilt, focus returned to the mirrored
            // filter last used, and the info text shown.
            @__w.Write("\n                \n                //fix header width\n                \n              " +
                    "  $(\"#reptable thead tr:first th:not(:last-child)\").each(function (key, obj) {\n         " +
                    "       var w = $(this).width();\t\t\t\t\n                var minw = $(this).css(\"min-width" +
                    "\");\n\t\t\t\t\n                if(w <  minw) w = minw;\n                //set min width if no" +
                    "t last\n                \n                if(key != 0) $(\"#reptable thead tr:first th:nth-" +
                    "child(\" + (key + 1) + \")\").css(\"min-width\", w+\"px\");\n                 \n               " +
                    "});\n                \n                //HideLoading\n                HideLoading();\n    " +
                    "\n                //Set total\n                if(window.realtotal == undefined) window.r" +
                    "ealtotal = parseInt(data.Emsg);\n                window.total = parseInt(data.Emsg);\n    " +
                    "            \n                      var lastpage = $(\"#pagesize\").val() * window.curr" +
                    "entpage;\n                        if(lastpage >window.total) lastpage = window.total;\n " +
                    "               if(window.total <= $(\"#pagesize\").val())$(\"#totalassets\").text(\"(\"+window.to" +
                    "tal +\")\");\n                else $(\"#totalassets\").text(\"(\"+(((window.currentpage-1)*$(\"#" +
                    "pagesize\").val())+1) + \"-\"+  lastpage+\"/\"+window.total+\")\");\n                \n        " +
                    "        //set currentpage\n                $(\"#curpage\").text(window.currentpage  + \'/" +
                    "\' + Math.ceil(total/parseInt($(\"#pagesize\").val())).toString());\n                  \n   " +
                    "             \n                //disable next page \n                if(window.currentpage" +
                    "*$(\"#pagesize\").val() >= total) $(\"#nextp\").addClass(\"disabled\");\n                els" +
                    "e  $(\"#nextp\").removeClass(\"disabled\");\n\n\n            } else {\n                Cust" +
                    "omAlert(\"An error occurred while getting the data from the database: \" + data.Emsg, \"\", " +
                    "\"error\");\n            }\n\n            $(\'#reptable2 tbody tr:first-child td\').each(funct" +
                    "ion() {\n                if($(this).width() > colwidths[$(this).index()]) colwidths[$(this" +
                    ").index()] = $(this).width();\n                else $(this).css(\'min-width\', colwidths[$(th" +
                    "is).index()] + \'px\');\n            });\n                    \n            CreateHead();\n " +
                    "                   \n            HideLoading();\n            if(window.focuss != undefi" +
                    "ned) {\n            var f = $(\"#newhead #\" + window.focuss);\n\n                        $(" +
                    "document).off(\"focus\",\"#\" + window.focuss);\n              $(document).on(\"focus\", \"#\"" +
                    " + window.focuss,function() {\n                $(this).caret(this.value.length);\n         " +
                    "     \n            }); \n            f.focus();\n                    }\n\n                   " +
                    " $(window).scroll();\n\n\n            if(typeof info != \'undefined\' && info != \'\') {\n       " +
                    "         CustomAlert(info, \'\', \'info\');\n            }\n        });\n    }\n  \n\n    functio" +
                    "n CreateHead(arg) {\n\n        if(arg == \"scroll\") fakeScroll = $(\'#fakeScrollBar\').scro" +
                    "llLeft() - 1;\n\n        var test = $(\"#reptablehead tr:first-child th\");\n        var co" +
                    "lspan = \"<colgroup id=\'clgroup\'>\";\n        for (var i = 1; i <= test.length; i++) {\n    " +
                    "        var element = $(\"#reptablehead th:nth-child(\" + i + \")\");\n            colspan " +
                    "+= \"<col width=\'\" + element.outerWidth() + \"\' \" + (element.css(\'display\') === \'non" +
                    "e\' ? \"style=\'display: none;\'\" : \"\") + \"/>\";\n        }\n        colspan += \"<col wi" +
                    "dth=\'100%\'/>\";\n        colspan += \"</colgroup>\";\n\n        var newhead = colspan + $(" +
                    "\"#reptablehead\").formhtml();\n\n        let assetTypesSelected = $(\'#assetTypeFilter\')." +
                    "length > 0 ? $(\'#assetTypeFilter\').val() : \'\';\n        let assetDomainsSelected = $(" +
                    "\'#assetDomainFilter\').length > 0 ? $(\'#assetDomainFilter\').val() : \'\';\n        let as" +
                    "setIpLocationsSelected = $(\'#assetIpLocationFilter\').length > 0 ? $(\'#assetIpLocationFil" +
                    "ter\').val() : \'\';\n        let assetStatesSelected = $(\'#assetStatesFilter\').length > 0 ?" +
                    " $(\'#assetStatesFilter\').val() : \'\';\n        let assetScanserversSelected = $(\'#assetSc" +
                    "anserversFilter\').length > 0 ? $(\'#assetScanserversFilter\').val() : \'\';\n        let ass" +
                    "etLocationSelected = $(\'#assetLocationFilter\').length > 0 ? $(\'#assetLocationFilter\').va" +
                    "l() : \'\';\n        let assetManufacturersSelected = $(\'#assetManufacturersFilter\').length" +
                    " > 0 ? $(\'#assetManufacturersFilter\').val() : \'\';\n        let assetModelsSelected = $(" +
                    "\'#assetModelsFilter\').length > 0 ? $(\'#assetModelsFilter\').val() : \'\';\n        let ass" +
                    "etOsSelected = $(\'#assetOsFilter\').length > 0 ? $(\'#assetOsFilter\').val() : \'\';\n        " +
                    "let buildingsSelected = $(\'#buildingsFilter\').length > 0 ? $(\'#buildingsFilter\').val() " +
                    ": \'\';\n\n        let customFieldFilterselected = new Array();\n        for (let i = 0; i < " +
                    "20; i++) {\n            customFieldFilterselected[i] = $(\'#customFieldFilter\' + i).length" +
                    " > 0 ? $(\'#customFieldFilter\' + i).val() : \'\';\n        }\n\n        $(\"#newhead\").remove" +
                    "();\n\n        $(\"#reptablewrapper\").append(\"<table  id=\'newhead\' class=\'reporttable borde" +
                    "rbot\' width=\'\" + parseInt($(\"#reptable\").width() + 2) + \"\'  cellpadding=\'0\' cellspacing=" +
                    "\'0\' >\" + newhead + \"</table>\");\n        $(\"#newhead\").css(\"position\", \"fixed\");\n\n"+
                    "        var browser = navigator.userAgent.toLowerCase();\n        if(!/chrome/.test(brow" +
                    "ser) && !(browser.indexOf(\'firefox\') > -1)) {\n            $(\'#newhead #clgroup col:nth" +
                    "-child(\' + ($(\".colping\").length === 0 ? 3 : 4) + \')\').attr(\'width\', typeof InstallTrig" +
                    "ger !== \'undefined\' ? \'218px\' : \'217px\');\n        }\n\n        //Scroll + resize\n        " +
                    "$(window).scroll(function () {\n            $(\'#newhead\').css({ \'left\': 0 - $(this).scrol" +
                    "lLeft() });\n            $(\'.menuleft\').css({ \'left\': 0 - $(this).scrollLeft() });\n      " +
                    "      $(\'#reptitle\').css({ \'left\': 0 - $(this).scrollLeft() });\n            resetField" +
                    "Editor();\n        });\n\n        $(\'#reptablewrapper2\').scrollLeft(0);\n        test = $(" +
                    "\"#reptablehead2 tr:first-child th\");\n        colspan = \"<colgroup id=\'clgroup\'>\";\n      " +
                    "  for (var i = 1; i <= test.length; i++) {\n            var element = $(\"#reptablehead2 t" +
                    "h:nth-child(\" + i + \")\");\n            colspan += \"<col width=\'\" + element.outerWidth() + " +
                    "\"\'/>\";\n        }\n        colspan += \"<col width=\'100%\'/>\";\n        colspan += \"</co" +
                    "lgroup>\";\n\n        var newhead2 = colspan + $(\"#reptablehead2\").formhtml();\n        $" +
                    "(\"#newhead2\").remove();\n        $(\"#reptablewrapper2\").append(\"<table  id=\'newhead2\' cla" +
                    "ss=\'reporttable borderbot\' width=\'\" + $(\"#reptable2\").width() + \"\'  cellpadding=\'0\' cel" +
                    "lspacing=\'0\'>\" + newhead2 + \"</table>\");\n        $(\"#newhead2\").css({\"position\":\"fi" +
                    "xed\"});\n        \n        $(\'#newhead2\').css({ \'left\' : 0 + $(\'#newhead\').css(\'width\')" +
                    ", \'padding-left\' : \'2px\' });\n\n        $(\'#reptablewrapper2\').scroll(function() {\n      " +
                    "      var left = $(this).scrollLeft();\n            $(\'#newhead2\').css(\'left\', parseInt($" +
                    "(\'#reptable\').css(\'width\')) - left + \"px\");\n            resetFieldEditor();\n        " +
                    "});\n\n        $(\'#newhead2 #s");
            // CreateHead rebuilds #newhead and #newhead2, fixed copies of both table headers. Each
            // copy gets a colgroup of the real header cells' outer widths plus a 100% column, then
            // a formhtml snapshot of the real header so typed filter text carries over. Selected
            // multi-select values are read before the old copies are removed. With 'scroll' it
            // stores the fake scrollbar offset minus one, which placeFakeScroll adds back. The
            // second copy sits right of the first and moves with the second wrapper's scroll: a
            // 400px first table scrolled by 120 puts it at 280px.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(2));
            // In the copied header the plain select #s2 is renamed assetTypeFilter, made multiple,
            // given back its saved selection and turned into an LSSlimSelect as wide as its cell;
            // the number after #s is the column's data-sort value.
            @__w.Write("\').attr(\'id\', \'assetTypeFilter\').attr(\'name\', \'assetTypeFilter\').attr(\'multiple\',");
            @__w.Write(" \'\').val(assetTypesSelected).LSSlimSelect(true, \'width: \' + (parseInt($(\'#assetTypeFi" +
                    "lter\').parent().width())) + \'px;\');\n        $(\'#newhead2 #s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(3));
            // Each filter below follows the same pattern with its own column number: 3 domain, 9
            // IP location, 12 state, 55 scanserver, 24 location, 7 manufacturer, 6 model, 5 OS and
            // 25 building.
            @__w.Write("\').attr(\'id\', \'assetDomainFilter\').attr(\'name\', \'assetDomainFilter\').attr(\'multiple\'" +
                    ", \'\').val(assetDomainsSelected).LSSlimSelect(true, \'width: \' + (parseInt($(\'#assetDoma" +
                    "inFilter\').parent().width())) + \'px;\');\n        $(\'#newhead2 #s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(9));
            @__w.Write("\').attr(\'id\', \'assetIpLocationFilter\').attr(\'name\', \'assetIpLocationFilter\').attr(");
            @__w.Write("\'multiple\', \'\').val(assetIpLocationsSelected).LSSlimSelect(true, \'width: \' + (parseI" +
                    "nt($(\'#assetIpLocationFilter\').parent().width())) + \'px;\');\n        $(\'#newhead2 #s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(12));
            @__w.Write("\').attr(\'id\', \'assetStatesFilter\').attr(\'name\', \'assetStatesFilter\').attr(\'multiple\'" +
                    ", \'\').val(assetStatesSelected).LSSlimSelect(true, \'width: \' + (parseInt($(\'#assetStatesF" +
                    "ilter\').parent().width())) + \'px;\');\n        $(\'#newhead2 #s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(55));
            @__w.Write("\').attr(\'id\', \'assetScanserversFilter\').attr(\'name\', \'assetScanserversFilter\').attr" +
                    "(\'multiple\', \'\').val(assetScanserversSelected).LSSlimSelect(true, \'width: \' + (parseInt($" +
                    "(\'#assetScanserversFilter\').parent().width())) + \'px;\');\n        $(\'#newhead2 #s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(24));
            @__w.Write("\').attr(\'id\', \'assetLocationFilter\').attr(\'name\', \'assetLocationFilter\').attr(\'multi" +
                    "ple\', \'\').val(assetLocationSelected).LSSlimSelect(true, \'width: \' + (parseInt($(\'#assetLo" +
                    "cationFilter\').parent().width())) + \'px;\');\n        $(\'#newhead2 #s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(7));
            @__w.Write("\').attr(\'id\', \'assetManufacturersFilter\').attr(\'name\', \'assetManufacturersFilter\').at" +
                    "tr(\'multiple\', \'\').val(assetManufacturersSelected).LSSlimSelect(true, \'width: \' + (parseInt($" +
                    "(\'#assetManufacturersFilter\').parent().width())) + \'px;\');\n        $(\'#newhead2 #s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(6));
            @__w.Write("\').attr(\'id\', \'assetModelsFilter\').attr(\'name\', \'assetModelsFilter\').attr(\'multiple\'" +
                    ", \'\').val(assetModelsSelected).LSSlimSelect(true, \'width: \' + (parseInt($(\'#assetModelsF" +
                    "ilter\').parent().width())) + \'px;\');\n        $(\'#newhead2 #s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(5));
            @__w.Write("\').attr(\'id\', \'assetOsFilter\').attr(\'name\', \'assetOsFilter\').attr(\'multiple\', \'\')" +
                    ".val(assetOsSelected).LSSlimSelect(true, \'width: \' + (parseInt($(\'#assetOsFilter\').parent" +
                    "().width())) + \'px;\');\n        $(\'#newhead2 #s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(25));
            // Custom field filters are converted only for indexes that have a .customFieldFilter
            // select, meaning combobox or multi-select fields, whose id is s plus 32 plus the
            // index. After the fake scrollbar is placed, left and right arrows (37, 39) scroll it
            // by 12px while no filter in either fixed header has focus and the field editor is
            // closed. Resizes recompute the scrollbar and banners after a 100 ms delay and size
            // the left navigation to the window height minus the menu height minus 16.
            @__w.Write("\').attr(\'id\', \'buildingsFilter\').attr(\'name\', \'buildingsFilter\').attr(\'multiple\', " +
                    "\'\').val(buildingsSelected).LSSlimSelect(true, \'width: \' + (parseInt($(\'#buildingsFilter" +
                    "\').parent().width())) + \'px;\');\n\n        for (let i = 0; i < 20; i++) {\n            if" +
                    " ($(\'.customFieldFilter[rel=\"\' + i + \'\"]\').length > 0) {\n                $(\'#newhead2 #s" +
                    "\' + (32 + i)).attr(\'id\', \'customFieldFilter\' + i).attr(\'name\', \'customFieldFilter\' + i)" +
                    ".attr(\'multiple\', \'\').val(customFieldFilterselected[i]).LSSlimSelect(true, \'width: \' + (p" +
                    "arseInt($(\'#customFieldFilter\' + i).parent().width())) + \'px;\');\n            }\n        }" +
                    "\n\n        placeFakeScroll();\n    \n        $(\"body\").keydown(function(e) {\n            if(" +
                    "!$(\"#newhead2 .reportsearchfield\").is(\':focus\') && !$(\"#newhead .reportsearchfield\").is" +
                    "(\':focus\') && $(\'#fieldEditor\').data(\'field\') == \'\') {\n                if(e.keyCode == 37" +
                    ") { // left\n                    $(\'#fakeScrollBar\').scrollLeft($(\'#fakeScrollBar\').scrollL" +
                    "eft() -12);\n                }\n                else if(e.keyCode == 39) { // right\n         " +
                    "           $(\'#fakeScrollBar\').scrollLeft($(\'#fakeScrollBar\').scrollLeft() + 12);\n        " +
                    "        }\n            }\n        });\n    \n        $(window).resize(function() {\n          " +
                    "  setTimeout(function() {\n                placeFakeScroll();\n                topBannersFix" +
                    "();\n                $(\'#navigationLeft\').css(\'height\', parseInt($(window).height()) - pars" +
                    "eInt(\'");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetMenuHeight()));
            // formhtml wraps jQuery's html(): with arguments it acts as the setter, without them
            // it first copies each input's and textarea's live value, and each checkbox, radio and
            // option state, into attributes, because html() serialises attributes, not live state.
            // editCustom finds the column header by the cell's index and writes into an inner div
            // when there is one. Clicking the cell that owns the open editor closes it; otherwise
            // the editor is reset, bound to the new cell's id and filled with an input chosen by
            // the header's data-type; type 2 gets a datepicker.
            @__w.Write("\') - 16 + \'px\');\n            }, 100);\n        });\n    \n        giveFocus();\n\n       " +
                    " topBannersFix();\n    }\n\n        function ShowLoading() {\n            $(\"#loadingDialog" +
                    "\").show();\n            $(\"#loadingDialog2\").show();\n        }\n        function HideLoa" +
                    "ding() {\n            $(\"#loadingDialog\").hide();\n            $(\"#loadingDialog2\").hide();" +
                    "\n        }\n        (function($) {\n      var oldHtml = $.fn.html;\n\n      $.fn.formhtm" +
                    "l = function() {\n        if (arguments.length) return oldHtml.apply(this,arguments);\n  " +
                    "      $(\"input,button\", this).each(function() {\n          this.setAttribute(\'value\',this." +
                    "value);\n        });\n        $(\"textarea\", this).each(function() {\n          // updated " +
                    "- thanks Raja!\n          this.innerHTML = this.value;\n        });\n        $(\"input:ra" +
                    "dio,input:checkbox\", this).each(function() {\n          // im not really even sure you ne" +
                    "ed to do this for \"checked\"\n          // but what the heck, better safe than sorry\n      " +
                    "    if (this.checked) this.setAttribute(\'checked\', \'checked\');\n          else $(this).p" +
                    "rop(\'checked\', false);\n        });\n        $(\"option\", this).each(function() {\n          " +
                    "// also not sure, but, better safe...\n          if (this.selected) this.setAttribute(\'se" +
                    "lected\', \'selected\');\n          else $(this).prop(\'selected\', false);\n        });\n     " +
                    "   return oldHtml.apply(this);\n      };\n\n      //optional to override real .html() if you" +
                    " want\n      // $.fn.html = $.fn.formhtml;\n    })(jQuery);\n    \n    function editCustom() {" +
                    "\n        var element = $(this);\n        var colElement = $(\'#reptable2 thead tr:first-ch" +
                    "ild th:nth-child(\' + (element.index() + 1) + \')\');\n        var childElement = ($(this)." +
                    "find(\'div\').length > 0) ? $(this).find(\'div\') : $(this);\n        if ($(\'#fieldEditor\')" +
                    ".data(\'field\') != element.attr(\'id\')) {\n            var values = (colElement.data(\'valu" +
                    "es\') === undefined || colElement.data(\'values\') === null) ? \'\' : colElement.data(\'valu" +
                    "es\').split(\',\');\n            resetFieldEditor();\n            $(\'#fieldEditor\').data(\'fi" +
                    "eld\', element.attr(\'id\'));\n            switch (colElement.data(\'type\')) {\n            ca" +
                    "se 2:\n                $(\'#fieldEditor\').html(\'<input id=\"fieldEditInput\" class=\"fieldEdit" +
                    "Input datepicker\" name=\"value\" autocomplete=\"off\"; color: black; width: 80px;\" value=\"" +
                    "\' + childElement.html() + \'\"/>\');\n                $(\".datepicker\").datepicker({ dateFo" +
                    "rmat: \'");
            // The datepicker's date format and first day of the week come from the current user's
            // settings.
            @__w.Write(LS.User.Current().JDateFormat);
            @__w.Write("\', firstDay: \'");
            @__w.Write(LS.User.Current().Firstdayofweek);
            // Type 1 uses a textarea limited to 255 characters, 3 a checkbox ticked when the cell
            // reads yes, 4 a select whose option matching the trimmed cell text starts selected, 5
            // a radio list marked the same way, and 9 a time input; 4 and 5 take their options
            // from the header's comma-separated data-values.
            @__w.Write("\' });\n                break;\n            case 1:\n                $(\'#fieldEditor\'" +
                    ").html(\'<textarea id=\"fieldEditInput\" class=\"fieldEditInput\" name=\"value\" maxlength=\"25" +
                    "5\" autocomplete=\"off\" style=\"color: black; width: 150px; height: 100px;\">\' + childElement" +
                    ".html() + \'</textarea>\');\n                break;\n            case 3:\n                $" +
                    "(\'#fieldEditor\').html(\'<span style=\"background-color: white; float: left; width: 150px; he" +
                    "ight: 25px;\"><input class=\"fieldEditInput\" id=\"fieldEditInput\" name=\"value\" type=\"check" +
                    "box\" style=\"color: black;\" \' + (childElement.html() == \'yes\' ? \'checked=\"checked\"\' : " +
                    "\'\') + \'/></span>\');\n                break;\n            case 4:\n                var item" +
                    "s = \'<select class=\"fieldEditInput\" id=\"fieldEditInput\" name=\"fieldEditInput\" style=\"w" +
                    "idth:150px; margin-bottom: 2px;\"><option value=\"\">None selected...</option>\';\n           " +
                    "     for (var i = 0; i < values.length; i++) {\n                    items += \'<option va" +
                    "lue=\"\' + values[i] + \'\" \' + (($.trim(childElement.html()) == \'\' ? \'\' : $.trim(childEle" +
                    "ment.html()) == $.trim(values[i])) ? \'selected=\"selected\"\' : \'\') + \'>\' + values[i] + " +
                    "\'</option>\';\n                }\n                items += \'</select>\';\n              " +
                    "  $(\'#fieldEditor\').html(items);\n                break;\n            case 5:\n             " +
                    "   var items = \'<div style=\"width: 150px;\">\';\n                for (var i = 0; i < value" +
                    "s.length; i++) {\n                    items += \'<div style=\"width:150px; float: left; margi" +
                    "n-bottom: 5px; min-height: 15px;\"><input type=\"radio\" style=\"margin-left: 1px; float: le" +
                    "ft;\" class=\"fieldEditInput\" name=\"fieldEditInput\" value=\"\' + values[i] + \'\" id=\"fieldEdi" +
                    "tInput\' + i + \'\" \' + ($.trim(childElement.html()) == $.trim(values[i]) ? \'checked=\"chec" +
                    "ked\"\' : \'\') + \'/><label style=\"margin-right: 10px; margin-left:2px; clear:none; display:" +
                    "block;\" for=\"fieldEditInput\' + i + \'\">\' + values[i] + \'</label></div>\';\n               " +
                    " }\n                items += \'</div>\';\n                $(\'#fieldEditor\').html(items);\n" +
                    "                break;\n            case 9:\n                $(\'#fieldEditor\').html(\'<inp" +
                    "ut id=\"fieldEditInput\" type=\"time\" class=\"fieldEditInput\" name=\"value\" autocomplete=\"o" +
                    "ff\"; style=\"width: 145px;\" value=\"\' + childElement.html() + \'\"/>\');\n                br" +
                    "eak;\n            case \'state\':\n                var items = \'<select class=\"fieldEditInput" +
                    "\" id=\"fieldEditInput\" name=\"fieldEditInput\" style=\"width:150px; margin-bottom: 2px;\"><opt" +
                    "ion value=\"\">None selected...</option>\';\n                ");
            // State names are written into single-quoted script strings, and a raw line break is
            // not allowed inside such a string, so CRLF, LF and CR are stripped first. The option
            // whose name equals the cell text starts selected.
            foreach (LS.Models.Assets.AssetState stTemp in this.ViewModel.States) {
                @__w.Write("\n                    items += \'<option value=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(stTemp.State));
                @__w.Write("\" \' + (childElement.html() == \'");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(stTemp.StateName.Replace("\r\n", "").Replace("\n", "").Replace("\r", "")));
                @__w.Write("\' ? \'selected=\"selected\"\' : \'\') + \'>");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(stTemp.StateName.ToString().Replace("\r\n", "").Replace("\n", "").Replace("\r", "")));
                @__w.Write("</option>\';\n                ");
            }
            @__w.Write("\n                items += \'</select>\';\n                $(\'#fieldEditor\').html(ite" +
                    "ms);\n                break;\n            case \'assettype\':\n                var items =" +
                    " \'<select class=\"fieldEditInput\" id=\"fieldEditInput\" name=\"fieldEditInput\" style=\"width:1" +
                    "50px; margin-bottom: 2px;\"><option value=\"\">None selected...</option>\';\n                ");
            foreach (System.Data.DataRow rw in this.ViewModel.Assettypes.Rows) {
                // Asset types with an empty name get no option.
                if ((rw["AssetTypename"].ToString() != "")) {
                    @__w.Write("\n                items += \'<option value=\"");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(rw["AssetType"]));
                    @__w.Write("\" \' + (childElement.html() == \'");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(rw["AssetTypename"].ToString().Replace("\r\n", "").Replace("\n", "").Replace("\r", "")));
                    @__w.Write("\' ? \'selected=\"selected\"\' : \'\') + \'>");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(rw["Assettypename"].ToString().Replace("\r\n", "").Replace("\n", "").Replace("\r", "")));
                    @__w.Write("</option>\';\n                ");
                }
            }
            @__w.Write("\n                items += \'</select>\';\n                $(\'#fieldEditor\').html(ite" +
                    "ms);\n                break;\n            case \'scanserver\':\n                var items " +
                    "= \'<select class=\"fieldEditInput\" id=\"fieldEditInput\" name=\"fieldEditInput\" style=\"widt" +
                    "h:150px; margin-bottom: 2px;\"><option value=\"\">None selected...</option>\';\n               " +
                    " ");
            // Scanserver options use the server name as both value and label, and the one equal to
            // the cell text starts selected.
            foreach (System.Data.DataRow rw in this.ViewModel.Scanservers.Rows) {
                @__w.Write("\n                items += \'<option value=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(rw["Servername"]));
                @__w.Write("\" \' + (childElement.html() == \'");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(rw["Servername"]));
                @__w.Write("\' ? \'selected=\"selected\"\' : \'\') + \'>");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(rw["Servername"]));
                @__w.Write("</option>\';\n                ");
            }
            @__w.Write("\n                items += \'</select>\';\n                $(\'#fieldEditor\').html(ite" +
                    "ms);\n                break;\n            case ");
            // The multi-select case label is the integer value of FieldType.MultiSelect; the cell
            // text is split on commas, and each option whose trimmed value is among those parts
            // starts selected.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(((int)(LS.CF.Models.Fields.FieldType.MultiSelect))));
            // Every editor gets Ok and Cancel buttons. leftAdjust keeps the 150px editor from
            // running off the right: a lastCustom cell 90px wide moves it 60px left, and when the
            // next cell is lastCustom the shift is 140 minus both widths, so 50 and 40 give 50px.
            // It opens above the cell when the cell's top within the viewport plus the editor's
            // CSS width exceeds the window height, below otherwise. Enter saves except in a
            // textarea, Escape closes. resetFieldEditor unbinds these handlers so reopening does
            // not stack them, moves the editor to -9999px and clears data-field.
            @__w.Write(":\n                    var selectedItems = $.trim(childElement.html()).split(\',\');\n   " +
                    "             var items = \'<select class=\"fieldEditInput\" id=\"fieldEditInput\" name=\"f" +
                    "ieldEditInput\" style=\"width:200px; margin-bottom: 2px;\" multiple>\';\n                for " +
                    "(var i = 0; i < values.length; i++) {\n                    items += \'<option value=\"\' +" +
                    " values[i] + \'\" \' + ($.inArray($.trim(values[i]), selectedItems) > -1 ? \'selected=\"selecte" +
                    "d\"\' : \'\') + \'>\' + values[i] + \'</option>\';\n                }\n                items += " +
                    "\'</select>\';\n                $(\'#fieldEditor\').html(items);\n                    $(\'#f" +
                    "ieldEditInput\').LSSlimSelect(false, \'width: 200px;\');\n                break;\n            " +
                    "default:\n                $(\'#fieldEditor\').html(\'<input id=\"fieldEditInput\" class=\"fieldEd" +
                    "itInput\" name=\"value\" autocomplete=\"off\"; color: black; width: 150px;\" value=\"\' + childE" +
                    "lement.html() + \'\"/>\');\n                break;\n            }\n            $(\'#fieldEditor\')" +
                    ".append(\'<a style=\"float: left;\" class=\"btn\" href=\"#\" id=\"fieldEditorBtn\">Ok</a>\');\n    " +
                    "        $(\'#fieldEditor\').append(\'<a style=\"float: left; margin-left: 2px;\" class=\"btn\" hre" +
                    "f=\"#\" id=\"fieldEditorBtnC\">Cancel</a>\');\n        \n            var leftAdjust = 0;\n     " +
                    "       if (element.parent().children(\'.lastCustom\').attr(\'id\') == element.attr(\'id\') &&" +
                    " parseInt(element.css(\'width\')) < 150) leftAdjust = 150 - parseInt(element.css(\'width\'));\n" +
                    "            if (element.parent().children(\'.lastCustom\').attr(\'id\') == element.next().att" +
                    "r(\'id\') && (parseInt(element.css(\'width\')) + parseInt(element.parent().children().last()" +
                    ".css(\'width\'))) < 140) leftAdjust = 140 - parseInt(element.css(\'width\')) - parseInt(eleme" +
                    "nt.next().css(\'width\'));\n\n            if (parseInt(element.position().top) - parseInt($(w" +
                    "indow).scrollTop()) + parseInt($(\'#fieldEditor\').css(\'width\')) > parseInt($(window).heigh" +
                    "t())) {\n\n                $(\'#fieldEditor\').css({ \'bottom\': parseInt($(window).height()) -" +
                    " (parseInt(element.offset().top) - parseInt($(window).scrollTop())) + \'px\', \'left\': parseIn" +
                    "t(element.offset().left) - leftAdjust + \'px\', \'top\': \'\' });\n            }\n            else" +
                    " $(\'#fieldEditor\').css({ \'top\': parseInt(element.offset().top) - parseInt($(window).scroll" +
                    "Top()) + \'px\', \'left\': parseInt(element.offset().left) - leftAdjust + \'px\', \'bottom\': \'\' " +
                    "});\n\n            $(\'.fieldEditInput\').trigger(\'focus\');\n            $(\'.fieldEditInput" +
                    "\').select();\n            $(\'#fieldEditor\').bind(\'keydown\', function(e) {\n               " +
                    " if (colElement.data(\'type\') != 1 && e.which == 13) {\n                    sendAssetData(e" +
                    "lement);\n                }\n                if (e.which == 27) {\n                    resetFi" +
                    "eldEditor();\n                }\n            });\n\n            $(\'#fieldEditorBtn\').bind(\'" +
                    "click\', function(e) {\n                e.preventDefault();\n                sendAssetData(el" +
                    "ement);\n            });\n\n            $(\'#fieldEditorBtnC\').bind(\'click\', function(e) {\n     " +
                    "           e.preventDefault();\n                resetFieldEditor();\n            });\n      " +
                    "  }\n        else {\n            resetFieldEditor();\n        }\n    }\n\n    function resetFie" +
                    "ldEditor() {\n        $(\'.fieldEditInput\').unbind(\'focusout\');\n        $(\'#fieldEditor\')." +
                    "unbind(\'keydown\');\n        $(\'#fieldEditorBtn\').unbind(\'click\');\n        $(\'#fieldEditorBt" +
                    "nC\').unbind(\'click\');\n        $(\'#fieldEditor\').html();\n        $(\'#fieldEditor\').css(" +
                    "\'left\', \'-9999px\');\n        $(\'#fieldEditor\').data(\'field\', \'\');\n        $(\'#fieldEditor" +
                    "\').attr(\'data-field\', \'\');\n     }\n\n    function sendAssetData(element) {\n        var ch" +
                    "ildElement = (element.find(\'div\').length > 0) ? element.find(\'div\') : element;\n        " +
                    "var colElement = $(\'#reptable2 thead tr:first-child th:nth-child(\' + (element.index() + 1)" +
                    " + \')\');\n        data = ($(\'#fieldEditor\').find(\'#fieldEditInput\').val());\n\n        if");
            // For radio fields, type 5, the value is taken from whichever radio in the editor is
            // checked, scanning the option rows by position.
            @__w.Write("(colElement.data(\'type\') == 5) {\n            for(var i = 0; i < $(\'#fieldEditor div\')." +
                    "children().length; i++) {\n                if($(\'#fieldEditor div div:nth-child(\'+ i + " +
                    "\') input\').is(\':checked\')) data = $(\'#fieldEditor div div:nth-child(\' + i + \') input\'" +
                    ").val();\n            }\n        }\n\n        if (colElement.data(\'type\') === ");
            // A multi-select returns an array, which is joined with commas: choices A and B become
            // "A,B".
            @__w.Write(System.Web.HttpUtility.HtmlEncode(((int)(LS.CF.Models.Fields.FieldType.MultiSelect))));
            // Values containing < or > are rejected. For cells typed 7 or 8, commas become dots
            // and the result must equal its parseFloat value: "3,5" becomes "3.5" and passes, "3a"
            // parses as 3 and fails. IP and MAC columns must match ipregex or macregex, but an
            // empty value passes. Errors reuse one #fielderror label. Valid values are posted as
            // data, field, type and the row id, which is the asset id; a checkbox sends 'on' or
            // 'n'. The cell's width is noted before the update.
            @__w.Write(") {\n            var multiSelectData = \'\';\n            for (let i = 0; i < data.length" +
                    "; i++) {\n                if (multiSelectData !== \'\') multiSelectData += \',\';\n             " +
                    "   multiSelectData += data[i];\n            }\n            data = multiSelectData;\n        }" +
                    "\n\n        if ((data.indexOf(\'>\') != -1 || (data.indexOf(\'<\') != -1))) {\n            $(" +
                    "\'#fieldEditor #fielderror\').remove();\n            $(\'#fieldEditor\').append(\'<label id=\"" +
                    "fielderror\">HTML tags not allowed</label>\');\n        }\n        else if((element.data(\'typ" +
                    "e\') == 7 || element.data(\'type\') == 8) && parseFloat(data.replace(\',\', \'.\')) != data.rep" +
                    "lace(\',\', \'.\')) {\n                if($(\'#fielderror\').length == 0) {\n                $(\'" +
                    "#fieldEditor\').append(\'<label id=\"fielderror\">Invalid numeric value</label>\');   \n        " +
                    "    }\n            else $(\'#fielderror\').html(\'Invalid numeric value\');\n        }\n        " +
                    "else if(colElement.data(\'type\') == \'ip\' && data != \'\' && !data.match(ipregex)) {\n        " +
                    "    if($(\'#fielderror\').length == 0) {\n                $(\'#fieldEditor\').append(\'<label id" +
                    "=\"fielderror\">Invalid IP4 address</label>\');   \n            }\n            else $(\'#fieldEr" +
                    "ror\').html(\'Invalid IP4 address\');\n        }\n        else if(colElement.data(\'type\') == " +
                    "\'mac\' && data != \"\" && !data.match(macregex)) {\n            if($(\'#fielderror\').length ==" +
                    " 0) {\n                $(\'#fieldEditor\').append(\'<label id=\"fielderror\">Invalid MAC addres" +
                    "s</label>\');   \n            }\n            else $(\'#fielderror\').html(\'Invalid MAC addres" +
                    "s\');\n        }\n        else {\n            var tmprow = new Object();\n            tmprow[" +
                    "\'data\'] = colElement.data(\'type\') == 3 ? ($(\'#fieldEditor\').find(\'#fieldEditInput\').is(" +
                    "\':checked\') ? \'on\' : \'n\') : data;\n            tmprow[\'field\'] = colElement.data(\'fiel" +
                    "d\');\n            tmprow[\'type\'] = colElement.data(\'type\');\n            tmprow[\'assetid" +
                    "\'] = element.parent().attr(\'id\');\n            var childelementwidth = childElement.width(" +
                    ");\n            $.post(\'");
            // The edit is saved by a post to editcustomfield; the cell changes only after a reply
            // without Error, and an error reply shows Emsg in the editor.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("AssetActions.aspx?action=editcustomfield\',\n                { \"data\": JSON.stringify(" +
                    "tmprow) })\n                .done(function(ret) {\n                    ret = JSON.parse(re" +
                    "t);\n                    if (!ret.Error) {\n                        switch (colElement.data(" +
                    "\'type\')) {\n                            case ");
            // Checkbox cells show yes or no; state cells show the option text and add lgr to the
            // whole row when it is not Active, remove it otherwise; MAC values are shown
            // uppercase; asset type cells show the option text, and the first table's icon takes
            // its file name from ret.ReturnValue.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(((int)(LS.CF.Models.Fields.FieldType.CheckBox))));
            @__w.Write(":\n                                childElement.html($(\'#fieldEditor\').find(\'#fieldEdit" +
                    "Input\').is(\':checked\') ? \'yes\' : \'no\');\n                                break;\n        " +
                    "                    case \'state\':\n                                childElement.html($(\'#" +
                    "fieldEditor\').find(\'#fieldEditInput option[value=\"\' + data + \'\"]\').text());\n              " +
                    "                  if ($(\'#fieldEditor\').find(\'#fieldEditInput option[value=\"\' + data + \'\"" +
                    "]\').text() != \"Active\") {\n                                    element.parent().addClass" +
                    "(\'lgr\');\n                                } else {\n                                    elem" +
                    "ent.parent().removeClass(\'lgr\');\n                                }\n                    " +
                    "            break;\n                            case \'mac\':\n                            " +
                    "    childElement.html(data.toUpperCase());\n                                break;\n      " +
                    "                      case \'assettype\':\n                                childElement.ht" +
                    "ml($(\'#fieldEditor\').find(\'#fieldEditInput option[value=\"\' + data + \'\"]\').text());\n     " +
                    "                           $(\'#reptable tbody tr:nth-child(\' + (element.parent().index() " +
                    "+ 1) + \') td:nth-child(2) img\').attr(\'src\', \'");
            @__w.Write(LS.General.PathPrefix());
            // Choosing '-1' as type removes every class from the cell, so its editCustom styling
            // goes away.
            @__w.Write("images/\' + ret.ReturnValue);\n                                if (data == \'-1\') eleme" +
                    "nt.removeClass();\n                                break;\n                            case " +
                    "");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(((int)(LS.CF.Models.Fields.FieldType.Numeric))));
            @__w.Write(":\n                            case ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(((int)(LS.CF.Models.Fields.FieldType.Combobox))));
            @__w.Write(":\n                            case ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(((int)(LS.CF.Models.Fields.FieldType.MultiSelect))));
            @__w.Write(":\n                            case ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(((int)(LS.CF.Models.Fields.FieldType.RadioButton))));
            // Numeric, combobox, multi-select and radio values are written as sent; other types
            // are trimmed. If the cell grew wider, the fixed header is rebuilt with the scroll
            // offset kept. giveFocus returns focus to the filter last typed into a fixed header,
            // s1 in the first copy and any other in the second, puts the caret at the end, scrolls
            // the fake bar so the field sits 10px from the left, and clears filterid.
            @__w.Write(":\n                                childElement.html(data);\n                           " +
                    "     break;\n                            default:\n                                childElem" +
                    "ent.html(data.trim());\n                                break;\n                        }\n\n" +
                    "                        resetFieldEditor();\n\n                    \tif (childelementwidth <" +
                    " childElement.width()) CreateHead(\'scroll\');\n                    } else {\n            " +
                    "            if ($(\'#fielderror\').length == 0) {\n                            $(\'#fieldE" +
                    "ditor\').append(\'<label id=\"fielderror\">\' + ret.Emsg + \'</label>\');\n                 " +
                    "       } \n                        else $(\'#fielderror\').html(ret.Emsg);\n                " +
                    "    }\n                });\n        }\n    }\n\n    function giveFocus() {\n        if(filteri" +
                    "d != \'\') {\n            if(filterid == \'s1\') el = $(\'#newhead #\' + filterid);\n            e" +
                    "lse el = $(\'#newhead2 #\' + filterid);\n            var elemLen = el.val().length;\n        " +
                    "    el[0].selectionStart = elemLen;\n            el[0].selectionEnd = elemLen;\n            el" +
                    ".focus();\n            if(filterid != \'s1\') $(\'#fakeScrollBar\').scrollLeft(el.position()." +
                    "left - 10);\n            filterid = \'\';\n        }\n    }\n\n    function placeFakeScroll()" +
                    "\n    {\n        // place scrollbar at end of page\n        var scrolladjust = parseInt(\'");
            // The offset is the left navigation width plus 12, computed on the server and parsed
            // back to a number.
            @__w.Write(System.Web.HttpUtility.HtmlEncode((LS.General.GetNavigationLeftWidth() + 12)));
            // The fake scrollbar starts at the first table's right edge and fills the rest of the
            // window: a 400px table and offset 200 give a 600px margin and, in a 1600px window, a
            // 1000px width. It holds an invisible copy of the second table's first row at that
            // table's width so its scroll range matches, and its scroll is copied to the second
            // wrapper. :Contains matches text case-insensitively, so :Contains('abc') matches
            // "xABCx". pingassets needs a checked visible row; it disables the ping link and
            // filters and adds the Ping header cells once, data-sort 0 routing clicks to sortping.
            @__w.Write("\');\n        $(\'#fakeScrollBar\').css({ \'margin-left\': parseInt($(\"#reptable\").css" +
                    "(\'width\')) + scrolladjust + \"px\" });\n        $(\'#fakeScrollBar\').css({ \'width\': par" +
                    "seInt($(window).width()) - scrolladjust - parseInt($(\"#reptable\").css(\'width\')) + \'px\' });" +
                    "\n        $(\'#fakeScrollBar\').html();\n        $(\'#fakeScrollBar\').html(\'<span><table s" +
                    "tyle=\"white-space:nowrap\"><tr>\' + $(\"#reptable2 tbody tr:first-child\").html() + \'</tr></t" +
                    "able></span>\');\n        $(\'#fakeScrollBar span table\').css(\'width\', $(\"#reptable2\").cs" +
                    "s(\'width\'));\n        $(\'#fakeScrollBar\').scroll(function() {\n            $(\'#reptablew" +
                    "rapper2\').scrollLeft($(this).scrollLeft());\n        });\n        $(\'#fakeScrollBar\').scr" +
                    "ollLeft(fakeScroll + 1);\n    }\n\n    jQuery.expr[\':\'].Contains = function (a, i, m) {\n      " +
                    "  return (a.textContent || a.innerText || \"\").toUpperCase().indexOf(m[3].toUpperCase()) " +
                    ">= 0;\n    };\n\n    function pingassets() {\n\n        var isok = false;\n        $(\"#reptabl" +
                    "e tbody tr:visible input.chkrem:checked\").each(function (key) {\n            isok = true" +
                    ";\n            return false;\n        });\n\n        if(isok) {\n            $(\'#pinglink\').a" +
                    "ttr(\"href\", \"#\");\n            $(\'#pinglink\').addClass(\"disabled\");\n            $(\".filt" +
                    "ercol\").attr(\"disabled\", \"disabled\");\n\n            if ($(\".colping\").length == 0) {" +
                    "\n                //head\n                $(\"#reptable thead tr:nth-child(2)\").prepend(\"<" +
                    "th class=\'colpingth\'><img style=\'margin-left: 3px;\' width=\'16\' height=\'16\' src=\'");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/tester.png\' /></th>");
            @__w.Write("\");\n                $(\"#reptable thead tr:nth-child(1)\").prepend(\"<th class=\'colping");
            @__w.Write("th\' data-sort=\'0\'>Ping</th>\");\n\n                AdjustLastcolumn();\n            }");
            @__w.Write("\n        \n            //pingers\n            window.pingers = [];\n            window.r");
            // Checked rows get an indicator image in a new or reset ping cell and their id is
            // added to window.pingers once; unchecked rows get an empty ping cell so every row
            // keeps the same number of cells as the header. The progress counters live as
            // properties of the pingassets function itself: count starts at 0 and total is the
            // number of checked rows.
            @__w.Write("epingers = [];\n            var counter = 0;\n            $(\"#reptable tbody tr\").each(");
            @__w.Write("function(key, value) {\n                if ($(this).find(\'.chkrem\').prop(\'checked\'))");
            @__w.Write(" {\n                    if ($(this).find(\'.colping\').length == 0) {\n                   ");
            @__w.Write("     $(value).prepend(\"<td class=\'colping\' width=\'10\'valign=\'top\'><img width=\'10\' ");
            @__w.Write("height=\'10\' align=\'absbottom\' class=\'pinger\' rel=\'\" + $(this).attr(\"id\") + \"\' src");
            @__w.Write("=\'");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/indicator.gif\' name=\'indi\'></td>\");\n                    }\n                    ");
            @__w.Write("else $(this).find(\'.colping\').html(\"<img width=\'10\' height=\'10\' align=\'absbottom\' cla");
            @__w.Write("ss=\'pinger\' rel=\'\" + $(this).attr(\"id\") + \"\' class=\'scanningIndicator\' src=\'");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/indicator.gif\' name=\'indi\'>\");\n                    if ($.inArray($(this).att");
            @__w.Write("r(\"id\"), window.pingers) == -1) window.pingers.push($(this).attr(\"id\"));\n              ");
            @__w.Write("      counter++;\n                }\n                else {\n                    if ($(");
            @__w.Write("this).find(\'.colping\').length == 0) {\n                        $(value).prepend(\"<td");
            @__w.Write(" class=\'colping\' width=\'10\'valign=\'top\'></td>\");\n                    }\n             ");
            @__w.Write("   }\n            });\n            $(\'.colping\').css(\"display\", \"\");\n\n            Cr");
            @__w.Write("eateHead();\n\n            $.ajaxSetup({ cache: false });\n            window.pingasse");
            @__w.Write("ts.count = 0;\n            window.pingassets.total = counter;\n            $(window.ping");
            @__w.Write("ers).each(function(key, value) {\n                //alert($(\"#reptable tbody tr#\"+valu");
            @__w.Write("e).length);\n                PingAsset($(\"#reptable tbody tr#\" + value + \" .pinger\"));");
            @__w.Write("\n            });\n        }\n    \n        else CustomAlert(\"No Assets selected.\", \"\", ");
            // PingAsset asks ping.aspx about the asset id held in the image's rel and swaps the
            // image by Status: 1 ok.png, 2 nok.png, 3 orange.png, anything else neutral.png.
            @__w.Write("\"warning\");\n    }\n\n    function PingAsset(asset) {\n        var $asset = $(asset);\n  " +
                    "          \n\n            $.ajaxSetup(({ cache: false }));\n            \n        var t= $" +
                    ".getJSON(\'");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("ping.aspx\', { assetid: $asset.attr(\"rel\") }, function (data) {\n            window.p" +
                    "ingassets.count += $asset.length;\n            \n             switch (data.Status) {\n     " +
                    "                   case 1: //online\n                            $($asset).attr(\"src\"" +
                    ", \"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/ok.png\");\n                            break;\n                        case 2:" +
                    " //offline\n                            $($asset).attr(\"src\", \"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/nok.png\");\n                            break;\n                        case 3" +
                    ": //vproAMT\n                            $($asset).attr(\"src\", \"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/orange.png\");\n                            break;\n                        de" +
                    "fault: //neutral response\n                        $($asset).attr(\"src\", \"");
            @__w.Write(LS.General.PathPrefix());
            // Each reply, success or failure, adds one to count. When count reaches total with no
            // failures queued, the ping link and filters are restored and pingers cleared.
            // Failures are queued in repingers; once count reaches total, count drops by the queue
            // length and the queued assets are pinged again: with 5 pinged and 1 failed, count
            // goes back to 4 and one retry runs. Every request is kept in window.xhr so getReport
            // can abort those still open. AdjustLastcolumn narrows the first table's last column
            // by 23px. redirectToExport posts the selection, then navigates with the current
            // search parameters so the export matches the view.
            @__w.Write("images/neutral.png\");    \n                        }    \n\n            $asset.classN" +
                    "ame = $asset.className;//force faster redraw trick\n            if (window.pingassets.co" +
                    "unt == window.pingassets.total) {\n                if(window.repingers.length == 0) {\n    " +
                    "                //check if really complete\n                    $(\'#indi\').css(\"display" +
                    "\", \"none\");\n                    $(\'#pinglink\').attr(\"href\", \"javascript:pingassets()\");" +
                    "\n                    $(\'#pinglink\').removeClass(\"disabled\");\n                    $(\".fil" +
                    "tercol\").removeAttr(\"disabled\");\n                    window.pingers = null;\n             " +
                    "   }\n                else {\n                    window.pingassets.count = window.pinga" +
                    "ssets.count - window.repingers.length;\n                    for(var i = 0; i < window.re" +
                    "pingers.length; i++) {\n                        PingAsset(window.repingers[i]);\n             " +
                    "       }   \n                    window.repingers = [];\n                }          \n    " +
                    "        } else {\n                //  PingAsset($(\'.pinger\').eq(window.pingassets.count)" +
                    "); // ping next\n            }  \n        }).fail(function() {\n            window.pingass" +
                    "ets.count += $asset.length;\n            repingers.push(asset);\n            if (window.pin" +
                    "gassets.count == window.pingassets.total) {\n                window.pingassets.count = wi" +
                    "ndow.pingassets.count - window.repingers.length;\n                    for(var i = 0; i <" +
                    " window.repingers.length; i++) {\n                        PingAsset(window.repingers[i]);" +
                    "\n                    }\n                window.repingers = [];\n            }\n        });\n  " +
                    "      \n        if(window.xhr == undefined)window.xhr = new Array();\n        window.xhr.pu" +
                    "sh(t);\n    }\n\n    function AdjustLastcolumn() {\n        $(\"#reptable colgroup col:last-chi" +
                    "ld\").attr(\"width\", $(\"#reptable colgroup col:last-child\").attr(\"width\") - 23);\n    }\n" +
                    "\n    function redirectToExport(hyperlink) {\n        var tmprow = new Object();\n        $(" +
                    "\"#reptable tbody tr:visible input.chkrem:checked\").each(function(key) {\n            tmprow" +
                    "[parseInt(this.value)] = this.name;\n        });\n\n        $.post(\'");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("AssetActions.aspx?action=setassetsexport\', { \"AssetIDS\": JSON.stringify(tmprow) }, fun" +
                    "ction(data) {\n            data = JSON.parse(data);\n            if (data.Error) {\n          " +
                    "      CustomAlert(data.Emsg, \'Error\', \'error\');\n            }\n            else {\n     " +
                    "           var url = hyperlink;\n                url += getAssetSearchParameters();\n     " +
                    "           window.location = url;\n            }\n        });\n    }\n\n    $(document).on(\'c" +
                    "lick\', \'.exportlink\', function(e) {\n        e.preventDefault();\n        var element = $" +
                    "(this);\n\n        $.post(\'");
            // Export links first ask Export.aspx whether exporting is allowed and show the
            // returned message instead when it is not.
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Export.aspx?action=checkIsAllowed\', function(data) {\n            data = JSON.parse(dat" +
                    "a);\n            if (data.Error) {\n                CustomAlert(data.Emsg, \'Error\', \'error\'" +
                    ");\n            }\n            else {\n                if (!data.ReturnValues.IsAllowed) {\n  " +
                    "                  CustomAlert(data.ReturnValues.Message, \'Exporting not allowed\', \'warning" +
                    "\');\n                }\n                else {\n                    redirectToExport(element" +
                    ".attr(\'href\'));\n                }\n            }\n        });\n    });\n    \n    function get" +
                    "SelectedAssets() {\n            var tmprow = new Object();\n            $(\"#reptable tbody t" +
                    "r:visible input.chkrem:checked\").each(function (key) {\n                tmprow[parseInt(th" +
                    "is.value)] = this.name;\n            });\n            \n            return tmprow;\n        }" +
                    "\n\n    $(document).on(\'click\', \'.executeNow\', function(event) {\n            event.preventDe" +
                    "fault();\n            if(!$(this).is(\".disabledBtn\")) {\n                if (\"");
            // IsShareFilledIn is written into a quoted string and lowercased, so a rendering of
            // True or true lets deployment go on; anything else shows the share-setup warning.
            @__w.Write(LS.CF.DeploymentActions.IsShareFilledIn());
            // Asset ids are the keys of the selection object, joined with commas into the Assets
            // parameter; an empty selection shows an info alert instead of the dialog.
            @__w.Write("\".toLowerCase() == \"true\") {\n                    var assets = getSelectedAssets();\n   " +
                    "                 var ids = new Array();\n                    for(var id in assets)\n      " +
                    "              {\n                        ids.push(id);\n                    }\n              " +
                    "      var idString = ids.toString();\n                    if(ids.length > 0) {\n            " +
                    "            StandardDialog(\"");
            @__w.Write(LS.General.PathPrefix());
            // The deploy dialog callback puts r.Emsg above the buttons and returns false when the
            // reply has Error, true otherwise.
            @__w.Write("deployment/ScheduleActions.aspx?action=addConfig&source=assets&Assets=\"+idString, \"Depl" +
                    "oy\", function (data) {\n                            var r = $.parseJSON(data);\n           " +
                    "                 if (r.Error) {\n                                $(\".ui-dialog-buttonpane" +
                    " .verror\").remove();\n                                $(\".ui-dialog-buttonpane\").prepend(" +
                    "\"<div style=\'float: left;\' class=\'verror\' data-cy=\'errormessage\'>  <span class=\'rred\'>Er" +
                    "ror while saving:<br /> \" + r.Emsg + \"</span><br></div>\");\n                            ");
            @__w.Write("    return false;\n                            } else {\n                                re" +
                    "turn true;\n                            }\n                        },undefined, undefine" +
                    "d, \"Are you sure you want to deploy this package?\");\n                    }else if(ids.leng" +
                    "th == 0){\n                        CustomAlert(\"You have no assets selected. Please select" +
                    " the assets you want to deploy on.\", \"No Assets Selected\", \"info\");  \n                 " +
                    "   }\n                } else {\n                    CustomAlert(\"Provide an account wit" +
                    "h read-execute rights only on the shared folder.<br/>Using an administrator account is a" +
                    " severe security risk!<br/>This password will be accessible to all users. Click <a href=\'");
            @__w.Write(LS.General.PathPrefix());
            // getAssetSearchParameters builds the query text shared by getReport and
            // redirectToExport: page, page size as top, order, orderby with 1 used when
            // window.sort is the number 0, the scanning issue flag, and s1 from the fixed header
            // when it exists or the real one before the first CreateHead. Every filter value is
            // URI-encoded.
            @__w.Write("deployment/packageshares.aspx\'>here</a> to enter the details.\", \"Warning\", \"warning\");" +
                    "\n                }\n            }\n        });\n\n    function getAssetSearchParameters() " +
                    "{\n        var url = \'\';\n\n        url += \"&page=\" + window.currentpage;\n        url +=" +
                    " \"&top=\" + $(\"#pagesize\").val();\n        url += \"&order=\" + window.sortdir;\n        url " +
                    "+= \"&orderby=\" + (window.sort === 0 ? 1 : window.sort);\n        url += \"&scanningissues" +
                    "=\" + window.ScanningIssues;\n\n        if ($(\"#newhead\").length == 0) url += \"&s1=\" + en" +
                    "codeURIComponent($(\"#reptablehead input#s1\").val());\n        else url += \"&s1=\" + encodeU" +
                    "RIComponent($(\"#newhead input#s1\").val());\n\n        url += \'&s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(2));
            // Each multi-select filter sends its selection as a comma-joined list, or an empty
            // value when the filter is absent.
            @__w.Write("=\' + ($(\'#newhead2 #assetTypeFilter\').length ? encodeURIComponent($(\'#newhead2 #asset" +
                    "TypeFilter\').val().toString()) : \'\');\n        url += \'&s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(3));
            @__w.Write("=\' + ($(\'#newhead2 #assetDomainFilter\').length ? encodeURIComponent($(\'#newhead2 #ass" +
                    "etDomainFilter\').val().toString()) : \'\');\n        url += \'&s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(9));
            @__w.Write("=\' + ($(\'#newhead2 #assetIpLocationFilter\').length ? encodeURIComponent($(\'#newhead2" +
                    " #assetIpLocationFilter\').val().toString()) : \'\');\n        url += \'&s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(12));
            @__w.Write("=\' + ($(\'#newhead2 #assetStatesFilter\').length ? encodeURIComponent($(\'#newhead2 #asse" +
                    "tStatesFilter\').val().toString()) : \'\');\n        url += \'&s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(24));
            @__w.Write("=\' + ($(\'#newhead2 #assetLocationFilter\').length ? encodeURIComponent($(\'#newhead2 #as" +
                    "setLocationFilter\').val().toString()) : \'\');\n        url += \'&s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(7));
            @__w.Write("=\' + ($(\'#newhead2 #assetManufacturersFilter\').length ? encodeURIComponent($(\'#newhead" +
                    "2 #assetManufacturersFilter\').val().toString()) : \'\');\n        url += \'&s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(6));
            @__w.Write("=\' + ($(\'#newhead2 #assetModelsFilter\').length ? encodeURIComponent($(\'#newhead2 #asse" +
                    "tModelsFilter\').val().toString()) : \'\');\n        url += \'&s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(5));
            @__w.Write("=\' + ($(\'#newhead2 #assetOsFilter\').length ? encodeURIComponent($(\'#newhead2 #assetOsF" +
                    "ilter\').val().toString()) : \'\');\n        url += \'&s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(25));
            @__w.Write("=\' + ($(\'#newhead2 #buildingsFilter\').length ? encodeURIComponent($(\'#newhead2 #buildi" +
                    "ngsFilter\').val().toString()) : \'\');\n\n        for (var i = 4; i < 54; i++) {\n           " +
                    " if([");
            // The loop covers s4 to s53 but skips the indexes listed here, which are sent
            // separately above as multi-selects; this list and those lines must name the same
            // columns.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(2));
            @__w.Write(", ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(3));
            @__w.Write(", ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(9));
            @__w.Write(",\n                ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(12));
            @__w.Write(", ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(24));
            @__w.Write(", ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(7));
            @__w.Write(",\n                ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(6));
            @__w.Write(", ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(5));
            @__w.Write(", ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(25));
            // From 32 to 51, a column whose .customFieldFilter exists sends its multi-select: i =
            // 40 reads #customFieldFilter8. Any other index sends the text input of the fixed
            // header, or of the real header before the first CreateHead.
            @__w.Write("].indexOf(i) >= 0) continue;\n\n            if (i > 31 && i < 52 && $(\'.customFieldFilte" +
                    "r[rel=\"\' + (i - 32) + \'\"]\').length > 0) {\n                url += \"&s\" + i + \"=\" + ($(\'#" +
                    "newhead2 #customFieldFilter\' + (i - 32)).length ? encodeURIComponent($(\'#newhead2 #customF" +
                    "ieldFilter\' + (i - 32)).val().toString()) : \'\');\n            }\n            else if ($(" +
                    "\"#newhead2\").length == 0) url += \"&s\" + i + \"=\" + encodeURIComponent($(\"#reptablehead2" +
                    " input#s\" + i).length ? $(\"#reptablehead2 input#s\" + i).val() : \'\');\n            else url" +
                    " += \"&s\" + i + \"=\" + encodeURIComponent($(\"#newhead2 input#s\" + i).length ? $(\"#newhead2" +
                    " input#s\" + i).val() : \'\');\n        }\n        url += \"&s");
            // s54 is the select with blank, yes and no; '-1' is sent when the select is missing.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(54));
            @__w.Write("=\" + ($(\"#newhead2 select#s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(54));
            @__w.Write("\").val() == undefined ? \'-1\' : $(\"#newhead2 select#s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(54));
            @__w.Write("\").val());\n        ");
            // s55 carries the scanserver filter only when more than one scanserver exists;
            // otherwise it is sent empty.
            if ((this.ViewModel.Scanservers.Rows.Count > 1)) {
                @__w.Write("\n            url += \'&s");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(55));
                @__w.Write("=\' + ($(\'#newhead2 #assetScanserversFilter\').length ? encodeURIComponent($(\'#newh" +
                        "ead2 #assetScanserversFilter\').val().toString()) : \'\');\n        ");
            }
            else {
                @__w.Write("url += \"&s");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(55));
                @__w.Write("=\";");
            }
            // checkCdrScanningInProgress polls every 30 seconds until ReturnValue is '0', then
            // removes the banner and refits the layout.
            @__w.Write("\n\n        return url;\n    }\n\n    function checkCdrScanningInProgress() {\n        clearT" +
                    "imeout(checkCdrScanningInProgressTimeout);\n        $.get(\'");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Assetactions.aspx?action=checkcdrscanninginprogress\', function (data) {\n            da" +
                    "ta = JSON.parse(data);\n            if (data.ReturnValue === \'0\') {\n                cdrSca" +
                    "nningInProgress = \'0\';\n                $(\'#cdrScanningInProgress\').remove();            " +
                    "    \n                topBannersFix();\n            }\n            else {\n                chec" +
                    "kCdrScanningInProgressTimeout = setTimeout(function () {\n                    checkCdrScanni" +
                    "ngInProgress();\n                }, 30000);\n            }\n        });\n    }\n\n    function " +
                    "checkCdrHasInternetAccess() {\n        clearTimeout(checkCdrHasInternetAccessTimeout);\n " +
                    "       if ($(\'#addScanningCredentials\').length > 0) {\n            if ($(\'#addScanningCre" +
                    "dentials\').css(\'display\') !== \'none\') {\n                $.get(\'");
            @__w.Write(LS.General.PathPrefix());
            // The internet check runs only while the credentials banner exists and is visible,
            // otherwise it just reschedules; a '0' reply adds a single no-internet notice, any
            // other reply removes it, and each round schedules the next one 30 seconds later.
            @__w.Write("Assetactions.aspx?action=checkCdrHasInternetAccess\', function (data) {\n               " +
                    "     data = JSON.parse(data);\n                    if (data.ReturnValue === \'0\') {\n        " +
                    "                if ($(\'#addScanningCredentials #cdrNoInternet\').length == 0) {\n          " +
                    "                  $(\'#addScanningCredentials td:nth-child(2)\').append(\'<div id=\"cdrNoInt" +
                    "ernet\">No Internet connection. ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode("Credential-free Device Recognition"));
            @__w.Write(" will not work as designed. Click <a href=\"https://www.ralvorix.com/knowledgebase/cre" +
                    "dential-free-device-recognition#troubleshooting%22\" target=\"_blank\">here</a> to resolve " +
                    "the issue.</div>\');\n                            topBannersFix();\n                        }" +
                    "\n                    }\n                    else {\n                        $(\'#addSc" +
                    "anningCredentials #cdrNoInternet\').remove();\n                        topBannersFix();" +
                    "\n                    }\n                    checkCdrHasInternetAccessTimeout = setTimeout(" +
                    "function () {\n                        checkCdrHasInternetAccess();\n                    }");
            // Closing the credentials banner clears its flag and stops the check. topBannersFix
            // removes the #topBanners container once both banners are gone, then pushes the tables
            // down by its height plus 11 plus 28px: a 60px container gives the first wrapper a
            // 99px top margin and the second table 71px.
            @__w.Write(", 30000);\n                });\n            }\n            else {\n                checkCd" +
                    "rHasInternetAccessTimeout = setTimeout(function () {\n                    checkCdrHasInterne" +
                    "tAccess();\n                }, 30000);\n            }\n        }\n    }\n\n    $(document).on(" +
                    "\'click\', \'.infoBlockRefresh\', function(e) {\n        e.preventDefault();\n        window.lo" +
                    "cation.reload();\n    });\n\n    $(document).on(\'click\', \'#addScanningCredentials .closeinfob" +
                    "lock\', function () {\n        showAddCredentialsBanner = \'0\';\n        clearTimeout(checkC" +
                    "drHasInternetAccessTimeout);\n        $(\'#addScanningCredentials\').remove();\n        top" +
                    "BannersFix();\n    });\n\n    function topBannersFix() {\n        if ($(\'#addScanningCredenti" +
                    "als\').length <= 0 && $(\'#cdrScanningInProgress\').length <= 0) {\n            $(\'#topBanne" +
                    "rs\').remove();\n        }\n        let topBanners = $(\'#topBanners\');\n        var topBanne" +
                    "rsHeight = topBanners !== undefined && topBanners.length > 0 ? (parseInt(topBanners.heigh" +
                    "t()) + 11) : 0;\n        $(\'#reptablewrapper\').css(\'margin-top\', (topBannersHeight + 28) +" +
                    " \'px\');\n        $(\'#reptable2\').css(\'margin-top\', topBannersHeight + \'px\');\n        $(\"#new" +
                    "head2\").css(\'margin-top\', topBannersHeight + \'px\');\n    }\n</script>\n    \n<style type=" +
                    "\"text/css\">\n\n                \n   .rred .popup {\n       color: light-dark(var(--global-red" +
                    "-100), var(--global-red-90));\n   } \n   .rred a {\n       color: light-dark(var(--global-r" +
                    "ed-100), var(--global-red-90));\n   }    \n     .sorting_asc {\n       background: url(\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/sort_desc.png\") no-repeat scroll right center transparent;\n    }\n    .sorting_d" +
                    "esc {\n        \n         background: url(\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/sort_asc.png\") no-repeat scroll right center transparent;\n    }\n    #newhead,#r" +
                    "eptablehead, #newhead2 {\n        table-layout: fixed;\n        cursor: pointer;\n        ma" +
                    "rgin-left: ");
            // The fixed headers, first table and title are all indented by the left navigation
            // width plus 10, the same value in each rule so they line up.
            @__w.Write(System.Web.HttpUtility.HtmlEncode((LS.General.GetNavigationLeftWidth() + 10)));
            @__w.Write("px;                    \n        ");
            // Dark mode gets a gradient background; otherwise the header gradient image is used.
            if (LS.User.Current().DarkMode) {
                @__w.Write("\n            background: linear-gradient(to bottom, var(--global-dark-10) 0%,v" +
                        "ar(--global-dark-20) 100%);\n        ");
            }
            else {
                @__w.Write("\n            background: url(");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/table_header_gradient_1.png);\n        ");
            }
            @__w.Write("\n    }\n    #newhead \n    {\n        z-index: 5;\n        border-right: 1px solid #B6" +
                    "B6B6;\n        border-color: light-dark(#B6B6B6, var(--global-dark-50));\n        padding-" +
                    "right: 3px;\n    }\n    @media screen and (-webkit-min-device-pixel-ratio:0) { \n        #ne" +
                    "whead \n    {\n        padding-right: 0px;\n    }\n    } \n    #newhead2 \n    {\n        z-ind" +
                    "ex: 4;\n    }\n    #reptablehead2 {\n        table-layout: fixed;\n        cursor: pointer;" +
                    "\n        ");
            if ((LS.User.Current().DarkMode == false)) {
                @__w.Write("\n            background: url(");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/table_header_gradient_1.png);\n        ");
            }
            @__w.Write("\n    }\n    #reptablehead th, #reptablehead2 th {\n        padding-right: 10px;\n      " +
                    "      \n    }\n    .menuleft {\n        width: 140px;\n        position: fixed;          \n" +
                    "        height:100%;\n\t\tborder-right: 1px solid #B6B6B6;  \n\t\tz-index: 5; \n\t\tbackground-c" +
                    "olor: white;         \n    }  \n    .menuleft td.stippel {\n        padding-left: 2px;\n   " +
                    " }        \n    .reporttable {\n        border-top: 1px solid #B6B6B6;\n        white-space" +
                    ": nowrap;\n        empty-cells: show;\n    }\n.borderbot {\n    border-bottom: 1px solid #B6" +
                    "B6B6;\n    border-color: light-dark(#B6B6B6, var(--global-dark-40));\n}       \n.reporttable" +
                    " th  \n{   \n    color: light(var(--global-dark-100), var(--global-white-100));\n    font-size:" +
                    " 11px;\n    height: 30px;\n    padding-right: 2px;\n    text-align: left;      \n}\n.reporttabl" +
                    "e th \n{\n    padding-right: 3px;\n    padding-left: 3px;\n    padding-top: 2px;\n    padding-" +
                    "bottom: 2px;\n   \n}\n.reporttable td \n{\n    padding-right: 5px;\n    padding-left: 5px;\n   " +
                    " padding-top: 1px;\n    padding-bottom: 1px;\n}  \n        #reptable {\n            float: lef" +
                    "t;          \n            margin-left: ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode((LS.General.GetNavigationLeftWidth() + 10)));
            @__w.Write("px;\n            padding-right: 3px;\n            border-collapse: collapse;\n        }\n   " +
                    "      #reptable2 {\n            float: left;\n            border-collapse: collapse;\n " +
                    "       }\n        #reptable tr:nth-child(odd), #reptable2 tr:nth-child(odd)  \n        {\n" +
                    "            background-color: light-dark(#f0f0f0, var(--global-dark-30)); \n        }\n    " +
                    "    #reptable tbody tr, #reptable2 tbody tr  \n        {\n            height: 16px;\n        " +
                    "}\n        #reptable td, #reptable2 td{         \n            border-bottom: 1px dotted #E1E1E" +
                    "1;\n            border-color: light-dark(#E1E1E1, var(--global-dark-40));\n            text" +
                    "-overflow: ellipsis;\n            overflow: hidden;    \n        }\n        #reptable2 td sp" +
                    "an, #reptable2 td div \n        {\n            white-space: nowrap;   \n        }\n        .ev" +
                    "en {background: var(--global-neutral-10);}\n        #reptitle {\n            \n            width: 900%;\n            position: fixed;\n            font-size: 12px;\n            font-weight: bold;\n            height: 16px;\n            padding: 6px 5px;\n            text-align: left;\n            margin: 0px;\n            margin-left: ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode((LS.General.GetNavigationLeftWidth() + 10)));
            @__w.Write("px;\n            float: left;\n            z-index: 15;\n        }\n        #reptablewrapper");
            @__w.Write(" {\n            float: left;\n            margin-top: 28px;\n        }\n        #reptablewr");
            @__w.Write("apper2 {\n            margin-top: 28px;\n            padding-top: 28px;\n        }\n       " +
                    " #datatables \n        {\n            float: left;\n            margin-top: 28px;\n         " +
                    "   width: 100%;\n            clear: both;\n        }\n        \n        #loading {\n       " +
                    "     width: 400px;\n            height: 100px;\n            background-color: #FFFFFF;\n   " +
                    "         border: 1px solid #000000;\n            position: fixed;\n            top: 50%;\n  " +
                    "          left: 40%;\n            text-align: center;           \n        } \n         #loa" +
                    "ding span\n         {\n             top: 50%;\n             left: 190px;  \n             pos" +
                    "ition: absolute;\n         }\n         #assetsnotingrouptitle a.disabled:hover \n         " +
                    "{\n             cursor: default;\n             color: #555;\n         }\n        .rred a.re" +
                    "plink {\n             color: light-dark(var(--global-red-100), var(--global-red-90)) !imp" +
                    "ortant;\n             cursor: text;\n         }\n         .rred a.replink:hover {\n       " +
                    "       text-decoration: none;\n              cursor: text;              \n         }\n    " +
                    "     .lgr a.replink {\n             color: rgb(214, 214, 214);\n             cursor: text;" +
                    "\n         }\n         .lgr a.replink:hover {\n              text-decoration: none;\n      " +
                    "        cursor: text;              \n         }\n             \n         .menuleft td.conf" +
                    "igheader {          \n            padding: 0px;\n            font-size: 13px;\n            " +
                    "height: 28px;\n            padding-left: 5px;\n        } \n        \n        \n        #navi" +
                    "gationReport {\n            position: fixed;\n            bottom: 0px;\n          \n        " +
                    "    width: 100%;\n          \n            \n            height: 16px;\n          \n            " +
                    "background-image: url(\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/topbar.png\");\n    background-repeat: repeat-x;\n    cursor: pointer; \n    borde" +
                    "r-top: 1px solid #B6B6B6;\n    border-bottom: 1px solid #B6B6B6;\n            padding: 5px" +
                    ";   \n              \n        }\n        #navigationReport *\n        {\n            float: r" +
                    "ight;\n        }\n    #reptable tbody tr td, #reptable2 tbody tr td \n    {\n        height: " +
                    "19px;\n        height: 24px;\n    }\n    #reptable tbody tr, #reptable2 tbody tr  \n    {\n " +
                    "       height: 19px;\n    }    \n    #fakeScrollBar span table \n    {\n        visibility:" +
                    " hidden;   \n    } \n    #fakeScrollBar \n    {\n        position: fixed;\n        bottom: " +
                    "0px;   \n    }\n    #fakeScrollBar span\n    {\n        visibility: hidden;   \n    }\n    #" +
                    "minwidth \n    {\n        min-width: 985px;   \n    }\n    ");
            // The edit cursor and arrow icon are added under the same condition used for binding
            // editCustom, so only clickable cells look editable.
            if ((((this.Request["edit"] != null) 
                        && (this.Request["edit"].ToString() == "1")) 
                        && LS.User.Current().IsInRole(LS.Enums.Permission.ModifyAsset))) {
                @__w.Write("\n        .editCustom \n        {\n            cursor: pointer;   \n            backg" +
                        "round: url(");
                @__w.Write(LS.General.PathPrefix());
                @__w.Write("images/editArrow.png) no-repeat bottom right;\n        }\n    ");
            }
            @__w.Write("\n    #reptable tbody tr.selectedrow, #reptable2 tbody tr.selectedrow \n    {\n        " +
                    "background-color: light-dark(#ddeeff, var(--global-blue-40));\n    }\n    #reptable2 tbod" +
                    "y tr.selectedrow td.editCustom \n    {\n        background-color: light-dark(#ddeeff, var" +
                    "(--global-blue-40));\n    }\n    #fielderror \n    {\n        float: left; \n        white" +
                    "-space: nowrap; \n        color: light-dark(var(--global-red-100), var(--global-red-90))" +
                    "; \n        padding: 3px; \n        border: dashed 1px red; \n        padding: 3px;  \n  " +
                    "      background-color: white;\n    }\n    \n    .fieldpositioning \n    {\n        position" +
                    ": relative; \n    }\n    \n    \n    .pinger {\n        margin-left: 3px;\n        margin-to" +
                    "p: 7px;\n    }\n    \n    .ui-spinner {\n            display: inline-block;\n            ove" +
                    "rflow: hidden;\n            padding: 0;\n            position: relative;\n            verti" +
                    "cal-align: middle;\n        }\n        .ui-spinner-input {\n            background: none re" +
                    "peat scroll 0 0 transparent;\n            border: medium none;\n            margin: 0.2em 2" +
                    "2px 0.2em 0.4em;\n            padding: 0;\n            vertical-align: middle;\n        }\n " +
                    "       .ui-spinner-button {\n            cursor: default;\n            display: block;\n  " +
                    "          font-size: 0.5em;\n            height: 50%;\n            margin: 0;\n           " +
                    " overflow: hidden;\n            padding: 0;\n            position: absolute;\n            r" +
                    "ight: 0;\n            text-align: center;\n            width: 16px;\n            z-index: 1" +
                    "00;\n        }\n        .ui-spinner a.ui-spinner-button {\n            border-bottom: mediu" +
                    "m none;\n            border-right: medium none;\n            border-top: medium none;\n    " +
                    "    }\n        .ui-spinner .ui-icon {\n            left: 0;\n            margin-top: -8px;\n " +
                    "           position: absolute;\n            top: 50%;\n        }\n        .ui-spinner-up {\n " +
                    "           top: 0;\n        }\n        .ui-spinner-down {\n            bottom: 0;\n        }\n  " +
                    "      \n        .ui-spinner .ui-icon-triangle-1-s {\n            background-position: -65px -1" +
                    "6px;\n        }   \n        \n        .selectedrow\n        {\n            color: light-dark(var(--gl" +
                    "obal-dark-100), var(--global-white-100));   \n        }\n        .selectedrow.rred\n        {\n            color: light-dark(var(--global-red-100), var(--" +
                    "global-red-90));   \n        }\n        #reptable2 #appendbody2 .editCustom:hover \n        {\n            background-color: light-dark(#E3F0F7, var(--global-blue-40)) !importa" +
                    "nt;   \n        }\n\n        #cdrScanningInProgress, #addScanningCredentials {\n            flo" +
                    "at: left;\n            margin-left: 0px;\n            margin-top: -10px;\n            width:" +
                    " 100%;\n            z-index: 10;\n            background-color: light-dark(var(--global-white" +
                    "-100), var(--global-dark-7));\n        }\n        #cdrScanningInProgress .infoBlock, #addSca" +
                    "nningCredentials .infoBlock {\n            width: calc(100% - 10px) !important;\n           " +
                    " max-width: 100% !important;\n        }\n        #topBanners {\n            position: fixed;" +
                    "\n            margin-left: ");
            // The banner strip starts one pixel further right than the tables and takes the rest
            // of the width through calc(100% - offset).
            @__w.Write(System.Web.HttpUtility.HtmlEncode((LS.General.GetNavigationLeftWidth() + 11)));
            @__w.Write("px;\n            margin-top: 39px;\n            width: calc(100% - ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode((LS.General.GetNavigationLeftWidth() + 11)));
            @__w.Write("px);\n            z-index: 10;\n            background-color: light-dark(var(--global" +
                    "-white-100), var(--global-dark-7));\n        }\n\n        .fieldEditInput {\n            hei" +
                    "ght: auto;\n        }\n        #fieldEditor {\n            border: 1px dotted lightgrey;\n " +
                    "           background: light-dark(var(--global-white-100), var(--global-dark-100));\n    " +
                    "        position: fixed;\n            left: -9999px;\n            z-index: 1000;\n          " +
                    "  max-width: 150px;\n        }\n        #reptablewrapper2 .ss-main .ss-multi-selected {\n     " +
                    "       min-height: 26px;\n        }\n        #reptablewrapper2 .ss-main .ss-multi-selected" +
                    " {\n            border-color: light-dark(#dcdee2, var(--global-dark-0));\n        }\n     " +
                    "   #reptablewrapper2 .ss-main .ss-multi-selected {\n            background-color: light-d" +
                    "ark(#ffffff, var(--global-dark-50))\n        }\n        #reptablewrapper2 .ss-main .ss-multi" +
                    "-selected .ss-values .ss-value {\n            padding: 1px 5px;\n        }\n        .repor" +
                    "ttable .filtercol {\n            font-size: 14px;\n            height: 24px;\n        }\n      " +
                    "  #reptablewrapper2 .ss-main {\n            overflow: hidden;\n            display: block;\n " +
                    "           height: 26px;\n        }\n        #reptablewrapper2 .ss-main:hover, #reptablewr" +
                    "apper2 .ss-main:has(> .ss-open-below) {\n            overflow: inherit;\n        }\n        #r" +
                    "eptablewrapper2 .ss-main .ss-multi-selected .ss-add {\n            margin-top: 6px;\n        " +
                    "}\n</style>\n\n");
        }
        
        /// <summary>
        /// Builder for the MainContent template; like the head builder it adds no controls and only
        /// attaches __RenderContent2 as render delegate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            System.Web.UI.Control @__parser = @__ctrl;
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent2));
        }
        
        /// <summary>
        /// Writes the main block: loading overlay and box, left navigation with three menus, title
        /// bar with page size and paging, optional banners, the two tables with header and filter
        /// rows but empty bodies, and the containers for the fake scrollbar and field editor. The
        /// ids and classes written here are the ones the head script looks up.
        /// </summary>
        private void @__RenderContent2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // The loading overlay and box are visible from first paint until the first load
            // finishes, and sit above the field editor in stacking order, 1001 and 1009 against
            // 1000.
            @__w.Write("\n    <div id=\'loadingDialog\' class=\'ui-widget-overlay\' style=\'position:fixed;text-align" +
                    ": center; width: 100%; height: 100%; z-index: 1001;\'></div>\n<div id=\'loadingDialog2\' s" +
                    "tyle=\'padding: 5px;border: 1px solid black; background-color: white;color: black; font-" +
                    "size: 20px;position:fixed;top:50%;left:40%; z-index: 1009;\'><img class=\"loadingGif\" sty" +
                    "le=\'float:left;margin-right:5px;\' src=\'images/loading.gif\' /><div style=\'float:left;\'>P" +
                    "rocessing ...</div></div>\n\n    <div id=\"navigationLeft\">\n        ");
            // __o is a second reference to the same writer; each menu is a NavigationFrameControl
            // with an array of NavigationLinkControl entries, written out as one object.
            System.Web.UI.HtmlTextWriter @__o;
            LS.CustomControls.NavigationFrameControl __ctrl1;
            LS.CustomControls.NavigationLinkControl[] __ctrlarr1;
            @__o = @__w;
            __ctrl1 = new LS.CustomControls.NavigationFrameControl();
            __ctrl1.@Text = "Asset actions";
            // Nine slots, all filled below. CssClass assetaction hooks a link to the script's
            // action handler, and its data-action value picks the branch there, compared as exact
            // strings.
            __ctrlarr1 = new LS.CustomControls.NavigationLinkControl[9];
            // Rescan carries data-action rescan, the value the license gate checks.
            __ctrlarr1[0] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@CssClass = "assetaction";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@Image = "scanning-sm-w.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@Text = "Rescan asset(s)";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@Link = (LS.General.PathPrefix() + "AssetActions.aspx?action=rescans");
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@IsButton = true;
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@ExtraAttributes = new System.Collections.Generic.Dictionary<string, string>() {
				{
					"target",
					"frmrescan"
				},
				{
					"data-action",
					"rescan"
				}
			};
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@Permission = LS.Enums.Permission.Scan;
            // New asset and new location have no assetaction class, so the action handler leaves
            // them as plain links.
            __ctrlarr1[1] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[1])).@Image = "addtab.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[1])).@Text = "New asset";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[1])).@Link = (LS.General.PathPrefix() + "editasset.aspx?new=1");
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[1])).@Permission = LS.Enums.Permission.ModifyAsset;
            __ctrlarr1[2] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[2])).@Image = "addloc.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[2])).@Text = "New location";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[2])).@Link = (LS.General.PathPrefix() + "Map.aspx?new=1");
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[2])).@Permission = LS.Enums.Permission.ModifyAsset;
            // Wake on LAN's data-action is 'Wake On Lan', with exactly this casing and spacing, to
            // match the comparison in the action handler.
            __ctrlarr1[3] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[3])).@CssClass = "assetaction clicklink";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[3])).@Image = "action.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[3])).@Text = "Wake on LAN";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[3])).@Link = (LS.General.PathPrefix() + "AssetActions.aspx?action=wol");
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[3])).@ExtraAttributes = new System.Collections.Generic.Dictionary<string, string>() {
				{
					"target",
					"frmrescan"
				},
				{
					"data-action",
					"Wake On Lan"
				}
			};
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[3])).@Permission = LS.Enums.Permission.ManageConsole;
            // The id pinglink is used by the script to disable the link during a ping run and to
            // read its disabled state when sorting by ping.
            __ctrlarr1[4] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[4])).@ID = "pinglink";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[4])).@CssClass = "clicklink";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[4])).@Image = "tester.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[4])).@Text = "Ping assets";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[4])).@Link = "javascript:pingassets()";
            // data-action delete drives the confirmation, row removal and total updates.
            __ctrlarr1[5] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[5])).@CssClass = "clicklink assetaction";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[5])).@Image = "delete16.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[5])).@Text = "Delete";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[5])).@Link = (LS.General.PathPrefix() + "AssetActions.aspx?action=remove");
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[5])).@ExtraAttributes = new System.Collections.Generic.Dictionary<string, string>() {
				{
					"data-action",
					"delete"
				}
			};
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[5])).@Permission = LS.Enums.Permission.ModifyAsset;
            // addtogroup and the two links below open dialogs with the selection rather than a
            // confirmation.
            __ctrlarr1[6] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[6])).@CssClass = "clicklink assetaction";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[6])).@Image = "tag_green.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[6])).@Text = "Add to group";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[6])).@Link = (LS.General.PathPrefix() + "AssetActions.aspx?action=addtogroup");
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[6])).@ExtraAttributes = new System.Collections.Generic.Dictionary<string, string>() {
				{
					"data-action",
					"addtogroup"
				}
			};
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[6])).@Permission = LS.Enums.Permission.ModifyAsset;
            __ctrlarr1[7] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[7])).@CssClass = "clicklink assetaction";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[7])).@Image = "relationalmapping.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[7])).@Text = "Add relations";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[7])).@Link = (LS.General.PathPrefix() + "AssetActions.aspx?action=addrelation");
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[7])).@ExtraAttributes = new System.Collections.Generic.Dictionary<string, string>() {
				{
					"data-action",
					"addrelation"
				}
			};
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[7])).@Permission = LS.Enums.Permission.ModifyAsset;
            __ctrlarr1[8] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[8])).@CssClass = "clicklink assetaction";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[8])).@Image = "table_multiple_block.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[8])).@Text = "Mass edit assets";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[8])).@Link = (LS.General.PathPrefix() + "AssetActions.aspx?action=assetfieldschange");
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[8])).@ExtraAttributes = new System.Collections.Generic.Dictionary<string, string>() {
				{
					"data-action",
					"assetfieldschange"
				}
			};
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[8])).@Permission = LS.Enums.Permission.ModifyAsset;
            __ctrl1.@Links = __ctrlarr1;
            // Writing the control object outputs its string form into the response at this point.
            __o.Write(__ctrl1);
            @__w.Write("\n\n        ");
            @__o = @__w;
            __ctrl1 = new LS.CustomControls.NavigationFrameControl();
            __ctrl1.@Text = "Options";
            __ctrlarr1 = new LS.CustomControls.NavigationLinkControl[7];
            // The two mode links receive opposite SpecialRequirements: Viewing mode true only when
            // edit is "1", Editing mode true otherwise, so in any request just one of them has it
            // set.
            __ctrlarr1[0] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@CssClass = "clicklink";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@Image = "return.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@Text = "Viewing mode";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@Link = (LS.General.PathPrefix() + "Assets.aspx");
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@Permission = LS.Enums.Permission.ModifyAsset;
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@SpecialRequirements = ((this.Request["edit"] != null) 
                        && (this.Request["edit"] == "1"));
            __ctrlarr1[1] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[1])).@CssClass = "clicklink";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[1])).@Image = "edit.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[1])).@Text = "Editing mode";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[1])).@Link = (LS.General.PathPrefix() + "Assets.aspx?edit=1");
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[1])).@Permission = LS.Enums.Permission.ModifyAsset;
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[1])).@SpecialRequirements = ((this.Request["edit"] == null) 
                        || (this.Request["edit"] != "1"));
            // The ids qrcode and qrcodes are the selectors of the JPG and PDF click handlers in
            // the script.
            __ctrlarr1[2] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[2])).@ID = "qrcode";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[2])).@CssClass = "clicklink qrprevent";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[2])).@Image = "qrcode.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[2])).@Text = "QR codes (JPG)";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[2])).@Link = (LS.General.PathPrefix() + "AssetActions.aspx?action=qrcodesingle");
            __ctrlarr1[3] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[3])).@ID = "qrcodes";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[3])).@CssClass = "clicklink qrprevent";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[3])).@Image = "qrcode.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[3])).@Text = "QR codes (PDF)";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[3])).@Link = (LS.General.PathPrefix() + "AssetActions.aspx?action=qrcodes");
            // The exportlink class routes a click through the allowed check and redirectToExport
            // instead of following the link.
            __ctrlarr1[4] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[4])).@ID = "exportxls";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[4])).@CssClass = "clicklink exportlink";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[4])).@Image = "excel.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[4])).@Text = "Export to Excel";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[4])).@Link = (LS.General.PathPrefix() + "export.aspx?export=xls&det=allassets");
            __ctrlarr1[5] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[5])).@CssClass = "clicklink exportlink";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[5])).@Image = "csv.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[5])).@Text = "Export to CSV";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[5])).@Link = (LS.General.PathPrefix() + "export.aspx?export=csv&type=2&det=allassets");
            ((LS.CustomControls.LsControl)(__ctrlarr1[5])).@CypressAttribute = "assets-exporttocsv";
            __ctrlarr1[6] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[6])).@CssClass = "clicklink exportlink";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[6])).@Image = "xml.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[6])).@Text = "Export to XML";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[6])).@Link = (LS.General.PathPrefix() + "export.aspx?export=xml&type=2&det=allassets");
            __ctrl1.@Links = __ctrlarr1;
            __o.Write(__ctrl1);
            @__w.Write("\n\n        ");
            @__o = @__w;
            // The deployment menu sets its permission on the frame rather than the link; the link
            // target is '#' and its executeNow class triggers the deploy script.
            __ctrl1 = new LS.CustomControls.NavigationFrameControl();
            __ctrl1.@Text = "Deployment";
            __ctrl1.@Permission = LS.Enums.Permission.DeployPackage;
            __ctrlarr1 = new LS.CustomControls.NavigationLinkControl[1];
            __ctrlarr1[0] = new LS.CustomControls.NavigationLinkControl();
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@CssClass = "clicklink executeNow";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@Image = "package.png";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@Text = "Deploy package";
            ((LS.CustomControls.NavigationLinkControl)(__ctrlarr1[0])).@Link = "#";
            __ctrl1.@Links = __ctrlarr1;
            __o.Write(__ctrl1);
            // #totalassets starts empty and is filled by getReport with the count or range.
            @__w.Write("\n    </div>\n\n        <div id=\"reptitle\">All Assets <span id=\"totalassets\"></span>\n   " +
                    "     <a style=\"margin-left: 15px;\"href=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("Assets.aspx");
            @__w.Write(System.Web.HttpUtility.HtmlEncode((this.Request["edit"] == "1" ? "?edit=1" : "")));
            @__w.Write("\">Remove filters</a>\n        \n                          <div style=\" float: right; " +
                    "position: fixed; right: 0; top: ");
            // The page-size and paging boxes are placed by fixed top offsets derived from the menu
            // height, 5 and 7 pixels below it.
            @__w.Write(System.Web.HttpUtility.HtmlEncode((LS.General.GetMenuHeight() + 5)));
            // The page size select offers 250, 500 and 1000; the first is selected by default and
            // read on every request as top.
            @__w.Write("px;\">\n               <span>Display: </span>\n         <select style=\"margin-top:-2px;" +
                    " margin-right: 20px;\" id=\"pagesize\"><option value=\"250\">250</option><option value=\"500" +
                    "\">500</option><option value=\"1000\">1000</option></select>\n       </div>\n\n            " +
                    "  <div style=\"position: fixed; left: 50%; top: ");
            @__w.Write(System.Web.HttpUtility.HtmlEncode((LS.General.GetMenuHeight() + 7)));
            // Previous starts disabled, matching page 1.
            @__w.Write("px;\">\n               <div style=\"float: left;margin-right: 60px;\">\n               " +
                    " <a href=\"#\" id=\"prevp\" rel=\"1\" class=\"disabled prevbtn\"><img width=\"12\" height=\"12\"" +
                    " align=\"middle\" style=\" margin-left: -1px; margin-right: 5px;\" src=\"css\\images\\back_ena" +
                    "bled.png\">&nbsp;Previous</a>\n                <span> - </span>\n                <span style=\"" +
                    "margin-left: 5px; margin-right: 5px;\" id=\"curpage\">1</span>\n                <span> - </s" +
                    "pan>\n                <a href=\"#\" id=\"nextp\" rel=\"2\" class=\"nextbtn\">Next&nbsp;<img width=" +
                    "\"12\" height=\"12\" align=\"middle\" style=\"margin-right: -1px; margin-left: 5px;\" src=\"css" +
                    "\\images\\forward_enabled.png\"></a>\n               \n            </div>\n          <" +
                    "/div>\n        \n        </div>\n\n    ");
            // The banner container is written only when at least one banner applies; each banner
            // comes from running InfoBlock.aspx through Server.Execute, with the id the script
            // later looks for.
            if ((this.ViewModel.CdrScanningInProgress || this.ViewModel.ShowAddCredentialsBanner)) {
                @__w.Write("\n        <div id=\"topBanners\">\n            ");
                if (this.ViewModel.CdrScanningInProgress) {
                    // The scanning-in-progress banner passes a show-once type and the id of its
                    // static info block.
                    this.Server.Execute((((LS.General.PathPrefix() + "InfoBlock.aspx?id=cdrScanningInProgress&display=1&type=") 
                                    + ((int)LS.Models.Statistics.InfoBlockType.ShowInfoBlockOnce).ToString()) 
                                    + ("&static=" 
                                    + LS.Models.InfoBlocks.StaticInfoBlock.CdrScanningInProgress.InfoBlockId.ToString())));
                }
                if (this.ViewModel.ShowAddCredentialsBanner) {
                    this.Server.Execute(((LS.General.PathPrefix() + "InfoBlock.aspx?id=addScanningCredentials&display=1&type=") 
                                    + ((int)LS.Models.Statistics.InfoBlockType.NoCredentials).ToString()));
                }
                @__w.Write("\n        </div>\n    ");
            }
            // The first table holds only the checkbox, scan issue, icon and name columns; its
            // first header row carries sort keys and the second the filter inputs.
            @__w.Write("\n\n<div id=\"dataTables\">\n    <div id=\"reptablewrapper\" style=\"margin-bottom: 15px;" +
                    "\">\n        <table id=\"reptable\" class=\"reporttable\" cellpadding=\"0\" cellspacing=\"0\">\n " +
                    "           <thead id=\"reptablehead\">\n                <tr>\n                    <th sty" +
                    "le=\"width: 16px;\" class=\"noSort\"></th>\n                    <th class=\"colscanningissu" +
                    "es\" data-sort=\"");
            // The scan issue column sorts by -1 and starts hidden when there are no scanning
            // issues; the script shows it when a response reports some.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(-1));
            @__w.Write("\" title=\"Scan issues\" ");
            if ((this.ViewModel.ScanningIssues == false)) {
                @__w.Write("style=\"display: none;\"");
            }
            @__w.Write("><img alt=\"\" src=\"");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/warning-grey16.png\" width=\"12\" height=\"12\"/></th>\n                    <th " +
                    "style=\"width: 10px;\" class=\"noSort\"></th>\n                    <th class=\"sorting_asc\"" +
                    " data-sort=\"");
            // Name sorts by 1 and starts marked ascending, matching the initial window.sort and
            // sortdir.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(1));
            @__w.Write("\">Name</th>\n                </tr>\n                <tr>\n                    <th sty" +
                    "le=\"text-align: center;\"><input type=\"checkbox\" id=\"checkall\" style=\"margin: 0 auto; pa" +
                    "dding: 0px;\" /></th>\n                    <th class=\"colscanningissues\" ");
            if ((this.ViewModel.ScanningIssues == false)) {
                @__w.Write("style=\"display: none;\"");
            }
            @__w.Write("></th>\n                    <th></th>\n                    <th><input class=\'filtercol" +
                    " reportsearchfield\' type=\'text\' id=\"s1\" /></th>\n                </tr>\n             " +
                    "   </thead>\n            <tbody id=\"appendbody\" data-cy=\"assets-table\">\n       \n       " +
                    "     </tbody>\n        </table>\n    </div>\n\n    <div id=\"reptablewrapper2\" style=\"overf" +
                    "low-x: hidden; border-left: 1px solid #B6B6B6; border-color: light-dark(#B6B6B6, var(--glo" +
                    "bal-dark-50)); margin-bottom: 40px;\">\n    \n        <table id=\"reptable2\" class=\"report" +
                    "table\" cellpadding=\"0\" cellspacing=\"0\">\n            <thead id=\"reptablehead2\">\n       " +
                    "         <tr style=\"padding-left: 1px;\">\n                    <th id=\"colType\" data-fie" +
                    "ld=\"Assettype\" data-type=\"assettype\" data-values=\"\" data-sort=\"");
            // Second-table header cells carry data-field and data-type, read by editCustom and
            // sendAssetData, and data-sort, the number sent as orderby; the ids col plus field
            // name are how mass-edit patches find their column.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(2));
            @__w.Write("\" style=\"min-width: 185px;\">Type</th>\n                    <th id=\"colDomain\" data-fi" +
                    "eld=\"Domain\" data-type=\"domain\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(3));
            @__w.Write("\" style=\"min-width: 185px;\">Domain</th>\n                    <th id=\"colLastUser\" dat" +
                    "a-field=\"LastUser\" data-type=\"0\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(4));
            @__w.Write("\">Last User</th>\n                    <th id=\"colOS\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(5));
            @__w.Write("\"><span style=\"white-space: nowrap;\">OS &nbsp;</span></th>\n                    <th i" +
                    "d=\"colModel\" data-field=\"Model\" data-type=\"0\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(6));
            @__w.Write("\">Model</th>\n                    <th id=\"colManufacturer\" data-field=\"Manufacturer" +
                    "\" data-type=\"0\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(7));
            @__w.Write("\">Manufacturer</th>\n                    <th id=\"colIPAddress\" data-field=\"IPAddress\"" +
                    " data-type=\"ip\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(8));
            @__w.Write("\"><span style=\"white-space: nowrap;\">IP Address</span></th>\n                    <th " +
                    "id=\"colIPLocation\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(9));
            @__w.Write("\"><span style=\"white-space: nowrap;\" style=\"min-width: 185px;\">IP Location</span></" +
                    "th>\n                    <th colspan=\"MACAddress\" data-field=\"Mac\" data-type=\"mac\" data" +
                    "-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(10));
            @__w.Write("\"><span style=\"white-space: nowrap;\">Mac Address</span></th>\n                    <" +
                    "th id=\"colOU\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(11));
            @__w.Write("\">OU</th>\n                    <th id=\"colState\" data-field=\"State\" data-type=\"sta" +
                    "te\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(12));
            @__w.Write("\">State</th>\n                    <th id=\"colFirstseen\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(13));
            @__w.Write("\">Created at</th>\n                    <th data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(14));
            @__w.Write("\">Last successful scan</th>\n                    <th id=\"colLastTried\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(15));
            @__w.Write("\"><span style=\"white-space: nowrap;\">Last scan attempt</span></th>\n                    <" +
                    "th id=\"colDescription\" data-field=\"Description\" data-type=\"1\" data-lockable=\"1\" data" +
                    "-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(16));
            @__w.Write("\"><span style=\"white-space: nowrap;\">Description</span></th>\n                    <t" +
                    "h id=\"colPurchaseDate\" data-field=\"PurchaseDate\" data-type=\"2\" data-lockable=\"1\" data-" +
                    "sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(17));
            @__w.Write("\"><span style=\"white-space: nowrap;\">Purchase Date</span></th>\n                    <t" +
                    "h id=\"colWarrantyDate\" data-field=\"WarrantyDate\" data-type=\"2\" data-lockable=\"1\" data-s" +
                    "ort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(18));
            @__w.Write("\"><span style=\"white-space: nowrap;\">Warranty Date</span></th>\n                    <th" +
                    " id=\"colFQDN\" data-field=\"FQDN\" data-type=\"0\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(19));
            @__w.Write("\">FQDN</th>\n                    <th id=\"colDNSName\" data-field=\"DNSName\" data-ty" +
                    "pe=\"0\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(20));
            @__w.Write("\"><span style=\"white-space: nowrap;\">DNS Name</span></th>\n                    <th id=" +
                    "\"colLastPatched\" data-field=\"LastPatched\" data-type=\"2\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(21));
            @__w.Write("\"><span style=\"white-space: nowrap;\">Last Patched</span></th>\n                    <" +
                    "th id=\"colLastFullBackup\" data-field=\"LastFullBackup\" data-type=\"2\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(22));
            @__w.Write("\"><span style=\"white-space: nowrap;\">Last Full Backup</span></th>\n                    <" +
                    "th id=\"colLastFullimage\" data-field=\"LastFullimage\" data-type=\"2\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(23));
            @__w.Write("\"><span style=\"white-space: nowrap;\">Last Full Image</span></th>\n                    <" +
                    "th id=\"colLocation\" data-field=\"Location\" data-type=\"0\" data-lockable=\"1\" data-sort=\"" +
                    "");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(24));
            @__w.Write("\" style=\"min-width: 185px;\">Location</th>\n                    <th id=\"colBuilding\" d" +
                    "ata-field=\"Building\" data-type=\"0\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(25));
            @__w.Write("\" style=\"min-width: 120px;\">Building</th>\n                    <th id=\"colDepartment\"" +
                    " data-field=\"Department\" data-type=\"0\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(26));
            @__w.Write("\">Department</th>\n                    <th id=\"colBranchoffice\" data-field=\"Branchoffi" +
                    "ce\" data-type=\"0\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(27));
            @__w.Write("\">Branchoffice</th>\n                    <th id=\"colBarcode\" data-field=\"BarCode\" dat" +
                    "a-type=\"0\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(28));
            @__w.Write("\">Barcode</th>\n                    <th id=\"colContact\" data-field=\"Contact\" data-t" +
                    "ype=\"0\" data-lockable=\"1\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(29));
            @__w.Write("\">Contact </th>\n                    <th id=\"colSerialnumber\" data-field=\"Serialnumb" +
                    "er\" data-type=\"0\" data-lockable=\"1\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(30));
            @__w.Write("\">Serialnumber</th>\n                    <th id=\"colOrderNumber\" data-field=\"OrderNum" +
                    "ber\" data-type=\"0\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(31));
            @__w.Write("\">Order Number </th>\n\n                    ");
            // One header per custom field, sorting by 32 plus its position: the first custom field
            // has data-field Custom1 and data-sort 32.
            for (int i = 0; (i < this.ViewModel.CustomFields.Count); i = (i + 1)) {
                @__w.Write("\n                        <th id=\"col");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(this.ViewModel.CustomFields[i].CustomName));
                @__w.Write("\" data-type=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(this.ViewModel.CustomFields[i].Type));
                @__w.Write("\" data-field=\"Custom");
                @__w.Write(System.Web.HttpUtility.HtmlEncode((i + 1)));
                @__w.Write("\" data-customname=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(this.ViewModel.CustomFields[i].DisplayName));
                @__w.Write("\" data-values=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(this.ViewModel.CustomFields[i].Values));
                @__w.Write("\" data-sort=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode((i + 32)));
                @__w.Write("\" ");
                // Combobox and multi-select columns get a minimum width for their multi-select
                // filter.
                if (((this.ViewModel.CustomFields[i].Type == LS.CF.Models.Fields.FieldType.Combobox) 
                            || (this.ViewModel.CustomFields[i].Type == LS.CF.Models.Fields.FieldType.MultiSelect))) {
                    @__w.Write("style=\"min-width: 145px;\"");
                }
                @__w.Write("><span style=\"white-space: nowrap;\">");
                // The header shows the display name, or the custom name when the display name is
                // empty.
                @__w.Write(System.Web.HttpUtility.HtmlEncode(((this.ViewModel.CustomFields[i].DisplayName == "") 
                                ? this.ViewModel.CustomFields[i].CustomName : this.ViewModel.CustomFields[i].DisplayName)));
                @__w.Write("</span></th>\n                    ");
            }
            // Columns 52 and 53 are written only when ContainsSccmScans is set, the same condition
            // as their cells and filters.
            if (this.ViewModel.ContainsSccmScans) {
                @__w.Write("\n                        <th id=\"colScannedBy\" data-field=\"ScannedBy\" data" +
                        "-type=\"0\" data-sort=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(52));
                @__w.Write("\">Scanned by </th>\n                        <th id=\"colServerName\" data-field=\"" +
                        "ServerName\" data-type=\"0\" data-sort=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(53));
                @__w.Write("\">SCCM Server </th>\n                    ");
            }
            @__w.Write("\n                    <th id=\"colPreventCleanup\" data-field=\"PreventCleanup\" data" +
                    "-type=\"3\" data-sort=\"");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(54));
            @__w.Write("\"><span style=\"white-space: nowrap;\">Not affected by cleanup options</span></th>\n  " +
                    "                  ");
            // The scanserver column needs more than one scanserver, as do its cells and filter.
            if ((this.ViewModel.Scanservers.Rows.Count > 1)) {
                @__w.Write("<th id=\"ColScanserver\" data-field=\"Scanserver\" data-type=\"scanserver\" data-" +
                        "sort=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(55));
                @__w.Write("\" style=\"min-width: 185px;\"><span style=\"white-space: nowrap;\">Scanserver</span" +
                        "></th>");
            }
            @__w.Write("\n\n                    <th style=\"width: 100%;\"></th>\n                </tr>\n     " +
                    "           <tr>\n                    <th>\n                        <select id=\"s");
            // The type filter has no None option; CreateHead turns it into a multi-select.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(2));
            @__w.Write("\">\n                            ");
            foreach (System.Data.DataRow rw in this.ViewModel.Assettypes.Rows) {
                @__w.Write("\n                                <option value=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(rw["AssetType"]));
                @__w.Write("\">");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(rw["AssetTypename"]));
                @__w.Write("</option>\n                            ");
            }
            @__w.Write("\n                        </select>\n                    </th>\n                    <th>\n" +
                    "                        <select id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(3));
            @__w.Write("\">\n                            <option value=\"-1\">None</option>\n                 " +
                    "           ");
            // The domain filter starts with None as -1, then one option per domain with the same
            // text as value and label.
            foreach (System.Data.DataRow rw in this.ViewModel.Domains.Rows) {
                @__w.Write("\n                                \n                                <option value=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(rw["Domain"]));
                @__w.Write("\">");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(rw["Domain"]));
                @__w.Write("</option>\n                                </optgroup>\n                            ");
            }
            @__w.Write("\n                        </select>\n                    </th>\n                    <th" +
                    "><input class=\'filtercol reportsearchfield\' type=\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(4));
            @__w.Write("\" /></th>\n                    <th>\n                        <select id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(5));
            @__w.Write("\">\n                            <option value=\"-1\">None</option>\n                 " +
                    "           <option value=\"Not scanned\">Not scanned</option>\n                          " +
                    "  ");
            // OS options are grouped by Item2: a new optgroup opens whenever the group differs
            // from the previous item's, closing the one before, so (A, G1), (B, G1), (C, G2) gives
            // G1 with A and B and G2 with C. Items of one group must be adjacent, or its label
            // appears twice. The tag after the loop closes the last group.
            string groupTmp = "";
            foreach (System.Tuple<string, string> ostemp in this.ViewModel.Oses) {
                if ((string.IsNullOrEmpty(groupTmp) 
                            || (ostemp.Item2 != groupTmp))) {
                    if (!string.IsNullOrEmpty(groupTmp)) {
                        @__w.Write("\n                                        </optgroup>\n                 " +
                                "                   ");
                    }
                    groupTmp = ostemp.Item2;
                    @__w.Write("\n                                    <optgroup label=\"");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(groupTmp));
                    @__w.Write("\">\n                                ");
                }
                @__w.Write("\n                                <option value=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(ostemp.Item1));
                @__w.Write("\">");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(ostemp.Item1));
                @__w.Write("</option>\n                            ");
            }
            @__w.Write("\n                            </optgroup>\n                        </select>\n       " +
                    "             </th>\n                    <th>\n                        <select id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(6));
            @__w.Write("\">\n                            <option value=\"-1\">None</option>\n                 " +
                    "           ");
            foreach (string model in this.ViewModel.Models) {
                @__w.Write("\n                                <option value=\"");
                // Commas inside a model name become '|||' in the option value, because the
                // filter's selection is sent as a comma-joined list and a raw comma would split
                // one name into two.
                @__w.Write(System.Web.HttpUtility.HtmlEncode(model.Replace(",", "|||")));
                @__w.Write("\">");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(model));
                @__w.Write("</option>\n                            ");
            }
            @__w.Write("\n                        </select>\n                    </th>\n                    <th" +
                    ">\n                        <select id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(7));
            @__w.Write("\">\n                            <option value=\"-1\">None</option>\n                 " +
                    "           ");
            foreach (string manufacturer in this.ViewModel.Manufacturers) {
                @__w.Write("\n                                <option value=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(manufacturer.Replace(",", "|||")));
                @__w.Write("\">");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(manufacturer));
                @__w.Write("</option>\n                            ");
            }
            @__w.Write("\n                        </select>\n                    </th>\n\n                    <" +
                    "th><input class=\'filtercol reportsearchfield\' type=\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(8));
            @__w.Write("\" /></th>\n                    <th>\n                        <select id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(9));
            @__w.Write("\">\n                            ");
            // IP location options use the location id as value and its name as label.
            foreach (System.Data.DataRow rw in this.ViewModel.IpLocations.Rows) {
                @__w.Write("\n                                <option value=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(rw["LocationID"]));
                @__w.Write("\">");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(rw["ipLocation"]));
                @__w.Write("</option>\n                            ");
            }
            @__w.Write("\n                        </select>\n                    </th>\n                    <th" +
                    "><input class=\'filtercol reportsearchfield\' type=\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(10));
            @__w.Write("\" /></th>\n                    <th><input class=\'filtercol reportsearchfield\' type=" +
                    "\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(11));
            @__w.Write("\" /></th>\n                    <th>\n                        <select id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(12));
            @__w.Write("\">\n                            ");
            foreach (LS.Models.Assets.AssetState stTemp in this.ViewModel.States) {
                @__w.Write("\n                                <option value=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(stTemp.State));
                @__w.Write("\">");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(stTemp.StateName));
                @__w.Write("</option>\n                            ");
            }
            @__w.Write("\n                        </select>\n                    </th>\n                    <th" +
                    "><input class=\'filtercol reportsearchfield\' type=\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(13));
            @__w.Write("\" /></th>\n                    <th><input class=\'filtercol reportsearchfield\' type=" +
                    "\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(14));
            @__w.Write("\" /></th>\n                    <th><input class=\'filtercol reportsearchfield\' type=" +
                    "\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(15));
            @__w.Write("\" /></th>\n                    <th><input class=\'filtercol reportsearchfield\' type=" +
                    "\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(16));
            @__w.Write("\" /></th>\n                    <th><input class=\'filtercol reportsearchfield\' type=" +
                    "\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(17));
            @__w.Write("\" /></th>\n                    <th><input class=\'filtercol reportsearchfield\' type=" +
                    "\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(18));
            @__w.Write("\" /></th>\n                    <th><input class=\'filtercol reportsearchfield\' type=" +
                    "\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(19));
            @__w.Write("\" /></th>\n                    <th><input class=\'filtercol reportsearchfield\' type=" +
                    "\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(20));
            @__w.Write("\" /></th>\n                    <th><input class=\'filtercol reportsearchfield\' type=" +
                    "\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(21));
            @__w.Write("\" /></th>\n                    <th><input class=\'filtercol reportsearchfield\' type=" +
                    "\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(22));
            @__w.Write("\" /></th>\n                    <th><input class=\'filtercol reportsearchfield\' type=" +
                    "\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(23));
            @__w.Write("\" /></th>\n                    <th>\n                        <select id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(24));
            @__w.Write("\">\n                            <option value=\"-1\">None</option>\n                 " +
                    "           ");
            foreach (string location in this.ViewModel.Locations) {
                @__w.Write("\n                                <option value=\"");
                // Locations and, below, buildings swap commas for '|||' in their values the same
                // way as models.
                @__w.Write(System.Web.HttpUtility.HtmlEncode(location.Replace(",", "|||")));
                @__w.Write("\">");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(location));
                @__w.Write("</option>\n                            ");
            }
            @__w.Write("\n                        </select>\n                    </th>\n                    <th" +
                    ">\n                        <select id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(25));
            @__w.Write("\">\n                            <option value=\"-1\">None</option>\n                 " +
                    "           ");
            foreach (string building in this.ViewModel.Buildings) {
                @__w.Write("\n                                <option value=\"");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(building.Replace(",", "|||")));
                @__w.Write("\">");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(building));
                @__w.Write("</option>\n                            ");
            }
            @__w.Write("\n                        </select>\n                    </th>\n                    <th" +
                    "><input class=\'filtercol reportsearchfield\' type=\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(26));
            @__w.Write("\" /></th>\n                    <th><input class=\'filtercol reportsearchfield\' type=" +
                    "\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(27));
            @__w.Write("\" /></th>\n                    <th><input class=\'filtercol reportsearchfield\' type=" +
                    "\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(28));
            @__w.Write("\" /></th>\n                    <th><input class=\'filtercol reportsearchfield\' type=" +
                    "\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(29));
            @__w.Write("\" /></th>\n                    <th><input class=\'filtercol reportsearchfield\' type=" +
                    "\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(30));
            @__w.Write("\" /></th>\n                    <th><input class=\'filtercol reportsearchfield\' type=" +
                    "\'text\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(31));
            @__w.Write("\" /></th>\n\n                    ");
            // Filter cells for custom fields use a fixed 20, reading CustomFields[0] to [19], so
            // the list must hold at least 20 entries.
            for (int i = 0; (i < 20); i = (i + 1)) {
                @__w.Write("\n                        <th>\n                            ");
                if (((this.ViewModel.CustomFields[i].Type == LS.CF.Models.Fields.FieldType.Combobox) 
                            || (this.ViewModel.CustomFields[i].Type == LS.CF.Models.Fields.FieldType.MultiSelect))) {
                    // Allowed values are split on commas with empty parts dropped: "a,,b" gives a
                    // and b.
                    string[] features = this.ViewModel.CustomFields[i].Values.Split(new string[] { ",", }, System.StringSplitOptions.RemoveEmptyEntries);
                    @__w.Write("\n                                <select id=\"s");
                    // The id s plus 32 plus i and the rel i are what CreateHead and
                    // getAssetSearchParameters use to find this select.
                    @__w.Write(System.Web.HttpUtility.HtmlEncode((32 + i)));
                    @__w.Write("\" class=\"customFieldFilter\" rel=\"");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(i));
                    @__w.Write("\">\n                                    ");
                    foreach (string value in features) {
                        @__w.Write("\n                                        <option value=\"");
                        @__w.Write(System.Web.HttpUtility.HtmlEncode(value));
                        @__w.Write("\">");
                        @__w.Write(System.Web.HttpUtility.HtmlEncode(value));
                        @__w.Write("</option>\n                                    ");
                    }
                    @__w.Write("\n                                </select>\n                            ");
                }
                else {
                    // Other custom field types filter by free text.
                    @__w.Write("\n                                <input class=\'filtercol reportsearchfield\' " +
                            "type=\'text\' id=\"s");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode((32 + i)));
                    @__w.Write("\" />\n                            ");
                }
                @__w.Write("\n                        </th>\n                    ");
            }
            if (this.ViewModel.ContainsSccmScans) {
                @__w.Write("\n                        <th><input class=\'filtercol reportsearchfield\' ty" +
                        "pe=\'text\' id=\"s");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(52));
                @__w.Write("\" /></th>\n                        <th><input class=\'filtercol reportsearchfield" +
                        "\' type=\'text\' id=\"s");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(53));
                @__w.Write("\" /></th>\n                    ");
            }
            // The cleanup filter has fixed values: -1 for blank, 1 for yes, 0 for no.
            @__w.Write("\n                    <th>\n                        <select class=\'filtercol reports" +
                    "earchfield\' id=\"s");
            @__w.Write(System.Web.HttpUtility.HtmlEncode(54));
            @__w.Write("\">\n                            <option value=\"-1\" selected=\"selected\">&nbsp;</option>" +
                    "\n                            <option value=\"1\">Yes</option>\n                          " +
                    "  <option value=\"0\">No</option>\n                        </select>\n                 " +
                    "   </th>\n                    ");
            if ((this.ViewModel.Scanservers.Rows.Count > 1)) {
                @__w.Write("\n                        <th>\n                            <select id=\"s");
                @__w.Write(System.Web.HttpUtility.HtmlEncode(55));
                @__w.Write("\">\n                                ");
                // Scanserver filter options come from Sensors, by name.
                foreach (System.Data.DataRow rw in this.ViewModel.Sensors.Rows) {
                    @__w.Write("\n                                    <option value=\"");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(rw["Name"]));
                    @__w.Write("\">");
                    @__w.Write(System.Web.HttpUtility.HtmlEncode(rw["Name"]));
                    @__w.Write("</option>\n                                ");
                }
                @__w.Write("\n                            </select>\n                        </th>\n           " +
                        "         ");
            }
            // #fieldEditor starts with an empty data-field, the value that means no cell is being
            // edited.
            @__w.Write("\n                    <th style=\"width: 100%;\"></th>\n                </tr>\n       " +
                    "     </thead>\n            <tbody id=\"appendbody2\" data-cy=\"assets-table2\">\n       \n  " +
                    "          </tbody>\n        </table>\n    </div>\n\n</div>\n\n<div id=\"fakeScrollBar\" style=" +
                    "\"overflow-x: scroll;\">\n</div>\n\n<div id=\"fieldEditor\" data-field=\"\"></div>\n\n");
        }
        
        /// <summary>
        /// Sets page-level options and registers the two content templates under the names the
        /// master page's placeholders use.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(ASP.assets_aspx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/main.master";
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // HeadContent and MainContent must match ContentPlaceHolder ids in main.master,
            // because AddContentTemplate binds each builder by that name.
            this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n\n"));
        }
        
        /// <summary>
        /// Runs the base initialisation, builds the control tree, attaches the dependency list
        /// filled by the first constructor, and turns on request validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.assets_aspx.@__fileDependencies);
            // After ValidateInput, reading the query string or form, as Request["edit"] does
            // during rendering, is checked for potentially dangerous input.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns the same fixed integer for every instance instead of a computed one.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 820974507;
        }
        
        /// <summary>
        /// Hands the request to the base Page pipeline, which runs initialisation, rendering and
        /// the rest of the lifecycle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
#pragma warning restore 1591
