using LS.DAL;

namespace LS.Controllers.Sccm
{
    /// <summary>An asset source's data; here only AssetController's constructor takes it, and nothing calls a member of it.</summary>
    public class SccmController
    {
        public SccmController(SccmRepository repository)
        {
        }
    }
}
