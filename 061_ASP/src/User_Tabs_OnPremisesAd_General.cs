/*
 * Gathers what a user's general tab shows: the directory user or else a local user, the computers
 * the user last logged on to, whether a custom picture exists, and the cached license. Page_Load
 * runs its lookups in a fixed order: the directory user first, then the logons, then a local-user
 * fallback, then the picture check, which needs a domain and name that the directory user may
 * supply. Unlike the other tabs it has no early return, so it always leaves AdUser or LocalUser
 * set. It also builds an asset controller from many repositories and exposes it as a public field.
 */
using System;
using System.Data;
using System.IO;
using LS;
using LS.Controllers;
using LS.DAL;
using LS.Models.ActiveDirectory;
using LS.Controllers.Azure;
using LS.Controllers.Intune;
using LS.Controllers.Aws;
using LS.Controllers.WindowsCluster;
using LS.Controllers.HyperV;
using LS.Controllers.Sccm;
using LS.Controllers.VMwareWorkspaceOneUem;
using LS.DAL.Aws;
using LS.DAL.Windows;
using DataTable = System.Data.DataTable;
using LS.Controllers.ChromeOs;
using LS.Models;
using LS.DAL.HyperV;
using ActiveDirectoryRepository = LS.DAL.ActiveDirectoryRepository;
using CertificateController = LS.Controllers.CertificateController;
using OtController = LS.Controllers.OtController;
using LS.Enums;

public class User_Tabs_OnPremisesAd_General : NoViewStatePage, System.Web.SessionState.IRequiresSessionState {
    #region Fields

    public AdUser AdUser;
    public LocalUser LocalUser;
    public AssetController AssetController;
    public bool HasCustomImage;
    public DataTable LogonComputers = new DataTable();
    public bool Editing;
    public string Userdomain;
    public string Username;
    public string Email;
    public string Upn;

    private ActiveDirectoryRepository _activeDirectoryRepository;
    private ActiveDirectoryController _activeDirectoryController;

    #endregion

    public License License;


    #region Methods

    protected new System.Web.Profile.DefaultProfile Profile => (System.Web.Profile.DefaultProfile)Context.Profile;

    protected new ASP.global_asax ApplicationInstance => (ASP.global_asax)Context.ApplicationInstance;

    protected void Page_Load(object sender, EventArgs e) {
        _activeDirectoryRepository = new ActiveDirectoryRepository();
        _activeDirectoryController = new ActiveDirectoryController(_activeDirectoryRepository);
        AssetController = new AssetController(
            new AssetRepository(),
            new VmwareRepository(),
            new LsAgentRepository(),
            new AssetMacAddressRepository(),
            new OidRepository(),
            new AzureController(new AzureRepository()),
            new IntuneController(new IntuneRepository()),
            new AwsController(new AwsRepository()),
            new AssetRelationController(new AssetRelationRepository()),
            new ChromeOsController(new ChromeOsRepository()),
            new WindowsClusterNodeController(new WindowsClusterNodeRepository()),
            new WindowsClusterLogController(new WindowsClusterLogRepository()),
            new WindowsClusterController(new WindowsClusterRepository()),
            new HyperVGuestController(new HyperVGuestRepository(), new WindowsClusterLogRepository(), new HyperVLogRepository()),
            new HyperVLogController(new HyperVLogRepository()),
            new VMwareWorkspaceOneUemController(),
            new SccmController(new SccmRepository()),
            new AzureAdController(new AzureAdRepository()),
            new CertificateController(new CertificateRepository()),
            new OtController(new OtRepository()),
            new MacOsRepository(),
            new LinuxSystemRepository()
            );
        int.TryParse(Request["azureAdUserId"], out int azureAdUserId);
        
        Username = Request["username"];
        Userdomain = Request["userdomain"];
        Email = Request["email"];
        Upn = Request["upn"];

        // Only the exact value "1" turns editing on; values such as "true" or "01" leave it false.
        Editing = Request["edit"] == "1";

        AdUser = _activeDirectoryController.GetAdUser(Userdomain, Username, Email, Upn);
        // Last logons are looked up by domain and name only, so a request that gives only an
        // e-mail or a UPN passes null or empty here; the lookup is repeated once a directory
        // user supplies them.
        LogonComputers = _activeDirectoryRepository.GetLastComputerLogons(Userdomain, Username);
        // The fallback order is a local user with the same domain and name first, and if there is
        // none, a bare AdUser holding only the request's name and domain. This way the markup
        // always has one of the two objects.
        if (AdUser == null) {
            LocalUser = new LocalUserController(new LocalUserRepository()).GetLocalUser(Userdomain, Username);
            if (LocalUser != null) {
                // The local user reuses the logon table already fetched with the request's domain
                // and name.
                LocalUser.LastComputerLogons = LogonComputers;
            }
            else {
                AdUser = new AdUser {
                    Username = Username,
                    Userdomain = Userdomain
                };
            }

        }
        else {
            // If the user was found by e-mail or UPN, domain and name are filled in from the
            // directory, so the logon and picture lookups can still work.
            Username = string.IsNullOrWhiteSpace(Username) ? AdUser.Username : Username;
            // Values given in the request win; only a null, empty or blank value is replaced from
            // the directory user.
            Userdomain = string.IsNullOrWhiteSpace(Userdomain) ? AdUser.Userdomain : Userdomain;
            LogonComputers = _activeDirectoryRepository.GetLastComputerLogons(Userdomain, Username);
        }

        if (!string.IsNullOrEmpty(Userdomain) && !string.IsNullOrEmpty(Username)) {
            // The trailing separator keeps the prefix test below from matching a sibling folder,
            // such as one named userpictures2.
            var pictureFolder = Path.GetFullPath(Server.MapPath("~/userpictures")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fileLocation = Path.GetFullPath(Server.MapPath("~/" + General.PathCombine("userpictures", new[] { Userdomain, Username })));
            // Only a file path that resolves inside the picture folder is checked or deleted. A
            // domain or name whose segments lead elsewhere, for example with "..", skips this
            // block, and HasCustomImage stays false.
            if (fileLocation.StartsWith(pictureFolder, StringComparison.OrdinalIgnoreCase)) {
                HasCustomImage = File.Exists(fileLocation + ".jpg");
                // If there is still a temp file on the system we need to delete it, it has to be no longer needed here.
                if (File.Exists(fileLocation + "(temp).jpg")) {
                    File.Delete(fileLocation + "(temp).jpg");
                }
            }
        }

        // This is null when nothing is cached under that key; a cached object of another type
        // would throw on the cast.
        License = (License)CacheController.GetFromCache(LS.Enums.CacheItem.Activation);
    }

    #endregion
}
