/*
 * Code-behind for the asset pages configuration page. After the Configuration permission check,
 * LS.CF.AssetPages.Load fills the public tables and the icon file list through ref parameters.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;
using System.IO;
using LS;
using System.Data.OleDb;
using System.Data.SqlClient;
using LS.CustomControls;


public partial class Configuration_AssetPages_Default : LS.NoViewStatePage
{
    public FileInfo[] Iconlist;
    public DataTable TsysCustomNames;
    public DataTable Tsysactions;
    public DataTable Tsysassetlinks;
    public DataTable Tsysconfig;
    public DataTable DsStates;
    public DataTable CustomFieldTypes;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Configuration);
        // Because the fields are passed by ref, the loader can assign each one. Until this call
        // they are null.
        LS.CF.AssetPages.Load(ref Tsysactions, ref TsysCustomNames, ref Tsysassetlinks, ref Iconlist, ref Tsysconfig, ref DsStates, ref CustomFieldTypes);               
    }
    /// <summary>
    /// bool.TryParse ignores case, so "True" or "true" gives checked='checked'. A null, empty or
    /// "yes" fails to parse, leaves s2 false, and gives an empty string.
    /// </summary>
    public string ConvertChecked(string s) //when s is bool
    {
        bool s2 = false;
        bool.TryParse(s, out s2);
        if (s2)
        {
            return "checked='checked'";
        }
        return "";
    }
}
