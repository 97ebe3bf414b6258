using System;
using System.Globalization;

namespace LS
{
    public static partial class General
    {
        /// <summary>An interface speed in bits per second as the asset pages show it ("100 Mbps", "1 Gbps"); a value that
        /// is no number is given back as it stands.</summary>
        public static string GetSpeed(object speed)
        {
            double value;
            if (!double.TryParse(Convert.ToString(speed, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return Convert.ToString(speed);
            string[] units = { "bps", "Kbps", "Mbps", "Gbps", "Tbps" };
            int unit = 0;
            while (value >= 1000 && unit < units.Length - 1)
            {
                value /= 1000;
                unit++;
            }
            return value.ToString("0.##", CultureInfo.InvariantCulture) + " " + units[unit];
        }
    }
}
