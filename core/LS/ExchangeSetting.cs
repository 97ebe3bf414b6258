using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LS.Models.AzureAd;

namespace LS
{
    /// <summary>How sign-ins are shown and judged, from tsysExchangeSettings (one row; none gives the defaults: no
    /// arguments, nothing blocked or excluded). Args holds the arguments' letters; BlockedIps, ExcludedFailures (error
    /// codes) and ExcludedFailureTypes (failure details) are comma-separated lists.</summary>
    public class ExchangeSetting
    {
        public enum SettingArg
        {
            /// <summary>Show where each sign-in came from (IP address, place, device).</summary>
            P,
        }

        public string Args = "";
        public bool BlockMobile;
        public List<string> BlockedIps = new List<string>();
        public List<string> ExcludedFailures = new List<string>();
        public List<string> ExcludedFailureTypes = new List<string>();

        public static ExchangeSetting Load()
        {
            var setting = new ExchangeSetting();
            DataRow row = DB.GetFirstDataRow("SELECT Args, BlockMobile, BlockedIps, ExcludedFailures, ExcludedFailureTypes FROM tsysExchangeSettings");
            if (row == null) return setting;
            setting.Args = Convert.ToString(row["Args"]);
            setting.BlockMobile = row["BlockMobile"] != DBNull.Value && Convert.ToBoolean(row["BlockMobile"]);
            setting.BlockedIps = List(row["BlockedIps"]);
            setting.ExcludedFailures = List(row["ExcludedFailures"]);
            setting.ExcludedFailureTypes = List(row["ExcludedFailureTypes"]);
            return setting;
        }

        private static List<string> List(object value)
        {
            return Convert.ToString(value).Split(',').Select(s => s.Trim()).Where(s => s != "").ToList();
        }

        public bool HasArgs(SettingArg arg)
        {
            return Args.Contains(arg.ToString());
        }

        /// <summary>Whether the sign-in's error code is one whose failures are excluded.</summary>
        public bool IsInExcludedFailureList(AzureAdLog log)
        {
            return ExcludedFailures.Contains(log.ErrorCode.ToString());
        }

        /// <summary>Whether the sign-in's failure details are of a kind whose failures are excluded.</summary>
        public bool IsInExcludedFailureTypeList(AzureAdLog log)
        {
            return ExcludedFailureTypes.Contains(log.FailureDetails ?? "");
        }
    }
}
