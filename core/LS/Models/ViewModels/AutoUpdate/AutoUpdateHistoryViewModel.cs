using System.Collections.Generic;
using LS.Models.AutoUpdate;

namespace LS.Models.ViewModels.AutoUpdate
{
    /// <summary>What the auto-update history (~/configuration/AutoUpdate/AutoUpdateHistory.aspx) shows: the update steps,
    /// newest first.</summary>
    public class AutoUpdateHistoryViewModel
    {
        public List<AutoUpdateHistoryEntry> Entries = new List<AutoUpdateHistoryEntry>();
    }
}
