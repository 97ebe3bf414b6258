using LS.DAL;
using LS.Models.ViewModels.AutoUpdate;

namespace LS.WS.AutoUpdate
{
    /// <summary>Data of the auto-update settings page (~/configuration/AutoUpdate/Default.aspx).</summary>
    public static class AutoUpdate
    {
        public static AutoUpdateViewModel Load()
        {
            var model = new AutoUpdateViewModel
            {
                Servers = AutoUpdateRepository.GetServers(),
                AutoUpdateConfig = AutoUpdateRepository.GetConfig(),
            };
            model.DisableTriggerAutoUpdateButton = AutoUpdateRepository.DisableTriggerAutoUpdateButton(model.AutoUpdateConfig);
            // What the three warnings test (the database login's server role and permission, the version that
            // auto-update requires) is in no code of the first commit, and InfoBlock.aspx, which would show them,
            // belongs to the larger program: they stay off.
            return model;
        }
    }
}
