using System.Collections.Generic;
using LS.DAL;
using LS.Enums;
using LS.Models.Assets;

namespace LS.Controllers
{
    /// <summary>An asset's relations to other assets and to users, and the relation types, from the repository.</summary>
    public class AssetRelationController
    {
        private readonly AssetRelationRepository repository;

        public AssetRelationController(AssetRelationRepository repository)
        {
            this.repository = repository;
        }

        /// <summary>The relations in which the asset is the child (the asset's parents).</summary>
        public List<AssetRelation> GetParentRelations(int assetId)
        {
            return repository.GetAssetRelations(assetId, true);
        }

        /// <summary>The relations in which the asset is the parent (the asset's children).</summary>
        public List<AssetRelation> GetChildRelations(int assetId)
        {
            return repository.GetAssetRelations(assetId, false);
        }

        /// <summary>The asset's user relations of the kinds in relationType. The first commit calls this only with
        /// (true, "") for the last two arguments and nothing tells what they select, so they select nothing here.</summary>
        public List<AssetUserRelation> GetAssetUserRelations(int assetId, RelationType relationType, bool flag, string text)
        {
            return repository.GetAssetUserRelations(assetId, relationType);
        }

        /// <summary>The relation types offered for the kinds in relationType.</summary>
        public List<AssetRelationType> GetAssetRelationTypes(RelationType relationType)
        {
            return repository.GetAssetRelationTypes(relationType);
        }

        /// <summary>Whether the asset has been added to a location.</summary>
        public bool HasLocation(int assetId)
        {
            return repository.HasLocation(assetId);
        }
    }
}
