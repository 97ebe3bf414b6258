/*
 * On first load, fills the stored-credential list with the target's own credential first, then
 * every repository credential, and selects new-credential mode when the target has no positive
 * credential id.
 */
using AwsClouds = Ralvorix.Enums.AwsClouds;

public partial class Scanning_ScanningMethods_ScanningServerActions : SettingsPage
{
    protected override void PageLoad()
    {
        if (!IsPostBack)
        {
            BindAwsCredentials();

            // An id of zero or less means no stored credential is set.
            if (scanTargetAws.AwsCredentialId <= 0)
            {
                editExistingAwsCredential.Checked = false;
                editNewAwsCredential.Checked = true;
            }

            BindAwsClouds();
        }
    }

    private void BindAwsCredentials()
    {
        // This entry is added even when its id is zero or less.
        ddlStoredAwsCredentials.Items.Add(new CustomListItem(scanTargetAws.AwsCredentialsName, scanTargetAws.AwsCredentialId.ToString(), false, scanTargetAws.UseDiscovery));

        foreach (AwsCredentials awsCredential in AwsCredentialRepository.GetAll(IsFreeTool))
        {
            ddlStoredAwsCredentials.Items.Add(new CustomListItem(awsCredential.Name, awsCredential.Id.ToString(), false));
        }
    }
}
