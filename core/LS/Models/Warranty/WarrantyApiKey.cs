namespace LS.Models.Warranty
{
    /// <summary>A manufacturer's warranty API key and secret (tsysWarrantyApiKey), one row a manufacturer (Type, e.g. HP),
    /// as the table holds them.</summary>
    public class WarrantyApiKey
    {
        public int WarrantyApiKeyId;
        public string Type;
        public string Key;
        public string Secret;
    }
}
