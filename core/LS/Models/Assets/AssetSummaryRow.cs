namespace LS.Models.Assets
{
    /// <summary>One row of an asset page's summary table (LS.WS.AssetPageActions.MakeSummaryRow): the title, the value
    /// (Data, shown as text), an optional link (Url, already escaped for an attribute) with its class and rel, an icon
    /// under ~/images/, an id for the row and an explanation (Info) shown on hovering.</summary>
    public class AssetSummaryRow
    {
        public string Title { get; set; }
        public string Data { get; set; }
        public string Url { get; set; }
        public string Icon { get; set; }
        public string Id { get; set; }
        public string Info { get; set; }
        public string Class { get; set; }
        public string Rel { get; set; }
    }
}
