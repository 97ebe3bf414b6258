/*
 * Deletes everything tied to one Office 365 tenant. The statements run in a fixed order, children
 * before parents. Each statement is built from two nested subquery strings, so the single
 * @tenantId parameter reaches every table.
 */
using System;
using System.Web.UI;
using LS;
using LS.Enums;
using Newtonsoft.Json;

/// <summary>~/Software/OrganizationOffice365Actions.aspx?action=DeleteOrganization&amp;tenantId=: the Office 365
/// organization page's delete button. It removes the tenant's organization with its domains, groups, licences,
/// mailboxes and users; a user without AllowEditing gets 403 with JSON {ReturnObject: {RedirectUrl}}, which the page
/// follows.</summary>
public class Software_OrganizationOffice365Actions : NoViewStatePage
{
    public Software_OrganizationOffice365Actions()
    {
        AppRelativeVirtualPath = "~/Software/OrganizationOffice365Actions.aspx";
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // Any other action, or none, leaves the response empty, because Render writes nothing.
        if (Request["action"] != "DeleteOrganization") return;
        // The permission check comes before any statement runs, so a refused request deletes
        // nothing.
        if (!LS.User.Current().IsInRole(Permission.AllowEditing))
        {
            Response.StatusCode = 403;
            Response.Write(JsonConvert.SerializeObject(new { ReturnObject = new { RedirectUrl = General.PathPrefix() + "Default.aspx" } }));
            return;
        }
        // This is a subquery, not a value, and every statement re-selects the tenant's ids. The
        // organization row must therefore go last, or the later statements would match nothing.
        const string organization = "(SELECT OrganizationId FROM tblOffice365Organization WHERE TenantId = @tenantId)";
        const string users = "(SELECT UserId FROM tblOffice365User WHERE OrganizationId IN " + organization + ")";
        // Rows keyed by user (plans, user licences, group memberships) go first, while
        // tblOffice365User still names the users. Then come the users, then the other organization
        // tables, and the organization itself last.
        foreach (string sql in new[]
        {
            "DELETE FROM tblOffice365AssignedPlan WHERE UserId IN " + users,
            "DELETE FROM tblOffice365UserLicense WHERE UserId IN " + users,
            "DELETE FROM tblOffice365GroupMember WHERE UserId IN " + users,
            "DELETE FROM tblOffice365User WHERE OrganizationId IN " + organization,
            "DELETE FROM tblOffice365Group WHERE OrganizationId IN " + organization,
            "DELETE FROM tblOffice365License WHERE OrganizationId IN " + organization,
            "DELETE FROM tblOffice365Mailbox WHERE OrganizationId IN " + organization,
            "DELETE FROM tblOffice365Domain WHERE OrganizationId IN " + organization,
            "DELETE FROM tblOffice365Organization WHERE TenantId = @tenantId",
        })
            DB.ExecuteSQL(sql, DB.NewDBParameter("@tenantId", Request["tenantId"] ?? ""));
    }

    /// <summary>
    /// The only output is what OnLoad writes.
    /// </summary>
    protected override void Render(HtmlTextWriter writer)
    {
    }
}
