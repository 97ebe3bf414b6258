namespace LS.Enums
{
    /// <summary>How a scan item (TsysWaittime.Mode) is scanned. The scanning service scans in modes 1 and 3
    /// (082 WarrantyScanner); 0 is off.</summary>
    public enum ScanItemMode
    {
        Disabled = 0,
    }
}
