namespace LS.Models.ActiveDirectory
{
    /// <summary>A further value of a directory user (tblADUserProperties): one of several phone numbers of a kind, or
    /// an extension attribute. TypeId is the kind (AdPropertyType for the phone kinds).</summary>
    public class AdProperty
    {
        public int TypeId;
        public string Value;
    }
}
