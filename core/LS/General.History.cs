using System;
using System.Globalization;
using System.Web;

namespace LS
{
    public static partial class General
    {
        /// <summary>The class of a sub-menu link on an asset page: "seltext" for the link of the section that the request
        /// shows (Request["subdet"]), else none.</summary>
        public static string getSubclass(string subdet)
        {
            return string.Equals(HttpContext.Current.Request["subdet"], subdet, StringComparison.OrdinalIgnoreCase) ? "seltext" : "";
        }

        /// <summary>A size as the pages show it, in the largest unit that keeps it at 1 or more ("1.5 GB"). inBytes: the value
        /// is a number of bytes; else of megabytes (memory sizes). A value that is no number is given back as it stands.</summary>
        public static string ConvertSizeToHumanReadableFormat(string size, bool inBytes)
        {
            double value;
            if (!double.TryParse(size, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return size;
            string[] units = { "B", "KB", "MB", "GB", "TB", "PB" };
            int unit = inBytes ? 0 : 2;
            while (Math.Abs(value) >= 1024 && unit < units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return value.ToString("0.##") + " " + units[unit];
        }
    }
}
