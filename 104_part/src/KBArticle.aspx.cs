using LS.Models.Helpdesk;
using LS.Enums;

public partial class Knowledgebase_KBArticle : System.Web.UI.Page
{   
    
}
