using System;
using System.Collections.Generic;
using System.Data;
using LS.Models.Warranty;

namespace LS.Controllers.Warranty
{
    /// <summary>The manufacturers' warranty API keys (tsysWarrantyApiKey).</summary>
    public static class WarrantyApiKeyController
    {
        /// <summary>The keys with the id: one, or none where the id names no key.</summary>
        public static List<WarrantyApiKey> GetAll(int warrantyApiKeyId)
        {
            var keys = new List<WarrantyApiKey>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT WarrantyApiKeyId, Type, [Key], Secret FROM tsysWarrantyApiKey WHERE WarrantyApiKeyId = @id",
                DB.NewDBParameter("@id", warrantyApiKeyId)).Rows)
                keys.Add(new WarrantyApiKey
                {
                    WarrantyApiKeyId = Convert.ToInt32(row["WarrantyApiKeyId"]),
                    Type = row["Type"].ToString(),
                    Key = row["Key"].ToString(),
                    Secret = row["Secret"].ToString(),
                });
            return keys;
        }
    }
}
