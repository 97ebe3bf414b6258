/*
 * Loads the relations of the asset named by the AssetID request value into public lists: its
 * parents, its children and its user relations. It also loads the asset-to-asset relation types,
 * after checking that the current user has edit permission.
 */
using System;
using System.Collections.Generic;
using LS;
using LS.Controllers;
using LS.Models;
using LS.Models.Assets;
using LS.Enums;
using LS.DAL;

public partial class Asset_Relations_EditRelations : NoViewStatePage
{
    /// <summary>
    /// These start as empty lists, so they stay non-null when AssetID is missing or is not an
    /// integer.
    /// </summary>
    public List<AssetRelation> AssetRelationsChildren = new List<AssetRelation>();
    public List<AssetRelation> AssetRelationsParents = new List<AssetRelation>();
    public List<AssetUserRelation> UserRelations = new List<AssetUserRelation>();
    /// <summary>
    /// This is null until Page_Load fills it, which happens even when AssetID fails to parse.
    /// </summary>
    public List<AssetRelationType> AssetRelationTypes;

    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Permission.Edit);

        AssetRelationController assetController = new AssetRelationController(new AssetRelationRepository());
        int assetId;

        if (int.TryParse(Request["AssetID"], out assetId))
        {
            AssetRelationsParents = assetController.GetParentRelations(assetId);
            AssetRelationsChildren = assetController.GetChildRelations(assetId);
            UserRelations = assetController.GetAssetUserRelations(assetId, RelationType.Undefined, true, "");
        }

        AssetRelationTypes = assetController.GetAssetRelationTypes(RelationType.AssetToAsset);
    }
}
