namespace LS.DAL.Aws
{
    /// <summary>An asset source's data: AssetController's constructor takes it; the AWS asset sections read through its static members.</summary>
    public partial class AwsRepository
    {
    }
}
