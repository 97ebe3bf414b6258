/*
 * Builds one table of every relation the asset takes part in from a three-branch UNION ALL, with
 * one parameter for the asset and one for the current time. The branches cover relations where the
 * asset is parent, relations where it is child, and relations to users, groups or OUs. The first
 * branch's aliases name all the columns, so the later branches must list the same number of
 * columns in the same order.
 */
using System;
using System.Data;
using LS;

/// <summary>~/Asset/Summary/ShowRelations.aspx?AssetID=N: the asset's relations in one list: to other assets (as
/// parent: the type's name, as child: its reverse name) and to users (tblAssetUserRelations, with the directory user's
/// display name, or the OU or AD group), oldest start first; a relation whose end date has passed is greyed.</summary>
public partial class Asset_Summary_ShowRelations
{
    public DataTable CombinedRelations;

    protected override void OnLoad(EventArgs e)
    {
        int assetId;
        int.TryParse(Request["AssetID"], out assetId);
        // In the parent branch the other asset is the child and the relation type's Name is shown;
        // in the child branch the other asset is the parent and ReverseName is shown. For user
        // relations isuser is 1, the asset columns are NULL, and displayName falls back to the
        // stored Username when no tblADusers row matches both user name and domain. greyed is 1
        // only when EndDate is before @now: an end date of yesterday greys the row, while a NULL
        // EndDate compares as unknown, falls to ELSE and stays 0. ORDER BY 1 sorts the combined
        // rows by the first column, the start date.
        CombinedRelations = DB.ExecuteDataset(@"SELECT tblAssetRelations.StartDate AS startDate, tblAssetRelations.EndDate,
            tsysAssetRelationTypes.RelationTypeIcon10 AS iconType, tsysAssetRelationTypes.Name AS Type, 0 AS isuser, NULL AS udom,
            NULL AS uname, NULL AS Ou, NULL AS AdObjectId, NULL AS AdGroupName, 0 AS IsLocalUser, NULL AS upn, NULL AS displayName,
            tblAssets.AssetName AS assetname, tsysAssetTypes.AssetTypeIcon10 AS icon, tblAssetRelations.ChildAssetID AS otherassetid,
            tblAssetRelations.Comments, CASE WHEN tblAssetRelations.EndDate < @now THEN 1 ELSE 0 END AS greyed
            FROM tblAssetRelations INNER JOIN tblAssets ON tblAssets.AssetID = tblAssetRelations.ChildAssetID
            LEFT JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.Assettype
            LEFT JOIN tsysAssetRelationTypes ON tsysAssetRelationTypes.RelationTypeID = tblAssetRelations.Type
            WHERE tblAssetRelations.ParentAssetID = @assetId
            UNION ALL
            SELECT tblAssetRelations.StartDate, tblAssetRelations.EndDate, tsysAssetRelationTypes.RelationTypeIcon10,
            tsysAssetRelationTypes.ReverseName, 0, NULL, NULL, NULL, NULL, NULL, 0, NULL, NULL, tblAssets.AssetName,
            tsysAssetTypes.AssetTypeIcon10, tblAssetRelations.ParentAssetID, tblAssetRelations.Comments,
            CASE WHEN tblAssetRelations.EndDate < @now THEN 1 ELSE 0 END
            FROM tblAssetRelations INNER JOIN tblAssets ON tblAssets.AssetID = tblAssetRelations.ParentAssetID
            LEFT JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.Assettype
            LEFT JOIN tsysAssetRelationTypes ON tsysAssetRelationTypes.RelationTypeID = tblAssetRelations.Type
            WHERE tblAssetRelations.ChildAssetID = @assetId
            UNION ALL
            SELECT tblAssetUserRelations.StartDate, tblAssetUserRelations.EndDate, tsysAssetRelationTypes.RelationTypeIcon10,
            tsysAssetRelationTypes.Name, 1, tblAssetUserRelations.Userdomain, tblAssetUserRelations.Username, tblAssetUserRelations.OU,
            tblAssetUserRelations.ADObjectID, tblADGroups.Name, 0, NULL,
            NULL, COALESCE(tblADusers.Displayname, tblAssetUserRelations.Username), NULL, NULL, tblAssetUserRelations.Comments,
            CASE WHEN tblAssetUserRelations.EndDate < @now THEN 1 ELSE 0 END
            FROM tblAssetUserRelations
            LEFT JOIN tblADusers ON tblADusers.Username = tblAssetUserRelations.Username AND tblADusers.Userdomain = tblAssetUserRelations.Userdomain
            LEFT JOIN tblADGroups ON tblADGroups.ADObjectID = tblAssetUserRelations.ADObjectID
            LEFT JOIN tsysAssetRelationTypes ON tsysAssetRelationTypes.RelationTypeID = tblAssetUserRelations.Type
            WHERE tblAssetUserRelations.AssetID = @assetId
            ORDER BY 1", DB.NewDBParameter("@assetId", assetId), DB.NewDBParameter("@now", DateTime.Now));
        base.OnLoad(e);
    }
}
