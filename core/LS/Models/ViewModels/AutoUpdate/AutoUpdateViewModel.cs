using System.Collections.Generic;
using LS.Models.AutoUpdate;

namespace LS.Models.ViewModels.AutoUpdate
{
    /// <summary>What the auto-update settings page (~/configuration/AutoUpdate/Default.aspx) shows.</summary>
    public class AutoUpdateViewModel
    {
        /// <summary>The scan servers (tsysasservers); the page offers a primary server when there is more than one.</summary>
        public List<string> Servers = new List<string>();
        public AutoUpdateConfig AutoUpdateConfig;
        /// <summary>No install can be started: no update was found, or a check or an install is running.</summary>
        public bool DisableTriggerAutoUpdateButton;
        /// <summary>The warnings that the page runs InfoBlock.aspx for.</summary>
        public bool VersionCheckFail;
        public bool ShowDbCreatorWarning;
        public bool ShowViewServerStateWarning;
    }
}
