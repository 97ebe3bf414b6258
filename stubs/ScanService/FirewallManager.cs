// Stand-in for reading a remote Windows computer's firewall rules, which these machines cannot reach: the rules come
// from a rules file (appSetting FirewallRulesFile), tab-separated, whose first line names the columns: AssetName (the
// computer) and tblFirewallRule's columns. Built into the scanning service (service/ScanService.csproj).
using System;
using System.Data;
using System.IO;
using System.Linq;
using PrineMex.Domain.Scanning;
using PrineMex.Utilities;
using Ralvorix.IScanning.Windows.FirewallScanning;

namespace ScanStandIns
{
    public sealed class FirewallManager : IFirewallManager
    {
        public void GetFirewallRules(ScanningAsset asset, DataTable rules)
        {
            string file = ConfigurationReader.GetStringSetting("FirewallRulesFile", "");
            if (file == "" || !File.Exists(file))
            {
                throw new IOException("The firewall rules of " + asset.AssetName + " cannot be read.");
            }
            string[] lines = File.ReadAllLines(file).Where(l => l.Trim() != "").ToArray();
            string[] columns = lines[0].Split('\t');
            foreach (string[] values in lines.Skip(1).Select(l => l.Split('\t')))
            {
                if (!string.Equals(values[Array.IndexOf(columns, "AssetName")], asset.AssetName, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                DataRow row = rules.NewRow();
                for (int i = 0; i < columns.Length && i < values.Length; i++)
                {
                    if (rules.Columns.Contains(columns[i]))
                    {
                        Type type = rules.Columns[columns[i]].DataType;
                        row[columns[i]] = values[i] == "" ? DBNull.Value : type == typeof(object) ? values[i] : Convert.ChangeType(values[i], type);
                    }
                }
                row["AssetID"] = asset.AssetIdNumeric;
                rules.Rows.Add(row);
            }
        }
    }
}
