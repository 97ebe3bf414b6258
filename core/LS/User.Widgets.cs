namespace LS
{
    public partial class User
    {
        /// <summary>A row filter (DataView.RowFilter) that keeps the rows of the table that the user may see. No rights
        /// by row are kept for any table here, so every row is kept.</summary>
        public string SqlRightsFilter(string table)
        {
            return "";
        }
    }
}
