/*
 * Checks write permission, then loads relation data for the asset named by the AssetID request
 * value through an AssetRelationController backed by an AssetRelationRepository. Parent, child and
 * user relations load only when AssetID parses as an integer, while relation types always load.
 * Results are held in public fields.
 */
using System;
using System.Collections.Generic;

using System.Web;
using System.Web.Profile;

using System.Data.SqlClient;

using LS;
using LS.Models;
using LS.Models.Assets;
using LS.Services;
using LS.DAL;

using LS.Controllers;

public partial class Asset_Relations_EditRelations : NoViewStatePage
{
    /// <summary>
    /// Gets the Profile of the current user
    /// </summary>
    protected DefaultProfile Profile { get { return (DefaultProfile)Context.Profile; } }

    /// <summary>
    /// Gets the Application Instance
    /// </summary>
    protected ASP.global_asax ApplicationInstance { get { return (ASP.global_asax)Context.ApplicationInstance; } }

    /// <summary>
    /// These start as empty lists so that, without a valid AssetID, they stay empty rather than
    /// null.
    /// </summary>
    public List<AssetRelation> AssetRelationsChildren = new List<AssetRelation>();
    public List<AssetRelation> AssetRelationsParents = new List<AssetRelation>();
    public List<AssetUserRelation> UserRelations = new List<AssetUserRelation>();
    public List<AssetRelationType> AssetRelationTypes;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.write);

        AssetRelationController assetRelationController = new AssetRelationController(new AssetRelationRepository());

        int assetID;
        // A missing or non-numeric value such as "abc" fails the parse and skips all three
        // relation lookups.
        if (int.TryParse(Request["AssetID"], out assetID))
        {
            AssetRelationsParents = assetRelationController.GetParentRelations(assetID);
            AssetRelationsChildren = assetRelationController.GetChildRelations(assetID);
            UserRelations = assetRelationController.GetAssetUserRelations(assetID, LS.Enums.RelationType.Normal, true, "");
        }

        // Sits outside the if, so relation types are filled even without a valid asset.
        AssetRelationTypes = assetRelationController.GetAssetRelationTypes(LS.Enums.RelationType.All);
    }
}
