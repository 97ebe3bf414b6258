/*
 * Builds a static map from six-character MAC prefixes to vendor names, loaded once from the
 * MacVendors resource when the class is first used. LoadVendors drops the first 323 characters of
 * the resource text, splits the rest into lines and lets ParseVendors fill the map. An exception
 * is logged and whatever was parsed before it is kept. TryGetValue matches the given string
 * exactly and case-sensitively against the stored prefixes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrineMex.Logging;

namespace PrineMex.Helper;

public static class MacVendors
{
    private static readonly Dictionary<string, string> Vendors = LoadVendors();

    private static Dictionary<string, string> LoadVendors()
    {
        var dictionary = new Dictionary<string, string>();
        try
        {
            var resourceObject = ServiceLocator.GetResourceManager().GetObject("MacVendors");

            if (resourceObject != null)
            {
                var data = resourceObject.ToString();

                data = data.Substring(323, data.Length - 323);
                ParseVendors(data.Split('\n'), dictionary);
            }

            Logger.Info($"{dictionary.Count} vendor mac's loaded");
        }
        catch (Exception exception)
        {
            Logger.Info(exception, @"Error during load mac vendors");
        }

        return dictionary;
    }

    private static void ParseVendors(string[] nfile, Dictionary<string, string> vendors)
    {
        foreach (string rec in nfile)
        {
            if (string.IsNullOrWhiteSpace(rec))
            {
                continue;
            }

            if (rec.StartsWith("\t\t\t\t"))
            {
                continue;
            }

            if (rec.Substring(2, 1) == "-")
            {
                continue;
            }

            // For a prefix already present, the new name, taken as the text after the last tab,
            // replaces the stored one when it is at least as long; a longer or blank stored name
            // is kept. Example: stored "Acme" (4) against "Acme Corp" (9) is replaced.
            if (vendors.ContainsKey(rec.Substring(0, 6)))
            {
                if (!vendors.TryGetValue(rec.Substring(0, 6), out var existingVendor) ||
                    string.IsNullOrWhiteSpace(existingVendor) ||
                    existingVendor.Length > rec.Split('\t').Last().Trim().Length)
                {
                    continue;
                }

                vendors.Remove(rec.Substring(0, 6));
            }

            vendors.Add(rec.Substring(0, 6), rec.Split('\t').Last().Trim());
        }
    }

    public static bool TryGetValue(string mac, out string vendor)
    {
        return Vendors.TryGetValue(mac, out vendor);
    }
}
