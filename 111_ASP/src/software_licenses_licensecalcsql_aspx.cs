/*
 * Builds the SQL Server license compliance page inside the Software master page. It has a head
 * section with styles and scripts for the type tabs and for expanding and collapsing rows, and a
 * main section with one tab per license type plus a "Missing licenses" tab. The main section reads
 * three inherited tables: licenseTypes names the tabs, missingLicenses lists servers with no
 * license, and dscomputers holds license rows in runs of TypeID, then LicenseID, then group Name.
 * FrameworkInitialize builds the control tree, which binds the HeadContent and MainContent
 * placeholders to two build methods; each build method installs a render delegate that writes HTML
 * directly. For each license it works out missing servers, missing units and their cost, and it
 * closes each type table with a totals row.
 */
namespace ASP
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;


    /// <summary>
    /// Page handler for the SQL Server license page. It inherits licensecalsSQL, whose
    /// licenseTypes, missingLicenses and dscomputers tables must be filled before the MainContent
    /// render delegate runs, because that delegate only reads them.
    /// </summary>
    public class software_licenses_licensecalcsql_aspx : global::licensecalsSQL, System.Web.IHttpHandler
    {

        /// <summary>
        /// Shared by every instance. It is set to true once the first instance has built the
        /// dependency list, so later constructors skip that work.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Wrapped list of files this page depends on. The constructor builds it once, and
        /// FrameworkInitialize adds it to every instance.
        /// </summary>
        private static object @__fileDependencies;

        /// <summary>
        /// Sets the page's app-relative path on every instance. Only the first instance also builds
        /// the shared file-dependency list.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public software_licenses_licensecalcsql_aspx()
        {
            string[] dependencies;
            // Gives the page its virtual path so that relative references and the master page
            // resolve against the Software/licenses folder.
            this.AppRelativeVirtualPath = "~/Software/licenses/licensecalcSQL.aspx";
            // Static check. Only the first construction fills the dependency list; every later one
            // reuses the stored result.
            if ((global::ASP.software_licenses_licensecalcsql_aspx.@__initialized == false))
            {
                // Six files feed this page: the page markup, both master pages with their code
                // files, and the page's own code file. A change to any of them invalidates the
                // compiled page.
                dependencies = new string[6];
                dependencies[0] = "~/Software/licenses/licensecalcSQL.aspx";
                dependencies[1] = "~/main.master";
                dependencies[2] = "~/main.master.cs";
                dependencies[3] = "~/Software/Software.master";
                dependencies[4] = "~/Software/Software.master.cs";
                dependencies[5] = "~/Software/licenses/licensecalcSQL.aspx.cs";
                // GetWrappedFileDependencies turns the virtual paths into the form that
                // AddWrappedFileDependencies expects later in FrameworkInitialize.
                global::ASP.software_licenses_licensecalcsql_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set only after the dependency object is stored, so an instance never sees the
                // flag set while the list is still null.
                global::ASP.software_licenses_licensecalcsql_aspx.@__initialized = true;
            }
        }

        /// <summary>
        /// Build method for the HeadContent template. Instead of adding child controls, it hands
        /// rendering to __RenderContent1, so everything in the head placeholder is written by that
        /// method.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl)
        {
            // Once a render delegate is set, the container calls __RenderContent1 in place of
            // rendering its children.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent1));
        }

        /// <summary>
        /// Writes the head content: the page title, the icon, the sorttable script, the tab and row
        /// styles, and the jQuery handlers. The output differs in several places on the current
        /// user's DarkMode flag. Every asset URL is built from LS.General.PathPrefix() so that it
        /// resolves from this nested folder.
        /// </summary>
        private void @__RenderContent1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer)
        {
            // Title and icon link. The icon path is opened here and closed by the prefix and the
            // file name written next.
            @__w.Write("\n    <title>SQL Server license compliance | Software</title>\n    <link href=\"" +
                    "");
            @__w.Write(LS.General.PathPrefix());
            @__w.Write("images/report.png\" rel=\"icon\" type=\"image/png\" />\n    <script src=\"");
            @__w.Write(LS.General.PathPrefix());
            // The web version goes into the script URL as a query string, so a new version gives a
            // new URL and browsers fetch the script again. It is HTML-encoded because it sits
            // inside an attribute.
            @__w.Write("js/sorttable.js?");
            @__w.Write(HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            // Styles for the tab strip, the tab blocks and the hidden class. The rule for the
            // innermost tab divs is left open here so that dark mode can add its rounded, bordered
            // look before the rule is closed.
            @__w.Write("\" type=\"text/javascript\"></script>\n    <style type=\"text/css\">\n         #SelectT" +
                    "ypeTabs {\n            background-color: light-dark(var(--global-white-100), var" +
                    "(--global-dark-10));\n            margin-left: -9px;\n            padding-top:" +
                    " 5px;\n            margin-top: 0px;\n            float: left;\n            heigh" +
                    "t: 21px;\n            margin-left: 1px;\n         }\n         #SelectTypeTabs " +
                    "> div > div > div {\n            ");
            
             // In dark mode the tabs get rounded top corners and a gray border with no bottom
             // edge, because the image-based tab edges are not used in that mode.
             if(LS.User.Current().DarkMode)
            {

            
            @__w.Write("\n                border-top-left-radius: 5px;\n                border-top-right" +
                    "-radius: 5px;\n                border: solid 1px gray;\n                border" +
                    "-bottom: none;\n            ");
            
            } 

            
            // Closes the tab rule and adds row-cursor styles, then starts the tab click handler.
            // The handler takes the trailing digits of the clicked link's id, so tabnr3 gives 3,
            // hides every .typetable and shows #typetable3. The tab ids and table ids must
            // therefore share the same numbers.
            @__w.Write("\n         }\n         .tabsblock {\n            margin-left: 9px;\n            " +
                    "float: left;\n            padding-right: 25px;\n            margin-top: 10px;" +
                    "\n         }         \n         .hidden {\n             display: none;\n      " +
                    "   }\n         #contentSite \n         {\n            padding-left: 0px!impor" +
                    "tant;   \n         }\n         .expandrow, .collapserow, .expandallrows, .col" +
                    "lapseallrows\n         {\n            cursor: pointer;   \n         }\n    </s" +
                    "tyle>\n    \n    <script type=\"text/javascript\">\n\n        $(document).on(" +
                    "\'click\', \'#SelectTypeTabs a\', function (e) {\n            e.preventDefault();" +
                    "\n            var type = $(this).attr(\'id\').match(/\\d+$/);\n            $(\'.ty" +
                    "petable\').each(function () {\n                $(this).css(\'display\', \'none\');\n" +
                    "            });\n            $(\'#typetable\' + type).css(\'display\', \'\');\n\n  " +
                    "          ");
            
             // Dark mode marks tabs by background colour. The previously selected tab's parent
             // gets the darker shade, and the clicked tab's parent gets the highlight.
             if(LS.User.Current().DarkMode)
            {

            
            @__w.Write("\n                $(\'#SelectTypeTabs a.selected\').parent().css({ \'background" +
                    "\': \'var(--global-dark-50)\' });\n                $(this).parent().css({ \'backgro" +
                    "und\': \'var(--global-dark-7)\' });\n            ");
            
            }
            else
            {

            
            // Light mode marks tabs with images. The old selection gets the gray middle, left and
            // right tab images and loses the selected class, and the clicked tab gets the white
            // versions. Both parts of the tab depend on the prev()/next() sibling layout that
            // MainContent writes.
            @__w.Write("\n                $(\'#SelectTypeTabs a.selected\').parent().css({ \'background-im" +
                    "age\': \'url(");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write(@"images/tabback.png)', 'border-color': '#cccccc' });
                $('#SelectTypeTabs a.selected').parent().prev().css({ 'background-image': 'url(");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write(@"images/tabl.png)', 'border-color': '#cccccc' });
                $('#SelectTypeTabs a.selected').parent().next().css({ 'background-image': 'url(");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write(@"images/tabr.png)', 'border-color': '#cccccc' });
                $('#SelectTypeTabs a.selected').removeClass('selected');

                $(this).parent().css({ 'background-image': 'url(");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write(@"images/tabbackw.png)', 'border-color': '#ffffff' });
                $(this).parent().prev().css({ 'background-image': 'url(");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write(@"images/tablw.png)', 'border-color': '#ffffff' });
                $(this).parent().next().css({ 'background-image': 'url(");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/tabrw.png)\', \'border-color\': \'#ffffff\' });\n            ");
            
            } 

            
            // Ends the click handler by marking the clicked tab as selected, so the next click can
            // find and reset it. On page load it highlights the left navigation link, makes the
            // missing-licenses table sortable (the try/catch skips this when that table is
            // absent), and hides all type tables. The loop then checks tab indices 0 through 5. It
            // removes the tab for any index with no table and shows and selects only the first
            // index that has one.
            @__w.Write(@"
            $(this).addClass('selected');
        });

        $(document).ready(function () {
            $(""#navigationLeft a#licenseSQL"").addClass(""active"");
            try { sorttable.makeSortable($('#typetable0 > table')[0]); } catch (e) { }

            $('.typetable').each(function () {
                $(this).css('display', 'none');
            });

            var tabset = false;
            for (var i = 0; i < 6; i++) {
                if ($('#typetable' + i).length == 0) $('#tabnr' + i).parent().parent().remove();
                else if (!tabset) {
                    tabset = true;
                    $('#typetable' + i).css('display', '');
                    ");
            
             // Dark-mode styling for the first tab shown on load, matching the colour used by the
             // click handler.
             if(LS.User.Current().DarkMode)
            { 

            
            @__w.Write("\n                        $(\'#tabnr\' + i).parent().css({ \'background\': \'var(--gl" +
                    "obal-dark-7)\' });\n                    ");
            
            }
            else
            {

            
            // Light-mode styling for the first tab shown on load. It uses the same white middle,
            // left and right images as a clicked tab.
            @__w.Write("\n                        $(\'#tabnr\' + i).parent().css({ \'backgroundImage\': \'url(" +
                    "");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/tabbackw.png)\', \'border-color\': \'#ffffff\' });\n                       " +
                    " $(\'#tabnr\' + i).parent().prev().css({ \'backgroundImage\': \'url(");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/tablw.png)\', \'border-color\': \'#ffffff\' });\n                        $(" +
                    "\'#tabnr\' + i).parent().next().css({ \'backgroundImage\': \'url(");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write(@"images/tabrw.png)', 'border-color': '#ffffff' });
                    ");
            
            } 

            
            // Marks the first shown tab as selected so that the click handler can reset it later.
            // Row expand walks forward from the clicked image's row and shows each following tr
            // until it reaches one with class ne. Each license summary row and each table's footer
            // row carry ne, so one click reveals exactly that license's hidden group rows.
            @__w.Write("\n                    $(\'#tabnr\' + i).addClass(\'selected\');\n                }" +
                    "\n            }\n\n            $(document).on(\'click\', \'.expandrow\', function (e" +
                    ") {\n                var row = $(this).parent().parent();\n                while" +
                    " (row.next() != undefined && row.next().is(\'tr\') && !row.next().hasClass(\'ne\')) {" +
                    "\n                    row = row.next();\n                    row.show();\n        " +
                    "        }\n                $(this).attr(\'src\', \'");
            
            @__w.Write(LS.General.PathPrefix());
            
            // The clicked image switches to the collapse icon and class, so the next click runs
            // the collapse handler. Collapse walks the same run of rows as expand and hides them.
            @__w.Write("images/collapse.gif\');\n                $(this).attr(\'class\', \'collapserow\')" +
                    ";\n            });\n\n            $(document).on(\'click\', \'.collapserow\', fun" +
                    "ction (e) {\n                var row = $(this).parent().parent();\n              " +
                    "  while (row.next() != undefined && row.next().is(\'tr\') && !row.next().hasClass(" +
                    "\'ne\')) {\n                    row = row.next();\n                    row.hide();" +
                    "\n                }\n                $(this).attr(\'src\', \'");
            
            @__w.Write(LS.General.PathPrefix());
            
            // After a collapse, the image goes back to the expand icon and class. Expand-all
            // climbs four levels from the header image to the table and shows every body row that
            // is not an ne row, then switches itself to collapse-all.
            @__w.Write("images/expand.gif\');\n                $(this).attr(\'class\', \'expandrow\');\n  " +
                    "          });\n\n            $(document).on(\'click\', \'.expandallrows\', functio" +
                    "n (e) {\n                $(this).parent().parent().parent().parent().find(\'> tbo" +
                    "dy > tr:not(.ne)\').show();\n                $(this).attr(\'class\', \'collapseallr" +
                    "ows\');\n                $(this).attr(\'src\', \'");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/collapse.gif\');\n                $(this).parent().parent().parent().p" +
                    "arent().find(\'.expandrow\').attr(\'src\', \'");
            
            @__w.Write(LS.General.PathPrefix());
            
            // Per-row images are synced with the expand-all state: every expandrow image becomes a
            // collapserow image. Collapse-all hides all non-ne body rows and switches itself back
            // to expand-all.
            @__w.Write("images/collapse.gif\');\n                $(this).parent().parent().parent().p" +
                    "arent().find(\'.expandrow\').attr(\'class\', \'collapserow\');\n            });\n\n  " +
                    "          $(document).on(\'click\', \'.collapseallrows\', function (e) {\n           " +
                    "     $(this).parent().parent().parent().parent().find(\'> tbody > tr:not(.ne)\').hi" +
                    "de();\n                $(this).attr(\'class\', \'expandallrows\');\n                " +
                    "$(this).attr(\'src\', \'");
            
            @__w.Write(LS.General.PathPrefix());
            
            // Resets every per-row collapse image to the expand icon and class so that the rows'
            // state matches after collapse-all, then closes the ready handler and the script
            // block.
            @__w.Write("images/expand.gif\');\n                $(this).parent().parent().parent().par" +
                    "ent().find(\'.collapserow\').attr(\'src\', \'");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/expand.gif\');\n                $(this).parent().parent().parent().par" +
                    "ent().find(\'.collapserow\').attr(\'class\', \'expandrow\');\n            });\n        " +
                    "});\n    </script>\n\n");
            
        }

        /// <summary>
        /// Build method for the MainContent template. Like the head template, it replaces child
        /// controls with a render delegate that points at __RenderContent2.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl)
        {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent2));
        }

        /// <summary>
        /// Writes the page body in a fixed order. First the heading with an item-count placeholder
        /// and the Excel export link, then the tab strip built from licenseTypes, then the
        /// missing-licenses table, then one table per license type built by walking dscomputers
        /// once with a shared cursor. Last comes a script that fills in the item count.
        /// </summary>
        private void @__RenderContent2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer)
        {
            
            @__w.Write("\n    ");
            
             // Counts every distinct license summary row written below. The closing script writes
             // it into the nrOfItems span, because the heading is output before the count is
             // known.
             int iTotalLicensesForExport = 0; 

            
            // Header block with the license icon and the title. The nrOfItems span stays empty
            // here and is filled by the script at the end of this method.
            @__w.Write("\n    <table width=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\n  " +
                    "      <tr>\n            <td valign=\"top\" id=\"configcontenttable\"><table width" +
                    "=\"100%\" border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\n              <tr >" +
                    "\n                <td class=\"lijntje\"><div class=\"compback\">\n              " +
                    "    <table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">\n                    <" +
                    "tr>\n                      <td><img src=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/license48.png\" width=\"48\" height=\"48\" hspace=\"14\" vspace=\"2\" /></td" +
                    @">
                      <td><table border=""0"" cellspacing=""2"" cellpadding=""0"">
                        <tr>
                          <td class=""lijntje""><span class=""bigt"">SQL Server license compliance</span></td>
                        </tr>
                        <tr>
                          <td><span id=""nrOfItems""></span> items found</td>
                        </tr>
                      </table></td>
                      <td>
                        <table width=""100%"" border=""0"" cellspacing=""0"" cellpadding=""2"" style=""margin-left: 30px;"">
                            <tr>
                                <td><a class=""btn"" href=""");
            
            @__w.Write(LS.General.PathPrefix());
            
            // Export link to exportlicenses.aspx with type=sql. It is a plain link, so the export
            // is produced by that page and not by this one.
            @__w.Write("exportlicenses.aspx?type=sql\" title=\"Export to Excel\"><img src=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/excel.png\" width=\"16\" height=\"16\" />&nbsp;Export to Excel</a>\n      " +
                    "                      </td>\n                            </tr>\n               " +
                    "         </table>\n                      </td>\n                    </tr>\n " +
                    "                 </table>\n                </div></td>\n              </tr>" +
                    "\n              <tr class=\"tabsblock\">\n                    <td id=\"SelectTypeT" +
                    "abs\">\n                                    <div style=\"float:left; margin-lef" +
                    "t: -1px;\">\n                                        <div style=\"width: 2px; f" +
                    "loat: left;\"></div>\n\n                                        ");
            
            // Starting at -1 adds one extra tab ahead of the license types. Index -1 becomes
            // tabnr0, labelled "Missing licenses", and row i becomes tabnr(i+1). With three
            // license types this writes tabnr0 to tabnr3, whose numbers match typetable0 to
            // typetable3.
            for (int i = -1; i < licenseTypes.Rows.Count; i++)
            {

            
            @__w.Write("\n\n                                            <div style=\"float: left;marg" +
                        "in-bottom: 2px;\">\n\n                                                ");
            
            // Dark mode writes each tab as one coloured div. Light mode writes a left edge image,
            // the middle and a right edge image. The head script's prev()/next() calls depend on
            // that three-part layout.
            if (LS.User.Current().DarkMode)
                {

            
            @__w.Write("\n                                                    <div style=\"float:left" +
                        ";height:18px;background: var(--global-dark-50);padding:3px 5px 0px 5px;\">\n   " +
                        "                                                     <a style=\"cursor: pointe" +
                        "r; margin-left: 2px;margin-right:2px;\" href=\"#\" id=\"tabnr");
            
            // The tab id number is the loop index plus one, so the click handler's trailing-digit
            // match maps the tab to its table.
            @__w.Write(HttpUtility.HtmlEncode((i+1)));
            
            @__w.Write("\">\n                                                            <span>");
            
            // Tab label: the LicenseTypeName of the matching licenseTypes row, or the fixed
            // missing-licenses label for the extra tab.
            @__w.Write(HttpUtility.HtmlEncode(i>-1 ? licenseTypes.Rows[i]["LicenseTypeName"].ToString() : "Missing licenses"));
            
            @__w.Write("</span> \n                                                        </a>\n" +
                        "                                                    </div>\n                 " +
                        "                               ");
            
                } else
                {

            
            // Light-mode left edge of the tab, followed by the middle part with the gray
            // background image.
            @__w.Write("\n                                                    <div style=\"float: left; " +
                        "margin-left: 4px;\"><img src=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/tabl.png\" style=\"border-bottom: 1px solid #cccccc;\" height=\"21\" width=\"" +
                        "3\"></div>\n                                                    <div style=" +
                        "\"float:left;height:18px;background-image:url(");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write(@"images/tabback.png);border-bottom:1px solid #cccccc;padding:3px 5px 0px 5px;"">
                                                        <a style=""cursor: pointer; margin-left: 2px;margin-right:2px;"" href=""#"" id=""tabnr");
            
            @__w.Write(HttpUtility.HtmlEncode((i+1)));
            
            @__w.Write("\">\n                                                            <span>");
            
            @__w.Write(HttpUtility.HtmlEncode(i>-1 ? licenseTypes.Rows[i]["LicenseTypeName"].ToString() : "Missing licenses"));
            
            @__w.Write("</span> \n                                                        </a>\n" +
                        "                                                    </div>\n                 " +
                        "                                   <div style=\"float: left;\"><img src=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/tabr.png\" style=\"border-bottom: 1px solid #cccccc;\"></div>\n           " +
                        "                                     ");
            
                }

            
            // Closes the wrapper div for one tab before the loop moves to the next type.
            @__w.Write("\n                                            </div>\n\n                   " +
                    "                     ");
            
            }

            
            @__w.Write(@"
                                        
                                    </div>
                            <div class=""clearall""></div>     
                    </td>
              </tr>
              <tr>
                ");
            
             // The missing-licenses table is written only when that table has rows. When it is
             // absent, the load script removes tabnr0 because #typetable0 does not exist.
             if (missingLicenses.Rows.Count > 0)
               {

            
            // Header of the missing-licenses table: an icon column, Server Name, Asset Name, and a
            // filler column that takes the remaining width.
            @__w.Write("\n                       <td style=\"float: left; width: 100%; margin-top: 10px" +
                    ";\" id=\"typetable0\" class=\"typetable\">\n                            <table wid" +
                    "th=\"100%\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\">\n                    " +
                    "            <tr>\n                                      <td valign=\"middle\" cl" +
                    "ass=\"tblcell\">&nbsp;</td>\n                                      <td valign=" +
                    "\"middle\" class=\"tblcell\" style=\"white-space: nowrap; cursor: pointer;\">Server" +
                    " Name</td>\n                                      <td valign=\"middle\" class=\"t" +
                    "blcell\" style=\"white-space: nowrap; cursor: pointer;\">Asset Name</td>\n        " +
                    "                              <td width=\"100%\" align=\"right\" valign=\"middle\"" +
                    " class=\"tblcell\">&nbsp;</td>\n                                </tr>\n            " +
                    "                    ");
            
                  // One row per unlicensed server. Each row has class ne, so the row expand and
                  // collapse handlers never hide these rows.
                  foreach (DataRow missingRow in missingLicenses.Rows)
                   {

            
            @__w.Write("\n                                       <tr class=\"ne\">\n              " +
                        "                              <td><img src=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/sqlserver16.png\" width=\"10\" height=\"10\" /></td>\n                  " +
                        "                          <td align=\"left\" class=\"lef\" style=\"white-space: " +
                        "nowrap\"><a href=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("Report/report.aspx?det=Web50FindSQLServerFull&amp;@name=");
            // The server name is URL-encoded into both the report's @name parameter and its title,
            // and is HTML-encoded separately for the link text.
            @__w.Write(HttpUtility.UrlEncode(missingRow["Name"].ToString()));
            
            @__w.Write("&amp;title=SQL Server report for ");
            @__w.Write(HttpUtility.UrlEncode(missingRow["Name"].ToString()));
            
            @__w.Write("\">");
            @__w.Write(HttpUtility.HtmlEncode(missingRow["Name"]));
            
            @__w.Write("</a></td>\n                                            <td align=\"left\" cl" +
                        "ass=\"lef\" style=\"white-space: nowrap\"><a class=\"popup\" rel=\"");
            // The AssetID goes into the popup link's rel attribute and into the asset page query
            // string. The asset name is the link text.
            @__w.Write(HttpUtility.HtmlEncode(missingRow["AssetID"]));
            
            @__w.Write("\" href=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("asset.aspx?assetid=");
            @__w.Write(HttpUtility.HtmlEncode(missingRow["AssetID"]));
            
            @__w.Write("\">");
            @__w.Write(HttpUtility.HtmlEncode(missingRow["AssetName"]));
            
            @__w.Write("</a></td>\n                                            <td></td>\n          " +
                        "                              </tr>\n                                   ");
            
                   } 

            
            @__w.Write("\n                                \n                            </table>" +
                    "\n                        </td>\n                   ");
            
               } 

            
            
            // Cursor into dscomputers that all type tables share. Each type's inner loop starts at
            // it and leaves it at the first row of the next type, so the rows are read in a single
            // pass.
            int iRow = 0;
            
            // Type ids are taken to be 1 to licenseTypes.Rows.Count, in the order of the tabs.
            // Type j's table is written only when the row at the cursor has TypeID j. dscomputers
            // must therefore be ordered by TypeID ascending, and a type with no rows gets no
            // table, so its tab is removed on load.
            for (int j = 1; j < licenseTypes.Rows.Count + 1; j++)
               {
                    // TypeID is compared as text with j's decimal form, so a value such as "01"
                    // would not match type 1.
                    if (dscomputers.Rows.Count > iRow && dscomputers.Rows[iRow]["TypeID"].ToString() == j.ToString()) {

            
            // The table id uses the same j as tab tabnr j, so the tab shows this table.
            @__w.Write("\n                    <td style=\"float: left; width: 100%; margin-top: 10px;\" " +
                        "id=\"typetable");
            
            @__w.Write(HttpUtility.HtmlEncode(j));
            
            @__w.Write("\" class=\"typetable\">\n                      <table width=\"100%\" border=\"0\"" +
                        " cellpadding=\"2\" cellspacing=\"0\">\n                        <thead>\n         " +
                        "                   <tr>\n                                  <td valign=\"mid" +
                        "dle\" class=\"tblcell\"><img class=\"expandallrows\" alt=\"\" align=\"absbottom\"" +
                        " src=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/expand.gif\"/></td>\n                                  <td valign=\"mid" +
                        "dle\" class=\"tblcell\">&nbsp;</td>\n                                  <td va" +
                        "lign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Server Group Nam" +
                        "e</td>\n                              ");
            
            // Types 1 and 4 show the per-server columns: price, servers in use, purchased and
            // missing.
            if(j == 1 || j==4){ 

            
            @__w.Write("<td align=\"right\" valign=\"middle\" class=\"tblcell\" style=\"white-space: nowra" +
                        "p\"># Price/Server</td>\n                                    <td align=\"righ" +
                        "t\" valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\"># Servers In" +
                        " use </td>\n                                    <td align=\"right\" valign=" +
                        "\"middle\" class=\"tblcell\" style=\"white-space: nowrap\"># Servers Purch.</td>" +
                        "\n                                    <td align=\"right\" valign=\"middle\" cla" +
                        "ss=\"tblcell\" style=\"white-space: nowrap\"># Servers Missing</td>\n             " +
                        "                 ");
            
            } 

            
             // Every type except 1 shows the per-unit columns. The unit name comes from the switch
             // below: 2 is Processor, 3 is Core, 4 is CAL, and any other type, including 5, is
             // Month. Type 1 shows only server columns, type 4 shows both sets, and the others
             // show only unit columns.
             if(j != 1) { 

            
            @__w.Write("\n                                    <td align=\"right\" valign=\"middle\" clas" +
                        "s=\"tblcell\" style=\"white-space: nowrap\"># Price/");
            
             
                                                string label;
                                                switch(j){
                                                    case 2: label = "Processor"; break;
                                                    case 3: label = "Core"; break;
                                                    case 4: label = "CAL"; break;
                                                    default : label = "Month"; break;
                                                }
                                            
            // The label is repeated into four headers, for example "# Price/Core", "# Cores In
            // use", "# Cores Purch." and "# Cores Missing".
            @__w.Write(HttpUtility.HtmlEncode(label));
            
            @__w.Write("</td>\n                                    <td align=\"right\" valign=\"middle\" c" +
                        "lass=\"tblcell\" style=\"white-space: nowrap\"># ");
            @__w.Write(HttpUtility.HtmlEncode(label));
            
            @__w.Write("s In use</td>\n                                    <td align=\"right\" valign=" +
                        "\"middle\" class=\"tblcell\" style=\"white-space: nowrap\"># ");
            @__w.Write(HttpUtility.HtmlEncode(label));
            
            @__w.Write("s Purch.</td>\n                                    <td align=\"right\" valign" +
                        "=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\"># ");
            @__w.Write(HttpUtility.HtmlEncode(label));
            
            @__w.Write("s Missing</td>\n                                ");
            
             } 

            
            // Common trailing headers: Total, Owner and Contact, plus a filler cell that takes the
            // remaining width.
            @__w.Write("\n                                <td align=\"right\" valign=\"middle\" class=" +
                        "\"tblcell\" style=\"white-space: nowrap\">Total </td>\n                          " +
                        "      <td align=\"right\" valign=\"middle\" class=\"tblcell\" style=\"white-space" +
                        ": nowrap\">Owner</td>\n                                <td align=\"right\" valig" +
                        "n=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Contact</td>\n       " +
                        "                         <td width=\"100%\" align=\"right\" valign=\"middle\" cl" +
                        "ass=\"tblcell\">&nbsp;</td>\n                            </tr>\n               " +
                        "         </thead>\n                        <tbody>\n                         " +
                        "   ");
            
                                // Running values for one type table. dTotal adds up the cost of
                                // what is missing, and the two counters add up missing units and
                                // missing servers for the footer row.
                                decimal dTotal = 0;
                                int iTotalMissingLicenses = 0;
                                int iTotalMissingServers = 0;
                                // sLastProcKey holds the LicenseID of the previous row, and
                                // sLastGroupName the previous row's group Name. Because
                                // sLastProcKey starts as "0", a first row whose LicenseID text is
                                // "0" is not seen as a new license and gets no summary row.
                                string sLastProcKey = "0";
                                string sLastGroupName = "";
                                // Walks rows from the shared cursor. When the TypeID changes, it
                                // moves the cursor to that row and stops. If the rows run out
                                // first, the cursor is left where it was, and no later j can match
                                // that row's TypeID.
                                for(int k = iRow; k < dscomputers.Rows.Count; k++){
                                    DataRow dr = dscomputers.Rows[k];
                                    if(dr["TypeID"].ToString() != j.ToString()){
                                        iRow = k;
                                        break;
                                    }
                                    // A change of LicenseID starts a new license. Its first row
                                    // supplies the summary values, and later rows with the same
                                    // LicenseID only add group detail rows.
                                    if(sLastProcKey != dr["LicenseID"].ToString()){
                                        //nieuwe proc
                                        iTotalLicensesForExport++;
                                        
                                        // Count columns treat an empty value as 0. A value that is
                                        // present but not an integer makes int.Parse throw and
                                        // stops rendering.
                                        int iServersInUse = string.IsNullOrEmpty(dr["ServersInUse"].ToString()) ? 0 : int.Parse(dr["ServersInUse"].ToString());
                                        int iServersPurch = string.IsNullOrEmpty(dr["ServersPurchased"].ToString()) ? 0 : int.Parse(dr["ServersPurchased"].ToString());
                                        int iServersMis = string.IsNullOrEmpty(dr["ServersMissing"].ToString()) ? 0 : int.Parse(dr["ServersMissing"].ToString());
                                        // The two price columns are parsed with no empty check, so
                                        // an empty value throws instead of becoming 0. Parsing
                                        // uses the current culture, which InitializeCulture sets.
                                        double dPartionPricePerServer = double.Parse(dr["PricePerServer"].ToString());
                                        int iPurchased = string.IsNullOrEmpty(dr["Purchased"].ToString()) ? 0 : int.Parse(dr["Purchased"].ToString());
                                        int iInUse = string.IsNullOrEmpty(dr["InUse"].ToString()) ? 0 : int.Parse(dr["InUse"].ToString());
                                        int iMissing = string.IsNullOrEmpty(dr["Missing"].ToString()) ? 0 : int.Parse(dr["Missing"].ToString());
                                        double dPricePerTerm = double.Parse(dr["PricePerTerm"].ToString());
                                        
                                        // Both missing costs start at 0 for each license. The part
                                        // a type does not show stays 0 and adds nothing to the row
                                        // total or to dTotal.
                                        decimal dPartPriceMissed = 0;
                                        decimal dPricePerServerMissed = 0;
            
            @__w.Write("\n                            <tr class=\"ne\">\n                            ");
            
                                        // Set when anything is missing. It both picks the warning
                                        // icon and wraps the license name in the rred span.
                                        bool bRed = false;
                                        
            @__w.Write("\n                                <td><img class=\"expandrow\" alt=\"\" align=\"ab" +
                        "sbottom\" src=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/expand.gif\"/></td>\n                                <td width=\"10\" a" +
                        "lign=\"center\" valign=\"middle\" class=\"stippel\">\n                         " +
                        "           ");
            
                                        // The OK icon needs both missing counts to be zero or
                                        // negative. A surplus reported as a negative number still
                                        // counts as OK. For types other than 1 and 4, missing
                                        // servers still affect the icon even though their column
                                        // is not shown.
                                        if(iMissing <= 0 && iServersMis <= 0){
                                        
            @__w.Write("\n                                    <img src=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/ok.png\" width=\"10\" height=\"10\" hspace=\"1\"/>\n                      " +
                        "              ");
            
                                        } else {
                                            bRed = true;
                                        
            @__w.Write("\n                                    <img src=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/nok.png\" width=\"10\" height=\"10\" hspace=\"1\"/>\n                     " +
                        "               ");
            
                                        }
                                        
            @__w.Write("\n                                </td>\n                              <td" +
                        " class=\"stippel\" style=\"white-space: nowrap\"><strong>");
            
             // Opening and closing span tags are written around the HTML-encoded license name only
             // when the row is flagged.
             if(bRed){
                                        
            @__w.Write("<span class=\"rred\">");
            
             }
                                    
            
            @__w.Write(HttpUtility.HtmlEncode(dr["license"]));
            
             if(bRed){
                                        
            @__w.Write("</span>");
            
             } 

            
            @__w.Write("</strong></td>\n                              ");
            
                                        // Server columns for types 1 and 4. The price is formatted
                                        // as currency in the current culture.
                                        if(j == 1 || j==4) { 
                                        
            @__w.Write("\n                                    <td align=\"right\" class=\"lef\" style=\"" +
                        "white-space: nowrap\">");
            
            @__w.Write(dPartionPricePerServer.ToString("C"));
            
            @__w.Write("</td>\n                                    <td align=\"right\" class=\"lef\" st" +
                        "yle=\"white-space: nowrap\">");
            
            @__w.Write(HttpUtility.HtmlEncode(iServersInUse));
            
            @__w.Write("</td> \n                                    <td align=\"right\" class=\"lef\" s" +
                        "tyle=\"white-space: nowrap\">");
            
            @__w.Write(HttpUtility.HtmlEncode(iServersPurch));
            
            @__w.Write("</td> \n                                    <td align=\"right\" class=\"lef\" s" +
                        "tyle=\"white-space: nowrap\">\n                                        ");
            
                                    // Missing servers are added to the footer counter even when
                                    // negative, so a surplus in one license lowers the type's
                                    // total.
                                    iTotalMissingServers += System.Convert.ToInt32(iServersMis);
                                    // Cost of missing servers is missing servers times price per
                                    // server. For example, 3 missing at 1200 gives 3600. Zero or
                                    // negative counts cost 0, and only a positive cost is added to
                                    // dTotal.
                                    dPartPriceMissed = iServersMis > 0 ? iServersMis * System.Convert.ToDecimal(dPartionPricePerServer) : 0;
                                    if (dPartPriceMissed > 0)
                                    {
                                        dTotal += dPartPriceMissed;
                                    }
                                        
            @__w.Write("\n                                        <font color=\"#");
            
            // The missing-server count is red when above zero and green otherwise.
            @__w.Write((iServersMis > 0) ? "FF0000" : "00CC00");
            
            @__w.Write("\">");
            
            @__w.Write(HttpUtility.HtmlEncode(iServersMis));
            
            @__w.Write("</font>\n                                    </td>\n                          " +
                        "      ");
            
                                        } 

            
                                        // Per-unit columns for every type except 1. The unit price
                                        // is shown as currency.
                                        if(j != 1) { 

            
            @__w.Write("\n                                      <td align=\"right\" class=\"lef\" style" +
                        "=\"white-space: nowrap\">");
            
            @__w.Write(dPricePerTerm.ToString("C"));
            
            @__w.Write("</td>\n                                      <td align=\"right\" class=\"lef\" st" +
                        "yle=\"white-space: nowrap\">");
            
            // For type 5 the in-use cell reads "servers x units per server", using integer
            // division. For example, InUse 10 with ServersInUse 4 gives "4 x 2". Zero servers
            // gives "0 x 0" instead of dividing by zero. The other types show InUse as it is.
            @__w.Write(HttpUtility.HtmlEncode(j==5 ? iServersInUse.ToString() + " x " + (iServersInUse > 0 ? iInUse / iServersInUse : 0).ToString() : iInUse.ToString()));
            
            @__w.Write("</td> \n                                      <td align=\"right\" class=\"lef\" s" +
                        "tyle=\"white-space: nowrap\">");
            @__w.Write(HttpUtility.HtmlEncode(iPurchased));
            
            @__w.Write("</td> \n                                      <td align=\"right\" class=\"lef\" s" +
                        "tyle=\"white-space: nowrap\">\n                                        ");
            
                                        // Missing units are added to the footer counter, negative
                                        // values included, in the same way as missing servers.
                                        iTotalMissingLicenses += System.Convert.ToInt32(iMissing);
                                        // Cost of missing units is missing units times price per
                                        // term. For example, 4 missing CALs at 150 gives 600. Only
                                        // a positive result is added to dTotal.
                                        dPricePerServerMissed = iMissing > 0 ? iMissing * System.Convert.ToDecimal(dPricePerTerm) : 0;
                                        if (dPricePerServerMissed > 0)
                                        {
                                            dTotal += dPricePerServerMissed;
                                        }

                                        
            @__w.Write("\n                                        <font color=\"#");
            
            @__w.Write((iMissing > 0) ? "FF0000" : "00CC00");
            
            @__w.Write("\">");
            
            @__w.Write(HttpUtility.HtmlEncode(iMissing));
            
            @__w.Write("</font>\n                                    </td>\n                          " +
                        "      ");
            
                                        } 

            
            @__w.Write("\n                              <td align=\"right\" class=\"lef\" style=\"whi" +
                        "te-space: nowrap\">\n                                <font color=\"#");
            
            // The row total adds the server and unit costs. It is red when either count is
            // positive, and a sum that is not positive is shown as zero currency.
            @__w.Write((iMissing > 0 || iServersMis > 0) ? "FF0000" : "000000");
            
            @__w.Write("\">");
            
            @__w.Write(((dPricePerServerMissed + dPartPriceMissed) > 0 ? (dPricePerServerMissed + dPartPriceMissed) : 0).ToString("C"));
            
            @__w.Write("</font>\n                              </td> \n                              <td " +
                        "align=\"left\" class=\"lef\" style=\"white-space: nowrap\">");
            
            @__w.Write(HttpUtility.HtmlEncode(dr["LicenseOwner"]));
            
            @__w.Write("</td>\n                              <td align=\"left\" class=\"lef\" style=\"wh" +
                        "ite-space: nowrap\">");
            
            @__w.Write(HttpUtility.HtmlEncode(dr["LicenseContact"]));
            
            @__w.Write("</td>\n                              <td align=\"right\" class=\"lef\" style=\"wh" +
                        "ite-space: nowrap\">&nbsp;</td>\n                            </tr>\n            " +
                        "                ");
            
                                    }
                                    // A hidden detail row is written for every new license, and
                                    // again whenever the group Name changes within a license.
                                    // Consecutive rows with the same LicenseID and Name produce a
                                    // single detail row. These rows start hidden and are shown by
                                    // the row expand handlers.
                                    if (sLastProcKey != dr["LicenseID"].ToString() || sLastGroupName != dr["Name"].ToString()){
                                        
            @__w.Write("\n                                <tr style=\"display: none;\">\n                     " +
                        "             <td align=\"center\" valign=\"middle\" class=\"lijntje\">&nbsp;</t" +
                        "d>\n                                  <td colspan=\"15\" class=\"lijntje\"><t" +
                        "able border=\"0\" cellspacing=\"0\" cellpadding=\"1\">\n                        " +
                        "            <tr>\n                                      <td><img src=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("images/sqlserver16.png\" width=\"10\" height=\"10\" /></td>\n                  " +
                        "                    <td>");
            
                                                    // A group with a name links to the SQL Server report
                                                    // for that name, with the server count in brackets.
                                                    // An empty name shows a note that the group has no
                                                    // SQL Servers.
                                                    if(dr["Name"].ToString() != ""){
                                                 
            
            @__w.Write("\n                                            <a href=\"");
            
            @__w.Write(LS.General.PathPrefix());
            
            @__w.Write("Report/report.aspx?det=Web50FindSQLServerFull&amp;@name=");
            @__w.Write(HttpUtility.UrlEncode(dr["Name"].ToString()));
            
            @__w.Write("&amp;title=SQL Server report for ");
            @__w.Write(HttpUtility.UrlEncode(dr["Name"].ToString()));
            
            @__w.Write("\">");
            @__w.Write(HttpUtility.HtmlEncode(dr["Name"]));
            
            @__w.Write("</a> (");
            // nrofservers comes from the same row and is shown as it is, HTML-encoded.
            @__w.Write(HttpUtility.HtmlEncode(dr["nrofservers"]));
            
            @__w.Write(")\n                                        ");
            
                                                    } else {
                                                 
            
            @__w.Write("\n                                        <span class=\"lgr\">No SQL Servers" +
                        " in this group</span>\n                                        ");
            
                                                    }
                                                    
            @__w.Write("</td>\n                                    </tr>\n                           " +
                        "       </table></td>\n                                </tr>\n               " +
                        "                 ");
            
                                        // The group name is recorded only when a detail row is
                                        // written, so the next row is compared against the last
                                        // group shown.
                                        sLastGroupName = dr["Name"].ToString();
                                    }
                                    // Updated for every row, including rows that added nothing, so
                                    // the license check above compares against the row just before
                                    // it.
                                    sLastProcKey = dr["LicenseID"].ToString();
                                }
                                
            // Footer row with class ne, so expanding the last license stops before it. Six blank
            // cells line up under the leading columns.
            @__w.Write("\n                            <tr class=\"ne\">\n                              <t" +
                        "d align=\"center\" valign=\"middle\" >&nbsp;</td>\n                            " +
                        "  <td >&nbsp;</td>\n                              <td >&nbsp;</td>\n       " +
                        "                       <td >&nbsp;</td>\n                              <t" +
                        "d >&nbsp;</td>\n                              <td >&nbsp;</td>\n              " +
                        "                ");
            
                                    // Only type 4 has both column sets, so only its footer shows
                                    // the missing-server total under the server columns and pads
                                    // the rest of that set with blank cells.
                                    if(j==4) { 

            
            @__w.Write("\n                                      <td align=\"right\" class=\"som\" style=" +
                        "\"white-space: nowrap\">\n                                          <b><font " +
                        "color=\"#");
            
            @__w.Write((iTotalMissingServers > 0) ? "FF0000" : "00CC00");
            
            @__w.Write("\">");
            
            @__w.Write(HttpUtility.HtmlEncode(iTotalMissingServers));
            
            @__w.Write("</font></b>\n                                      </td>\n                  " +
                        "                    <td align=\"right\" class=\"som\" style=\"white-space: nowr" +
                        "ap\">&nbsp;</td>\n                                      <td align=\"right\" cl" +
                        "ass=\"som\" style=\"white-space: nowrap\">&nbsp;</td>\n                          " +
                        "            <td align=\"right\" class=\"som\" style=\"white-space: nowrap\">&nbsp;" +
                        "</td>\n                              ");
            
                                    } 

            
            @__w.Write("\n                              <td align=\"right\" class=\"som\" style=\"white" +
                        "-space: nowrap\">\n                                  <b>\n                     " +
                        "                 ");
            
                                      // The footer's missing-count cell shows missing units for
                                      // every type except 1. Type 1 has only server columns, so it
                                      // shows missing servers there instead.
                                      if(j != 1) {
                                         
            
            @__w.Write("\n                                            <font color=\"#");
            
            @__w.Write((iTotalMissingLicenses > 0) ? "FF0000" : "00CC00");
            
            @__w.Write("\">");
            
            @__w.Write(HttpUtility.HtmlEncode(iTotalMissingLicenses));
            
            @__w.Write("</font>\n                                         ");
            
                                      } else {
                                         
            
            @__w.Write("\n                                             <font color=\"#");
            
            @__w.Write((iTotalMissingServers > 0) ? "FF0000" : "00CC00");
            
            @__w.Write("\">");
            
            @__w.Write(HttpUtility.HtmlEncode(iTotalMissingServers));
            
            @__w.Write("</font>\n                                        ");
            
                                      }
                                    
            @__w.Write("\n                                  </b>\n                              </te" +
                        "d>\n                              <td align=\"right\" class=\"som\" style=\"w" +
                        "hite-space: nowrap\">\n                                <b><font color=\"#");
            
            // The type's grand total is red when any cost is missing.
            @__w.Write((dTotal > 0) ? "FF0000" : "000000");
            
            @__w.Write("\">");
            
            // The decimal total is turned into text and parsed back as a double before currency
            // formatting. Both steps use the current culture, so the separators must agree in both
            // directions.
            @__w.Write(double.Parse(dTotal.ToString()).ToString("C"));
            
            @__w.Write("</font></b>\n                              </td>\n                         " +
                        "     <td align=\"right\" class=\"som\" style=\"white-space: nowrap\">&nbsp;</td>" +
                        "\n                              <td align=\"right\" class=\"som\" style=\"white" +
                        "-space: nowrap\">&nbsp;</td>\n                              <td align=\"right" +
                        "\" class=\"som\">&nbsp;</td>\n                            </tr>\n               " +
                        "         </tbody>\n                      </table>\n                   </td>" +
                        "\n               ");
            
               } 
               }

            
            @__w.Write("\n              </tr>\n            </table></td>\n        </tr>\n    </table>" +
                    "\n    <script type=\"text/javascript\">\n        $(document).ready(function () {" +
                    "\n            $(\'#nrOfItems\').html(");
            
            // The count of license summary rows is written into the script that fills the
            // nrOfItems span once the document is ready.
            @__w.Write(HttpUtility.HtmlEncode(iTotalLicensesForExport.ToString()));
            
            @__w.Write(");\n        });\n    </script>\n");
            
        }

        /// <summary>
        /// Sets the page-wide options and registers the two content templates. The master page
        /// supplies the layout, and this page fills its HeadContent and MainContent placeholders
        /// through the two build methods above.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(global::ASP.software_licenses_licensecalcsql_aspx @__ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__ctrl.ContentType = "text/html";
            // The Software master page defines the placeholders whose names are used in
            // AddContentTemplate below. A name that does not exist there would not be rendered.
            @__ctrl.MasterPageFile = "~/Software/Software.master";
            @__ctrl.ResponseEncoding = "utf-8";
            // View state and event validation are turned off. The page has no server controls or
            // postbacks, and all of its output is written by the render delegates.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            // Culture is set before any rendering, so the currency formatting and number parsing
            // in MainContent follow it.
            this.InitializeCulture();
            // Each template is wrapped so that its build method runs when the master page
            // instantiates the matching placeholder.
            this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            // Top-level whitespace literals between the page's content blocks.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
        }

        /// <summary>
        /// Called by the framework before the page lifecycle starts. It builds the control tree,
        /// attaches the shared file dependencies built by the first constructor, and enables
        /// request validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.software_licenses_licensecalcsql_aspx.@__fileDependencies);
            // Enables request validation for this request, so later reads of form, query string
            // and cookie values are checked when they are accessed.
            this.Request.ValidateInput();
        }

        /// <summary>
        /// Returns the same constant for every instance, so all instances of this page report one
        /// type hash.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            return 1237484027;
        }

        /// <summary>
        /// Request entry point for this handler. All processing is passed to the base page's
        /// lifecycle.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}
