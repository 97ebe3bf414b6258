/*
 * Checks edit permission, then fills public lists with the parent, child and user relations of the
 * asset named by the AssetID request value, plus every relation type, for the page to read.
 */
using System;
using System.Collections.Generic;
using LS;
using LS.DAL;
using LS.Enums;
using LS.Controllers;
using LS.Models.Assets;

public partial class Asset_Relations_EditRelations : NoViewStatePage
{
    #region Properties
    public List<AssetRelationType> AssetRelationTypes;
    /// <summary>
    /// Starts empty so the lists still hold something when AssetID is missing or not an integer.
    /// </summary>
    public List<AssetRelation> AssetRelationsChildren = new List<AssetRelation>();
    public List<AssetRelation> AssetRelationsParents = new List<AssetRelation>();
    public List<AssetUserRelation> UserRelations = new List<AssetUserRelation>();
    #endregion

    protected void Page_Load(object sender, EventArgs e)

    {
        // Runs before any data is read.
        User.Current().CheckRoleRedirect(Permission.Edit);

        var assetRelationsController = new AssetRelationController(new AssetRelationRepository());

        int assetId;
        if (int.TryParse(Request["AssetID"], out assetId))
        {
            AssetRelationsParents = assetRelationsController.GetParentRelations(assetId);
            AssetRelationsChildren = assetRelationsController.GetChildRelations(assetId);
            UserRelations = assetRelationsController.GetAssetUserRelations(assetId, RelationType.Undefined, true, "");
        }
        // Loaded whether or not AssetID parsed.
        AssetRelationTypes = assetRelationsController.GetAssetRelationTypes(RelationType.All);
    }
}
