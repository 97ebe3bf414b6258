using LS.Controllers;
using LS.Enums;

namespace LS.Models
{
    /// <summary>Whether an action may run, and why not (the e-mail alerts page reads it before mailing or exporting).</summary>
    public class ResultMessage
    {
        public bool IsAllowed;
        public string Message = "";

        /// <summary>Report mailing and export are held to the licence's asset limit, as asset scanning is.</summary>
        public static ResultMessage GetExportResult(string scanserver)
        {
            License license = (License)CacheController.GetFromCache(CacheItem.License);
            if (license.IsAssetScanningAllowed((int)User.Current().SessionObjects["assetcount"]))
                return new ResultMessage { IsAllowed = true };
            return new ResultMessage { IsAllowed = false, Message = "The number of assets exceeds the asset limit of your license." };
        }
    }
}
