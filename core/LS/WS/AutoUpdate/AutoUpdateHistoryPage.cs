using System.Collections.Generic;
using LS.DAL;
using LS.Models.ViewModels.AutoUpdate;

namespace LS.WS.AutoUpdate
{
    /// <summary>Data of the auto-update history (~/configuration/AutoUpdate/AutoUpdateHistory.aspx).</summary>
    public static class AutoUpdateHistoryPage
    {
        /// <summary>The update steps newest first, without those whose status is in hiddenStatuses.</summary>
        public static AutoUpdateHistoryViewModel Load(List<string> hiddenStatuses)
        {
            return new AutoUpdateHistoryViewModel { Entries = AutoUpdateRepository.GetHistory(hiddenStatuses) };
        }
    }
}
