using System;
using System.IO;
using System.Web.UI;

namespace LS
{
    /// <summary>Base of the pages that a template writes (no markup): the page's template, found by its folder
    /// (~/configuration/HelpdeskSetup/Default.aspx: LS.Templates.Configuration.ConfigurationHelpdeskSetup), writes its
    /// title, styles and scripts into the master's HeadContent and its body into MainContent. Pages under
    /// ~/configuration/ stand in ~/configuration/Config.master, the others in ~/main.master. A page without a
    /// template is a plain page.</summary>
    public class Page : System.Web.UI.Page
    {
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            Type type = FindTemplate(AppRelativeVirtualPath);
            if (type == null) return;
            var template = (Templates.BaseTemplate)Activator.CreateInstance(type, new Host(Context));
            MasterPageFile = AppRelativeVirtualPath.StartsWith("~/configuration/", StringComparison.OrdinalIgnoreCase)
                ? "~/configuration/Config.master" : "~/main.master";
            AddContentTemplate("HeadContent", new CompiledTemplateBuilder(c => c.Controls.Add(new TemplateOutput(w =>
            {
                template.Title(w);
                template.Style(w);
                template.Script(w);
            }))));
            AddContentTemplate("MainContent", new CompiledTemplateBuilder(c => c.Controls.Add(new TemplateOutput(template.Content))));
        }

        /// <summary>The template of the page's folder: LS.Templates.{first folder}.{all folders joined}, in any letter
        /// case; null when there is none.</summary>
        private static Type FindTemplate(string virtualPath)
        {
            if (string.IsNullOrEmpty(virtualPath)) return null;
            string[] folders = System.Web.VirtualPathUtility.GetDirectory(virtualPath).Trim('~', '/').Split('/');
            if (folders[0] == "") return null;
            return typeof(Page).Assembly.GetType("LS.Templates." + folders[0] + "." + string.Concat(folders), false, true);
        }

        /// <summary>Writes what the template writes, when the page renders.</summary>
        private class TemplateOutput : Control
        {
            private readonly Action<TextWriter> write;

            public TemplateOutput(Action<TextWriter> write)
            {
                this.write = write;
            }

            protected override void Render(HtmlTextWriter writer)
            {
                write(writer);
            }
        }
    }
}
