/*
 * Check that an on-premises user's General tab lists that user's asset relations and the Chrome OS
 * devices the user recently used, and leaves out a device used only by another address. The test
 * inserts an AD user, a relation type, and assets tied to that user and to others. It then reads
 * the page as admin and deletes the assets again in a finally block.
 */
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The user tabs' in-process subpages: relations and last Chrome OS devices.</summary>
    [Collection("site")]
    public class UserSubPagesTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public UserSubPagesTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void OnPremisesUserTabShowsTheUsersAssetRelationsAndLastChromeOsDevices()
        {
            // This email is what matches the user to the Chrome OS device below, through
            // tblChromeOsRecentUsers.
            site.Sql("INSERT INTO tblADusers (Username, Userdomain, Displayname, Email) VALUES ('reluser', 'CORP', 'Relation User', 'reluser@corp.test')");
            site.Sql("INSERT INTO tsysAssetRelationTypes (Name, ReverseName, AppliesTo) VALUES ('Owned by', 'Owns', 2)");
            object type = site.Sql("SELECT MAX(RelationTypeID) FROM tsysAssetRelationTypes");
            try
            {
                site.Sql("INSERT INTO tblAssets (AssetName, Assettype) VALUES ('REL-LAPTOP-9', 1)");
                site.Sql("INSERT INTO tblAssetUserRelations (AssetID, Username, Userdomain, Type) SELECT MAX(AssetID), 'reluser', 'CORP', " + type + " FROM tblAssets");
                // A second relation on the same laptop belongs to another user.
                site.Sql("INSERT INTO tblAssetUserRelations (AssetID, Username, Userdomain, Type) SELECT MAX(AssetID), 'someoneelse', 'CORP', " + type + " FROM tblAssets");
                site.Sql("INSERT INTO tblAssets (AssetName, Assettype) VALUES ('CHROMEBOOK-42', 1)");
                site.Sql("INSERT INTO tblChromeOs (AssetID, Model, OsVersion, LastSync) SELECT MAX(AssetID), 'Pixelbook Go', '120.0', '2026-12-01 09:00:00' FROM tblAssets");
                site.Sql("INSERT INTO tblChromeOsRecentUsers (AssetID, Email, Type) SELECT MAX(AssetID), 'reluser@corp.test', 'managed' FROM tblAssets");
                // This second device was used only by another address and must stay off the page.
                site.Sql("INSERT INTO tblAssets (AssetName, Assettype) VALUES ('CHROMEBOOK-OTHER', 1)");
                site.Sql("INSERT INTO tblChromeOs (AssetID, Model) SELECT MAX(AssetID), 'Other model' FROM tblAssets");
                site.Sql("INSERT INTO tblChromeOsRecentUsers (AssetID, Email, Type) SELECT MAX(AssetID), 'other@corp.test', 'managed' FROM tblAssets");

                string page = site.Get(Admin, "User/Tabs/OnPremisesAd/General.aspx?username=reluser&userdomain=CORP");
                // [\s\S]* lets each match cross line breaks, and the pattern's order checks that
                // the relation type and the asset name come after the table's id.
                Assert.Matches("id=\"userRelationsTable\"[\\s\\S]*Owned by[\\s\\S]*REL-LAPTOP-9", page);
                Assert.Matches("id=\"lastChromeOs\"[\\s\\S]*CHROMEBOOK-42[\\s\\S]*Pixelbook Go", page);
                Assert.DoesNotContain("CHROMEBOOK-OTHER", page);
            }
            finally
            {
                // The asset limit test counts every asset.
                site.Sql("DELETE FROM tblAssets WHERE AssetName IN ('REL-LAPTOP-9', 'CHROMEBOOK-42', 'CHROMEBOOK-OTHER')");
            }
        }
    }
}
