using System;
using System.Collections.Generic;
using System.Data;
using LS.Models.Helpdesk;

namespace LS.Controllers.Helpdesk
{
    /// <summary>The helpdesk's custom field types.</summary>
    public static class HDCustomFieldController
    {
        /// <summary>The custom field types (tsysCustomFieldTypes: typeid, typename), by id.</summary>
        public static DataTable LoadCustomFieldTypes()
        {
            return DB.ExecuteDataset("SELECT typeid, typename FROM tsysCustomFieldTypes ORDER BY typeid");
        }

        /// <summary>The custom fields (htblcustomfields), cached five minutes and handed out as copies.</summary>
        public static Dictionary<int, HDCustomField> GetClonedCachedCustomFields()
        {
            return Cache.GetCloned("CacheItem.HDCustomFields", () =>
            {
                var items = new Dictionary<int, HDCustomField>();
                foreach (DataRow row in DB.ExecuteDataset("SELECT fieldid, name, labeltext, type FROM htblcustomfields ORDER BY fieldid").Rows)
                {
                    int id = Convert.ToInt32(row["fieldid"]);
                    items[id] = new HDCustomField { FieldID = id, Name = Convert.ToString(row["name"]), LabelText = Convert.ToString(row["labeltext"]), Type = Utils.FixDbNull<int>(row["type"]) };
                }
                return items;
            });
        }
    }
}
