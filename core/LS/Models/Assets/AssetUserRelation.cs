namespace LS.Models.Assets
{
    /// <summary>A relation between an asset and a user (tblAssetUserRelations) of a relation type.</summary>
    public class AssetUserRelation
    {
        public int RelationId;
        public int AssetId;
        public string Username;
        public string Userdomain;
        public int Type;
    }
}
