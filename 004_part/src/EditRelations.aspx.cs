/*
 * Loads an asset's parent, child and user relations, plus the user relation types, for the page to
 * render. Page_Load checks read permission first, then builds one controller and queries it. When
 * AssetID is absent or not an integer, the three relation lists keep their empty starting values,
 * while the relation types still load.
 */
using System.Collections.Generic;

public class Asset_Relations_EditRelations : LS.NoViewStatePage
{
    public List<LS.Models.Assets.AssetRelationType> AssetRelationTypes;

    protected global::System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }

    protected global::ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    protected void Page_Load(object sender, System.EventArgs e)
    {
        // The permission check comes before any repository is built or queried.
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Read);

        var assetController = new LS.Controllers.AssetRelationController(new LS.DAL.AssetRelationRepository());

        int assetID;
        // A missing or non-numeric AssetID skips all three lookups.
        if (int.TryParse(Request["AssetID"], out assetID))
        {
            AssetRelationsParents = assetController.GetParentRelations(assetID);
            AssetRelationsChildren = assetController.GetChildRelations(assetID);
            UserRelations = assetController.GetAssetUserRelations(assetID, LS.Enums.RelationType.All, true, "");
        }
        // note that RelationType here is a BITMASK ENUM
        AssetRelationTypes = assetController.GetAssetRelationTypes(LS.Enums.RelationType.User);
    }

    /// <summary>
    /// These start empty so the lists are never null when no valid AssetID is given.
    /// </summary>
    public List<LS.Models.Assets.AssetRelation> AssetRelationsChildren = new List<LS.Models.Assets.AssetRelation>();
    public List<LS.Models.Assets.AssetRelation> AssetRelationsParents = new List<LS.Models.Assets.AssetRelation>();
    public List<LS.Models.Assets.AssetUserRelation> UserRelations = new List<LS.Models.Assets.AssetUserRelation>();
}
