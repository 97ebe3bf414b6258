using System;
using System.Collections.Generic;
using System.Data;

namespace LS.Models.ActiveDirectory
{
    /// <summary>A directory user as scanned (tblADusers), with the user's groups and the computers the user last logged
    /// on to (AssetID, AssetUnique, OS, SP, Domain, lastlogon, Description). Picture is the directory picture (Base64),
    /// null when there is none.</summary>
    public class AdUser
    {
        public int AdUserId;
        public string Username;
        public string Userdomain;
        public string FirstName;
        public string Initials;
        public string LastName;
        public string Name;
        public string DisplayName;
        public string Upn;
        public string Email;
        public List<string> WebPages = new List<string>();
        public string Description;
        public string Ou;
        public string ObjectSid;
        public string ProfilePath;
        public string LogonScript;
        public string HomeDirectory;
        public DateTime? WhenCreated;
        public DateTime? WhenChanged;
        public DateTime? LastChanged;
        public string Picture;
        public List<AdGroup> AdGroups = new List<AdGroup>();
        public DataTable LastComputerLogons = new DataTable();
    }
}
