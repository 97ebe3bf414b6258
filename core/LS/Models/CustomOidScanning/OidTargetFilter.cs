using System.Collections.Generic;

namespace LS.Models.CustomOidScanning
{
    /// <summary>The filters, sorting and page of the targets table (the form fields that Default.aspx posts to
    /// OidTargets.aspx). TargetType 0 and Enabled/DeleteOnRescan -1 mean all; Sort is the index of the sorted column
    /// (2 type, 3 target, 4 manufacturer, 5 model, 7 enabled, 8 delete on rescan, 9 description); Page counts from 0;
    /// Selected is the filter box that had the focus; MappingsOpen holds the targets whose mappings are shown.</summary>
    public class OidTargetFilter
    {
        public const int PageSize = 100;

        public string Selected = "";
        public int TargetType;
        public string Target = "";
        public string Manufacturer = "";
        public string Model = "";
        public string OidFilter = "";
        public int Enabled = -1;
        public int DeleteOnRescan = -1;
        public string Description = "";
        public int Page;
        public int Sort = 3;
        public string Order = "ASC";
        public List<string> MappingsOpen = new List<string>();
    }
}
