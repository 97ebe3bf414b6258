using System.Data;

namespace LS
{
    public static class getInfo
    {
        /// <summary>The limits of the cloud edition (column A_Value: the most end users or agents allowed; 0 or less
        /// means no limit). They come with the licence, and without a key there are none: an empty table.</summary>
        public static DataTable getEdition()
        {
            var info = new DataTable();
            info.Columns.Add("A_Value", typeof(int));
            return info;
        }
    }
}
