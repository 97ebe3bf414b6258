namespace LS.Models.Powershell
{
    /// <summary>A tab of Extradata.aspx: the category that PowerShell definitions belong to.</summary>
    public class PowershellCategory
    {
        public int CategoryId { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
    }
}
