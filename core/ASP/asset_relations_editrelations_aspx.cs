/*
 * Renders the asset relations page as plain HTML from the lists its base class has loaded: a table
 * with one row per parent, child and user relation, then a select of the offered relation types.
 * Render builds an id-to-name map of all relation types once, Row writes each row from that map,
 * and AssetLink looks up each linked asset's name with its own query.
 */
namespace ASP
{
    using System.Linq;
    using System.Web;
    using System.Web.UI;

    /// <summary>~/Asset/Relations/EditRelations.aspx, the page that 018's object factory creates. The first commit has
    /// no markup for it, so this writes the plainest view of what the code-behind loads: the asset's parent, child and
    /// user relations with their type, and the relation types it offers (typeSelect).</summary>
    public class asset_relations_editrelations_aspx : global::Asset_Relations_EditRelations, System.Web.SessionState.IRequiresSessionState, IHttpHandler
    {
        public asset_relations_editrelations_aspx()
        {
            AppRelativeVirtualPath = "~/Asset/Relations/EditRelations.aspx";
        }

        public override int GetTypeHashCode()
        {
            return 5381;
        }

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Types of every relation kind are loaded so that a row of any kind can find its name;
            // ToDictionary throws if two types share an id.
            var types = new LS.Controllers.AssetRelationController(new LS.DAL.AssetRelationRepository()).GetAssetRelationTypes(LS.Enums.RelationType.All)
                .ToDictionary(t => t.RelationTypeId, t => t.Name);
            writer.Write("<table id=\"relations\"><tr><th>Relation</th><th>Asset / User</th><th>Type</th></tr>");
            // A parent relation with ParentAssetId 7 and Type 3 gives the row Parent, a link to
            // asset.aspx?AssetID=7, and the name of type 3.
            foreach (var relation in AssetRelationsParents) Row(writer, "Parent", AssetLink(relation.ParentAssetId), types, relation.Type);
            foreach (var relation in AssetRelationsChildren) Row(writer, "Child", AssetLink(relation.ChildAssetId), types, relation.Type);
            foreach (var relation in UserRelations)
                Row(writer, "User", "<a href=\"" + LS.General.PathPrefix() + "user.aspx?username=" + HttpUtility.UrlEncode(relation.Username) + "&amp;userdomain=" +
                    HttpUtility.UrlEncode(relation.Userdomain) + "\">" + HttpUtility.HtmlEncode(relation.Userdomain + "\\" + relation.Username) + "</a>", types, relation.Type);
            // The options come from AssetRelationTypes, not from the map built above, so the
            // select and the table's type names have different sources.
            writer.Write("</table><select id=\"typeSelect\" name=\"typeSelect\">");
            foreach (var type in AssetRelationTypes)
                writer.Write("<option value=\"" + type.RelationTypeId + "\">" + HttpUtility.HtmlEncode(type.Name) + "</option>");
            writer.Write("</select>");
        }

        static void Row(HtmlTextWriter writer, string relation, string target, System.Collections.Generic.Dictionary<int, string> types, int type)
        {
            string name;
            // relation and target are written unencoded, so callers pass plain text or markup they
            // have already encoded; a type missing from the map, say 42, shows as 42.
            writer.Write("<tr><td>" + relation + "</td><td>" + target + "</td><td>" + HttpUtility.HtmlEncode(types.TryGetValue(type, out name) ? name : type.ToString()) + "</td></tr>");
        }

        static string AssetLink(int asset)
        {
            // Each linked asset costs one query; a null or DBNull result becomes an empty string,
            // which leaves the link without text.
            object name = LS.DB.ExecuteScalar("SELECT AssetName FROM tblAssets WHERE AssetID = @asset", LS.DB.NewDBParameter("@asset", asset));
            return "<a href=\"" + LS.General.PathPrefix() + "asset.aspx?AssetID=" + asset + "\">" + HttpUtility.HtmlEncode(System.Convert.ToString(name)) + "</a>";
        }
    }
}
