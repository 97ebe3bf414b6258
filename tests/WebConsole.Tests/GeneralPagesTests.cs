/*
 * Requests site-wide pages as the admin and as CONSOLE\nobody, a login with no user behind it, and
 * checks status codes, headers and page text. Where headers matter, the tests use the HttpClient
 * from site.As, and elsewhere they use site.Get, which returns the body as a string. One test
 * builds a PNG in memory and stores it as a directory user's picture to check scaling.
 */
using System.Linq;
using System.Net;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The site-wide pages of parts 087 (with the CredentialCheck and Reportjson bases of 097).</summary>
    [Collection("site")]
    public class GeneralPagesTests
    {
        private const string Admin = @"CONSOLE\admin";
        private const string Nobody = @"CONSOLE\nobody";
        private readonly SiteFixture site;

        public GeneralPagesTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void FeatureErrorShowsTheBannerOfTheFeatureAndTheAssetLimitNotices()
        {
            // Each feature number yields a different notice, and these four requests pin them down
            // by text alone.
            Assert.Contains("VMware vCenter Scanning is disabled", site.Get(Admin, "FeatureError.aspx?feature=13"));
            Assert.Contains("id=\"licenseWarningBar\"", site.Get(Admin, "FeatureError.aspx?feature=10"));
            string reached = site.Get(Admin, "FeatureError.aspx?feature=16");
            Assert.Contains("Error24.png", reached);
            Assert.Contains("100", reached);
            Assert.Contains("cloud-scanning", site.Get(Admin, "FeatureError.aspx?feature=41"));
        }

        [Fact]
        public void FeatureErrorAndCredentialCheckRefuseAVisitorWhoIsNoUser()
        {
            using (var client = site.As(Nobody))
            {
                // Both pages answer 403 to a login without a user, while the admin gets an empty
                // CredentialCheck body.
                Assert.Equal(HttpStatusCode.Forbidden, client.GetAsync("FeatureError.aspx?feature=13").Result.StatusCode);
                Assert.Equal(HttpStatusCode.Forbidden, client.GetAsync("CredentialCheck.aspx").Result.StatusCode);
            }
            Assert.Equal("", site.Get(Admin, "CredentialCheck.aspx"));
        }

        [Fact]
        public void BrowserNotSupportedNamesTheSupportedBrowsers()
        {
            string page = site.Get(Nobody, "BrowserNotSupported.aspx");
            Assert.Contains("The web browser you are using is not supported.", page);
            Assert.Contains("/images/firefox-logo.png", page);
        }

        [Fact]
        public void ReportjsonIsNeverCachedAndTotalreportAnswers()
        {
            using (var client = site.As(Admin))
            {
                var response = client.GetAsync("Reportjson.aspx").Result;
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                Assert.True(response.Headers.CacheControl.NoCache);
                Assert.Contains("no-cache", response.Headers.Pragma.Select(p => p.Name));
            }
            Assert.Equal("", site.Get(Admin, "totalreport.aspx"));
        }
    

        [Fact]
        public void RetiredDataPlatformPageRedirectsAndTheCustomBannerNeedsAUser()
        {
            using (var client = site.As(Admin))
            {
                var response = client.GetAsync("configuration/ITAssetDataPlatform/Default.aspx").Result;
                // For this 302 Found to be seen, the client from site.As must leave redirects
                // unfollowed.
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                Assert.EndsWith("/configuration/LinkWithCloudSite/Default.aspx", response.Headers.Location.ToString());
            }
            Assert.Contains("test", site.Get(Admin, "customdata/banner.aspx"));
            using (var client = site.As(Nobody))
                Assert.Equal(HttpStatusCode.Forbidden, client.GetAsync("customdata/banner.aspx").Result.StatusCode);
        }
    

        [Fact]
        public void ThumbnailScalesTheUsersDirectoryPictureAndIsCachedAWeek()
        {
            byte[] png;
            using (var picture = new System.Drawing.Bitmap(200, 100))
            using (var stream = new System.IO.MemoryStream())
            {
                picture.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                png = stream.ToArray();
            }
            // The picture is stored as a hex literal, with BitConverter's dashes removed.
            site.Sql("INSERT INTO tblADusers (Username, Userdomain, Picture) VALUES ('pictured', 'CORP', X'" + System.BitConverter.ToString(png).Replace("-", "") + "')");
            using (var client = site.As(Admin))
            {
                // The picture is 200 by 100, and asking for size 100 keeps the 2:1 ratio, so the
                // answer must be 100 by 50.
                var response = client.GetAsync("Thumbnail.aspx?user=pictured&domain=CORP&size=100").Result;
                Assert.Equal("image/png", response.Content.Headers.ContentType.MediaType);
                // An Expires more than six days ahead checks the week-long caching.
                Assert.True(response.Content.Headers.Expires > System.DateTimeOffset.Now.AddDays(6));
                using (var image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(response.Content.ReadAsByteArrayAsync().Result)))
                    Assert.Equal(new System.Drawing.Size(100, 50), image.Size);
            }
        }

        [Fact]
        public void EmailCaptureOffersTheKeyFormOnlyToAUserWhoManagesKeys()
        {
            // The page writes the user's key rights into a script variable: 1 for the admin, 0 for
            // a login without a user.
            Assert.Contains("var hasRights = '1'", site.Get(Admin, "EmailCapture.aspx"));
            Assert.Contains("var hasRights = '0'", site.Get(Nobody, "EmailCapture.aspx"));
        }
    

        [Fact]
        public void EditorImagePickerCarriesTheRequestedIdsAndTheCsrfToken()
        {
            string page = site.Get(Admin, "cleditor/CleditorActions.aspx?action=imgupload&in=imgfile1&bn=imgbtn1");
            Assert.Contains("id=\"imgfile1\"", page);
            Assert.Contains("id=\"imgbtn1\"", page);
            // The picker echoes the in and bn parameters as element ids and carries the
            // anti-forgery token field.
            Assert.Contains("__RequestVerificationToken", page);
        }
    }
}
