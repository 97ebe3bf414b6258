using System.Data;

namespace LS
{
    /// <summary>The keys of the helpdesk HTTP API (~/configuration/Api/HelpdeskApi.aspx).</summary>
    public static class LsApiKey
    {
        /// <summary>Every key with its name: keyid, description, key.</summary>
        public static DataTable GetApiKeyList()
        {
            return DB.ExecuteDataset("SELECT keyid, description, [key] FROM tblapikeys ORDER BY keyid");
        }
    }
}
