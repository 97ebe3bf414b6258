using System.Collections.Generic;
using LS.Controllers.Helpdesk;
using LS.Models.Helpdesk;

/// <summary>~/Knowledgebase/KBArticle.aspx (part 104): the markup prints the article that kbData holds,
/// the one whose id the query string names (kbid), with its translations.</summary>
public partial class Knowledgebase_KBArticle
{
    protected Dictionary<int, KBArticle> kbData = new Dictionary<int, KBArticle>();

    protected void Page_Load(object sender, System.EventArgs e)
    {
        int kbid = int.Parse(Request["kbid"]);
        kbData[kbid] = KBArticleController.GetCachedArticle(kbid);
    }
}
