/*
 * Fills the found-updates page's list and the auto-update configuration from AutoUpdateRepository,
 * overwriting whatever the caller passed through both ref parameters.
 */
using System.Collections.Generic;
using LS.DAL;
using LS.Models.AutoUpdate;

namespace LS.WS.AutoUpdate
{
    /// <summary>Data of the list of updates found (~/configuration/AutoUpdate/AutoUpdatesFound.aspx).</summary>
    public static class AutoUpdatesFoundPage
    {
        public static void Load(ref List<AutoUpdateVersion> updates, ref AutoUpdateConfig config)
        {
            updates = AutoUpdateRepository.GetFoundUpdates();
            config = AutoUpdateRepository.GetConfig();
        }
    }
}
