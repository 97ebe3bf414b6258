// The service's log: one line an entry, to the file the appSetting LogFile names (default ScanService.log beside the
// program) and to standard output.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using PrineMex.Domain.Scanning;

namespace PrineMex.Logging
{
    /// <summary>
    /// Section names that LogSection writes into each entry; WarrantyScanning has the same value as
    /// WARRANTYSCANNING, so both are one section.
    /// </summary>
    public enum LogSection
    {
        WARRANTYSCANNING,
        WarrantyScanning = WARRANTYSCANNING,
        scScanning,
        scFirewall,
        SP_Printer,
        MigrateToCloud
    }

    public enum LogLevel
    {
        Error,
        error = Error,
        Debug,
        trace,
        Low,
        Detail
    }

    public enum LoggingType
    {
        /// <summary>
        /// A LoggingType passed among the parts is dropped by Write and never shows in the text.
        /// </summary>
        File
    }

    public static class Logger
    {
        /// <summary>
        /// Keeps entries from concurrent threads from interleaving or opening the file at the same
        /// time.
        /// </summary>
        private static readonly object FileLock = new object();

        public static string FilePath
        {
            get
            {
                string file = ConfigurationManager.AppSettings["LogFile"];
                // An empty or missing setting gives ScanService.log, and a relative name resolves
                // against the program's directory.
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(file) ? "ScanService.log" : file);
            }
        }

        /// <summary>An entry of a section: the asset it concerns (its name), the exception and the message, in the order given.</summary>
        public static void LogSection(LogSection section, LogLevel level, params object[] parts)
        {
            Write(section.ToString(), level.ToString(), parts);
        }

        public static void Info(string message) => Write("Info", "Info", new object[] { message });

        public static void Info(Exception exception, string message) => Write("Info", "Info", new object[] { exception, message });

        public static void DBG(IScanningAsset asset, Exception exception, string message) => Write("Debug", "Debug", new object[] { asset, exception, message });

        private static void Write(string section, string level, object[] parts)
        {
            // Null parts are skipped, an asset prints as its name in brackets (its ID if the name
            // is null), and an exception prints as type and message only; e.g. asset PC1,
            // IOException "Disk full", "scan failed" gives "[PC1] IOException: Disk full scan
            // failed".
            string text = string.Join(" ", parts.Where(p => p != null && !(p is LoggingType)).Select(p =>
                p is IScanningAsset asset ? "[" + (asset.AssetName ?? asset.AssetID) + "]" :
                p is Exception ex ? ex.GetType().Name + ": " + ex.Message : p.ToString()));
            string line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {section} {level} {text}";
            lock (FileLock)
            {
                // FilePath reads the setting again on each write, so a changed LogFile takes
                // effect on the next entry.
                File.AppendAllText(FilePath, line + Environment.NewLine);
                Console.WriteLine(line);
            }
        }
    }
}
