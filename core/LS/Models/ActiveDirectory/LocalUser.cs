using System.Data;

namespace LS.Models.ActiveDirectory
{
    /// <summary>A local account of a computer (tblLocalUsers; its domain is the computer's name), with the computers
    /// the account last logged on to. A null flag is unknown.</summary>
    public class LocalUser
    {
        public int? AssetId;
        public string Name;
        public string Fullname;
        public bool? Disabled;
        public bool? Lockout;
        public bool? PasswordChangeable;
        public bool? PasswordExpires;
        public bool? PasswordRequired;
        public string Sid;
        public string Status;
        public bool BuildInAdmin;
        public DataTable LastComputerLogons = new DataTable();
    }
}
