using System.Web;

namespace LS.Enums
{
    /// <summary>Folders of the web console that the pages read files from.</summary>
    public enum LSFolder
    {
        Template,
        TemplateAttachments,
        /// <summary>The ticket dialogs' name for the folder of the reply templates' files (Template).</summary>
        HelpdeskTempFolder = Template
    }

    public static class FolderMethods
    {
        /// <summary>The physical path of a folder: ~/&lt;name&gt; under the web root.</summary>
        public static string GetPath(LSFolder folder)
        {
            return HttpContext.Current.Server.MapPath("~/" + folder);
        }
    }
}
