namespace LS.Models.Assets
{
    /// <summary>A relation type (tsysAssetRelationTypes) as offered in the relation dialogs.</summary>
    public class AssetRelationType
    {
        public int RelationTypeId;
        public string Name;
    }
}
