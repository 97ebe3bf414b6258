namespace LS.Models
{
    /// <summary>A saved report that a chart may draw (a row of the report table).</summary>
    public class ReportModel
    {
        public string ReportId;
        public string Title;
    }
}
