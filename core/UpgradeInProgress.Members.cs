using System;
using System.Data;
using LS;

/// <summary>What UpgradeInProgress.aspx shows, read from tsysupgradestatus (one row: the database's schema version and
/// the scan server that is updating the installation), and the answer to its own checkReady poll.</summary>
public partial class UpgradeInProgress
{
    /// <summary>The scan server that is updating the installation; empty when none is.</summary>
    protected string ServerCurrentlyUpdating = "";

    /// <summary>The schema version that the database has reached.</summary>
    protected string CurrentSchema = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        DataTable status = DB.ExecuteDataset("SELECT schemaversion, updatingserver FROM tsysupgradestatus");
        int schema = 0;
        if (status.Rows.Count > 0)
        {
            schema = status.Rows[0]["schemaversion"] == DBNull.Value ? 0 : Convert.ToInt32(status.Rows[0]["schemaversion"]);
            ServerCurrentlyUpdating = General.MakeTextok(status.Rows[0]["updatingserver"]);
        }
        CurrentSchema = schema.ToString();

        // The poll's answer, read by the page's script: schema done, server done, cache built, current schema,
        // updating server. The cache items load on first use (CacheController), so there is no cache to wait for.
        if (Request["action"] == "checkReady")
        {
            bool schemaReady = schema >= General.GetRequiredSchemaVersion();
            bool serverReady = ServerCurrentlyUpdating == "";
            Response.Write(schemaReady + "," + serverReady + "," + true + "," + CurrentSchema + "," + ServerCurrentlyUpdating);
        }
    }
}
