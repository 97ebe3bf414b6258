namespace LS.Models.InfoBlocks
{
    public partial class StaticInfoBlock
    {
        /// <summary>The help blocks of the website access page (~/configuration/WebUsers/Default.aspx): authentication
        /// under IIS or IIS Express, multi-factor authentication, the built-in admin, configuring the web server, HTTPS
        /// under IIS Express, resetting web roles, restricting website access, the login page images and the login popup.</summary>
        public static readonly StaticInfoBlock IntegratedAuthenticationIis = new StaticInfoBlock(31);
        public static readonly StaticInfoBlock IntegratedAuthenticationIisExpress = new StaticInfoBlock(32);
        public static readonly StaticInfoBlock MultiFactorAuthentication = new StaticInfoBlock(33);
        public static readonly StaticInfoBlock AllowBuiltInAdmin = new StaticInfoBlock(34);
        public static readonly StaticInfoBlock ConfigureIis = new StaticInfoBlock(35);
        public static readonly StaticInfoBlock ConfigureIisExpress = new StaticInfoBlock(36);
        public static readonly StaticInfoBlock MoreSecureIisExpress = new StaticInfoBlock(37);
        public static readonly StaticInfoBlock ResetWebUserRoles = new StaticInfoBlock(38);
        public static readonly StaticInfoBlock RestrictWebsiteAccess = new StaticInfoBlock(39);
        public static readonly StaticInfoBlock CustomImages = new StaticInfoBlock(40);
        public static readonly StaticInfoBlock LoginPopupMessage = new StaticInfoBlock(41);
    }
}
