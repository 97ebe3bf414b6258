/*
 * Page_Load is empty, so this page adds no behaviour beyond its base page class.
 */
using LS;
using LS.Controllers;
using LS.Enums;
using LS.Scanning;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class Knowledgebase_ImportKnowledgebase : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
