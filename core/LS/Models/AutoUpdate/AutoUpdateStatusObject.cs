namespace LS.Models.AutoUpdate
{
    /// <summary>A status that the history's filter offers: its id, the name shown and its colour.</summary>
    public class AutoUpdateStatusObject
    {
        public string Id;
        public string Name;
        public string Color;
    }
}
