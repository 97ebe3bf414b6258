namespace LS.DAL
{
    /// <summary>An asset source's data; here only AssetController's constructor takes it, and nothing calls a member of it.</summary>
    public class AzureRepository
    {
    }
}
