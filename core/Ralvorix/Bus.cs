namespace Ralvorix
{
    /// <summary>What the current request carries, under the name the deployment pages use.</summary>
    public static class Bus
    {
        /// <summary>The signed-in user's id (htblusers.userid); 0 for a visitor who is no user.</summary>
        public static int UserId => LS.User.Current().UserId;
    }
}
