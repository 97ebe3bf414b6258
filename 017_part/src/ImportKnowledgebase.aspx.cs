/*
 * Page_Load is empty, so this page loads no data itself.
 */
using System;
using System.Web;

using LS;
using LS.Controllers.Helpdesk;
using LS.Models.Helpdesk;

public partial class Knowledgebase_ImportKnowledgebase : NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
}
