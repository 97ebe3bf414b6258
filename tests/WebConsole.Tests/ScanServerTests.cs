using System;
using System.Net;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The scan server that the schema seeds, and the server options' actions (parts 033, 099).</summary>
    [Collection("site")]
    public class ScanServerTests
    {
        private const string Admin = @"CONSOLE\admin";
        private readonly SiteFixture site;

        public ScanServerTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void FreshDatabaseHoldsThisMachinesScanServerSoTheEmailAlertsPageAnswers()
        {
            Assert.Equal(Environment.MachineName, site.Sql("SELECT servername FROM tsysasservers ORDER BY rowid LIMIT 1"));
            string page = site.Get(Admin, "configuration/Emailalerts/default.aspx?server=" + Uri.EscapeDataString(Environment.MachineName));
            Assert.Contains("Please configure the E-mail server for this scanserver first.", page);
        }
    }
}
