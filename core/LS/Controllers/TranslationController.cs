using System.Collections.Generic;
using LS.Enums;
using LS.Models;

namespace LS.Controllers
{
    /// <summary>The console's languages.</summary>
    public static class TranslationController
    {
        /// <summary>The language that new users get: English, the console's own language.</summary>
        public static LanguageModel GetDefaultLanguage()
        {
            var languages = (Dictionary<int, LanguageModel>)CacheController.GetFromCache(CacheItem.Languages);
            return languages[(int)Language.English];
        }
    }
}
