// Warranty scanning's types: the warranty items, the scraping error, the manufacturers, and the client of the HP
// warranty API that the scraper's batch path calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using PrineMex.BL;
using PrineMex.Domain.Scanning;
using PrineMex.Interfaces;
using PrineMex.Utilities;
using Ralvorix.WarrantyScanning;

namespace Ralvorix.WarrantyScanning
{
    /// <summary>One warranty (service) of an asset.</summary>
    public class Warranty
    {
        public DateTime? WarrantyStartDate { get; set; }
        public DateTime? WarrantyEndDate { get; set; }
        public string ServiceType { get; set; }
        public string PurchaseCountry { get; set; }
        public DateTime? ShipDate { get; set; }
    }

    public enum WarrantyManufacturer
    {
        Unknown,
        Dell,
        HP,
        HPE,
        Lenovo,
        IBM,
        Fujitsu,
        Toshiba,
        Generic
    }

    public enum InformationKey
    {
        Serial
    }

    /// <summary>A manufacturer's warranty scanner of the newer kind.</summary>
    public interface IWarrantyScanner
    {
        WarrantyManufacturer Manufacturer { get; }
        Task<List<Warranty>> GetWarranties(Dictionary<InformationKey, string> arguments);
    }

    /// <summary>A failed warranty look-up. Incomplete: the result is only partial, so nothing is recorded; LogException:
    /// the whole exception goes to the log, not only its message.</summary>
    public class ScrapingException : Exception
    {
        public ScrapingException(string message) : base(message) { }

        public ScrapingException(string message, Exception innerException, bool incomplete, bool logException) : base(message, innerException)
        {
            Incomplete = incomplete;
            LogException = logException;
        }

        public bool Incomplete { get; }
        public bool LogException { get; }
    }
}

namespace PrineMex.WarrantyScanning.Helper
{
    /// <summary>An asset waiting for a single (scraped) warranty look-up.</summary>
    public class NormalWarranty
    {
        public NormalWarranty(IScanningAsset scanningAsset, bool forceHpe)
        {
            ScanningAsset = scanningAsset;
            ForceHpe = forceHpe;
        }

        public IScanningAsset ScanningAsset { get; }
        public bool ForceHpe { get; }
        public bool ForceStartDate { get; set; }
    }

    /// <summary>An asset with the warranties the HP batch found for it.</summary>
    public class AssetWarranty
    {
        public IScanningAsset ScanningAsset { get; set; }
        public List<Warranty> Warranties { get; set; }
    }

    /// <summary>No manufacturer has a warranty scanner of the newer kind in the first commit: the scraper's own code
    /// serves them all.</summary>
    public class WarrantyScannerFactory : IWarrantyScannerFactory
    {
        public IWarrantyScanner GetWarrantyScanner(WarrantyManufacturer manufacturer) => null;
    }
}

namespace Service.WarrantyScanning
{
    /// <summary>The names of the fields of a Lenovo warranty item (the page's ds_warranties data).</summary>
    public enum LenovoWarrantyField
    {
        [Description("Start")] StartDate,
        [Description("End")] EndDate,
        [Description("Name")] Name,
        [Description("SLA")] Sla,
        [Description("Description")] Description,
        [Description("CountryCode")] CountryCode,
        [Description("CountryName")] CountryName,
        [Description("AssetLocation")] AssetLocation
    }

    /// <summary>The HP warranty API: a token for the key and secret, a job for a list of serial and product numbers,
    /// its status, and its results. Requests go through the server's proxy when it has one.</summary>
    public class HpWarrantyApiClient
    {
        public const string BaseUrl = "https://warranty.api.hp.com/";
        private readonly IScanConfig scanConfig;

        public HpWarrantyApiClient(IScanConfig scanConfig)
        {
            this.scanConfig = scanConfig;
        }

        /// <summary>The access token; empty when the API refuses the key.</summary>
        public async Task<string> Authenticate(string apiKey, string apiSecret)
        {
            string form = "apiKey=" + Uri.EscapeDataString(apiKey) + "&apiSecret=" + Uri.EscapeDataString(apiSecret) + "&grant_type=client_credentials";
            string answer = await Send("POST", "oauth/v1/token", null, form, "application/x-www-form-urlencoded");
            return answer == null ? string.Empty : (string)JObject.Parse(answer)["access_token"] ?? string.Empty;
        }

        /// <summary>Starts a job for the devices (a JSON list of sn and pn); its id, empty when none was made.</summary>
        public async Task<string> SendDeviceInfo(string data, string accessToken)
        {
            string answer = await Send("POST", "productwarranty/v2/jobs", accessToken, data, "application/json");
            return answer == null ? string.Empty : (string)JObject.Parse(answer)["jobId"] ?? string.Empty;
        }

        /// <summary>Waits for the job to complete: asks every HpApiPollSeconds (appSetting, default 5) seconds, at most
        /// HpApiPolls (default 60) times.</summary>
        public async Task<bool> DidJobFinish(string accessToken, string jobId)
        {
            int seconds = int.Parse(ConfigurationReader.GetStringSetting("HpApiPollSeconds", "5"), CultureInfo.InvariantCulture);
            int polls = int.Parse(ConfigurationReader.GetStringSetting("HpApiPolls", "60"), CultureInfo.InvariantCulture);
            for (int i = 0; i < polls; i++)
            {
                string answer = await Send("GET", "productwarranty/v2/jobs/" + jobId, accessToken, null, null);
                if (answer != null && string.Equals((string)JObject.Parse(answer)["status"], "completed", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
                await Task.Delay(TimeSpan.FromSeconds(seconds));
            }
            return false;
        }

        public Task<string> GetWarrantyData(string accessToken, string jobId) =>
            Send("GET", "productwarranty/v2/jobs/" + jobId + "/results", accessToken, null, null);

        /// <summary>The warranties of each serial number: a JSON list of products (product.serialNumber) with their
        /// offers (offerDescription, serviceObligationLineItemStartDate, serviceObligationLineItemEndDate).</summary>
        public Dictionary<string, List<Warranty>> ParseWarrantyData(string raw)
        {
            var result = new Dictionary<string, List<Warranty>>(StringComparer.OrdinalIgnoreCase);
            foreach (JToken device in JArray.Parse(raw))
            {
                string serial = (string)device["product"]?["serialNumber"];
                if (string.IsNullOrEmpty(serial))
                {
                    continue;
                }
                result[serial] = (device["offers"] ?? new JArray()).Select(o => new Warranty
                {
                    ServiceType = (string)o["offerDescription"],
                    WarrantyStartDate = Date(o["serviceObligationLineItemStartDate"]),
                    WarrantyEndDate = Date(o["serviceObligationLineItemEndDate"])
                }).ToList();
            }
            return result;
        }

        private static DateTime? Date(JToken token) =>
            token == null || token.Type == JTokenType.Null ? (DateTime?)null : DateTime.Parse((string)token, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);

        /// <summary>The answer's body; null when the API answers with an error.</summary>
        private async Task<string> Send(string method, string path, string accessToken, string body, string contentType)
        {
            var request = (HttpWebRequest)WebRequest.Create(BaseUrl + path);
            request.Method = method;
            AsServer server = scanConfig.TsysAsServersCache.ThisServer;
            request.Proxy = server.EnableProxy && !string.IsNullOrEmpty(server.ProxyName) ? new WebProxy(server.ProxyName, server.ProxyPort) : null;
            if (accessToken != null)
            {
                request.Headers[HttpRequestHeader.Authorization] = "Bearer " + accessToken;
            }
            if (body != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                request.ContentType = contentType;
                request.ContentLength = bytes.Length;
                using (Stream stream = await request.GetRequestStreamAsync())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            try
            {
                using (var response = (HttpWebResponse)await request.GetResponseAsync())
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    return await reader.ReadToEndAsync();
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                return null;
            }
        }
    }
}
