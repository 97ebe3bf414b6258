/// <summary>Base of the database information page (~/configuration/DatabaseServer/Default.aspx, part 074): a console
/// page without view state. Which parts of the page a user sees, the page itself decides.</summary>
public class LsConfig : LS.NoViewStatePage
{
}
