using System;
using System.Data;
using LS.Enums;

namespace LS
{
    /// <summary>The console's licence, read from the keys in tsyslicensekeys. A key's validation rests on code that the
    /// first commit hides, so here a key is never accepted: no key gives NoKeyFound, a key gives Unauthorized. Either
    /// way the free limit of 100 assets holds and no paid feature is open.</summary>
    public class License
    {
        public const int UnlicensedAssetLimit = 100;

        public LicenseStatus Status;
        public LicenseType Edition = LicenseType.Free;
        public string DisplayName = "None";
        public DateTime Validto = DateTime.MinValue;
        public string OrderReference = "";
        public string Orderedby = "";
        public int Assets = UnlicensedAssetLimit;
        public bool AgentTrial;
        public DateTime AgentTrialValidTo = DateTime.MinValue;
        public int LicensedAgents;
        public int GraceDaysLeft;

        /// <summary>The licensed features, as the MIB importer names them; the value is the FeatureErrorType of its banner.</summary>
        public static class Feature
        {
            public enum FeatureType
            {
                OidScanning = 11,
            }
        }

        public static License Load()
        {
            DataTable keys = DB.ExecuteDataset("SELECT licensekey FROM tsyslicensekeys");
            return new License { Status = keys.Rows.Count == 0 ? LicenseStatus.NoKeyFound : LicenseStatus.Unauthorized };
        }

        /// <summary>Stores the key that the user entered in place of the one before (licenseSaveKey.aspx, licenseActions.aspx)
        /// and drops the cached licence; the key is read, and refused, on the next load.</summary>
        public static void SaveKey(string key)
        {
            DB.ExecuteSQL("DELETE FROM tsyslicensekeys");
            DB.ExecuteSQL("INSERT INTO tsyslicensekeys (licensekey) VALUES (@key)", DB.NewDBParameter("@key", key));
            System.Web.HttpRuntime.Cache.Remove("CacheItem." + CacheItem.License);
        }

        public bool HasAccessToFeatures()
        {
            return Status == LicenseStatus.Valid && Edition != LicenseType.Free && Edition != LicenseType.Starter;
        }

        public bool IsIgnoreAssetLimitAllowed()
        {
            return Status == LicenseStatus.Valid && Assets == 0;
        }

        public int AssetPercentageInUse(int assetCount)
        {
            return Assets == 0 ? 0 : assetCount * 100 / Assets;
        }

        public bool IsAssetScanningAllowed(int assetCount)
        {
            return IsIgnoreAssetLimitAllowed() || assetCount <= Assets;
        }

        public bool Above95PercentOfAssetLimit(int assetCount)
        {
            return !IsIgnoreAssetLimitAllowed() && assetCount * 100 >= Assets * 95;
        }

        public bool Above10PercentOfAssetLimitMargin(int assetCount)
        {
            return !IsIgnoreAssetLimitAllowed() && assetCount * 100 > Assets * 110;
        }
    }
}
