using LS.DAL.HyperV;

namespace LS.Controllers.HyperV
{
    /// <summary>An asset source's data; here only AssetController's constructor takes it, and nothing calls a member of it.</summary>
    public class HyperVLogController
    {
        public HyperVLogController(HyperVLogRepository repository)
        {
        }
    }
}
