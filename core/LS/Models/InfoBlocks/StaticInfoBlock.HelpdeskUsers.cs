namespace LS.Models.InfoBlocks
{
    public partial class StaticInfoBlock
    {
        /// <summary>The help blocks of the users, roles and teams page (~/configuration/HelpdeskUsers/Default.aspx): team
        /// leader permissions, role membership after login, single sign-on and the user import.</summary>
        public static readonly StaticInfoBlock TeamleaderPermissions = new StaticInfoBlock(100);
        public static readonly StaticInfoBlock RoleMembershipAfterLogin = new StaticInfoBlock(101);
        public static readonly StaticInfoBlock SingleSignOn = new StaticInfoBlock(102);
        public static readonly StaticInfoBlock UserImport = new StaticInfoBlock(103);
    }
}
