/*
 * Builds every helpdesk custom field from three queries run in turn: the fields, then their
 * visible values attached by field id, then the names in other languages. The first query fills
 * the dictionary that the other two look up, so it must run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    public static partial class HDCustomFieldController
    {
        /// <summary>Every custom field (htblcustomfields) with its visible values (htblcustomfieldvalues) and the names in
        /// other languages (htblcustomfieldsLang), by id, as new
        /// objects that the caller may change.</summary>
        public static Dictionary<int, HDCustomField> GetClonedCachedCustomFields()
        {
            var fields = new Dictionary<int, HDCustomField>();
            // Fields are added in name order, not id order.
            foreach (DataRow row in DB.ExecuteDataset("SELECT fieldid, name, labeltext, type FROM htblcustomfields ORDER BY name").Rows)
            {
                int id = Convert.ToInt32(row["fieldid"]);
                fields[id] = new HDCustomField { HDCustomFieldID = id, Name = Convert.ToString(row["name"]), LabelText = Convert.ToString(row["labeltext"]), Type = (Enums.CustomFieldType)Utils.FixDbNull<int>(row["type"]) };
            }
            // Hidden values, with visible other than 1, are left out, and values of unknown fields
            // are skipped.
            foreach (DataRow row in DB.ExecuteDataset("SELECT fieldvalueid, fieldid, value FROM htblcustomfieldvalues WHERE visible = 1 ORDER BY fieldvalueid").Rows)
            {
                HDCustomField field;
                if (!fields.TryGetValue(Convert.ToInt32(row["fieldid"]), out field)) continue;
                int id = Convert.ToInt32(row["fieldvalueid"]);
                field.Values[id] = new CustomFieldValue { CustomFieldValueID = id, Name = Convert.ToString(row["value"]) };
            }
            foreach (DataRow row in DB.ExecuteDataset("SELECT fieldid, [language], name FROM htblcustomfieldsLang").Rows)
            {
                HDCustomField field;
                // The language number is cast to the enum unchecked, and a repeated field and
                // language pair keeps the last name.
                if (fields.TryGetValue(Convert.ToInt32(row["fieldid"]), out field))
                    field.NameTranslations[(Enums.Language)Convert.ToInt32(row["language"])] = Convert.ToString(row["name"]);
            }
            return fields;
        }
    }
}
