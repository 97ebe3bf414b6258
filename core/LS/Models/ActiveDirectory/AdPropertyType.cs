namespace LS.Models.ActiveDirectory
{
    /// <summary>The phone kinds of a directory user's further values (AdProperty.TypeId). Telephone, Mobile and
    /// Homephone take the numbers that part 061's other Phones code filters on (14, 21, 23); the others are own.</summary>
    public enum AdPropertyType
    {
        Telephone = 14,
        Mobile = 21,
        Homephone = 23,
        IpPhone = 24,
        Fax = 25,
        Pager = 26,
    }
}
