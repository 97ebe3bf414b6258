/*
 * Page class for AWS security groups that holds a list of instance security groups and a
 * permission flag. Its load handler does no work.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using LS;

public partial class Asset_Aws_SecurityGroups : DBAccess
{
    
    #region Members - END EXAMPLE

    public List<LS.Models.AWS.AwsInstanceSecurityGroup> InstanceSecurityGroups;
    /// <summary>
    /// The right is checked once for each page instance, in the field initializer, so it runs
    /// before Page_Load.
    /// </summary>
    public bool hasAwsSecurityGroupPermissions = LS.Permissions.CheckRight("viewawssecuritygrouppermissions");



    #endregion

    #region Event Handlers - END EXAMPLE


    /// <summary>
    /// Called When The Page Loads
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        
        
    }
    #endregion
}
