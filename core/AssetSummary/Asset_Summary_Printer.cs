using System;
using System.Data;
using LS;

/// <summary>Code-behind of ~/Asset/Summary/Printer.aspx?AssetID=N: the printer's page counts and status (tblPrinters,
/// one row a printer asset; an empty row for a printer not scanned yet, as the markup reads row 0) and its toners
/// (tblPrinterToners: remaining and maximum level, colour number).</summary>
public class Asset_Summary_Printer : System.Web.UI.Page
{
    public int TotalPrinted;
    public int MonoPrinted;
    public int ColorPrinted;
    public DataTable DsPrinter;
    public DataTable DsToners;

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        DsPrinter = DB.ExecuteDataset("SELECT Printerstatus, TotalPrinted, MonoPrinted, ColorPrinted FROM tblPrinters WHERE AssetID = @assetId",
            DB.NewDBParameter("@assetId", assetId));
        if (DsPrinter.Rows.Count > 0)
        {
            TotalPrinted = Utils.FixDbNull<int>(DsPrinter.Rows[0]["TotalPrinted"]);
            MonoPrinted = Utils.FixDbNull<int>(DsPrinter.Rows[0]["MonoPrinted"]);
            ColorPrinted = Utils.FixDbNull<int>(DsPrinter.Rows[0]["ColorPrinted"]);
        }
        else
            DsPrinter.Rows.Add(DsPrinter.NewRow());
        DsToners = DB.ExecuteDataset(@"SELECT Tonername, Tonerremaining, Tonermaximum, Tonercolornr FROM tblPrinterToners
            WHERE AssetID = @assetId ORDER BY Tonercolornr, Tonername", DB.NewDBParameter("@assetId", assetId));
        base.OnLoad(e);
    }
}
