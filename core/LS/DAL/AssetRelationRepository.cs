using System;
using System.Collections.Generic;
using System.Data;
using LS.Enums;
using LS.Models.Assets;

namespace LS.DAL
{
    /// <summary>Reads asset relations (tblAssetRelations), asset-user relations (tblAssetUserRelations) and relation
    /// types (tsysAssetRelationTypes).</summary>
    public class AssetRelationRepository
    {
        /// <summary>The relations in which the asset is the child, or the parent (parents: false).</summary>
        public List<AssetRelation> GetAssetRelations(int assetId, bool parents)
        {
            var relations = new List<AssetRelation>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT RelationID, ParentAssetID, ChildAssetID, Type FROM tblAssetRelations WHERE " +
                (parents ? "ChildAssetID" : "ParentAssetID") + " = @assetId ORDER BY RelationID", DB.NewDBParameter("@assetId", assetId)).Rows)
                relations.Add(new AssetRelation
                {
                    RelationId = Convert.ToInt32(row["RelationID"]),
                    ParentAssetId = Convert.ToInt32(row["ParentAssetID"]),
                    ChildAssetId = Convert.ToInt32(row["ChildAssetID"]),
                    Type = Convert.ToInt32(row["Type"]),
                });
            return relations;
        }

        /// <summary>The asset's user relations (not those to an OU or AD group) whose relation type is offered for one of the
        /// kinds in relationType.</summary>
        public List<AssetUserRelation> GetAssetUserRelations(int assetId, RelationType relationType)
        {
            var relations = new List<AssetUserRelation>();
            foreach (DataRow row in DB.ExecuteDataset(@"SELECT tblAssetUserRelations.RelationID, tblAssetUserRelations.AssetID, tblAssetUserRelations.Username,
                tblAssetUserRelations.Userdomain, tblAssetUserRelations.Type FROM tblAssetUserRelations
                INNER JOIN tsysAssetRelationTypes ON tblAssetUserRelations.Type = tsysAssetRelationTypes.RelationTypeID
                WHERE tblAssetUserRelations.AssetID = @assetId AND tblAssetUserRelations.Username IS NOT NULL
                AND (tsysAssetRelationTypes.AppliesTo & @relationType) <> 0 ORDER BY tblAssetUserRelations.RelationID",
                DB.NewDBParameter("@assetId", assetId), DB.NewDBParameter("@relationType", (int)relationType)).Rows)
                relations.Add(new AssetUserRelation
                {
                    RelationId = Convert.ToInt32(row["RelationID"]),
                    AssetId = Convert.ToInt32(row["AssetID"]),
                    Username = Convert.ToString(row["Username"]),
                    Userdomain = Convert.ToString(row["Userdomain"]),
                    Type = Convert.ToInt32(row["Type"]),
                });
            return relations;
        }

        /// <summary>The relation types offered for one of the kinds in relationType, by name.</summary>
        public List<AssetRelationType> GetAssetRelationTypes(RelationType relationType)
        {
            var types = new List<AssetRelationType>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT RelationTypeID, Name FROM tsysAssetRelationTypes WHERE (AppliesTo & @relationType) <> 0 ORDER BY Name",
                DB.NewDBParameter("@relationType", (int)relationType)).Rows)
                types.Add(new AssetRelationType { RelationTypeId = Convert.ToInt32(row["RelationTypeID"]), Name = Convert.ToString(row["Name"]) });
            return types;
        }

        /// <summary>Whether the asset is the child of a location (an asset of type 66).</summary>
        public bool HasLocation(int assetId)
        {
            return Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM tblAssetRelations INNER JOIN tblAssets ON tblAssets.AssetID = tblAssetRelations.ParentAssetID " +
                "WHERE tblAssetRelations.ChildAssetID = @assetId AND tblAssets.Assettype = 66", DB.NewDBParameter("@assetId", assetId))) > 0;
        }
    }
}
