namespace LS.Models.Citrix
{
    /// <summary>A kind of extra information stored for Citrix guests (tsysCitrixGuestExtraInfoTypes), shown as a tab of
    /// configcitrixguest.aspx. For a kind that is no dictionary the page leaves out the rows' first column (their id).</summary>
    public class CitrixGuestExtraInfoType
    {
        public int InfoTypeId { get; set; }
        public string Name { get; set; }
        public string ExtraInfoTypeIcon16 { get; set; }
        public bool IsDictionary { get; set; }
    }
}
