/*
 * Holds fields for a PageBase page: server and scan flags, a scan queue table, total, free and
 * used sizes, bar settings and a license.
 */
#region

using System.Data;
using LS;

#endregion

/// <summary>
///     scanstatus widget
/// </summary>
public partial class Widgets_scanstatus : PageBase
{
    public bool Serverdown;
    public DataTable DsScanqueue;
    public bool Scanning;
    public bool ShowSizeWarning;
    public bool AssetRecommedation;
    public long Totalsize;
    public long Free;
    public long Used;
    public long Barsize;
    public string Barcolor;
    public License license;
}
