/// <summary>An AWS scan target (tsysScanTargetAws): the stored credential it scans with (none: 0), whether it discovers
/// the accounts itself, and its cloud.</summary>
public class ScanTargetAws
{
    public int ScanTargetAwsId;
    public int AwsCredentialId;
    public string AwsCredentialsName = "";
    public bool UseDiscovery;
    public Ralvorix.Enums.AwsClouds Cloud;
}
