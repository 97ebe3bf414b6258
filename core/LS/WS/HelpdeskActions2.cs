namespace LS.WS
{
    public static partial class HelpdeskActions2
    {
        /// <summary>The ticket-list tabs of the session that a closing tab goes back to: [0] the filter tab shown before
        /// the last one, [1] the last filter tab shown (0 while there is none). The helpdesk frame keeps them
        /// (SessionObjects["prevtabs"]).</summary>
        public static int[] GetPrevTabs()
        {
            object tabs;
            return User.Current().SessionObjects.TryGetValue("prevtabs", out tabs) ? (int[])((int[])tabs).Clone() : new int[2];
        }
    }
}
