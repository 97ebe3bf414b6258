using System.Data;

namespace LS.Controllers.Helpdesk
{
    /// <summary>The helpdesk's custom field types.</summary>
    public static partial class HDCustomFieldController
    {
        /// <summary>The custom field types (tsysCustomFieldTypes: typeid, typename), by id.</summary>
        public static DataTable LoadCustomFieldTypes()
        {
            return DB.ExecuteDataset("SELECT typeid, typename FROM tsysCustomFieldTypes ORDER BY typeid");
        }
    }
}
