/*
 * Loads one asset's relations for display. After a View permission check, Page_Load parses the
 * AssetID request value and, if it is an integer, fills the parent, child and user relation lists
 * from one AssetRelationController. User relation types are loaded on every request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using LS;
using System.Collections.Generic;
using LS.Models.Assets;
using LS.Controllers;
using LS.Extensions;
using LS.Elements;
using LS.Enums;
using LS.Web.Form;


public partial class Asset_Relations_EditRelations : NoViewStatePage
{

    /// <summary>
    /// Hides the base property with a typed version; the cast throws InvalidCastException if the
    /// context profile is another type.
    /// </summary>
    new protected System.Web.Profile.DefaultProfile Profile
    {
        get { return (System.Web.Profile.DefaultProfile)this.Context.Profile; }
    }

    new protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }

    /// <summary>
    /// These start as empty lists, so they stay non-null when AssetID is missing or not an integer.
    /// </summary>
    public List<AssetRelation> AssetRelationsChildren = new List<AssetRelation>();
    public List<AssetRelation> AssetRelationsParents = new List<AssetRelation>();
    public List<AssetUserRelation> UserRelations = new List<AssetUserRelation>();
    public List<AssetRelationType> AssetRelationTypes;

    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(Permission.View);
        AssetRelationController assetRelationsController = new AssetRelationController(new LS.DAL.AssetRelationRepository());

        int assetId;
        if (int.TryParse(Request["AssetID"], out assetId))
        {
            this.AssetRelationsParents = assetRelationsController.GetParentRelations(assetId);
            this.AssetRelationsChildren = assetRelationsController.GetChildRelations(assetId);
            this.UserRelations = assetRelationsController.GetAssetUserRelations(assetId);
        }
        // This runs even without a valid AssetID, so the type list is filled on every load.
        this.AssetRelationTypes = assetRelationsController.GetAssetRelationTypes(RelationType.UserRelation);
    }
}
