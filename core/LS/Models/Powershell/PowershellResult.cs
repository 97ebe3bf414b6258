namespace LS.Models.Powershell
{
    /// <summary>One value of a definition's output for an asset (tblPowershellResults): Name is the property, RowIndex its
    /// place in the output object (1 for the first property), so RowIndex 1 starts each next object.</summary>
    public class PowershellResult
    {
        public int RowIndex { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
