using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web;
using LS.Models.Helpdesk;

namespace LS.Templates
{
    /// <summary>A page written by code (LS.Page finds it by the page's folder): title, styles and scripts for the
    /// head, and the body. It also gives the data that the helpdesk setup template reads, each loaded on first use.</summary>
    public abstract class BaseTemplate
    {
        protected readonly Host Host;

        protected BaseTemplate(Host host)
        {
            Host = host;
        }

        public virtual void Title(TextWriter writter) { }
        public virtual void Style(TextWriter writter) { }
        public virtual void Script(TextWriter writter) { }
        public virtual void Content(TextWriter writter) { }

        protected HttpRequest Request => Host.Context.Request;

        /// <summary>The attribute that ticks a checkbox when the stored flag is true.</summary>
        protected static string ConvertChecked(string value)
        {
            return string.Equals(value, "True", StringComparison.OrdinalIgnoreCase) ? "checked=\"checked\"" : "";
        }

        /// <summary>The helpdesk settings, one row (htblsetup).</summary>
        protected DataRow DsSetup => dsSetup ??= DB.GetFirstDataRow("SELECT * FROM htblsetup");
        private DataRow dsSetup;

        /// <summary>Start and end time of each weekday, and whether it is no workday, one row (htblbusinesshours).</summary>
        protected DataRow businesshours => businessHours ??= DB.GetFirstDataRow("SELECT * FROM htblbusinesshours");
        private DataRow businessHours;

        /// <summary>The agents left out of auto assign (htblassignexclusions type 1, typeid an agentid), with their names.</summary>
        protected DataTable DsAgentExclusions => agentExclusions ??= DB.ExecuteDataset(@"SELECT htblassignexclusions.assignexclusionid, htblusers.displayname AS name
            FROM htblassignexclusions INNER JOIN htblagents ON htblagents.agentid = htblassignexclusions.typeid
            INNER JOIN htblusers ON htblusers.userid = htblagents.userid
            WHERE htblassignexclusions.type = 1 ORDER BY htblusers.displayname");
        private DataTable agentExclusions;

        /// <summary>The other auto-assign exclusions: type 2 a team, 3 a ticket type, 4 a ticket state, 5 a priority
        /// (typeid the item's id), with the item's name.</summary>
        protected DataTable DsOtherExclusions => otherExclusions ??= DB.ExecuteDataset(@"SELECT htblassignexclusions.assignexclusionid, htblassignexclusions.type,
            CASE htblassignexclusions.type WHEN 2 THEN htblteams.teamname WHEN 3 THEN htbltickettypes.typename
                WHEN 4 THEN htblticketstates.statename WHEN 5 THEN htblpriorities.name END AS name
            FROM htblassignexclusions
            LEFT JOIN htblteams ON htblassignexclusions.type = 2 AND htblteams.teamid = htblassignexclusions.typeid
            LEFT JOIN htbltickettypes ON htblassignexclusions.type = 3 AND htbltickettypes.tickettypeid = htblassignexclusions.typeid
            LEFT JOIN htblticketstates ON htblassignexclusions.type = 4 AND htblticketstates.ticketstateid = htblassignexclusions.typeid
            LEFT JOIN htblpriorities ON htblassignexclusions.type = 5 AND htblpriorities.priorityid = htblassignexclusions.typeid
            WHERE htblassignexclusions.type <> 1 ORDER BY htblassignexclusions.type, htblassignexclusions.assignexclusionid");
        private DataTable otherExclusions;

        /// <summary>The SLAs in their order (htblsla); initial and resolved are durations after 1900-01-01.</summary>
        protected DataTable DsSLAs => slas ??= DB.ExecuteDataset("SELECT slaid, name, hours, initial, resolved, enabled FROM htblsla ORDER BY sortorder, slaid");
        private DataTable slas;

        /// <summary>The asset relation types whose assets users may pick for a ticket (htblshownclientrelations).</summary>
        protected DataTable DsShownClientRelations => shownClientRelations ??= DB.ExecuteDataset(@"SELECT tsysAssetRelationTypes.RelationTypeID, tsysAssetRelationTypes.Name,
            tsysAssetRelationTypes.RelationTypeIcon10 AS icon FROM htblshownclientrelations
            INNER JOIN tsysAssetRelationTypes ON tsysAssetRelationTypes.RelationTypeID = htblshownclientrelations.RelationTypeID
            ORDER BY tsysAssetRelationTypes.Name");
        private DataTable shownClientRelations;

        /// <summary>The calendar event types (htblscheduletypes) by id, in name order.</summary>
        protected Dictionary<int, EventType> DicEventTypes
        {
            get
            {
                if (eventTypes != null) return eventTypes;
                eventTypes = new Dictionary<int, EventType>();
                foreach (DataRow row in DB.ExecuteDataset("SELECT typeid, name, color, isdefault FROM htblscheduletypes ORDER BY name").Rows)
                    eventTypes[Convert.ToInt32(row["typeid"])] = new EventType
                    {
                        Name = Convert.ToString(row["name"]),
                        Color = Convert.ToString(row["color"]),
                        IsDefault = row["isdefault"] != DBNull.Value && Convert.ToBoolean(row["isdefault"]),
                    };
                return eventTypes;
            }
        }
        private Dictionary<int, EventType> eventTypes;
    }
}
