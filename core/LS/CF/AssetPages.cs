using System.Data;
using System.IO;
using System.Web;

namespace LS.CF
{
    /// <summary>Data of the asset pages settings page (~/configuration/AssetPages/Default.aspx): the asset actions
    /// (tsysactions) with the icons they can take (the files in ~/actions/), the asset custom fields (tsysCustomNames) and
    /// their types (tsysCustomFieldTypes), the manufacturer support links (tsysassetlinks), the console's settings row
    /// (tsysconfig, Config = 'LSW': action path, WOL port, QR code host name) and the asset states (tblState).</summary>
    public static class AssetPages
    {
        public static void Load(ref DataTable Tsysactions, ref DataTable TsysCustomNames, ref DataTable Tsysassetlinks, ref FileInfo[] Iconlist,
            ref DataTable Tsysconfig, ref DataTable DsStates, ref DataTable CustomFieldTypes)
        {
            Tsysactions = DB.ExecuteDataset("SELECT ActionID, Description, Action, Icon, Sortorder, enabled, confirmation, advanced, ishyperlink FROM tsysactions ORDER BY Sortorder, ActionID");
            TsysCustomNames = DB.ExecuteDataset("SELECT Customname, Displayname, Info, Type, [Values] FROM tsysCustomNames ORDER BY Customname");
            Tsysassetlinks = DB.ExecuteDataset("SELECT Vendor, Assetlink FROM tsysassetlinks ORDER BY Vendor");
            var icons = new DirectoryInfo(HttpContext.Current.Server.MapPath("~/actions"));
            Iconlist = icons.Exists ? icons.GetFiles() : new FileInfo[0];
            // By name, as Windows lists a folder (Mono gives the disk's order).
            System.Array.Sort(Iconlist, (a, b) => string.CompareOrdinal(a.Name, b.Name));
            Tsysconfig = DB.ExecuteDataset("SELECT Actionpath, wolport, Qrcodehostname FROM tsysconfig WHERE Config = @config", DB.NewDBParameter("@config", "LSW"));
            DsStates = DB.ExecuteDataset("SELECT State, Statename, CloudId FROM tblState ORDER BY State");
            CustomFieldTypes = DB.ExecuteDataset("SELECT typeid, typename FROM tsysCustomFieldTypes ORDER BY typeid");
        }
    }
}
