using System;
using System.Linq;
using System.Web.Profile;

namespace LS
{
    /// <summary>The user's tabs, kept in the profile group "TABS" (web.config system.web/profile): its property Names
    /// holds the tab names, separated by commas. The runtime makes the group's object itself (a class of its own,
    /// derived from ProfileGroupBase), so Tabs works on that object rather than deriving from ProfileGroupBase.</summary>
    public class Tabs
    {
        private readonly ProfileGroupBase group;

        private Tabs(ProfileGroupBase group)
        {
            this.group = group;
        }

        /// <summary>The cast that RemoveTab.aspx makes of Profile.GetProfileGroup("TABS").</summary>
        public static explicit operator Tabs(ProfileGroupBase group)
        {
            return new Tabs(group);
        }

        /// <summary>Takes the tab off the user's list; the profile module saves the profile at the end of the request.</summary>
        public void RemoveTab(string name)
        {
            string[] names = Convert.ToString(group["Names"]).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            group["Names"] = string.Join(",", names.Where(n => n != name));
        }
    }
}
