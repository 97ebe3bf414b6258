/*
 * Loads an asset's parent, child and user relations, plus the user relation types, into public
 * lists during page load, after checking the view-assets permission.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;

using LS;
using System.Web;
using LS.Models.Assets;
using LS.Enums;
using LS.Controllers;
using LS.Tools;
using LS.DAL;

public partial class Asset_Relations_EditRelations : LS.NoViewStatePage
{
    public List<AssetRelation> AssetRelationsChildren = new List<AssetRelation>();
    public List<AssetRelation> AssetRelationsParents = new List<AssetRelation>();
    public List<AssetUserRelation> UserRelations = new List<AssetUserRelation>();
    public List<AssetRelationType> AssetRelationTypes;

    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Permission.ViewAssets);
        
        var c = new AssetRelationController(new AssetRelationRepository());
        int aid;
        // A missing or non-numeric AssetID skips these three queries, so the lists keep their
        // empty initial values.
        if (int.TryParse(Request["AssetID"], out aid))
        {
            AssetRelationsParents = c.GetParentRelations(aid);
            AssetRelationsChildren = c.GetChildRelations(aid);

            UserRelations = c.GetAssetUserRelations(aid, RelationType.Unknown, true, "");
        }

        // Runs even when AssetID did not parse, so the types list is always filled.
        AssetRelationTypes = c.GetAssetRelationTypes(RelationType.User);
    }


}
