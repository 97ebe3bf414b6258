namespace LS
{
    public partial class User
    {
        /// <summary>The user's id (htblusers.userid), as the chart widget's tables (box_chart, setting) name it.</summary>
        public int LoginId
        {
            get { return UserId; }
        }
    }
}
