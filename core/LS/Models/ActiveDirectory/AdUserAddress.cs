namespace LS.Models.ActiveDirectory
{
    /// <summary>A directory user's address data, which the Address tab loads. The first commit names none of its members
    /// and has no view for the tab, so it carries none.</summary>
    public class AdUserAddress
    {
    }
}
