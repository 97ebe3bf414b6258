/// <summary>Code-behind of ~/AssetNotFound.aspx; the page is a static notice.</summary>
public class AssetNotFound : System.Web.UI.Page
{
}
