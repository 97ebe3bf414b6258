using System;

namespace LS.Models.Assets
{
    /// <summary>The last time that one kind of indirect scan (ScannedById) found an asset (tblAssetIndirectScans).</summary>
    public class IndirectScan
    {
        public ScannedBy ScannedById { get; set; }
        public DateTime LastChanged { get; set; }
    }

    /// <summary>The kind of scan that found an asset. No first-commit file names its members (the pages only show the
    /// stored number's description), so it has none.</summary>
    public enum ScannedBy
    {
    }
}
