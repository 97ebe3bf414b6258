/*
 * Serves every custom OID scanning dialog and save from one Render override, chosen by the query
 * string's action; showmappings is answered before the licence check, and every other action after
 * it. A target row and its OID mappings are kept in step: saves, imports and deletes all touch the
 * mappings by TargetID alongside the target. Export spans two requests that share session state: a
 * posted ExportOIDs stores the chosen ids under ExportSession, then ExportOIDXml reads them back,
 * so that post must come first and the page needs session access. The list fragment, the edit form
 * and the export all read mappings through Mappings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Xml;
using LS;
using LS.Controllers;
using LS.Enums;
using Newtonsoft.Json;

/// <summary>~/Scanning/CustomOidScanning/CustomOidScanningActions.aspx?action=: the calls of the custom OID scanning pages
/// (part 038) on the targets (tsysCustomOidScanningTargets) and the OIDs mapped to them (tsysCustomOidScanningMappings).
/// showmappings&amp;tid lists a target's OIDs (an HTML fragment that OidTargets.aspx also runs in place). The pages let the
/// other actions run only with a licence that gives the paid features (featureAllowed), and so does this page: without
/// it they answer {Error, Emsg} with the pages' warning. AddTarget and EditTarget&amp;tid show the target's form on a GET
/// and save it when posted; DeleteTarget&amp;tid, DeleteTargets (targets[]), TargetEnabled&amp;tid&amp;enabled and
/// TargetDeleteOnRescan&amp;tid&amp;delete change the targets; ExportOIDs&amp;targets keeps the chosen targets for
/// ExportOIDXml, which sends them as an XML file; LoadImportOIDs takes such a file back; LoadImportMib is the MIB
/// importer's file field. Saves answer JSON {Error, Emsg}.</summary>
public class Scanning_CustomOidScanning_CustomOidScanningActions : NoViewStatePage, System.Web.SessionState.IRequiresSessionState
{
    public Scanning_CustomOidScanning_CustomOidScanningActions()
    {
        AppRelativeVirtualPath = "~/Scanning/CustomOidScanning/CustomOidScanningActions.aspx";
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The Emsg answered for every action except showmappings when the licence opens no features.
    /// </summary>
    const string Unlicensed = "This feature is disabled for your license type.";
    /// <summary>
    /// Session key holding the List&lt;int&gt; of target ids that ExportOIDs stores and
    /// ExportOIDXml reads.
    /// </summary>
    const string ExportSession = "CustomOidScanningExport";

    protected override void Render(HtmlTextWriter writer)
    {
        // Only the query string is read for the action, so posted forms must still carry it in
        // their address.
        string action = Request.QueryString["action"];
        if (action == "showmappings")
        {
            // This runs before the licence check, so the list shows without a licence; a tid that
            // is missing or not a number makes int.Parse throw.
            WriteMappings(writer, int.Parse(Request["tid"]));
            return;
        }
        if (!((License)CacheController.GetFromCache(CacheItem.License)).HasAccessToFeatures())
        {
            writer.Write(Answer(Unlicensed));
            return;
        }
        // For AddTarget and EditTarget this chooses between showing the form and saving it; the
        // cases guarded by "when posted" write nothing on a GET.
        bool posted = Request.HttpMethod == "POST";
        switch (action)
        {
            case "AddTarget":
            case "EditTarget":
                // Id 0 stands for a new target: SaveTarget inserts it, and WriteTargetForm shows
                // empty fields with Enabled checked.
                int id = action == "AddTarget" ? 0 : int.Parse(Request["tid"]);
                if (posted) writer.Write(Answer(SaveTarget(id)));
                else WriteTargetForm(writer, id);
                return;
            case "DeleteTarget" when posted:
                DeleteTargets(new[] { int.Parse(Request["tid"]) });
                writer.Write(Answer(""));
                return;
            case "DeleteTargets" when posted:
                // Array-style posts name the field "targets[]"; the plain name is tried as well.
                string[] targets = Request.Form.GetValues("targets[]") ?? Request.Form.GetValues("targets");
                if (targets == null || targets.Length == 0)
                {
                    writer.Write(Answer("No targets selected."));
                    return;
                }
                // Ids are parsed one at a time while deleting, so for ["4", "x"] target 4 is
                // deleted before the parse of "x" throws.
                DeleteTargets(targets.Select(int.Parse));
                writer.Write(Answer(""));
                return;
            case "TargetEnabled" when posted:
                // No answer is written here; only "1" means enabled, and any other value turns it
                // off.
                DB.ExecuteSQL("UPDATE tsysCustomOidScanningTargets SET Enabled = @value WHERE TargetID = @id",
                    DB.NewDBParameter("@value", Request["enabled"] == "1"), DB.NewDBParameter("@id", int.Parse(Request["tid"])));
                return;
            // Same shape as TargetEnabled: only "1" sets DeleteOnRescan, and nothing is written
            // back.
            case "TargetDeleteOnRescan" when posted:
                DB.ExecuteSQL("UPDATE tsysCustomOidScanningTargets SET DeleteOnRescan = @value WHERE TargetID = @id",
                    DB.NewDBParameter("@value", Request["delete"] == "1"), DB.NewDBParameter("@id", int.Parse(Request["tid"])));
                return;
            case "ExportOIDs":
                ExportOIDs(writer, posted);
                return;
            case "ExportOIDXml":
                ExportOIDXml();
                return;
            case "LoadImportOIDs":
                if (posted) writer.Write(Answer(ImportOIDs()));
                else writer.Write("<form id=\"frmImportOids\" enctype=\"multipart/form-data\" method=\"post\"><table><tr><td><label for=\"importfile\">OID scanning targets file (XML)</label></td>" +
                    "<td><input type=\"file\" id=\"importfile\" name=\"importfile\" class=\"required\" accept=\".xml\" style=\"width: 400px;\"/></td></tr></table></form>");
                return;
            case "LoadImportMib":
                writer.Write("<table><tr><td><input type=\"file\" id=\"fileSelect\" name=\"mibfile\" style=\"width: 600px;\"/></td></tr></table>");
                return;
        }
    }

    /// <summary>
    /// An empty error means success: Answer("") gives {"Error":false,"Emsg":""}, while any other
    /// text sets Error and carries that text as Emsg.
    /// </summary>
    static string Answer(string error)
    {
        return JsonConvert.SerializeObject(new { Error = error != "", Emsg = error });
    }

    /// <summary>
    /// The list is sorted by Oid as text, so "1.3.6.1.10" comes before "1.3.6.1.2".
    /// </summary>
    static List<string> Mappings(int target)
    {
        return DB.ExecuteDataset("SELECT Oid FROM tsysCustomOidScanningMappings WHERE TargetID = @id ORDER BY Oid", DB.NewDBParameter("@id", target))
            .Rows.Cast<DataRow>().Select(row => row["Oid"].ToString()).ToList();
    }

    static void WriteMappings(HtmlTextWriter writer, int target)
    {
        List<string> oids = Mappings(target);
        writer.Write("<div class=\"oidmappinslist\">");
        if (oids.Count == 0) writer.Write("<span style=\"color: grey;\">No OIDs mapped</span>");
        foreach (string oid in oids)
            writer.Write("<a title=\"" + HttpUtility.HtmlAttributeEncode(oid) + "\"><label>" + HttpUtility.HtmlEncode(oid) + "</label></a><br class=\"clear\"/>");
        writer.Write("</div>");
    }

    void WriteTargetForm(HtmlTextWriter writer, int id)
    {
        // With id 0 there is no query, so value yields "" for every field and no type option is
        // marked selected.
        DataRow target = id == 0 ? null : DB.GetFirstDataRow("SELECT TargetTypeID, Target, Manufacturer, Model, Enabled, DeleteOnRescan, Description FROM tsysCustomOidScanningTargets WHERE TargetID = @id",
            DB.NewDBParameter("@id", id));
        Func<string, string> value = column => HttpUtility.HtmlAttributeEncode(target == null ? "" : target[column].ToString());
        writer.Write("<form id=\"frmEditCustomOidScanningTarget\"><table>");
        writer.Write("<tr><td><label for=\"targettype\">Target type</label></td><td id=\"typeselectiontd\"><select id=\"targettype\" name=\"targettype\">");
        // The stored type is matched by comparing both ids as text; for a new target the browser
        // preselects the first type by name.
        foreach (DataRow type in DB.ExecuteDataset("SELECT TargetTypeID, Name FROM tsysCustomOidScanningTargetTypes ORDER BY Name").Rows)
            writer.Write("<option value=\"" + type["TargetTypeID"] + "\"" + (target != null && target["TargetTypeID"].ToString() == type["TargetTypeID"].ToString() ? " selected=\"selected\"" : "") +
                ">" + HttpUtility.HtmlEncode(type["Name"].ToString()) + "</option>");
        writer.Write("</select></td></tr>");
        // Each triple is the input's id and name, the table column, and the label; only the target
        // input is marked required.
        foreach (var field in new[] { new[] { "target", "Target", "Target" }, new[] { "manufacturer", "Manufacturer", "Manufacturer" }, new[] { "model", "Model", "Model" }, new[] { "description", "Description", "Description" } })
            writer.Write("<tr><td><label for=\"" + field[0] + "\">" + field[2] + "</label></td><td><input type=\"text\" id=\"" + field[0] + "\" name=\"" + field[0] + "\"" +
                (field[0] == "target" ? " class=\"required\"" : "") + " value=\"" + value(field[1]) + "\" style=\"width: 300px;\"/></td></tr>");
        // New targets start enabled, while Delete on rescan starts unchecked.
        writer.Write("<tr><td><label for=\"enabled\">Enabled</label></td><td><input type=\"checkbox\" id=\"enabled\" name=\"enabled\"" +
            (target == null || Utils.FixDbNull<bool>(target["Enabled"]) ? " checked=\"checked\"" : "") + "/></td></tr>");
        writer.Write("<tr><td><label for=\"deleteonrescan\">Delete on rescan</label></td><td><input type=\"checkbox\" id=\"deleteonrescan\" name=\"deleteonrescan\"" +
            (target != null && Utils.FixDbNull<bool>(target["DeleteOnRescan"]) ? " checked=\"checked\"" : "") + "/></td></tr>");
        // OIDs are joined with "\n", the separator SaveTarget splits on, so an unchanged form
        // saves the same list.
        writer.Write("<tr><td><label for=\"oids\">Mapped OIDs (one a line)</label></td><td><textarea id=\"oids\" name=\"oids\" rows=\"6\" style=\"width: 300px;\">" +
            HttpUtility.HtmlEncode(string.Join("\n", id == 0 ? new List<string>() : Mappings(id))) + "</textarea></td></tr>");
        writer.Write("</table></form>");
    }

    // An OID is numbers joined by dots, with or without a leading dot.
    static bool IsOid(string oid)
    {
        // ".1.3.6" becomes ["1","3","6"] and passes; "1" (a single part), "1..3" (an empty part)
        // and "1.3a" all fail.
        string[] parts = oid.TrimStart('.').Split('.');
        return parts.Length > 1 && parts.All(part => part.Length > 0 && part.All(char.IsDigit));
    }

    string SaveTarget(int id)
    {
        string target = (Request.Form["target"] ?? "").Trim();
        // The check returns before anything is written, so an empty target leaves the database
        // unchanged.
        if (target == "") return "The target is required.";
        // Trimming removes the "\r" of browser line endings, and blank lines and duplicates are
        // dropped: "1.3.6\r\n1.3.6\r\n\r\n" gives ["1.3.6"].
        List<string> oids = (Request.Form["oids"] ?? "").Split('\n').Select(oid => oid.Trim()).Where(oid => oid != "").Distinct().ToList();
        string invalid = oids.FirstOrDefault(oid => !IsOid(oid));
        // The first bad OID refuses the whole save, so neither the target nor its mappings are
        // written.
        if (invalid != null) return "'" + invalid + "' is not an OID.";
        int type;
        // A missing or non-numeric type leaves type at 0.
        int.TryParse(Request.Form["targettype"], out type);
        // A checkbox is posted only when checked, so != null reads its state; one parameter set
        // serves both the insert and the update, and the insert never uses @id.
        var values = new[]
        {
            DB.NewDBParameter("@type", type), DB.NewDBParameter("@target", target), DB.NewDBParameter("@manufacturer", Request.Form["manufacturer"] ?? ""),
            DB.NewDBParameter("@model", Request.Form["model"] ?? ""), DB.NewDBParameter("@enabled", Request.Form["enabled"] != null),
            DB.NewDBParameter("@deleteonrescan", Request.Form["deleteonrescan"] != null), DB.NewDBParameter("@description", Request.Form["description"] ?? ""),
            DB.NewDBParameter("@id", id),
        };
        // scope_identity() in the same batch returns the new TargetID, which SaveMappings needs
        // next.
        if (id == 0)
            id = Convert.ToInt32(DB.ExecuteScalar("INSERT INTO tsysCustomOidScanningTargets (TargetTypeID, Target, Manufacturer, Model, Enabled, DeleteOnRescan, Description) " +
                "VALUES (@type, @target, @manufacturer, @model, @enabled, @deleteonrescan, @description); SELECT scope_identity()", values));
        else
            DB.ExecuteSQL("UPDATE tsysCustomOidScanningTargets SET TargetTypeID = @type, Target = @target, Manufacturer = @manufacturer, Model = @model, Enabled = @enabled, " +
                "DeleteOnRescan = @deleteonrescan, Description = @description WHERE TargetID = @id", values);
        SaveMappings(id, oids);
        return "";
    }

    static void SaveMappings(int target, List<string> oids)
    {
        // The mappings are replaced wholesale: every old row goes, and then each OID in the list
        // is inserted.
        DB.ExecuteSQL("DELETE FROM tsysCustomOidScanningMappings WHERE TargetID = @id", DB.NewDBParameter("@id", target));
        foreach (string oid in oids)
            DB.ExecuteSQL("INSERT INTO tsysCustomOidScanningMappings (TargetID, Oid) VALUES (@id, @oid)", DB.NewDBParameter("@id", target), DB.NewDBParameter("@oid", oid));
    }

    static void DeleteTargets(IEnumerable<int> targets)
    {
        foreach (int target in targets)
        {
            // The mappings are removed before their target row.
            DB.ExecuteSQL("DELETE FROM tsysCustomOidScanningMappings WHERE TargetID = @id", DB.NewDBParameter("@id", target));
            DB.ExecuteSQL("DELETE FROM tsysCustomOidScanningTargets WHERE TargetID = @id", DB.NewDBParameter("@id", target));
        }
    }

    // The export dialog names the chosen targets; its Ok keeps them for ExportOIDXml, which the page opens next.
    void ExportOIDs(HtmlTextWriter writer, bool posted)
    {
        // Ids arrive comma-separated and empty pieces are skipped: "3,,7" gives [3, 7]; a piece
        // that is not a number throws.
        List<int> targets = (Request["targets"] ?? "").Split(',').Where(id => id != "").Select(int.Parse).ToList();
        if (posted)
        {
            if (targets.Count == 0)
            {
                writer.Write(Answer("No targets selected."));
                return;
            }
            // This replaces any earlier choice; the list stays in the session until the next
            // posted ExportOIDs.
            Session[ExportSession] = targets;
            writer.Write(Answer(""));
            return;
        }
        writer.Write("<form id=\"frmExportOids\"><p>" + (targets.Count == 0 ? "No targets selected." : targets.Count + " target(s) will be exported with their mapped OIDs.") + "</p></form>");
    }

    void ExportOIDXml()
    {
        // Without an earlier posted ExportOIDs in this session, the file is just an empty root
        // element.
        var targets = Session[ExportSession] as List<int> ?? new List<int>();
        var file = new StringBuilder();
        using (XmlWriter xml = XmlWriter.Create(file, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
        {
            xml.WriteStartElement("CustomOidScanningTargets");
            foreach (int id in targets)
            {
                DataRow target = DB.GetFirstDataRow("SELECT TargetTypeID, Target, Manufacturer, Model, Enabled, DeleteOnRescan, Description FROM tsysCustomOidScanningTargets WHERE TargetID = @id",
                    DB.NewDBParameter("@id", id));
                // Targets deleted since they were chosen are skipped.
                if (target == null) continue;
                xml.WriteStartElement("Target");
                foreach (string column in new[] { "TargetTypeID", "Target", "Manufacturer", "Model", "Enabled", "DeleteOnRescan", "Description" })
                    xml.WriteAttributeString(column, target[column].ToString());
                foreach (string oid in Mappings(id)) xml.WriteElementString("Oid", oid);
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
        }
        Response.ContentType = "text/xml";
        Response.AddHeader("Content-Disposition", "attachment; filename=CustomOidScanningTargets.xml");
        Response.Write(file.ToString());
    }

    // Each Target of an exported file becomes a new target with its OIDs.
    string ImportOIDs()
    {
        HttpPostedFile file = Request.Files["importfile"];
        // A missing field and an empty upload get the same answer.
        if (file == null || file.ContentLength == 0) return "Choose a file to import.";
        var document = new XmlDocument();
        try
        {
            // The whole upload is read as text; malformed XML lands in the catch below.
            using (var reader = new StreamReader(file.InputStream)) document.LoadXml(reader.ReadToEnd());
        }
        catch (XmlException)
        {
            return "The file is not an OID scanning targets export.";
        }
        // Well-formed XML with any other root element is refused, just as malformed XML is.
        if (document.DocumentElement.Name != "CustomOidScanningTargets") return "The file is not an OID scanning targets export.";
        foreach (XmlElement target in document.SelectNodes("/CustomOidScanningTargets/Target"))
        {
            // Entries that fail IsOid are dropped silently here, whereas SaveTarget refuses the
            // whole save.
            List<string> oids = target.SelectNodes("Oid").Cast<XmlNode>().Select(oid => oid.InnerText.Trim()).Where(IsOid).Distinct().ToList();
            int type;
            int.TryParse(target.GetAttribute("TargetTypeID"), out type);
            // Every Target element is inserted as a new row with no match against existing
            // targets, so importing one file twice gives each target twice; a missing attribute
            // reads as "", and a flag is set only for exactly "True".
            int id = Convert.ToInt32(DB.ExecuteScalar("INSERT INTO tsysCustomOidScanningTargets (TargetTypeID, Target, Manufacturer, Model, Enabled, DeleteOnRescan, Description) " +
                "VALUES (@type, @target, @manufacturer, @model, @enabled, @deleteonrescan, @description); SELECT scope_identity()",
                DB.NewDBParameter("@type", type), DB.NewDBParameter("@target", target.GetAttribute("Target")), DB.NewDBParameter("@manufacturer", target.GetAttribute("Manufacturer")),
                DB.NewDBParameter("@model", target.GetAttribute("Model")), DB.NewDBParameter("@enabled", target.GetAttribute("Enabled") == "True"),
                DB.NewDBParameter("@deleteonrescan", target.GetAttribute("DeleteOnRescan") == "True"), DB.NewDBParameter("@description", target.GetAttribute("Description"))));
            SaveMappings(id, oids);
        }
        return "";
    }
}
