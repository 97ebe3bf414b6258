using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using LS;
using Newtonsoft.Json;

/// <summary>~/UserActions.aspx?action=imgupload&amp;username=&amp;userdomain=, the user tab's "Upload image" (part 061,
/// ~/User/Tabs/OnPremisesAd/General.aspx while editing): a GET gives the upload form, which posts the picture back to
/// the same address; a .jpg, .png, .gif or .bmp image becomes the user's own picture, ~/userpictures/domain/user.jpg,
/// which the tab and Thumbnail.aspx show (only inside that folder, as the tab checks it). The post is answered with JSON
/// {Error, Emsg}.</summary>
public class UserActions : NoViewStatePage
{
    public UserActions()
    {
        AppRelativeVirtualPath = "~/UserActions.aspx";
    }

    protected override void Render(HtmlTextWriter writer)
    {
        if (Request["action"] != "imgupload") return;
        if (Request.HttpMethod != "POST")
        {
            writer.Write("<form id=\"frmUploadImg\" method=\"post\" enctype=\"multipart/form-data\" action=\"" + General.PathPrefix() +
                "UserActions.aspx?action=imgupload&amp;username=" + HttpUtility.UrlEncode(Request["username"] ?? "") + "&amp;userdomain=" +
                HttpUtility.UrlEncode(Request["userdomain"] ?? "") + "\">\n<input type=\"file\" name=\"FileText\" accept=\".jpg,.jpeg,.png,.gif,.bmp\" />\n" +
                "<input type=\"submit\" class=\"btn\" value=\"Upload\" />\n</form>\n");
            return;
        }
        writer.Write(JsonConvert.SerializeObject(Upload()));
    }

    object Upload()
    {
        string user = Request["username"] ?? "", domain = Request["userdomain"] ?? "";
        var folder = Path.GetFullPath(Server.MapPath("~/userpictures")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        var file = Path.GetFullPath(Server.MapPath("~/" + General.PathCombine("userpictures", new[] { domain, user }))) + ".jpg";
        if (user == "" || domain == "" || !file.StartsWith(folder, StringComparison.OrdinalIgnoreCase))
            return new { Error = true, Emsg = "Unknown user." };
        HttpPostedFile posted = Request.Files["FileText"];
        string extension = posted == null ? "" : Path.GetExtension(posted.FileName).ToLowerInvariant();
        if (posted == null || posted.ContentLength == 0 || !new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" }.Contains(extension))
            return new { Error = true, Emsg = "Accepted file extensions: .jpg, .png, .gif and .bmp" };
        try
        {
            using (var image = System.Drawing.Image.FromStream(posted.InputStream))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                image.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
        }
        catch (ArgumentException)
        {
            return new { Error = true, Emsg = "The file is no image." };
        }
        return new { Error = false, Emsg = "" };
    }
}
