/*
 * Gives a ticket's custom fields and writes them into the ticket form. The type's field list
 * starts from a fresh load of all fields, takes its flags and order from
 * htbltickettypecustomfield, and then receives the ticket's stored values. Fields that hold a
 * value but are not of the type are returned separately. RenderCustomField writes one field at a
 * time to the current response.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using LS.Enums;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    public static partial class HDCustomFieldController
    {
        /// <summary>The fields of the ticket type (htbltickettypecustomfield), in their order, without values.</summary>
        public static Dictionary<int, HDCustomField> GetCachedTypeCustomFields(int typeid)
        {
            // This is a fresh set, so setting the per-type flags below never touches another
            // call's objects.
            var all = GetClonedCachedCustomFields();
            var fields = new Dictionary<int, HDCustomField>();
            foreach (DataRow row in DB.ExecuteDataset("SELECT fieldid, agentOnly, requiredOnCreation, requiredOnClosing, linked FROM htbltickettypecustomfield WHERE tickettypeid = @typeid ORDER BY orderindex",
                DB.NewDBParameter("@typeid", typeid)).Rows)
            {
                HDCustomField field;
                // A field that is linked to the type but no longer exists is skipped.
                if (!all.TryGetValue(Convert.ToInt32(row["fieldid"]), out field)) continue;
                field.AgentOnly = Utils.FixDbNull<bool>(row["agentOnly"]);
                field.RequiredOnCreation = Utils.FixDbNull<bool>(row["requiredOnCreation"]);
                field.RequiredOnClosing = Utils.FixDbNull<bool>(row["requiredOnClosing"]);
                field.Linked = Utils.FixDbNull<bool>(row["linked"]);
                // Insertion follows orderindex.
                fields[field.HDCustomFieldID] = field;
            }
            return fields;
        }

        /// <summary>The fields of the ticket's type, with the ticket's values (htblticketcustomfield).</summary>
        public static Dictionary<int, HDCustomField> GetTicketCustomFields(int ticketid, int typeid)
        {
            var fields = GetCachedTypeCustomFields(typeid);
            foreach (var pair in TicketValues(ticketid))
                if (fields.ContainsKey(pair.Key)) fields[pair.Key].Data = pair.Value;
            return fields;
        }

        /// <summary>The fields that hold a value for the ticket and are not of its type (left from an earlier type).</summary>
        public static Dictionary<int, HDCustomField> GetIndependantCustomFields(int ticketid, int typeid)
        {
            var typeFields = GetCachedTypeCustomFields(typeid);
            var all = GetClonedCachedCustomFields();
            var fields = new Dictionary<int, HDCustomField>();
            foreach (var pair in TicketValues(ticketid))
            {
                // Skips the type's own fields and fields deleted since the value was stored. For
                // example, values for fields 4 and 9 with type fields {4} give only field 9, if it
                // still exists.
                if (typeFields.ContainsKey(pair.Key) || !all.ContainsKey(pair.Key)) continue;
                all[pair.Key].Data = pair.Value;
                fields[pair.Key] = all[pair.Key];
            }
            return fields;
        }

        private static Dictionary<int, string> TicketValues(int ticketid)
        {
            var values = new Dictionary<int, string>();
            // A NULL data column becomes an empty string, and a repeated field id keeps its last
            // row.
            foreach (DataRow row in DB.ExecuteDataset("SELECT fieldid, data FROM htblticketcustomfield WHERE ticketid = @ticketid", DB.NewDBParameter("@ticketid", ticketid)).Rows)
                values[Convert.ToInt32(row["fieldid"])] = Convert.ToString(row["data"]);
            return values;
        }

        /// <summary>Writes the field as a row of the ticket form: its label and an input named cf_&lt;fieldid&gt; holding
        /// its value (a select for the fields with values to choose from), marked required and requiredOnClosing as its type
        /// asks. j counts the rows written; an independent field (one not of the ticket's type) is shown read-only.</summary>
        public static void RenderCustomField(HDCustomField cf, int parentValueId, int typeid, bool independant, ref int j, Dictionary<int, HDCustomField> fields, object parent)
        {
            var response = HttpContext.Current.Response;
            string name = "cf_" + cf.HDCustomFieldID;
            string value = cf.Data ?? "";
            // Both flags give "required requiredOnClosing", creation alone gives "required" after
            // the trim, and neither flag gives no class attribute.
            string classes = ((cf.RequiredOnCreation ? "required " : "") + (cf.RequiredOnClosing ? "requiredOnClosing" : "")).Trim();
            string required = classes == "" ? "" : " class=\"" + classes + "\"";
            // Browsers do not submit disabled controls, so an independent field's value is shown
            // but not posted back.
            string disabled = independant ? " disabled=\"disabled\"" : "";
            // An empty LabelText falls back to the field's name in the signed-in user's language.
            response.Write("<tr data-fieldid=\"" + cf.HDCustomFieldID + "\"><td><label for=\"" + name + "\">" + HttpUtility.HtmlEncode(string.IsNullOrEmpty(cf.LabelText) ? cf.GetNameTranslation(User.Current().Lang) : cf.LabelText) + ":</label></td><td colspan=\"4\">");
            switch (cf.Type)
            {
                case CustomFieldType.Textarea:
                    response.Write("<textarea id=\"" + name + "\" name=\"" + name + "\"" + required + disabled + ">" + HttpUtility.HtmlEncode(value) + "</textarea>");
                    break;
                case CustomFieldType.Checkbox:
                    // The hidden input carries the name and the posted value. The visible checkbox
                    // has no name, so it is not posted itself, and it starts checked for "1" or
                    // "true" in any letter case.
                    response.Write("<input type=\"hidden\" name=\"" + name + "\" value=\"" + HttpUtility.HtmlAttributeEncode(value) + "\"/><input type=\"checkbox\" id=\"" + name + "\"" + (value == "1" || value.ToLowerInvariant() == "true" ? " checked=\"checked\"" : "") + disabled + "/>");
                    break;
                case CustomFieldType.Combobox:
                case CustomFieldType.ColorCombobox:
                case CustomFieldType.Radiobuttons:
                case CustomFieldType.MultiSelect:
                    // A stored "3,7" selects options 3 and 7, while an empty value selects none,
                    // leaving the blank first option showing. Radio-button fields are drawn as a
                    // select too; only MultiSelect allows several choices.
                    var chosen = value.Split(',');
                    response.Write("<select id=\"" + name + "\" name=\"" + name + "\"" + (cf.Type == CustomFieldType.MultiSelect ? " multiple=\"multiple\"" : "") + required + disabled + "><option value=\"\"></option>");
                    // When cf comes from this class's loaders, cf.Values holds only visible
                    // values.
                    foreach (var option in cf.Values)
                        response.Write("<option value=\"" + option.Key + "\"" + (chosen.Contains(option.Key.ToString()) ? " selected=\"selected\"" : "") + ">" + HttpUtility.HtmlEncode(option.Value.Name) + "</option>");
                    response.Write("</select>");
                    break;
                default:
                    response.Write("<input type=\"text\" id=\"" + name + "\" name=\"" + name + "\" value=\"" + HttpUtility.HtmlAttributeEncode(value) + "\"" + required + disabled + "/>");
                    break;
            }
            response.Write("</td></tr>");
            // Counts one row per call, whatever the field type.
            j++;
        }
    }
}
