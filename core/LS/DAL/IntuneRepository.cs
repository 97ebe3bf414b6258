/*
 * Maps one asset's rows in tblIntuneDeviceActionResults to IntuneDeviceActionResult objects, one
 * per row, in the order the query returns them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS.Models.Intune;

namespace LS.DAL
{
    /// <summary>Reads the Intune device action results of assets (tblIntuneDeviceActionResults).</summary>
    public class IntuneRepository
    {
        /// <summary>The action results of the asset's Intune device, the latest started first.</summary>
        public List<IntuneDeviceActionResult> GetDeviceActionResultsForDeviceByAssetId(int assetId)
        {
            // An asset with no rows gets an empty list, never null.
            var results = new List<IntuneDeviceActionResult>();
            // Rows with the same StartDateTime are ordered by ActionResultID, highest first, so
            // their order is fixed. A NULL in either date column becomes null rather than a
            // default date.
            foreach (DataRow row in DB.ExecuteDataset(@"SELECT ActionName, ActionState, StartDateTime, LastUpdatedDateTime
                FROM tblIntuneDeviceActionResults WHERE AssetID = @assetId ORDER BY StartDateTime DESC, ActionResultID DESC",
                DB.NewDBParameter("@assetId", assetId)).Rows)
                results.Add(new IntuneDeviceActionResult
                {
                    ActionName = Convert.ToString(row["ActionName"]),
                    ActionState = Convert.ToString(row["ActionState"]),
                    StartDateTime = row["StartDateTime"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(row["StartDateTime"]),
                    LastUpdatedDateTime = row["LastUpdatedDateTime"] == DBNull.Value ? (DateTime?)null : Convert.ToDateTime(row["LastUpdatedDateTime"]),
                });
            return results;
        }
    }
}
