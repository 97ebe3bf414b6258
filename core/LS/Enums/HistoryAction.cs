namespace LS.Enums
{
    /// <summary>What a history row (tbl...Hist.Action) records: the item was found on the asset, or was gone.</summary>
    public enum HistoryAction
    {
        Added = 1,
        Removed = 2,
    }

    public static class ActionMethods
    {
        /// <summary>The image (under ~/images/) that hist.aspx shows before a history row of this action.</summary>
        public static string GetIcon(HistoryAction action)
        {
            switch (action)
            {
                case HistoryAction.Added: return "plus.png";
                case HistoryAction.Removed: return "minus.png";
                default: return "space.gif";
            }
        }
    }
}
