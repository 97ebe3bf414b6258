using System;

namespace LS.Models.Intune
{
    /// <summary>The result of a remote action on an asset's Intune device (tblIntuneDeviceActionResults): the action's
    /// camel-case name ("remoteLock"), its state, and when it started and was last updated.</summary>
    public class IntuneDeviceActionResult
    {
        public string ActionName { get; set; }
        public string ActionState { get; set; }
        public DateTime? StartDateTime { get; set; }
        public DateTime? LastUpdatedDateTime { get; set; }
    }
}
