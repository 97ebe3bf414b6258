/*
 * Gives the asset pages' master two things: the licence, read from the application cache as the
 * page is built, and the asset's PowerShell definitions with their results. The definitions are
 * built on first read by combining two queries in memory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.UI;
using LS.Models.Powershell;

/// <summary>Code-behind of ~/asset.master, the frame of the pages about one asset (Request["AssetID"]).</summary>
public class assetmaster : MasterPage
{
    /// <summary>
    /// Null until PowershellDefinitions is first read; the master lives for one request, so each
    /// request queries again.
    /// </summary>
    private List<PowershellDefinition> powershellDefinitions;

    /// <summary>The console's licence, from the application cache (configcitrixguest.aspx reads Master.license).</summary>
    public LS.License license = (LS.License)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.License);

    /// <summary>Every PowerShell definition with its category, by category and name, each with the asset's results
    /// in the order they were stored. Loaded on first use.</summary>
    public List<PowershellDefinition> PowershellDefinitions
    {
        get
        {
            if (powershellDefinitions == null)
            {
                // Results are grouped by definition id, and rows keep PowershellResultId order
                // within each group, so later reads see them in the order they were stored.
                ILookup<int, PowershellResult> results = LS.DB.ExecuteDataset(
                    "SELECT PowershellDefinitionId, RowIndex, Name, Value FROM tblPowershellResults WHERE AssetId = @assetId ORDER BY PowershellResultId",
                    LS.DB.NewDBParameter("@assetId", Request["AssetID"])).Rows.Cast<DataRow>()
                    .ToLookup(r => Convert.ToInt32(r["PowershellDefinitionId"]), r => new PowershellResult
                    {
                        RowIndex = Convert.ToInt32(r["RowIndex"]),
                        Name = Convert.ToString(r["Name"]),
                        Value = Convert.ToString(r["Value"]),
                    });
                // Only definitions whose category row exists come through the inner join, and
                // every one of them is listed even if the asset has no results.
                powershellDefinitions = LS.DB.ExecuteDataset(@"SELECT tblPowershellDefinitions.PowershellDefinitionId, tblPowershellDefinitions.Name,
                    tblPowershellDefinitions.Icon, tblPowershellDefinitions.CategoryId, tsysPowershellCategories.Name AS CategoryName,
                    tsysPowershellCategories.Icon AS CategoryIcon FROM tblPowershellDefinitions INNER JOIN tsysPowershellCategories
                    ON tsysPowershellCategories.CategoryId = tblPowershellDefinitions.CategoryId
                    ORDER BY tsysPowershellCategories.Name, tblPowershellDefinitions.Name").Rows.Cast<DataRow>()
                    .Select(r => new PowershellDefinition
                    {
                        PowershellDefinitionId = Convert.ToInt32(r["PowershellDefinitionId"]),
                        Name = Convert.ToString(r["Name"]),
                        Icon = Convert.ToString(r["Icon"]),
                        CategoryId = Convert.ToInt32(r["CategoryId"]),
                        CategoryName = Convert.ToString(r["CategoryName"]),
                        CategoryIcon = Convert.ToString(r["CategoryIcon"]),
                    }).ToList();
                // A lookup returns an empty sequence for a missing key, so a definition without
                // results gets an empty list, not null.
                foreach (PowershellDefinition definition in powershellDefinitions)
                    definition.PowershellResults = results[definition.PowershellDefinitionId].ToList();
            }
            // The same list is returned on every later read, so changes callers make to it stay
            // for the rest of the request.
            return powershellDefinitions;
        }
    }
}
