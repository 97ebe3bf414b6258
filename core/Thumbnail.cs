using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

/// <summary>Code-behind of ~/Thumbnail.aspx: a picture as a PNG, scaled so that its longer side is ?size= pixels
/// (the page itself has it cached a week). ?assetid=N: the asset's picture, ~/assetpictures/N.jpg.
/// ?user=&amp;domain=: the user's own picture, ~/userpictures/domain/user.jpg, else the directory picture
/// (tblADusers.Picture); ?adforce=1 skips the own picture. Without a picture: a plain grey square, as the callers
/// always draw an image.</summary>
public class Thumbnail : System.Web.UI.Page
{
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        int size;
        int.TryParse(Request["size"], out size);
        byte[] picture = Request["assetid"] != null ? AssetPicture() : UserPicture();

        Bitmap thumbnail = null;
        if (picture != null)
        {
            try
            {
                using (var ms = new MemoryStream(picture))
                using (Image image = Image.FromStream(ms))
                    thumbnail = Scale(image, size);
            }
            catch (ArgumentException)
            {
                // Not an image: drawn as no picture.
            }
        }
        if (thumbnail == null)
            thumbnail = NoPicture(size > 0 ? size : 100);

        using (thumbnail)
        using (var png = new MemoryStream())
        {
            thumbnail.Save(png, ImageFormat.Png);
            Response.ContentType = "image/png";
            Response.BinaryWrite(png.ToArray());
        }
    }

    /// <summary>~/assetpictures/{assetid}.jpg, or null.</summary>
    byte[] AssetPicture()
    {
        int assetId;
        if (!int.TryParse(Request["assetid"], out assetId)) return null;
        string file = Server.MapPath("~/assetpictures/" + assetId + ".jpg");
        return File.Exists(file) ? File.ReadAllBytes(file) : null;
    }

    /// <summary>The user's own picture (unless adforce=1), else the directory picture, or null.</summary>
    byte[] UserPicture()
    {
        string user = Request["user"], domain = Request["domain"];
        if (string.IsNullOrEmpty(user) || string.IsNullOrEmpty(domain)) return null;
        if (Request["adforce"] != "1")
        {
            // As the user page tests it: only a file inside the picture folder.
            var pictureFolder = Path.GetFullPath(Server.MapPath("~/userpictures")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var file = Path.GetFullPath(Server.MapPath("~/" + LS.General.PathCombine("userpictures", new[] { domain, user }))) + ".jpg";
            if (file.StartsWith(pictureFolder, StringComparison.OrdinalIgnoreCase) && File.Exists(file))
                return File.ReadAllBytes(file);
        }
        return LS.DB.ExecuteScalar("SELECT Picture FROM tblADusers WHERE Userdomain = @domain AND Username = @user",
            LS.DB.NewDBParameter("@domain", domain), LS.DB.NewDBParameter("@user", user)) as byte[];
    }

    /// <summary>The image with its longer side at size pixels (its own size when size is not given).</summary>
    static Bitmap Scale(Image image, int size)
    {
        int width = image.Width, height = image.Height;
        if (size > 0)
        {
            double factor = (double)size / Math.Max(width, height);
            width = Math.Max(1, (int)Math.Round(width * factor));
            height = Math.Max(1, (int)Math.Round(height * factor));
        }
        var bitmap = new Bitmap(width, height);
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            // Tiled edges, so that the border pixels are not blended with transparency.
            using (var edges = new ImageAttributes())
            {
                edges.SetWrapMode(WrapMode.TileFlipXY);
                g.DrawImage(image, new Rectangle(0, 0, width, height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, edges);
            }
        }
        return bitmap;
    }

    /// <summary>A grey square.</summary>
    static Bitmap NoPicture(int size)
    {
        var bitmap = new Bitmap(size, size);
        using (Graphics g = Graphics.FromImage(bitmap))
            g.Clear(Color.FromArgb(0xC8, 0xCC, 0xD0));
        return bitmap;
    }
}
