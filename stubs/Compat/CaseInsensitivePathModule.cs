// Compatibility file: IIS serves a path whatever the letter case of its folders and file, and the console's links
// rely on it (Configuration/AutoUpdate/..., upgradeinprogress.aspx ...); Linux file names keep their case. A path that
// names no file or folder as written is rewritten, before it is mapped, to the one whose names match it ignoring case.
using System;
using System.IO;
using System.Linq;
using System.Web;

public class CaseInsensitivePathModule : IHttpModule
{
    public void Init(HttpApplication application)
    {
        application.BeginRequest += (sender, e) =>
        {
            var context = ((HttpApplication)sender).Context;
            string physical = context.Request.PhysicalPath;
            if (File.Exists(physical) || Directory.Exists(physical)) return;
            string root = HttpRuntime.AppDomainAppPath.TrimEnd('/');
            string current = root;
            foreach (string name in context.Request.AppRelativeCurrentExecutionFilePath.Substring(2).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                current = Directory.Exists(current) ? Directory.EnumerateFileSystemEntries(current)
                    .FirstOrDefault(entry => string.Equals(Path.GetFileName(entry), name, StringComparison.OrdinalIgnoreCase)) : null;
                if (current == null) return;
            }
            string query = context.Request.QueryString.ToString();
            context.RewritePath("~" + current.Substring(root.Length) + (query == "" ? "" : "?" + query), false);
        };
    }

    public void Dispose()
    {
    }
}
