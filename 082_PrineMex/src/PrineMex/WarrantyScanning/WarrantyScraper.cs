/*
 * Looks up hardware warranty records for scanned assets by manufacturer, combining HTTP scraping
 * of support pages with an HP batch API. GetWarranty maps the asset's manufacturer text to a
 * WarrantyManufacturer and builds a serial-first parameter array. It then either hands the serial
 * to a factory-supplied scanner or falls into a per-manufacturer legacy path that downloads HTML,
 * JSON or form-posted pages and turns them into Warranty objects through GetDateTime. The legacy
 * paths share the proxy and timeout set by SetProxy, the two GetHttpResponse helpers that cap how
 * much of a page is read, and fallbacks such as IBM to Lenovo and HP page to HPE form. The batch
 * HP path authenticates, submits every usable serial as one JSON job, waits for it and maps
 * results back by serial, caching the access token in instance state between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Security.Authentication;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using HtmlAgilityPack;
using PrineMex.BL;
using PrineMex.Domain.Scanning;
using PrineMex.Logging;
using PrineMex.Utilities;
using PrineMex.Utilities.ELinq;
using PrineMex.Utilities.Strings;
using PrineMex.Utilities.URI;
using Ralvorix.WarrantyScanning;
using PrineMex.Interfaces;
using PrineMex.WarrantyScanning.Helper;
using Newtonsoft.Json.Linq;
using Service.WarrantyScanning;

namespace PrineMex.WarrantyScanning
{
    /// <summary>
    ///     Class that can retrieve serial/service-tag warranty information from:
    ///     ------------------------------------------------------------------------
    ///     From HP:        https://support.hp.com and https://support.hpe.com/hpsc/wc/public/find
    ///     From Lenovo:    https://pcsupport.lenovo.com
    ///     From IBM:       https://www-947.ibm.com/support/entry/portal
    ///     From Fujitsu:   https://support.ts.fujitsu.com/ProductCheck/Default.aspx
    ///     From Toshiba:   https://support.dynabook.com/support/warrantyResults
    ///     ------------------------------------------------------------------------
    /// </summary>
    public class WarrantyScraper : IWarrantyScraper, IHasProxySettings
    {
        /// <summary>
        /// Source of the current time for token expiry, request throttling and the elapsed-time
        /// text in connection errors; every time read in this class goes through
        /// GetDatabaseDateTime.
        /// </summary>
        private readonly IDateTimeService dateTimeService;
        /// <summary>
        /// Supplies a dedicated scanner per manufacturer; when it returns null, GetWarranty uses
        /// the legacy scraping switch instead.
        /// </summary>
        private readonly IWarrantyScannerFactory warrantyScannerFactory;
        /// <summary>
        /// Used by the HP batch API path for the cached key lookup, credential decoding and
        /// building HpWarrantyApiClient.
        /// </summary>
        private readonly IScanConfig scanConfig;
        /// <summary>
        /// Names of the JSON arrays read, in this order, from the Lenovo warranty object; a missing
        /// or unreadable array is logged and skipped without stopping the others.
        /// </summary>
        private readonly string[] _warrantyCollectionList = { "BaseWarranties", "UpmaWarranties", "AodWarranties", "SaeWarranties", "ContractWarranties", "InstantWarranties", "OtherServices" };
        /// <summary>
        /// Cache of the HP API access token mapped to its local expiry. It holds at most one entry
        /// because every add is preceded by Clear, and it is cleared on API failures so the next
        /// batch authenticates again.
        /// </summary>
        private readonly Dictionary<string, DateTime> hpTokenWithExpire = new Dictionary<string, DateTime>();
        /// <summary>
        /// Manufacturers for which SupportedMonitorManufacturer answers true.
        /// </summary>
        private static readonly List<WarrantyManufacturer> _supportedMonitorManufacturers = new List<WarrantyManufacturer>() { WarrantyManufacturer.Dell, WarrantyManufacturer.HP, WarrantyManufacturer.Generic };
        /// <summary>
        /// Time of the last HPE form request, used to space those requests at least 20 seconds
        /// apart; tick 0 makes the first computed wait negative, so the first request is not
        /// delayed.
        /// </summary>
        private DateTime lenovoLastWarrantyRequestTimestamp = new DateTime(0);

        /// <summary>
        ///     Initializes a new instance of the <see cref="WarrantyScraper" /> class.
        /// </summary>
        public WarrantyScraper(IDateTimeService dateTimeService, IWarrantyScannerFactory warrantyScannerFactory, IScanConfig scanConfig)
            : this(null, 0, 100000)
        {
            // The chained private constructor has already run SetProxy with no address, leaving no
            // proxy and a 100000 ms timeout; these null checks run after that.
            this.dateTimeService = dateTimeService ?? throw new ArgumentNullException(nameof(dateTimeService));
            this.warrantyScannerFactory = warrantyScannerFactory ?? throw new ArgumentNullException(nameof(warrantyScannerFactory));
            this.scanConfig = scanConfig ?? throw new ArgumentNullException(nameof(scanConfig));
        }

        /// <summary>
        /// Reached only through the public constructor's chain; with a null address it puts the
        /// proxy settings into their default state.
        /// </summary>
        private WarrantyScraper(string proxyAddress, int proxyPort, int proxyTimeout)
        {
            SetProxy(proxyAddress, proxyPort, proxyTimeout);
        }

        /// <summary>
        ///     Construct and initializes a proxy.
        /// </summary>
        public IWebProxy Proxy 
        { 
            // Assigned to every outgoing request built here, including those from
            // ProxiedWebClient; SetProxy is the only writer.
            get;
            private set; 
        }

        /// <summary>
        /// Request timeout in milliseconds applied to every HttpWebRequest and ProxiedWebClient
        /// request; it is 100000 unless SetProxy received a usable address and port.
        /// </summary>
        public int TimeOut 
        { 
            get;
            private set; 
        }

        /// <summary>
        ///     Sets the proxy parameters.
        /// </summary>
        /// <param name="proxyAddress">Proxy URL.</param>
        /// <param name="proxyPort">Proxy Port.</param>
        /// <param name="proxyTimeout">Proxy connection timeout (ms).</param>
        /// <param name="login">Login.</param>
        /// <param name="password">Password.</param>
        /// <param name="domain">Domain.</param>
        public void SetProxy(string proxyAddress, int proxyPort, int proxyTimeout, string login = null, string password = null, string domain = null)
        {
            // A blank address or a non-positive port disables the proxy and restores the 100000 ms
            // default, ignoring proxyTimeout; e.g. SetProxy("proxy", 0, 5000) leaves TimeOut at
            // 100000.
            if (string.IsNullOrWhiteSpace(proxyAddress) || proxyPort <= 0)
            {
                Proxy = null;
                TimeOut = 100000;
                return;
            }

            // The caller's timeout is applied only together with a proxy.
            TimeOut = proxyTimeout;
            Proxy = new WebProxy(proxyAddress, proxyPort);

            // Credentials are attached only when both login and password are non-blank; domain may
            // stay null.
            if (!string.IsNullOrWhiteSpace(login) && !string.IsNullOrWhiteSpace(password))
            {
                // The password is passed through MyStrings.StringToSecureString before the
                // NetworkCredential is built.
                Proxy.Credentials = new NetworkCredential(login, MyStrings.StringToSecureString(password), domain);
            }
        }

        /// <summary>
        /// Get warranty from a manufacturer
        /// </summary>
        /// <param name="assetWarranty">Asset details needed to retrieve info</param>
        /// <param name="scanConfig">Scan config details</param>
        /// <param name="forceManufacturer">Used to force certain manufacturer, used in certain case where we don't have a manufacturer (tool scanning)</param>
        /// <returns>Returns warranties for an asset</returns>
        /// <exception cref="ScrapingException"></exception>
        public List<Warranty> GetWarranty(NormalWarranty assetWarranty, IScanConfig scanConfig, bool forceManufacturer = false)
        {
            // Any exception other than ScrapingException is wrapped as "Unknown error", so callers
            // see only ScrapingException from this method.
            try
            {
                // Manufacturer detection and the parameter array come first because both the
                // factory lookup and the legacy switch depend on them.
                WarrantyManufacturer warrantyManufacturer = GetWarrantyManufacturer(assetWarranty.ScanningAsset);
                string[] parameters = GetWarrantyScrapParameters(assetWarranty.ScanningAsset, warrantyManufacturer);

                IWarrantyScanner warrantyScanner = warrantyScannerFactory.GetWarrantyScanner(warrantyManufacturer);
                if (warrantyScanner == null)
                {
                    // No dedicated scanner for this manufacturer: use the built-in scraping
                    // routines, which read the parameter array by position.
                    return GetWarrantyForOldScanners(warrantyManufacturer, parameters, assetWarranty);
                }

                Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, assetWarranty.ScanningAsset, $"Get warranty from {warrantyScanner.Manufacturer} warranty scanner.");
                // Dedicated scanners receive only the serial, parameters[0], which every branch of
                // GetWarrantyScrapParameters puts first.
                var arguments = new Dictionary<InformationKey, string>()
                {
                    { InformationKey.Serial, parameters[0] }
                };

                // Blocks the calling thread until the async scanner finishes;
                // ConfigureAwait(false) keeps the continuation off any captured context while
                // waiting.
                return warrantyScanner.GetWarranties(arguments).ConfigureAwait(false).GetAwaiter().GetResult();
            }
            catch (ScrapingException ex)
            {
                // LogException decides whether the full exception or just its message is logged;
                // either way the same exception is rethrown with its stack trace intact.
                if (ex.LogException)
                {
                    Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Error, assetWarranty.ScanningAsset, ex, "Warranty scraper exception");
                }
                else
                {
                    Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Error, assetWarranty.ScanningAsset, $"Warranty scraper exception: {ex.Message}");
                }

                throw;
            }
            catch (Exception ex)
            {
                throw new ScrapingException("Unknown error", ex, false, true);
            }
        }

        private List<Warranty> GetWarrantyForOldScanners(WarrantyManufacturer warrantyManufacturer, string[] parameters, NormalWarranty assetWarranty)
        {
            // Parameter positions follow GetWarrantyScrapParameters: Lenovo gets serial, model and
            // SKU; IBM gets serial and model; Fujitsu and Toshiba get only the serial.
            switch (warrantyManufacturer)
            {
                case WarrantyManufacturer.HP:
                    Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, assetWarranty.ScanningAsset, "Get HP warranty.");
                    return GetWarrantyHp(parameters, assetWarranty);

                case WarrantyManufacturer.Lenovo:
                    Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, assetWarranty.ScanningAsset, "Get Lenovo warranty.");
                    return GetWarrantyLenovo(parameters[0], parameters[1], parameters[2], assetWarranty.ScanningAsset);

                case WarrantyManufacturer.IBM:
                    Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, assetWarranty.ScanningAsset, "Get IBM warranty.");
                    return GetWarrantyIBM(parameters[0], parameters[1], assetWarranty.ScanningAsset);

                case WarrantyManufacturer.Fujitsu:
                    Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, assetWarranty.ScanningAsset, "Get Fujitsu warranty.");
                    return GetWarrantyFujitsu(parameters[0]);

                case WarrantyManufacturer.Toshiba:
                    Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, assetWarranty.ScanningAsset, "Get Toshiba warranty.");
                    // Set before the request, so the flag is on the asset warranty even if the
                    // Toshiba lookup throws.
                    assetWarranty.ForceStartDate = true;
                    return GetWarrantyToshiba(parameters[0]);
            }

            // Reached for Dell, Generic, Unknown or any other value when the factory supplied no
            // scanner.
            throw new ScrapingException("Unknown manufacturer");
        }

        private List<Warranty> GetWarrantyHp(string[] parameters, NormalWarranty assetWarranty)
        {
            // Any stored result for this asset in the shared WarrantyResults map is dropped before
            // a new lookup starts.
            if (global::WarrantyScanner.WarrantyResults.ContainsKey(assetWarranty.ScanningAsset.AssetUnique))
            {
                global::WarrantyScanner.WarrantyResults.TryRemove(assetWarranty.ScanningAsset.AssetUnique, out _);
            }

            // Keeps only the most recent ScrapingException so it can be rethrown if neither source
            // yields warranties.
            ScrapingException lastException = null;
            List<Warranty> warranties = null;

            // The HP page lookup needs both serial and SKU, so it is tried only when the parameter
            // array has a second element; blank values make GetWarrantyHpById throw, which is
            // caught here.
            if (parameters != null && parameters.Length > 1)
            {
                try
                {
                    warranties = GetWarrantyHpById(parameters[0], parameters[1]);
                    if (!warranties.IsNullOrEmpty())
                    {
                        return warranties;
                    }
                }
                catch (ScrapingException scrapingException)
                {
                    lastException = scrapingException;
                }
            }

            // The HPE form lookup runs whenever the HP page returned nothing or failed.
            try
            {
                warranties = GetWarrantyHp(assetWarranty.ScanningAsset);
            }
            catch (ScrapingException scrapingException)
            {
                lastException = scrapingException;
            }
            
            if (!warranties.IsNullOrEmpty())
            {
                return warranties;
            }

            // Results win over errors: an exception is rethrown only when both lookups came back
            // empty. If the page lookup threw and the form lookup returned an empty list, the
            // page's exception is the one thrown.
            if (lastException != null)
            {
                throw lastException;
            }
                    
            // Empty with no exception means both sites answered but listed nothing.
            Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, assetWarranty.ScanningAsset, "No warranty found.");
            return new List<Warranty>();
        }

        /// <summary>
        /// Two-step Lenovo lookup by serial: resolve a product id, then scrape the warranty page
        /// for it. Any failure is logged at debug level and an empty list comes back, so
        /// GetWarrantyLenovo can fall through to the form lookup.
        /// </summary>
        private List<Warranty> GetWarrantyLenovoByDeviceType(string deviceType, IScanningAsset scanningAsset)
        {
            var warranties = new List<Warranty>();
            string countryCode = string.Empty;

            try
            {
                countryCode = GetCountryCodeLenovo(deviceType);
                warranties = GetDataLenovo(countryCode, deviceType, scanningAsset);
            }
            catch (Exception ex)
            {
                // Because warranties was initialised before the try, an exception here still
                // returns an empty list rather than null.
                Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, scanningAsset, ex, $"{"Parsing error contacting pcsupport.lenovo.com using serial"} {deviceType}.{(Proxy != null ? " Try increasing the 'time-out' value for proxy connections." : string.Empty)}");
            }

            // Empty here means the product search found nothing; if GetCountryCodeLenovo itself
            // threw, countryCode is also still empty, so both messages are logged.
            if (string.IsNullOrEmpty(countryCode))
            {
                Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, scanningAsset, "No data found on pcsupport.lenovo.com using serial " + deviceType + ".");
            }

            return warranties;
        }

        /// <summary>
        /// Queries the product search API with the serial and returns the Id of the first product
        /// in the JSON array; GetDataLenovo uses that value as the product path segment.
        /// </summary>
        private string GetCountryCodeLenovo(string deviceType)
        {
            // ProxiedWebClient applies this scraper's proxy and timeout to the download.
            using (var dwnld = new ProxiedWebClient(this))
            {
                string jsonProductResult = dwnld.DownloadString(UriHelper.SetValidProtocolToUrl("pcsupport.lenovo.com/api/mse/", true) + "getproducts?productId=" + deviceType);
                // A body of two characters or fewer, such as "[]", means no product matched.
                if (jsonProductResult.Length <= 2)
                {
                    return string.Empty;
                }

                // Parsed as dynamic, so a missing Id or a non-array body surfaces as a runtime
                // exception that the caller catches.
                dynamic jsonProduct = JArray.Parse(jsonProductResult);

                return jsonProduct[0]["Id"];
            }
        }

        /// <summary>
        ///     Reads the warranty data embedded in the Lenovo product warranty page.
        /// </summary>
        /// <param name="productId">Lenovo product id.</param>
        /// <param name="serial">Serial of the asset.</param>
        /// <param name="scanningAsset">Asset we are checking warranty for.</param>
        /// <returns>Returns warranty for an asset<see cref="List{Warranty}" />.</returns>
        private List<Warranty> GetDataLenovo(string productId, string serial, IScanningAsset scanningAsset)
        {
            // An empty product id yields an empty list without any request.
            var warranties = new List<Warranty>();
            if (string.IsNullOrEmpty(productId))
            {
                return warranties;
            }

            var url = UriHelper.SetValidProtocolToUrl("pcsupport.lenovo.com/products/", true) + productId + "/warranty?linkTrack=Caps%3ABody_SearchProduct&searchType=6&keyWordSearch=";
            // Only script elements are kept; the warranty data is a JavaScript assignment inside
            // one of them.
            List<HtmlNode> scriptNodes = GetHttpResponse(url, null).DocumentNode.Descendants().Where(node => node.Name == "script").ToList();
            if (!scriptNodes.Any())
            {
                return warranties;
            }

            // First throws when no script contains the assignment; GetWarrantyLenovoByDeviceType
            // catches and logs that.
            string script = scriptNodes
                .Where(node => node.InnerHtml.IndexOf("ds_warranties = ", StringComparison.InvariantCultureIgnoreCase) > -1)
                .Select(node => node.InnerHtml)
                .First();

            int variableIndex = script.IndexOf("ds_warranties = ", StringComparison.InvariantCultureIgnoreCase);
            // 16 is the length of "ds_warranties = ", so valueIndex points at the first character
            // of the assigned value.
            int valueIndex = variableIndex + 16;
            // Length up to the next Environment.NewLine; when no newline follows, IndexOf returns
            // -1 and the length goes negative, which selects the take-the-rest branch below.
            int valueLength = script.IndexOf(Environment.NewLine, valueIndex, StringComparison.InvariantCultureIgnoreCase) - valueIndex;

            // With a newline found, the character just before it is dropped and the rest trimmed,
            // so a value "{...};" before the newline loses its final ";". Without a newline the
            // whole remainder of the script is taken.
            string jsonWarranties = valueLength > 0
                ? script.Substring(valueIndex, valueLength - 1).Trim()
                : script.Substring(valueIndex);

            // Handles the form "window.ds_warranties || {...}"; 24 is the length of
            // "window.ds_warranties || ", so what remains is the object literal.
            if (jsonWarranties.IndexOf("window.ds_warranties || ", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                jsonWarranties = jsonWarranties.Substring(24);
            }

            // Removes any remaining trailing semicolons so JObject.Parse sees a bare object.
            jsonWarranties = jsonWarranties.Trim().TrimEnd(';');
            if (!string.IsNullOrEmpty(jsonWarranties))
            {
                // JObject.Parse throws on anything that is not a JSON object; the exception
                // reaches the caller's catch.
                dynamic warrantyData = JObject.Parse(jsonWarranties);
                ParseLenovoWarranties(serial, scanningAsset, _warrantyCollectionList, warrantyData, warranties);
            }

            return warranties;
        }

        /// <summary>
        /// Walks each named collection and turns every item that has an end date into a Warranty;
        /// items without an end date are skipped. A failure inside one collection abandons the rest
        /// of that collection but keeps warranties already added and moves on to the next name.
        /// </summary>
        private static void ParseLenovoWarranties(string serial, IScanningAsset scanningAsset, string[] warrantyCollections, dynamic warrantyData, List<Warranty> warranties)
        {
            foreach (string warrantyType in warrantyCollections)
            {
                try
                {
                    // Indexing a missing collection gives null, and enumerating that throws; the
                    // catch below logs it at debug level.
                    dynamic warrantyItems = warrantyData[warrantyType];
                    foreach (dynamic warrantyItem in warrantyItems)
                    {
                        // Keys are looked up by the text EnumHelper.GetDescription returns for
                        // each LenovoWarrantyField value.
                        if (!warrantyItem.ContainsKey(EnumHelper.GetDescription(LenovoWarrantyField.EndDate)))
                        {
                            continue;
                        }

                        var warranty = new Warranty();
                        // The start date is optional and stays null when absent; Lenovo dates are
                        // parsed as yyyy-MM-dd, e.g. "2021-03-05".
                        if (warrantyItem.ContainsKey(EnumHelper.GetDescription(LenovoWarrantyField.StartDate)))
                        {
                            warranty.WarrantyStartDate = GetDateTime(warrantyItem[EnumHelper.GetDescription(LenovoWarrantyField.StartDate)].ToString(), WarrantyManufacturer.Lenovo);
                        }

                        warranty.WarrantyEndDate = GetDateTime(warrantyItem[EnumHelper.GetDescription(LenovoWarrantyField.EndDate)].ToString(), WarrantyManufacturer.Lenovo);

                        SetLenovoServiceType(warranty, warrantyItem);
                        SetLenovoPurchaseCountry(warranty, warrantyItem);

                        warranties.Add(warranty);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, scanningAsset, ex, $"Parsing error for warranty type '{warrantyType}' on data retrieved from pcsupport.lenovo.com using serial {serial}.");
                }
            }
        }

        /// <summary>
        /// Joins name, SLA and description, each followed by a space except the last, skipping
        /// absent keys; e.g. name "Base" and description "Depot" give "Base Depot", while a name
        /// alone gives "Base " with its trailing space.
        /// </summary>
        private static void SetLenovoServiceType(Warranty warranty, dynamic warrantyItem)
        {
            warranty.ServiceType = (warrantyItem.ContainsKey(EnumHelper.GetDescription(LenovoWarrantyField.Name)) ? warrantyItem[EnumHelper.GetDescription(LenovoWarrantyField.Name)] + " " : "")
                                   + (warrantyItem.ContainsKey(EnumHelper.GetDescription(LenovoWarrantyField.Sla)) ? warrantyItem[EnumHelper.GetDescription(LenovoWarrantyField.Sla)] + " " : "")
                                   + (warrantyItem.ContainsKey(EnumHelper.GetDescription(LenovoWarrantyField.Description)) ? warrantyItem[EnumHelper.GetDescription(LenovoWarrantyField.Description)] : "");
        }

        /// <summary>
        /// Fills PurchaseCountry from the first present key in the order country code, country
        /// name, asset location; with none of them it is set to an empty string rather than left
        /// null.
        /// </summary>
        private static void SetLenovoPurchaseCountry(Warranty warranty, dynamic warrantyItem)
        {
            if (warrantyItem.ContainsKey(EnumHelper.GetDescription(LenovoWarrantyField.CountryCode)))
            {
                warranty.PurchaseCountry = warrantyItem[EnumHelper.GetDescription(LenovoWarrantyField.CountryCode)].ToString();
                return;
            }

            if (warrantyItem.ContainsKey(EnumHelper.GetDescription(LenovoWarrantyField.CountryName)))
            {
                warranty.PurchaseCountry = warrantyItem[EnumHelper.GetDescription(LenovoWarrantyField.CountryName)].ToString();
                return;
            }

            if (warrantyItem.ContainsKey(EnumHelper.GetDescription(LenovoWarrantyField.AssetLocation)))
            {
                warranty.PurchaseCountry = warrantyItem[EnumHelper.GetDescription(LenovoWarrantyField.AssetLocation)].ToString();
                return;
            }

            warranty.PurchaseCountry = string.Empty;
        }

        /// <summary>
        /// Scrapes the HP warranty result page for a serial and SKU. Blank inputs throw before any
        /// request; every later failure, including connection errors from GetHttpResponse, is
        /// rewrapped as a parsing error naming the URL.
        /// </summary>
        private List<Warranty> GetWarrantyHpById(string serial, string systemSku)
        {
            if (string.IsNullOrWhiteSpace(serial))
            {
                throw new ScrapingException("No serial found");
            }

            if (string.IsNullOrWhiteSpace(systemSku))
            {
                throw new ScrapingException("No systemSku found");
            }

            var warranties = new List<Warranty>();
            // HP dates from this page are parsed with the invariant culture's English month names
            // in the form "MMMM dd, yyyy", e.g. "March 05, 2021".
            var url = "https://support.hp.com/us-en/warrantyresult?serialNo=" + serial + "&sku=" + systemSku;

            try
            {
                var doc = GetHttpResponse(url, null);

                // Base warranty rows sit under the warrantyResultBase div; each span with a 'key'
                // class is a label such as Start date.
                HtmlNodeCollection nodeCollection = doc.DocumentNode.SelectNodes("//div[@id='warrantyResultBase']//span[contains(@class, 'key')]");
                // No labels means the page has no warranty for this serial and SKU, which is an
                // empty result, not an error.
                if (nodeCollection == null || nodeCollection.Count <= 0)
                {
                    return warranties; // warranty not found
                }

                GetWarrantyHp(warranties, nodeCollection);

                // Extended panels are numbered from 1 upward; the loop reads
                // panelExtendedAdditional_1, _2 and so on until the first number with no labels,
                // and searchAgain only forces the first pass. E.g. with panels 1 and 2 present,
                // three queries run and divNumber ends at 3.
                var searchAgain = true;
                var foundResults = false;
                var divNumber = 1;
                while (searchAgain || foundResults)
                {
                    searchAgain = false;
                    nodeCollection = doc.DocumentNode.SelectNodes("//div[@id='panelExtendedAdditional_" + divNumber + "']//span[contains(@class, 'key')]");
                    if (nodeCollection != null
                        && nodeCollection.Count > 0)
                    {
                        divNumber++;
                        foundResults = true;
                        GetWarrantyHp(warranties, nodeCollection);
                    }
                    else
                    {
                        foundResults = false;
                    }
                }

                return warranties;
            }
            catch (Exception)
            {
                // The inner exception carries the URL and, when a proxy is in use, a hint about
                // the proxy timeout; the caught exception itself is not attached.
                throw new ScrapingException("Parsing error", new Exception("Cannot parse '" + url + "'" + (Proxy != null ? "\r\nTry increasing the 'time-out' value for proxy connections." : string.Empty)), false, true);
            }
        }

        /// <summary>
        ///     Parse the HP warranty values.
        /// </summary>
        /// <param name="warranties">Warranties array.</param>
        /// <param name="nodeCollection">HTML doc.</param>
        private static void GetWarrantyHp(List<Warranty> warranties, HtmlNodeCollection nodeCollection)
        {
            // Label state survives across all span collections in this call, so a start date, end
            // date and service type found in different spans still form one warranty. Once all
            // three are set a warranty is emitted and the state resets; an incomplete set left at
            // the end is dropped.
            var startDate = string.Empty;
            var endDate = string.Empty;
            var serviceType = string.Empty;

            // Each label span's child nodes are scanned; the label text is matched
            // case-insensitively after removing tabs and CRLF pairs.
            IReadOnlyCollection<HtmlNodeCollection> readOnlyListCollection = nodeCollection.Select(r => r.ChildNodes).ToList();

            foreach (HtmlNodeCollection collection in readOnlyListCollection)
            {
                for (var c = 0; c < collection.Count; c++)
                {
                    string text = collection[c].InnerText.Replace("\t", string.Empty).Replace("\r\n", string.Empty).Trim();

                    if (string.Equals(text, "start date", StringComparison.InvariantCultureIgnoreCase))
                    {
                        // The value lives four levels up from the label text node, in the first
                        // descendant div whose class contains col-lg-17; if that path finds
                        // nothing, indexing the result throws and the caller reports a parsing
                        // error.
                        startDate = collection[c].SelectNodes("../../../..//div[contains(@class, 'col-lg-17')]")[0].InnerText.Replace("\t", string.Empty).Replace("\r\n", string.Empty).Trim();
                    }
                    else if (string.Equals(text, "end date", StringComparison.InvariantCultureIgnoreCase))
                    {
                        endDate = collection[c].SelectNodes("../../../..//div[contains(@class, 'col-lg-17')]")[0].InnerText.Replace("\t", string.Empty).Replace("\r\n", string.Empty).Trim();
                    }
                    else if (string.Equals(text, "service type", StringComparison.InvariantCultureIgnoreCase))
                    {
                        serviceType = collection[c].SelectNodes("../../../..//div[contains(@class, 'col-lg-17')]")[0].InnerText.Replace("\t", string.Empty).Replace("\r\n", string.Empty).Trim();
                    }

                    // Checked after every child node, so the warranty is produced as soon as the
                    // third field arrives, whatever order the labels come in.
                    if (!string.IsNullOrWhiteSpace(startDate) && !string.IsNullOrWhiteSpace(endDate) && !string.IsNullOrWhiteSpace(serviceType))
                    {
                        var warranty = new Warranty
                        {
                            ServiceType = serviceType,
                            WarrantyStartDate = GetDateTime(startDate, WarrantyManufacturer.HP),
                            WarrantyEndDate = GetDateTime(endDate, WarrantyManufacturer.HP)
                        };
                        warranties.Add(warranty);

                        // clean values for next warranty
                        startDate = string.Empty;
                        endDate = string.Empty;
                        serviceType = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        ///     Gets the warranty from HPE.
        /// </summary>
        /// <param name="scanningAsset">Asset we want to retrieve the warranty info.</param>
        /// <returns>
        ///     Returns the available warranties
        ///     <see cref="List{Warranty}" />.
        /// </returns>
        /// <exception cref="ScrapingException">"No serial found</exception>
        private List<Warranty> GetWarrantyHp(IScanningAsset scanningAsset)
        {
            // HPE form lookup by serial, with a second attempt that adds country US and the system
            // SKU when the first finds no table. Any failure inside the try, including connection
            // errors, is rewrapped as a parsing error naming the form parameters.
            if (string.IsNullOrWhiteSpace(scanningAsset.SerialNumber))
            {
                throw new ScrapingException("No serial found");
            }

            // Form body; %5B and %5D are the encoded brackets of rows[0].
            string parameters = "lang=us&rows%5B0%5D.item.serialNumber=" + scanningAsset.SerialNumber;

            var warranties = new List<Warranty>();
            try
            {
                // Wait until at least 20 seconds have passed since the previous request
                TimeSpan sleepTime = lenovoLastWarrantyRequestTimestamp - dateTimeService.GetDatabaseDateTime() + new TimeSpan(0, 0, 20);
                // Worked example: last request at 10:00:00 and now 10:00:05 gives 10:00:00 -
                // 10:00:05 + 20 s = 15 s of sleep; at 10:00:30 the result is negative and no wait
                // happens.
                if (sleepTime.Ticks > 0)
                {
                    Thread.Sleep(sleepTime);
                }

                // Stamped before the request is sent, so the spacing counts from send time and
                // applies even when this request fails.
                lenovoLastWarrantyRequestTimestamp = dateTimeService.GetDatabaseDateTime();

                var doc = GetHttpResponse("https://support.hpe.com/hpsc/wc/public/find", parameters, null);

                // Rows are found by the table's title, which embeds the exact serial, so a table
                // for a different serial is not matched.
                var nodes = doc.DocumentNode.SelectNodes("//table[@title='Table with summary of details for SN - " + scanningAsset.SerialNumber + "']/tbody/tr");

                // Retry only when the first response had no matching table and a SKU exists; this
                // second request is not throttled.
                if (nodes == null && !string.IsNullOrEmpty(scanningAsset.SystemSKU))
                {
                    parameters = "lang=us&rows%5B0%5D.item.countryCode=US&rows%5B0%5D.item.serialNumber=" + scanningAsset.SerialNumber +
                                 "&rows%5B0%5D.item.productNumber=" + scanningAsset.SystemSKU;
                    doc = GetHttpResponse("https://support.hpe.com/hpsc/wc/public/find", parameters, null);

                    nodes = doc.DocumentNode.SelectNodes("//table[@title='Table with summary of details for SN - " + scanningAsset.SerialNumber + "']/tbody/tr");
                }

                // No table after both attempts returns an empty list.
                if (nodes == null)
                {
                    return new List<Warranty>();
                }

                // Cells are read from the end of each row: fourth-last is the service type,
                // third-last the start date, second-last the end date. E.g. a row with 9 child
                // nodes uses indexes 5, 6 and 7; a row with fewer than 4 children throws and
                // becomes a parsing error.
                foreach (HtmlNodeCollection nodeList in nodes.Select(r => r.ChildNodes))
                {
                    var nodeListCount = nodeList.Count;
                    var serviceType = nodeList[nodeListCount - 4].InnerText;

                    // DateString = "Mar 20, 2011 &nbsp;"
                    var startDate = nodeList[nodeListCount - 3].InnerText;
                    var endDate = nodeList[nodeListCount - 2].InnerText;

                    // Rows missing either date are skipped.
                    if (string.IsNullOrWhiteSpace(startDate) || string.IsNullOrWhiteSpace(endDate))
                    {
                        continue;
                    }

                    // The service type has "&nbsp" and semicolons stripped; both dates go through
                    // the HPE case of GetDateTime, format "MMM d, yyyy".
                    var warranty = new Warranty
                    {
                        ServiceType = serviceType.Replace("&nbsp", string.Empty).Replace(";", string.Empty).Trim(),
                        WarrantyStartDate = GetDateTime(startDate, WarrantyManufacturer.HPE),
                        WarrantyEndDate = GetDateTime(endDate, WarrantyManufacturer.HPE)
                    };

                    warranties.Add(warranty);
                }
            }
            catch
            {
                throw new ScrapingException("Parsing error", new Exception("Cannot parse 'https://support.hpe.com/hpsc/wc/public/find?" + parameters + "'"), false, true);
            }

            return warranties;
        }

        /// <summary>
        ///     Retrieve HP warranty from an API.
        /// </summary>
        /// <param name="assetList">The assets we want to retrieve warranty data for</param>
        /// <returns></returns>
        public Dictionary<string, AssetWarranty> GetWarrantyHp(List<IScanningAsset> assetList)
        {
            // Synchronous entry point for the batch API; .Result blocks until the whole
            // authenticate, submit, poll and download sequence finishes, and its failures arrive
            // wrapped in AggregateException, which this catch logs and rewraps.
            try
            {
                return GetWarrantyHpAsync(assetList).Result;
            }
            catch (Exception exception)
            {
                Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Error, exception);

                // Dropping the cached token on any failure forces a fresh authentication on the
                // next batch.
                hpTokenWithExpire.Clear();
                throw new ScrapingException("Error on HP API warranty collection", exception, false, true);
            }
        }

        /// <summary>
        ///     Retrieve the HP warranty information for an asset.
        /// </summary>
        /// <param name="assetList"></param>
        /// <returns></returns>
        private async Task<Dictionary<string, AssetWarranty>> GetWarrantyHpAsync(List<IScanningAsset> assetList)
        {
            // Keyed by AssetUnique; every early exit returns this empty dictionary, so callers
            // cannot tell a skipped batch from one with no results.
            Dictionary<string, AssetWarranty> assetWarranties = new Dictionary<string, AssetWarranty>();

            if (assetList.Count <= 0)
            {
                return assetWarranties;
            }

            // Skips the API entirely when every serial is blank after trimming.
            if (assetList.Select(e => e.SerialNumber.Trim()).Where(e => !string.IsNullOrEmpty(e)).ToList().Count == 0)
            {
                return assetWarranties;
            }

            //0. Validate key and secret are set
            (string hpApiKey, string hpApiSecret) = GetHpApiCredentials();

            // Missing credentials are a silent skip logged at debug level, not an error.
            if (string.IsNullOrEmpty(hpApiKey) || string.IsNullOrEmpty(hpApiSecret))
            {
                Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, "No HpApiKey or HpApiSecret given");
                return assetWarranties;
            }

            // A new client is built per batch; only the access token is reused across calls,
            // through hpTokenWithExpire.
            HpWarrantyApiClient hpWarrantyApiClient = new HpWarrantyApiClient(scanConfig);

            //1. Authenticate
            string accessToken = await GetAccessTokenAsync(hpWarrantyApiClient, hpApiKey, hpApiSecret);

            // Authentication failure returns empty without clearing the cache; GetAccessTokenAsync
            // never stores an empty token.
            if (string.IsNullOrEmpty(accessToken))
            {
                return assetWarranties;
            }

            //2. Send data
            (int count, string data) = GetSerialAndModelData(assetList);

            // count is the number of assets actually written into the JSON, which is lower than
            // assetList.Count when an entry failed to serialise.
            Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, $"Requesting warranty for {count} assets");

            // The whole batch goes in one request; the returned job id ties the later status and
            // data calls to it.
            string jobId = await hpWarrantyApiClient.SendDeviceInfo(data, accessToken);

            if (string.IsNullOrEmpty(jobId))
            {
                Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, "No HP warranty job was created");
                // The cached token is dropped here as well, so the next batch authenticates again.
                hpTokenWithExpire.Clear();
                return assetWarranties;
            }

            //3. Check if done
            var jobFinished = await hpWarrantyApiClient.DidJobFinish(accessToken, jobId);

            //4. Retrieve warranty's if done
            if (!jobFinished)
            {
                // DidJobFinish decides how long to wait; when it reports false the batch ends with
                // no results and no error.
                return assetWarranties;
            }

            string rawWarrantyResponse = await hpWarrantyApiClient.GetWarrantyData(accessToken, jobId);
            if (string.IsNullOrEmpty(rawWarrantyResponse))
            {
                Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, "No HPwarranty info available for this device data");
                return assetWarranties;
            }

            Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, "Retrieved HP warranty API details");
            // The parsed response is keyed by serial number.
            Dictionary<string, List<Warranty>> parsedWarrantyResponse = hpWarrantyApiClient.ParseWarrantyData(rawWarrantyResponse);
            Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, $"Found HP warranty for {parsedWarrantyResponse.Count} assets");

            // Maps serials back to assets; serials with no asset in this batch are ignored.
            FillHpResponse(parsedWarrantyResponse, assetList, assetWarranties);

            return assetWarranties;
        }

        /// <summary>
        /// App settings HpApiKey and HpApiSecret take priority. If either is missing, both are
        /// replaced from the cached warranty API key whose Type is HP (case-insensitive), decoded
        /// with their stored hashes; with no usable cached key the app-setting values, possibly
        /// partial, are returned and the caller skips the batch.
        /// </summary>
        private (string hpApiKey, string hpApiSecret) GetHpApiCredentials()
        {
            var hpapiKey = ConfigurationManager.AppSettings["HpApiKey"];
            var hpApiSecret = ConfigurationManager.AppSettings["HpApiSecret"];

            if (string.IsNullOrEmpty(hpapiKey) || string.IsNullOrEmpty(hpApiSecret))
            {
                var warrantyApiKey = scanConfig.TsysWarrantyApiKeyCache.GetData()
                                               .FirstOrDefault(e => e.Type.Equals("HP", StringComparison.InvariantCultureIgnoreCase));

                if (warrantyApiKey != null && !string.IsNullOrEmpty(warrantyApiKey.Key) && !string.IsNullOrEmpty(warrantyApiKey.Secret))
                {
                    hpapiKey = scanConfig.CredentialEncryption.DecodePassword(warrantyApiKey.Key, warrantyApiKey.KeyHash);
                    hpApiSecret = scanConfig.CredentialEncryption.DecodePassword(warrantyApiKey.Secret, warrantyApiKey.SecretHash);
                }
            }

            return (hpapiKey, hpApiSecret);
        }

        /// <summary>
        /// Builds the JSON array by hand, one sn/pn object per asset, with the SKU cut at its first
        /// '#': e.g. "ABC12UT#ABA" becomes "ABC12UT". Two assets give [{"sn": "S1","pn":
        /// "P1"},{"sn": "S2","pn": "P2"}] and count 2. An asset whose serial or SKU throws is
        /// logged and left out of both the text and the count.
        /// </summary>
        private static (int count, string data) GetSerialAndModelData(List<IScanningAsset> assetList)
        {
            var count = 0;
            var builder = new StringBuilder();
            builder.Append('[');

            foreach (var asset in assetList)
            {
                try
                {
                    string systemSku = asset.SystemSKU.Contains('#') ? asset.SystemSKU[..asset.SystemSKU.IndexOf('#')] : asset.SystemSKU;
                    builder.Append($"{{\"sn\": \"{asset.SerialNumber.Trim()}\",\"pn\": \"{systemSku}\"}},");
                    count++;
                }
                catch (Exception ex)
                {
                    Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, ex, "Error adding serial to warranty list");
                }
            }

            // Removes the comma after the last object before closing the array.
            builder.Remove(builder.Length - 1, 1);
            builder.Append(']');

            return (count, builder.ToString());
        }

        /// <summary>
        /// For each serial in the response, the first asset whose SerialNumber matches
        /// case-insensitively is added under its AssetUnique. Dictionary.Add throws on a repeated
        /// AssetUnique, and that exception travels up to the public batch method, which wraps it.
        /// </summary>
        private static void FillHpResponse(Dictionary<string, List<Warranty>> warrantyResponse, List<IScanningAsset> assetList, Dictionary<string, AssetWarranty> assetWarranties)
        {
            foreach (KeyValuePair<string, List<Warranty>> warrantyReponse in warrantyResponse)
            {
                var asset = assetList.FirstOrDefault(e => string.Equals(e.SerialNumber, warrantyReponse.Key, StringComparison.InvariantCultureIgnoreCase));

                if (asset is null)
                {
                    continue;
                }

                assetWarranties.Add(asset.AssetUnique, new AssetWarranty
                {
                    ScanningAsset = asset,
                    Warranties = warrantyReponse.Value
                });
            }
        }

        /// <summary>
        /// Authenticate with the HP API.
        /// <para>The token is cached for 29 minutes.</para>
        /// </summary>
        /// <param name="hpWarrantyApiClient"></param>
        /// <param name="apiKey"></param>
        /// <param name="apiSecret"></param>
        /// <returns></returns>
        private async Task<string> GetAccessTokenAsync(HpWarrantyApiClient hpWarrantyApiClient, string apiKey, string apiSecret)
        {
            // Reuses the single cached token while its stored expiry is later than the database
            // time; otherwise asks the API for a new one.
            string accessToken = string.Empty;

            if (hpTokenWithExpire.Any() && hpTokenWithExpire.First().Value > dateTimeService.GetDatabaseDateTime()) //use the cached token if valid
            {
                accessToken = hpTokenWithExpire.First().Key;
            }
            else
            {
                accessToken = await hpWarrantyApiClient.Authenticate(apiKey, apiSecret);

                if (string.IsNullOrEmpty(accessToken))
                {
                    Logger.LogSection(LogSection.WarrantyScanning, LogLevel.Debug, "Failed to retrieve an access token from the HP API");
                }
                else
                {
                    // Replacing rather than adding keeps the cache to one entry, which the First()
                    // lookups above rely on.
                    hpTokenWithExpire.Clear();
                    hpTokenWithExpire.Add(accessToken, dateTimeService.GetDatabaseDateTime().AddMinutes(29)); // use 1 minute less than expire time so we don't make unneeded requests.
                }
            }
            
            return accessToken;
        }

        /// <summary>
        ///     Gets the warranty information from Lenovo using serialnumber.
        /// </summary>
        /// <param name="serial">Serial of the asset we are checking warranty for.</param>
        /// <param name="model">Model of the asset we are checking warranty for.</param>
        /// <param name="sysSku">System sku of the asset we are checking warranty for.</param>
        /// <param name="scanningAsset">Asset we are checking warranty for.</param>
        /// <returns>Returns warranty for an asset<see cref="List{Warranty}" />.</returns>
        /// <exception cref="ScrapingException">No serial</exception>
        private List<Warranty> GetWarrantyLenovo(string serial, string model, string sysSku, IScanningAsset scanningAsset)
        {
            // Tries the product API and warranty page first; only when that returns nothing does
            // it post to the older status form and parse its HTML blocks.
            if (string.IsNullOrWhiteSpace(serial))
            {
                throw new ScrapingException("No serial");
            }

            var warrantiesDeviceType = GetWarrantyLenovoByDeviceType(serial, scanningAsset);
            if (warrantiesDeviceType.Count > 0)
            {
                return warrantiesDeviceType;
            }

            // Connection and not-found errors from GetHttpResponseLenovo are thrown outside the
            // try below, so they reach the caller with their own messages.
            var doc = GetHttpResponseLenovo(serial, model, "https://csp.lenovo.com/ibapp/il/WarrantyStatus.jsp", sysSku);
            var warranties = new List<Warranty>();

            try
            {
                // Each match climbs four levels from a 'Status:' label to the block that holds one
                // warranty's fields.
                HtmlNodeCollection nodeCollection = doc.DocumentNode.SelectNodes("//td/b[contains(text(), 'Status:')]/../../../..");

                // Location is read once for the page and copied into every warranty as its
                // purchase country.
                var locationNode = doc.DocumentNode.SelectSingleNode("//td/b[contains(text(), 'Location:')]/../following-sibling::td/following-sibling::td");
                var location = locationNode == null ? string.Empty : locationNode.InnerText;

                foreach (HtmlNode node in nodeCollection)
                {
                    var descriptionNode = node.SelectSingleNode("table/tr/td/b[contains(text(), 'Description:')]/../../following-sibling::tr/td");
                    var serviceType = descriptionNode == null ? string.Empty : descriptionNode.InnerText;

                    var endDateNode = node.SelectSingleNode("table/tr/td/b[contains(text(), 'End Date:')]/..");
                    var endDateText = endDateNode == null ? string.Empty : endDateNode.InnerText;
                    // Keeps only what follows the last "&nbsp;" (6 characters): e.g. "End
                    // Date:&nbsp;2020-01-31" becomes "2020-01-31", parsed as yyyy-MM-dd.
                    var endDateTextIndex = endDateText.LastIndexOf("&nbsp;", StringComparison.InvariantCultureIgnoreCase);
                    if (endDateTextIndex >= 0)
                    {
                        endDateText = endDateText.Substring(endDateTextIndex + 6);
                    }

                    // No start date is set here, so WarrantyStartDate stays null.
                    var warranty = new Warranty
                    {
                        ServiceType = serviceType,
                        WarrantyEndDate = GetDateTime(endDateText, WarrantyManufacturer.Lenovo),
                        PurchaseCountry = location
                    };

                    warranties.Add(warranty);
                }

                return warranties;
            }
            catch (Exception)
            {
                throw new ScrapingException("Parsing error", new Exception("Cannot parse 'https://csp.lenovo.com/ibapp/il/WarrantyStatus.jsp?" + serial + "'" + (Proxy != null ? "\r\nTry increasing the 'time-out' value for proxy connections." : string.Empty)), false, true);
            }
        }

        /// <summary>
        /// Posts the serial with the model; when the page reports no warranty or no machine, posts
        /// again with the system SKU as type. Only the second response is checked for hard errors,
        /// so a multiple-machines message in the first response is returned as a normal page.
        /// </summary>
        private HtmlDocument GetHttpResponseLenovo(string serial, string model, string url, string sysSku)
        {
            string xmlData = GetLenovoPostData(serial, model);

            HtmlDocument doc = GetHttpResponse(url, xmlData, null);
            // Matching is done on lowercased HTML, so the phrases checked below are written in
            // lowercase.
            string s = doc.DocumentNode.InnerHtml.ToLowerInvariant();
            if (!s.Contains("information for warranty was not found") && !s.Contains("no machine found in system"))
            {
                return doc;
            }

            //If result is not found, retry with the system sku
            xmlData = GetLenovoPostData(serial, sysSku);

            doc = GetHttpResponse(url, xmlData, null);

            s = doc.DocumentNode.InnerHtml.ToLowerInvariant();

            if (s.Contains("information for warranty was not found") || s.Contains("no machine found in system"))
            {
                throw new ScrapingException("Invalid serial or model");
            }

            if (s.Contains("multiple machines found for this serial number"))
            {
                throw new ScrapingException($"Multiple machines found for serial number: {serial}. Please update the asset so it has both the machine type and serial number.");
            }

            return doc;
        }

        /// <summary>
        /// Form body "serial=&lt;serial&gt;", plus "&amp;type=" with the value of
        /// MyStrings.Left(type, 4) when type is not blank; a blank type, such as an empty SKU,
        /// sends the serial alone.
        /// </summary>
        private static string GetLenovoPostData(string serial, string type)
        {
            string postData = "serial=" + serial;

            if (!string.IsNullOrWhiteSpace(type))
            {
                postData = postData + "&type=" + MyStrings.Left(type, 4);
            }

            return postData;
        }

        /// <summary>
        ///     Gets warranty information from IBM.
        /// </summary>
        /// <param name="serial">Serial of the asset.</param>
        /// <param name="type">Model of the asset.</param>
        /// <param name="scanningAsset">Asset we want to retrieve the warranty for.</param>
        /// <returns>Returns warranty for an asset<see cref="List{Warranty}" />.</returns>
        /// <exception cref="ScrapingException">No serial or model found</exception>
        private List<Warranty> GetWarrantyIBM(string serial, string type, IScanningAsset scanningAsset)
        {
            // The IBM lookup needs both serial and model; the model must have at least four
            // characters and is cut to its first four, e.g. "2324AB1" becomes "2324".
            if (string.IsNullOrWhiteSpace(serial) || string.IsNullOrWhiteSpace(type))
            {
                throw new ScrapingException("No serial or model found");
            }

            if (type.Length < 4)
            {
                throw new ScrapingException("Invalid model");
            }

            type = type.Substring(0, 4);

            // Type and serial go in the query string after a fixed portal path.
            var url = "https://www-947.ibm.com/support/entry/portal/!ut/p/b1/04_SjzS2NDUzMbMws9SP0I_KSyzLTE8syczPS8wB8aPM4o3dnY28Q5xDAkNNvYwMPEPcTcwC_cKM_V1NgQoigQoMcABHA0L6w_Wj8CkxMDCDKsBjhZ9Hfm6qfm5UjqWnrqMiADKoad0!/dl4/d5/L2dJQSEvUUt3QS80SmtFL1o2XzNHQzJLVENUUVU1SjIwSVRHNDZRTlYzNEEx/?type=" + type + "&serial=" + serial;

            // Connection errors from this GET are not caught in this method and propagate as
            // ScrapingException.
            HtmlDocument doc = GetHttpResponse(url, null);
            doc.OptionFixNestedTags = true;

            // Error paragraphs decide the outcome before any table parsing; see DidIBMFail.
            HtmlNodeCollection errorNodes = doc.DocumentNode.SelectNodes("//p[@class=\"ibm-error\"]/strong");
            if (DidIBMFail(serial, type, scanningAsset, errorNodes, out var warranties))
            {
                return warranties;
            }

            warranties = new List<Warranty>();

            try
            {
                // The first tbody is skipped; every later tbody is one warranty row group.
                var tableNodeList = doc.DocumentNode.SelectNodes("//table[@summary=\"Warranty results\"]/tbody[position()>1]");

                if (tableNodeList == null || tableNodeList.Count == 0)
                {
                    return warranties;
                }

                foreach (var node in tableNodeList)
                {
                    var tdNodeList = node.SelectNodes("tr/td");
                    // Groups with fewer than four cells are skipped; cell 1 is the end date, cell
                    // 2 the country, cell 3 the service type.
                    if (tdNodeList.Count < 4)
                    {
                        continue;
                    }

                    var serviceType = tdNodeList[3].InnerHtml;

                    // Always ends with a <br>...
                    var index = serviceType.LastIndexOf("<br>", StringComparison.InvariantCultureIgnoreCase) + 4;
                    // The service type is the text after the last <br> in cell 3; adding 4 steps
                    // over the tag itself.
                    var warranty = new Warranty
                    {
                        WarrantyEndDate = GetDateTime(tdNodeList[1].InnerText.Trim(), WarrantyManufacturer.IBM),
                        PurchaseCountry = tdNodeList[2].InnerText.Trim(),
                        ServiceType = serviceType.Substring(index, serviceType.Length - index).Trim(),
                    };

                    warranties.Add(warranty);
                }

                return warranties;
            }
            catch (Exception)
            {
                // Any parsing failure falls back to the Lenovo lookup with the same serial and
                // model and no SKU.
                return GetWarrantyLenovo(serial, type, string.Empty, scanningAsset);
            }
        }

        /// <summary>
        /// Scans IBM error texts in order: messages mentioning javascript or no parts information
        /// are ignored, MachineTypeSerialNotFound switches to the Lenovo lookup and returns true
        /// with its result, and any other text throws "Invalid serial or model". With no error
        /// nodes, or only ignored ones, it returns false and an empty list.
        /// </summary>
        private bool DidIBMFail(string serial, string type, IScanningAsset scanningAsset, HtmlNodeCollection errorNodes, out List<Warranty> warranties)
        {
            if (errorNodes != null)
            {
                IEnumerable<string> allErrorTexts = errorNodes.Select(e => e.InnerText);
                foreach (string errorText in allErrorTexts)
                {
                    // The ignore checks are case-insensitive through lowercasing; the not-found
                    // marker below is matched case-sensitively.
                    if (errorText.ToLowerInvariant().Contains("javascript") || errorText.ToLowerInvariant().Contains("no parts information found"))
                    {
                        continue;
                    }

                    if (errorText.Contains("MachineTypeSerialNotFound"))
                    {
                        warranties = GetWarrantyLenovo(serial, type, string.Empty, scanningAsset);
                        return true;
                    }

                    throw new ScrapingException("Invalid serial or model");
                }
            }

            warranties = new List<Warranty>();
            return false;
        }

        /// <summary>
        /// Fetches a session token and cookies from the warranty index page, then requests the
        /// product check page with that token and reads hidden input fields. At most one warranty
        /// is returned, built from whichever of start date, end date and service type were present.
        /// </summary>
        public List<Warranty> GetWarrantyFujitsu(string serial)
        {
            if (string.IsNullOrWhiteSpace(serial))
            {
                throw new ScrapingException("No serial found");
            }

            string url = "https://support.ts.fujitsu.com/ProductCheck/Default.aspx?Lng=com&GotoDiv=Warranty/WarrantyStatus&DivID=indexwarranty&GotoUrl=IndexWarranty&Ident=" + serial;
            var warranties = new List<Warranty>();

            try
            {
                var warranty = new Warranty();

                var hasResult = false;

                // The same container collects cookies from the token request and sends them with
                // the product check request.
                var cookies = new CookieContainer();
                var tokenValue = GetFujitsuCookies(cookies);
                // Without a token the request still goes out, just without the Token parameter.
                if (!string.IsNullOrWhiteSpace(tokenValue))
                {
                    url = url + "&Token=" + tokenValue;
                }

                HtmlDocument doc = GetHttpResponse(url, cookies);
                // Input ids Firstuse, WarrantyEndDate and STyp hold start date, end date and
                // service type; Fujitsu dates are parsed as yyyy-MM-dd.
                HtmlNode startDateNode = doc.DocumentNode.SelectNodes(".//input").FirstOrDefault(e => e.Id == "Firstuse");
                if (startDateNode != null && startDateNode.Attributes.Contains("Value"))
                {
                    warranty.WarrantyStartDate = GetDateTime(startDateNode.Attributes["Value"].Value.Trim(), WarrantyManufacturer.Fujitsu);
                    hasResult = true;
                }

                HtmlNode endDateNode = doc.DocumentNode.SelectNodes(".//input").FirstOrDefault(e => e.Id == "WarrantyEndDate");
                if (endDateNode != null && endDateNode.Attributes.Contains("Value"))
                {
                    warranty.WarrantyEndDate = GetDateTime(endDateNode.Attributes["Value"].Value.Trim(), WarrantyManufacturer.Fujitsu);
                    hasResult = true;
                }

                HtmlNode sTypeNode = doc.DocumentNode.SelectNodes(".//input").FirstOrDefault(e => e.Id == "STyp");
                if (sTypeNode != null && sTypeNode.Attributes.Contains("Value"))
                {
                    warranty.ServiceType = sTypeNode.Attributes["Value"].Value.Replace("&nbsp", string.Empty).Replace(";", string.Empty).Trim();
                    hasResult = true;
                }

                // Any single field found is enough to emit the warranty; otherwise the list is
                // empty.
                if (hasResult)
                {
                    warranties.Add(warranty);
                }

                return warranties;
            }
            catch (Exception)
            {
                throw new ScrapingException("Parsing error", new Exception("Cannot parse '" + url + "'" + (Proxy != null ? "\r\nTry increasing the 'time-out' value for proxy connections." : string.Empty)), false, true);
            }
        }

        /// <summary>
        /// Reads the index page, which also fills the cookie container, and takes the token from a
        /// script line beginning "Token:" once tabs are trimmed. A quoted literal such as Token:
        /// 'abc' yields abc; otherwise the text after the colon is a variable name, and Token: tk
        /// with a line var tk = 'abc' also gives abc.
        /// </summary>
        private string GetFujitsuCookies(CookieContainer cookies)
        {
            var doc = GetHttpResponse("https://support.ts.fujitsu.com/IndexWarranty.asp", cookies);
            var lines = doc.DocumentNode.InnerHtml.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            var tokenLine = Array.Find(lines, e => e.Trim('\t').StartsWith("Token:"));
            var tokenValue = string.Empty;

            int tokenLineDestination = tokenLine.IndexOf('\'');
            // A line that starts with Token: cannot have its quote at index 0, so > 0 simply means
            // a quote was found.
            if (tokenLineDestination > 0)
            {
                tokenValue = tokenLine[tokenLineDestination..].Trim(new char[] { '\'' });
            }
            else
            {
                var varName = tokenLine[(tokenLine.IndexOf(':') + 1)..].Trim();

                var varLine = Array.Find(lines, e => e.Trim('\t').StartsWith("var " + varName));
                // When no matching var line exists the token stays empty and the caller omits it.
                if (varLine != null)
                {
                    tokenValue = varLine[varLine.IndexOf('\'')..].Trim(new char[] { '\'' });
                }
            }

            return tokenValue;
        }

        /// <summary>
        ///     Get Toshiba warranties.
        /// </summary>
        /// <param name="serial">Serial number.</param>
        /// <returns>Returns warranty for an asset<see cref="List{Warranty}" />.</returns>
        /// <exception cref="ScrapingException">No serial</exception>
        private List<Warranty> GetWarrantyToshiba(string serial)
        {
            // Posts the serial as form field sno and reads the reply as JSON. A blank serial
            // throws before any request; connection errors from the POST happen outside the try
            // and keep their own message.
            if (string.IsNullOrWhiteSpace(serial))
            {
                throw new ScrapingException("No serial found");
            }

            var url = "https://support.dynabook.com/support/warrantyResults";
            var parameters = "sno=" + serial;

            var doc = GetHttpResponse(url, parameters, null);

            // The reply is cleaned in two steps: the quote sequences \"" and "\" are each
            // collapsed to \", then anything shaped like an HTML tag is removed; the regex has a
            // 100 ms timeout, and a timeout exception lands in the catch below.
            try
            {
                //The JSON file returned is not valid
                var sDoc = Regex.Replace(
                    doc.DocumentNode.OuterHtml.Replace("\\\"\"", "\\\"").Replace("\"\\\"", "\\\""), 
                    "<[^>]*>",
                    string.Empty,
                    default,
                    TimeSpan.FromMilliseconds(100));

                // Copies the string's UTF-16 code units byte for byte, two bytes per char, so the
                // JSON reader receives UTF-16 text; e.g. 100 characters become 200 bytes.
                var bytes = new byte[sDoc.Length * sizeof(char)];
                Buffer.BlockCopy(sDoc.ToCharArray(), 0, bytes, 0, bytes.Length);

                XmlDocument xJson;
                // The JSON is read as XML so fields can be found by tag name anywhere in the tree;
                // the XmlResolver is cleared so no external resources are resolved while loading.
                using (var jsonReader = JsonReaderWriterFactory.CreateJsonReader(bytes, new XmlDictionaryReaderQuotas()))
                {
                    xJson = new XmlDocument
                    {
                        XmlResolver = null
                    };

                    xJson.Load(jsonReader);
                }
                var purchaseDateNode = string.Empty;
                var purchaseDate = xJson.GetElementsByTagName("customerPurchaseDate");
                // The start date prefers customerPurchaseDate and falls back to warOnsiteDate when
                // that is missing or empty.
                if (purchaseDate != null && purchaseDate.Count > 0 && !string.IsNullOrEmpty(purchaseDate[0]?.InnerText))
                {
                    purchaseDateNode = purchaseDate[0].InnerText;
                }
                else
                {
                    purchaseDateNode = xJson.GetElementsByTagName("warOnsiteDate")[0].InnerText;
                }

                var warranties = new List<Warranty>
                {
                    new ()
                    {
                        // A missing tag makes [0] yield null and the InnerText access throw, which
                        // the catch reports as a parsing error, so countryPurchased, warranty,
                        // shipDate and warrantyExpiryDate must all be present.
                        PurchaseCountry = xJson.GetElementsByTagName("countryPurchased")[0].InnerText,
                        ServiceType = xJson.GetElementsByTagName("warranty")[0].InnerText,
                        ShipDate = GetDateTime(xJson.GetElementsByTagName("shipDate")[0].InnerText, WarrantyManufacturer.Toshiba),
                        WarrantyStartDate = GetDateTime(purchaseDateNode, WarrantyManufacturer.Toshiba),
                        WarrantyEndDate = GetDateTime(xJson.GetElementsByTagName("warrantyExpiryDate")[0].InnerText, WarrantyManufacturer.Toshiba),
                    }
                };

                return warranties;
            }
            catch (Exception)
            {
                throw new ScrapingException("Parsing error", new Exception("Cannot parse '" + url + "'" + (Proxy != null ? "\r\nTry increasing the 'time-out' value for proxy connections." : string.Empty)), false, true);
            }
        }

        /// <summary>
        /// GET helper shared by the scrapers: applies the proxy, timeout and optional cookie
        /// container, reads the body and parses it as HTML. Any failure becomes a ScrapingException
        /// whose message gives the time elapsed between the start and failure database times.
        /// </summary>
        private HtmlDocument GetHttpResponse(string url, CookieContainer cookies)
        {
            var dtDatabaseDateTime = dateTimeService.GetDatabaseDateTime();

            try
            {
                // Set params
                var request = WebRequest.Create(url) as HttpWebRequest;
                // A null container means cookies are neither sent nor kept.
                request.CookieContainer = cookies;
                request.Method = "GET";
                request.Proxy = Proxy;
                request.Timeout = TimeOut;

                // Get response
                var sb = new StringBuilder();
                using (var response = request.GetResponse() as HttpWebResponse)
                using (var sr = new StreamReader(response.GetResponseStream()))
                {
                    // Reads in blocks of up to 262,144 (256 * 1024) characters and stops once the
                    // collected text reaches that size, so a longer page is cut after the read
                    // that crosses the mark: e.g. reads of 200,000 and 150,000 characters leave
                    // 350,000 and stop.
                    char[] readBuff = new char[256 * 1024 + 1];
                    while (true)
                    {
                        int count = sr.Read(readBuff, 0, 256 * 1024);
                        if (count <= 0)
                        {
                            break;
                        }

                        sb.Append(new string(readBuff, 0, count));
                        if (sb.Length >= 256 * 1024)
                        {
                            break;
                        }
                    }
                }

                // OptionFixNestedTags is set before LoadHtml so it takes effect during parsing.
                var doc = new HtmlDocument { OptionFixNestedTags = true };
                doc.LoadHtml(sb.ToString());

                return doc;
            }
            catch (Exception e)
            {
                throw new ScrapingException("Connection error (elapsed time: " + (dateTimeService.GetDatabaseDateTime() - dtDatabaseDateTime) + ")", e, false, true);
            }
        }

        /// <summary>
        /// POST counterpart of the GET helper; the body is sent with content type
        /// application/x-www-form-urlencoded, and every caller here passes form fields.
        /// </summary>
        private HtmlDocument GetHttpResponse(string url, string xmlData, CookieContainer cookies)
        {
            var dtDatabaseDateTime = dateTimeService.GetDatabaseDateTime();
            try
            {
                HttpWebRequest wtfRequest;
                // Get request length
                var requestContent = Encoding.Default.GetBytes(xmlData);

                // Set params
                wtfRequest = WebRequest.Create(url) as HttpWebRequest;
                wtfRequest.Method = "POST";
                wtfRequest.ContentType = "application/x-www-form-urlencoded";
                // ContentLength must match the encoded byte count, which comes from
                // Encoding.Default rather than from the string length.
                wtfRequest.ContentLength = requestContent.Length;
                wtfRequest.Proxy = Proxy;
                wtfRequest.CookieContainer = cookies;
                wtfRequest.Timeout = TimeOut;
                // Send request
                using (var requestStream = wtfRequest.GetRequestStream())
                {
                    // The request stream is closed before GetResponse is called, which completes
                    // the body.
                    requestStream.Write(requestContent, 0, requestContent.Length);
                    requestStream.Flush();
                }

                // Get response
                var sb = new StringBuilder();
                using (var wtfResponse = wtfRequest.GetResponse() as HttpWebResponse)
                using (var sr = new StreamReader(wtfResponse.GetResponseStream()))
                {
                    // Same 256 * 1024 character cap as the GET helper.
                    char[] cBlock = new char[256 * 1024 + 1];
                    while (true)
                    {
                        int i = sr.Read(cBlock, 0, 256 * 1024);
                        if (i <= 0)
                        {
                            break;
                        }

                        sb.Append(new string(cBlock, 0, i));
                        if (sb.Length >= 256 * 1024)
                        {
                            break;
                        }
                    }
                }

                var doc = new HtmlDocument { OptionFixNestedTags = true };
                doc.LoadHtml(sb.ToString());

                return doc;
            }
            catch (Exception e)
            {
                throw new ScrapingException("Connection error (elapsed time: " + (dateTimeService.GetDatabaseDateTime() - dtDatabaseDateTime) + ")", e, false, true);
            }
        }

        /// <summary>
        ///     Gets the DateTime.
        /// </summary>
        /// <param name="date">Parameter of type <see cref="string" />.</param>
        /// <param name="manufacturer">Parameter of type <see cref="WarrantyManufacturer" />.</param>
        /// <returns>
        ///     Returns the DateTime
        ///     <see cref="DateTime" />.
        /// </returns>
        private static DateTime? GetDateTime(string date, WarrantyManufacturer manufacturer)
        {
            // Blank input yields null, leaving that date unset on the warranty.
            if (string.IsNullOrWhiteSpace(date))
            {
                return null;
            }

            string format;

            // Exact formats per source, all parsed with the invariant culture; text that does not
            // match throws FormatException, which the calling scraper's catch handles. Examples:
            // Dell "2021-03-05T00:00:00", HPE "Mar 5, 2021", HP "March 05, 2021", the others
            // "2021-03-05".
            switch (manufacturer)
            {
                case WarrantyManufacturer.Dell:
                    format = "yyyy-MM-ddTHH:mm:ss";
                    break;
                case WarrantyManufacturer.Generic:
                case WarrantyManufacturer.Fujitsu:
                    format = "yyyy-MM-dd";
                    break;
                case WarrantyManufacturer.HPE:
                    format = "MMM d, yyyy";
                    break;
                case WarrantyManufacturer.HP:
                    format = "MMMM dd, yyyy";
                    break;
                case WarrantyManufacturer.Lenovo:
                    format = "yyyy-MM-dd";
                    break;
                case WarrantyManufacturer.IBM:
                    format = "yyyy-MM-dd";
                    break;
                case WarrantyManufacturer.Toshiba:
                    format = "yyyy-MM-dd";
                    // Everything from the first space on is dropped, e.g. "2021-03-05 00:00:00"
                    // becomes "2021-03-05".
                    date = date.Remove(date.IndexOf(' '));
                    break;
                // Manufacturers without a format get DateTime.MinValue instead of null.
                default:
                    return DateTime.MinValue;
            }

            return DateTime.ParseExact(date, format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        ///     Gets the scrap parameters for a given warranty manufacturer.
        /// </summary>
        /// <param name="scanningAsset">Asset we wish to get the scrap parameters for.</param>
        /// <param name="warrantyManufacturer">Warranty manufacturer to get the scrap parameters for.</param>
        /// <returns>
        ///     The scraping parameters
        ///     <see cref="Array" />.
        /// </returns>
        private static string[] GetWarrantyScrapParameters(IScanningAsset scanningAsset, WarrantyManufacturer warrantyManufacturer)
        {
            // The trimmed serial is element 0 in every case; the positions after it depend on the
            // manufacturer and are read by position in GetWarrantyForOldScanners.
            switch (warrantyManufacturer)
            {
                case WarrantyManufacturer.Lenovo:
                case WarrantyManufacturer.IBM:

                    // Lenovo and IBM model strings may carry the machine type between "-[" and
                    // "]-"; e.g. "Desktop -[10AB0001]-" gives start 8 and end 18, and after
                    // skipping the two marker characters the slice [10..18] is "10AB0001".
                    string lenovoModel = scanningAsset.Model;
                    int startIndex = lenovoModel.IndexOf("-[", StringComparison.Ordinal);
                    int endIndex = lenovoModel.IndexOf("]-", StringComparison.Ordinal);

                    // Without both markers in the right order, the full model is used, trimmed.
                    if (startIndex < 0 || endIndex < 0 || endIndex <= startIndex)
                    {
                        return new[] { scanningAsset.SerialNumber.Trim(), lenovoModel?.Trim(), scanningAsset.SystemSKU.Trim() };
                    }

                    startIndex += 2;
                    lenovoModel = scanningAsset.Model?[startIndex..endIndex];
                    return new[] { scanningAsset.SerialNumber.Trim(), lenovoModel?.Trim(), scanningAsset.SystemSKU.Trim() };

                case WarrantyManufacturer.Generic:
                    // Generic keeps SKU and model untrimmed.
                    return new[] { scanningAsset.SerialNumber.Trim(), scanningAsset.SystemSKU, scanningAsset.Model };

                case WarrantyManufacturer.HP:
                    // HP sends serial and SKU; GetWarrantyHp needs the second element for the page
                    // lookup.
                    return new[] { scanningAsset.SerialNumber.Trim(), scanningAsset.SystemSKU };

                case WarrantyManufacturer.Dell:
                case WarrantyManufacturer.Fujitsu:
                case WarrantyManufacturer.Toshiba:
                    return new[] { scanningAsset.SerialNumber.Trim() };

                default:
                    return new[] { scanningAsset.SerialNumber.Trim() };
            }
        }

        /// <summary>
        ///     Gets the warranty manufacturer.
        /// </summary>
        /// <param name="scanningAsset">Parameter of type <see cref="IScanningAsset" />.</param>
        /// <returns>
        ///     Returns the WarrantyManufacturer
        ///     <see cref="WarrantyManufacturer" />.
        /// </returns>
        private static WarrantyManufacturer GetWarrantyManufacturer(IScanningAsset scanningAsset)
        {
            // Manufacturer text is lowercased and matched by substring in a fixed order where
            // earlier checks win; e.g. "Hewlett-Packard" falls through to HP, "LEN" matches
            // Lenovo's exact short code, and a null asset or blank text gives Unknown.
            var manufacturer = scanningAsset?.Manufacturer?.ToLowerInvariant();

            if (string.IsNullOrWhiteSpace(manufacturer))
            {
                return WarrantyManufacturer.Unknown;
            }

            if (manufacturer.Contains("dell") || manufacturer.Contains("alienware") || manufacturer.Contains("equallogic"))
            {
                return WarrantyManufacturer.Dell;
            }

            if (manufacturer.Contains("lenovo") || manufacturer == "len")
            {
                return WarrantyManufacturer.Lenovo;
            }

            if (manufacturer.Contains("ibm"))
            {
                return WarrantyManufacturer.IBM;
            }

            if (manufacturer.Contains("fujitsu"))
            {
                return WarrantyManufacturer.Fujitsu;
            }

            if (manufacturer.Contains("toshiba") || manufacturer == "tos" || manufacturer.Contains("dynabook"))
            {
                return WarrantyManufacturer.Toshiba;
            }

            // Being last, the broad "hp" substring check applies only to names that no earlier
            // check claimed.
            if (manufacturer.Contains("hewlett") || manufacturer.Contains("packard") || manufacturer.Contains("hp") || manufacturer == "hwp")
            {
                return WarrantyManufacturer.HP;
            }

            return WarrantyManufacturer.Unknown;
        }
        
        /// <summary>
        /// True for any manufacturer GetWarrantyManufacturer recognises.
        /// </summary>
        public static bool SupportedManufacturer(IScanningAsset scanningAsset)
        {
            return GetWarrantyManufacturer(scanningAsset) != WarrantyManufacturer.Unknown;
        }

        /// <summary>
        /// True only for manufacturers in _supportedMonitorManufacturers.
        /// </summary>
        public static bool SupportedMonitorManufacturer(IScanningAsset scanningAsset) 
        {
            var warrantyManufacturer = GetWarrantyManufacturer(scanningAsset);
            return _supportedMonitorManufacturers.Contains(warrantyManufacturer);
        }

        /// <summary>
        /// Only HP assets qualify for the batch API path.
        /// </summary>
        public static bool BatchSupportedManufacturer(IScanningAsset scanningAsset)
        {
            return GetWarrantyManufacturer(scanningAsset) == WarrantyManufacturer.HP;
        }

        /// <summary>
        ///     Only supports a single proxy setting, web client is disposed after
        ///     use.
        /// </summary>
        private sealed class ProxiedWebClient : WebClient
        {
            /// <summary>
            /// Holds the scraper itself rather than a copy of its settings, so each request reads
            /// the proxy and timeout current at that moment.
            /// </summary>
            private readonly IHasProxySettings _warrantyScaper;
            
            public ProxiedWebClient(IHasProxySettings warrantyScaper)
            {
                _warrantyScaper = warrantyScaper;
            }
    
            /// <summary>
            /// Every request this WebClient creates passes through here and gets the scraper's
            /// timeout and proxy before it is sent.
            /// </summary>
            protected override WebRequest GetWebRequest(Uri uri)
            {
                var webRequest = base.GetWebRequest(uri);
                webRequest.Timeout = _warrantyScaper.TimeOut;
                webRequest.Proxy = _warrantyScaper.Proxy;
    
                return webRequest;
            }
        }
    }
}
