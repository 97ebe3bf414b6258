/// <summary>Base page of the AWS asset sections (~/Asset/Aws/*.aspx, ~/Assets/AssetSections/AwsEc2Instance.aspx): the
/// console's licence, which their views check before they show paid data.</summary>
public class DBAccess : System.Web.UI.Page
{
    public LS.License Licence
    {
        get { return (LS.License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License); }
    }
}
