/*
 * Collects database-server details for a configuration page on every load and stores them in
 * public properties for the page to read. Page_Load branches on Application["IsSqlServer"]: the
 * SQL Server path runs system queries for name, version, space use and role membership, while the
 * other path reads cached lookups and leaves space data null. Both paths then call GetTableSizes,
 * which itself returns null outside SQL Server, and finish with the schema version and the asset
 * count.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class Configuration_DatabaseServer_Default : LsConfig
{
    public bool ShrinkLog { get; set; }

    public DataTable Dsname { get; set; }

    public DataTable Dssql { get; set; }

    public DataTable Dsspace { get; set; }

    public DataSet Tstables { get; set; }

    public string ShrinkLogQuery { get; set; }

    public string Schemaversion { get; set; }

    public int TotalAssets { get; set; }

    public bool DefaultPassword { get; set; }

    protected void Page_Load(object sender, EventArgs e)
    {
        string options = LS.DB.GetFirstFieldValueString("SELECT options FROM tbl_Sites");
        // The token may sit anywhere in the options text, so other bracketed options beside it do
        // not matter.
        ShrinkLog = options.IndexOf("[ShrinkLog]") >= 0;

        if ((bool)Application["IsSqlServer"])
        {
            Dsname = LS.DB.GetDataTable("SELECT CONVERT(nvarchar(128), @@servername) as [name]");
            Dssql = LS.DB.GetDataTable("SELECT @@version as theversion");
            Dsspace = LS.DB.GetDataTable("sp_spaceused");
            // Lists the members of the ls_readwrite role, each prefixed with "User: " or "Role: ".
            // Only the first returned row is examined.
            DataRow row = LS.DB.GetFirstDataRow(@"
                WITH BB AS (SELECT principal_id FROM sys.database_principals WHERE name = N'ls_readwrite')
                SELECT
                    (CASE [dbp].[is_fixed_role]
                        WHEN 0 THEN 'User: '
                            ELSE 'Role: '
                    END
                    + [dbp].[name]) AS [UserOrRoleName]
                FROM BB
                JOIN [sys].[database_role_members] AS [dbrm] ON BB.principal_id = [dbrm].[role_principal_id]
                JOIN [sys].[database_principals] AS [dbp] ON dbrm.[member_principal_id] = [dbp].[principal_id]
            ");

            // A role with no members gives a null row, which leaves DefaultPassword false.
            if (row != null && row.Field<string>(0) == "User: ls_user")
            {
                DefaultPassword = true;
            }
        }
        else
        {
            string conns = Application["connectionstring"].ToString();
            conns = conns.Substring(conns.IndexOf("=") + 1);
            conns = conns.Substring(0, conns.IndexOf(".sdf") + 4);
            String folder = Server.MapPath("/") + "..\\SQLDATA";

            conns = conns.Replace("|DataDirectory|", folder);

            Dsname = LS.DB.GetDataTableCache("SELECT account FROM tbl_servers WHERE server = 'localhost'");
            Dssql = LS.DB.GetDataTableCache("SELECT @@version as theversion where @@version IS NULL");

            // sp_spaceused exists only on SQL Server; the markup reads the compact file's size instead.
            Dsspace = null;
        }

        Tstables = GetTableSizes();

        Schemaversion = LS.General.GetSchemaVersion().ToString();
        // Rows identified as 'Unknown' are left out of the total.
        string result = LS.DB.GetFirstFieldValueString("SELECT count(1) as totalassets FROM assetsview WHERE identification <> 'Unknown'");
        // An empty or null result counts as zero assets instead of reaching int.Parse.
        if (!string.IsNullOrEmpty(result))
            TotalAssets = int.Parse(result);
        else
            TotalAssets = 0;
    }

    private DataSet GetTableSizes()
    {
        // Returns null on this path, so Tstables is null just as Dsspace is.
        if (!(bool)Application["IsSqlServer"])
            return null;
        // The batch fills a table variable with one sp_spaceused result per table, using
        // sp_MsForEachTable, then returns the rows ordered by the Reserved column.
        string sql = "Declare @Results As Table(Tablename nvarchar(128), NumRows char(11), Reserved varchar(18), Data varchar(18), Indexsize varchar(18), Unused varchar(18))";
        sql = sql + "Insert @Results Exec sp_MsForEachTable 'sp_spaceused ''?'''";
        sql = sql + "Select Tablename, NumRows, Reserved, Data, Indexsize, Unused From @Results Order By Reserved Desc";
        DataSet ds = LS.DB.GetDataSetCache(sql);
        return ds;
    }
}
