using LS.DAL.Windows;

namespace LS.Controllers.WindowsCluster
{
    /// <summary>An asset source's data; here only AssetController's constructor takes it, and nothing calls a member of it.</summary>
    public class WindowsClusterLogController
    {
        public WindowsClusterLogController(WindowsClusterLogRepository repository)
        {
        }
    }
}
