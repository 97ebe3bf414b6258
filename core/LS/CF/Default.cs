using System;
using System.Data;
using LS.Controllers;
using LS.Enums;

namespace LS.CF
{
    /// <summary>Data of the configuration start page (~/configuration/Default.aspx): licence, agent licences,
    /// scan servers and versions, API keys.</summary>
    public static class Default
    {
        public static void Load(ref DataTable Dsservices, ref LicenseType LicenseEdition, ref LicenseStatus LicenseStatus,
            ref string Serviceversion, ref string Validuntil, ref string Webversion, ref bool Updates,
            ref DataTable agentlicenses, ref DataTable standardlicense, ref bool standardused, ref DataTable apikeys,
            ref int activeagents, ref bool agenttrial, ref string agenttrialvalidto, ref int trialleft, ref SiteMode siteMode)
        {
            var license = (License)CacheController.GetFromCache(CacheItem.License);
            string dateFormat = User.Current().DateFormat;

            // The scan servers with the version of their scanning service.
            Dsservices = DB.ExecuteDataset("SELECT servername, version FROM tsysasservers ORDER BY servername");
            Serviceversion = Dsservices.Rows.Count > 0 ? Dsservices.Rows[0]["version"].ToString() : "";
            Webversion = General.GetWebversion(true);
            object updates = DB.ExecuteScalar("SELECT Updates FROM tsysconfig WHERE Config = @config", DB.NewDBParameter("@config", "LSW"));
            Updates = updates != null && updates != DBNull.Value && Convert.ToBoolean(updates);

            LicenseEdition = license.Edition;
            LicenseStatus = license.Status;
            Validuntil = license.Validto.ToString(dateFormat);

            // An agent licence key is checked like the main key, and the check rests on the hidden code: no key is
            // accepted, so each row shows as unauthorized and the agents it covers ("assigned") stay unknown.
            agentlicenses = DB.ExecuteDataset(@"SELECT licenseid, agentorderreference, agentOrderedby, agentlicensequantity, agentvalidto
                FROM tblagentlicenses ORDER BY licenseid");
            agentlicenses.Columns.Add("agentlicensestatus", typeof(string));
            agentlicenses.Columns.Add("assigned", typeof(string));
            foreach (DataRow row in agentlicenses.Rows)
                row["agentlicensestatus"] = LS.LicenseStatus.Unauthorized.ToString();

            standardlicense = DB.ExecuteDataset("SELECT keyid, licensekey FROM tsyslicensekeys");
            standardused = standardlicense.Rows.Count > 0;

            apikeys = LsApiKey.GetApiKeyList();
            activeagents = Convert.ToInt32(DB.ExecuteScalar("SELECT COUNT(*) FROM htblagents WHERE active = 1"));

            agenttrial = license.AgentTrial;
            agenttrialvalidto = license.AgentTrialValidTo.ToString(dateFormat);
            trialleft = agenttrial ? (license.AgentTrialValidTo.Date - DateTime.Now.Date).Days : 0;

            // Nothing in the program puts the site into maintenance mode.
            siteMode = SiteMode.Normal;
        }
    }
}
