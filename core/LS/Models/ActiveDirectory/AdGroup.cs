namespace LS.Models.ActiveDirectory
{
    /// <summary>A directory group (tblADGroups) that a user is a member of.</summary>
    public class AdGroup
    {
        public int AdObjectId;
        public string Name;
        public string Type;
        public string Description;
    }
}
