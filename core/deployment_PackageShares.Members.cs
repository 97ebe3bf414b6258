using System.Data;
using System.Linq;

/// <summary>The other half of ~/deployment/PackageShares.aspx (part 069): what its markup reads and no file defines.</summary>
public partial class deployment_PackageShares
{
    /// <summary>Whether a location's password hash cell shows the mismatch icon (its SharePassword is not empty); the
    /// markup hides the Password hash column otherwise.</summary>
    protected bool hasherror => IprangeLocations.Rows.Cast<DataRow>().Any(row => row["SharePassword"].ToString() != "");
}
