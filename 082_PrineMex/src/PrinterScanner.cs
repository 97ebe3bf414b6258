/*
 * Reads a printer's status, page counters, serial number and toner levels over SNMP and writes
 * them onto the asset's Printer object. ScanPrinter clears the old status, page count and toner
 * list, then sends one Get for the general values and a second Get for vendor color and mono
 * counters picked by the asset's object ID prefix. It then walks five toner-related columns:
 * Ricoh-specific OIDs for Ricoh, and OIDs under .1.3.6.1.2.1.43 for every other vendor. For
 * Brother and Xerox B210, FallbackWalk replaces any walk that came back empty. Each toner
 * description is joined to the other columns by its trailing index, and GetColorNumber turns color
 * text into a number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrineMex.Domain;
using PrineMex.Domain.Scanning;
using PrineMex.Logging;
using PrineMex.Utilities.BaseClasses;
using SnmpSharpNet;
using static PrineMex.BL.SNMP.SnmpMethods;

/// <summary>
/// Holds no state besides the read-only OID fields, so all work is done by the static ScanPrinter.
/// </summary>
internal sealed class PrinterScanner
{
    private static readonly Oid StatusOid = new(".1.3.6.1.2.1.43.16.5.1.2.1.1");
    private static readonly Oid PrintedPagesOid =new(".1.3.6.1.2.1.43.10.2.1.4.1.1");
    private static readonly Oid DefaultSerialOid = new(".1.3.6.1.2.1.43.5.1.1.17.1"); //default 
    private static readonly Oid HpSerialOid =new(".1.3.6.1.4.1.11.2.3.9.4.2.1.1.3.3.0"); //HP
    private static readonly Oid KyoceraSerialOid = new(".1.3.6.1.4.1.1602.1.2.1.4.0");//Kyocera
    private static readonly Oid KyoceraAltSerialOid = new(".1.3.6.1.4.1.1602.1.2.1.8.1.3.1.1");
    private static readonly Oid RicohSerialOid = new(".1.3.6.1.4.1.367.3.2.1.2.1.4.0");//Ricoh

    /// <summary>
    /// Results are written in place into asset.MyPrinterInfo; nothing is returned, and every
    /// exception is caught and logged.
    /// </summary>
    public static void ScanPrinter(SnmpProvider snmp, ScanningAsset asset)
    {
        try
        {
            Printer printer = asset.MyPrinterInfo;
            // Status, page count and toners are cleared so an aborted scan leaves no stale values,
            // while serial number and color/mono counts are not reset and keep earlier values when
            // no new value arrives.
            printer.PrinterStatus = string.Empty;
            printer.PrintedPages = string.Empty;
            printer.Toners.Clear();

            //get serialLine, print status and pages
            FixedPdu pdu = new FixedPdu();
            // All seven OIDs go into one request, and the reply is a dictionary keyed by Oid that
            // the GetValueString lookups below read from.
            pdu.VbList.Add(StatusOid);
            pdu.VbList.Add(PrintedPagesOid);
            pdu.VbList.Add(DefaultSerialOid);
            pdu.VbList.Add(HpSerialOid);
            pdu.VbList.Add(KyoceraSerialOid);
            pdu.VbList.Add(KyoceraAltSerialOid);
            pdu.VbList.Add(RicohSerialOid);
            Dictionary<Oid, AsnType> generalValues = snmp.Get(pdu);

            //Get Color pages
            pdu = new FixedPdu();

            // Either OID is null when the object ID matches none of the prefixes; null OIDs are
            // left out of the second request.
            Oid   colorPagesOid = GetColorPagesOid(asset.ObjectID);
            Oid   monoPagesOid = GetMonoPagesOid(asset.ObjectID);

            if (colorPagesOid != null) pdu.VbList.Add(colorPagesOid);
            if (monoPagesOid != null) pdu.VbList.Add(monoPagesOid);
            Dictionary<Oid, AsnType> pageCountValues = snmp.Get(pdu);

            // The scan stops only when both replies are null or empty, and in that case the status
            // and page count stay as the empty strings set above.
            if (generalValues == null || generalValues.Count == 0)
            {
                if (pageCountValues == null || pageCountValues.Count == 0)
                    return;
            }


            if (generalValues != null)
            {
                // The serial comes from the first OID that returned a value, in the order default,
                // HP, Kyocera, Kyocera alt, Ricoh; if none did, the previous serial is kept.
                printer.Serialnumber = GetValueString(generalValues, DefaultSerialOid) ?? GetValueString(generalValues, HpSerialOid) ?? GetValueString(generalValues, KyoceraSerialOid) ?? GetValueString(generalValues, KyoceraAltSerialOid) ?? GetValueString(generalValues, RicohSerialOid) ?? printer.Serialnumber;
                printer.PrinterStatus = GetValueString(generalValues, StatusOid) ?? printer.PrinterStatus;
                printer.PrintedPages = GetValueString(generalValues, PrintedPagesOid) ?? printer.PrintedPages;
            }

            // Each counter is written only when its OID was requested and is present in the reply,
            // and the old value is kept when the conversion yields null.
            if (pageCountValues != null)
            {
                if (colorPagesOid != null && pageCountValues.ContainsKey(colorPagesOid)) printer.PrintedColorPages = GetSnmpString(pageCountValues[colorPagesOid]) ?? printer.PrintedColorPages;
                if (monoPagesOid != null && pageCountValues.ContainsKey(monoPagesOid)) printer.PrintedMonoPages = GetSnmpString(pageCountValues[monoPagesOid]) ?? printer.PrintedMonoPages;
            }

            //Toners
            bool   isLexmark    = asset.Manufacturer.StartsWith("lexmark", StringComparison.InvariantCultureIgnoreCase);
            // The flags compare prefixes case-insensitively. Brother needs the full "brother
            // industries, ltd." prefix, and the Xerox check reads Description instead of
            // Manufacturer.
            bool   isRicoh      = asset.Manufacturer.StartsWith("ricoh", StringComparison.InvariantCultureIgnoreCase);
            bool   isMicroC     = asset.Manufacturer.StartsWith("microc", StringComparison.InvariantCultureIgnoreCase);
            bool   isBrother    = asset.Manufacturer.StartsWith("brother industries, ltd.", StringComparison.InvariantCultureIgnoreCase);
            bool   isXeroxB210  = asset.Description.StartsWith("xerox b210", StringComparison.InvariantCultureIgnoreCase);



            // The label comes from the first flag that is true, checked in the order Lexmark,
            // Ricoh, MicroC, Brother, Xerox; if none is true, the label is empty.
            Logger.LogSection(LogSection.SP_Printer, LogLevel.Low, asset, $"Starting {(isLexmark ? "Lexmark" : isRicoh ? "Ricoh" : isMicroC ? "MicroC Design SLR" : isBrother ? "Brother Industries, Ltd." : isXeroxB210 ? "Xerox B210" : "")} printer scan.");
            Logger.LogSection(LogSection.SP_Printer, LogLevel.Low, asset, $"Serial: {printer.Serialnumber}, Status: {printer.PrinterStatus}, Pages: {printer.PrintedPages}");

            //Init
            string objIdTonerDesc, objIdCapacity, objIdMaximumCapacity, objIdRemainingPercentage, objIdVoltageType;
            // Ricoh has no maximum-capacity column, so that OID is null and its walk is skipped
            // below.
            if (isRicoh)
            {
                // populate the OIDs of Ricoh printers
                objIdCapacity = ".1.3.6.1.4.1.367.3.2.1.2.24.1.1.4";
                objIdTonerDesc = ".1.3.6.1.4.1.367.3.2.1.2.24.1.1.3";
                objIdMaximumCapacity = null;
                objIdRemainingPercentage = ".1.3.6.1.4.1.367.3.2.1.2.24.1.1.5";
                objIdVoltageType = ".1.3.6.1.4.1.367.3.2.1.2.24.1.1.2";
            }
            else
            {
                // populate the OIDs of the other printers
                objIdTonerDesc = ".1.3.6.1.2.1.43.11.1.1.6";
                objIdCapacity = ".1.3.6.1.2.1.43.11.1.1.3";
                objIdMaximumCapacity = ".1.3.6.1.2.1.43.11.1.1.8";
                objIdRemainingPercentage = ".1.3.6.1.2.1.43.11.1.1.9";
                objIdVoltageType = ".1.3.6.1.2.1.43.12.1.1.4";
            }

            // The description walk is the driver: the other walks receive its count in place of
            // 20, and only description entries produce toners.
            Dictionary<Oid, AsnType> tonerDescriptions = snmp.Walk(objIdTonerDesc, "", 20);
            Dictionary<Oid, AsnType> maximumCapacities = ((!isRicoh) ? snmp.Walk(objIdMaximumCapacity, string.Empty, tonerDescriptions.Count) : new Dictionary<Oid, AsnType>());
            Dictionary<Oid, AsnType> colorantIndexes = snmp.Walk(objIdCapacity, string.Empty, tonerDescriptions.Count);
            Dictionary<Oid, AsnType> remainingLevels = snmp.Walk(objIdRemainingPercentage, string.Empty, tonerDescriptions.Count);
            Dictionary<Oid, AsnType> colorantValues = snmp.Walk(objIdVoltageType, string.Empty, tonerDescriptions.Count);

            // Only the empty columns are re-read, by single Gets. Their keys carry the ".1."
            // segment that the non-Ricoh lookups below expect.
            if (isBrother || isXeroxB210)
            {
                //Fall back to single gets per index if the walk returns nothing (Brother Industries, Ltd. & Xerox B210)
                if (tonerDescriptions.Count == 0) tonerDescriptions = FallbackWalk(snmp, objIdTonerDesc);
                if (maximumCapacities.Count == 0) maximumCapacities = FallbackWalk(snmp, objIdMaximumCapacity);
                if (remainingLevels.Count == 0) remainingLevels = FallbackWalk(snmp, objIdRemainingPercentage);
                if (colorantIndexes.Count == 0) colorantIndexes = FallbackWalk(snmp, objIdCapacity);
                if (colorantValues.Count == 0) colorantValues = FallbackWalk(snmp, objIdVoltageType);
            }

            // Each prefix gets the segment that sits between the column OID and the toner index in
            // the returned keys. For example, a non-Ricoh remaining-level entry for toner 2 is
            // looked up as ".1.3.6.1.2.1.43.11.1.1.9.1.2".
            if (isRicoh)
            {
                objIdRemainingPercentage = objIdRemainingPercentage + ".";
                objIdCapacity += ".";
                objIdVoltageType += ".";
                objIdMaximumCapacity += ".";
            }
            else if (isMicroC)
            {
                objIdRemainingPercentage = objIdRemainingPercentage + ".0.";
                objIdCapacity += ".0.";
                objIdVoltageType += ".0.";
                objIdMaximumCapacity += ".0.";
            }
            else
            {
                objIdRemainingPercentage = objIdRemainingPercentage + ".1.";
                objIdCapacity += ".1.";
                objIdVoltageType += ".1.";
                objIdMaximumCapacity += ".1.";
            }

            Logger.LogSection(LogSection.SP_Printer, LogLevel.Low, asset, $"Found {tonerDescriptions.Count} toners.");

            foreach (KeyValuePair<Oid, AsnType> item in tonerDescriptions)
            {
                // The per-toner try lets one malformed entry be logged and skipped while the other
                // toners are still processed.
                try
                {
                    string   result   = GetSnmpString(item.Value) ?? string.Empty;
                    // The toner index is the last sub-identifier of the description key, and all
                    // other columns are matched on it.
                    int      number   = (int)item.Key.Last();
                    int      maximumLevel;  int remainingLevel;
                    if (!isRicoh)
                    {
                        // A present non-Integer32 value gives 0. An empty column gives 100. A
                        // non-empty column that lacks this index gives -2, which the filter at the
                        // end keeps only if the remaining level is -2 or -3.
                        if (maximumCapacities.ContainsKey(new Oid($"{objIdMaximumCapacity}{number.ToString()}"))) maximumLevel = (int)(maximumCapacities[new Oid($"{objIdMaximumCapacity}{number.ToString()}")] is Integer32 ? (int)(Integer32)maximumCapacities[new Oid($"{objIdMaximumCapacity}{number.ToString()}")] : 0);
                        else if (maximumCapacities.Count == 0) maximumLevel = 100;
                        else                                   maximumLevel = -2;
                    }
                    else maximumLevel                                       = 100;

                    // A missing remaining level defaults to 100 and a non-Integer32 value gives 0.
                    if (remainingLevels.ContainsKey(new Oid($"{objIdRemainingPercentage}{number.ToString()}"))) remainingLevel = (int)(remainingLevels[new Oid($"{objIdRemainingPercentage}{number.ToString()}")] is Integer32 ? (int)(Integer32)remainingLevels[new Oid($"{objIdRemainingPercentage}{number.ToString()}")] : 0);
                    else                                  remainingLevel = 100;

                    // Ricoh's -100 is replaced by 5, so such a toner passes the non-negative check
                    // below.
                    if (isRicoh && remainingLevel == -100) remainingLevel = 5;

                    // Lexmark's -3 becomes 5% of the maximum; for example, a maximum of 2000 gives
                    // 5 * 2000 / 100 = 100.
                    if (isLexmark && remainingLevel == -3) remainingLevel = 5 * maximumLevel / 100;

                    int      colorantIndex;
                    // For Ricoh the toner index doubles as the colorant index. For others it is
                    // read from the column held in objIdCapacity, and a missing value gives 0.
                    if (isRicoh)        colorantIndex = number;
                    else if (colorantIndexes.ContainsKey(new Oid($"{objIdCapacity}{number.ToString()}"))) colorantIndex = (int)(colorantIndexes[new Oid($"{objIdCapacity}{number.ToString()}")] is Integer32 ? (int)(Integer32)colorantIndexes[new Oid($"{objIdCapacity}{number.ToString()}")] : 0);
                    else                                                        colorantIndex              = 0;

                    string   colorName;
                    // A colorant index of 0 or less means no color lookup, and the name stays
                    // empty.
                    if (colorantIndex > 0)
                    {
                        colorName = (colorantValues.ContainsKey(new Oid($"{objIdVoltageType}{colorantIndex.ToString()}")) ? (GetSnmpString(colorantValues[new Oid($"{objIdVoltageType}{colorantIndex.ToString()}")]) ?? "") : string.Empty);
                    }
                    else
                    {
                        colorName = string.Empty;
                    }

                    // The colorant name is tried first; if it maps to no color, the toner
                    // description is tried.
                    int colorNr = GetColorNumber(colorName);
                    if (colorNr <= 0)
                    {
                        colorNr = GetColorNumber(result);
                    }

                    var  toner = new Printer.Toner {Name = result, Number = number, MaximumTonerLevel = maximumLevel, RemainingTonerLevel = remainingLevel, Color = colorName, ColorNr = colorNr};
                    Logger.LogSection(LogSection.SP_Printer, LogLevel.Low, asset, $"Found toner. Name: {toner.Name}, number: {toner.Number}, toner: {toner.RemainingTonerLevel}/{toner.MaximumTonerLevel}, color: {toner.Color}, color nr:{toner.ColorNr}");
                    // A toner is kept if both levels are non-negative, or if its remaining level
                    // is -3 or -2, even when the maximum is -2.
                    if ((toner.MaximumTonerLevel >= 0 && toner.RemainingTonerLevel >= 0) || toner.RemainingTonerLevel == -3 || toner.RemainingTonerLevel == -2) printer.Toners.Add(toner);
                }
                catch (Exception tonerException)
                {
                    Logger.DBG(asset, tonerException, $"Toner scanning for {item.Key} - {item.Value}");
                }
            }
        }
        catch (Exception exception)
        {
            Logger.DBG(asset, exception, "Printer scanning");
        }
    }

    /// <summary>
    /// Used when a walk returns nothing: it probes indexes 1 to 21 one Get at a time under
    /// "{oid}.1.{j}", so the keys match the ".1." lookup form.
    /// </summary>
    private static Dictionary<Oid, AsnType> FallbackWalk(SnmpProvider snmp, string oid)
    {
        var dictionary = new Dictionary<Oid, AsnType>();
        for (var j = 1; j < 22; j++)
        {
            var text   = $"{oid}.1.{j}";
            var asnType = snmp.Get(text);
            // Both a null result and a value whose text is "null" count as absent, so the returned
            // dictionary stays empty when the device answers nothing useful.
            if (asnType != null && !string.Equals(asnType.ToString(), "null", StringComparison.InvariantCultureIgnoreCase)) dictionary.Add(new(text), asnType);
        }

        return dictionary;
    }

    /// <summary>
    /// Returns null when the OID is not in the reply, which lets the ?? chains in ScanPrinter fall
    /// through to the next candidate.
    /// </summary>
    private static string GetValueString(Dictionary<Oid, AsnType> values, Oid oid)
    {
        return values.TryGetValue(oid, out AsnType value) ? GetSnmpString(value) : null;
    }

    /// <summary>
    /// The prefixes are checked in order and the first match wins; an unmatched or non-vendor
    /// object ID returns null, and no color counter is requested.
    /// </summary>
    private static Oid GetColorPagesOid(string objectId)
    {
        if (objectId.StartsWith("1.3.6.1.4.1.11.")) return new(new uint[] {1, 3, 6, 1, 4, 1, 11, 2, 3, 9, 4, 2, 1, 4, 1, 2, 7, 0});    // HP col
        if (objectId.StartsWith("1.3.6.1.4.1.674.")) return new(new uint[] {1, 3, 6, 1, 4, 1, 641, 2, 1, 5, 3, 0});                      //Dell color
        if (objectId.StartsWith("1.3.6.1.4.1.1602.")) return new(new uint[] {1, 3, 6, 1, 4, 1, 1602, 1, 11, 1, 3, 1, 4, 108});            //Kyocera color
        if (objectId.StartsWith("1.3.6.1.4.1.253.")) return new(new uint[] {1, 3, 6, 1, 4, 1, 253, 8, 53, 13, 2, 1, 6, 1, 20, 33});

        // Xerox Phaser col
        if (objectId.StartsWith("1.3.6.1.4.1.367.")) return new(new uint[] {1, 3, 6, 1, 4, 1, 367, 3, 2, 1, 2, 19, 5, 1, 9, 13});          // Ricoh C1
        return null;
    }

    /// <summary>
    /// Mirrors GetColorPagesOid with the same prefixes and returns the mono counter OID, or null
    /// when nothing matches.
    /// </summary>
    private static Oid GetMonoPagesOid(string objectId)
    {
        if (objectId.StartsWith("1.3.6.1.4.1.11.")) return new(new uint[] {1, 3, 6, 1, 4, 1, 11, 2, 3, 9, 4, 2, 1, 4, 1, 2, 6, 0});    //HP mono
        if (objectId.StartsWith("1.3.6.1.4.1.674.")) return new(new uint[] {1, 3, 6, 1, 4, 1, 641, 2, 1, 5, 2, 0});                      //Dell mono
        if (objectId.StartsWith("1.3.6.1.4.1.1602.")) return new(new uint[] {1, 3, 6, 1, 4, 1, 1602, 1, 11, 1, 3, 1, 4, 109});           //Kyocera mono
        if (objectId.StartsWith("1.3.6.1.4.1.253.")) return new(new uint[] {1, 3, 6, 1, 4, 1, 253, 8, 53, 13, 2, 1, 6, 1, 20, 34});

        // Xerox Phaser mono
        if (objectId.StartsWith("1.3.6.1.4.1.367.")) return new(new uint[] {1, 3, 6, 1, 4, 1, 367, 3, 2, 1, 2, 19, 5, 1, 9, 14});          // Ricoh C2
        return null;
    }

    /// <summary>
    /// Maps text to a color number from 1 to 9 and returns 0 when nothing matches. The checks run
    /// in a fixed order and the first hit wins: "Blue Magenta" gives 5, because magenta is tested
    /// before blue.
    /// </summary>
    private static int GetColorNumber(string text)
    {
        if (string.IsNullOrWhiteSpace(text)) return 0;
        // NUL characters are stripped first, so a padded string such as "Cyan\0\0" still matches.
        var lowerInvariant = text.Replace("\0", string.Empty).ToLowerInvariant();
        // Any text that starts with "toner" counts as black, even "toner red", because this check
        // runs before the red check.
        if (lowerInvariant.Contains("black") || lowerInvariant == "1" || lowerInvariant.StartsWith("toner")) return 1;
        if (lowerInvariant.Contains("green") || lowerInvariant == "2") return 2;
        if (lowerInvariant.Contains("cyan") || lowerInvariant == "3") return 3;
        if (lowerInvariant.Contains("yellow") || lowerInvariant == "4") return 4;
        if (lowerInvariant.Contains("magenta") || lowerInvariant == "5") return 5;
        if (lowerInvariant.Contains("blue") || lowerInvariant == "6") return 6;
        if (lowerInvariant.Contains("orange")) return 7;
        if (lowerInvariant.Contains("red")) return 8;
        if (lowerInvariant.Contains("grey") || lowerInvariant.Contains("gray")) return 9;
        return 0;
    }
}
