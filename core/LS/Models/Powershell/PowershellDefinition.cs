using System.Collections.Generic;

namespace LS.Models.Powershell
{
    /// <summary>A PowerShell script whose output the scanning service stores per asset (tblPowershellDefinitions), in a
    /// category (tsysPowershellCategories), with one asset's results.</summary>
    public class PowershellDefinition
    {
        public int PowershellDefinitionId { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
        public int CategoryId { get; set; }
        public string CategoryName { get; set; }
        public string CategoryIcon { get; set; }
        public List<PowershellResult> PowershellResults { get; set; } = new List<PowershellResult>();

        /// <summary>The definition's own icon (under ~/images/), else its category's.</summary>
        public string GetIcon
        {
            get { return string.IsNullOrEmpty(Icon) ? CategoryIcon : Icon; }
        }
    }
}
