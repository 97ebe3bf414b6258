using System;
using System.Data;
using LS;
using LS.Controllers;
using LS.Enums;

/// <summary>What the scan status widget (~/Widgets/ScanStatus.aspx, part 055) shows: each scan server (tsysasservers) with
/// its Windows computer scans and IP-range scans running and queued (tsysCurrentScans: ScanType 2 and 1, 4 and 3), and the
/// licence. The database size parts stay hidden (Used 0): the stand-in database reports no server size limit.</summary>
public partial class Widgets_scanstatus
{
    protected void Page_Load(object sender, EventArgs e)
    {
        license = (License)CacheController.GetFromCache(CacheItem.License);
        DsScanqueue = DB.ExecuteDataset(@"SELECT s.servername,
            (SELECT COUNT(*) FROM tsysCurrentScans c WHERE c.scanserver = s.servername AND c.scantype = 2) AS cpuInprocess,
            (SELECT COUNT(*) FROM tsysCurrentScans c WHERE c.scanserver = s.servername AND c.scantype = 1) AS cpuinqueue,
            (SELECT COUNT(*) FROM tsysCurrentScans c WHERE c.scanserver = s.servername AND c.scantype = 4) AS IPInprocess,
            (SELECT COUNT(*) FROM tsysCurrentScans c WHERE c.scanserver = s.servername AND c.scantype = 3) AS IPInqueue
            FROM tsysasservers s ORDER BY s.servername");
    }
}
