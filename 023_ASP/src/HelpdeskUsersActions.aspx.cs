/*
 * Handles the form posts of the user, role and team administration screens. The "action" query
 * value picks an operation and "b" picks save, cancel or a toggle. Each branch writes to the
 * database through LS.DB with named parameters, then redirects back to usersrolesteams.aspx with a
 * view number. Teams link to items through tblitemteams and to agents through htblagentteam, so
 * creating, editing and deleting teams touches both tables, while other branches edit agent teams
 * and roles, request type permissions, licensed users and profile pictures. SaveViewPermission,
 * IsSafeSqlName and LocalReturnUrl serve those branches, and every path that does not return early
 * ends in LS.General.GenerateXMLFile.
 */
using System;
using System.Data;
using System.Linq;

public partial class configuration_HelpdeskUsers_HelpdeskUsersActions : System.Web.UI.Page
{
    /// <summary>
    /// Every redirect in this method uses Response.Redirect with endResponse set to false, which
    /// does not stop execution. After a redirect, control falls through the break statements to
    /// GenerateXMLFile at the bottom. Only the branches that return early skip that call.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // With no action value the page does no database work at all and only regenerates the XML
        // file at the end.
        if (Request.QueryString["action"] != null)
        {
            // The action value is matched case-sensitively against the cases below. An unknown
            // value matches nothing and also falls through to GenerateXMLFile.
            switch (Request.QueryString["action"].ToString())
            {
                case "newteam":
                    // Request["b"] searches the query string, form, cookies and server variables
                    // in turn, so the button value may arrive through any of them.
                    switch (Request["b"])
                    {
                        case "save":
                            // The batch inserts the team and selects scope_identity() cast to int
                            // in the same command. newteamid is therefore the id of this row, not
                            // of a row inserted by another session or by a trigger.
                            object newteamid = LS.DB.ExecuteScalar(@"INSERT INTO htblteams (teamname, color)
                                                    VALUES (@p1, @p2); SELECT CAST(scope_identity() AS int)",
                                                    LS.DB.NewDBParameter("@p1", Request["teamname"]),
                                                    LS.DB.NewDBParameter("@p2", Request["color"]));

                            // typeids is a comma list of item ids, and blank entries, such as the
                            // one a trailing comma produces, are skipped. Example: "5,9," gives
                            // two tblitemteams rows linking items 5 and 9 to the new team id.
                            foreach (string id in Request["typeids"].Split(','))
                            {
                                if (id.Trim() != "") LS.DB.ExecuteSQL("INSERT INTO tblitemteams (itemteamid, itemid) VALUES (@p1, @p2)", LS.DB.NewDBParameter("@p1", newteamid), LS.DB.NewDBParameter("@p2", id));
                            }
                            
                            break;

                        // Update replaces the item links wholesale: every link for the team is
                        // removed, the team is renamed and recoloured, then links are rebuilt from
                        // typeids. An item left out of the posted list loses its link to this
                        // team.
                        case "update":
                            //Remove all categories from table
                            if (Request["id"] != null) LS.DB.ExecuteSQL("DELETE FROM tblitemteams WHERE itemteamid = @p1", LS.DB.NewDBParameter("@p1", Request["id"]));
                            //Update team name in htblteams
                            LS.DB.ExecuteSQL(@"UPDATE htblteams SET teamname = @p1, color = @p2 WHERE (teamid = @p3)",
                                                    LS.DB.NewDBParameter("@p1", Request["teamname"]),
                                                    LS.DB.NewDBParameter("@p2", Request["color"]),
                                                    LS.DB.NewDBParameter("@p3", Request["id"])
                                                    );
                            foreach (string id in Request["typeids"].Split(','))
                            {
                                if (id.Trim() != "") LS.DB.ExecuteSQL("INSERT INTO tblitemteams (itemteamid, itemid) VALUES (@p1, @p2)", LS.DB.NewDBParameter("@p1", Request["id"]), LS.DB.NewDBParameter("@p2", id));
                            }
                            break;
                    }
                    break;

                // Deleting a team removes the team row, its agent links, its "team_" config entry
                // and its item links. It then deletes each linked item that no other team still
                // holds, in the table chosen by the type query value.
                case "deleteteam":
                    switch (Request["b"])
                    {
                        case "save":
                            if (Request["id"] != null)
                            {
                                //Delete teams
                                if (Request.Form["SelectedTeams"] != null) LS.DB.ExecuteSQL("DELETE FROM htblteams WHERE teamid = @p1", LS.DB.NewDBParameter("@p1", Request.Form["SelectedTeams"]));

                                //Delete all fkeys from htblagentteam and htblagents
                                LS.DB.ExecuteSQL("DELETE FROM htblagentteam WHERE teamid = @p1", LS.DB.NewDBParameter("@p1", Request.Form["SelectedTeams"]));
                                
                                //Remove teamname from tblconfig of the assigned teamname
                                LS.DB.ExecuteSQL("DELETE FROM tblconfig WHERE Configname = @p1", LS.DB.NewDBParameter("@p1", "team_" + Request.Form["SelectedTeams"]));

                                //Get all items from tblitemteams
                                DataSet categoriesdata = new DataSet();
                                // The link rows are read into memory before any of them are
                                // deleted, so each item's id is still known when its remaining
                                // links are counted inside the loop.
                                System.Data.Common.DbDataAdapter categoriesadaptor = LS.DB.ExecuteDataAdapter("SELECT id, itemteamid, itemid FROM tblitemteams WHERE itemteamid = @p1", LS.DB.NewDBParameter("@p1", Request.Form["SelectedTeams"]));
                                categoriesadaptor.Fill(categoriesdata);

                                //Loop through all items
                                if (categoriesdata.Tables.Count > 0)
                                {
                                    // Each link is deleted first and the remaining links for its
                                    // item are counted afterwards. Example: item 42 linked to
                                    // teams 3 and 8; deleting team 3 leaves a count of 1 and the
                                    // item is kept. If team 3 was its only team, the count is 0
                                    // and the item itself is removed.
                                    foreach (DataRow crow in categoriesdata.Tables[0].Rows)
                                    {
                                        //Delete items in tblitemteams with team
                                        LS.DB.ExecuteSQL("DELETE FROM tblitemteams WHERE id = @p1", LS.DB.NewDBParameter("@p1", crow["id"]));

                                        //Get all teams for the same item
                                        object arf = LS.DB.ExecuteScalar("SELECT COUNT(id) FROM tblitemteams WHERE itemid = @p1", LS.DB.NewDBParameter("@p1", crow["itemid"]));

                                        //Team empty? Remove from teamitems
                                        if (Convert.ToInt32(arf) == 0)
                                        {
                                            // type names the kind of item the team held. Known
                                            // values map to fixed tables and key columns; any
                                            // other value falls to the default case.
                                            switch (Request.QueryString["type"])
                                            {
                                                //Remove all categories for selected knowledgebase
                                                case "category": LS.DB.ExecuteSQL("DELETE FROM tblknowledgebasecat WHERE catid = @p1", LS.DB.NewDBParameter("@p1", crow["itemid"])); break;

                                                //Remove from all documents and userversions
                                                case "kbdoclib": LS.DB.ExecuteSQL("DELETE FROM tblknowledgebase WHERE docid = @p1", LS.DB.NewDBParameter("@p1", crow["itemid"])); break;
                                                // For a catalog, its assignments are removed first,
                                                // then every knowledge base document whose catalogid
                                                // matches is deleted one by one by docid.
                                                case "kbcatalog":
                                                    //Kbcatalogs should be removed from domains
                                                    LS.DB.ExecuteSQL("DELETE FROM tblcatalogassign WHERE catalogid = @p1", LS.DB.NewDBParameter("@p1", crow["itemid"]));
                                                    
                                                    DataSet kbdocs = new DataSet();
                                                    System.Data.Common.DbDataAdapter kbdocsadaptor = LS.DB.ExecuteDataAdapter("SELECT docid FROM tblknowledgebase WHERE catalogid = @p1", LS.DB.NewDBParameter("@p1", crow["itemid"]));
                                                    // The documents are loaded into a DataSet first, so
                                                    // the delete per docid runs over a fixed list rather
                                                    // than an open reader.
                                                    kbdocsadaptor.Fill(kbdocs);
                                                    if (kbdocs.Tables.Count > 0)
                                                    {
                                                        foreach (DataRow krow in kbdocs.Tables[0].Rows)
                                                        {
                                                            LS.DB.ExecuteSQL("DELETE FROM tblknowledgebase WHERE docid = @p1", LS.DB.NewDBParameter("@p1", krow["docid"]));
                                                        }
                                                    }
                                                    break;
                                                // A document removes rows from tblknowledgebase by
                                                // docid and from tblknowledgebasecat by catid, using
                                                // the same item id for both.
                                                case "kbdocument":
                                                    LS.DB.ExecuteSQL("DELETE FROM tblknowledgebase WHERE docid = @p1", LS.DB.NewDBParameter("@p1", crow["itemid"]));
                                                    LS.DB.ExecuteSQL("DELETE FROM tblknowledgebasecat WHERE catid = @p1", LS.DB.NewDBParameter("@p1", crow["itemid"]));
                                                    break;

                                                //Remove from the rest
                                                case "hdsavedview": LS.DB.ExecuteSQL("DELETE FROM tblsavedview WHERE id = @p1", LS.DB.NewDBParameter("@p1", crow["itemid"])); break;
                                                case "kbreports": LS.DB.ExecuteSQL("DELETE FROM tblknowledgebasereports WHERE id = @p1", LS.DB.NewDBParameter("@p1", crow["itemid"])); break;
                                                case "assetprofilelists": LS.DB.ExecuteSQL("DELETE FROM tblassetprofilelists WHERE Listid = @p1", LS.DB.NewDBParameter("@p1", crow["itemid"])); break;
                                                case "reports": LS.DB.ExecuteSQL("DELETE FROM sys_Reports WHERE ReportID = @p1", LS.DB.NewDBParameter("@p1", crow["itemid"])); break;
                                                // Any other type is used as the table name itself
                                                // and rows are removed by their id column. The name
                                                // is joined into the SQL text only when
                                                // IsSafeSqlName accepts it; otherwise nothing is
                                                // deleted for that item.
                                                default:
                                                    if (IsSafeSqlName(Request.QueryString["type"]))
                                                        LS.DB.ExecuteSQL("DELETE FROM " + Request.QueryString["type"] + " WHERE id = @p1", LS.DB.NewDBParameter("@p1", crow["itemid"]));
                                                    break;
                                            }
                                        }
                                    }
                                }

                                // The redirect is sent only inside the id check. Without an id,
                                // this branch writes nothing and sends no redirect.
                                Response.Redirect("../usersrolesteams.aspx?view=2", false);
                            }
                            break;

                        case "cancel":
                            Response.Redirect("../usersrolesteams.aspx?view=2", false);
                            break;
                    }
                    break;

                case "changeteams":
                    switch (Request["b"])
                    {
                        //Update teams of user
                        case "save":
                            // Stays false unless milestones are enabled and the config rows show a
                            // milestone in progress. In that state, existing agent roles are kept
                            // below instead of being recomputed.
                            bool isamilestarted = false;
                            #region milestone
                            if (Ralvorix.FeatureToggles.FeatureToggles.IsMilestonesEnabled)
                            {
                                // Check if a milestone has been started. If so, don't change the roleid.
                                DataTable config = LS.DB.ExecuteDataset("SELECT Configname, Configvalue FROM tblconfig WHERE Configname = 'LASTMILESTONE' OR Configname = 'MILESTONE'");

                                for (int i = 0; i < config.Rows.Count; i++)
                                {
                                    // Names are compared after ToUpper, so the match ignores case.
                                    // Example: LASTMILESTONE "0" with MILESTONE "2" sets the flag.
                                    // LASTMILESTONE "1", or MILESTONE "0", leaves it false.
                                    if (config.Rows[i]["Configname"].ToString().ToUpper() == "LASTMILESTONE")
                                    {
                                        if (config.Rows[i]["Configvalue"].ToString() == "0")
                                        {
                                            if (config.Rows.Cast<DataRow>().Any(r => r["Configname"].ToString().ToUpper() == "MILESTONE" && r["Configvalue"].ToString() != "0")) isamilestarted = true;
                                        }
                                    }
                                }
                            }
                            #endregion
                            
                            // Team changes need the user id. The agentrole and email updates
                            // further down sit outside this check and run whenever their form
                            // fields are present.
                            if (Request["id"] != null)
                            {
                                int agentid = 0;
                                try
                                {
                                    // If the lookup result converts to 0 or throws, agentid stays
                                    // 0 because the catch swallows the conversion error. Either
                                    // way the agent row is created just below.
                                    agentid = Convert.ToInt32(LS.DB.ExecuteScalar("SELECT agentid FROM htblagents WHERE userid = @p1", LS.DB.NewDBParameter("@p1", Request["id"])));
                                }
                                catch { }

                                // A new agent gets active = 1 and the default date format pattern,
                                // and the same batch returns its identity for the team links.
                                if (agentid == 0)
                                    agentid = Convert.ToInt32(LS.DB.ExecuteScalar("INSERT INTO htblagents (userid, active, dateformat) VALUES (@p1, 1, '{YEAR}-{MONTH}-{DAY}'); SELECT CAST(scope_identity() AS int)", LS.DB.NewDBParameter("@p1", Request["id"])));
                                
                                // All of the agent's team links are dropped before the posted list
                                // is inserted, so the form must send the full set of teams. A
                                // request with no teams field leaves the agent in no team.
                                LS.DB.ExecuteSQL("DELETE FROM htblagentteam WHERE agentid = @p1", LS.DB.NewDBParameter("@p1", agentid));

                                if (Request.Form["teams"] != null)
                                {
                                    foreach (string teams in Request.Form["teams"].Split(','))
                                    {
                                        if (teams.Trim() != "")
                                        {
                                            // A role is chosen for each team. While a milestone
                                            // runs and type is not "promote", the agent's current
                                            // roleid is looked up in the cached web roles and
                                            // kept. Otherwise, or when that lookup yields nothing,
                                            // the leader rule below decides.
                                            LS.Models.WebRole role = null;
                                            if (isamilestarted == true)
                                            {
                                                // get the role of the user if a milestone has started, do not change the roleid
                                                if (Request["type"] != "promote")
                                                {  
                                                    DataTable userrole = LS.DB.ExecuteDataset("SELECT roleid FROM htblagents WHERE userid = @p1", LS.DB.NewDBParameter("@p1", Request["id"]));
                                                    int roleid;
                                                    // A roleid that does not parse, such as the empty
                                                    // string a database null gives from ToString, leaves
                                                    // role null so the leader rule applies.
                                                    if (int.TryParse(userrole.Rows[0]["roleid"].ToString(), out roleid))
                                                    {
                                                        var roles = LS.Controllers.WebroleController.GetCachedWebRoles();
                                                        // FirstOrDefault gives null when the roleid is not
                                                        // among the cached roles. That also falls back to
                                                        // the leader rule.
                                                        role = roles.Where(r => r.Key == Convert.ToInt32(roleid)).Select(r => r.Value).FirstOrDefault();
                                                    }
                                                }
                                            }
                                            if (role == null)
                                            {
                                                // if no milestone has been started, change role normally.
                                                role = new LS.Models.WebRole();
                                                role.RoleID = 3;

                                                var leader = Request.Form["leaders"] == null ? "" : Request.Form["leaders"];
                                                // Example: leaders "4,7" with teams "4,5,7" gives
                                                // Teamleader for teams 4 and 7 and Agent for team 5.
                                                // The match uses the entry exactly as split, without
                                                // trimming.
                                                if (leader.Split(',').Contains(teams))
                                                    role.RoleID = (int)LS.Models.Webrole.Teamleader;
                                                else
                                                    role.RoleID = (int)LS.Models.Webrole.Agent;
                                            }

                                            int teamid;
                                            // Entries that are not integers are skipped without
                                            // error, so the agent simply gets no link for them.
                                            if (int.TryParse(teams, out teamid))
                                                LS.DB.ExecuteSQL("INSERT INTO htblagentteam (agentid, teamid, webroleid) VALUES(@p1, @p2, @p3)",
                                                    LS.DB.NewDBParameter("@p1", agentid),
                                                    LS.DB.NewDBParameter("@p2", teamid),
                                                    LS.DB.NewDBParameter("@p3", role.RoleID));
                                        }
                                    }
                                }
                            }
                            if (Request.Form["agentrole"] != null)
                            {
                                // The agent's date format is reset to the default pattern each
                                // time its role is written.
                                LS.DB.ExecuteSQL("UPDATE htblagents SET roleid = @p1, dateformat = '{YEAR}-{MONTH}-{DAY}' WHERE userid = @p2", LS.DB.NewDBParameter("@p1", Request.Form["agentrole"]), LS.DB.NewDBParameter("@p2", Request["id"]));
                            }
                            if (Request.Form["email"] != null)
                            {
                                LS.DB.ExecuteSQL("UPDATE htblusers SET email = @p1 WHERE userid = @p2", LS.DB.NewDBParameter("@p1", Request.Form["email"]), LS.DB.NewDBParameter("@p2", Request["id"]));
                            }

                            // The cache is cleared after all writes so later reads do not serve
                            // team or role data cached from before this request.
                            LS.AppDataCacheController.ClearAllCache();
                            
                            // The supervisor follow-up runs only if ApprovalController reports
                            // ruid as a supervisor that the degeneratedID cookie may approve.
                            // Domain membership is then rechecked for ruid with false and for each
                            // of its supervised users with true. Any exception is swallowed so the
                            // redirect below still runs.
                            try
                            {
                                // Convert.ToInt32 of a missing ruid string yields 0.
                                var ruid = Convert.ToInt32(Request["ruid"]);
                                if (LS.Controllers.ApprovalController.IsSupervisor(ruid) && LS.Controllers.ApprovalController.MayApprove(Request.Cookies["degeneratedID"], ruid))
                                {
                                    LS.Controllers.SupervisorController.CheckDomainMembership(ruid, false);

                                    var supervisorUsers = LS.Controllers.SupervisorController.GetSupervisorUsers(ruid);
                                    foreach (DataRow su in supervisorUsers.Rows)
                                    {
                                        LS.Controllers.SupervisorController.CheckDomainMembership(Convert.ToInt32(su["UserKey"]), true);
                                    }
                                }
                            }
                            catch { }

                            Response.Redirect("../usersrolesteams.aspx?view=0", false);
                            break;

                        case "cancel":
                            Response.Redirect("../usersrolesteams.aspx?view=0", false);
                            break;
                    }
                    break;

                case "changepermission":
                    switch (Request["b"])
                    {
                        //Toggle approval group of request type
                        case "savetoggleapprovalgroup":
                            // requestorperms holds a comma list of web role ids, and this toggles
                            // one id in or out of it. Example: "1,3" with webroleid 3 becomes "1";
                            // with webroleid 5 it becomes "1,3,5".
                            if (Request["requesttypeid"] != null && Request["webroleid"] != null)
                            {
                                DataTable data = LS.DB.ExecuteDataset("SELECT requestorperms FROM htblrequesttypes WHERE id = @p1;", LS.DB.NewDBParameter("@p1", Request["requesttypeid"]));

                                if (data.Rows.Count > 0)
                                {
                                    string[] split = data.Rows[0]["requestorperms"].ToString().Split(',');
                                    // Contains compares whole list entries, so toggling 3 does not
                                    // touch 13 or 31.
                                    if (split.Contains(Request["webroleid"]))
                                        split = split.Where(val => val != Request["webroleid"]).ToArray();
                                    else
                                    {
                                        // Array.Resize adds one slot at the end, and the new role
                                        // id is written into it.
                                        Array.Resize(ref split, split.Length + 1);
                                        split[split.Length - 1] = Request["webroleid"];
                                    }

                                    LS.DB.ExecuteSQL("UPDATE htblrequesttypes SET requestorperms = @p1 WHERE id = @p2;", LS.DB.NewDBParameter("@p1", string.Join(",", split)), LS.DB.NewDBParameter("@p2", Request["requesttypeid"]));
                                }
                            }

                            // This redirect is sent whether or not both ids were given and whether
                            // or not the request type row exists.
                            Response.Redirect("../usersrolesteams.aspx?view=9", false);
                            break;

                        case "savetogglehiddencustomer":
                            // Each toggle case passes SaveViewPermission the config column and
                            // config name it controls. That method sends its own redirect, so
                            // these cases only break afterwards.
                            SaveViewPermission("ConfigvalueCST", "EndusersModule");
                            break;

                        case "savetogglehiddencalendar":
                            SaveViewPermission("Configvalue", "CalendarModule");
                            break;

                        case "savetogglescanenabled":
                            SaveViewPermission("Configvalue", "QuickscanEnabled");
                            break;

                        case "savetoggleslaexceptions":
                            SaveViewPermission("ConfigvalueCST", "showSLAexceptions");
                            break;

                        case "savetogglepurchase":
                            SaveViewPermission("Configvalue", "EnablePurchaseAmmountField");
                            break;

                        case "savetoggletimelog":
                            SaveViewPermission("Configvalue", "HDTimeLog");
                            break;

                        case "savetoggleapprovals":
                            SaveViewPermission("ConfigvalueCST", "SupervisorActive");
                            break;

                        case "savetogglerelease":
                            SaveViewPermission("ConfigvalueCST", "ReleasenotesActive");
                            break;

                        case "savetogglelink":
                            SaveViewPermission("Configvalue", "LinkModule");
                            break;

                        case "savetogglechange":
                            SaveViewPermission("Configvalue", "ChangeModule");
                            break;

                        //Save permissions
                        case "save":
                            // approvalslist is a comma list of "approvalid:order" entries, for
                            // example "12:1,15:2". The approval rows for requestorid are
                            // reconciled against it in two passes.
                            if (Request["requestorid"] != null)
                            {
                                char[] charSeparators = new char[] { ',' };
                                string[] values = null;
                                string result = null;
                                // RemoveEmptyEntries drops the blanks that leading, doubled or
                                // trailing commas would produce.
                                values = Request.Form["approvalslist"].Split(charSeparators, StringSplitOptions.RemoveEmptyEntries);

                                //approvals
                                DataTable oldapprovals = new DataTable();
                                // The two queries differ only in the ORDER BY direction, chosen by
                                // whether the user agent contains "MSIE". Each row is handled on
                                // its own, so the order affects only the sequence of writes.
                                if (Request.ServerVariables["HTTP_USER_AGENT"].Contains("MSIE") == false)
                                    oldapprovals = LS.DB.ExecuteDataset("SELECT ar.fk_requestorid, at.fk_approvalid FROM tblrequesttypesapproval AS ar INNER JOIN tblrequesttypes AS at ON at.id = ar.fk_approvalid WHERE (at.requesttype = 'approval') AND ar.fk_requestorid = @p1 ORDER BY at.id", LS.DB.NewDBParameter("@p1", Request["requestorid"]));
                                else
                                    oldapprovals = LS.DB.ExecuteDataset("SELECT ar.fk_requestorid, at.fk_approvalid FROM tblrequesttypesapproval AS ar INNER JOIN tblrequesttypes AS at ON at.id = ar.fk_approvalid WHERE (at.requesttype = 'approval') AND ar.fk_requestorid = @p1 ORDER BY at.id DESC", LS.DB.NewDBParameter("@p1", Request["requestorid"]));

                                //Remove approvers that are no longer included in the list
                                foreach (DataRow approvalrow in oldapprovals.Rows)
                                {
                                    // Array.Find returns the first entry whose id part matches, or
                                    // null. Null means the approver was dropped and its row is
                                    // deleted; otherwise approvalorder is set from the part after
                                    // the colon. Example: existing 12 and 20 with the list
                                    // "12:1,15:2" deletes 20 and sets 12 to order 1.
                                    result = Array.Find(values, element => element.Split(':')[0].Trim() == approvalrow["fk_approvalid"].ToString());
                                    if (result == null) LS.DB.ExecuteSQL("DELETE FROM tblrequesttypesapproval WHERE fk_requestorid = @p1 AND fk_approvalid = @p2", LS.DB.NewDBParameter("@p1", Request["requestorid"]), LS.DB.NewDBParameter("@p2", approvalrow["fk_approvalid"]));
                                    else LS.DB.ExecuteSQL("UPDATE tblrequesttypesapproval SET approvalorder = @p1 WHERE fk_requestorid = @p2 AND fk_approvalid = @p3", LS.DB.NewDBParameter("@p1", result.Split(':')[1]), LS.DB.NewDBParameter("@p2", Request["requestorid"]), LS.DB.NewDBParameter("@p3", approvalrow["fk_approvalid"]));
                                }

                                //Existing approvers
                                string[] updateapproval = oldapprovals.Rows.Cast<DataRow>().Select(row => row["fk_approvalid"].ToString()).ToArray();

                                //Add to approval list
                                foreach (string approval in values)
                                {
                                    // An entry whose id is not among the rows read earlier is
                                    // inserted with its order, and any other entry gets its order
                                    // set again. Continuing the example, 15 is inserted with order
                                    // 2 and 12 is set to 1 once more.
                                    if (approval.Trim() != "")
                                    {
                                        // updateapproval was built before the deletes, but a
                                        // deleted id cannot appear in values, so nothing removed
                                        // above is inserted back here.
                                        if (!Array.Exists(updateapproval, element => element == approval.Split(':').GetValue(0).ToString().Trim()))
                                        {
                                            LS.DB.ExecuteSQL(@"INSERT INTO tblrequesttypesapproval (fk_requestorid, fk_approvalid, approvalorder) VALUES (@p1, @p2, @p3)", LS.DB.NewDBParameter("@p1", Request["requestorid"]), LS.DB.NewDBParameter("@p2", approval.Split(':').GetValue(0)), LS.DB.NewDBParameter("@p3", approval.Split(':').GetValue(1)));
                                        }
                                        else LS.DB.ExecuteSQL("UPDATE tblrequesttypesapproval SET approvalorder = @p1 WHERE fk_requestorid = @p2 AND fk_approvalid = @p3", LS.DB.NewDBParameter("@p1", approval.Split(':').GetValue(1)), LS.DB.NewDBParameter("@p2", Request["requestorid"]), LS.DB.NewDBParameter("@p3", approval.Split(':').GetValue(0)));
                                    }
                                }

                                #region templates
                                //templates
                                oldapprovals = LS.DB.ExecuteDataset("SELECT fk_webroleid, fk_templateid FROM tblrequesttypestemplate WHERE fk_webroleid = @p1 ORDER BY fk_templateid DESC", LS.DB.NewDBParameter("@p1", Request["requestorid"]));

                                //Existing templates
                                updateapproval = oldapprovals.Rows.Cast<DataRow>().Select(row => row["fk_templateid"].ToString()).ToArray();

                                //Remove empty templates
                                bool found = false;
                                // A template row is kept only if templatelist contains its id.
                                // When no templatelist is sent at all, found starts true and no
                                // row is deleted. Example: existing templates 4 and 6 with
                                // templatelist "6" delete 4 and keep 6.
                                foreach (DataRow templaterow in oldapprovals.Rows)
                                {
                                    if (Request["templatelist"] != null)
                                        found = false;
                                    else
                                        found = true;

                                    if (Request.Form["templatelist"] != null)
                                    {
                                        // The scan stops at the first match, and each nonblank
                                        // entry that does not match sets found back to false. When
                                        // the loop ends, found therefore tells whether a match was
                                        // seen.
                                        foreach (string template in Request.Form["templatelist"].Split(','))
                                        {
                                            if (template.Trim() != "")
                                            {
                                                if (template.Trim() == templaterow["fk_templateid"].ToString())
                                                {
                                                    found = true;
                                                    break;
                                                }
                                                else
                                                    found = false;
                                            }
                                        }
                                    }

                                    if (found == false)
                                        LS.DB.ExecuteSQL("DELETE FROM tblrequesttypestemplate WHERE fk_webroleid = @p1 AND fk_templateid = @p2", LS.DB.NewDBParameter("@p1", Request["requestorid"]), LS.DB.NewDBParameter("@p2", templaterow["fk_templateid"]));
                                }
                                #endregion

                                //Add templates to the list
                                if (Request["templatelist"] != null)
                                {
                                    // A template whose id, taken as the part before any colon, is
                                    // not already linked gets a new row. The whole entry is stored
                                    // as fk_templateid.
                                    foreach (string template in Request.Form["templatelist"].Split(','))
                                    {
                                        if (template.Trim() != "")
                                        {
                                            if (!Array.Exists(updateapproval, element => element == template.Split(':').GetValue(0).ToString().Trim()))
                                                LS.DB.ExecuteSQL(@"INSERT INTO tblrequesttypestemplate (fk_webroleid, fk_templateid) VALUES (@p1, @p2)", LS.DB.NewDBParameter("@p1", Request["requestorid"]), LS.DB.NewDBParameter("@p2", template));
                                        }
                                    }
                                }


                                //browsenodes
                                DataSet browsenodes = new DataSet();
                                // Each visible browse node outside root folder '2' maps to one
                                // permission column on htblrequestorperms. The column is set for
                                // the row keyed by viewrole, requestorid and sitepermisions.
                                System.Data.Common.DbDataAdapter browsenodesadaptor = LS.DB.ExecuteDataAdapter("SELECT * FROM sys_BrowseNodes WHERE RootFolder<>'2' AND Visible=1");
                                browsenodesadaptor.Fill(browsenodes);

                                foreach (DataRow browserow in browsenodes.Tables[0].Rows)
                                {
                                    // Each node's update has its own try, so a failing column
                                    // update skips only that node and the loop goes on.
                                    try
                                    {
                                        // Node names map to differently named columns. A checked
                                        // box posts its value under the node name plus "browse"; a
                                        // missing field means unchecked and is written as 0.
                                        switch (browserow["Node"].ToString())
                                        {
                                            case "Dashboard":
                                                // Example: a checked Dashboard box posts
                                                // Dashboardbrowse, and that value goes into
                                                // showdashboard; without the field, showdashboard
                                                // becomes 0.
                                                if (Request.Form[browserow["Node"].ToString() + "browse"] != null)
                                                    LS.DB.ExecuteSQL(@"UPDATE htblrequestorperms SET showdashboard = @p4 WHERE webroleid = @p1 AND fk_requesttypeid = @p2 AND companyid = @p3", LS.DB.NewDBParameter("@p1", Request.Form["viewrole"]), LS.DB.NewDBParameter("@p2", Request["requestorid"]), LS.DB.NewDBParameter("@p3", Request.Form["sitepermisions"]), LS.DB.NewDBParameter("@p4", Request.Form[browserow["Node"].ToString() + "browse"]));
                                                else
                                                    LS.DB.ExecuteSQL(@"UPDATE htblrequestorperms SET showdashboard = 0 WHERE webroleid = @p1 AND fk_requesttypeid = @p2 AND companyid = @p3", LS.DB.NewDBParameter("@p1", Request.Form["viewrole"]), LS.DB.NewDBParameter("@p2", Request["requestorid"]), LS.DB.NewDBParameter("@p3", Request.Form["sitepermisions"]));
                                                break;

                                            case "Portal":
                                                if (Request.Form[browserow["Node"].ToString() + "browse"] != null)
                                                {
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET showportal = @p1 WHERE webroleid = @p2 AND fk_requesttypeid = @p3 AND companyid = @p4",
                                                                        LS.DB.NewDBParameter("@p1", Request.Form[browserow["Node"].ToString() + "browse"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p3", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p4", Request.Form["sitepermisions"]));
                                                }
                                                else
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET showportal = 0 WHERE webroleid = @p1 AND fk_requesttypeid = @p2 AND companyid = @p3",
                                                                        LS.DB.NewDBParameter("@p1", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p3", Request.Form["sitepermisions"]));
                                                break;

                                            case "Assets":
                                                if (Request.Form[browserow["Node"].ToString() + "browse"] != null)
                                                {
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET showassets = @p1 WHERE webroleid = @p2 AND fk_requesttypeid = @p3 AND companyid = @p4",
                                                                        LS.DB.NewDBParameter("@p1", Request.Form[browserow["Node"].ToString() + "browse"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p3", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p4", Request.Form["sitepermisions"]));
                                                }
                                                else
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET showassets = 0 WHERE webroleid = @p1 AND fk_requesttypeid = @p2 AND companyid = @p3",
                                                                        LS.DB.NewDBParameter("@p1", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p3", Request.Form["sitepermisions"]));
                                                break;

                                            case "AdvancedAssets":
                                                if (Request.Form[browserow["Node"].ToString() + "browse"] != null)
                                                {
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET showadvassets = @p1 WHERE webroleid = @p2 AND fk_requesttypeid = @p3 AND companyid = @p4",
                                                                        LS.DB.NewDBParameter("@p1", Request.Form[browserow["Node"].ToString() + "browse"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p3", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p4", Request.Form["sitepermisions"]));
                                                }
                                                else 
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET showadvassets = 0 WHERE webroleid = @p1 AND fk_requesttypeid = @p2 AND companyid = @p3",
                                                                        LS.DB.NewDBParameter("@p1", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p3", Request.Form["sitepermisions"]));
                                                break;

                                            case "Fields":
                                                if (Request.Form[browserow["Node"].ToString() + "browse"] != null)
                                                {
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET showsoftwaredetails = @p1 WHERE webroleid = @p2 AND fk_requesttypeid = @p3 AND companyid = @p4",
                                                                        LS.DB.NewDBParameter("@p1", Request.Form[browserow["Node"].ToString() + "browse"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p3", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p4", Request.Form["sitepermisions"]));
                                                }
                                                else 
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET showsoftwaredetails = 0 WHERE webroleid = @p1 AND fk_requesttypeid = @p2 AND companyid = @p3",
                                                                        LS.DB.NewDBParameter("@p1", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p3", Request.Form["sitepermisions"]));
                                                break;

                                            case "Items":
                                                if (Request.Form[browserow["Node"].ToString() + "browse"] != null)
                                                {
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET createticket = @p1 WHERE webroleid = @p2 AND fk_requesttypeid = @p3 AND companyid = @p4",
                                                                        LS.DB.NewDBParameter("@p1", Request.Form[browserow["Node"].ToString() + "browse"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p3", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p4", Request.Form["sitepermisions"]));
                                                }
                                                else 
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET createticket = 0 WHERE webroleid = @p1 AND fk_requesttypeid = @p2 AND companyid = @p3",
                                                                        LS.DB.NewDBParameter("@p1", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p3", Request.Form["sitepermisions"]));
                                                break;

                                            case "Modules":
                                                if (Request.Form[browserow["Node"].ToString() + "browse"] != null)
                                                {
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET showmodulesfield = @p1 WHERE webroleid = @p2 AND fk_requesttypeid = @p3 AND companyid = @p4",
                                                                        LS.DB.NewDBParameter("@p1", Request.Form[browserow["Node"].ToString() + "browse"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p3", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p4", Request.Form["sitepermisions"]));
                                                }
                                                else 
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET showmodulesfield = 0 WHERE webroleid = @p1 AND fk_requesttypeid = @p2 AND companyid = @p3",
                                                                        LS.DB.NewDBParameter("@p1", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p3", Request.Form["sitepermisions"]));
                                                break;

                                            case "Knowledgebase":
                                                if (Request.Form[browserow["Node"].ToString() + "browse"] != null)
                                                {
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET showaddtokb = @p1 WHERE webroleid = @p2 AND fk_requesttypeid = @p3 AND companyid = @p4",
                                                                        LS.DB.NewDBParameter("@p1", Request.Form[browserow["Node"].ToString() + "browse"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p3", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p4", Request.Form["sitepermisions"]));
                                                }
                                                else 
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET showaddtokb = 0 WHERE webroleid = @p1 AND fk_requesttypeid = @p2 AND companyid = @p3",
                                                                        LS.DB.NewDBParameter("@p1", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p3", Request.Form["sitepermisions"]));
                                                break;

                                            case "Action":
                                                if (Request.Form[browserow["Node"].ToString() + "browse"] != null)
                                                {
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET showaction = @p1 WHERE webroleid = @p2 AND fk_requesttypeid = @p3 AND companyid = @p4",
                                                                        LS.DB.NewDBParameter("@p1", Request.Form[browserow["Node"].ToString() + "browse"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p3", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p4", Request.Form["sitepermisions"]));
                                                }
                                                else 
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET showaction = 0 WHERE webroleid = @p1 AND fk_requesttypeid = @p2 AND companyid = @p3",
                                                                        LS.DB.NewDBParameter("@p1", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p3", Request.Form["sitepermisions"]));
                                                break;

                                            default:
                                                // Nodes without a fixed mapping use their own name
                                                // as the column name. The name is joined into the
                                                // SQL only when IsSafeSqlName accepts it; otherwise
                                                // the node is skipped.
                                                if (!IsSafeSqlName(browserow["Node"].ToString())) break;
                                                if (Request.Form[browserow["Node"].ToString() + "browse"] != null)
                                                {
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET " + browserow["Node"].ToString() + " = @p1 WHERE webroleid = @p2 AND fk_requesttypeid = @p3 AND companyid = @p4",
                                                                        LS.DB.NewDBParameter("@p1", Request.Form[browserow["Node"].ToString() + "browse"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p3", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p4", Request.Form["sitepermisions"]));
                                                }
                                                else
                                                    LS.DB.ExecuteSQL("UPDATE htblrequestorperms SET " + browserow["Node"].ToString() + " = 0 WHERE webroleid = @p1 AND fk_requesttypeid = @p2 AND companyid = @p3",
                                                                        LS.DB.NewDBParameter("@p1", Request["viewrole"]),
                                                                        LS.DB.NewDBParameter("@p2", Request["requestorid"]),
                                                                        LS.DB.NewDBParameter("@p3", Request.Form["sitepermisions"]));
                                                break;
                                        }
                                    }
                                    catch { }
                                }
                            }

                            Response.Redirect("../usersrolesteams.aspx?view=9", false);
                            break;

                        case "cancel":
                            Response.Redirect("../usersrolesteams.aspx?view=9", false);
                            break;
                    }
                    break;

                case "addpermission":
                    switch (Request["b"])
                    {
                        //Save permissions
                        case "save":
                            // The permission field selects which kind of htblrequestorperms rows
                            // are added; any other value adds nothing and only redirects.
                            switch(Request.Form["permission"])
                            {
                                case "modules":
                                    // MS holds comma groups whose parts are colon-separated
                                    // request type ids. Each id gets a row for agentrole with
                                    // companyid 0 unless one already exists, so posting the same
                                    // ids again adds no duplicates.
                                    foreach (string moduleops in Request.Form["MS"].Split(','))
                                    {
                                        if (moduleops.Trim() != "")
                                        {
                                            char[] charSeparators = new char[] { ':' };
                                            string[] values = null;
                                            values = moduleops.Split(charSeparators);

                                            foreach(string item in values)
                                            { 
                                                // The SELECT is used only for its row count, as an
                                                // existence test before the insert.
                                                if(!(LS.DB.ExecuteDataset("SELECT * FROM htblrequestorperms WHERE fk_requesttypeid = @p1 AND webroleid = @p2 AND companyid = 0", LS.DB.NewDBParameter("@p1", item), LS.DB.NewDBParameter("@p2", Request.Form["agentrole"])).Rows.Count > 0))
                                                {
                                                    LS.DB.ExecuteSQL(@"INSERT INTO htblrequestorperms (webroleid, fk_requesttypeid, companyid) 
                                                        VALUES (@p1, @p2, 0)",
                                                    LS.DB.NewDBParameter("@p1", Request.Form["agentrole"]),
                                                    LS.DB.NewDBParameter("@p2", item));
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case "users":
                                    char[] charSeparatorsmsa = new []{','};
                                    string[] valuesmsa = null;
                                    // agentuser is split with blanks removed. Each value is stored
                                    // in webroleid, agentrole is stored in companyid and 999999 in
                                    // fk_requesttypeid, again only when no such row exists.
                                    valuesmsa = Request.Form["agentuser"].Split(charSeparatorsmsa, StringSplitOptions.RemoveEmptyEntries);
                                    foreach (string userops in valuesmsa)
                                    {
                                        if (userops.Trim() != "")
                                        {
                                            if(!(LS.DB.ExecuteDataset("SELECT * FROM htblrequestorperms WHERE fk_requesttypeid = 999999 AND webroleid = @p1 AND companyid = @p2", LS.DB.NewDBParameter("@p1", userops), LS.DB.NewDBParameter("@p2", Request.Form["agentrole"])).Rows.Count > 0))
                                            {
                                                LS.DB.ExecuteSQL(@"INSERT INTO htblrequestorperms (webroleid, fk_requesttypeid, companyid) 
                                                    VALUES (@p1, 999999, @p2)",
                                                LS.DB.NewDBParameter("@p1", userops),
                                                LS.DB.NewDBParameter("@p2", Request.Form["agentrole"]));
                                            }
                                        }
                                    }
                                    break;
                            }

                            Response.Redirect("../usersrolesteams.aspx?view=9", false);
                            break;

                        case "cancel":
                            Response.Redirect("../usersrolesteams.aspx?view=9", false);
                            break;
                    }
                    break;

                case "addclient":
                    switch (Request["b"])
                    {
                        case "save":
                            // When limitEnduserLic is "1", the count of licensed, active users is
                            // checked against the edition limits before the new user is inserted.
                            if (LS.DB.ExecuteDataset("SELECT Configvalue FROM tblconfig WHERE Configname = 'limitEnduserLic'", null).Rows[0]["Configvalue"].ToString() == "1")
                            {
                                int max = 0;
                                foreach (string line in LS.DB.ExecuteDataset("SELECT htblagents_view.Licensed, htblagents_view.UserID, htblusers.Active, htblusers.Username, htblusers.Userdomain FROM htblusers INNER JOIN htblagents_view ON htblusers.Username = htblagents_view.Username AND htblusers.Userdomain = htblagents_view.Userdomain WHERE (htblagents_view.Licensed = 1) AND (htblusers.Active = 1)", null).Rows)
                                {
                                    if (Request.Form["name"] != line.Split(' ')[0])
                                        max++;
                                }

                                // Each positive A_Value from getEdition acts as a ceiling, and
                                // reaching it redirects with a message and returns, skipping
                                // GenerateXMLFile as well. Example: A_Value 25 with max 25 stops
                                // the insert, while max 24 continues. Rows with zero or negative
                                // A_Value impose no limit.
                                DataTable info = LS.getInfo.getEdition();
                                foreach (DataRow singleRow in info.Rows)
                                {
                                    if (singleRow["A_Value"] != null && Convert.ToInt32(singleRow["A_Value"]) > 0)
                                    {
                                        if (max >= Convert.ToInt32(singleRow["A_Value"]))
                                        {
                                            Response.Redirect("../usersrolesteams.aspx?view=5&mes=NoEndusersPublicCloud", false);
                                            return;
                                        }
                                    }                                     
                                }
                            }

                            string profileurl = "";
                            // A nonblank picture value is passed to GenerateThumbnail with ".jpg"
                            // when it contains a dot and ".png" otherwise. Backslashes are trimmed
                            // from both ends of the returned path before it is stored.
                            if (Request.Form["picture"] != null)
                            {
                                if (Request.Form["picture"].Trim().Length > 0)
                                {
                                    if (Request.Form["picture"].Contains(".")) profileurl = LS.General.GenerateThumbnail("../", "" + Request.Form["picture"], ".jpg");
                                    else profileurl = LS.General.GenerateThumbnail("../", "" + Request.Form["picture"], ".png");
                                    profileurl = profileurl.Trim('\\');
                                }
                            }
                            // The end user is inserted with Userdomain 'Local', Active 1, Roleid
                            // 0, and empty password and salt. The posted name fills both Username
                            // and Displayname.
                            LS.DB.ExecuteSQL(@"INSERT INTO htblusers (Username, Userdomain, Email, Displayname, Department, Address, Phone, Mobile, Fax, Title, Description, Rate, Company, info, profileurl, Boss, Bosscomment, Roleid, Teamlead, Password, Salt, Version, Active) VALUES (@p1, 'Local', @p2, @p3, @p4, @p5, @p6, @p7, @p8, '', @p9, '', @p10, @p11, @p12, 0, '', 0, 0, '', '', 0, 1)",
                                LS.DB.NewDBParameter("@p1", Request["name"]),
                                LS.DB.NewDBParameter("@p2", Request["email"]),
                                LS.DB.NewDBParameter("@p3", Request["name"]),
                                LS.DB.NewDBParameter("@p4", Request["department"]),
                                LS.DB.NewDBParameter("@p5", Request["address"]),
                                LS.DB.NewDBParameter("@p6", Request["telephone"]),
                                LS.DB.NewDBParameter("@p7", Request["mobile"]),
                                LS.DB.NewDBParameter("@p8", Request["fax"]),
                                LS.DB.NewDBParameter("@p9", Request["description"]),
                                LS.DB.NewDBParameter("@p10", Request["company"]),
                                LS.DB.NewDBParameter("@p11", Request["info"]),
                                LS.DB.NewDBParameter("@p12", profileurl));
                            Response.Redirect("../usersrolesteams.aspx?view=5", false);
                            break;

                        case "cancel":
                            Response.Redirect("../usersrolesteams.aspx?view=5", false);
                            break;
                    }
                    break;

                case "selectuser":
                    switch (Request["b"])
                    {
                        //Add selected users
                        case "save":
                            // When limitLicense is "1", the licensed, active user total is
                            // compared with each positive A_Value. Example: A_Value 10 with total
                            // 11 redirects and returns; a total of 10 passes.
                            if (LS.DB.ExecuteDataset("SELECT Configvalue FROM tblconfig WHERE Configname = 'limitLicense'", null).Rows[0]["Configvalue"].ToString() == "1")
                            {
                                int max = 0;
                                int total = 0;
                                foreach (string line in LS.DB.ExecuteDataset("SELECT htblagents_view.Licensed, htblagents_view.UserID, htblusers.Active, htblusers.Username, htblusers.Userdomain FROM htblusers INNER JOIN htblagents_view ON htblusers.Username = htblagents_view.Username AND htblusers.Userdomain = htblagents_view.Userdomain WHERE (htblagents_view.Licensed = 1) AND (htblusers.Active = 1)", null).Rows)
                                {
                                    if (Request.Form[FixSelection(line.Split(' ')[5].Replace("(", "").Replace(")", ""))] != line.Split(' ')[5].Replace("(", "").Replace(")", "")) max++;
                                    total++;
                                }

                                DataTable info = LS.getInfo.getEdition();
                                foreach (DataRow singleRow in info.Rows)
                                {
                                    if (singleRow["A_Value"] != null && Convert.ToInt32(singleRow["A_Value"]) > 0)
                                    {
                                        if (Convert.ToInt32(singleRow["A_Value"]) < total)
                                        {
                                            Response.Redirect("../usersrolesteams.aspx?view=1&mes=NoAgentsPublicCloud", false);
                                            return;
                                        }
                                    }
                                }
                                Response.Write("<body style=\"width: 640px; min-width: 640px;\">");
                            }
                            if (Request["user"] != null)
                            {
                                string arraystrings = Request["user"]
                                    .Replace("&#252;", "ü")
                                    .Replace("&#235;", "ë")
                                    .Replace("&#228;", "ä")
                                    .Replace("&#246;", "ö")
                                    .Replace("&amp;","amp;");
                                foreach (string user in arraystrings.Split(','))
                                {
                                    string profileurl = "";
                                    // The AD picture is fetched only when the username part after
                                    // the backslash is nonblank.
                                    if (user.Split('\\')[1].Trim().Length > 0)
                                    {
                                        System.IO.MemoryStream memoryStream;
                                        System.Drawing.Image mime;
                                        string extention = "";
                                        try
                                        {
                                            // The stored picture bytes are decoded and saved again
                                            // as PNG in memory. Any failure, including a null
                                            // picture value, is swallowed by the outer catch and
                                            // leaves profileurl empty.
                                            byte[] pictureData = (byte[])LS.DB.ExecuteScalar("SELECT Picture FROM tblAdusers WHERE Userdomain = @p1 AND Username = @p2", LS.DB.NewDBParameter("@p1", user.Split('\\')[0]), LS.DB.NewDBParameter("@p2", user.Split('\\')[1]));
                                            System.Drawing.Image image;
                                            using (var ms = new System.IO.MemoryStream(pictureData))
                                            {
                                                image = System.Drawing.Image.FromStream(ms);
                                            }

                                            memoryStream = new System.IO.MemoryStream();
                                            image.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);

                                            // The re-encoded stream is read back, and the format
                                            // detected there chooses the file extension.
                                            mime = System.Drawing.Image.FromStream(memoryStream);
                                            if (mime.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Png))
                                                extention = ".png";
                                            else
                                                extention = ".jpg";
                                            string filename = "" + user.Split('\\')[0] + user.Split('\\')[1] + extention;
                                            // A failed directory or file write is ignored, but the
                                            // file name is still recorded in profileurl and
                                            // tblAdusers.
                                            try { System.IO.Directory.CreateDirectory(Server.MapPath("../custom/profileurl/")); System.IO.File.WriteAllBytes(Server.MapPath("../custom/profileurl/" + filename), memoryStream.ToArray()); }
                                            catch { }
                                            profileurl = filename;
                                            // This update runs before the tblAdusers reads below,
                                            // so the new file name reaches the Profileurl value
                                            // copied into htblusers.
                                            LS.DB.ExecuteSQL("UPDATE tblAdusers SET profileurl = @p1 WHERE Userdomain = @p2 AND Username = @p3", LS.DB.NewDBParameter("@p1", filename), LS.DB.NewDBParameter("@p2", user.Split('\\')[0]), LS.DB.NewDBParameter("@p3", user.Split('\\')[1]));
                                            memoryStream.Flush();
                                            memoryStream.Close();
                                            image.Dispose();
                                        }
                                        catch { }
                                    }

                                    DataTable rdata = LS.DB.ExecuteDataset("SELECT Description, Info, Profileurl, Title, Department, Phone, Mobile, Fax, Address, Company FROM tblAdusers WHERE Userdomain = @p1 AND Username = @p2", LS.DB.NewDBParameter("@p1", user.Split('\\')[0]), LS.DB.NewDBParameter("@p2", user.Split('\\')[1]));

                                    DataTable data = LS.DB.ExecuteDataset("SELECT Username, Userdomain, Email, Displayname, Department, Address, Phone, Mobile, Fax, Title, Description, Company, Info, Profileurl FROM tblAdusers WHERE Userdomain = @p1 AND Username = @p2", LS.DB.NewDBParameter("@p1", user.Split('\\')[0]), LS.DB.NewDBParameter("@p2", user.Split('\\')[1]));
                                    DataTable userdata = LS.DB.ExecuteDataset("SELECT userid FROM htblusers WHERE Userdomain = @p1 AND Username = @p2", LS.DB.NewDBParameter("@p1", user.Split('\\')[0]), LS.DB.NewDBParameter("@p2", user.Split('\\')[1]));
                                    // A user who already has an htblusers row for that domain and
                                    // name is skipped, and so is one with no tblAdusers row. rdata
                                    // serves only as that existence check.
                                    if (userdata.Rows.Count == 0)
                                    {
                                        if (rdata.Rows.Count > 0)
                                        {
                                            int userid;
                                            int agentid;
                                            // With type "changeteam", the new agent is also linked
                                            // to the team given by id. Any other type creates only
                                            // the user and agent rows.
                                            switch (Request["type"])
                                            {
                                                case "changeteam":
                                                    // Each copied text field has NUL characters removed,
                                                    // and the batch returns the new userid for the agent
                                                    // insert.
                                                    userid = (int)LS.DB.ExecuteScalar("INSERT INTO htblusers (Username, Userdomain, Email, Displayname, Department, Address, Phone, Mobile, Fax, Title, Description, Roleid, Teamlead, Boss, Bosscomment, Password, Salt, Rate, Company, info, profileurl, version, active) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, 0, 0, 0, '', '', '', 0, @p12, @p13, @p14, 0, 1); SELECT CAST(scope_identity() AS int)",
                                                        LS.DB.NewDBParameter("@p1", user.Split('\\')[1]),
                                                        LS.DB.NewDBParameter("@p2", user.Split('\\')[0]),
                                                        LS.DB.NewDBParameter("@p3", data.Rows[0]["Email"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p4", data.Rows[0]["Displayname"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p5", data.Rows[0]["Department"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p6", data.Rows[0]["Address"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p7", data.Rows[0]["Phone"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p8", data.Rows[0]["Mobile"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p9", data.Rows[0]["Fax"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p10", data.Rows[0]["Title"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p11", data.Rows[0]["Description"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p12", data.Rows[0]["Company"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p13", data.Rows[0]["Info"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p14", data.Rows[0]["Profileurl"].ToString().Replace("\0", String.Empty)));
                                                    agentid = (int)LS.DB.ExecuteScalar("INSERT INTO htblagents (userid, roleid, active, defaultrole, dateformat) VALUES (@p1, 3, 1, '0', '{YEAR}-{MONTH}-{DAY}'); SELECT CAST(scope_identity() AS int)",
                                                        LS.DB.NewDBParameter("@p1", userid));
                                                    // The team link uses web role 3, the same value as
                                                    // the roleid given to the agent just above.
                                                    LS.DB.ExecuteSQL("INSERT htblagentteam (agentid, teamid, webroleid) VALUES (@p1, @p2, @p3)",
                                                        LS.DB.NewDBParameter("@p1", agentid),
                                                        LS.DB.NewDBParameter("@p2", Request["id"]),
                                                        LS.DB.NewDBParameter("@p3", 3)
                                                        );
                                                    break;

                                                default:
                                                    userid = (int)LS.DB.ExecuteScalar("INSERT INTO htblusers (Username, Userdomain, Email, Displayname, Department, Address, Phone, Mobile, Fax, Title, Description, Roleid, Teamlead, Boss, Bosscomment, Password, Salt, Rate, Company, info, profileurl, version, active) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, 0, 0, 0, '', '', '', 0, @p12, @p13, @p14, 0, 1); SELECT CAST(scope_identity() AS int)",
                                                        LS.DB.NewDBParameter("@p1", user.Split('\\')[1]),
                                                        LS.DB.NewDBParameter("@p2", user.Split('\\')[0]),
                                                        LS.DB.NewDBParameter("@p3", data.Rows[0]["Email"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p4", data.Rows[0]["Displayname"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p5", data.Rows[0]["Department"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p6", data.Rows[0]["Address"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p7", data.Rows[0]["Phone"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p8", data.Rows[0]["Mobile"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p9", data.Rows[0]["Fax"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p10", data.Rows[0]["Title"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p11", data.Rows[0]["Description"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p12", data.Rows[0]["Company"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p13", data.Rows[0]["Info"].ToString().Replace("\0", String.Empty)),
                                                        LS.DB.NewDBParameter("@p14", data.Rows[0]["Profileurl"].ToString().Replace("\0", String.Empty)));

                                                    agentid = (int)LS.DB.ExecuteScalar("INSERT INTO htblagents (userid, roleid, active, defaultrole, dateformat) VALUES (@p1, '3', '1', '0', '{YEAR}-{MONTH}-{DAY}'); SELECT CAST(scope_identity() AS int)",
                                                        LS.DB.NewDBParameter("@p1", userid));
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }

                            Response.Redirect("../usersrolesteams.aspx?view=1", false);
                            break;

                        case "changedomain":
                            break;

                        case "cancel":
                            Response.Redirect("../usersrolesteams.aspx?view=1", false);
                            break;
                    }
                    break;

                case "uploadhduserimage":
                    // This branch handles a profile image upload that arrives as a posted file
                    // rather than a form value.
                    if (Request["b"] != null)
                    {
                        if (Request["b"] == "save")
                        {
                            if (Request.Files.Count > 0)
                            {
                                string extention = "";

                                // Only PNG and JPEG are accepted, judged by the declared content
                                // type. Anything else redirects to the checked return URL and
                                // returns early without saving the file.
                                switch (Request.Files[0].ContentType.ToLower())
                                {
                                    case "image/png":
                                        extention = ".png";
                                        break;
                                    case "image/jpeg":
                                        extention = ".jpg";
                                        break;
                                    default:
                                        Response.Redirect(LocalReturnUrl(Request["rurl"]), false);
                                        return;
                                }

                                // The stored name is a random GUID with its dashes removed plus
                                // the extension; nothing in it comes from the uploaded file name.
                                string filename = System.Guid.NewGuid().ToString().Replace("-", "") + extention;
                                Request.Files[0].SaveAs(Server.MapPath(@"../images/") + filename);

                                System.Drawing.Image image = System.Drawing.Image.FromFile(Server.MapPath(@"../images/") + filename);
                                // Images no larger than 100 pixels on either side are kept as
                                // uploaded. Larger ones are rescaled so the longer side becomes
                                // 100.
                                if (image.Height > 100 || image.Width > 100)
                                {

                                    System.Drawing.Bitmap b = new System.Drawing.Bitmap(image);
                                    image.Dispose();
                                    // White pixels are made transparent on the copy before
                                    // scaling, so a white background drops out of the thumbnail.
                                    b.MakeTransparent(System.Drawing.Color.White);
                                    image = b;

                                    int newheight;
                                    int newwidth;
                                    int origwidth = image.Width;
                                    int origheight = image.Height;

                                    int neww = 0;
                                    int newh = 0;
                                    // Integer division sets the shorter side. Example: 400 by 200
                                    // gives 100 by 50, and 150 by 300 gives 50 by 100. Since one
                                    // term is always 100, newheight and newwidth end up equal to
                                    // newh and neww.
                                    if (origwidth >= origheight)
                                    {
                                        neww = 100;
                                        newh = ((100 * origheight) / origwidth);
                                        newheight = (newh * 100) / neww;
                                        newwidth = 100;
                                    }
                                    else
                                    {
                                        neww = ((100 * origwidth) / origheight);
                                        newh = 100;
                                        newheight = 100;
                                        newwidth = (neww * 100) / newh;
                                    }

                                    // The 32 bit ARGB format keeps the alpha channel that
                                    // MakeTransparent introduced.
                                    System.Drawing.Bitmap thumbBitmap = new System.Drawing.Bitmap(newwidth, newheight, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

                                    System.Drawing.Graphics thumbGraph = System.Drawing.Graphics.FromImage(thumbBitmap);
                                    thumbGraph.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                                    thumbGraph.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                                    thumbGraph.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                    thumbGraph.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                                    // result is the number of source pixels per target pixel along
                                    // the height, and cropRect centres a source region of the
                                    // target size times result. Example: 333 by 1000 gives
                                    // newwidth 33, newheight 100 and result 10. The crop is then
                                    // 330 wide at x = ceiling(1.5) = 2, so a few columns are
                                    // trimmed by the rounding.
                                    double result = (Convert.ToDouble(b.Height) / Convert.ToDouble(newheight));

                                    System.Drawing.Rectangle cropRect = new System.Drawing.Rectangle(Convert.ToInt32(Math.Ceiling((b.Width - newwidth * result) / 2)), Convert.ToInt32(Math.Ceiling((b.Height - newheight * result) / 2)), Convert.ToInt32(Math.Ceiling(newwidth * result)), Convert.ToInt32(Math.Ceiling(newheight * result)));

                                    System.Drawing.Rectangle destRect = new System.Drawing.Rectangle(0, 0, newwidth, newheight);

                                    // DrawImage scales the crop region of the source onto the
                                    // whole thumbnail rectangle using the quality settings set
                                    // above.
                                    thumbGraph.DrawImage(b, destRect, cropRect, System.Drawing.GraphicsUnit.Pixel);

                                    image.Dispose();
                                    b.Dispose();
                                    image = thumbBitmap;

                                    // The thumbnail overwrites the uploaded file under the same
                                    // name, so the stored name stays valid.
                                    image.Save(Server.MapPath(@"../images/") + filename);
                                    image.Dispose();
                                }
                                // The return URL is checked by LocalReturnUrl before "#picturebtn"
                                // is appended.
                                Response.Redirect(LocalReturnUrl(Request["rurl"]) + "#picturebtn", false);
                            }
                        }
                    }
                    break;
            }

        }

        // This runs for every request that reaches the end of Page_Load, after any redirect has
        // been queued.
        LS.General.GenerateXMLFile();
    }

    /// <summary>
    /// viewrole is a comma list of form field names. For each nonblank name, the value posted under
    /// that name is written into the given column of the tblconfig row with configName whose
    /// CompanyID equals requestorid. The column name is joined into the SQL, and every caller here
    /// passes Configvalue or ConfigvalueCST. The redirect is sent even when requestorid is missing.
    /// </summary>
    public void SaveViewPermission(string configValueColomn, string configName)
    {
        if (Request["requestorid"] != null)
        {
            foreach (string teams in Request.Form["viewrole"].Split(','))
            {
                if (teams.Trim() != "")
                {
                    LS.DB.ExecuteSQL("UPDATE tblconfig SET " + configValueColomn + " = @p1 WHERE Configname = @p2 AND CompanyID = @p4",
                        LS.DB.NewDBParameter("@p1", Request.Form[teams]),
                        LS.DB.NewDBParameter("@p2", configName),
                        LS.DB.NewDBParameter("@p4", Request["requestorid"]));
                }
            }
        }
        
        Response.Redirect("../usersrolesteams.aspx", false);
    }

    /// <summary>
    /// Returns true only for a non-empty string made entirely of ASCII letters, digits and
    /// underscores. Example: "tblsavedview" passes, while "dbo.x" and "a b" fail. Both places above
    /// that join a name into SQL test it with this method first.
    /// </summary>
    private static bool IsSafeSqlName(string name)
    {
        return !string.IsNullOrEmpty(name) && System.Text.RegularExpressions.Regex.IsMatch(name, "^[A-Za-z0-9_]+$");
    }

    /// <summary>
    /// Returns url unchanged when it is relative or points to this request's host over http or
    /// https, and "../usersrolesteams.aspx" otherwise. A null or empty url comes back as it is.
    /// </summary>
    private string LocalReturnUrl(string url)
    {
        if (string.IsNullOrEmpty(url)) return url;
        // Control characters and leading "//", "/\" or "\" are rejected, since browsers can read
        // such prefixes as naming another host.
        if (url.Any(c => char.IsControl(c)) || url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
            return "../usersrolesteams.aspx";

        Uri absolute;
        // An absolute URL passes only with the http or https scheme and a host equal to the
        // request's, compared without regard to case.
        if (Uri.TryCreate(url, UriKind.Absolute, out absolute))
        {
            bool sameHost = (absolute.Scheme == Uri.UriSchemeHttp || absolute.Scheme == Uri.UriSchemeHttps)
                && string.Equals(absolute.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase);
            return sameHost ? url : "../usersrolesteams.aspx";
        }

        // Relative text whose first colon comes before the first '/', '?' or '#' reads as a scheme
        // and is replaced. Example: "images/a:b.png" keeps its value because '/' at index 6
        // precedes the colon at index 8.
        return url.Contains(":") && url.IndexOf(':') < (url.IndexOfAny(new[] { '/', '?', '#' }) < 0 ? url.Length : url.IndexOfAny(new[] { '/', '?', '#' }))
            ? "../usersrolesteams.aspx"
            : url;
    }
}
