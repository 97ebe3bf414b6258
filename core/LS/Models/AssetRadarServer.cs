using System;
using System.Collections.Generic;
using System.Data;

namespace LS.Models
{
    /// <summary>A scan server's Asset Radar state (tsysasservers): the mode (0 disabled, 1 logging only, 2 enabled with
    /// asset creation), whether its scanning service runs, whether the server was found compatible and when it was
    /// last checked (null: never), and whether a compatibility check or a driver install waits for the service.</summary>
    public class AssetRadarServer
    {
        public string ServerName;
        public int IsAssetRadarEnabled;
        public bool IsServiceRunning;
        public bool IsAssetRadarCompatible;
        public bool InstallAssetRadarDriverNow;
        public bool CheckAssetRadarCompatibilityNow;
        public DateTime? AssetRadarCompatibleLastScanned;

        /// <summary>Every scan server, by name.</summary>
        public static List<AssetRadarServer> GetAll()
        {
            var servers = new List<AssetRadarServer>();
            foreach (DataRow row in DB.ExecuteDataset(@"SELECT servername, IsAssetRadarEnabled, IsAssetRadarCompatible, InstallAssetRadarDriverNow,
                CheckAssetRadarCompatibilityNow, AssetRadarCompatibleLastScanned FROM tsysasservers ORDER BY servername").Rows)
            {
                string name = row["servername"].ToString();
                servers.Add(new AssetRadarServer
                {
                    ServerName = name,
                    IsAssetRadarEnabled = Utils.FixDbNull<int>(row["IsAssetRadarEnabled"]),
                    IsServiceRunning = !General.ServiceDown(name),
                    IsAssetRadarCompatible = Utils.FixDbNull<bool>(row["IsAssetRadarCompatible"]),
                    InstallAssetRadarDriverNow = Utils.FixDbNull<bool>(row["InstallAssetRadarDriverNow"]),
                    CheckAssetRadarCompatibilityNow = Utils.FixDbNull<bool>(row["CheckAssetRadarCompatibilityNow"]),
                    AssetRadarCompatibleLastScanned = row["AssetRadarCompatibleLastScanned"] == DBNull.Value
                        ? (DateTime?)null : Convert.ToDateTime(row["AssetRadarCompatibleLastScanned"]),
                });
            }
            return servers;
        }
    }
}
