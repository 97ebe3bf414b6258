/*
 * Code-behind for the knowledge base import page, built on the no-view-state base page; its load
 * handler does no work of its own on any request.
 */
#region Using Directives
using System;
using System.Xml.Serialization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using LS;
using LS.Enums;
#endregion


public partial class Knowledgebase_ImportKnowledgebase : LS.NoViewStatePage
{



    protected void Page_Load(object sender, EventArgs e)
    {

    }




}
