namespace LS.Models.Helpdesk
{
    /// <summary>A scanning credential mapped to a scan target (tsysCredentialMappings), as the cache dumps and viewers
    /// show it.</summary>
    public class CredentialMapping : CacheModel<CredentialMapping>
    {
        public int CredentialMappingID { get; set; }
        public string CredentialName { get; set; }
        public string Target { get; set; }
    }
}
