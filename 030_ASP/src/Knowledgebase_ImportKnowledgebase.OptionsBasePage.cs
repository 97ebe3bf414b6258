using System.Web.UI.WebControls;
using LsComponent.LsComponent;

public partial class Knowledgebase_ImportKnowledgebase : KnowledgebaseOptionsBasePage {
}
