/*
 * Builds QR code downloads for the assets that the asset list's QR dialog left in the session,
 * each code holding the address of that asset's page. QRCodeAssets reads the ids and host name
 * from the session and loads each asset's name and serial number. QRCodeModules turns an address
 * into a square grid of dark and light modules, which both outputs draw. QRCodesSingle paints each
 * grid into a JPG with GDI+ and sends one image or a ZIP of them. QRCodes writes the grids as
 * filled rectangles into PDF content streams, one stream per page of labels, and Pdf wraps these
 * streams into a PDF file with a cross-reference table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Web;
using QRCoder;

namespace LS
{
    public static partial class General
    {
        /// <summary>The assets that the QR code dialog of the asset list left in the session, with their name and serial
        /// number, and the address that each one's code holds: the dialog's host name followed by asset.aspx?AssetID=.</summary>
        static List<DataRow> QRCodeAssets(out string hostname)
        {
            var session = HttpContext.Current.Session;
            // With no list in the session, the asset list is empty: QRCodesSingle then sends an
            // empty ZIP and QRCodes a PDF with one blank page. Without a stored host name,
            // PathPrefix() is used instead.
            var ids = session[AssetActions.QRCodeAssetsKey] as List<int> ?? new List<int>();
            hostname = session[AssetActions.QRCodeHostnameKey] as string ?? PathPrefix();
            var rows = new List<DataRow>();
            // One query per id, in the session's order; ids that match no asset are dropped at the
            // null check below.
            foreach (int id in ids)
            {
                DataRow row = DB.GetFirstDataRow("SELECT tblAssets.AssetID, tblAssets.AssetName, tblAssetCustom.Serialnumber FROM tblAssets " +
                    "LEFT JOIN tblAssetCustom ON tblAssetCustom.AssetID = tblAssets.AssetID WHERE tblAssets.AssetID = @id", DB.NewDBParameter("@id", id));
                if (row != null) rows.Add(row);
            }
            return rows;
        }

        static string QRCodeUrl(string hostname, DataRow asset)
        {
            // A slash is added only when the host name lacks a trailing one, so "console" and
            // "console/" both give "console/asset.aspx?AssetID=7".
            return hostname + (hostname.EndsWith("/") ? "" : "/") + "asset.aspx?AssetID=" + asset["AssetID"];
        }

        /// <summary>The text that names an asset on its label or file (type: 1 the asset id, 2 its name, 3 its serial number).</summary>
        static string QRCodeTitle(DataRow asset, string type)
        {
            // Any type other than "2" or "3", null included, names the asset by its id.
            object value = type == "2" ? asset["AssetName"] : type == "3" ? asset["Serialnumber"] : asset["AssetID"];
            string title = value == DBNull.Value ? "" : Convert.ToString(value);
            // An empty or missing name or serial number falls back to the id, so no title is
            // empty.
            return title == "" ? Convert.ToString(asset["AssetID"]) : title;
        }

        /// <summary>
        /// Error correction level Q. The library's matrix is a list of rows (indexed by y); it is
        /// copied transposed into [x, y], which is the order both drawers read.
        /// </summary>
        static bool[,] QRCodeModules(string text)
        {
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.Q))
            {
                List<System.Collections.BitArray> matrix = data.ModuleMatrix;
                var modules = new bool[matrix.Count, matrix.Count];
                for (int y = 0; y < matrix.Count; y++)
                    for (int x = 0; x < matrix.Count; x++) modules[x, y] = matrix[y][x];
                return modules;
            }
        }

        static Color QRCodeColor(string hex)
        {
            int rgb;
            // The parsed number has no alpha byte, so FromArgb(int) alone would give a transparent
            // colour; forcing alpha to 255 makes "FF0000" opaque red. Missing or non-hex input,
            // "#FF0000" included, gives black.
            return int.TryParse(hex ?? "", NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb) ? Color.FromArgb(255, Color.FromArgb(rgb)) : Color.Black;
        }

        /// <summary>~/QRCodes.aspx?single=1&amp;type=&amp;color=&amp;size=&amp;showname=: a JPG image of each selected asset's code,
        /// (size - 2) x 37 + 75 pixels wide (the dialog posts 3 for 112 px), in the chosen colour, with the asset's name under it
        /// when showname=1; named after the asset as type says. One asset gives the image, more a ZIP file of them.</summary>
        public static void QRCodesSingle()
        {
            var request = HttpContext.Current.Request;
            var response = HttpContext.Current.Response;
            string hostname;
            List<DataRow> assets = QRCodeAssets(out hostname);
            int size;
            // A missing or non-numeric size, or one outside 3 to 24, becomes 3.
            if (!int.TryParse(request["size"], out size) || size < 3 || size > 24) size = 3;
            // Size 3 gives 1 x 37 + 75 = 112 px and size 24 gives 22 x 37 + 75 = 889 px.
            int pixels = (size - 2) * 37 + 75;
            Color color = QRCodeColor(request["color"]);
            bool showName = request["showname"] == "1";

            var images = new List<KeyValuePair<string, byte[]>>();
            var names = new HashSet<string>();
            foreach (DataRow asset in assets)
            {
                // Splitting on the invalid file-name characters and joining the pieces drops those
                // characters, so "PC/01" becomes "PC01".
                string name = string.Concat(QRCodeTitle(asset, request["type"]).Split(Path.GetInvalidFileNameChars()));
                string file = name;
                // HashSet.Add is false for a name already taken, so two assets titled "PC01"
                // become "PC01.jpg" and "PC01 (2).jpg" and their ZIP entries don't collide.
                for (int i = 2; !names.Add(file); i++) file = name + " (" + i + ")";
                images.Add(new KeyValuePair<string, byte[]>(file + ".jpg", QRCodeJpeg(QRCodeModules(QRCodeUrl(hostname, asset)), pixels, color,
                    showName ? Convert.ToString(asset["AssetName"]) : null)));
            }

            // Discards any output the page had buffered, so only the file is sent.
            response.Clear();
            // Exactly one asset gives a bare image; zero or several go into a ZIP.
            if (images.Count == 1)
            {
                response.ContentType = "image/jpeg";
                response.AddHeader("Content-Disposition", "attachment; filename=\"" + images[0].Key + "\"");
                response.BinaryWrite(images[0].Value);
            }
            else
            {
                var zip = new MemoryStream();
                // leaveOpen keeps the memory stream usable after the archive is disposed;
                // disposing the archive is what writes the ZIP's central directory, so ToArray
                // must come after this using block.
                using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                    foreach (var image in images)
                        using (Stream entry = archive.CreateEntry(image.Key).Open()) entry.Write(image.Value, 0, image.Value.Length);
                response.ContentType = "application/zip";
                response.AddHeader("Content-Disposition", "attachment; filename=\"QRCodes.zip\"");
                response.BinaryWrite(zip.ToArray());
            }
            // Ends the request so the page's own markup doesn't follow the file.
            response.End();
        }

        static byte[] QRCodeJpeg(bool[,] modules, int pixels, Color color, string name)
        {
            // Four blank modules on each side as a quiet zone. The module size is a float so the
            // grid fills the width exactly: for 112 px and a 25-module grid, count is 33 and each
            // module is about 3.39 px.
            int count = modules.GetLength(0) + 8;
            float module = pixels / (float)count;
            // A name adds a 20 px strip under the square code.
            int textHeight = name == null ? 0 : 20;
            using (var bitmap = new Bitmap(pixels, pixels + textHeight))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (var brush = new SolidBrush(color))
            {
                // A new Bitmap starts transparent, which JPEG can't store, so it is filled white
                // first.
                graphics.Clear(Color.White);
                for (int x = 0; x < modules.GetLength(0); x++)
                    for (int y = 0; y < modules.GetLength(0); y++)
                        if (modules[x, y]) graphics.FillRectangle(brush, (x + 4) * module, (y + 4) * module, module, module);
                // The name is centred in the bottom strip and cut with an ellipsis when it is too
                // wide.
                if (name != null)
                    using (var font = new Font(FontFamily.GenericSansSerif, 10))
                        graphics.DrawString(name, font, brush, new RectangleF(0, pixels, pixels, textHeight),
                            new StringFormat { Alignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter });
                var jpeg = new MemoryStream();
                bitmap.Save(jpeg, ImageFormat.Jpeg);
                return jpeg.ToArray();
            }
        }

        /// <summary>~/QRCodes.aspx?type=&amp;orientation=&amp;document=&amp;color=&amp;papertype=&amp;url=&amp;textalign=&amp;titleposition=:
        /// a PDF label sheet of the selected assets: document RxC labels a page (R rows, C columns; orientation 1
        /// landscape turns the page and swaps them), on A4 (papertype 1) or Letter; each label holds the asset's code in
        /// the chosen colour, its title (type) above the code (titleposition=1) or beside it (textalign=1) or under it,
        /// and its address when url=1.</summary>
        public static void QRCodes()
        {
            var request = HttpContext.Current.Request;
            var response = HttpContext.Current.Response;
            string hostname;
            List<DataRow> assets = QRCodeAssets(out hostname);
            // document is "RxC" with one digit each, so "4x2" gives 4 rows and 2 columns; anything
            // else keeps 5x3.
            string document = request["document"] ?? "5x3";
            int rows = 5, columns = 3;
            if (document.Length >= 3 && char.IsDigit(document[0]) && char.IsDigit(document[2]))
            {
                rows = document[0] - '0';
                columns = document[2] - '0';
            }
            bool landscape = request["orientation"] == "1";
            // Sizes are in PDF points (1/72 inch): papertype "2" gives Letter, 612 x 792, and any
            // other value A4, 595 x 842.
            float width = request["papertype"] == "2" ? 612 : 595, height = request["papertype"] == "2" ? 792 : 842;
            // Landscape swaps both the page sides and the grid: "5x3" becomes 3 rows of 5 columns
            // on an 842 x 595 page.
            if (landscape)
            {
                float turned = width; width = height; height = turned;
                int swapped = rows; rows = columns; columns = swapped;
            }
            Color color = QRCodeColor(request["color"]);
            bool showUrl = request["url"] == "1", beside = request["textalign"] == "1", titleOnTop = request["titleposition"] == "1";

            var pages = new List<string>();
            // A 20 pt margin, with the labels sharing the rest evenly: A4 portrait at 5x3 gives
            // labels 185 x 160.4 pt.
            float margin = 20, labelWidth = (width - 2 * margin) / columns, labelHeight = (height - 2 * margin) / rows;
            // The PDF "rg" operator sets the fill colour from components between 0 and 1, so red
            // becomes "1 0 0 rg".
            string fill = string.Format(CultureInfo.InvariantCulture, "{0:0.###} {1:0.###} {2:0.###} rg\n", color.R / 255f, color.G / 255f, color.B / 255f);
            // Each pass fills one page with rows x columns labels; Math.Max makes even an empty
            // selection produce one page.
            for (int first = 0; first < Math.Max(assets.Count, 1); first += rows * columns)
            {
                var page = new StringBuilder();
                for (int i = first; i < Math.Min(assets.Count, first + rows * columns); i++)
                {
                    // Labels fill left to right, then downward: on a 5x3 page the fifth asset,
                    // index 4, sits in column 1 of row 1.
                    int column = (i - first) % columns, row = (i - first) / columns;
                    // The PDF origin is at the bottom left with y growing upward, so a label's top
                    // is measured down from the page height.
                    float left = margin + column * labelWidth, top = height - margin - row * labelHeight;
                    string url = QRCodeUrl(hostname, assets[i]), title = QRCodeTitle(assets[i], request["type"]);
                    // Of the label height, 8 pt goes to padding; with the text under or over the
                    // code, 12 pt more goes to the title and 8 pt more to the address. The code
                    // side is the smaller of that room and the usable width (half the label when
                    // the text is beside it). In the 5x3 A4 case without an address, room is 160.4
                    // - 8 - 12 = 140.4 and the width limit is 185 - 8 = 177, so the side is 140.4.
                    float text = 12, room = labelHeight - 8 - (beside ? 0 : text + (showUrl ? 8 : 0));
                    float side = Math.Min(room, (beside ? labelWidth / 2 : labelWidth) - 8);
                    // The code starts 4 pt under the label top, and 12 pt lower still when the
                    // title goes above it.
                    float codeTop = top - 4 - (titleOnTop && !beside ? text : 0);
                    bool[,] modules = QRCodeModules(url);
                    float module = side / modules.GetLength(0);
                    page.Append(fill);
                    for (int x = 0; x < modules.GetLength(0); x++)
                        for (int y = 0; y < modules.GetLength(0); y++)
                            if (modules[x, y])
                                page.AppendFormat(CultureInfo.InvariantCulture, "{0:0.###} {1:0.###} {2:0.###} {2:0.###} re f\n",
                                    left + 4 + x * module, codeTop - (y + 1) * module, module);
                    // Resets the fill to black so the text doesn't take the code's colour.
                    page.Append("0 0 0 rg\n");
                    float textLeft = beside ? left + 8 + side : left + 4;
                    // The title baseline is one text line below the code top when beside, one line
                    // below the label top when on top, else one line below the code.
                    float titleY = beside ? codeTop - text : titleOnTop ? top - text : codeTop - side - text;
                    page.Append(PdfText(textLeft, titleY, 10, title));
                    // The 6 pt address goes 12 pt under the title when beside, else 8 pt under it.
                    if (showUrl) page.Append(PdfText(textLeft, titleY - (beside ? text : 8), 6, url));
                }
                pages.Add(page.ToString());
            }

            byte[] pdf = Pdf(pages, width, height);
            response.Clear();
            response.ContentType = "application/pdf";
            response.AddHeader("Content-Disposition", "attachment; filename=\"QRCodes.pdf\"");
            response.BinaryWrite(pdf);
            response.End();
        }

        static string PdfText(float x, float y, int size, string text)
        {
            var escaped = new StringBuilder();
            // Parentheses and backslashes must be escaped inside a PDF literal string. Characters
            // outside printable ASCII become "?", so every character is one byte and the stream's
            // /Length stays exact.
            foreach (char c in text) escaped.Append(c == '(' || c == ')' || c == '\\' ? "\\" + c : c < 32 || c > 126 ? "?" : c.ToString());
            return string.Format(CultureInfo.InvariantCulture, "BT /F1 {0} Tf {1:0.###} {2:0.###} Td ({3}) Tj ET\n", size, x, y, escaped);
        }

        /// <summary>A PDF file of the pages' content streams, with Helvetica as font F1.</summary>
        static byte[] Pdf(List<string> pages, float width, float height)
        {
            // Objects are numbered from 1 by list position: 1 catalog, 2 page tree, 3 font, then
            // page i is 4 + 2i with its content stream at 5 + 2i. Kids refers to these numbers
            // before those objects are added, so the loop below must add them in that order.
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
            };
            foreach (string content in pages)
            {
                // While page i is being added, Count is 3 + 2i, so Count + 2 is 5 + 2i, the number
                // of the content stream added next.
                objects.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.###} {1:0.###}] " +
                    "/Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>", width, height, objects.Count + 2));
                // /Length must equal the stream's byte count; each content line ends in a newline,
                // so "endstream" begins its own line.
                objects.Add("<< /Length " + Encoding.ASCII.GetByteCount(content) + " >>\nstream\n" + content + "endstream");
            }
            var file = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            foreach (string body in objects)
            {
                // The offset is taken before the object is appended; ASCII makes characters and
                // bytes equal. Object numbers come from offsets.Count, so they match the numbering
                // above.
                offsets.Add(Encoding.ASCII.GetByteCount(file.ToString()));
                file.Append(offsets.Count + " 0 obj\n" + body + "\nendobj\n");
            }
            int xref = Encoding.ASCII.GetByteCount(file.ToString());
            // Entry 0 is the head of the free list. Each entry (ten digits, a space, five digits,
            // a space, a letter, a space and a newline) is exactly the 20 bytes that a
            // cross-reference entry must take.
            file.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (int offset in offsets) file.Append(offset.ToString("D10") + " 00000 n \n");
            // /Size counts entry 0 too, and startxref gives the byte offset of the "xref" keyword
            // taken just before it was written.
            file.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return Encoding.ASCII.GetBytes(file.ToString());
        }
    }
}
