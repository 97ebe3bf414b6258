/// <summary>Base of the helpdesk e-mail setup handler (part 058). The first commit does not define it, so what it
/// checks is unknown: here it is a plain page.</summary>
public class LocalServerPage : System.Web.UI.Page
{
}
