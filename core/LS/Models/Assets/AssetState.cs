namespace LS.Models.Assets
{
    /// <summary>An asset state (tblState): its number and name.</summary>
    public class AssetState
    {
        public int State;
        public string StateName;
    }
}
