using System.Web.UI.WebControls;

public partial class Knowledgebase_ImportKnowledgebase : LS.NoViewStatePage {
}
