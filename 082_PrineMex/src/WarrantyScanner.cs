using PrineMex.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using PrineMex.Domain.Enums;
using PrineMex.Domain.Scanning;
using PrineMex.IBL;
using PrineMex.Logging;
using PrineMex.Utilities;
using PrineMex.Utilities.BaseClasses;
using PrineMex.Utilities.Extensions;
using PrineMex.Utilities.Strings;
using PrineMex.Utilities.Unopinionated;
using Ralvorix.WarrantyScanning;
using PrineMex.WarrantyScanning;
using PrineMex.WarrantyScanning.Helper;
using PrineMex.SA;
using Ralvorix.Scanning;
using System.Globalization;
using PrineMex.Utilities.Data;
using PrineMex.BL;

/// <summary>
/// Handles warranty parsing and scraping.
/// </summary>
[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "To be improved in the future.")]
internal sealed class WarrantyScanner : IWarrantyScanning
{
    /// <summary>
    /// Collection of warranties keyed by asset unique.
    /// </summary>
    public static readonly ConcurrentDictionary<string, NormalWarranty> WarrantyResults = new ConcurrentDictionary<string, NormalWarranty>(StringComparer.InvariantCultureIgnoreCase);

    /// <summary>
    /// Collection of warranties that should be processed.
    /// </summary>
    private static readonly ConcurrentDictionary<string, NormalWarranty> PutOnHold = new ConcurrentDictionary<string, NormalWarranty>(StringComparer.InvariantCultureIgnoreCase);

    /// <summary>
    /// Collection of assets that should be batch scanned.
    /// </summary>
    private static readonly ConcurrentDictionary<string, IScanningAsset> compatibleAssets = new ConcurrentDictionary<string, IScanningAsset>(StringComparer.InvariantCultureIgnoreCase);

    /// <summary>
    /// Retrieves warranty items.
    /// </summary>
    private readonly IWarrantyScraper warrantyScraper;

    /// <summary>
    /// Interface for scan configuration management and synchronization.
    /// </summary>
    private readonly IScanConfig scanConfig;

    /// <summary>
    /// Interface for database utilities.
    /// </summary>
    private PrineMex.Utilities.Data.IDB db;

    /// <summary>
    /// The date of the proxy cache.
    /// </summary>
    private DateTime proxyCacheLastChange = DateTime.MinValue;

    /// <summary>
    /// Indicates if a thread is started to handle normal warranty.
    /// </summary>
    private bool isNormalWarrantyProcessing = false;

    /// <summary>
    /// Indicates if a thread is started to handle batch warranty.
    /// </summary>
    private bool isBatchWarrantyProcessing = false;

    /// <summary>
    /// Service to get the current time.
    /// </summary>
    private readonly IDateTimeService dateTimeService;

    /// <summary>
    /// Service to create new asset instance.
    /// </summary>
    private readonly IAssetFactory scanningAssetFactory;

    /// <summary>
    /// Initializes a new instance of the <see cref="WarrantyScanner"/> class.
    /// </summary>
    /// <param name="scanConfig">Scan configuration options.</param>
    /// <param name="db">Database access layer.</param>
    /// <param name="registryManager">Retrieves registry values.</param>
    /// <param name="dateTimeService">Get the current date and time.</param>
    /// <param name="assetFactory">Create new asset instance.</param>
    /// <param name="warrantyScannerFactory">Factory to create warranty scanner instance.</param>
    public WarrantyScanner(IScanConfig scanConfig, PrineMex.Utilities.Data.IDB db, IRegistryManager registryManager, IDateTimeService dateTimeService, IAssetFactory assetFactory, IWarrantyScannerFactory warrantyScannerFactory)
    {
        if (registryManager == null)
        {
            throw new ArgumentNullException(nameof(registryManager));
        }

        this.scanConfig = scanConfig ?? throw new ArgumentNullException(nameof(scanConfig));
        this.db = db ?? throw new ArgumentNullException(nameof(db));
        this.dateTimeService = dateTimeService ?? throw new ArgumentNullException(nameof(dateTimeService));
        this.scanningAssetFactory = assetFactory ?? throw new ArgumentNullException(nameof(assetFactory));

        this.warrantyScraper = new WarrantyScraper(this.dateTimeService, warrantyScannerFactory ?? throw new ArgumentNullException(nameof(warrantyScannerFactory)), this.scanConfig);
    }

    /// <summary>
    /// Begins scanning for warranty information.
    /// </summary>
    [SuppressMessage(Ralvorix.Development.Constants.CATEGORY_MAINTAINABILITY, "CA1502:AvoidExcessiveComplexity", Justification = Ralvorix.Development.Constants.JUSTIFICATION_CA1502)]
    public void StartScanning()
    {
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

        if (!this.scanConfig.TsysAsServersCache.ThisServer.enableWarrantyScanning)
        {
            return;
        }

        using (IDbConnection cn = this.db.NewDbConnection())
        {
            try
            {
                // Each pass takes one queued asset; the loop ends only when CheckTempListsCount
                // returns true, which happens once the queue is empty or a list reaches its limit.
                while (true)
                {
                    this.db.OpenConn(cn);
                    ScanningAsset asset = this.GetFirstTsysWarranty(cn);

                    if (asset != null)
                    {
                        this.GetAssetInfoWarranty(asset);
                        if (asset.AssetType == AssetTypes.ComputerMonitor)
                        {
                            if (!WarrantyScraper.SupportedMonitorManufacturer(asset))
                            {
                                // An unsupported monitor is dropped here. GetFirstTsysWarranty has
                                // already deleted its row from TsysWarrantyQueue, so the asset is
                                // not offered again until something re-queues it.
                                continue;
                            }
                        }

                        AddAssetToQueues(asset);
                    }

                    // A null asset means the database queue is empty. That case, like a full list,
                    // makes the pending work go to worker threads and ends this call.
                    if (this.CheckTempListsCount(asset, cn))
                    {
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure ends the whole scanning pass. Assets already held in the static
                // lists stay there for the next call to StartScanning.
                Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Error, ex, "Start warranty scanning.");
                this.db.CloseConn(cn);
            }
        }
    }

    /// <summary>
    /// Adds an asset to the appropriate queue for processing.
    /// </summary>
    /// <param name="asset">The asset to add to the queue.</param>
    private static void AddAssetToQueues(ScanningAsset asset)
    {
        if (WarrantyScraper.BatchSupportedManufacturer(asset))
        {
            if (!compatibleAssets.ContainsKey(asset.AssetUnique))
            {
                compatibleAssets.TryAdd(asset.AssetUnique, asset);
            }
        }
        else
        {
            if (!PutOnHold.ContainsKey(asset.AssetUnique))
            {
                PutOnHold.TryAdd(asset.AssetUnique, new NormalWarranty(asset, false));
            }
        }
    }

    /// <summary>
    /// Checks temporary lists and triggers processing if limits are reached.
    /// </summary>
    /// <param name="asset">The current asset being processed.</param>
    /// <param name="cn">Database connection.</param>
    /// <returns>True if the scanning loop should exit.</returns>
    private bool CheckTempListsCount(ScanningAsset asset, IDbConnection cn)
    {
        // The checks use exact equality. This relies on each list growing by one entry at a time,
        // so the loop sees each limit (10 and 1000) before it is passed.
        if (asset == null || PutOnHold.Count == 10 || compatibleAssets.Count == 1000)
        {
            // The proxy is refreshed before either worker thread starts, so both workers use the
            // current proxy settings.
            this.GetProxyInfo(cn);
            // Entries in WarrantyResults are queued for single scanning with ForceHpe set to true.
            // Entries whose asset is already on hold are skipped, so an existing NormalWarranty is
            // not replaced.
            foreach (IScanningAsset warrantyAsset in WarrantyResults.Values.Where(as_ => !PutOnHold.ContainsKey(as_.ScanningAsset.AssetUnique)).Select(a => a.ScanningAsset))
            {
                PutOnHold.TryAdd(warrantyAsset.AssetUnique, new NormalWarranty(warrantyAsset, true));
            }

            // Both checks must run, so neither call may be short-circuited by the other. Each one
            // may start its own worker thread.
            bool result1 = this.CheckPutOnHoldCount(asset);
            bool result2 = this.CheckCompatibleAssetsCount(asset);
            if (result1 || result2)
            {
                // The caller's using block also disposes the connection. Closing it here only
                // releases it before the return.
                this.db.CloseConn(cn);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Checks if processing should begin for normal warranty(Put on hold).
    /// </summary>
    /// <param name="asset">The current asset being processed.</param>
    /// <returns>True if processing is triggered.</returns>
    private bool CheckPutOnHoldCount(ScanningAsset asset)
    {
        if (asset == null || PutOnHold.Count == 10)
        {
            // The flag is read without synchronization, and the worker sets it only once it is
            // running. Two quick calls could therefore both start a thread. The worker removes
            // each entry it handles, which limits repeated work.
            if (PutOnHold.Any() && !this.isNormalWarrantyProcessing)
            {
                // This thread reads PutOnHold itself. Items added after that read wait for a later
                // trigger.
                new Thread(this.StartNormalWarrantyProcessing) { IsBackground = true, Name = "NormalWarrantyProcessing" }.Start();
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Checks if processing should begin for batch warranty(Compatible assets).
    /// </summary>
    /// <param name="asset">The current asset being processed.</param>
    /// <returns>True if processing is triggered.</returns>
    private bool CheckCompatibleAssetsCount(ScanningAsset asset)
    {
        if (asset == null || compatibleAssets.Count == 1000)
        {
            // While a batch is running, compatibleAssets is left as it is. It can then grow past
            // 1000, after which the equality check above no longer triggers; only an empty queue
            // triggers it.
            if (!compatibleAssets.IsEmpty && !this.isBatchWarrantyProcessing)
            {
                // The list is copied and the shared dictionary cleared before the thread starts.
                // The batch worker owns its snapshot, and new compatible assets build up a fresh
                // batch.
                List<IScanningAsset> assets = compatibleAssets.Values.ToList();
                compatibleAssets.Clear();
                new Thread(() => this.StartBatchWarrantyProcessing(assets)) { IsBackground = true, Name = "BatchWarrantyProcessing" }.Start();
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Handles an asset for the warranty scan. This method is only called when a warranty scan is needed based on the tsysWarrantyQueue.
    /// Asset type and asset unique are yet unknown. This method obtains these properties via an sql query. The properties are added to asset.
    /// </summary>
    private void GetAssetInfoWarranty(ScanningAsset asset)
    {
        try
        {
            // The query expects exactly one row. With no row, Rows[0] throws and the asset keeps
            // only its ID, because the error is logged and not rethrown.
            using (DataTable dtAsset = this.db.ExecuteDataset("\n                        SELECT a.AssetName, c.Manufacturer, c.Model, c.Serialnumber, a.assetunique, a.assetType, c.SystemSKU, s.Model ComputersystemModel\n                        FROM tblAssetCustom c \n                          JOIN tblAssets a ON c.assetid = a.assetid \n                          LEFT join tblComputersystem s ON s.assetid = a.assetid\n                        WHERE a.AssetID=@AssetID", this.db.NewDBParameter("@AssetID", asset.AssetIdNumeric)))
            {
                asset.AssetName = dtAsset.Rows[0]["AssetName"].ToString();
                asset.Manufacturer = dtAsset.Rows[0]["Manufacturer"].ToString();
                asset.SerialNumber = dtAsset.Rows[0]["SerialNumber"].ToString();
                asset.Model = dtAsset.Rows[0]["Model"].ToString();
                asset.AssetUnique = dtAsset.Rows[0]["assetunique"].ToString();
                // This cast needs a non-null integer column. A DBNull value throws, and the catch
                // below swallows it.
                asset.AssetType = (AssetTypes)dtAsset.Rows[0]["assetType"];
                asset.SystemSKU = dtAsset.Rows[0]["SystemSKU"].ToString();
                string computerSystemModel = dtAsset.Rows[0]["ComputersystemModel"].ToString();
                // For Lenovo assets, the computer-system model replaces the custom model unless it
                // is digits only. A purely numeric value is kept out of Model.
                if (!string.IsNullOrWhiteSpace(asset.Manufacturer) && !string.IsNullOrWhiteSpace(computerSystemModel) && asset.Manufacturer.CaseInsensitiveContains("lenovo") && !StringHelpers.DigitsOnlyRegex.IsMatch(computerSystemModel))
                {
                    asset.Model = computerSystemModel;
                }
            }
        }
        catch (Exception ex)
        {
            Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Error, ex);
        }
    }

    /// <summary>
    /// Gets proxy info from db.
    /// </summary>
    /// <param name="cn">The database connection to use.</param>
    private void GetProxyInfo(IDbConnection cn)
    {
        try
        {
            this.db.OpenConn(cn);
            // The proxy column in tsysUpdate holds a change timestamp. Settings are reapplied only
            // when it is newer than the last value applied successfully.
            DateTime LastChange = (DateTime)this.db.ExecuteScalar(cn, "SELECT proxy FROM tsysUpdate");
            if (LastChange <= this.proxyCacheLastChange)
            {
                return;
            }

            var proxyCacheRow = this.scanConfig.TsysAsServersCache.ThisServer;
            if (proxyCacheRow.EnableProxy)
            {
                Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Debug, "Using proxy to scan warranty.");

                string proxyAddress = proxyCacheRow.ProxyName;
                int proxyPort = proxyCacheRow.ProxyPort;
                // ProxyTimeout is stored in seconds and the scraper takes milliseconds. For
                // example, 30 becomes 30000.
                int proxyTimeout = proxyCacheRow.ProxyTimeout * 1000;
                if (proxyCacheRow.EnableProxyAuth)
                {
                    Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Debug, "Proxy authorization enabled.");

                    try
                    {
                        string domain = proxyCacheRow.ProxyDomain;
                        string user = proxyCacheRow.ProxyLogin;
                        // If decoding fails, SetProxy is not called and the scraper keeps its
                        // previous proxy. The cache date is still advanced below, so the failure
                        // is not retried until the settings change again.
                        string password = scanConfig.CredentialEncryption.DecodePassword(proxyCacheRow.ProxyPassword, proxyCacheRow.ProxyPasswordEncryptionKeyHash);

                        this.warrantyScraper.SetProxy(proxyAddress, proxyPort, proxyTimeout, user, password, domain);
                    }
                    catch (Exception ex)
                    {
                        Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Error, ex, "Could not decode proxy credentials.");
                    }
                }
                else
                {
                    Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Debug, "Proxy authorization disabled.");
                    this.warrantyScraper.SetProxy(proxyAddress, proxyPort, proxyTimeout, null, null, null);
                }
            }
            else
            {
                // With no proxy, the scraper gets a timeout of 100000 ms, which is 100 seconds.
                this.warrantyScraper.SetProxy(null, 0, 100000, null, null, null);
            }

            // no error so set new version
            this.proxyCacheLastChange = LastChange;
        }
        catch (Exception ex)
        {
            Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Error, ex, "Warranty update scraper.");
        }
        finally
        {
            // This closes the connection the caller passed in. The caller's loop reopens it at the
            // start of each pass.
            this.db.CloseConn(cn);
        }
    }

    /// <summary>
    /// Starts warranty processing by webscraping.
    /// </summary>
    private void StartNormalWarrantyProcessing()
    {
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        using (IDbConnection cn = this.db.NewDbConnection())
        {
            // The flag is set inside the worker thread, not before the thread starts. See
            // CheckPutOnHoldCount.
            this.isNormalWarrantyProcessing = true;

            try
            {
                // The copy is a snapshot. Entries added while it is being processed wait for a
                // later run.
                List<NormalWarranty> warrantyPutOnHold = PutOnHold.Values.ToList();
                this.ProcessNormalWarranty(warrantyPutOnHold, cn);
            }
            catch (Exception ex)
            {
                Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Error, ex, "Normal warranty processing.");
            }

            this.isNormalWarrantyProcessing = false;
            this.db.CloseConn(cn);
        }
    }

    /// <summary>
    /// Process the warranty items that are put on hold.
    /// </summary>
    /// <param name="warrantyPutOnHold">Collection of warranty items that are put on hold until the batch service has completed.</param>
    /// <param name="cn">Database connection.</param>
    [SuppressMessage(Ralvorix.Development.Constants.CATEGORY_MAINTAINABILITY, "CA1502:AvoidExcessiveComplexity", Justification = Ralvorix.Development.Constants.JUSTIFICATION_CA1502)]
    private void ProcessNormalWarranty(List<NormalWarranty> warrantyPutOnHold, IDbConnection cn)
    {
        DateTime start;
        List<Warranty> warranties;
        foreach (NormalWarranty warranty in warrantyPutOnHold)
        {
            start = this.dateTimeService.GetDatabaseDateTime();
            try
            {
                // The entry is removed before scraping so that a new trigger can re-queue the
                // asset while this scan is in progress. It is removed again at the end in case it
                // was re-added meanwhile.
                PutOnHold.TryRemove(warranty.ScanningAsset.AssetUnique, out _);
                // Only ScrapingException is caught per item. Any other exception ends the whole
                // loop through the caller's catch, and the remaining snapshot items are left
                // unprocessed.
                warranties = this.warrantyScraper.GetWarranty(warranty, this.scanConfig, warranty.ForceHpe);
                Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Debug, warranty.ScanningAsset, $"{(warranties == null ? 0 : warranties.Count)} warranty items found.");
                warranties = RemoveIgnoredServiceTypes(warranties, warranty.ScanningAsset);

                this.db.OpenConn(cn);
                // Nothing is saved when no items are found, or when every item was ignored. No
                // error is recorded either, so only the scan time is updated.
                if (warranties?.Count > 0 && !WarrantyResults.ContainsKey(warranty.ScanningAsset.AssetUnique))
                {
                    this.SaveWarranty(warranty.ScanningAsset, warranties, cn, warranty.ForceStartDate);
                }
            }
            catch (ScrapingException ex)
            {
                this.ProcessWarrantyError(ex, warranty);
            }

            // Assets in WarrantyResults get no scan-time record from this path.
            if (!WarrantyResults.ContainsKey(warranty.ScanningAsset.AssetUnique))
            {
                this.TrackWarrantyScanDuration(cn, this.dateTimeService.GetDatabaseDateTime() - start, warranty.ScanningAsset.AssetID);
            }

            PutOnHold.TryRemove(warranty.ScanningAsset.AssetUnique, out _);
        }
    }

    /// <summary>
    /// Remove warranty items from a specified list that have a service type that should be ignored.
    /// </summary>
    /// <param name="warranties">Collection of warranty items.</param>
    /// <param name="asset">The asset the warranty items belong to.</param>
    /// <returns>Collection of warranty items without those that should be ignored.</returns>
    private static List<Warranty> RemoveIgnoredServiceTypes(List<Warranty> warranties, IScanningAsset asset)
    {
        // IgnoreWarranties is a list of service types separated by semicolons. It is compared
        // case-insensitively and must match exactly. For example, "Base;Extended" removes items
        // with the service type "base".
        string ignoreWarranties = ConfigurationReader.GetStringSetting("IgnoreWarranties", string.Empty);
        // A null warranty list is passed through unchanged as null.
        if (!string.IsNullOrEmpty(ignoreWarranties) && warranties != null)
        {
            string[] arr = ignoreWarranties.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            List<Warranty> newWarranties = warranties.Where(w => !arr.Any(i => i.Equals(w.ServiceType, StringComparison.InvariantCultureIgnoreCase))).ToList();
            Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Debug, asset, $"{warranties.Count - newWarranties.Count} warranty items have been ignored.");
            return newWarranties;
        }

        return warranties;
    }

    /// <summary>
    /// Logs the warranty scraping exception.
    /// </summary>
    /// <param name="scraper"><inheritdoc/></param>
    /// <param name="warranty"><inheritdoc/></param>
    private void ProcessWarrantyError(ScrapingException scraper, NormalWarranty warranty)
    {
        // Incomplete results are skipped without writing an error or updating LastWarrantyTry.
        if (scraper.Incomplete)
        {
            return;
        }

        // error
        this.SaveWarrantyError(warranty.ScanningAsset, scraper.Message);
        if (scraper.LogException)
        {
            Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Error, warranty.ScanningAsset, scraper, "Normal warranty processing, scraping exception.");
        }
    }

    /// <summary>
    /// Starts warranty processing by the batch service.
    /// </summary>
    /// <param name="compatible">Collection of warranty items that are compatible with the batch service.</param>
    private void StartBatchWarrantyProcessing(List<IScanningAsset> compatible)
    {
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        using (IDbConnection cn = this.db.NewDbConnection())
        {
            this.isBatchWarrantyProcessing = true;

            try
            {
                DateTime start;
                // A ScrapingException thrown by the batch call itself reaches the outer catch and
                // sends the whole batch to single scanning. Exceptions raised for one item are
                // handled inside the loop.
                foreach (KeyValuePair<string, AssetWarranty> a in this.warrantyScraper.GetWarrantyHp(compatible))
                {
                    start = this.dateTimeService.GetDatabaseDateTime();
                    try
                    {
                        this.db.OpenConn(cn);
                        a.Value.Warranties = RemoveIgnoredServiceTypes(a.Value.Warranties, a.Value.ScanningAsset);
                        // Unlike the single path, an empty list here is still saved. This clears
                        // Error and sets LastWarrantySuccess.
                        this.SaveWarranty(a.Value.ScanningAsset, a.Value.Warranties, cn, false);
                    }
                    catch (ScrapingException ex)
                    {
                        if (!ex.Incomplete)
                        {
                            this.SaveWarrantyError(a.Value.ScanningAsset, ex.Message);
                            Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Error, ex, "Batch warranty scraping exception.");
                        }
                    }

                    this.TrackWarrantyScanDuration(cn, this.dateTimeService.GetDatabaseDateTime() - start, a.Value.ScanningAsset.AssetID);
                }
            }
            catch (ScrapingException batchException)
            {
                Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Debug, batchException, "Fallback to HTML scraping.");
                // These assets were already removed from compatibleAssets when the batch snapshot
                // was taken. They now go to PutOnHold and are picked up by the next
                // normal-processing trigger.
                this.QueueHtmlScrapingFallback(compatible);
            }
            catch (Exception ex)
            {
                Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Error, ex, "Batch warranty.");
            }

            this.db.CloseConn(cn);
        }

        // This is reset outside the using block, so it runs even when disposing the connection
        // throws. An exception other than ScrapingException thrown inside a per-item try still
        // ends the loop through the outer catch.
        this.isBatchWarrantyProcessing = false;
    }

    /// <summary>
    /// Fallback process to use the HTML scraping in the case if the batch scanning fails.
    /// </summary>
    /// <param name="assets">The list of assets for which the batch warranty details will be scraped.</param>
    private void QueueHtmlScrapingFallback(List<IScanningAsset> assets)
    {
        foreach (IScanningAsset asset in assets)
        {
            if (!PutOnHold.ContainsKey(asset.AssetUnique))
            {
                PutOnHold.TryAdd(asset.AssetUnique, new NormalWarranty(asset, false));
            }

            compatibleAssets.TryRemove(asset.AssetUnique, out _);
        }
    }

    /// <summary>
    /// Save warranty error.
    /// </summary>
    /// <param name="asset">The asset that the warranty scan was performed on.</param>
    /// <param name="message">Message to save in the warranty error field.</param>
    private void SaveWarrantyError(IScanningAsset asset, string message)
    {
        try
        {
            // The row is created only when the asset exists and has no warranty row yet, so the
            // update below always has a row to change.
            this.db.ExecuteNonQuery("INSERT INTO tblWarranty (AssetID) select AssetID from tblAssets where AssetID = @AssetID and AssetID not in (select AssetID from tblWarranty)", this.db.NewDBParameter("@AssetID", asset.AssetID));
            // The insert above binds AssetID, while this update binds AssetIdNumeric. Both refer
            // to the same asset.
            this.db.ExecuteNonQuery("UPDATE tblWarranty set LastWarrantyTry=@LastWarrantyTry, Error=@Error where AssetID = @AssetID", this.db.NewDBParameter("@LastWarrantyTry", this.dateTimeService.GetDatabaseDateTime()), this.db.NewDBParameter("@Error", message), this.db.NewDBParameter("@AssetID", asset.AssetIdNumeric));
        }
        catch (Exception)
        {
            Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Error, "Saving warranty errors.");
        }
    }

    /// <summary>
    /// Save warranty information.
    /// </summary>
    /// <param name="asset">The asset that the warranty scan was performed on.</param>
    /// <param name="warranties">Collection of warranty items to save.</param>
    /// <param name="cn">Database connection.</param>
    /// <param name="forceStartDate">Determines if the purchase date should be forced to the warranty start date.</param>
    [SuppressMessage(Ralvorix.Development.Constants.CATEGORY_MAINTAINABILITY, "CA1502:AvoidExcessiveComplexity", Justification = Ralvorix.Development.Constants.JUSTIFICATION_CA1502)]
    private void SaveWarranty(IScanningAsset asset, IEnumerable<Warranty> warranties, IDbConnection cn, bool forceStartDate)
    {
        try
        {
            // This mutates the caller's warranty items before anything else reads their end dates.
            FixWarrantyEndDate(warranties);

            int warrantyId = Utils.FixDbNullInt(this.db.ExecuteScalar(cn, "select WarrantyId from tblWarranty where AssetID=@AssetID", this.db.NewDBParameter("@AssetID", asset.AssetID)));
            // FixDbNullInt maps a missing row to 0, so 0 means no tblWarranty row exists and one
            // is inserted with its new identity.
            if (warrantyId == 0)
            {
                this.db.ExecuteInsert("INSERT INTO tblWarranty (AssetId ,LastWarrantyTry) VALUES (@AssetID, @LastWarrantyTry)", out warrantyId, this.db.NewDBParameter("@LastWarrantyTry", this.dateTimeService.GetDatabaseDateTime()), this.db.NewDBParameter("@AssetID", asset.AssetID));
            }

            string purchaseCountry = null;
            DateTime? shipDate = null;
            DateTime? latestWarrantyEndDate = null;
            DateTime? latestWarrantyStartDate = null;
            using (DataTable tblOldWarranty = new DataTable())
            {
                using (DbDataAdapter adapter = this.db.NewDbDataAdapter())
                {
                    adapter.SelectCommand = this.db.NewDbCommand("select * from tblWarrantyDetails where WarrantyId in ( select WarrantyId from tblWarranty where AssetId=@AssetId)", cn);
                    adapter.SelectCommand.Parameters.Add(this.db.NewDBParameter("@AssetId", asset.AssetID));
                    adapter.Fill(tblOldWarranty);
                    Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Debug, asset, $"{tblOldWarranty.Rows.Count} existing warranties found.");

                    using (DataTable tblNewWarranty = tblOldWarranty.Clone())
                    {
                        // Clone copies only the schema. The new table starts empty, and
                        // WarrantyExists only finds duplicates within this scan's own items.
                        tblNewWarranty.Clear();
                        latestWarrantyEndDate = AddNewWarrantyAndGetLatest(warranties, tblNewWarranty, warrantyId, ref latestWarrantyStartDate, ref shipDate, ref purchaseCountry);
                        Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Debug, asset, $"Latest warranty: {latestWarrantyEndDate}." );
                        Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Debug, asset, $"Adding/updating {tblNewWarranty.Rows.Count} warranties.");
                        // Old rows are reconciled with the new set by DatasetComparer. The result
                        // is then written back through the adapter on tblOldWarranty.
                        DatasetComparer.MergeTables(tblOldWarranty, tblNewWarranty, "tblWarrantyDetails", null);
                    }

                    ScanResultStore.Update(adapter, "tblwarrantydetails", tblOldWarranty, cn, false, null);
                }
            }

            // A successful save clears any earlier error. Ship date and purchase country are added
            // only when known, so earlier values are not overwritten with NULL.
            string sql = "update tblwarranty set LastWarrantyTry=@LastWarrantyTry, LastWarrantySuccess=@LastWarrantySuccess, Error=NULL ";
            List<IDbDataParameter> parameters = new List<IDbDataParameter>
            {
                this.db.NewDBParameter("@LastWarrantyTry", this.dateTimeService.GetDatabaseDateTime()), this.db.NewDBParameter("@LastWarrantySuccess", this.dateTimeService.GetDatabaseDateTime()), this.db.NewDBParameter("@AssetId", asset.AssetID)
            };
            if (shipDate.HasValue)
            {
                sql += ", shipDate=@shipDate ";
                parameters.Add(this.db.NewDBParameter("@shipDate", shipDate.Value));
            }

            if (!string.IsNullOrWhiteSpace(purchaseCountry))
            {
                sql += ", purchaseCountry=@purchaseCountry ";
                parameters.Add(this.db.NewDBParameter("@purchaseCountry", purchaseCountry));
            }

            sql += "where AssetId=@AssetId";
            this.db.ExecuteNonQuery(cn, sql, parameters.ToArray());
            using (DataTable tblAssetCustom = new DataTable())
            {
                using (DbDataAdapter adapter = this.db.NewDbDataAdapter())
                {
                    adapter.SelectCommand = this.db.NewDbCommand("select * from tblAssetCustom where AssetID = @assetId", cn);
                    adapter.SelectCommand.Parameters.Add(this.db.NewDBParameter("@assetId", asset.AssetID));
                    adapter.Fill(tblAssetCustom);

                    bool changed = false;
                    // A NULL lock counts as unlocked.
                    if (tblAssetCustom.Rows[0]["PurchaseDateLock"] is DBNull || !Convert.ToBoolean(tblAssetCustom.Rows[0]["PurchaseDateLock"]))
                    {
                        // Ship date takes priority over the warranty start date. forceStartDate
                        // reverses that.
                        if ((shipDate ?? latestWarrantyStartDate).HasValue)
                        {
                            if (forceStartDate)
                            {
                                // With only a ship date known, the ship date is taken.
                                tblAssetCustom.Rows[0]["PurchaseDate"] = (latestWarrantyStartDate ?? shipDate).Value;
                            }
                            else
                            {
                                tblAssetCustom.Rows[0]["PurchaseDate"] = (shipDate ?? latestWarrantyStartDate).Value;
                            }

                            changed = true;
                        }
                    }

                    if (tblAssetCustom.Rows[0]["WarrantydateLock"] is DBNull || !Convert.ToBoolean(tblAssetCustom.Rows[0]["WarrantydateLock"]))
                    {
                        if (latestWarrantyEndDate.HasValue)
                        {
                            Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Debug, asset, "Updating the latest warranty.");
                            tblAssetCustom.Rows[0]["Warrantydate"] = latestWarrantyEndDate.Value;
                            changed = true;
                        }
                    }

                    if (changed)
                    {
                        // tblAssetCustom is written only when a date actually changed.
                        ScanResultStore.Update(adapter, "warranty_tblAssetCustom", tblAssetCustom, cn, false, null);
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Error, ex, "Saving warranties.");
            // Any save failure, including a missing tblAssetCustom row, is stored as the fixed
            // text "Database error". The full exception is only logged.
            this.SaveWarrantyError(asset, "Database error");
        }
    }

    /// <summary>
    /// Shifts warranty end dates that fall on 23:59:59 back by one second.
    /// </summary>
    /// <param name="warranties">Warranty items to fix.</param>
    private static void FixWarrantyEndDate(IEnumerable<Warranty> warranties)
    {
        foreach (Warranty w in warranties)
        {
            if (w.WarrantyEndDate.HasValue)
            {
                // Only end times of exactly 23:59:59 are shifted. For example, 23:59:59.500
                // becomes 23:59:58.500. Other times are not changed.
                if (w.WarrantyEndDate.Value.Hour == 23)
                {
                    if (w.WarrantyEndDate.Value.Minute == 59)
                    {
                        if (w.WarrantyEndDate.Value.Second == 59)
                        {
                            w.WarrantyEndDate = w.WarrantyEndDate.Value.AddSeconds(-1);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Adds new warranty items to the database and gets information on the process.
    /// </summary>
    /// <param name="warranties">Collection of warranty items.</param>
    /// <param name="newTbl">DataTable containing new warranty items.</param>
    /// <param name="warrantyId">The current warranty id.</param>
    /// <param name="latestWarrantyStartDate">The earliest warranty start date.</param>
    /// <param name="shipDate">The device ship date.</param>
    /// <param name="purchaseCountry">The device purchase country.</param>
    /// <returns>The latest warranty end date.</returns>
    private static DateTime? AddNewWarrantyAndGetLatest(IEnumerable<Warranty> warranties, DataTable newTbl, int warrantyId, ref DateTime? latestWarrantyStartDate, ref DateTime? shipDate, ref string purchaseCountry)
    {
        DateTime? latestWarrantyEndDate = null;
        foreach (Warranty warranty in warranties)
        {
            latestWarrantyEndDate = GetLatestWarrantyEndDate(latestWarrantyEndDate, warranty);
            latestWarrantyStartDate = GetLatestWarrantyStartDate(latestWarrantyStartDate, warranty);
            shipDate = GetLatestShipDate(shipDate, warranty);
            purchaseCountry = GetLatestPurchaseCountry(purchaseCountry, warranty);
            // Duplicates are checked against rows already added from this same list. The
            // aggregates above still take every item into account, including duplicates and items
            // without an end date.
            if (!WarrantyExists(newTbl, warranty))
            {
                AddNewWarrantyItem(newTbl, warrantyId, warranty);
            }
        }

        return latestWarrantyEndDate;
    }

    /// <summary>
    /// Adds a new warranty item to the database.
    /// </summary>
    /// <param name="newTbl">DataTable containing new warranty items.</param>
    /// <param name="warrantyId">The current warranty id.</param>
    /// <param name="warranty">The warranty item to be added.</param>
    private static void AddNewWarrantyItem(DataTable newTbl, int warrantyId, Warranty warranty)
    {
        DataRow row = newTbl.NewRow();
        foreach (KeyValuePair<string, object> item in BuildWarrantyValues(warranty, newTbl.Columns))
        {
            row[item.Key] = item.Value;
        }

        row["WarrantyId"] = warrantyId;
        newTbl.Rows.Add(row);
    }

    /// <summary>
    /// Determines if the the warranty item already exists in the database.
    /// </summary>
    /// <param name="newTbl">DataTable containing new warranty items.</param>
    /// <param name="warranty">The warranty item to check.</param>
    /// <returns>True if the warranty item already exists.</returns>
    private static bool WarrantyExists(DataTable newTbl, Warranty warranty)
    {
        // Items without an end date or a service type count as existing, so they are never stored
        // as detail rows.
        if (!warranty.WarrantyEndDate.HasValue || warranty.ServiceType == null)
        {
            return true;
        }

        foreach (DataRow row in newTbl.Rows)
        {
            DateTime? dbWarrantyEndDate = Utils.FixDbNullNullableDateTime(row["WarrantyEndDate"]);
            string dbServiceType = Utils.FixDbNull<string>(row["ServiceType"]);
            if (dbWarrantyEndDate.HasValue)
            {
                // End dates within one second of each other, with the same service type, count as
                // the same item. This matches an item that differs only by the 23:59:59 shift.
                if (Math.Abs((dbWarrantyEndDate.Value - warranty.WarrantyEndDate.Value).TotalSeconds) <= 1 && dbServiceType == warranty.ServiceType)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Gets the most recent purchase country from a data row until from a warranty item.
    /// </summary>
    /// <param name="purchaseCountry">Existing purchase country.</param>
    /// <param name="warranty">The warranty item to perform the comparison with.</param>
    /// <returns>The lastest warranty purchase country .</returns>
    private static string GetLatestPurchaseCountry(string purchaseCountry, Warranty warranty)
    {
        if (string.IsNullOrWhiteSpace(warranty.PurchaseCountry))
        {
            return purchaseCountry;
        }

        // The last non-blank value in list order wins. Values are not compared by date.
        return warranty.PurchaseCountry;
    }

    /// <summary>
    /// Gets the most recent ship date from a data row until from a warranty item.
    /// </summary>
    /// <param name="shipDate">Existing ship date.</param>
    /// <param name="warranty">The warranty item to perform the comparison with.</param>
    /// <returns>The lastest warranty ship date .</returns>
    private static DateTime? GetLatestShipDate(DateTime? shipDate, Warranty warranty)
    {
        if (!warranty.ShipDate.HasValue)
        {
            return shipDate;
        }

        // The last item that has a ship date wins, whatever the date's value.
        return warranty.ShipDate;
    }

    /// <summary>
    /// Gets the earliest warranty start date from the existing value and a warranty item.
    /// </summary>
    /// <param name="latestWarrantyStartDate">Existing warranty start date.</param>
    /// <param name="warranty">The warranty item to perform the comparison with.</param>
    /// <returns>The earliest warranty start date.</returns>
    private static DateTime? GetLatestWarrantyStartDate(DateTime? latestWarrantyStartDate, Warranty warranty)
    {
        if (latestWarrantyStartDate.HasValue)
        {
            // Despite the name, this keeps the earliest start date. An item without a start date
            // replaces the current value only while that value is null.
            if (!(latestWarrantyStartDate > warranty.WarrantyStartDate))
            {
                return latestWarrantyStartDate;
            }
        }

        return warranty.WarrantyStartDate;
    }

    /// <summary> 
    /// Gets the most recent warranty end date from a data row until from a warranty item.
    /// </summary>
    /// <param name="latest">Existing latest warranty end date.</param>
    /// <param name="warranty">The warranty item to perform the comparison with.</param>
    /// <returns>The lastest warranty end date.</returns>
    private static DateTime? GetLatestWarrantyEndDate(DateTime? latest, Warranty warranty)
    {
        if (latest.HasValue)
        {
            // This keeps the latest end date. An item with a null end date never replaces a value
            // already set.
            if (!(latest < warranty.WarrantyEndDate))
            {
                return latest;
            }
        }

        return warranty.WarrantyEndDate;
    }

    /// <summary>
    /// Gets the differnet warranty key/value pairs of a warranty item.
    /// </summary>
    /// <param name="warranty">The warranty item to get the different key/value pairs for.</param>
    /// <param name="columns">Collection of columns to check for data.</param>
    /// <returns>Collection of key/value pairs that store warranty values for database columns.</returns>
    public static IEnumerable<KeyValuePair<string, object>> BuildWarrantyValues(Warranty warranty, DataColumnCollection columns)
    {
        List<KeyValuePair<string, object>> warrantyElements = new List<KeyValuePair<string, object>>();

        if (warranty.WarrantyStartDate.HasValue)
        {
            if (columns.Contains("warrantyStartDate"))
            {
                warrantyElements.Add(new KeyValuePair<string, object>("warrantyStartDate", warranty.WarrantyStartDate));
            }
        }

        if (warranty.WarrantyEndDate.HasValue)
        {
            if (columns.Contains("warrantyEndDate"))
            {
                warrantyElements.Add(new KeyValuePair<string, object>("warrantyEndDate", warranty.WarrantyEndDate));
            }
        }

        if (warranty.ServiceType != null)
        {
            if (columns.Contains("serviceType"))
            {
                // The service type is truncated to 1024 characters; Left(1024) limits the stored
                // length.
                warrantyElements.Add(new KeyValuePair<string, object>("serviceType", warranty.ServiceType.Left(1024)));
            }
        }

        if (warranty.PurchaseCountry != null)
        {
            if (columns.Contains("PurchaseCountry"))
            {
                warrantyElements.Add(new KeyValuePair<string, object>("PurchaseCountry", warranty.PurchaseCountry));
            }
        }

        if (warranty.ShipDate.HasValue)
        {
            if (columns.Contains("ShipDate"))
            {
                warrantyElements.Add(new KeyValuePair<string, object>("ShipDate", warranty.ShipDate));
            }
        }

        return warrantyElements;
    }

    /// <summary>
    /// Add asset to warranty queue if it meets the requirements.
    /// </summary>
    /// <param name="asset">The asset to add to the warranty queue.</param>
    /// <param name="cn">Database connection to use.</param>
    public void AddAssetIfNeeded(IScanningAsset asset, IDbConnection cn)
    {
        if (asset == null)
        {
            return;
        }

        this.GetAssetInfoWarranty(asset);
        if (this.ValidateCheckNeeds(asset, cn))
        {
            this.AddAssetToWarrantyQueue(asset, cn);
        }
    }

    /// <summary>
    /// Loads the manufacturer and serial number of an asset when either is missing.
    /// </summary>
    /// <param name="asset">The asset to complete.</param>
    private void GetAssetInfoWarranty(IScanningAsset asset)
    {
        try
        {
            if (string.IsNullOrWhiteSpace(asset.Manufacturer) || string.IsNullOrWhiteSpace(asset.SerialNumber))
            {
                using (DataTable dtAsset = this.db.ExecuteDataset("SELECT c.Manufacturer, c.Serialnumber FROM tblAssetCustom c WHERE c.AssetID=@AssetID", this.db.NewDBParameter("@AssetID", asset.AssetIdNumeric)))
                {
                    asset.Manufacturer = dtAsset.Rows[0]["Manufacturer"].ToString();
                    asset.SerialNumber = dtAsset.Rows[0]["SerialNumber"].ToString();
                }
            }
        }
        catch (Exception ex)
        {
            Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Error, ex);
        }
    }

    /// <summary>
    /// Determines if an assets needs a warranty check.
    /// </summary>
    /// <param name="asset">The asset to check.</param>
    /// <param name="cn">Database connection to use.</param>
    /// <returns>True if the asset needs a warranty check; else false.</returns>
    private bool ValidateCheckNeeds(IScanningAsset asset, IDbConnection cn)
    {
        try
        {
            // Assets need a known supported manufacturer and a serial number. Serials starting
            // with "vmware" are skipped, since they cannot be matched.
            if (string.IsNullOrWhiteSpace(asset.Manufacturer) || !WarrantyScraper.SupportedManufacturer(asset))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(asset.SerialNumber) || asset.SerialNumber.StartsWith("vmware", StringComparison.InvariantCultureIgnoreCase))
            {
                return false;
            }

            if (asset.AssetType == AssetTypes.ComputerMonitor)
            {
                if (!WarrantyScraper.SupportedMonitorManufacturer(asset))
                {
                    return false;
                }
            }

            // Both wait times are reloaded together when either is missing, so the two stay from
            // the same configuration read.
            if (!asset.TblWaitTime.ContainsKey("warranty") || !asset.TblWaitTime.ContainsKey("warrantyretry"))
            {
                asset.TblWaitTime["warranty"] = this.scanConfig.TsysWaitTime.GetData((int)ScanCFGCode.Warranty);
                asset.TblWaitTime["warrantyretry"] = this.scanConfig.TsysWaitTime.GetData((int)ScanCFGCode.WarrantyRetry);
            }

            return this.CheckAssetScanStatus(asset, cn);
        }
        catch (Exception ex)
        {
            Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Error, ex, "Warranty check needs.");
            return false;
        }
    }

    /// <summary>
    /// Determines if an assets needs a warranty check.
    /// </summary>
    /// <param name="asset">The asset to check.</param>
    /// <param name="cn">Database connection to use.</param>
    /// <returns>True if the asset needs a warranty check; else false.</returns>
    private bool CheckAssetScanStatus(IScanningAsset asset, IDbConnection cn)
    {
        // Because of its WHERE clause, firstScan is always 0 whenever a row comes back. Having no
        // rows is what actually signals a first scan.
        using (DataTable tblWarranty = this.db.ExecuteDataset(cn, "SELECT LastWarrantyTry, LastWarrantySuccess, ForceUpdate, case when exists (select 1 from tblWarranty where AssetId=@AssetId) then 0 else 1 end as firstScan FROM tblWarranty where AssetId=@AssetId", this.db.NewDBParameter("@AssetId", asset.AssetID)))
        {
            int waitdays = asset.TblWaitTime["warranty"].WaitDays;
            int retrydays = asset.TblWaitTime["warrantyretry"].WaitDays;
            int mode = (int)asset.TblWaitTime["warranty"].Mode;
            // Only modes 1 and 3 allow scanning. Any other mode blocks the scan even when
            // ForceUpdate is set.
            if (mode != 1 && mode != 3)
            {
                return false; // not in mode scan
            }

            if (tblWarranty.Rows.Count == 0)
            {
                return true; // firstscan
            }

            DataRow warrantyRow = tblWarranty.Rows[0];
            // If first scan or forced update needed, always scan asset
            if ((int)warrantyRow["firstScan"] > 0 || (bool)warrantyRow["ForceUpdate"])
            {
                return true;
            }

            if (waitdays == 0)
            {
                return true;
            }

            // A success older than waitdays triggers a rescan. For example, with waitdays 30, a
            // success 31 days ago triggers one.
            if (!(warrantyRow["LastWarrantySuccess"] is DBNull) && (DateTime)warrantyRow["LastWarrantySuccess"] <= this.dateTimeService.GetDatabaseDateTime().AddDays(Convert.ToDouble(-waitdays)))
            {
                return true;
            }

            if (warrantyRow["LastWarrantyTry"] is DBNull)
            {
                return true;
            }

            // When the last success is at or before the last try, no retry is made. Equal
            // timestamps, as SaveWarranty writes them, mean the last attempt succeeded.
            if (!(warrantyRow["LastWarrantySuccess"] is DBNull) && (DateTime)warrantyRow["LastWarrantySuccess"] <= (DateTime)warrantyRow["LastWarrantyTry"])
            {
                // result from lastTried is newer
                return false;
            }

            if (retrydays == 0)
            {
                return true;
            }

            // A failed try older than retrydays is retried. For example, with retrydays 7, a try 8
            // days ago is retried.
            if ((DateTime)warrantyRow["LastWarrantyTry"] <= this.dateTimeService.GetDatabaseDateTime().AddDays(Convert.ToDouble(-retrydays)))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Adds an asset to the warranty queue.
    /// <param name="asset">The asset to add to the warranty queue.</param>
    /// <param name="cn">Database connection to use.</param>
    /// </summary>
    private void AddAssetToWarrantyQueue(IScanningAsset asset, IDbConnection cn)
    {
        try
        {
            // The NOT EXISTS check keeps at most one queue row per asset. Repeated calls add
            // nothing.
            this.db.ExecuteNonQuery(cn, "INSERT INTO TsysWarrantyQueue (AssetId) SELECT AssetId FROM tblassets WHERE AssetId=@assetid and NOT EXISTS (SELECT 1 FROM TsysWarrantyQueue WHERE AssetId=@assetid)", this.db.NewDBParameter("@assetid", asset.AssetIdNumeric));
        }
        catch (Exception ex)
        {
            Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Error, ex);
        }
    }

    /// <summary>
    /// Database warranty table.
    /// </summary>
    /// <param name="cn">The database connection to use.</param>
    /// <returns>An asset on which to perform a warranty scan.</returns>
    private ScanningAsset GetFirstTsysWarranty(IDbConnection cn)
    {
        try
        {
            this.db.OpenConn(cn);
            object assetId = this.scanConfig.SqlRepository.GetFirstTsysWarranty(this.db, cn);
            if (assetId == null)
            {
                return null;
            }

            // The queue row is deleted as soon as it is read. An asset that fails later is not
            // retried unless something re-queues it.
            this.db.ExecuteNonQuery(cn, "delete from TsysWarrantyQueue where assetId = @assetId", this.db.NewDBParameter("@assetId", assetId.ToString()));

            ScanningAsset asset = this.scanningAssetFactory.Create();
            asset.AssetID = assetId.ToString();
            asset.ScanMethod = ScanMethod.Query;
            asset.ScanMethodDescription = "Warranty";

            return asset;
        }
        catch (Exception)
        {
            // Returning null on failure looks like an empty queue to the caller, which then
            // flushes the pending lists and stops.
            return null;
        }
    }

    /// <summary>
    /// Tracks warranty scan durations.
    /// </summary>
    /// <param name="cn">The database connection to use.</param>
    /// <param name="scantime">Determines how long it took to scan a specific asset.</param>
    /// <param name="assetID">The asset id of the asset that was scanned.</param>
    private void TrackWarrantyScanDuration(IDbConnection cn, TimeSpan scantime, string assetID)
    {
        try
        {
            this.db.OpenConn(cn);
            // This is a two-statement upsert keyed by AssetID and the Warranty CFG code. The scan
            // time is stored in seconds; for example, 2.5 s is stored as 2.5.
            string sql = (int)this.db.ExecuteScalar(cn, "select COUNT(1) from TsysLastscan s where s.AssetID =@AssetId and CFGCode = @cfgcode", this.db.NewDBParameter("@AssetId", assetID), this.db.NewDBParameter("@cfgcode", (int)ScanCFGCode.Warranty)) > 0 ? "UPDATE TsysLastscan SET lasttime=@lasttime,scantime=@scantime WHERE AssetID=@AssetID AND CFGcode=@cfgcode" : "INSERT INTO TsysLastscan (AssetID, CFGcode, lasttime, Scantime) VALUES (@AssetID, @cfgcode, @lasttime, @scantime)";
            this.db.ExecuteNonQuery(cn, sql, this.db.NewDBParameter("@lasttime", this.dateTimeService.GetDatabaseDateTime()), this.db.NewDBParameter("@AssetID", assetID), this.db.NewDBParameter("@cfgcode", (int)ScanCFGCode.Warranty), this.db.NewDBParameter("@scantime", scantime.TotalSeconds));
        }
        catch (Exception ex)
        {
            Logger.LogSection(LogSection.WARRANTYSCANNING, LogLevel.Error, ex, "Warranty last scanned.");
        }
    }
}
