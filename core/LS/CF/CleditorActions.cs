using System;
using System.IO;
using System.Linq;
using System.Web;

namespace LS.CF
{
    /// <summary>~/cleditor/CleditorActions.aspx, the rich-text editor's helper page, runs this on every request. The
    /// page's markup renders the image picker (action=imgupload), whose form posts the chosen file back to the same
    /// address into a hidden frame: the image is stored under ~/custom/cleditor/ and the answer is its address alone,
    /// which the picker puts in the editor.</summary>
    public static class CleditorActions
    {
        /// <summary>The picker's accept list.</summary>
        private static readonly string[] ImageExtensions = { ".png", ".gif", ".bmp", ".ico", ".jpeg", ".jpg" };

        public static void Load()
        {
            HttpContext context = HttpContext.Current;
            if (context.Request.HttpMethod != "POST" || context.Request.Files.Count == 0) return;
            HttpPostedFile file = context.Request.Files[0];
            string extension = Path.GetExtension(file.FileName).ToLowerInvariant();
            context.Response.Clear();
            context.Response.ContentType = "text/plain";
            if (file.ContentLength > 0 && ImageExtensions.Contains(extension))
            {
                string name = Guid.NewGuid().ToString("N") + extension;
                string folder = context.Server.MapPath("~/custom/cleditor");
                Directory.CreateDirectory(folder);
                file.SaveAs(Path.Combine(folder, name));
                context.Response.Write(General.PathPrefix() + "custom/cleditor/" + name);
            }
            context.Response.End();
        }
    }
}
