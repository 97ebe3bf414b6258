using LS;
using LS.Controllers;
using LS.Enums;

/// <summary>Code-behind of ~/Extradata.aspx: the page reads the licence through this member, taken from the
/// application cache when the page is made.</summary>
public class Extradata : System.Web.UI.Page
{
    public License License = (License)CacheController.GetFromCache(CacheItem.License);
}
