/// <summary>Code-behind of ~/totalreport.aspx. The page has no markup and nothing links to it, so it writes nothing.</summary>
public class Totalreport : System.Web.UI.Page
{
}
