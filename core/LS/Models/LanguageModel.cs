using System;
using System.Collections.Generic;
using System.Data;

namespace LS.Models
{
    /// <summary>A language of the console (tsyslanguages), by its LS.Enums.Language value; only enabled ones are
    /// offered.</summary>
    public class LanguageModel
    {
        /// <summary>The language's own name; empty where only the English name is known.</summary>
        public string Name;
        /// <summary>The language's number (tsyslanguages.languageid) and its code, by which the default is found.</summary>
        public int Id;
        public string Code;
        public string EnglishName;
        public bool Enabled;

        /// <summary>Every language, by its number (CacheItem.Languages).</summary>
        public static Dictionary<int, LanguageModel> LoadAll()
        {
            var languages = new Dictionary<int, LanguageModel>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT languageid, name, englishname, enabled FROM tsyslanguages ORDER BY languageid").Rows)
                languages[Convert.ToInt32(row["languageid"])] = new LanguageModel
                {
                    Id = Convert.ToInt32(row["languageid"]),
                    Code = Convert.ToString(row["languageid"]),
                    Name = Convert.ToString(row["name"]),
                    EnglishName = Convert.ToString(row["englishname"]),
                    Enabled = row["enabled"] != DBNull.Value && Convert.ToBoolean(row["enabled"]),
                };
            return languages;
        }
    }
}
