/*
 * Page class for an AWS EC2 instance asset section, built on DBAccess; its load handler does no
 * work.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS.Models.AWS;
using LS;


namespace Assets.AssetSections
{
    public partial class Assets_AssetSections_AwsEc2Instance : DBAccess
    {


        protected void Page_Load(object sender, EventArgs e)
        {

        }

    }
}
