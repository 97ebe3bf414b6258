/*
 * Serves the helpdesk users configuration page: a page class built on
 * configuration_HelpdeskUsers_Default that produces its markup by writing literal HTML and script
 * into two master-page content regions. FrameworkInitialize builds the control tree, which
 * registers __BuildControlContent1 for HeadContent and __BuildControlContent2 for MainContent.
 * Each of those only attaches a render delegate, so the writing happens when those regions render.
 * The head delegate emits styles plus the client script that edits teams, roles and users through
 * AJAX calls to HelpdeskUsersActions.aspx and reloads the user list from CurrentUsers.aspx. The
 * main delegate emits the teams table, roles table, users area and CSV import form from inherited
 * members such as DsTeams, DsRoles and OldWebroles, while the file-dependency list is built once
 * and shared through two static fields.
 */
namespace ASP {
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// Page type that also implements IHttpHandler. ProcessRequest only forwards to the base class,
    /// so a request runs the normal Page lifecycle, and the HTML comes from the render delegates
    /// installed by the two template builders.
    /// </summary>
    public class configuration_helpdeskusers_default_aspx : global::configuration_HelpdeskUsers_Default, System.Web.IHttpHandler {
        
        /// <summary>
        /// Guards the one-time dependency setup in the constructor. Because it is static, every
        /// instance of this page type shares it, so only the first instance built in the
        /// application domain computes the dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the wrapped dependency object returned by GetWrappedFileDependencies. The
        /// constructor fills it once, and FrameworkInitialize passes the same object to
        /// AddWrappedFileDependencies on every request, so all requests register an identical set
        /// of files.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the page's app-relative path on each new instance, then builds the six-entry
        /// dependency list only if no earlier instance has done so. The list names this page, its
        /// code file, Config.master and main.master with their code files.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public configuration_helpdeskusers_default_aspx() {
            string[] dependencies;
            // Set per instance and outside the guard, because it is instance state, while the
            // dependency data below is static and only needs computing once.
            this.AppRelativeVirtualPath = "~/configuration/HelpdeskUsers/Default.aspx";
            // Test-then-set on the static flag: only the first construction enters this block, and
            // every later instance skips straight to the end of the constructor.
            if ((configuration_helpdeskusers_default_aspx.@__initialized == false)) {
                // The array length has to match the six assignments that follow; adding a
                // dependency path means raising this size too.
                dependencies = new string[6];
                dependencies[0] = "~/configuration/HelpdeskUsers/Default.aspx";
                // Config.master is the file named by MasterPageFile in __BuildControlTree, so the
                // page is tied to both that master file and its code file.
                dependencies[1] = "~/configuration/Config.master";
                dependencies[2] = "~/configuration/Config.master.cs";
                // main.master and its code file are listed as dependencies alongside
                // Config.master.
                dependencies[3] = "~/main.master";
                dependencies[4] = "~/main.master.cs";
                dependencies[5] = "~/configuration/HelpdeskUsers/Default.aspx.cs";
                // The raw paths are wrapped once and stored in the static field;
                // FrameworkInitialize reuses this stored value instead of wrapping the paths on
                // each request.
                configuration_helpdeskusers_default_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set last, after the dependencies field has been assigned, so on this path the
                // flag only turns true once the field holds its value.
                configuration_helpdeskusers_default_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Template builder for the HeadContent region, registered by name in __BuildControlTree.
        /// It adds no child controls; it only installs __RenderContent1 as the render delegate, so
        /// whatever that method writes is the whole output of the container.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            // Replaces the container's normal child rendering with __RenderContent1; the container
            // passed in is handed back to that method as parameterContainer.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent1));
        }
        
        /// <summary>
        /// Writes the head region: the title, stylesheet and script links, inline CSS and the whole
        /// client script that drives the page. Most URLs are assembled as LS.General.PathPrefix()
        /// followed by a fixed relative path, split across separate Write calls. parameterContainer
        /// is not read.
        /// </summary>
        private void @__RenderContent1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Opens the head markup and leaves the stylesheet href open so the following write can
            // insert the path prefix in front of css/colorpicker/colorpicker.css.
            @__w.Write("\r\n    <title>User Access & Roles | Configuration</title>\r\n    <link rel=\"styles" +
                    "heet\" media=\"screen\" type=\"text/css\" href=\"");
            
            #line 4 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // The prefix is spliced in between two literal fragments; the same prefix-then-path
            // pattern repeats for every asset and action URL written below.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Closes the colorpicker stylesheet link and opens the script tag for
            // js/colorpickerv2.js, whose src is again completed by the prefix that follows.
            @__w.Write("css/colorpicker/colorpicker.css\" />\r\n    <script type=\"text/javascript\" src=\"");
            
            #line 5 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Opens the href of the WebsiteAccessGroups stylesheet, which is requested through an
            // .aspx URL and not as a static file.
            @__w.Write("js/colorpickerv2.js\"></script>\r\n    <link type=\"text/css\" rel=\"stylesheet\" href=\"" +
                    "");
            
            #line 6 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The trailing question mark starts a query string that carries only the web version
            // value written next.
            @__w.Write("css/WebsiteAccessGroups.css.aspx?");
            
            #line 6 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // GetWebversion(false) is HTML-encoded because it lands inside an attribute value.
            // When the value changes, the stylesheet URL changes with it, so browsers request the
            // file again instead of reusing a cached copy under the old URL.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            
            #line default
            #line hidden
            // Closes the stylesheet link and opens the script tag for the matching
            // WebsiteAccessGroups script.
            @__w.Write("\"/>\r\n    <script type=\"text/javascript\" src=\"");
            
            #line 7 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Same versioned-URL pattern as the stylesheet above, this time for
            // js/WebsiteAccessGroups.js.aspx.
            @__w.Write("js/WebsiteAccessGroups.js.aspx?");
            
            #line 7 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Encoded version string appended to the script URL, so the script and stylesheet URLs
            // carry the same version value.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            
            #line default
            #line hidden
            // Inline CSS for the page: .ellipsis clips long text at 75px, .notshown uses
            // visibility hidden so the pager links keep their space in the layout while hidden,
            // and rows with inactiveAgentRow get a light-dark background that follows the colour
            // scheme. The literal stops inside the .filtercol rule so the search icon URL can be
            // prefixed.
            @__w.Write("\"></script>\r\n    <style type=\"text/css\">\r\n        .ellipsis \r\n        {\r\n      " +
                    "      width: 75px; text-overflow: ellipsis; overflow: hidden; white-space: n" +
                    "o-wrap;   \r\n        }\r\n        .colorSelect \r\n        {\r\n            width: 23" +
                    "px;   \r\n            cursor: pointer;\r\n        }\r\n        #tblusers .changepass," +
                    " #tblclients .changepass\r\n        {\r\n            cursor: pointer;\r\n        }\r\n " +
                    "       .filtercol \r\n        {\r\n            background: url(\"");
            
            #line 26 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Completes the background URL of the .filtercol inputs; the search icon sits at the
            // right edge of each filter box.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Client state: userpage is a zero-based page index, usersort a header column index,
            // userorder 'asc' or 'desc', importFile and ready track the CSV upload. On ready, the
            // counter label is filled from the server-rendered list: with 101 tbody rows and
            // #countagents 250 it reads '1-100 of 250 shown' and Next is revealed since 250 > 100.
            // The licence line adds ' of N' unless #agentlicenses holds 'inf', e.g. 'Agent
            // licenses used: 3 of 5' versus 'Agent licenses used: 3'. Each .changeteams list is
            // widened to the summed width of its items plus 15px.
            @__w.Write("images/search.png\") no-repeat scroll right center #FFFFFF;\r\n            border: " +
                    "1px solid #CCCCCC;\r\n            font-size: 10px;\r\n            width: 98%;   \r\n  " +
                    "      }\r\n        .notshown \r\n        {\r\n            visibility: hidden;   \r\n" +
                    "        }\r\n        .validateemailrequest \r\n        {\r\n            cursor: point" +
                    "er;   \r\n        }\r\n\r\n        #tblusers .uname {\r\n            max-width: 270px;\r\n" +
                    "            text-overflow: ellipsis;\r\n            overflow: hidden;\r\n            wo" +
                    "rd-break: break-all;\r\n        }\r\n        #tblteams .teamtypes {\r\n            max-" +
                    "width: 1000px;\r\n            text-overflow: ellipsis;\r\n            overflow: hidden" +
                    ";\r\n            word-break: break-all;\r\n            \r\n        }\r\n        #agenthold" +
                    "er tbody tr.selected {\r\n            background-color: #DDEEFF !important;\r\n        }\r" +
                    "\n        .standardTable tr:nth-child(even) {\r\n            background: none repeat " +
                    "scroll 0 0 #F6F6F6;\r\n        }\r\n        #tblusers .inactiveAgentRow {\r\n            b" +
                    "ackground-color: light-dark(#ffefef, #4C0606);\r\n        }\r\n        #tblusers .inact" +
                    "iveAgentRow td {\r\n            background-color: light-dark(#ffefef, #4C0606);\r\n   " +
                    "     }\r\n    </style>\r\n    <script type=\"text/javascript\">\r\n        var userpage = " +
                    "0;\r\n        var usersort = 0;\r\n        var userorder = \"asc\";\r\n        var importFil" +
                    "e;\r\n        var ready = false;\r\n\r\n        $(document).ready(function () {\r\n            " +
                    "\r\n            $(\"#navigationLeft a#hdusers\").addClass(\"active\");\r\n            \r\n     " +
                    "       if ($(\'#tblusers tbody\').children().length > 1)\r\n                $(\'.agentss" +
                    "hown\').html(\'1-\' + ($(\'#tblusers tbody\').children().length - 1) + \' of \' + $(\'#" +
                    "countagents\').html() + \' shown\');\r\n            else $(\'.agentsshown\').html();\r\n  " +
                    "          if (parseInt($(\'#countagents\').html()) > parseInt($(\'#tblusers tbody\').c" +
                    "hildren().length - 1)) $(\'.nextagentpage\').removeClass(\'notshown\');\r\n            $" +
                    "(\'#licenseinfo\').html(\'Agent licenses used: \' + $(\'#activeagents\').html() + ( $(" +
                    "\'#agentlicenses\').html() != \'inf\' ? (\' of \' + $(\'#agentlicenses\').html()) : \'" +
                    "\'));\r\n                \r\n            UserConfigTables();\r\n                \r\n      " +
                    "      $(\'.changeteams\').each(function () {\r\n                var element = $(this" +
                    ");\r\n                var ulwidth = 0;\r\n                element.find(\'ul li\').each(fu" +
                    "nction () {\r\n                    ulwidth += $(this).width();\r\n                });\r" +
                    "\n                element.find(\'ul\').css(\'width\', ulwidth + 15 + \'px\');\r\n          " +
                    "  });\r\n\r\n            if ($.trim($(\'#awaitingapprovalhidden\').html()) != \'\') {\r\n " +
                    "               $(\'#waitingforapproval\').html(\'<img width=\"16\" height=\"16\" align" +
                    "=\"absbottom\" src=\"/images/evinformation.png\">&nbsp;The following users are awai" +
                    "ting E-mail approval:\' + $(\'#awaitingapprovalhidden\').html() + \'<br/><br class=" +
                    "\"clear\"/>\');\r\n            }\r\n\r\n            $(document).on(\'click\', \'.colorSelec" +
                    "t\', function () {\r\n                addColorpicker($(this));\r\n                $(th" +
                    "is).click();\r\n            });\r\n\r\n            $(\'.colorSelect\').each(function () {\r\n " +
                    "               addColorpicker($(this));\r\n            });\r\n\r\n            $(documen" +
                    "t).off(\'click\', \'.addusers\');\r\n            $(document).on(\'click\', \'.addusers\', fun" +
                    "ction (event) {\r\n                event.preventDefault();\r\n                $(\"#users" +
                    "csv iframe\").attr(\"src\", $(\".addusers\").attr(\"href\"));\r\n                $(\'#userscsv " +
                    "iframe\').contents().find(\'#btnOK\').css(\"display\", \"none\");\r\n                $(\'#use" +
                    "rscsv iframe\').contents().find(\'#type\').val($(this).data(\'type\'));\r\n               " +
                    " $(\"#userscsv\").dialog(\'open\');\r\n            });\r\n\r\n            $(\'#selectalltickets" +
                    "\').prop(\'ckecked\', false);\r\n\r\n            $(document).on(\'click\', \'.defaultpermissi" +
                    "on\', function () {\r\n                $(\".defaultpermission\").each(function () {\r\n " +
                    "                       this.checked = false;\r\n                });\r\n                " +
                    "this.checked = true;\r\n                $.post(\"");
            
            #line 240 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Before this URL the ready handler wires colour inputs: a delegated click attaches a
            // picker and re-fires the click, so inputs added later still get one. .addusers points
            // the #userscsv iframe at the link's href, hides the iframe's #btnOK, copies data-type
            // into its #type field and opens the dialog. A .defaultpermission click behaves like a
            // radio group: every box is unchecked, the clicked one checked, and the row's
            // .permissionid text is posted with action=defaultpermission while the response is
            // ignored.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Ends the ready handler and starts addColorpicker, which wraps initiateColorpicker
            // with a callback that saves the picked colour and then fades the picker out; the
            // callback returns false after starting the post.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=defaultpermission" +
                    "&id=\" + $(this).closest(\'tr\').find(\'.permissionid\').html(), function (data) {})" +
                    ";\r\n            });\r\n        });\r\n        // END DOC READY\r\n        \r\n        fun" +
                    "ction addColorpicker(element) {\r\n            initiateColorpicker(element, functi" +
                    "on (colpkr) {\r\n                $.post(\"");
            
            #line 249 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Action and id come from the input's data-type and data-id, so one handler serves
            // every colour input; team rows render data-type 'teamcolor'. The colour is read back
            // from the element's background and converted with rgb2hex before posting. For types
            // other than teamcolor the reply is ignored.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // After a teamcolor save, user rows whose team name matches AddedRows[0][0] are
            // recoloured with AddedRows[0][1]. The comparison also accepts the name with a leading
            // &nbsp;, because team spans can carry one.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=\" + element.data(" +
                    "\'type\') + \"&id=\" + element.data(\'id\'), { \"color\": rgb2hex(element.css(\'back" +
                    "groundColor\')) }, function (data) {\r\n                    if (element.data(\'type\') ==" +
                    " \'teamcolor\') {\r\n                        data = JSON.parse(data);\r\n                  " +
                    "      if (!data.Error) {\r\n                            $(\'#tblusers tbody tr .chang" +
                    "eteams span\').each(function () {\r\n                                var rr = $(this).c" +
                    "lone();\r\n                                rr.find(\'img\').remove();\r\n                    " +
                    "            if (rr.html() == data.AddedRows[0][0] || rr.html() == \'&nbsp;\' + data." +
                    "AddedRows[0][0]) { $(this).css(\'color\', data.AddedRows[0][1]); }\r\n               " +
                    "             });\r\n                        }\r\n                    }\r\n             " +
                    "       $(colpkr).fadeOut(500);\r\n                    return false;\r\n                })" +
                    ";\r\n            });\r\n        }\r\n\r\n        $(document).on(\'click\', \'.agentactivity\'," +
                    " function (e) {\r\n            var element = $(this);\r\n            $.post(\"");
            
            #line 264 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // agentactivity toggle posts the user id and active=1 or 0 from the checkbox's new
            // state. A non-empty Emsg means the change was refused: the box is flipped back, an
            // error alert is shown and the counter is left alone. Otherwise #activeagents moves by
            // one and the list reloads. Example: 4 active, a box checked, Emsg empty gives 5, and
            // with 10 licences the line reads 'Agent licenses used: 5 of 10'. The licence line is
            // rewritten in both branches.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The .promote handler reads data-agent: for value 1 a confirm dialog leads straight
            // to continuePromotion with empty team and leader values. For any other value a
            // team-selection dialog from action=selectteams&type=promote opens first, and its
            // reply's AddedRows[0][0] and AddedRows[0][1] become the teams and leaders passed on.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=agentactivity&id=" +
                    "\" + element.data(\'id\') + \"&active=\" + (element.prop(\'checked\') ? \"1\" : \"0\"" +
                    "), function (data) {\r\n                var json = JSON.parse(data);\r\n               " +
                    " if (json.Emsg != \'\') {\r\n                    if (element.prop(\'checked\')) element" +
                    ".prop(\'checked\', false);\r\n                    else element.prop(\'checked\', true" +
                    ");\r\n                    CustomAlert(json.Emsg, \'Error\', \'error\');\r\n             " +
                    "   }\r\n                else if (element.prop(\'checked\')) $(\'#activeagents\').html" +
                    "(parseInt($(\'#activeagents\').html()) + 1);\r\n                else $(\'#activeagents" +
                    "\').html(parseInt($(\'#activeagents\').html()) - 1);\r\n                if(json.Emsg == " +
                    "\'\') RefreshUsers();\r\n                $(\'#licenseinfo\').html(\'Agent licenses used" +
                    ": \'  + $(\'#activeagents\').html() + ($(\'#agentlicenses\').html() != \'inf\' ? (\'" +
                    " of \' + $(\'#agentlicenses\').html()) : \'\'));\r\n            });\r\n        });\r\n\r" +
                    "\n        $(document).on(\'click\', \'.promote\', function (e) {\r\n            e.preventD" +
                    "efault();\r\n            var row = $(this).parent().parent();\r\n            var acti" +
                    "ve = row.find().is(\":checked\");\r\n            var isAgent = $(this).attr(\'data-ag" +
                    "ent\') == 1;\r\n            if (isAgent) {\r\n                CustomConfirmdialog(\'Are y" +
                    "ou sure?\', function(data) {\r\n                    if (data) {\r\n                    " +
                    "    continuePromotion(row, isAgent, active, \'\', \'\');\r\n                    }\r\n    " +
                    "                else return false;\r\n                });\r\n            } else {\r\n    " +
                    "            StandardDialog(\'");
            
            #line 288 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Prefix for the team-selection dialog URL; the user id is taken from the row's td
            // with axis='userid'.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // On an Error reply the callback removes any earlier .verror from the DialogLoader
            // button pane, prepends a new one sized to the pane width minus 155px with Emsg
            // inside, and returns false without continuing the promotion. The same error block
            // pattern recurs in the other dialogs below.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=selectteams&type=p" +
                    "romote&uid=\' + row.find(\"td[axis=\'userid\']\").html(), \'Make agent\', function(ret" +
                    ") {\r\n                    ret = JSON.parse(ret);\r\n                    if (ret.Error) {" +
                    "\r\n                        var width = Math.round($(\"div[aria-describedby=\'DialogL" +
                    "oader\'] .ui-dialog-buttonpane\").width() - 155);\r\n                        $(\"div[" +
                    "aria-describedby=\'DialogLoader\'] .ui-dialog-buttonpane .verror" +
                    "\").remove();\r\n                        $(\"div[aria-describedby=\'DialogLoader\'] .ui-di" +
                    "alog-buttonpane\").prepend(\"<div style=\'float: left;width: \" + width + \"px;\' clas" +
                    "s=\'verror\' data-cy=\'errormessage\'><span class=\'rred\'>Error while saving:<br /" +
                    "> \" + ret.Emsg + \"</span><br/></div>\");\r\n                        return false;\r\n    " +
                    "                } else continuePromotion(row, isAgent, active, ret.AddedRows[0][0" +
                    "], ret.AddedRows[0][1]);\r\n                });\r\n            }\r\n        });\r\n\r\n        f" +
                    "unction continuePromotion(row, agent, active, teams, leaders) {\r\n            $.p" +
                    "ost(\"");
            
            #line 310 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // continuePromotion posts action=changeuserrole with the row's user id and toagent set
            // to '0' when the row is an agent and '1' otherwise, so one call both demotes and
            // promotes; teams and leaders go in the POST body.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // When an agent is demoted with active set, #activeagents drops by one and the licence
            // line is rewritten. When a user is promoted and Emsg is not 'True', an alert says the
            // agent was set inactive for lack of licences. Either way the list reloads; an Error
            // reply only shows Emsg. UserConfigTables rebinds every .configtable with bDestroy, so
            // it can run again after each reload. Its callback splits string data on '||' inside
            // try, so object data leaves items empty.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=changeuserrole&id" +
                    "=\" + row.find(\"td[axis=\'userid\']\").html() + \"&toagent=\" + (agent ? \"0\" : \"1\")" +
                    ", { teams: teams, leaders: leaders },\r\n                    function (response) {\r" +
                    "\n                        var data = JSON.parse(response);\r\n                        " +
                    "if (!data.Error) {\r\n                            if (agent) {\r\n                      " +
                    "          if (active) {\r\n                                    $(\'#activeagents\')." +
                    "html(parseInt($(\'#activeagents\').html()) - 1);\r\n                                   " +
                    " $(\'#licenseinfo\').html(\'Agent Licenses used: \'  + $(\'#activeagents\').html() +" +
                    " ($(\'#agentlicenses\').html() != \'inf\' ? (\' of \' + $(\'#agentlicenses\').html()" +
                    ") : \'\'));\r\n                                }\r\n                            }\r\n    " +
                    "                        else if(data.Emsg != \'True\'){\r\n                            " +
                    "    CustomAlert(\'Agent set to inactive due to insufficient agent licenses.\', \'S" +
                    "et to inactive\', \'error\');\r\n                            }\r\n                      " +
                    "      RefreshUsers();\r\n                        } else {\r\n                         " +
                    "   CustomAlert(data.Emsg, \'Error\', \'error\');\r\n                        }\r\n      " +
                    "              }\r\n                );\r\n        }\r\n        \r\n        function UserCon" +
                    "figTables() {\r\n            window.tables = MakeConfigtablesArray(\".configtable" +
                    "\", \"HelpdeskusersActions.aspx\", \'{\"bDestroy\": true}\', \'\', function (data) {\r" +
                    "\n                var items = \'\';\r\n                try { items = data.split(\'||\'" +
                    "); } catch (ex) { }\r\n                if (data === \'tblusers\' || data === \'tblper" +
                    "missions\' || items[0] === \'tblpermissions\') {\r\n                    RefreshUsers" +
                    "();\r\n                    $(\'#permissionfilter option\').filter(function () { retur" +
                    "n $(this).html() === items[1]; }).html(items[2]);\r\n                }\r\n            " +
                    "    else if (data.action === \'delpermission\') {\r\n                    $(\'#tblusers" +
                    " tbody tr\').each(function () {\r\n                        $(this).find(\'.permission" +
                    "select option[value=\"\' + data.permissionid + \'\"]\').remove();\r\n                   " +
                    " });\r\n                    $(this).find(\'#permissionfilter option[value=\"\' + data." +
                    "permissionid + \'\"]\').remove();\r\n                }   \r\n\r\n                items =" +
                    " \'\';\r\n                try { items = data.split(\'||\'); } catch (ex) { }\r\n       " +
                    "         if (items[0] == \'tblteams\') {\r\n                    $(\'#tblusers tbody t" +
                    "r .changeteams span\').each(function () {\r\n                        var rr = $(this" +
                    ").clone();\r\n                        rr.find(\'img\').remove();\r\n                     " +
                    "   if (rr.html() == items[1] || rr.html() == \'&nbsp;\' + items[1]) { $(this).html" +
                    "(items[2]); }\r\n                    });\r\n                }\r\n\r\n                if (data." +
                    "action == \'deluser\') setTimeout(function () { $(\'#tblusers\').show(); }, 1);\r\n    " +
                    "        });\r\n        }\r\n\r\n        $(document).on(\'click\', \'.prevagentpage\', funct" +
                    "ion(e) {\r\n            e.preventDefault();\r\n            userpage--;\r\n            Ref" +
                    "reshUsers();\r\n        });\r\n        $(document).on(\'click\', \'.nextagentpage\', funct" +
                    "ion(e) {\r\n            e.preventDefault();\r\n            userpage++;\r\n            Ref" +
                    "reshUsers();\r\n        });\r\n\r\n        $(document).on(\'click\', \'.agentsort\', function" +
                    "() {\r\n            if ($(this).hasClass(\'sorting_desc\')) {\r\n                $(this)." +
                    "removeClass(\'sorting_desc\');\r\n                userorder = \'asc\';\r\n            }\r\n    " +
                    "        else if ($(this).hasClass(\'sorting_asc\')) {\r\n                $(this).removeCl" +
                    "ass(\'sorting_asc\');\r\n                userorder = \'desc\';\r\n            }\r\n            $(" +
                    "this).addClass(\'sorting_\' + userorder);\r\n            usersort = $(this).index();" +
                    "\r\n            RefreshUsers();\r\n        });\r\n\r\n        $(document).on(\'keyup\', \'#t" +
                    "blusers .filtercol\', function() {\r\n            clearTimeout(window.timeout);\r\n    " +
                    "        userpage = 0;\r\n            window.timeout = setTimeout(function () { Refres" +
                    "hUsers(); }, 1000);\r\n        });\r\n\r\n        $(document).on(\'change\', \'#tblusers .s" +
                    "electfilter, checkfilter\', function () {\r\n            clearTimeout(window.timeout" +
                    ");\r\n            userpage = 0;\r\n            window.timeout = setTimeout(function ()" +
                    " { RefreshUsers(); }, 1000);\r\n        });\r\n       \r\n\r\n        function RefreshUsers" +
                    "() {\r\n            ShowLoading();\r\n            var activefilter = $(document.activeE" +
                    "lement);\r\n            var filter = \'&name=\' + encodeURI($(\'#namefilter\').val()) + " +
                    "\'&email=\' + encodeURI($(\'#emailfilter\').val()) + \"&username=\" + encodeURI($(\'#" +
                    "usernamefilter\').val()) + \"&role=\" + encodeURI($(\'#permissionfilter\').val()) + " +
                    "\"&team=\" + encodeURI($(\'#teamfilter\').val()) + \"&active=\" + encodeURI($(\'#activ" +
                    "efilter\').val()) + \"&function=\" + encodeURI($(\'#functionfilter\').val());\r\n       " +
                    "     $(\'#agentholder\').load(\'");
            
            #line 407 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // RefreshUsers saves the focused element, shows the loading overlay, then reloads
            // #agentholder from CurrentUsers.aspx with page, sort and order from the script state
            // plus seven encodeURI'd filters: name, email, username, role, team, active and
            // function. Prev and Next move userpage by one. A header click flips between
            // sorting_asc and sorting_desc and sets usersort to the column index. Typing in a
            // .filtercol resets to page 0 and reloads one second after the last key, because each
            // keyup clears window.timeout first.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The label assumes 100 rows per page: with userpage 1 and 101 tbody rows it reads
            // '101-200 of 250 shown', Next stays visible because 250 > 200, and Previous hides
            // only on page 0. Then the tables are rebound, focus returns to the saved filter by
            // its id with the caret moved past the end where setSelectionRange exists, the team
            // lists are resized and the approval notice is refilled or cleared. ShowLoading and
            // HideLoading toggle both overlay elements written at the top of MainContent.
            @__w.Write("configuration/HelpdeskUsers/CurrentUsers.aspx?page=\' + userpage + \'&sort=\' + " +
                    "usersort + \'&order=\' + userorder + filter, function () {\r\n\r\n                $(\'" +
                    ".agentsshown\').html(1 + userpage * 100 + \'-\' + (userpage * 100 + ($(\'#tblusers " +
                    "tbody\').children().length - 1)) + \' of \' + $(\'#countagents\').html() + \' shown\'" +
                    ");\r\n                if (parseInt($(\'#countagents\').html()) > (userpage * 100 + ($(" +
                    "\'#tblusers tbody\').children().length - 1))) $(\'.nextagentpage\').removeClass(\'no" +
                    "tshown\');\r\n                else $(\'.nextagentpage\').addClass(\'notshown\');\r\n        " +
                    "        if (userpage == 0) $(\'.prevagentpage\').addClass(\'notshown\');\r\n            " +
                    "    else $(\'.prevagentpage\').removeClass(\'notshown\');\r\n                UserConfig" +
                    "Tables();\r\n                $(\'#tblusers\').show();\r\n\r\n//                if (index != und" +
                    "efined) {\r\n//                    var ele = $(\'#tblagents thead tr:nth-child(2) th:n" +
                    "th-child(\' + (index + 1) + \') input\');\r\n//                    ele[0].selectionStart" +
                    " = ele.val().length;\r\n//                    ele[0].selectionEnd = ele.val().length" +
                    ";\r\n//                    ele.focus();\r\n                //                }\r\n\r\n        " +
                    "        $(\'#licenseinfo\').html(\'Agent licenses used: \'  + $(\'#activeagents\').html()" +
                    " + ($(\'#agentlicenses\').html() != \'inf\' ? (\' of \' + $(\'#agentlicenses\').html()" +
                    ") : \'\'));\r\n                \r\n                $(\'#\' + activefilter.attr(\'id\')).focus()" +
                    ";\r\n                if ($(\'#\' + activefilter.attr(\'id\')).get(0) != undefined) {\r\n  " +
                    "                  try{\r\n                        if ($(\'#\' + activefilter.attr(" +
                    "\'id\')).get(0).setSelectionRange) {\r\n                            var len = $(\'#\' +" +
                    " activefilter.attr(\'id\')).val().length * 2;\r\n                            $(\'#\' + act" +
                    "ivefilter.attr(\'id\')).get(0).setSelectionRange(len, len);\r\n                       " +
                    " } else {\r\n                            $(\'#\' + activefilter.attr(\'id\')).val($(\'#\' + acti" +
                    "vefilter.attr(\'id\')).val());\r\n                        }\r\n                    } catc" +
                    "h (eee) { }\r\n                }\r\n                \r\n                HideLoading();\r\n  " +
                    "              \r\n                $(\'.changeteams\').each(function () {\r\n               " +
                    "     var element = $(this);\r\n                    var ulwidth = 0;\r\n                 " +
                    "   element.find(\'ul li\').each(function () {\r\n                        ulwidth += $(" +
                    "this).width();\r\n                    });\r\n                    element.find(\'ul\').css" +
                    "(\'width\', ulwidth + 15 + \'px\');\r\n                });\r\n                if ($.trim($(" +
                    "\'#awaitingapprovalhidden\').html()) != \'\') {\r\n                    $(\'#waitingforap" +
                    "proval\').html(\'<img width=\"16\" height=\"16\" align=\"absbottom\" src=\"/images/evinfo" +
                    "rmation.png\">&nbsp;The following users are awaiting E-mail approval:\' + $(\'#awaiti" +
                    "ngapprovalhidden\').html() + \'<br/><br class=\"clear\"/>\');\r\n                } else {" +
                    "\r\n                    $(\'#waitingforapproval\').html(\'\');\r\n                }\r\n     " +
                    "       });\r\n        }  \r\n        \r\n    function ShowLoading() {\r\n        $(\"#load" +
                    "ingDialog\").show();\r\n        $(\"#loadingDialog2\").show();\r\n    }\r\n    function Hid" +
                    "eLoading() {\r\n        $(\"#loadingDialog\").hide();\r\n        $(\"#loadingDialog2\").h" +
                    "ide();\r\n    }\r\n\r\n    $(document).on(\'click\', \'.changeteams\', function (e) {\r\n      " +
                    "  e.preventDefault();\r\n        var element = $(this).parent();\r\n        var row" +
                    " = element.parent();\r\n        StandardDialog(\'");
            
            #line 456 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Change Teams dialog for the user in the clicked row, identified by the td with
            // axis='userid'. On success the link content becomes AddedRows[0][0], the cell is
            // highlighted for 1.5 seconds and the nested team list is resized the same way as on
            // page load.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // After changeteams the .changepermission handler starts; it works on the roles table,
            // where the link's cell sits in the same row as the td with axis='permissionid'.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=changeteams&id=\' +" +
                    " row.find(\"td[axis=\'userid\']\").html(), \'Change Teams\', function (data) {\r\n    " +
                    "        data = JSON.parse(data);\r\n            if (data.Error) {\r\n                v" +
                    "ar width = Math.round($(\"div[aria-describedby=\'DialogLoader\'] .ui-dialog-buttonpa" +
                    "ne\").width() - 155);\r\n                $(\"div[aria-describedby=\'DialogLoader\'] .ui-" +
                    "dialog-buttonpane .verror\").remove();\r\n                $(\"div[aria-describedby=\'" +
                    "DialogLoader\'] .ui-dialog-buttonpane\").prepend(\"<div style=\'float: left;width: \" +" +
                    " width + \"px;\' class=\'verror\' data-cy=\'errormessage\'><span class=\'rred\'>Error " +
                    "while saving:<br /> \" + data.Emsg + \"</span><br/></div>\");\r\n                retur" +
                    "n false;\r\n            }\r\n            else {\r\n                element.find(\'a\').html(" +
                    "data.AddedRows[0][0]);\r\n                element.effect(\"highlight\", 1500);\r\n       " +
                    "         var ulwidth = 0;\r\n                element.find(\'a ul li\').each(function () {" +
                    "\r\n                    ulwidth += $(this).width();\r\n                });\r\n            " +
                    "    element.find(\'a ul\').css(\'width\', ulwidth + 15 + \'px\');\r\n            }\r\n        " +
                    "});\r\n    });\r\n\r\n    $(document).on(\'click\', \'.changepermission\', function (e) {\r\n" +
                    "        e.preventDefault();\r\n        var element = $(this).parent();\r\n\r\n        S" +
                    "tandardDialog(\'");
            
            #line 478 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // On success the third cell, which holds the role id, is read before the second cell
            // receives the new name from AddedRows[0][0]. That id then selects the matching option
            // in every .permissionselect and in #permissionfilter, whose text is renamed too,
            // keeping the user list's role pickers in step with the roles table.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Changing the Show select resets to page 0 and reloads at once, unlike the one-second
            // delay used for the text filters. copyfromagent takes the id from the row's second
            // cell and reloads the list only when the reply carries no Error.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=changepermission&i" +
                    "d=\' + element.parent().find(\"td[axis=\'permissionid\']\").html(), \'Change Role\', fu" +
                    "nction (data) {\r\n            data = JSON.parse(data);\r\n            if (!data.Error) " +
                    "{\r\n                var perid = element.parent().find(\'td:nth-child(3)\').html();\r\n  " +
                    "              element.parent().find(\'td:nth-child(2)\').html(data.AddedRows[0][0]);" +
                    "\r\n                element.parent().effect(\"highlight\", 2000);\r\n                $(\'" +
                    ".permissionselect\').each(function () {\r\n                    $(this).find(\'option[v" +
                    "alue=\"\' + perid + \'\"]\').html(data.AddedRows[0][0]);\r\n                });\r\n       " +
                    "         $(\'#permissionfilter option[value=\"\' + perid + \'\"]\').html(data.AddedRows[" +
                    "0][0]);\r\n            }\r\n        });\r\n    });\r\n    \r\n    \r\n    $(document).on(\'cha" +
                    "nge\', \'#functionfilter\', function(e) {\r\n        userpage = 0;\r\n        RefreshUsers" +
                    "();\r\n    });\r\n\r\n    $(document).on(\'click\', \'.copyfromagent\', function (e) {\r\n      " +
                    "  e.preventDefault();\r\n        var element = $(this).parent().parent();\r\n        " +
                    "StandardDialog(\'");
            
            #line 498 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // transferfromagent uses the same second-cell id; on success nothing on the page
            // changes, and only an Error reply produces an alert.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=copyfromagent&id=" +
                    "\' + element.find(\'td:nth-child(2)\').html(), \'Copy agent configuration\', funct" +
                    "ion (data) {\r\n            data = JSON.parse(data);\r\n            if (data.Error) Cus" +
                    "tomAlert(data.Emsg, \'Error\', \'error\');\r\n            else RefreshUsers();\r\n        });" +
                    "\r\n    });\r\n\r\n    $(document).on(\'click\', \'.transferfromagent\', function (e) {\r\n    " +
                    "    e.preventDefault();\r\n        var element = $(this).parent().parent();\r\n      " +
                    "  StandardDialog(\'");
            
            #line 507 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=transferfromagent&i" +
                    "d=\' + element.find(\'td:nth-child(2)\').html(), \'Transfer agent\\\'s data\', function" +
                    " (data) {\r\n            data = JSON.parse(data);\r\n            if (data.Error) CustomA" +
                    "lert(data.Emsg, \'Error\', \'error\');\r\n        });\r\n    });\r\n    \r\n    $(document).on(" +
                    "\'click\', \'.transferfromuser\', function (e) {\r\n        e.preventDefault();\r\n      " +
                    "  var element = $(this).parent().parent();\r\n        StandardDialog(\'");
            
            #line 516 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // transferfromuser posts to helpdesk/HelpdeskActions.aspx with single=1, not to the
            // users actions page, and like the agent transfer it does not reload the list.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // validateemailrequest reads data-email and data-uid from the clicked element and asks
            // whether to merge the non-AD user into the AD user. The confirm dialog gets '1' and
            // 'Verify later' as extra arguments. An answer of '3' does nothing, any other truthy
            // answer merges, and a falsy answer deletes the request.
            @__w.Write("helpdesk/HelpdeskActions.aspx?action=transferfromuser&single=1&id=\' + element" +
                    ".find(\'td:nth-child(2)\').html(), \'Transfer user\\\'s data\', function (data) {\r\n  " +
                    "          data = JSON.parse(data);\r\n            if (data.Error) CustomAlert(data.E" +
                    "msg, \'Error\', \'error\');\r\n        });\r\n    });\r\n\r\n    $(document).on(\'click\', \'.validat" +
                    "eemailrequest\', function () {\r\n        var email = $(this).attr(\'data-email\');\r\n   " +
                    "     var uid = $(this).attr(\'data-uid\');\r\n        CustomConfirmdialog(\'This AD use" +
                    "r requested an email-address (\' + ($(this).attr(\'title\')) + \'), which is alread" +
                    "y in use by a non-AD user.</br>Do you want to merge the non-AD user with the AD u" +
                    "ser?\', function (data) {\r\n            if(data == \'3\') {}\r\n            else if (data" +
                    ") {\r\n                $.post(\'");
            
            #line 525 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Merge branch: posts userid and email to action=validateemailrequest and reloads the
            // list when the call returns.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=validateemailreque" +
                    "st\', { userid: uid, email: email }, function () {\r\n                    RefreshUser" +
                    "s();\r\n                });\r\n            }\r\n            else {\r\n                $.pos" +
                    "t(\'");
            
            #line 530 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Decline branch: posts only userid to action=deleteemailrequest and then reloads the
            // list.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=deleteemailrequest" +
                    "\', { userid: uid }, function () {\r\n                    RefreshUsers();\r\n         " +
                    "       });  \r\n            };\r\n        }, \'1\', \'Verify later\');\r\n    });\r\n\r\n    $(doc" +
                    "ument).on(\'click\', \'.editclientdata\', function (e) {\r\n        e.preventDefault()" +
                    ";\r\n        var element = $(this);\r\n        StandardDialog(\'");
            
            #line 536 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Edit user for client rows; the user id is the link's rel attribute, not a table
            // cell.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // On success the row is updated in place instead of reloading. If the third cell has
            // no link yet, one is created next, so the name becomes clickable after the first
            // edit.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=editclientdata&id=" +
                    "\' + element.attr(\'rel\'), \'Edit user\', function (data) {\r\n            data = JSO" +
                    "N.parse(data);\r\n            if (data.Error) {\r\n                var width = Math.rou" +
                    "nd($(\"div[aria-describedby=\'DialogLoader\'] .ui-dialog-buttonpane\").width() - 155);" +
                    "\r\n                $(\"div[aria-describedby=\'DialogLoader\'] .ui-dialog-buttonpane .ve" +
                    "rror\").remove();\r\n                $(\"div[aria-describedby=\'DialogLoader\'] .ui-dialo" +
                    "g-buttonpane\").prepend(\"<div style=\'float: left;width: \" + width + \"px;\' class=\'ve" +
                    "rror\' data-cy=\'errormessage\'><span class=\'rred\'>Error while saving:<br /> \" + data" +
                    ".Emsg + \"</span><br/></div>\");\r\n                return false;\r\n            }\r\n       " +
                    "     else {\r\n                if (element.parent().parent().find(\'td:nth-child(3) a\'" +
                    ").length == 0) element.parent().parent().find(\'td:nth-child(3)\').html(\'<a  href=" +
                    "\"");
            
            #line 551 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Prefix for the new name link, which points at hduser.aspx with the edited user id
            // and carries class 'popup clientname'.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The new link's rel is 'hdu||' plus the user id and its text is AddedRows[0][0]; an
            // existing link only gets new text. The fourth cell receives AddedRows[0][1] and the
            // row is highlighted for 700ms.
            @__w.Write("hduser.aspx?uid=\' + element.attr(\'rel\') + \'\" class=\"popup clientname\" rel=" +
                    "\"hdu||\' + element.attr(\'rel\') + \'\">\' + data.AddedRows[0][0] + \'</a>\');\r\n     " +
                    "           else element.parent().parent().find(\'td:nth-child(3) a\').html(data.Add" +
                    "edRows[0][0]);\r\n                element.parent().parent().find(\'td:nth-child(4)\')" +
                    ".html(data.AddedRows[0][1]);\r\n                element.parent().parent().effect(\'h" +
                    "ighlight\', 700);\r\n            }\r\n        });\r\n    });\r\n\r\n    $(document).on(\'click\'," +
                    " \'.editagentdata\', function (e) {\r\n        e.preventDefault();\r\n        var element" +
                    " = $(this);\r\n        StandardDialog(\'");
            
            #line 559 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Agent rows call the same editclientdata action with the same rel-based id as client
            // rows.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The agent name may sit in a link or a span, so whichever exists gets
            // AddedRows[0][0]. A second AddedRows entry carries new .changeteams markup, which is
            // inserted, resized and highlighted. #websiteAccess posts its value 500ms after the
            // last keyup, because each key clears the shared timeOut. On change an empty field is
            // refilled with 'Access to everyone'.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=editclientdata&id=" +
                    "\' + element.attr(\'rel\'), \'Edit user\', function (data) {\r\n            data = JSON" +
                    ".parse(data);\r\n            if (data.Error) {\r\n                var width = Math.roun" +
                    "d($(\"div[aria-describedby=\'DialogLoader\'] .ui-dialog-buttonpane\").width() - 155);" +
                    "\r\n                $(\"div[aria-describedby=\'DialogLoader\'] .ui-dia" +
                    "log-buttonpane .verror\").remove();\r\n                $(\"div[aria-describedby=\'Dialo" +
                    "gLoader\'] .ui-dialog-buttonpane\").prepend(\"<div style=\'float: left;width: \" + widt" +
                    "h + \"px;\' class=\'verror\' data-cy=\'errormessage\'><span class=\'rred\'>Error while " +
                    "saving:<br /> \" + data.Emsg + \"</span><br/></div>\");\r\n                return false;\r" +
                    "\n            }\r\n            else {\r\n                if(element.parent().parent().find" +
                    "(\'td:nth-child(3) a\').length > 0){\r\n                    element.parent().parent()." +
                    "find(\'td:nth-child(3) a\').html(data.AddedRows[0][0]);\r\n                }else{\r\n  " +
                    "                  element.parent().parent().find(\'td:nth-child(3) span\').html(da" +
                    "ta.AddedRows[0][0]);\r\n                }\r\n                element.parent().parent().f" +
                    "ind(\'td:nth-child(4)\').html(data.AddedRows[0][1]);\r\n                element.parent(" +
                    ").parent().effect(\'highlight\', 700);\r\n                \r\n                if(data.Added" +
                    "Rows.length > 1) {\r\n                    element.parent().parent().find(\'.changetea" +
                    "ms\').html(data.AddedRows[1][0]);\r\n                    var ulwidth = 0;\r\n           " +
                    "         element.parent().parent().find(\'.changeteams\').find(\'a ul li\').each(func" +
                    "tion() {\r\n                        ulwidth += $(this).width();\r\n                    });" +
                    "\r\n                    element.parent().parent().find(\'.changeteams\').find(\'a ul\')." +
                    "css(\'width\', ulwidth + 15 + \'px\');\r\n                    element.parent().parent().f" +
                    "ind(\'.changeteams\').effect(\'highlight\', 700);\r\n                }\r\n            }\r\n    " +
                    "    });\r\n    });\r\n    var timeOut;\r\n    $(document).on(\'keyup\', \"#websiteAccess\", fun" +
                    "ction () {\r\n        window.clearTimeout(timeOut);\r\n        timeOut = window.setTim" +
                    "eout(function() {\r\n            var value = $(\"#websiteAccess\").val();\r\n            $" +
                    ".post(\"");
            
            #line 589 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Prefix for the editWebsiteAccess post; the request sends only the field value and
            // ignores the reply.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("configuration/helpdeskusers/HelpdeskUsersActions.aspx?action=editWebsiteAccess\"" +
                    ", { value: value });\r\n        }, 500); \r\n    });\r\n\r\n    $(document).on(\'change\', \"#w" +
                    "ebsiteAccess\", function () {\r\n        var value = $(this).val();\r\n        if(value =" +
                    "= \"\") {\r\n            $(this).val(\"Access to everyone\");\r\n        }\r\n    });\r\n\r\n    " +
                    "    $(document).on(\'click\', \'.mergewithaduser\', function(e) {\r\n            e.prevent" +
                    "Default();\r\n            var element = $(this);\r\n            StandardDialog(\'");
            
            #line 598 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Merge with Active Directory user posts to helpdesk/HelpdeskActions.aspx with
            // single=1 and the link's rel as id; success reloads the list, while an Error reply
            // stays in the dialog pane.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Clicking the first cell of a row in #agentholder toggles a single selection:
            // selecting a row clears .selected from every other row, and clicking a selected row
            // deselects it. #showoldwebroles opens the version 5.x role dialog.
            @__w.Write("helpdesk/HelpdeskActions.aspx?action=mergewithaduser&single=1&id=\' + element.a" +
                    "ttr(\'rel\'), \'Merge with Active Directory user\', function (data) {\r\n              " +
                    "  data = JSON.parse(data);\r\n                if (data.Error) {\r\n                    " +
                    "var width = Math.round($(\"div[aria-describedby=\'DialogLoader\'] .ui-dialog-buttonpa" +
                    "ne\").width() - 155);\r\n                    $(\"div[aria-describedby=\'DialogLoader\'] " +
                    ".ui-dialog-buttonpane .verror\").remove();\r\n                    $(\"div[aria-described" +
                    "by=\'DialogLoader\'] .ui-dialog-buttonpane\").prepend(\"<div style=\'float: left;width: " +
                    "\" + width + \"px;\' class=\'verror\' data-cy=\'errormessage\'><span class=\'rred\'>Error " +
                    "while saving:<br /> \" + data.Emsg + \"</span><br/></div>\");\r\n                    retu" +
                    "rn false;\r\n                }\r\n                else {\r\n                    RefreshUsers(" +
                    ");\r\n                }\r\n            });\r\n        });\r\n\r\n        $(document).on(\'click\', " +
                    "\'#agentholder tbody tr td:first-child\', function () {\r\n            if($(this).parent(" +
                    ").hasClass(\'selected\')) $(this).parent().removeClass(\'selected\');\r\n            else" +
                    " {\r\n                $(\'#agentholder tbody tr\').removeClass(\'selected\');\r\n           " +
                    "     $(this).parent().addClass(\'selected\'); \r\n            }\r\n        });\r\n\r\n        $" +
                    "(document).on(\'click\', \'#showoldwebroles\', function(e) {\r\n            e.preventDe" +
                    "fault();\r\n            StandardDialog(\'");
            
            #line 616 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The 5.x dialog passes 3 as its third argument instead of a callback. The
            // .changemembers handler takes the clicked link's cell, which is the fifth cell of a
            // roles row.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=oldwebroles\', \'Ol" +
                    "d webroles (5.x)\', 3);\r\n        });\r\n\r\n        $(document).on(\'click\', \'.changemem" +
                    "bers\', function (e) {\r\n            e.preventDefault();\r\n            var element = " +
                    "$(this).parent();\r\n\r\n            StandardDialog(\'");
            
            #line 621 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Dialog title uses the text three cells back from the link's cell, which is the
            // role's name cell. The id comes from the td with axis='permissionid' in the same row.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // On success the cell just before the link gets AddedRows[0][0], and Emsg '1' shows
            // the .groupsoverride warning while any other value hides it. Errors clear every
            // .verror, then extend an existing pane error or prepend a new one. Choosing a file
            // stores its FileList, sets ready and enables Import. Clicking Import only acts while
            // ready is true; it sends the first file as FormData and disables the button first, so
            // repeated clicks send nothing.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=changemembers&id=" +
                    "\' + element.parent().find(\"td[axis=\'permissionid\']\").html(), \'Change Windows G" +
                    "roups for \' + element.prev().prev().prev().text(), function (dat) {\r\n               " +
                    " dat = JSON.parse(dat);\r\n                if (!dat.Error) {\r\n                    ele" +
                    "ment.prev().html(dat.AddedRows[0][0]);\r\n                    element.parent().effe" +
                    "ct(\"highlight\", 2000);\r\n                    if(dat.Emsg === \"1\") $(\'.groupsoverride" +
                    "\').show();\r\n                    else $(\'.groupsoverride\').hide();\r\n               " +
                    " }\r\n                else {\r\n                    $(\'.verror\').html(\'\');\r\n         " +
                    "           if ($(\'#DialogLoader\').parent().find(\'.ui-dialog-buttonpane .verror\').le" +
                    "ngth > 0) $(\'#DialogLoader\').parent().find(\'.ui-dialog-buttonpane .verror\').html" +
                    "($(\'#DialogLoader\').parent().find(\'.ui-dialog-buttonpane .verror\').html() + \'<span" +
                    " class=\"rred\">\' + dat.Emsg + \'</span>\');\r\n                    else $(\'#DialogLoa" +
                    "der\').parent().find(\'.ui-dialog-buttonpane\').prepend(\'<div class=\"verror\" style=" +
                    "\"float: left;\" data-cy=\"errormessage\"><span class=\"rred\">\' + dat.Emsg + \'</span" +
                    "><br></div>\');\r\n                    return false;\r\n                }\r\n            });\r\n " +
                    "       });\r\n\r\n        /* user import */\r\n\r\n        $(document).on(\'change\', \'#impor" +
                    "tFileInput\', function (event) {\r\n            importFile = event.target.files;\r\n     " +
                    "       ready = true;\r\n            $(\'#importBtn\').removeClass(\'disabled\');\r\n        });" +
                    "\r\n\r\n        $(document).on(\'click\', \"#importBtn\", function () {\r\n            if (" +
                    "ready) {\r\n                var data = new FormData();\r\n                data.append(\"imp" +
                    "ortFile\", importFile[0]);\r\n                $(\'#frfileupload\').contents().find(\'#l" +
                    "oading\').css(\"visibility\", \"visible\");\r\n                ready = false;\r\n            " +
                    "    $(\'#importBtn\').addClass(\'disabled\');\r\n\r\n                $.ajax({\r\n                   " +
                    " url: \'");
            
            #line 684 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // processData and contentType are false so jQuery sends the FormData as is and the
            // browser sets the multipart boundary. beforeSend slides #importInfo away and fades in
            // #loading.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The JSON reply is read for error, success, failure, message and rowerrors.
            // #errormessage is removed first, so each import shows only its own message.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=addcsvusers\',\r\n " +
                    "                   type: \'POST\',\r\n                    data: data,\r\n                 " +
                    "   cache: true,\r\n                    dataType: \'json\',\r\n                    process" +
                    "Data: false,\r\n                    contentType: false,\r\n                    beforeSend" +
                    ": function () {\r\n                        ready = false;\r\n                        $(\"#" +
                    "importInfo\").hide(\"slide\", { direction: \'up\' }, 600, function () {\r\n               " +
                    "             $(\"#loading\").show(\"fade\");\r\n                        });\r\n               " +
                    "     },\r\n                    success: function (data) {\r\n                        $(\"" +
                    "#errormessage\").remove();\r\n                        if (!data.error) {\r\n            " +
                    "                $(\"#messageIcon\").attr(\"src\", \"");
            
            #line 705 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Success shows the information icon, the success message and only the success count,
            // hides the row-error table, and reloads the list after 1.5 seconds.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/evinformation.png\");\r\n                            $(\"#messageblock\").ap" +
                    "pend($(\"<span/>\", { id: \"errormessage\", text: \"The user import was successful.\" }" +
                    "));\r\n                            $(\"#importInfo\").show(\"slide\", { direction: \'up\'" +
                    " }, 1000);\r\n                            $(\"#successCount\").html(data.success).paren" +
                    "t().parent().show();\r\n                            $(\"#failCount\").html(data.failure)" +
                    ".parent().parent().hide();\r\n                            $(\'#rowErrors\').hide();\r\n   " +
                    "                         setTimeout(RefreshUsers, 1500);\r\n                        } " +
                    "else {\r\n                            $(\"#messageIcon\").attr(\"src\", \"");
            
            #line 711 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // A failed import switches the icon to the error image before the message is appended.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The message and each row error are inserted with .text(), one table row per
            // rowerrors entry with its rowNumber and message. An empty rowerrors array hides the
            // table. After 700ms the spinner fades, the panel slides in, and only then is ready
            // set back to true. A separate one-second timer hides a still-visible spinner and
            // clears the file input through resetFormElement. A failed request alerts the jQuery
            // error string and runs the same cleanup.
            @__w.Write("images/everror.png\");\r\n                            $(\"#messageblock\").append($" +
                    "(\"<span/>\", { id: \"errormessage\", text: data.message }).css(\"color\", \"light-dark" +
                    "(var(--global-red-100), var(--global-red-90))\"));\r\n                            $" +
                    "(\"#successCount\").html(data.success).parent().parent().hide();\r\n                 " +
                    "           $(\"#failCount\").html(data.failure).parent().parent().show();\r\n\r\n     " +
                    "                       var table = $(\"#rowErrors\");\r\n                            table" +
                    ".find(\"tbody\").empty();\r\n\r\n                            if (data.rowerrors.length != 0" +
                    ") {\r\n                                $.each(data.rowerrors, function (index, rowError)" +
                    " {\r\n                                    var row = $(\"<tr/>\");\r\n                         " +
                    "           row.append($(\"<td/>\").text(rowError.rowNumber).css(\"padding-left\", \"5px\"" +
                    "));\r\n                                    row.append($(\"<td/>\").text(rowError.message)" +
                    ".css(\"color\", \"light-dark(var(--global-red-100), var(--global-red-90))\"));\r\n       " +
                    "                             table.append(row);\r\n\r\n                                })" +
                    ";\r\n                                table.show();\r\n                            } else {\r" +
                    "\n                                table.hide();\r\n                            }\r\n         " +
                    "                   timeout = window.setTimeout(function () {\r\n                      " +
                    "          $(\"#loading\").hide(\"fade\", function () {\r\n                             " +
                    "       $(\"#importInfo\").show(\"slide\", { direction: \'up\' }, 600, function () {\r\n        " +
                    "                                ready = true;\r\n                                });\r\n        " +
                    "                    });\r\n                            }, 700);\r\n                        }" +
                    "\r\n                        setTimeout(function () { if ($(\"#loading\").css(\'display\'" +
                    ") != \'none\') $(\"#loading\").hide(); resetForm(); }, 1000);\r\n                  " +
                    "  },\r\n                    error: function (data, error) {\r\n                        $" +
                    "(\"#loading\").hide();\r\n                        CustomAlert(error, \'Error\', \'error\'" +
                    ");\r\n                        setTimeout(function () { if ($(\"#loading\").css(\'display\')" +
                    " != \'none\') $(\"#loading\").hide(); resetForm(); }, 1000);\r\n                    }\r" +
                    "\n                });\r\n            }\r\n        });\r\n\r\n        function resetForm() {\r" +
                    "\n            resetFormElement($(\'#importFileInput\'));\r\n        }\r\n\r\n        $(docum" +
                    "ent).on(\'click\', \'.delteam\', function (e) {\r\n            e.preventDefault();\r\n    " +
                    "        var element = $(this);\r\n            StandardDialog(\'");
            
            #line 761 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // delteam posts to configuration/TicketContent/TicketContentActions.aspx, taking the
            // id from the [axis="teamid"] cell of the clicked row.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // An Error reply replaces any .verror in every dialog button pane and returns false.
            // On success the row is removed through the tblteams dataTable's fnDeleteRow, so the
            // table is not reloaded.
            @__w.Write("configuration/TicketContent/TicketContentActions.aspx?action=delteam&id=\' + ele" +
                    "ment.parent().parent().find(\'[axis=\"teamid\"]\').html(), \'Delete team\', functio" +
                    "n (data) {\r\n                data = JSON.parse(data);\r\n                if (data.Error) " +
                    "{\r\n                    $(\".ui-dialog-buttonpane .verror\").remove();\r\n            " +
                    "        $(\".ui-dialog-buttonpane\").prepend(\"<div style=\'float: left;\' class=\'verror" +
                    "\' data-cy=\'errormessage\'>  <span class=\'rred\'><br /> \" + data.Emsg + \"</span><br" +
                    "></div>\");\r\n                    return false;\r\n                }\r\n                else" +
                    " {\r\n                    $(\'#tblteams\').dataTable().fnDeleteRow(element.parent().pa" +
                    "rent().get(0));\r\n                }\r\n            });\r\n        });\r\n    </script>\r\n");
        }
        
        /// <summary>
        /// Template builder for the MainContent region. Like the head builder, it only installs
        /// __RenderContent2 as the render delegate and adds no child controls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent2));
        }
        
        /// <summary>
        /// Writes the main region in order: loading overlay, teams block, roles block, users block
        /// with pager and the user list, and the import form. Server.Execute runs other pages at
        /// their point in this render, and the loops use inherited data such as DsTeams, DsRoles
        /// and OldWebroles.
        /// </summary>
        private void @__RenderContent2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            // Two fixed, hidden elements: a full-screen overlay at z-index 1001 and a 'Processing
            // ...' box above it at 1009. ShowLoading and HideLoading in the head script toggle
            // both together.
            @__w.Write("\r\n    <div id=\'loadingDialog\' class=\'ui-widget-overlay\' style=\'position:fixed;" +
                    "text-align: center; width: 100%; height: 100%; z-index: 1001; display: none;\'></d" +
                    "iv>\r\n    <div id=\'loadingDialog2\' style=\'padding: 5px;border: 1px solid black; ba" +
                    "ckground-color: white;color: black; font-size: 20px;position:fixed;top:50%;left:" +
                    "40%; z-index: 1009; display: none;\'><img class=\"loadingGif\" style=\'float:left;marg" +
                    "in-right:5px;\' src=\'");
            
            #line 772 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/loading.gif\' width=\"24\" height=\"24\"/><div style=\'float:left;\'>Proces" +
                    "sing ...</div></div>\r\n    <div class=\"configblock\" style=\"margin-top: 0px;\">\r\n     " +
                    "   ");
            
            #line 774 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // HtmlTextWriter.Write(object) writes the control's string form, so the header bar
            // markup comes from the LsConfigBarControl's ToString. Only this first bar sets Top to
            // true.
            @__w.Write(new LS.CustomControls.LsConfigBarControl {Title = "Helpdesk teams", Top = true}
            );
            
            #line default
            #line hidden
            @__w.Write("\r\n        <div class=\"content\" style=\"margin-bottom: 10px;\">\r\n            ");
            
            #line 776 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Runs InfoBlock.aspx with display=1, type=0 and the id of the TeamleaderPermissions
            // static block; 0.ToString() simply yields '0'.
            this.Server.Execute((LS.General.PathPrefix() + ("InfoBlock.aspx?display=1&type=" + (0.ToString() + ("&static=" + LS.Models.InfoBlocks.StaticInfoBlock.TeamleaderPermissions.InfoBlockId.ToString())))));
            
            #line default
            #line hidden
            @__w.Write("\r\n            <a href=\"");
            
            #line 777 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The rel attribute names the target table, tblteams, rendered just below; the link
            // carries the AddForm class with action=addteam.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=addteam\" rel=\"tblte" +
                    "ams\" class=\"btn AddForm\" title=\"Add Team\"><img src=\"");
            
            #line 777 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px\"/>&nbsp;Add " +
                    "Team</a>\r\n            <img align=\"absmiddle\" class=\"infoImageBalloon\" style=\"cursor:" +
                    " help;\" src=\"");
            
            #line 778 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The teams table has seven columns; the third, marked dummy, holds the team id that
            // delteam reads through its axis attribute.
            @__w.Write("images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Agent teams can encompass" +
                    " different ticket types and are used to divide agents into well defined groups. " +
                    "This allows for only displaying the appropriate tickets to the appropriate agents" +
                    ".\"/>\r\n            <br /><br/>\r\n            <table class=\"configtable\" id=\"tblte" +
                    "ams\">\r\n                <thead>\r\n                    <tr>\r\n                        <th" +
                    " width=\"16\">&nbsp;</th>\r\n                        <th>Teamname</th>\r\n               " +
                    "         <th class=\"dummy\">&nbsp;</th>\r\n                        <th>Color</th>\r\n   " +
                    "                     <th>Ticket types</th>\r\n                        <th width=\"16\">" +
                    "&nbsp;</th>\r\n                        <th width=\"16\">&nbsp;</th>\r\n                    </" +
                    "tr>\r\n                </thead>\r\n                <tbody>\r\n                    ");
            
            #line 792 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            
                                // Grouping pass over DsTeams, with one data row per team and
                                // ticket type. Type names are gathered in teamtypes, and one table
                                // row is written when the next data row has a different teamid or
                                // the last row is reached. The grouping relies on a team's rows
                                // being consecutive. Example: (1, A), (1, B), (2, C) yields team 1
                                // with 'A, B', then team 2 with 'C'. An empty DsTeams writes no
                                // team rows, only the dummy row after the loop.
                                string teamtypes = "";
                                for (int i = 0; i < DsTeams.Rows.Count; i++)
                                {
                                    // The first type is added without a separator and later ones
                                    // after ', ', so the list never starts with a comma.
                                    teamtypes += (teamtypes == "" ? "" : ", ") + DsTeams.Rows[i]["typename"];
                                    // Short-circuit order matters: on the last row the i == Count
                                    // - 1 test is already true, so Rows[i + 1] is never read past
                                    // the end.
                                    if (i == DsTeams.Rows.Count - 1 || DsTeams.Rows[i + 1]["teamid"].ToString() != DsTeams.Rows[i]["teamid"].ToString())
                                    {
                            
            #line default
            #line hidden
            @__w.Write("\r\n                            <tr>\r\n                                <td><img src" +
                    "=\"");
            
            #line 797 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/group.png\" width=\"16\" height=\"16\" /></td>\r\n                           " +
                    "     <td axis=\"teamname\">");
            
            #line 798 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Team values pass through HttpUtility.HtmlEncode before going into cells and
            // attributes; only the path prefix is written as is.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(DsTeams.Rows[i]["teamname"]));
            
            #line default
            #line hidden
            @__w.Write("</td>\r\n                                <td class=\"lock dummy\" axis=\"teamid\">");
            
            #line 799 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Hidden id cell with classes lock and dummy; its axis='teamid' is what delteam uses
            // to find the id.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(DsTeams.Rows[i]["teamid"]));
            
            #line default
            #line hidden
            @__w.Write("</td>\r\n                                <td class=\"lock\"><input type=\"text\" da" +
                    "ta-type=\"teamcolor\" data-id=\"");
            
            #line 800 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // data-type 'teamcolor' and data-id feed addColorpicker, which builds the save URL
            // from exactly these two attributes.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(DsTeams.Rows[i]["teamid"]));
            
            #line default
            #line hidden
            @__w.Write("\" class=\"colorSelect stylish\" style=\"background-color: ");
            
            #line 800 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Team colour used as the input's background; addColorpicker later reads the new value
            // back from this background.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(DsTeams.Rows[i]["color"]));
            
            #line default
            #line hidden
            @__w.Write("; color: ");
            
            #line 800 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // The same colour is also set as the text colour of the input.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(DsTeams.Rows[i]["color"]));
            
            #line default
            #line hidden
            @__w.Write(";\"/></td>\r\n                                <td class=\"lock teamtypes\" title=\"");
            
            #line 801 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // The full type list goes into the title attribute as well as the cell text, because
            // the .teamtypes CSS caps the cell at 1000px and clips overflow.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(teamtypes));
            
            #line default
            #line hidden
            @__w.Write("\">");
            
            #line 801 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(System.Web.HttpUtility.HtmlEncode(teamtypes));
            
            #line default
            #line hidden
            @__w.Write("</td>\r\n                                <td class=\"lock\"><a href=\"#\" class=\"alteri" +
                    "temlanguages\" data-type=\"agentteam\" data-id=\"");
            
            #line 802 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Translation link for the team, tagged data-type 'agentteam' with the team id.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(DsTeams.Rows[i]["teamid"]));
            
            #line default
            #line hidden
            @__w.Write("\"><img alt=\"lang\" src=\"");
            
            #line 802 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/translate.png\" width=\"16\" height=\"16\"/></a></td>\r\n                    " +
                    "            <td style=\"text-align: center;\" class=\"lock\"><a href=\"#\" class=\"delt" +
                    "eam\"><img src=\"");
            
            #line 803 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/delete16.png\" width=\"16\" height=\"16\"/></a></td>\r\n                  " +
                    "          </tr>\r\n                        ");
            
            #line 805 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            
                                        // Cleared after each written team so the next team's type
                                        // list starts empty.
                                        teamtypes = "";
                                    }
                                }
                                
            
            #line default
            #line hidden
            // A dummy row with empty cells and a working delete link follows the loop, so the
            // table always contains this row even with no teams.
            @__w.Write("\r\n                        <tr class=\"dummy\">\r\n                            <td><img s" +
                    "rc=\"");
            
            #line 811 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/group.png\" width=\"16\" height=\"16\" /></td>\r\n                          " +
                    "  <td axis=\"teamname\"></td>\r\n                            <td class=\"lock dummy\" " +
                    "axis=\"teamid\"></td>\r\n                            <td class=\"lock\"></td>\r\n         " +
                    "                   <td class=\"lock teamtypes\"></td>\r\n                            <" +
                    "td class=\"lock\"></td>\r\n                            <td style=\"text-align: center;\"" +
                    " class=\"lock\"><a href=\"#\" class=\"delteam\"><img src=\"");
            
            #line 816 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/delete16.png\" width=\"16\" height=\"16\"/></a></td>\r\n                    " +
                    "    </tr>\r\n                </tbody>\r\n            </table>\r\n        </div>\r\n  " +
                    "  </div>\r\n\r\n    <div class=\"configblock\" style=\"margin-top: 0px;\">\r\n        ");
            
            #line 822 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Header bar for the roles block; unlike the teams bar it does not set Top.
            @__w.Write(new LS.CustomControls.LsConfigBarControl {Title = "User Roles"}
            );
            
            #line default
            #line hidden
            @__w.Write("\r\n        <div class=\"content\" style=\"margin-bottom: 10px;\">\r\n            <a hr" +
                    "ef=\"");
            
            #line 824 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Add Role link targeting the tblpermissions table; that table id is also one of the
            // values the UserConfigTables callback tests for before reloading the user list.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=addpermission\" rel" +
                    "=\"tblpermissions\" class=\"btn AddForm\" title=\"Add Role\"><img src=\"");
            
            #line 824 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px\"/>&nbsp;Add" +
                    " Role</a>\r\n            ");
            
            #line 825 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // The 5.x configuration button is written only when OldWebroles has at least one row;
            // its id matches the #showoldwebroles click handler in the head script.
            if (OldWebroles.Rows.Count > 0) {
            
            #line default
            #line hidden
            @__w.Write("\r\n                &nbsp;<a href=\"#\" id=\"showoldwebroles\" class=\"btn\"><img s" +
                    "rc=\"");
            
            #line 826 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/page_white_world.png\" width=\"14\" height=\"14\"/>&nbsp;Show version 5." +
                    "x configuration</a>   \r\n            ");
            
            #line 827 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            }
            
            #line default
            #line hidden
            @__w.Write("\r\n            &nbsp;<img align=\"absmiddle\" class=\"infoImageBalloon\" style=\"curs" +
                    "or: help;\" src=\"");
            
            #line 828 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Agent permissions can be" +
                    " used to restrict certain actions from certain agents. When an agent gets a perm" +
                    "ission where everything is selected he\'ll be able to do everything an agent can" +
                    " do. If an agent does not have a permission assigned or has a permission assigned" +
                    " with some boxes unchecked he won\'t be able to perform all actions.\"/>\r\n         " +
                    "   <br/><br/>\r\n            <div class=\"groupsoverride rred\" style=\"");
            
            #line 830 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // The warning starts hidden unless some cached web role has one or more members. After
            // a members edit, the changemembers script shows or hides .groupsoverride again from
            // the server's Emsg.
            if (!System.Linq.Enumerable.Any(LS.Controllers.WebroleController.GetCachedWebRoles(), x => x.Value.Members.Count > 0)) {
            
            #line default
            #line hidden
            @__w.Write("display: none;");
            
            #line 830 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            }
            
            #line default
            #line hidden
            @__w.Write("\"><img src=\"");
            
            #line 830 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The roles table has seven columns; the third, marked dummy, carries the role id
            // under axis='permissionid' and class permissionid.
            @__w.Write("images/warning.gif\" width=\"16\" height=\"16\" align=\"absbottom\"/>&nbsp;<b>Wind" +
                    "ows groups & users on role level override roles set for individual users.</b><br" +
                    " /><br /></div>\r\n            <table class=\"configtable\" id=\"tblpermissions\">\r\n     " +
                    "           <thead>\r\n                    <tr>\r\n                        <th width=" +
                    "\"16\"></th>\r\n                        <th>Name</th>\r\n                        <th cl" +
                    "ass=\"dummy\">&nbsp;</th>\r\n                        <th>Windows Groups</th>\r\n           " +
                    "             \r\n                        <th width=\"16\"></th>\r\n                      " +
                    "  <th width=\"16\"></th>\r\n                        <th width=\"16\">&nbsp;</th>\r\n     " +
                    "               </tr>\r\n                </thead>\r\n                <tbody>\r\n         " +
                    "           ");
            
            #line 844 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // One table row per entry of DsRoles, reading Name, RoleID and Members from each
            // entry's Value.
            foreach (var roles in DsRoles) {
            
            #line default
            #line hidden
            @__w.Write("\r\n                        <tr>\r\n                            <td><img alt=\"\"" +
                    " src=\"");
            
            #line 846 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/traffic-light.png\" width=\"16\" height=\"16\"/></td>\r\n                    " +
                    "        <td axis=\"name\">");
            
            #line 847 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // The name cell is the one changepermission overwrites and changemembers reads for its
            // dialog title.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(roles.Value.Name));
            
            #line default
            #line hidden
            @__w.Write("</td>\r\n                            <td class=\"lock dummy permissionid\" axis=\"p" +
                    "ermissionid\">");
            
            #line 848 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Role id cell; the defaultpermission and changepermission handlers read it by class
            // and position.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(roles.Value.RoleID));
            
            #line default
            #line hidden
            @__w.Write("</td>\r\n                            \r\n                            <td class=\"loc" +
                    "k\" title=\"");
            
            #line 850 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // The title attribute carries every member joined with ', ', while the cell text below
            // is cut short.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(string.Join(", ", roles.Value.Members)));
            
            #line default
            #line hidden
            @__w.Write("\">\r\n                                ");
            
            #line 851 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            
                                    // Writes members separated by ', ', but when index 3 is
                                    // reached the loop writes '...' and stops, so at most three
                                    // names show. Four members A, B, C, D give 'A, B, C, ...';
                                    // three give 'A, B, C'; none leaves the cell empty.
                                    for (int i = 0; i < roles.Value.Members.Count; i++)
                                    {
                                        // The separator is written before the cutoff check, which
                                        // is why the '...' follows a comma.
                                        if (i > 0)
                                        {
                            
            #line default
            #line hidden
            @__w.Write(", ");
            
            #line 855 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            
                                        }
                                        // Index 3 is the fourth member, so the cutoff triggers
                                        // only when more than three exist.
                                        if (i > 2)
                                        {
                            
            #line default
            #line hidden
            @__w.Write("\r\n                                        ...");
            
            #line 858 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            
                                            // Leaves the loop after the ellipsis, so the fourth
                                            // and later members are never written.
                                            break;
                                        }
                            
            #line default
            #line hidden
            @__w.Write("\r\n                                    ");
            
            #line 859 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Each shown member name is HTML-encoded before writing.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(roles.Value.Members[i]));
            
            #line default
            #line hidden
            @__w.Write("   \r\n                                ");
            
            #line 860 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            
                                    }
                                
            
            #line default
            #line hidden
            // Change groups link; the .changemembers handler in the head script intercepts the
            // click and builds its own dialog URL from the row.
            @__w.Write("\r\n                            </td>\r\n                            <td><a title=\"" +
                    "Change groups\" href=\"");
            
            #line 863 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=changemembers\" cla" +
                    "ss=\"changemembers\"><img src=\"");
            
            #line 863 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/page_white_world.png\" width=\"16\" height=\"16\"/></a></td>\r\n              " +
                    "              <td><a title=\"Edit permissions\" href=\"");
            
            #line 864 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Edit permissions link handled by the .changepermission script, which replaces the
            // href with one carrying the row's role id.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=changepermission\" cl" +
                    "ass=\"changepermission\"><img src=\"");
            
            #line 864 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/edit.png\" width=\"16\" height=\"16\"/></a></td>\r\n                           " +
                    " <td style=\"text-align: center;\" class=\"lock\"><a href=\"");
            
            #line 865 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Delete link with rel 'delpermission' and class table-action-deletelink; the
            // UserConfigTables callback handles a delpermission result by removing that role from
            // the user rows' role pickers.
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx\" rel=\"delpermission\" clas" +
                    "s=\"table-action-deletelink\"><img src=\"");
            
            #line 865 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/delete16.png\" width=\"16\" height=\"16\"/></a></td>\r\n                      " +
                    "  </tr>\r\n                    ");
            
            #line 867 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            }
            
            #line default
            #line hidden
            // Dummy row after the loop mirroring the role row layout with empty cells, so the
            // table always holds at least this row.
            @__w.Write("\r\n                        <tr class=\"dummy\">\r\n                            <td><im" +
                    "g alt=\"\" src=\"");
            
            #line 869 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/traffic-light.png\" width=\"16\" height=\"16\"/></td>\r\n                    " +
                    "        <td axis=\"name\"></td>\r\n                            <td class=\"lock dummy " +
                    "permissionid\" axis=\"permissionid\"></td>\r\n                            \r\n            " +
                    "                <td class=\"lock\"></td>\r\n                            <td><a title" +
                    "=\"Change members\" href=\"");
            
            #line 873 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=changemembers\" clas" +
                    "s=\"changemembers\"><img src=\"");
            
            #line 873 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/page_white_world.png\" width=\"16\" height=\"16\"/></a></td>\r\n              " +
                    "              <td><a title=\"Edit permissions\" href=\"");
            
            #line 874 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=changepermission\" cl" +
                    "ass=\"changepermission\"><img src=\"");
            
            #line 874 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/edit.png\" width=\"16\" height=\"16\"/></a></td>\r\n                           " +
                    " <td style=\"text-align: center;\" class=\"lock\"><a href=\"");
            
            #line 875 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx\" rel=\"delpermission\" clas" +
                    "s=\"table-action-deletelink\"><img src=\"");
            
            #line 875 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/delete16.png\" width=\"16\" height=\"16\"/></a></td>\r\n                      " +
                    "  </tr>\r\n                </tbody>\r\n            </table>\r\n        </div>\r\n    <" +
                    "/div>\r\n\r\n    <div class=\"config\">    \r\n        <div id=\"ScanServerBlock\">\r\n     " +
                    "       <div class=\"configblock\">\r\n                ");
            
            #line 885 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Header bar for the users block.
            @__w.Write(new LS.CustomControls.LsConfigBarControl {Title = "Users"}
            );
            
            #line default
            #line hidden
            @__w.Write("\r\n               ");
            
            #line 886 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // The demo-data notice is executed only when hasdemotickets is true, through
            // HelpdeskSetupActions.aspx with action=deletedemodatadisplay&config=1.
            if (hasdemotickets) {
                
            
            #line default
            #line hidden
            
            #line 887 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            this.Server.Execute((LS.General.PathPrefix() + "configuration/HelpdeskSetup/HelpdeskSetupActions.aspx?action=deletedemodatadisplay&config=1"));
            
            #line default
            #line hidden
            
            #line 888 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            }
            
            #line default
            #line hidden
            
            #line 889 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Info block for role membership after login; written on every request, unlike the two
            // conditional blocks around it.
            this.Server.Execute((LS.General.PathPrefix() + ("InfoBlock.aspx?display=1&type=" + (0.ToString() + ("&static=" + LS.Models.InfoBlocks.StaticInfoBlock.RoleMembershipAfterLogin.InfoBlockId.ToString())))));
            
            #line default
            #line hidden
            
            #line 890 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // The single sign-on info block is shown only when HasCloudConfiguration is false.
            if (!HasCloudConfiguration) {
                
            
            #line default
            #line hidden
            
            #line 891 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            this.Server.Execute((LS.General.PathPrefix() + ("InfoBlock.aspx?display=1&type=" + (0.ToString() + ("&static=" + LS.Models.InfoBlocks.StaticInfoBlock.SingleSignOn.InfoBlockId.ToString())))));
            
            #line default
            #line hidden
            
            #line 892 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            }
            
            #line default
            #line hidden
            // #waitingforapproval starts empty; the head script fills it from
            // #awaitingapprovalhidden after load and after each list reload.
            @__w.Write("\r\n                <div class=\"scanblockcontent\">   \r\n                    <div id=\"waitin" +
                    "gforapproval\"></div>\r\n                    <a href=\"");
            
            #line 895 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=addclient\" rel=\"tbl" +
                    "users\" class=\"btn AddForm\" title=\"Add user\"><img src=\"");
            
            #line 895 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px\"/>&nbsp;Add U" +
                    "ser</a> &nbsp;\r\n                        ");
            
            #line 896 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // The Add AD User button appears only when LS.NetUtil.IsInDomain() returns true.
            if (LS.NetUtil.IsInDomain()) {
            
            #line default
            #line hidden
            @__w.Write("<a href=\"");
            
            #line 896 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=addadclients\" rel=" +
                    "\"tblusers\" class=\"btn AddForm\" title=\"Add users\"><img alt=\"\" src=\"");
            
            #line 896 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px\"/>&nbsp;Add AD" +
                    " User</a>&nbsp;");
            
            #line 896 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            }
            
            #line default
            #line hidden
            @__w.Write("\r\n                        <a href=\"");
            
            #line 897 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=addlocalclients\" re" +
                    "l=\"tblusers\" class=\"btn AddForm\" title=\"Add user\"><img src=\"");
            
            #line 897 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px\"/>&nbsp;Add Lo" +
                    "cal User</a>&nbsp;\r\n                        <img alt=\"\" align=\"absmiddle\" class=\"inf" +
                    "oImageBalloon\" style=\"cursor: help;\" src=\"");
            
            #line 898 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Other than agents, normal" +
                    " users don\'t have to be users from Active Directory. They can be people who only" +
                    " E-mail to the helpdesk and don\'t use the web console. They will however need an" +
                    " Active Directory entry if they want to use the web console.<br/>Users are automa" +
                    "tically added to the database (given that option is enabled in the helpdesk setu" +
                    "p) when they send their first E-mail to create a ticket or when they are mentione" +
                    "d as a carbon copy (CC) in in an incoming mail.<br/>In case a user doesn\'t have an" +
                    " Active Directory account some extra data can be added, similar to what an Active" +
                    " Directory user has, for example a user image.<br/>Normal users can be promoted to" +
                    " agents at any time.\"/>\r\n                    <br/>\r\n                    <br/>\r\n    " +
                    "                <div style=\"float: left; width: 1267px\">\r\n                        " +
                    "<a class=\"prevagentpage notshown prevbtn\" href=\"#\" style=\"float: left; font-wei" +
                    "ght: bold; margin-right: 7px; margin-top: 7px;\">\r\n                            <im" +
                    "g width=\"12\" height=\"12\" align=\"middle\" src=\"");
            
            #line 904 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("css/images/back_enabled.png\" style=\"margin-left: -1px; margin-right: 5px;\"/>\r\n " +
                    "                               Previous\r\n                        </a>\r\n           " +
                    "             <p class=\"agentsshown\" style=\"font-weight: bold; float: left;\"></p>\r\n " +
                    "                       <a class=\"nextagentpage nextbtn notshown\" style=\"float: " +
                    "left; font-weight: bold; margin-left: 7px; margin-top: 7px;\" href=\"#\">\r\n            " +
                    "                Next\r\n                            <img width=\"12\" height=\"12\" a" +
                    "lign=\"middle\" src=\"");
            
            #line 907 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("css/images/forward_enabled.png\" style=\"margin-right: -1px; margin-left: 5px;\"/>" +
                    "\r\n                        </a>\r\n                        <label for=\"functionfil" +
                    "ter\" style=\"margin-left: 30px; margin-right: 10px; margin-top: 7px;\"><strong>Show" +
                    "</strong></label>\r\n                        <select class=\"selectfilter\" id=\"functio" +
                    "nfilter\" style=\"margin-right: 7px; margin-top: 7px;\">\r\n                            <op" +
                    "tion ");
            
            #line 910 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Preselects the Show option whose value 1 to 4 matches the function request value.
            // With no match no option is marked selected, and the browser shows the first one,
            // 'All'.
            if (Request["function"]=="1") {
            
            #line default
            #line hidden
            @__w.Write("selected");
            
            #line 910 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            }
            
            #line default
            #line hidden
            @__w.Write(" value=\"1\">All</option>\r\n                            <option ");
            
            #line 911 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            if (Request["function"]=="2") {
            
            #line default
            #line hidden
            @__w.Write("selected");
            
            #line 911 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            }
            
            #line default
            #line hidden
            @__w.Write(" value=\"2\">Agents</option>\r\n                            <option ");
            
            #line 912 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            if (Request["function"]=="3") {
            
            #line default
            #line hidden
            @__w.Write("selected");
            
            #line 912 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            }
            
            #line default
            #line hidden
            @__w.Write(" value=\"3\">Users With Permissions</option>\r\n                            <option " +
                    "");
            
            #line 913 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            if (Request["function"]=="4") {
            
            #line default
            #line hidden
            @__w.Write("selected");
            
            #line 913 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            }
            
            #line default
            #line hidden
            // #licenseinfo and the .agentsshown labels start empty and are filled by the head
            // script.
            @__w.Write(" value=\"4\">Normal Users</option>\r\n                        </select>\r\n             " +
                    "           <div id=\"licenseinfo\" style=\"font-weight: bold; float: right;margin-t" +
                    "op: 12px;\"></div>\r\n                    </div>\r\n                    <br class=\"c" +
                    "lear\"/>\r\n                    <br/>\r\n                    \r\n                    <div i" +
                    "d=\"agentholder\">\r\n                        ");
            
            #line 921 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Initial list from CurrentUsers.aspx with page 0, sort 0 and asc, the same defaults
            // as userpage, usersort and userorder in the script, so the first client reload
            // continues from what was rendered here.
            this.Server.Execute((LS.General.PathPrefix() + "configuration/HelpdeskUsers/CurrentUsers.aspx?page=0&sort=0&order=asc"));
            
            #line default
            #line hidden
            // Second pager below the list using the same classes as the top one, so class-based
            // show and hide calls update both at once.
            @__w.Write("\r\n                    </div>\r\n                    <br class=\"clear\"/>\r\n       " +
                    "             <br/>\r\n                    <div style=\"float: left; margin-top: 5px;\"" +
                    ">\r\n                        <a class=\"prevagentpage notshown prevbtn\" href=\"#\" st" +
                    "yle=\"float: left; font-weight: bold; margin-right: 7px; margin-top: 7px;\">\r\n        " +
                    "                    <img width=\"12\" height=\"12\" align=\"middle\" src=\"");
            
            #line 924 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("css/images/back_enabled.png\" style=\"margin-left: -1px; margin-right: 5px;\"/>\r\n  " +
                    "                              Previous\r\n                        </a>\r\n             " +
                    "           <p class=\"agentsshown\" style=\"font-weight: bold; float: left;\"></p>\r\n " +
                    "                       <a class=\"nextagentpage nextbtn notshown\" style=\"float: " +
                    "left; font-weight: bold; margin-left: 7px; margin-top: 7px;\" href=\"#\">\r\n            " +
                    "                Next\r\n                            <img width=\"12\" height=\"12\" a" +
                    "lign=\"middle\" src=\"");
            
            #line 927 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("css/images/forward_enabled.png\" style=\"margin-right: -1px; margin-left: 5px;\"/>" +
                    "\r\n                        </a>\r\n                    </div>\r\n                </div>" +
                    "\r\n            </div>\r\n        </div>\r\n    </div>\r\n    \r\n    <div class=\"config\">   " +
                    " \r\n        <div id=\"ScanServerBlock\">\r\n            <div class=\"configblock\">\r\n      " +
                    "          ");
            
            #line 935 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Header bar for the CSV user import block.
            @__w.Write(new LS.CustomControls.LsConfigBarControl {Title = "Import Users"}
            );
            
            #line default
            #line hidden
            @__w.Write("\r\n                <div>\r\n                    <a href=\"");
            
            #line 937 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Link to the import template file, written with the same path prefix as the other
            // assets.
            @__w.Write("templates/clients.xlsx\"><img width=\"16\" height=\"16\" align=\"absbottom\" src=\"");
            
            #line 937 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/page_excel.png\"/> Download Import Template</a>\r\n                </div>\r\n" +
                    "                <div class=\"lijntje\" style=\"margin: 15px 0; width: 615px\"></div>" +
                    "\r\n                ");
            
            #line 939 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // Info block for user import, executed like the other InfoBlock.aspx blocks with
            // display=1 and type=0.
            this.Server.Execute((LS.General.PathPrefix() + ("InfoBlock.aspx?display=1&type=" + (0.ToString() + ("&static=" + LS.Models.InfoBlocks.StaticInfoBlock.UserImport.InfoBlockId.ToString())))));
            
            #line default
            #line hidden
            @__w.Write("\r\n            <div class=\"lijntje\" style=\"margin: 5px 0px 15px 0px; width: 615px\"" +
                    "></div>\r\n                <div style=\"padding:6px; background: light-dark(rgb(248, 2" +
                    "48, 248), var(--global-dark-20)); border: 1px solid rgb(189, 189, 189); border-ra" +
                    "dius: 3px;width: 600px; margin-bottom: 15px\">\r\n                    <table style=\"" +
                    "width: 100%\">\r\n                         <tr>\r\n                             <td styl" +
                    "e=\"vertical-align: top\"><div style=\"width:96px;background: light-dark(var(--globa" +
                    "l-white-100), var(--global-dark-40));height: 21px;padding: 5px;border: 1px solid r" +
                    "gb(189, 189, 189);border-radius: 3px;\"><span style=\"position: relative; top: 3px;\">");
            
            #line 944 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.Tr.Do("File location"));
            
            #line default
            #line hidden
            // accept='.csv' only filters the file chooser. The Import button starts with class
            // disabled, and the script enables it once a file is chosen.
            @__w.Write(":</span></div></td>\r\n                             <td><input type=\"file\" accept=" +
                    "\".csv\" id=\"importFileInput\" name=\"importFileInput\" style=\"width:470px; border: 1p" +
                    "x solid rgb(189, 189, 189); padding: 5px; border-radius: 4px; background: light-" +
                    "dark(var(--global-white-100), var(--global-dark-40));\"/></td>\r\n                    " +
                    "     </tr>\r\n                         <tr>\r\n                             <td>&nbsp;</t" +
                    "d>\r\n                             <td>\r\n                                <label styl" +
                    "e=\"margin-left: 15px;\">Only .CSV files are accepted.</label>\r\n                    " +
                    "            <input style=\"float: right;\" type=\"button\" id=\"importBtn\" value=\"Impo" +
                    "rt\" class=\"btn disabled\"/>\r\n                             </td>\r\n                   " +
                    "      </tr>\r\n                    </table>\r\n                </div>\r\n               " +
                    " <div style=\"display:none; text-align: center; vertical-align: central; margin:10p" +
                    "x; width: 600px;\" id=\"loading\" >\r\n                    <img class=\"loadingGif\" src=" +
                    "\"");
            
            #line 956 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            // #loading is hidden initially; beforeSend fades it in and the import callbacks hide
            // it again.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/loading.gif\" width=\"24\" height=\"24\"/>\r\n                    <br class=\"cl" +
                    "ear\"/>\r\n                    <span>");
            
            #line 958 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.Tr.Do("Treating File"));
            
            #line default
            #line hidden
            // #importInfo stays hidden until an import finishes. #messageblock holds the
            // #messageIcon image whose src the script swaps, and the result text is appended
            // there.
            @__w.Write(" ...</span>\r\n                </div>\r\n                <div style=\"display: none\"" +
                    " id=\"importInfo\">\r\n                        <div id=\"messageblock\" style=\"border:" +
                    " 1px solid rgb(189, 189, 189); border-radius: 4px; background: light-dark(rgb(248" +
                    ", 248, 248), var(--global-dark-30)); margin-bottom: 5px; padding:10px;width: 592p" +
                    "x;\">\r\n                            <img src=\"");
            
            #line 960 "C:\Source 7\Lansweeper.Website\dist\configuration\HelpdeskUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // #successCount and #failCount sit in table rows the script shows or hides two parents
            // up, and #rowErrors receives one row per failed CSV line.
            @__w.Write("images/evinformation.png\" style=\"vertical-align: middle\" id=\"messageIcon\" wid" +
                    "th=\"16\" height=\"16\"/>\r\n                        </div>\r\n                        <d" +
                    "iv style=\"background: light-dark(rgb(248, 248, 248), var(--global-dark-30)); paddin" +
                    "g: 10px; border-radius: 3px; border: 1px solid rgb(189, 189, 189);width: 592px;\">\r" +
                    "\n                            <div style=\"background: light-dark(var(--global-white-" +
                    "100), var(--global-dark-30)); padding: 5px; border-radius: 3px; margin-bottom: 5p" +
                    "x; border: 1px solid rgb(158, 158, 158); display: inline-block;\">\r\n                " +
                    "                <table>\r\n                                <tbody>\r\n               " +
                    "                     <tr>\r\n                                        <td><img sr" +
                    "c=\"/images/s1.png\" width=\"10\" height=\"10\"></td>\r\n                                " +
                    "        <td><span>Successful Imports:</span></td>\r\n                                 " +
                    "       <td><span id=\"successCount\"></span></td>\r\n                                   " +
                    " </tr>\r\n                                    \r\n                                    " +
                    "<tr>\r\n                                        <td><img src=\"/images/s2.png\" width=\"" +
                    "10\" height=\"10\"></td>\r\n                                        <td><span>Errors" +
                    ":</span></td>\r\n                                        <td><span id=\"failCount\"></" +
                    "span></td>\r\n                                    </tr>\r\n                             " +
                    "   </tbody>\r\n                                </table>\r\n                            <" +
                    "/div>\r\n                            <table id=\"rowErrors\" class=\"standardTable conf" +
                    "igtable\" style=\"white-space: normal; float: inherit; width: 591px;\">\r\n            " +
                    "                    <thead>\r\n                                    <tr>\r\n           " +
                    "                             <th style=\"width: 25px\">Row</th>\r\n                    " +
                    "                        <th>Message</th>\r\n                                    </tr>\r" +
                    "\n                                </thead>\r\n                                <tbody></" +
                    "tbody>\r\n                            </table>\r\n                        </div>    \r\n  " +
                    "              </div>\r\n            </div>\r\n        <div/>\r\n    <div/>\r\n");
        }
        
        /// <summary>
        /// Applies the page settings: no title, Config.master as master page, UTF-8 responses, and
        /// view state and event validation switched off. It then registers the two content
        /// templates by name.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(configuration_helpdeskusers_default_aspx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "~/configuration/Config.master";
            @__ctrl.ResponseEncoding = "utf-8";
            // View state is off; the page's edits go through the AJAX calls in the head script
            // rather than postbacks.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            // Culture is set up before the templates are registered.
            this.InitializeCulture();
            // Content template names must match placeholder ids in the master page, here
            // HeadContent and MainContent.
            this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            // Whitespace literals around the content blocks are added as parsed sub-objects of the
            // page.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        /// <summary>
        /// Runs on each request: base setup first, then the control tree, then the shared
        /// dependency object, and finally request validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            // Uses the static object prepared in the constructor; it is filled before any request
            // reaches this point, because construction precedes FrameworkInitialize.
            this.AddWrappedFileDependencies(configuration_helpdeskusers_default_aspx.@__fileDependencies);
            // Request collections such as the function value read in the render are checked for
            // markup-like input when they are accessed later.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed number that identifies this page type to the page framework; it does not
        /// vary by instance or request.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            return 381163290;
        }
        
        /// <summary>
        /// Forwards straight to the base Page implementation, so the normal lifecycle runs and ends
        /// up calling the render delegates.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
