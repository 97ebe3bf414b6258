namespace LS.Models.Assets
{
    /// <summary>A relation between two assets (tblAssetRelations): the parent, the child and the relation type.</summary>
    public class AssetRelation
    {
        public int RelationId;
        public int ParentAssetId;
        public int ChildAssetId;
        public int Type;
    }
}
