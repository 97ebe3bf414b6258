using System.Collections.Generic;

namespace LS.Models
{
    /// <summary>A user role of the console (tsysroles): its id, name and the Windows groups whose members get it.</summary>
    public class WebRole
    {
        public int RoleID;
        public string Name;
        public List<string> Members = new List<string>();
    }

    /// <summary>The role of an agent within a team (htblagentteam.webroleid); the change-teams form ticks
    /// "Is a teamleader" where webroleid is 2.</summary>
    public enum Webrole
    {
        Agent = 1,
        Teamleader = 2
    }
}
