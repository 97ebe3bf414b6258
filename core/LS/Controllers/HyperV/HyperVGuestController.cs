using LS.DAL.HyperV;
using LS.DAL.Windows;

namespace LS.Controllers.HyperV
{
    /// <summary>An asset source's data; here only AssetController's constructor takes it, and nothing calls a member of it.</summary>
    public class HyperVGuestController
    {
        public HyperVGuestController(HyperVGuestRepository guestRepository, WindowsClusterLogRepository clusterLogRepository, HyperVLogRepository logRepository)
        {
        }
    }
}
