/*
 * Checks the current user's write permission, then loads relation data for the asset named by the
 * AssetID request value into public lists the page can read. Parent, child and user relations are
 * fetched only when AssetID parses as an integer. Asset relation types are loaded on every
 * request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using LS;
using System.Collections.Generic;
using LS.Models.Assets;
using LS.Controllers;
using LS.Enums;

public partial class Asset_Relations_EditRelations : LS.NoViewStatePage
{
    /// <summary>
    /// Starts empty so the page can still enumerate it when AssetID is missing or not numeric.
    /// </summary>
    public List<AssetRelation> AssetRelationsChildren = new List<AssetRelation>();

    public List<AssetRelation> AssetRelationsParents = new List<AssetRelation>();

    public List<AssetUserRelation> UserRelations = new List<AssetUserRelation>();

    /// <summary>
    /// Has no initialiser because Page_Load assigns it on every request.
    /// </summary>
    public List<AssetRelationType> AssetRelationTypes;

    protected System.Web.Profile.DefaultProfile Profile
    {
        get { return Context.Profile as System.Web.Profile.DefaultProfile; }
    }

    protected ASP.global_asax ApplicationInstance
    {
        get { return this.Context.ApplicationInstance as ASP.global_asax; }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        User.Current().CheckRoleRedirect(Permission.Write);

        AssetRelationController controller = new AssetRelationController(new DAL.AssetRelationRepository());
        int assetID;
        // An AssetID of "abc" leaves all three relation lists empty.
        if (int.TryParse(Request["AssetID"], out assetID))
        {
            AssetRelationsParents = controller.GetParentRelations(assetID);
            AssetRelationsChildren = controller.GetChildRelations(assetID);
            UserRelations = controller.GetAssetUserRelations(assetID, RelationType.Any, true, "");
        }
        AssetRelationTypes = controller.GetAssetRelationTypes(RelationType.Asset);
    }
}
