using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace ASP
{
    /// <summary>~/main.master: the console's page frame, with the stylesheets and scripts that every page uses, the
    /// menu of the sections' start pages with the user's settings panel (~/usersettings.aspx, opened in #userdetailsdiv),
    /// and the placeholders HeadContent and MainContent. The content pages bring their own title. Only users that may use
    /// the website open a page in it.</summary>
    public class main_master : global::wsMainMaster
    {
        public main_master()
        {
            AppRelativeVirtualPath = "~/main.master";
            ContentPlaceHolders.Add("headcontent");
            ContentPlaceHolders.Add("maincontent");
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            string prefix = LS.General.PathPrefix(), version = HttpUtility.UrlEncode(LS.General.GetWebversion(false));
            Controls.Add(new LiteralControl("<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\" />\n" +
                "<link href=\"" + prefix + "css/jquery-ui.min.css?" + version + "\" rel=\"stylesheet\" type=\"text/css\" />\n" +
                "<link href=\"" + prefix + "css/slimselect.min.css?" + version + "\" rel=\"stylesheet\" type=\"text/css\" />\n" +
                "<link href=\"" + prefix + "css/style.aspx?" + version + "\" rel=\"stylesheet\" type=\"text/css\" />\n" +
                "<link href=\"" + prefix + "css/main.master.css.aspx?" + version + "\" rel=\"stylesheet\" type=\"text/css\" />\n"));
            // jQuery with the plugins that the client library and the pages call without naming them ($.browser, jQuery UI,
            // Form, Validation, DataTables, edit in place, SlimSelect, the time picker, numeric inputs, the editor with its file
            // drop and file lists), then the client library (its path is an appSetting that the build writes), all before the
            // page's head content.
            foreach (string script in new[] { "js/jquery.min.js", "js/jquery.browser.min.js", "js/jquery-ui.min.js", "js/jquery.form.min.js",
                "js/jquery.validate.min.js", "js/jquery.dataTables.min.js", "js/jquery.jeditable.min.js", "js/slimselect.min.js",
                "js/jquery-ui-timepicker-addon.min.js", "js/jquery.numeric.js", "cleditor/jquery.cleditor.min.js.aspx", "js/DragUpload.js",
                "js/jquery.MultiFile.min.js", System.Configuration.ConfigurationManager.AppSettings["ClientScriptLibrary"].Substring(2) })
                Controls.Add(new LiteralControl("<script src=\"" + prefix + script + "?" + version + "\" type=\"text/javascript\"></script>\n"));
            Controls.Add(new PlaceHolder { ID = "metatags" });
            Controls.Add(Placeholder(this, "HeadContent", ContentTemplates));
            Controls.Add(new LiteralControl("</head>\n<body>\n<div id=\"mainlsmenu\">\n" + Links(new[,] { { "menudashboard", "Default.aspx", "Dashboard" },
                { "menuassets", "Assets.aspx", "Assets" }, { "menuechoassets", "Assets/Echo/EchoAssets.aspx", "Agent assets" },
                { "menusoftware", "Software/licenses/licensecalcSQL.aspx", "Software" }, { "menuscanning", "Scanning/ScanningQueue/default.aspx", "Scanning" },
                { "menudeployment", "deployment/PackageShares.aspx", "Deployment" }, { "menuknowledgebase", "Knowledgebase/Default.aspx", "Knowledgebase" },
                { "menuconfiguration", "configuration/Default.aspx", "Configuration" }, { "usersettingslink", "usersettings.aspx", LS.User.Current().UserName } }) +
                "\n</div>\n<div id=\"userdetailsdiv\" style=\"display: none; right: 10px;\"></div>\n<script type=\"text/javascript\">\n" +
                "$(document).on('click', '#usersettingslink', function (e) {\n    e.preventDefault();\n    if ($('#userdetailsdiv').is(':visible')) $('#userdetailsdiv').hide();\n" +
                "    else $('#userdetailsdiv').load(this.href, function () { $('#userdetailsdiv').show(); });\n});\n</script>\n"));
            // The pages' server controls (e.g. the dashboard's layout choice) render only inside a server form.
            var form = new HtmlForm { ID = "form1" };
            form.Controls.Add(Placeholder(this, "MainContent", ContentTemplates));
            Controls.Add(form);
            // The client library's hover popup (every .popup element) loads hoverasset.aspx into #ac inside #load, which
            // the stylesheet places.
            Controls.Add(new LiteralControl("\n<div id=\"load\"><div id=\"ac\"></div></div>\n</body>\n</html>\n"));
        }

        /// <summary>As 062's scanning master does on each of its pages: a user outside the website access list ends here.</summary>
        protected override void OnLoad(System.EventArgs e)
        {
            LS.User.Current().CheckUserWebsiteAccess();
            base.OnLoad(e);
        }

        /// <summary>The links (id, site-relative path, text) of a navigation.</summary>
        internal static string Links(string[,] links)
        {
            var html = new System.Text.StringBuilder();
            for (int i = 0; i < links.GetLength(0); i++)
                html.Append("<a id=\"" + links[i, 0] + "\" href=\"" + LS.General.PathPrefix() + links[i, 1] + "\">" + HttpUtility.HtmlEncode(links[i, 2]) + "</a>\n");
            return html.ToString();
        }

        /// <summary>Puts a section master into ~/main.master: its head placeholder into HeadContent, and into MainContent its
        /// left navigation (written when the page renders) beside its body placeholder, in a div of the id given.</summary>
        internal static void Nest(MasterPage master, System.Action<string, ITemplate> addContentTemplate, System.Collections.IDictionary templates,
            string head, string body, string contentId, System.Func<string> navigation)
        {
            master.MasterPageFile = "~/main.master";
            // The section pages' configuration tables (MakeConfigtablesArray, the add and delete links) run on ~/js/ConfigTable.js.aspx.
            addContentTemplate("HeadContent", new CompiledTemplateBuilder(c =>
            {
                c.Controls.Add(new LiteralControl("<script src=\"" + LS.General.PathPrefix() + "js/ConfigTable.js.aspx?" +
                    HttpUtility.UrlEncode(LS.General.GetWebversion(false)) + "\" type=\"text/javascript\"></script>\n"));
                c.Controls.Add(Placeholder(master, head, templates));
            }));
            addContentTemplate("MainContent", new CompiledTemplateBuilder(c =>
            {
                var links = new Control();
                links.SetRenderMethodDelegate((w, _) => w.Write("<div id=\"navigationLeft\">\n" + navigation() + "\n</div>\n<div id=\"" + contentId + "\">\n"));
                c.Controls.Add(links);
                c.Controls.Add(Placeholder(master, body, templates));
                c.Controls.Add(new LiteralControl("\n</div>\n"));
            }));
        }

        /// <summary>A placeholder filled with the content page's template of the same name, if it gives one.</summary>
        internal static ContentPlaceHolder Placeholder(MasterPage master, string id, System.Collections.IDictionary templates)
        {
            var holder = new ContentPlaceHolder { ID = id };
            var template = (ITemplate)templates[id];
            if (template != null) master.InstantiateInContentPlaceHolder(holder, template);
            return holder;
        }
    }
}
