using System.Web.UI;

namespace LS
{
    /// <summary>Base page of the console: it keeps no view state between requests.</summary>
    public class NoViewStatePage : System.Web.UI.Page
    {
        protected override void SavePageStateToPersistenceMedium(object state)
        {
        }

        protected override object LoadPageStateFromPersistenceMedium()
        {
            return null;
        }
    }
}
