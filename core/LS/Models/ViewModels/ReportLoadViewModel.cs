using System.Data;

namespace LS.Models.ViewModels
{
    /// <summary>What a report page shows: the report's title and its rows, or why there are none.</summary>
    public class ReportLoadViewModel
    {
        public string Title = "";
        public DataTable Data = new DataTable();
        public string Error = "";
    }
}
