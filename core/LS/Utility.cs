using System;
using System.Data;
using System.Web;
using System.Web.Caching;

namespace LS
{
    /// <summary>Helpers of the dashboard widgets.</summary>
    public static class Utility
    {
        /// <summary>The rows of the SQL, kept in the application cache under the key for so many seconds; while they
        /// are kept, the key gives them back without the SQL being run.</summary>
        public static DataTable CacheGetData(string key, string sql, int seconds)
        {
            var data = HttpRuntime.Cache[key] as DataTable;
            if (data == null)
            {
                data = DB.ExecuteDataset(sql);
                HttpRuntime.Cache.Insert(key, data, null, DateTime.Now.AddSeconds(seconds), System.Web.Caching.Cache.NoSlidingExpiration);
            }
            return data;
        }

        /// <summary>Whether the text is free of markup: no '&lt;' that opens a tag and no "&amp;#" character reference,
        /// as ASP.NET's request validation judges a posted value. Null or empty text is valid.</summary>
        public static bool ValidateString(string value)
        {
            if (string.IsNullOrEmpty(value)) return true;
            for (int i = 0; i < value.Length - 1; i++)
            {
                char next = value[i + 1];
                if (value[i] == '<' && (char.IsLetter(next) || next == '!' || next == '/' || next == '?')) return false;
                if (value[i] == '&' && next == '#') return false;
            }
            return true;
        }

        /// <summary>Whether every text in the table is free of markup (see ValidateString(string)).</summary>
        public static bool ValidateString(DataTable table)
        {
            foreach (DataRow row in table.Rows)
                foreach (object value in row.ItemArray)
                    if (value is string && !ValidateString((string)value)) return false;
            return true;
        }
    }
}
