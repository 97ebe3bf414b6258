/*
 * Stores a mail account with one alias through SQL, opens its edit dialog as the admin and checks
 * the returned HTML.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace WebConsole.Tests
{
    /// <summary>The edit-mailbox dialog (part 058), whose form body is the first commit's markup run in-process.</summary>
    [Collection("site")]
    public class EditMailboxMarkupTests
    {
        private readonly SiteFixture site;

        public EditMailboxMarkupTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public void EditMailboxDialogIsOneFormHoldingTheMarkupsFieldsAndAliases()
        {
            site.Sql("INSERT INTO htblemailaccounts (displayname, address, SMTPserver, SMTPport) VALUES ('Markup box', 'markup@console.test', 'smtp.markup.test', 587)");
            object id = site.Sql("SELECT MAX(accountid) FROM htblemailaccounts");
            site.Sql("INSERT INTO htblemailaccountaliases (accountid, displayname, email) VALUES (" + id + ", 'Alias one', 'alias1@console.test')");
            string popup = site.Get(@"CONSOLE\admin", "configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=editemailaccount&id=" + id);
            // There must be exactly one form and one view state field, so the dialog's markup must
            // not bring a form of its own inside the page's form.
            Assert.Single(Regex.Matches(popup, "<form\\b"));
            Assert.Single(Regex.Matches(popup, "name=\"__VIEWSTATE\""));
            // The pattern requires the stored address in the address2 input and the SMTP server
            // after it, all before the closing form tag.
            Assert.Matches("id=\"Form2\"[\\s\\S]*id=\"address2\"[^>]*value=\"markup@console.test\"[\\s\\S]*smtp.markup.test[\\s\\S]*</form>", popup);
            Assert.Contains("alias1@console.test", popup);
        }
    }
}
