using System.Data;

namespace LS
{
    public static partial class General
    {
        /// <summary>Locks the IP range locations' add, edit and delete controls while the console migrates to network
        /// discovery (tsysconfig.MigrateToNetworkDiscovery, which the scanning service reads too).</summary>
        public static bool MigrateToNetworkDiscovery =>
            Utils.FixDbNull<bool>(DB.ExecuteScalar("SELECT MigrateToNetworkDiscovery FROM tsysconfig WHERE Config = 'LSW'"));

        public static partial class Database
        {
            /// <summary>The IP address range locations (tsysIPLocations) with the package share that each uses, by name:
            /// LocationID, IPLocation, Realstart and Realend (the range), PackageShare, ShareUsername, SharePassword and
            /// PackageSharePass (the password encrypted). The list is the same for every user.</summary>
            public static DataTable GetPackageShareIpLocations(int userId)
            {
                return DB.ExecuteDataset("SELECT LocationID, IPLocation, StartIP AS Realstart, EndIP AS Realend, Share AS PackageShare, " +
                    "ShareName AS ShareUsername, SharePassword, PackageSharePass FROM tsysIPLocations ORDER BY IPLocation");
            }
        }
    }
}
