using System.IO;
using System.Web;

namespace LS
{
    public static partial class General
    {
        /// <summary>Makes a 100x100 thumbnail of a picture that was uploaded into prefix + "images/" and stores it in
        /// prefix + "custom/profileurl/" as a new file with the given extension; returns "\" + that file's name.</summary>
        public static string GenerateThumbnail(string prefix, string picture, string extension)
        {
            var server = HttpContext.Current.Server;
            string folder = server.MapPath(prefix + "custom/profileurl/");
            Directory.CreateDirectory(folder);
            string filename = System.Guid.NewGuid().ToString().Replace("-", "") + extension;
            using (var image = System.Drawing.Image.FromFile(server.MapPath(prefix + "images/" + Path.GetFileName(picture))))
            using (var thumbnail = new System.Drawing.Bitmap(image, 100, 100))
                thumbnail.Save(Path.Combine(folder, filename), extension == ".png" ? System.Drawing.Imaging.ImageFormat.Png : System.Drawing.Imaging.ImageFormat.Jpeg);
            return "\\" + filename;
        }

        /// <summary>Called after every request of the helpdesk users handler. What file it wrote is not known here and
        /// nothing in this program reads it, so it writes none.</summary>
        public static void GenerateXMLFile()
        {
        }
    }
}
