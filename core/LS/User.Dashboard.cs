using System;

namespace LS
{
    public partial class User
    {
        /// <summary>The user's dashboard page (tsyswebpages), to which the user's own tabs belong; 0 while the user has
        /// none. Read on each call, so that a page made meanwhile counts.</summary>
        public int PageId
        {
            get
            {
                return Convert.ToInt32(DB.ExecuteScalar("SELECT pageid FROM tsyswebpages WHERE userid = @userId",
                    DB.NewDBParameter("@userId", UserId)) ?? 0);
            }
        }
    }
}
