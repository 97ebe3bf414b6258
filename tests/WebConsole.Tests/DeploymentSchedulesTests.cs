/*
 * Seeds one deployment schedule and one server with direct SQL and checks that the schedules page,
 * fetched as the admin, renders both.
 */
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The deployment schedules page (part 069) with the lists it runs from ScheduleActions.aspx.</summary>
    [Collection("site")]
    public class DeploymentSchedulesTests
    {
        private readonly SiteFixture site;

        public DeploymentSchedulesTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void SchedulesPageListsTheSchedulesAndTheServersDeploymentSettings()
        {
            site.Sql("INSERT INTO tsysdeployschedules (Name, StartDate, Repeat) VALUES ('Weekend patching', '2026-12-19 02:00:00', 'Weekly')");
            site.Sql("INSERT INTO tsysasservers (servername, MaxDeploymentThreads) VALUES ('DEPLOYSRV4', 17)");
            string page = site.Get(@"CONSOLE\admin", "deployment/DeploymentSchedules.aspx");
            // [\s\S]* spans line breaks, so each pattern fixes only the order: the container, then
            // its table, then the values. The server's row must show the name and the thread limit
            // 17 in adjacent cells.
            Assert.Matches("id=\"scheduleContent\"[^>]*><table id=\"schedules\"[\\s\\S]*Weekend patching[\\s\\S]*Weekly", page);
            Assert.Matches("id=\"configContent\"[^>]*><table id=\"configservers\"[\\s\\S]*<td>DEPLOYSRV4</td><td>17</td>", page);
        }
    }
}
