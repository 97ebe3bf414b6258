using System;
using System.Collections.Specialized;
using System.Data;
using System.Web.UI;

namespace Ralvorix.Website
{
    /// <summary>A console page with the console's settings: Settings, the settings row (tsysconfig, Config = 'LSW')
    /// by column name (DeploymentRunMode: 1 system account, 2 scanning credentials, 3 the user logged on), and
    /// PackageShare, the default package share that deployments use: DefaultPackageShare, DefaultShareUsername,
    /// DefaultSharePassword (encrypted) and DefaultShareKeyHash (the hash of the key it was encrypted with), from the same
    /// row. Each is read once a page; NULL reads as "".</summary>
    public class BasePage : Page
    {
        NameValueCollection settings, packageShare;

        public NameValueCollection Settings => settings ??= LoadSettings();

        public NameValueCollection PackageShare => packageShare ??= LoadPackageShare();

        internal static NameValueCollection LoadSettings() => Load("SELECT * FROM tsysconfig WHERE Config = 'LSW'");

        internal static NameValueCollection LoadPackageShare() =>
            Load("SELECT DefaultPackageShare, DefaultShareUsername, DefaultSharePassword, DefaultShareKeyHash FROM tsysconfig WHERE Config = 'LSW'");

        /// <summary>The first row's values by column name ("" for each column when there is no row).</summary>
        static NameValueCollection Load(string sql)
        {
            DataTable table = LS.DB.ExecuteDataset(sql);
            var values = new NameValueCollection();
            foreach (DataColumn column in table.Columns)
                values[column.ColumnName] = table.Rows.Count == 0 ? "" : Convert.ToString(table.Rows[0][column]);
            return values;
        }
    }
}
