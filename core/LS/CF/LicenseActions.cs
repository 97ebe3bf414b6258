using System;

namespace LS.CF
{
    public static class LicenseActions
    {
        /// <summary>A date as the database gave it (its text), in the signed-in user's date format; text that is no
        /// date (an empty value) throws.</summary>
        public static string FormatDateTime(string value)
        {
            return DateTime.Parse(value).ToString(User.Current().DateFormat);
        }
    }
}
