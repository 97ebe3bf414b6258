namespace LS.Models.Citrix
{
    /// <summary>A XenServer host of a pool (tblCitrixHost): the pool is PoolAssetId, the host itself an asset (AssetId).</summary>
    public class CitrixHost
    {
        public int AssetId { get; set; }
        public string Name { get; set; }
        public string Hostname { get; set; }
        public string Address { get; set; }
        public string Description { get; set; }
        public string Edition { get; set; }
        public bool Enabled { get; set; }
        public bool IsMaster { get; set; }
    }
}
