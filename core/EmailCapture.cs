/// <summary>Code-behind of ~/EmailCapture.aspx (the licence-key overlay); the page renders everything itself.</summary>
public class EmailCapture : System.Web.UI.Page
{
}
