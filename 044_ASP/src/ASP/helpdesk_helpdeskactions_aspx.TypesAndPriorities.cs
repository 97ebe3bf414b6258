/*
 * Renders the inner HTML of several popup forms on the helpdesk actions page: changing a ticket's
 * type, changing its priority, renaming a custom ticket filter and attaching assets to a ticket,
 * plus the builder for a ticket edit form. Each __BuildControl method makes an HtmlForm, stores it
 * in a page field, sets its attributes and binds a render delegate. The matching __Render method
 * then writes that form's content straight to the HtmlTextWriter. The render methods read the
 * query values tid, fid, cid and aid from Request and run parameterised queries through LS.DB.
 * They emit data- attributes on each option and empty hidden inputs (typeid, priority, agentid).
 * In the type and priority forms, whether the option checkboxes are visible and pre-checked
 * depends on a team-role query and on the current user's permissions.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ASP {
    
    
    public partial class helpdesk_helpdeskactions_aspx : global::helpdesk_HelpdeskActions, System.Web.IHttpHandler {
        
        /// <summary>
        /// Writes the ticket type picker: a scrollable list of enabled types with the ticket's
        /// current type marked, then three option checkboxes whose visibility and default state
        /// come from dtResut and the user's permissions.
        /// </summary>
        private void __Renderfrmchangetypes(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\n");
 // dtResut serves as a flag: it has rows when the current agent holds webroleid 2 in a team. When
 // tid is given, the join limits this to teams linked to that ticket. @ticketId is always passed,
 // defaulting to "0", even when the SQL text has no tid clause.
 DataTable dtResut = LS.DB.ExecuteDataset("SELECT webroleid FROM htblagentteam " + (Request["tid"] == null ? "" : "INNER JOIN htblticketteam ON htblticketteam.teamid = htblagentteam.teamid ") + "WHERE webroleid = 2 AND agentid = @agentId" + (Request["tid"] == null ? "" : " AND htblticketteam.ticketid = @ticketId"), LS.DB.NewDBParameter("@agentId", LS.User.Current().AgentId), LS.DB.NewDBParameter("@ticketId", Request["tid"] ?? "0")); 
 var types = LS.Controllers.Helpdesk.TicketTypeController.GetClonedCachedTicketTypes(); 
 // Sorts by the name in the user's language when a translation exists, else by Name. For example,
 // with Lang "de", a type with a German translation sorts by that text and one without sorts by
 // its base name.
 types = types.OrderBy(kvp => kvp.Value.NameTranslations.ContainsKey(LS.User.Current().Lang) ? kvp.Value.NameTranslations[LS.User.Current().Lang] : kvp.Value.Name).ToDictionary(x => x.Key, x => x.Value); 
            __w.Write("\n<p style=\"margin-top: -10px; margin-bottom: 5px; font-weight: bold;\">");
            __w.Write(LS.Tr.Do("Select new ticket type"));
            __w.Write(":</p>\n");
 // typeid holds the ticket's current type so it can be highlighted. It stays 0 when tid is absent,
 // and any exception from the lookup or the int.Parse is swallowed, which also leaves it 0.
 int typeid = 0; if (Request["tid"] != null) { try { typeid = int.Parse(LS.DB.ExecuteScalar("SELECT tickettypeid FROM htblticket WHERE ticketid =  @p1", LS.DB.NewDBParameter("@p1", Request["tid"])).ToString()); } catch {} } 
            __w.Write("\n<dl id=\"ttype\" style=\"overflow-y: auto; max-height: ");
            // The list's max height is 315px when dtResut has rows and 365px when it has none.
            __w.Write(dtResut.Rows.Count > 0 ? 315 : 365);
            __w.Write("px;\">\n    ");
 // Types with Enabled false are skipped, so a ticket whose current type is disabled gets no
 // highlighted entry.
 foreach (LS.Models.Helpdesk.TicketType tt in types.Values) { if (tt.Enabled) { 
            __w.Write("\n            <dd ");
 // The class selectedteam marks the type matching typeid.
 if (tt.TicketTypeID == typeid) { 
            __w.Write("class=\"selectedteam\"");
 } 
            __w.Write(" data-tid=\"");
            // data-tid here carries the TicketTypeID of the option, not a ticket id.
            __w.Write(System.Web.HttpUtility.HtmlEncode(tt.TicketTypeID));
            __w.Write("\" style=\"margin-bottom: 4px; cursor: pointer; padding: 3px;\">\n            <img alt=\"\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("helpdesk/icons/");
            __w.Write(System.Web.HttpUtility.HtmlEncode(tt.Icon));
            __w.Write("\" align=\"absbottom\" width=\"16\" height=\"16\" />&nbsp;");
            // The name in the user's language is first-letter upper-cased and then HTML-encoded.
            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(tt.GetNameTranslation(LS.User.Current().Lang))));
            __w.Write("\n            </dd>\n        ");
 }} 
            __w.Write("\n</dl>\n<br />\n<table style=\"margin-top: -15px;\">\n    <tr ");
 // The team adjustment row is hidden only when dtResut is empty and the user lacks
 // AllowTicketTypeChange. The checked test below is the exact opposite, so a visible row is always
 // pre-checked and a hidden one never is.
 if (dtResut.Rows.Count == 0 && LS.User.Current().IsInRole(LS.Enums.Permission.AllowTicketTypeChange) == false) { 
            __w.Write("style=\"display: none;\"");
 } 
            __w.Write(">\n        <td>\n            <label>\n                <input type=\"checkbox\" ");
 if (dtResut.Rows.Count > 0 || LS.User.Current().IsInRole(LS.Enums.Permission.AllowTicketTypeChange) == true) { 
            __w.Write("checked=\"checked\" ");
 } 
            __w.Write(" id=\"adjustteam\"\n                    name=\"adjustteam\" />");
            __w.Write(LS.Tr.Do("Adjust agent team accordingly"));
            __w.Write("</label>\n        </td>\n    </tr>\n    <tr ");
 // Recalculate SLA is gated by SLATypeOverride instead. For example, an agent with no webroleid 2
 // team row but with SLATypeOverride sees this row checked, while the team row above stays hidden
 // unless AllowTicketTypeChange is also held.
 if (dtResut.Rows.Count == 0 && LS.User.Current().IsInRole(LS.Enums.Permission.SLATypeOverride) == false) { 
            __w.Write("style=\"display: none;\"");
 } 
            __w.Write(">\n        <td>\n            <label>\n                <input type=\"checkbox\" ");
 if (dtResut.Rows.Count > 0 || LS.User.Current().IsInRole(LS.Enums.Permission.SLATypeOverride) == true) { 
            __w.Write("checked=\"checked\" ");
 } 
            __w.Write(" id=\"recalculatesla\"\n                    name=\"recalculatesla\" />");
            __w.Write(LS.Tr.Do("Recalculate SLA"));
            __w.Write("</label>\n        </td>\n    </tr>\n    <tr ");
 // Use now as start date shares the SLATypeOverride gate with the SLA row, so both rows appear and
 // disappear together.
 if (dtResut.Rows.Count == 0 && LS.User.Current().IsInRole(LS.Enums.Permission.SLATypeOverride) == false) { 
            __w.Write("style=\"display: none;\"");
 } 
            __w.Write(">\n        <td>\n            <label>\n                <input type=\"checkbox\" ");
 if (dtResut.Rows.Count > 0 | LS.User.Current().IsInRole(LS.Enums.Permission.SLATypeOverride) == true) { 
            __w.Write("checked=\"checked\" ");
 } 
            __w.Write(" id=\"nowdate\"\n                    name=\"nowdate\" />");
            __w.Write(LS.Tr.Do("Use now as start date"));
            // typeid is rendered empty. The chosen type is carried by the data-tid attributes of
            // the dd elements.
            __w.Write("</label>\n        </td>\n    </tr>\n</table>\n<input type=\"hidden\" id=\"typeid\" name=\"typeid\" />\n");
        }
        
        /// <summary>
        /// The form comes from HttpRuntime.WebObjectActivator when one is configured, otherwise it
        /// is created directly. It is assigned to the frmchangepriorities field before its ID, post
        /// method, multipart encoding and class are set.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmchangepriorities() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            frmchangepriorities = @__ctrl;
            @__ctrl.ID = "frmchangepriorities";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            @__ctrl.Attributes["class"] = "frmConfigPopup";
            // With a render delegate set, the form writes its content through
            // __Renderfrmchangepriorities instead of rendering child controls.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderfrmchangepriorities));
            return @__ctrl;
        }
        
        /// <summary>
        /// Writes the priority picker: every cached priority in its own color with the ticket's
        /// current one marked, then the SLA recalculation and start date checkboxes.
        /// </summary>
        private void __Renderfrmchangepriorities(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\n");
 // Unlike the type form, this team-role check never joins on the ticket. Any team where the agent
 // has webroleid 2 makes it non-empty.
 System.Data.DataTable dtResut = LS.DB.ExecuteDataset("SELECT webroleid FROM htblagentteam WHERE webroleid = 2 AND agentid = @agentId", LS.DB.NewDBParameter("@agentId", LS.User.Current().AgentId)); 
            __w.Write("\n<p style=\"margin-top: -10px; margin-bottom: 5px; font-weight: bold;\">");
            __w.Write(LS.Tr.Do("Select new ticket priority"));
            __w.Write(":</p>\n");
 // pid is the ticket's current priority. It stays 0 when tid is absent or the lookup or parse
 // throws.
 int pid = 0; if (Request["tid"] != null) { try { pid = int.Parse(LS.DB.ExecuteScalar("SELECT priority FROM htblticket WHERE ticketid = @p1", LS.DB.NewDBParameter("@p1", Request["tid"])).ToString()); } catch {} } 
            __w.Write("\n<dl id=\"ttype\" style=\"overflow-y: auto; max-height: 310px;\">\n    ");
 // Priorities are not filtered and appear in the order the cached collection yields them.
 foreach (var priority in LS.Controllers.Helpdesk.PriorityController.GetClonedCachedPriorities().Values) { 
            __w.Write("\n        <dd data-tid=\"");
            __w.Write(System.Web.HttpUtility.HtmlEncode(priority.PriorityID));
            __w.Write("\" style=\"margin-bottom: 4px; cursor: pointer; color: ");
            __w.Write(priority.Color);
            __w.Write(";\" ");
 if (pid == priority.PriorityID) {
 
            __w.Write("class=\"selectedteam\"");
 } 
            __w.Write(">\n            <span>");
            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.Strings.UCaseFirst(priority.GetNameTranslation(LS.User.Current().Lang))));
            __w.Write("</span>\n        </dd>\n    ");
 } 
            __w.Write("\n</dl>\n<br />\n<table style=\"margin-top: -15px; ");
 // Here the whole table is hidden by one condition. Both checkboxes below use the matching checked
 // test, so they are shown checked or hidden unchecked together.
 if (dtResut.Rows.Count == 0 && LS.User.Current().IsInRole(LS.Enums.Permission.SLATypeOverride) == false) { 
            __w.Write("display: none;");
 } 
            __w.Write("\">\n    <tr>\n        <td>\n            <input type=\"checkbox\" ");
 if (dtResut.Rows.Count > 0 || LS.User.Current().IsInRole(LS.Enums.Permission.SLATypeOverride) == true) { 
            __w.Write(" checked=\"checked\" ");
 } 
            __w.Write(" id=\"recalculatesla\"\n                name=\"recalculatesla\" />\n        </td>\n        <td>\n            <label for=\"recalculatesla\">\n                ");
            __w.Write(LS.Tr.Do("Recalculate SLA"));
            __w.Write("</label>\n        </td>\n    </tr>\n    <tr>\n        <td>\n            <input type=\"checkbox\" ");
 if (dtResut.Rows.Count > 0 || LS.User.Current().IsInRole(LS.Enums.Permission.SLATypeOverride) == true) { 
            __w.Write("checked=\"checked\" ");
 } 
            __w.Write(" id=\"nowdate\"\n                name=\"nowdate\" />\n        </td>\n        <td>\n            <label for=\"nowdate\">\n                ");
            __w.Write(LS.Tr.Do("Use now as start date"));
            // The priority hidden input starts empty. The selection is exposed through data-tid,
            // which here holds a PriorityID.
            __w.Write("</label>\n        </td>\n    </tr>\n</table>\n<input type=\"hidden\" id=\"priority\" name=\"priority\" />\n");
        }
        
        /// <summary>
        /// The rename-filter form is posted with multipart encoding like the type and priority
        /// forms.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmrenamefilter() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            frmrenamefilter = @__ctrl;
            @__ctrl.ID = "frmrenamefilter";
            @__ctrl.Method = "post";
            @__ctrl.Enctype = "multipart/form-data";
            @__ctrl.Attributes["class"] = "frmConfigPopup";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderfrmrenamefilter));
            return @__ctrl;
        }
        
        /// <summary>
        /// Shows the stored title of the filter named by fid beside an empty field for the new
        /// title.
        /// </summary>
        private void __Renderfrmrenamefilter(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\n<p>\n    ");
            __w.Write(LS.Tr.Do("This appears to be already a filter. Do you want to rename it?"));
            __w.Write("</p>\n");
 System.Data.DataTable dtResult = LS.DB.ExecuteDataset("SELECT title FROM htblcustomticketfilters WHERE filterid = @p1", LS.DB.NewDBParameter("@p1", Request["fid"])); 
            __w.Write("\n<table>\n    <tr>\n        <td>\n            <label>\n                ");
            __w.Write(LS.Tr.Do("Old title"));
            __w.Write(":</label>\n        </td>\n        <td>\n            ");
            // The old title is the first column of the first row returned for fid.
            __w.Write(System.Web.HttpUtility.HtmlEncode(dtResult.Rows[0][0]));
            __w.Write("\n        </td>\n    </tr>\n    <tr>\n        <td>\n            <label for=\"newtitle\">\n                ");
            __w.Write(LS.Tr.Do("New title"));
            // newtitle carries the classes required and nospecialsigns. It has no value attribute,
            // so the field starts empty.
            __w.Write(":</label>\n        </td>\n        <td>\n            <input id=\"newtitle\" name=\"newtitle\" style=\"width: 309px;\" class=\"required nospecialsigns\"/>\n        </td>\n    </tr>\n</table>\n");
        }
        
        /// <summary>
        /// The asset form sets neither method nor enctype, only its class and a fixed 440px width
        /// that matches the panels inside it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControladdassetfrm() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            addassetfrm = @__ctrl;
            @__ctrl.ID = "addassetfrm";
            @__ctrl.Attributes["class"] = "frmConfigPopup";
            @__ctrl.Attributes["style"] = "width: 440px;";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderaddassetfrm));
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds up to three asset lists for the ticket in tid: assets related to the user in cid,
        /// assets that user has logged on to, and an "all assets" panel. Tabs are written only when
        /// one of the first two lists has rows.
        /// </summary>
        private void __Renderaddassetfrm(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\n");
 // For agents, this returns up to 200 assets tied to user cid through tblAssetUserRelations,
 // leaving out assets already linked to ticket tid. A missing cid becomes -1. Non-agents get an
 // empty table without columns.
 var dtResult = LS.User.Current().IsAgent() ? LS.DB.ExecuteDataset(@"SELECT DISTINCT TOP 200 tblAssets.AssetID, tblAssets.AssetName, tsysAssetTypes.AssetTypeIcon10 AS icon, tblAssets.Domain,
                                                    tsysAssetRelationTypes.ReverseName, tsysAssetRelationTypes.RelationTypeIcon10 AS ricon FROM tblAssetUserRelations INNER JOIN
                                                    tsysAssetRelationTypes ON tblAssetUserRelations.Type = tsysAssetRelationTypes.RelationTypeID INNER JOIN
                                                    tblAssets ON tblAssetUserRelations.AssetID = tblAssets.AssetID INNER JOIN
                                                    htblusers ON tblAssetUserRelations.Username = htblusers.username AND tblAssetUserRelations.Userdomain = htblusers.userdomain INNER JOIN
                                                    tsysAssetTypes ON tblAssets.Assettype = tsysAssetTypes.AssetType WHERE htblusers.userid = @userId AND tblAssets.AssetID NOT IN (SELECT assetid FROM htblticketasset WHERE ticketid = @tid)", LS.DB.NewDBParameter("@userId", Request["cid"] ?? "-1"), LS.DB.NewDBParameter("@tid", Request["tid"])) : new DataTable(); 
 // For agents, this returns up to 200 assets where user cid appears in tblCPlogoninfo, also
 // excluding assets already on the ticket, ordered by AssetName. A missing cid becomes -5 here.
 var allLoggedonAssets = LS.User.Current().IsAgent() ? LS.DB.ExecuteDataset(@"SELECT DISTINCT TOP 200 tblAssets.AssetID, tblAssets.Domain, tblAssets.AssetName, tsysAssetTypes.AssetTypeIcon10 AS icon FROM
                                                                            (SELECT DISTINCT tblCPlogoninfo.AssetID FROM tblCPlogoninfo
                                                                            INNER JOIN htblusers ON htblusers.userdomain = tblCPlogoninfo.Domain AND htblusers.username = tblCPlogoninfo.Username
                                                                            WHERE htblusers.userid = @userId) aaa
                                                                            INNER JOIN tblAssets ON tblAssets.AssetID = aaa.AssetID
                                                                            LEFT OUTER JOIN tsysOS ON tblAssets.OScode = tsysOS.OScode  
                                                                            INNER JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.AssetType
                                                                            WHERE tblAssets.AssetID NOT IN (SELECT assetid FROM htblticketasset WHERE ticketid = @tid)                                                                      
                                                                            GROUP BY tblAssets.AssetID, tblAssets.Domain, tblAssets.AssetName, tsysAssetTypes.AssetTypeIcon10
                                                                            ORDER BY tblAssets.AssetName ASC", LS.DB.NewDBParameter("@userId", Request["cid"] ?? "-5"), LS.DB.NewDBParameter("@tid", Request["tid"])) : new DataTable(); 
 // A given aid adds that one asset to the logged-on list, unless it is already linked to the
 // ticket.
 if (Request["aid"] != null) {
                         var possibleAsset = LS.DB.ExecuteDataset(@"SELECT tblAssets.AssetID, tblAssets.Domain, tblAssets.AssetName, tsysAssetTypes.AssetTypeIcon10 AS icon FROM tblAssets 
                                            INNER JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.AssetType
                                            WHERE tblAssets.AssetID = @p1 AND tblAssets.AssetID NOT IN (SELECT assetid FROM htblticketasset WHERE ticketid = @tid)", LS.DB.NewDBParameter("@p1", Request["aid"]), LS.DB.NewDBParameter("@tid", Request["tid"])); if (possibleAsset.Rows.Count > 0) { 
 // For agents, the row is copied by position into allLoggedonAssets. This relies on both queries
 // returning AssetID, Domain, AssetName and icon in the same column order.
 if (LS.User.Current().IsAgent()) { 
 var ro = allLoggedonAssets.NewRow(); 
                ro.ItemArray = possibleAsset.Rows[0].ItemArray.Clone() as object[];
                // Inserting at index 0 and then keeping the first row per AssetID puts the aid
                // asset at the top without a duplicate. For example, the list [7, 3] with aid 3
                // becomes [3, 7, 3] and then [3, 7].
                allLoggedonAssets.Rows.InsertAt(ro, 0);
                allLoggedonAssets = allLoggedonAssets.AsEnumerable().GroupBy(r => r.Field<int>("AssetID")).Select(g => g.First()).CopyToDataTable();
                // Retain distinct list of assets associated with selected user
 } else { 
                // For non-agents, the empty table is replaced by the single aid asset, so it
                // becomes their whole logged-on list.
                allLoggedonAssets = possibleAsset;
 } }} 
 if (dtResult.Rows.Count > 0 || allLoggedonAssets.Rows.Count > 0) { 
            __w.Write("\n    <div class=\"scanningblock\" style=\"width:100%; padding: 0px;\">\n        <div id=\"SelectServerTab\" style=\"margin-left: -9px; margin-top: 0px;width:100%\">\n            <div class=\"menubar\" style=\"margin-left: 6px; position: relative;\">\n                <div id=\"menuheader\">\n                    <div>\n                        ");
 // The three lists are index-aligned per tab, and "All assets" is always appended last. Selected
 // is the first name, so the default tab is user related assets if present, else logged-on assets.
 List<string> tsNames = new List<string>();
                        List<string> tsIcons = new List<string>();
                        List<string> tsIds = new List<string>();
                        if (dtResult.Rows.Count > 0) { tsNames.Add(LS.Tr.Do("User related assets")); tsIcons.Add("assetuserrelation.png"); tsIds.Add("userrelatedassets"); }
                        if (allLoggedonAssets.Rows.Count > 0) { tsNames.Add(LS.Tr.Do("User logged on assets")); tsIcons.Add("status_online.png"); tsIds.Add("loggedonassets"); }
                        tsNames.Add(LS.Tr.Do("All assets"));
                        tsIcons.Add("block.png");
                        tsIds.Add("allassets");
                        __w.Write(new LS.CustomControls.LsTabsControl { ID = "selectserverd", Selected = tsNames.First(), CustomStyle = "float: left;", Names = tsNames, Icons = tsIcons, Ids = tsIds }); 
            __w.Write("\n                </div>\n            </div>\n        </div>\n    </div>\n    <br />\n    <div id=\"allloggedonassets\" style=\"width: 440px; float: left;");
 // The logged-on panel is hidden when it is empty and also whenever the user-related list has
 // rows, matching the default tab chosen above.
 if (allLoggedonAssets.Rows.Count == 0 || dtResult.Rows.Count > 0) { 
            __w.Write("display: none;");
 } 
            __w.Write("\">\n        <div style=\"height: 45px; margin-top: 35px; margin-left: 3px;\">\n            <input id=\"loggedonassetfilter\" type=\"text\" style=\"width: 430px\" />\n        </div>\n        <dl id=\"selectloggedon\">\n            ");
 foreach (DataRow dr in allLoggedonAssets.Rows) { 
            __w.Write("\n                <dd ");
 // Users with AssetConfiguration get class popup and a rel holding the AssetID on each entry. The
 // data-aid attribute is written for everyone.
 if (LS.User.Current().IsInRole(LS.Enums.Permission.AssetConfiguration)) { 
            __w.Write("class=\"popup\" rel=\"");
            __w.Write(System.Web.HttpUtility.HtmlEncode(dr["AssetID"]));
            __w.Write("\"");
 } 
            __w.Write(" data-aid=\"");
            __w.Write(System.Web.HttpUtility.HtmlEncode(dr["AssetID"]));
            __w.Write("\"><img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/");
            __w.Write(System.Web.HttpUtility.HtmlEncode(dr["icon"]));
            __w.Write("\" alt=\"\" class=\"picbox\" width=\"10\" height=\"10\"/>&nbsp;\n                    <span style=\"margin-top: 15px;\">");
            __w.Write(System.Web.HttpUtility.HtmlEncode(dr["AssetName"]));
            __w.Write("</span><span style=\"margin-top: 15px; color: grey;\">(");
            __w.Write(System.Web.HttpUtility.HtmlEncode(dr["Domain"]));
            __w.Write(")</span>\n                </dd>\n            ");
 } 
            __w.Write("\n        </dl>\n    </div>\n    <div id=\"alluserassets\" style=\"width: 440px; float: left;");
 // The user-related panel is visible whenever it has rows, since its tab is then the default.
 if (dtResult.Rows.Count == 0) { 
            __w.Write("display: none;");
 } 
            __w.Write("\">\n        <div style=\"height: 45px; margin-top: 35px; margin-left: 3px;\">\n            <input id=\"userassetfilter\" type=\"text\" style=\"width: 430px\" />\n        </div>\n        <dl id=\"selectuserasset\">\n            ");
 foreach (DataRow dr in dtResult.Rows) { 
            __w.Write("\n                <dd ");
 if (LS.User.Current().IsInRole(LS.Enums.Permission.AssetConfiguration)) { 
            __w.Write("class=\"popup\" rel=\"");
            __w.Write(System.Web.HttpUtility.HtmlEncode(dr["AssetID"]));
            __w.Write("\"");
 } 
            __w.Write(" data-aid=\"");
            __w.Write(System.Web.HttpUtility.HtmlEncode(dr["AssetID"]));
            __w.Write("\">\n                    <img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/");
            // Each user-related entry shows the relation icon and its ReverseName before the
            // asset's own icon, name and domain.
            __w.Write(System.Web.HttpUtility.HtmlEncode(dr["ricon"]));
            __w.Write("\" alt=\"\" width=\"10\" height=\"10\"/>&nbsp;\n                    <span style=\"margin-top: 15px;\">");
            __w.Write(System.Web.HttpUtility.HtmlEncode(dr["ReverseName"]));
            __w.Write("</span>\n                    <span style=\"margin-left: 5px;\">&nbsp;</span>\n                    <img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/");
            __w.Write(System.Web.HttpUtility.HtmlEncode(dr["icon"]));
            __w.Write("\" alt=\"\" class=\"picbox\" width=\"10\" height=\"10\"/>&nbsp;\n                    <span style=\"margin-top: 15px;\">");
            __w.Write(System.Web.HttpUtility.HtmlEncode(dr["AssetName"]));
            __w.Write("</span><span style=\"margin-top: 15px; color: grey;\">(");
            __w.Write(System.Web.HttpUtility.HtmlEncode(dr["Domain"]));
            __w.Write(")</span>\n                </dd>\n            ");
 } 
            __w.Write("\n        </dl>\n    </div>\n");
 } 
            __w.Write("\n<div id=\"allpossibleassets\" style=\"width: 440px; float: left;");
 // The all-assets panel is visible by default only when both earlier lists are empty, for example
 // for a non-agent with no aid. Its dl starts empty.
 if (dtResult.Rows.Count > 0 || allLoggedonAssets.Rows.Count > 0) { 
            __w.Write("display: none;");
 } 
            __w.Write("\">\n    <div style=\"height: 45px; margin-top: 35px; margin-left: 3px;\">\n        <input id=\"assetfilter\" type=\"text\" style=\"width: 430px;\" /><br />\n        <div style=\"float: left; margin-top: 10px; width: 380px; padding-right: 5px; position: relative;\">\n            <a href=\"#\" id=\"prevpa\" style=\"float: left;\" class=\"prevbtn\"><img alt=\"\" width=\"12\" align=\"middle\" height=\"12\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("css/images/back_enabled.png\" style=\"margin-left: -1px; margin-right: 5px;\"/>&nbsp;");
            __w.Write(LS.Tr.Do("Previous"));
            __w.Write("</a>\n            <span id=\"assetfrmtotals\" style=\"position: absolute; left: 150px; top: 0px;\"></span>\n            <a href=\"#\" id=\"nextpa\" style=\"float: right;\" class=\"nextbtn\">");
            __w.Write(LS.Tr.Do("Next"));
            __w.Write("&nbsp;<img alt=\"\" width=\"12\" align=\"middle\" height=\"12\" src=\"");
            __w.Write(LS.General.PathPrefix());
            // The hidden input is named agentid, although this form lists assets.
            __w.Write("css/images/forward_enabled.png\" style=\"margin-left: -1px; margin-right: 5px;\"/></a>\n        </div>\n    </div>\n    <dl id=\"selectagent\">\n    </dl>\n</div>\n<input type=\"hidden\" id=\"agentid\" name=\"agentid\" />\n");
        }
        
        /// <summary>
        /// The edit form is posted with multipart encoding, spans the full width without wrapping,
        /// and writes its content through __Renderedittickfrm.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.HtmlControls.HtmlForm __BuildControledittickfrm() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if (global::System.Web.HttpRuntime.WebObjectActivator != null) {
                @__ctrl = ((global::System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            }
            edittickfrm = @__ctrl;
            @__ctrl.ID = "edittickfrm";
            @__ctrl.Method = "post";
            @__ctrl.Attributes["class"] = "frmConfigPopup";
            @__ctrl.Enctype = "multipart/form-data";
            @__ctrl.Attributes["style"] = "width: 100%; white-space: nowrap";
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderedittickfrm));
            return @__ctrl;
        }
    }
}

#pragma warning restore 1591
