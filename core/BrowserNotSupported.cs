/// <summary>Code-behind of ~/BrowserNotSupported.aspx; the page is static markup.</summary>
public class BrowserNotSupported : System.Web.UI.Page
{
}
