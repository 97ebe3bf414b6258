namespace LS
{
    public static partial class General
    {
        /// <summary>A relative virtual path: first, then each of more, joined with "/" ("userpictures", {"CORP", "jdoe"}
        /// gives "userpictures/CORP/jdoe").</summary>
        public static string PathCombine(string first, string[] more)
        {
            return more.Length == 0 ? first : first + "/" + string.Join("/", more);
        }

        /// <summary>How an asset is named from its unique name (tblAssets.AssetUnique): as it stands.</summary>
        public static string GetAssetID(string assetUnique)
        {
            return assetUnique;
        }
    }
}
