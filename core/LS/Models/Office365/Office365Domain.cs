namespace LS.Models.Office365
{
    /// <summary>A Microsoft 365 user's domain. The first commit names none of the members that the General tab would
    /// list, so it carries none and Office365UserController leaves a user's Domain null.</summary>
    public class Office365Domain
    {
    }
}
