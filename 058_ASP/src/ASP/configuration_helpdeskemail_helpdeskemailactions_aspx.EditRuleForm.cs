/*
 * Builds the HTML edit form for one helpdesk e-mail rule and writes it straight to the response
 * writer. The rule id comes from the request. From it the code reads the rule's own row, its
 * conditions, and a merged list of plain actions and event-creating task actions, and it also
 * loads cached event types, agents and teams. Once that data is loaded, the markup is written in
 * page order: name, description and stop flag, then one numbered row per condition, then a hidden
 * unnumbered action template, then one numbered row per stored action. Each task action also gets
 * agent and team pickers, filled by two further queries run for that action. The form ends with
 * two hidden inputs holding the condition and action counts.
 */
using System;
using System.Linq;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using LS.Models.Helpdesk;
using LS.Controllers.Helpdesk;

namespace ASP
{
    public partial class configuration_helpdeskemail_helpdeskemailactions_aspx : global::configuration_HelpdeskEmail_HelpdeskEmailActions, System.Web.IHttpHandler
    {
        /// <summary>
        /// Writes the whole form through the writer in one pass and returns nothing. The condition
        /// and action fields it creates carry a numeric suffix that starts at 1 and rises by 1 per
        /// row, such as conditiontype1, conditiontype2 or tasktitle3. The nrofconditions and
        /// nrofactions inputs at the end hold the highest suffix used in each group, so the
        /// suffixes 1 to that count are the ones the form contains.
        /// </summary>
        protected override void __Rendereditrulefrm(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            __w.Write("\n        ");

            // The rule id is read from Request["id"] and passed as a parameter, not pasted into
            // the SQL text. Rows[0] expects exactly the rule's row to come back. If no rule has
            // that id, the table is empty, the indexing throws IndexOutOfRangeException, and the
            // writer keeps only the whitespace already written.
            DataRow rule = LS.DB.ExecuteDataset("SELECT name, description, stopdispatching FROM htblspecialrules WHERE ruleid=@p1", LS.DB.NewDBParameter("@p1", Request["id"])).Rows[0];
            // The SQL has no ORDER BY, so conditions appear in whatever order the rows come back,
            // and that order sets their suffix numbers.
            DataTable conditions = LS.DB.ExecuteDataset("SELECT type, condition, text FROM htblspecialrulesconditions WHERE ruleid=@p1", LS.DB.NewDBParameter("@p1", Request["id"]));
            // Two row shapes are merged by column position. Task rows take the constant type 6,
            // put their own typeid into eventtypeid, and leave typeid NULL. Rows from
            // htblspecialrulesactions keep their type and typeid and leave every task column NULL.
            // UNION, unlike UNION ALL, drops rows that are identical in every column, so two plain
            // actions with the same type and typeid show up once. No ORDER BY is given.
            DataTable actions = LS.DB.ExecuteDataset(
                    @"SELECT 6 as type, typeid as eventtypeid, NULL as typeid, taskid, minutesdelay, minutesrequired, title, description, allday, showtoteam FROM htblspecialrulestasks
                                                    WHERE ruleid=@ruleid
                                                    union
                                                    SELECT type, null, typeid, NULL, NULL, NULL, NULL, NULL, NULL, NULL FROM htblspecialrulesactions WHERE ruleid= @ruleid"
                    , LS.DB.NewDBParameter("@ruleid", Request["id"]));
            // The event types are listed twice in the markup: once for the hidden template and
            // once inside every action row.
            var eventtypes = EventTypeController.GetClonedCachedEventTypes();
            // Only agents that are Active and whose Client.ClientID is not -1 are kept. The result
            // is rebuilt as a dictionary with the same keys, and its values feed the "available"
            // agent tables.
            var agents = AgentController.GetClonedCachedAgents().AsEnumerable().Where(agent => agent.Value.Active && agent.Value.Client.ClientID != -1).ToDictionary(agent => agent.Key, agent => agent.Value);
            // Teams are sorted by Name before being rebuilt into a dictionary with the original
            // keys. Its values are what the team pickers below iterate over.
            var teams = TeamController.GetClonedCachedTeams().OrderBy(team => team.Value.Name).ToDictionary(team => team.Key, team => team.Value);

            // The name value is HTML-encoded, so quotes or angle brackets in a stored name cannot
            // end the value attribute early.
            __w.Write("\n        <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif;font-size:12px\">\n            <tr>\n                <td valign=\"top\"><label for=\"name\">Name:</label></td>\n                <td valign=\"top\"><input type=\"text\" id=\"name\" name=\"name\" class=\"required\" value=\"");
            __w.Write(System.Web.HttpUtility.HtmlEncode(rule["name"]));
            __w.Write("\" style=\"width: 304px;\"/></td>\n            </tr>\n            <tr>\n                <td valign=\"top\"><label for=\"description\">Description:</label></td>\n                <td valign=\"top\"><textarea rows=\"2\" cols=\"50\" id=\"description\" name=\"description\" style=\"width: 304px;\">");
            __w.Write(System.Web.HttpUtility.HtmlEncode(rule["description"]));
            __w.Write("</textarea></td>\n            </tr>\n            <tr>\n                <td></td>\n                <td>\n                    <table>\n                        <tr>\n                            <td><input type=\"checkbox\" id=\"stopdispatching\" name=\"stopdispatching\" ");
            // The stopdispatching value is unboxed to bool. A NULL in that column arrives as
            // DBNull, which makes the cast throw InvalidCastException. A true value adds
            // checked="checked" to the box.
            if ((bool)rule["stopdispatching"]) { __w.Write("checked=\"checked\""); }
            __w.Write("/></td>\n                            <td><label for=\"stopdispatching\">Stop processing more rules</label></td>\n                        </tr>\n                    </table>\n                </td>\n            </tr>\n        </table>\n\n        <fieldset style=\"min-width: 450px;padding: 7px\">\n            <legend>Conditions</legend>\n            <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif; font-size:12px; margin-top: 5px; width: 100%;\" id=\"conditionstable\">\n                ");

            // Condition i gets suffix i+1. With three stored conditions, the rows use
            // conditiontype1 to conditiontype3, and nrofconditions is later written as 3.
            for (var i = 0; i < conditions.Rows.Count; i++)
            {
                __w.Write("\n                    <tr ");
                // Only the first condition row carries id="conditiontr". If the rule has no
                // conditions, no element with that id is written.
                if (i == 0) { __w.Write("id=\"conditiontr\""); }
                __w.Write(">\n                        <td class=\"conditiontd\" style=\"position: relative;\">\n                            <select class=\"conditiontype\" name=\"conditiontype");
                __w.Write(System.Web.HttpUtility.HtmlEncode((i + 1).ToString()));
                __w.Write("\" id=\"conditiontype");
                __w.Write(System.Web.HttpUtility.HtmlEncode((i + 1).ToString()));
                __w.Write("\" style=\"width: 100px; float: left;\">\n                                <option value=\"1\" ");
                // The stored type is compared as text, so the check works whatever numeric column
                // type the value has. Only 1, 2, 5 and 6 have options. Any other stored value
                // marks nothing as selected, and the browser then shows the first option, Subject.
                if (conditions.Rows[i]["type"].ToString() == "1") { __w.Write("selected=\"selected\""); }
                __w.Write(">Subject</option>\n                                <option value=\"2\" ");
                if (conditions.Rows[i]["type"].ToString() == "2") { __w.Write("selected=\"selected\""); }
                __w.Write(">Description</option>\n                                <option value=\"5\" ");
                if (conditions.Rows[i]["type"].ToString() == "5") { __w.Write("selected=\"selected\""); }
                __w.Write(">From E-mail</option>\n                                <option value=\"6\" ");
                if (conditions.Rows[i]["type"].ToString() == "6") { __w.Write("selected=\"selected\""); }
                __w.Write(">To E-mail</option>\n                            </select>\n                            <select class=\"conditioncondition\" name=\"conditioncondition");
                __w.Write(System.Web.HttpUtility.HtmlEncode((i + 1).ToString()));
                __w.Write("\" id=\"conditioncondition");
                __w.Write(System.Web.HttpUtility.HtmlEncode((i + 1).ToString()));
                __w.Write("\" style=\"width: 90px; float: left; margin-left: 10px;\">\n                                <option value=\"1\" ");
                // The stored comparison operator is matched the same way, against the four options
                // 1 to 4. A value outside that range leaves Equal shown as the first option.
                if (conditions.Rows[i]["condition"].ToString() == "1") { __w.Write("selected=\"selected\""); }
                __w.Write(">Equal</option>\n                                <option value=\"2\" ");
                if (conditions.Rows[i]["condition"].ToString() == "2") { __w.Write("selected=\"selected\""); }
                __w.Write(">Not Equal</option>\n                                <option value=\"3\" ");
                if (conditions.Rows[i]["condition"].ToString() == "3") { __w.Write("selected=\"selected\""); }
                __w.Write(">Like</option>\n                                <option value=\"4\" ");
                if (conditions.Rows[i]["condition"].ToString() == "4") { __w.Write("selected=\"selected\""); }
                __w.Write(">Not Like</option>\n                            </select>\n                            <input type=\"text\" class=\"conditiontext required\" name=\"conditiontext");
                __w.Write(System.Web.HttpUtility.HtmlEncode((i + 1).ToString()));
                __w.Write("\" id=\"conditiontext");
                __w.Write(System.Web.HttpUtility.HtmlEncode((i + 1).ToString()));
                __w.Write("\" style=\"margin-left: 10px;width:400px\" value=\"");
                // The stored condition text is HTML-encoded before it goes into the value
                // attribute.
                __w.Write(System.Web.HttpUtility.HtmlEncode(conditions.Rows[i]["text"]));
                __w.Write("\"/>\n                            <a style=\"margin-left: 10px;");
                // The remove link is hidden only on the first row, so the first condition cannot
                // be removed through its own link.
                if (i == 0) { __w.Write("display: none;"); }
                __w.Write("\" href=\"#\" class=\"removeCondition btn\" title=\"remove condition\"><img src=\"");
                __w.Write(LS.General.PathPrefix());
                // Each condition row has a hidden "Invalid Regex!" span next to it, written for
                // every row and never shown by this code.
                __w.Write("images/minus.png\" alt=\"remove condition\" width=\"10\" height=\"10\"/></a>\n                        </td>\n                        <td class=\"errorTd\">\n                            <span class=\"regexerror\" style=\"display: none; color: tomato\">Invalid Regex!</span>\n                        </td>\n                    </tr>\n                ");
            }
            // The add-condition link is written after the condition table closes, outside any
            // numbered row.
            __w.Write("\n            </table>\n            <div style=\"margin-top: 10px; margin-bottom: 5px;\">\n                <a style=\"margin-left: 4px; margin-top: -4px;\" href=\"#\" id=\"addCondition\" class=\"btn\" title=\"add condition\"><img src=\"");
            __w.Write(LS.General.PathPrefix());
            // This literal opens the actions fieldset and writes a hidden template row with id
            // actiontr. Its fields use the suffix "dummy" rather than a number, so they never
            // share a name with the numbered rows 1..n written later. The template's action-action
            // select is written with no options.
            __w.Write("images/plus.png\" alt=\"add condition\" width=\"10\" height=\"10\"/></a>\n            </div>\n        </fieldset>\n\n        <fieldset style=\"min-width: 450px;padding: 5px\">\n            <legend>Actions</legend>\n            <table cellpadding=\"2\" style=\"font-family:Arial, Helvetica, sans-serif; font-size:12px; margin-top: 5px; width: 100%;margin-right: 25px\" id=\"actionstable\">\n                <tr id=\"actiontr\" style=\"display: none\">\n                        <td class=\"actiontd\" style=\"position: relative;\">\n                            <table style=\"width: 100%\">\n                            <tr>\n                                    <td valign=\"top\" style=\"width: 125px;\">\n                                        <select class=\"actiontype\" name=\"actiontypedummy\" id=\"actiontypedummy\" style=\"float: left; width: 320px;\">\n                                            <option value=\"1\">Set Ticket Type</option>\n                                            <option value=\"2\">Set State</option>\n                                            <option value=\"3\">Set Priority</option>\n                                            <option value=\"4\">Assign to Team</option>\n                                            <option value=\"5\">Assign to Agent</option>\n                                            <option value=\"6\">Add Event</option>\n                                            <option value=\"7\">Set follow up</option>\n                                            <option value=\"8\">Set personal</option>\n                                            <option value=\"9\">Assign to Agent and subscribe previous Agent</option>\n                                        </select>\n                                    </td>\n                                    <td valign=\"top\">\n                                        <select class=\"actionaction\" name=\"actionactiondummy\" id=\"actionactiondummy\" style=\"float: left; width: 227px; margin-left: 10px;\" ></select>\n                                        <div class=\"taskconstruction\" style=\"margin-left: 10px; float: left; margin-top: -5px;\">\n                                            <table>\n                                                <tr>\n                                                    <td><label><strong>Title</strong></label></td>\n                                                    <td>\n                                                        <input type=\"text\" class=\"tasktitle required\" id=\"tasktitledummy\" name=\"tasktitledummy\" style=\"width: 250px;\" />\n                                                    </td>\n                                                </tr>\n                                                <tr>\n                                                    <td valign=\"top\"><label><strong>Description</strong></label></td>\n                                                    <td>\n                                                        <textarea cols=\"24\" rows=\"5\" class=\"taskdescription\" id=\"taskdescriptiondummy\" name=\"taskdescriptiondummy\" style=\"width: 250px\"></textarea>\n                                                    </td>\n                                                </tr>\n                                                <tr>\n                                                    <td><label><strong>Type</strong></label></td>\n                                                    <td>\n                                                        <select class=\"tasktypeselect\" id=\"tasktypeselectdummy\" name=\"tasktypeselectdummy\" style=\"width: 250px\">\n                                                            ");

            // The template's event type list has no selected option, so the first event type in
            // the cache's order is the one shown.
            foreach (var EventType in eventtypes.Values)
            {
                __w.Write("\n                                                                <option value=\"");
                __w.Write(EventType.EventTypeID);
                __w.Write("\" style=\"color: ");
                // The event type's Color is placed inside the option's style attribute as a color
                // value.
                __w.Write(EventType.Color);
                __w.Write(";\" >");
                // Event type names are HTML-encoded because they appear as option text.
                __w.Write(System.Web.HttpUtility.HtmlEncode(EventType.Name));
                __w.Write("</option>    \n                                                            ");
            }

            // The template's Duration and Minimum delay boxes start at 15 and 60 minutes. The same
            // numbers are used at the numbered rows when a stored value is NULL, so new and plain
            // actions open with matching defaults.
            __w.Write("\n                                                        </select>\n                                                    </td>\n                                                </tr>\n                                                <tr>\n                                                    <td style=\"white-space: nowrap;\"><label for=\"alldaydummy\"><strong>All day</strong></label></td>\n                                                    <td style=\"white-space: nowrap;\">\n                                                        <input type=\"checkbox\" class=\"allday\" id=\"alldaydummy\" name=\"alldaydummy\"/>\n                                                    </td>\n                                                </tr>\n                                                \n                                                <tr>\n                                                    <td style=\"white-space: nowrap;\"><label for=\"showtoteamdummy\"><strong>Show to team</strong></label></td>\n                                                    <td style=\"white-space: nowrap;\">\n                                                        <input type=\"checkbox\" class=\"showtoteam\" id=\"showtoteamdummy\" name=\"showtoteamdummy\" />\n                                                    </td>\n                                                </tr>\n                                                \n                                                <tr>\n                                                    <td style=\"white-space: nowrap;\"><label><strong>Duration</strong></label></td>\n                                                    <td style=\"white-space: nowrap;\">\n                                                        <input type=\"text\" class=\"taskrequired number required\" id=\"taskrequireddummy\" name=\"taskrequireddummy\" style=\"width: 60px;\" value=\"15\"/>&nbsp;minutes\n                                                    </td>\n                                                </tr>\n                                                <tr>\n                                                    <td style=\"white-space: nowrap;\"><label><strong>Minimum delay</strong></label></td>\n                                                    <td style=\"white-space: nowrap;\">\n                                                        <input type=\"text\" class=\"taskdelay number required\" id=\"taskdelaydummy\" name=\"taskdelaydummy\" style=\"width: 60px;\" value=\"60\"/>&nbsp;minutes\n                                                    </td>\n                                                </tr>\n                                                <tr style=\"white-space: nowrap\">\n                                                    <td style=\"vertical-align: top\"><label style=\"margin-top: 30px; display: inline-block\"><strong>Agent</strong></label></td>\n                                                    <td>\n                                                        <div class=\"agents\" style=\"width: 675px;\">\n                                                          <div class=\"tableMultiselect-wrapper\">\n                                                            <div id=\"allAgents\" class=\"tableMultiselect-scroll\">\n                                                              <table class=\"selectable tableMultiselect\">\n                                                                <thead>\n                                                                  <tr>\n                                                                    <th>");
            __w.Write(LS.Tr.Do("Agent"));
            __w.Write("</th>\n                                                                    </tr>\n                                                                  </thead>\n                                                                <tbody>\n                                                                    ");
            // The template lists every filtered agent as available and leaves the selected table
            // empty. No agent is preselected for a newly added action.
            foreach (var agent in agents.Values)
            {
                __w.Write("\n                                                                                <tr data-id=\"");
                // The agent id goes into data-id, so each row can be identified without parsing
                // the displayed name.
                __w.Write(agent.AgentID);
                __w.Write("\">\n                                                                                    <td class=\"name\">");
                // The shown name is agent.Client.Name, HTML-encoded.
                __w.Write(System.Web.HttpUtility.HtmlEncode(agent.Client.Name));
                __w.Write("</td>\n                                                                                </tr>\n                                                                    ");
            }

            __w.Write("\n                                                                  </tbody>\n                                                                </table>\n                                                              </div>\n                                                            </div>\n                                                          <img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("img/switch.png\" class=\"swapImage\"/>\n                                                          <div class=\"tableMultiselect-wrapper\">\n                                                            <p class=\"selectTitle\" style=\"margin-top: 0\">\n                                                              ");
            __w.Write(LS.Tr.Do("Selected"));
            __w.Write("\n                                                             </p>\n                                                            <div class=\"tableMultiselect-scroll\">\n                                                              <table class=\"selecteds tableMultiselect\">\n                                                                <thead>\n                                                                  <tr>\n                                                                    <th>");
            __w.Write(LS.Tr.Do("Name"));
            __w.Write("</th>\n                                                                    <th>");
            __w.Write(LS.Tr.Do("Allow Edit"));
            // The template's hidden agent input has no value. The team picker that follows lists
            // every team from the sorted teams dictionary.
            __w.Write("</th>\n                                                                    </tr>\n                                                                  </thead>\n                                                                <tbody>\n                                                                  </tbody>\n                                                                </table>\n                                                             </div>\n                                                            </div>\n                                                          <input type=\"hidden\" class=\"agentsHdn\" name=\"agentsdummy\"/>\n                                                      </div>\n                                                    \n\n                                                    <div class=\"teams\" style=\"margin-top: 10px;\">\n                                                          <div class=\"tableMultiselect-wrapper teams\" style=\"vertical-align: top\">\n                                                            <div class=\"tableMultiselect-scroll\">\n                                                              <table class=\"selectable tableMultiselect\">\n                                                                <thead>\n                                                                  <tr>\n                                                                    <th>");
            __w.Write(LS.Tr.Do("Team"));
            __w.Write("</th>\n                                                                    </tr>\n                                                                  </thead>\n                                                                <tbody>\n                                                                ");
            // Every team is listed as available in the template, in the order of the dictionary
            // built at the top.
            foreach (var team in teams.Values)
            {
                __w.Write("\n                                                                        <tr data-id=\"");
                __w.Write(team.TeamID);
                __w.Write("\">\n                                                                        <td style=\"color: ");
                // Team color is HTML-encoded here before it is placed into the style attribute.
                __w.Write(HttpUtility.HtmlEncode(team.Color));
                __w.Write("\" class=\"name\">");
                __w.Write(HttpUtility.HtmlEncode(team.GetNameTranslation()));
                __w.Write("</td>\n                                                                        </tr>\n                                                                        ");
            }

            __w.Write("\n                                                                  </tbody>\n                                                                </table>\n                                                              </div>\n                                                            </div>\n                                                          <img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("img/switch.png\" class=\"swapImage\"/>\n                                                          <div class=\"tableMultiselect-wrapper\">\n                                                            <div class=\"tableMultiselect-scroll\">\n                                                              <table class=\"selecteds tableMultiselect\">\n                                                                <thead>\n                                                                  <tr>\n                                                                    <th>");
            __w.Write(LS.Tr.Do("Team"));
            __w.Write("</th>\n                                                                    <th>");
            __w.Write(LS.Tr.Do("Allow Edit"));
            // In the template's follow-up box neither radio is checked and the days box is empty
            // and enabled. The numbered rows below instead choose one radio from the stored data.
            __w.Write("</th>\n                                                                    </tr>\n                                                                  </thead>\n                                                                    <tbody>\n                                                                  </tbody>\n                                                                </table>\n                                                             </div>\n                                                            </div>\n                                                          <input type=\"hidden\" class=\"teamsHdn\" name=\"teamsdummy\"/>\n                                                      </div>\n                                                    </td>\n                                                </tr>\n                                            </table>\n                                        </div>\n                                        <div class=\"followupconstruction\" style=\"margin-left: 10px;margin-top: 1px;\">\n                                            <table>\n                                                <tr>\n                                                    <td><input class=\"followuptypex\" style=\"margin: 0px;\" type=\"radio\" name=\"followuptypedummy\" id=\"followuptypexdummy\" value=\"0\"/></td>\n                                                    <td><label class=\"followuptypexlabel\" for=\"followuptypexdummy\">Simply flagged</label></td>\n                                                    <td>&nbsp;</td>\n                                                </tr>\n                                                <tr>\n                                                    <td><input class=\"followuptypey\" style=\"margin: 0px;\" type=\"radio\" name=\"followuptypedummy\" id=\"followuptypeydummy\"  value=\"1\"/></td>\n                                                    <td><label class=\"followuptypeylabel\" for=\"followuptypeydummy\">Delayed</label></td>\n                                                    <td>\n                                                        <input class=\"number followupdays\" id=\"followupdaysdummy\" name=\"followupdaysdummy\" style=\"width: 50px;\"/>\n                                                        <span>days</span>\n                                                    </td>\n                                                </tr>\n                                            </table>\n                                        </div>\n                                    </td>\n                                    <td valign=\"top\">\n                                        <a href=\"#\" style=\"float: right;\" class=\"removeAction btn\" title=\"remove action\"><img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/minus.png\" alt=\"remove condition\" width=\"10\" height=\"10\"/></a>\n                                    </td>\n                                </tr>\n                            </table>\n                    </td>\n                </tr>\n                ");

            // Action i gets suffix i+1, counted across the merged union rows. Two SQL statements
            // run per row, one for agents and one for teams, so a rule with n actions needs 2n
            // further round trips.
            for (var i = 0; i < actions.Rows.Count; i++)
            {
                __w.Write("\n                <tr>\n                        <td class=\"actiontd\" style=\"position: relative;\">\n                            <table style=\"width: 100%\">\n                                <tr>\n                                    <td valign=\"top\" style=\"width: 125px;\">\n                                        <select class=\"actiontype\" name=\"actiontype");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" id=\"actiontype");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" style=\"float: left; width: 320px;\">\n                                            <option value=\"1\" ");
                // The type cell is unboxed with (int), which only works if the column arrives as a
                // 32-bit integer. A value of another numeric type would throw
                // InvalidCastException. A stored type outside 1 to 9 selects nothing, and the
                // browser shows "Set Ticket Type".
                if ((int)actions.Rows[i]["type"] == 1) { __w.Write("selected=\"selected\""); }
                __w.Write(">Set Ticket Type</option>\n                                            <option value=\"2\" ");
                if ((int)actions.Rows[i]["type"] == 2) { __w.Write("selected=\"selected\""); }
                __w.Write(">Set State</option>\n                                            <option value=\"3\" ");
                if ((int)actions.Rows[i]["type"] == 3) { __w.Write("selected=\"selected\""); }
                __w.Write(">Set Priority</option>\n                                            <option value=\"4\" ");
                if ((int)actions.Rows[i]["type"] == 4) { __w.Write("selected=\"selected\""); }
                __w.Write(">Assign to Team</option>\n                                            <option value=\"5\" ");
                if ((int)actions.Rows[i]["type"] == 5) { __w.Write("selected=\"selected\""); }
                __w.Write(">Assign to Agent</option>\n                                            <option value=\"6\" ");
                if ((int)actions.Rows[i]["type"] == 6) { __w.Write("selected=\"selected\""); }
                __w.Write(">Add Event</option>\n                                            <option value=\"7\" ");
                if ((int)actions.Rows[i]["type"] == 7) { __w.Write("selected=\"selected\""); }
                __w.Write(">Set follow up</option>\n                                            <option value=\"8\" ");
                if ((int)actions.Rows[i]["type"] == 8) { __w.Write("selected=\"selected\""); }
                __w.Write(">Set personal</option>\n                                            <option value=\"9\" ");
                if ((int)actions.Rows[i]["type"] == 9) { __w.Write("selected=\"selected\""); }
                __w.Write(">Assign to Agent and subscribe previous Agent</option>\n                                        </select>\n                                    </td>\n                                    <td valign=\"top\">\n                                        <select class=\"actionaction\" name=\"actionaction");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" id=\"actionaction");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" style=\"float: left; width: 227px; margin-left: 10px; ");
                // The action-action select is hidden for types 6 (Add Event), 7 (Set follow up)
                // and 8 (Set personal). Type 6 uses the task box and type 7 uses the follow-up box
                // instead, and type 8 shows neither.
                if ((int)actions.Rows[i]["type"] == 7 || (int)actions.Rows[i]["type"] == 8 || (int)actions.Rows[i]["type"] == 6) { __w.Write("display: none;"); }
                __w.Write("\" data-selected=\"");
                // The select is written with no options; the stored typeid is carried only in
                // data-selected. For task rows, typeid is NULL. HtmlEncode on DBNull gives an
                // empty string, because DBNull.ToString() returns "".
                __w.Write(System.Web.HttpUtility.HtmlEncode(actions.Rows[i]["typeid"]));
                __w.Write("\"></select>\n                                        <div class=\"taskconstruction\" style=\"margin-left: 10px; float: left; margin-top: -5px; ");
                // The task box is shown only when the row's type is 6. For every other type it is
                // still written, but hidden.
                if ((int)actions.Rows[i]["type"] != 6) { __w.Write("display: none;"); }
                __w.Write("\">\n                                            <table>\n                                                <tr>\n                                                    <td><label><strong>Title</strong></label></td>\n                                                    <td>\n                                                        <input type=\"text\" class=\"tasktitle required\" id=\"tasktitle");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" name=\"tasktitle");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" style=\"width: 250px;\" value=\"");
                // Title and description are filled only for type 6. Other rows get an empty
                // string, since their task columns are NULL in the union.
                __w.Write(System.Web.HttpUtility.HtmlEncode((int)actions.Rows[i]["type"] == 6 ? actions.Rows[i]["title"] : ""));
                __w.Write("\" />\n                                                    </td>\n                                                </tr>\n                                                <tr>\n                                                    <td valign=\"top\"><label><strong>Description</strong></label></td>\n                                                    <td>\n                                                        <textarea cols=\"24\" rows=\"5\" class=\"taskdescription\" id=\"taskdescription");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" name=\"taskdescription");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" style=\"width: 250px\">");
                __w.Write(System.Web.HttpUtility.HtmlEncode((int)actions.Rows[i]["type"] == 6 ? actions.Rows[i]["description"] : ""));
                __w.Write("</textarea>\n                                                    </td>\n                                                </tr>\n                                                <tr>\n                                                    <td><label><strong>Type</strong></label></td>\n                                                    <td>\n                                                        <select class=\"tasktypeselect\" id=\"tasktypeselect");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" name=\"tasktypeselect");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" style=\"width: 250px\">\n                                                            ");

                // Each action row lists its own full copy of the event types.
                foreach (var EventType in eventtypes.Values)
                {
                    __w.Write("\n                                                                <option value=\"");
                    __w.Write(EventType.EventTypeID);
                    __w.Write("\" style=\"color: ");
                    __w.Write(EventType.Color);
                    __w.Write(";\" ");
                    // The && stops at the type test, so eventtypeid is only unboxed for type 6
                    // rows, where the union fills it. For other rows the NULL is never cast.
                    if ((int)actions.Rows[i]["type"] == 6 && EventType.EventTypeID == (int)actions.Rows[i]["eventtypeid"]) { __w.Write("selected=\"selected\""); }
                    __w.Write(">");
                    __w.Write(System.Web.HttpUtility.HtmlEncode(EventType.Name));
                    __w.Write("</option>    \n                                                            ");
                }

                __w.Write("\n                                                        </select>\n                                                    </td>\n                                                </tr>\n                                                <tr>\n                                                    <td style=\"white-space: nowrap;\"><label for=\"allday");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\"><strong>All day</strong></label></td>\n                                                    <td style=\"white-space: nowrap;\">\n                                                        <input type=\"checkbox\" class=\"allday\" id=\"allday");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" name=\"allday");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" ");
                // allday and showtoteam are unboxed only behind the same type-6 test. Plain action
                // rows, whose columns are NULL, never reach the cast.
                if ((int)actions.Rows[i]["type"] == 6 && (bool)actions.Rows[i]["allday"]) { __w.Write("checked=\"checked\""); }
                __w.Write("/>\n                                                    </td>\n                                                </tr>\n                                                \n                                                <tr>\n                                                    <td style=\"white-space: nowrap;\"><label for=\"showtoteam");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\"><strong>Show to team</strong></label></td>\n                                                    <td style=\"white-space: nowrap;\">\n                                                        <input type=\"checkbox\" class=\"showtoteam\" id=\"showtoteam");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" name=\"showtoteam");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" ");
                if ((int)actions.Rows[i]["type"] == 6 && (bool)actions.Rows[i]["showtoteam"]) { __w.Write("checked=\"checked\""); }
                __w.Write("/>\n                                                    </td>\n                                                </tr>\n                                                \n                                                <tr>\n                                                    <td style=\"white-space: nowrap;\"><label><strong>Duration</strong></label></td>\n                                                    <td style=\"white-space: nowrap;\">\n                                                        <input type=\"text\" class=\"taskrequired number required\" id=\"taskrequired");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" name=\"taskrequired");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" style=\"width: 60px;\" value=\"");
                // A NULL minutesrequired, as on every plain action row, shows as 15. A stored
                // value such as 30 is written as "30".
                __w.Write(System.Web.HttpUtility.HtmlEncode(actions.Rows[i]["minutesrequired"] != DBNull.Value ? actions.Rows[i]["minutesrequired"] : 15));
                __w.Write("\"/>&nbsp;minutes\n                                                    </td>\n                                                </tr>\n                                                <tr>\n                                                    <td style=\"white-space: nowrap;\"><label><strong>Minimum delay</strong></label></td>\n                                                    <td style=\"white-space: nowrap;\">\n                                                        <input type=\"text\" class=\"taskdelay number required\" id=\"taskdelay");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" name=\"taskdelay");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" style=\"width: 60px;\" value=\"");
                // Minimum delay follows the same rule with a default of 60. A task stored with 0
                // still shows 0, because only DBNull triggers the default.
                __w.Write(System.Web.HttpUtility.HtmlEncode(actions.Rows[i]["minutesdelay"] != DBNull.Value ? actions.Rows[i]["minutesdelay"] : 60));
                __w.Write("\"/>&nbsp;minutes\n                                                    </td>\n                                                </tr>\n                                                <tr style=\"white-space: nowrap\">\n                                                    <td style=\"vertical-align: top\"><label style=\"margin-top: 30px; display: inline-block\"><strong>Agent</strong></label></td>\n                                                    <td>\n                                                        <div class=\"agents\" style=\"width: 675px;\">\n                                                          <div class=\"tableMultiselect-wrapper\">\n                                                            <div id=\"allAgents\" class=\"tableMultiselect-scroll\">\n                                                              <table class=\"selectable tableMultiselect\">\n                                                                <thead>\n                                                                  <tr>\n                                                                    <th>");
                __w.Write(LS.Tr.Do("Agent"));
                __w.Write("</th>\n                                                                    </tr>\n                                                                  </thead>\n                                                                <tbody>\n                                                                    ");

                // Runs once per action row with that row's taskid. Plain action rows have a NULL
                // taskid, and the query runs with that value for them as well. The joins pull in
                // the agent's active flag and the user's name, and the ORDER BY sorts the selected
                // list by that name.
                DataTable selectedAgents = LS.DB.ExecuteDataset(
                                        @"SELECT htblspecialrulestaskagents.agentid, htblspecialrulestaskagents.editAllowed, htblagents.active, htblusers.name 
                                                                                                                FROM htblspecialrulestaskagents 
                                                                                                                JOIN htblagents ON htblagents.agentid = htblspecialrulestaskagents.agentid
                                                                                                                JOIN htblusers ON htblusers.userid = htblagents.userid 
                                                                                                                WHERE ruletaskid = @ruletaskid
                                                                                                                ORDER BY htblusers.name"
                                        , LS.DB.NewDBParameter("@ruletaskid", actions.Rows[i]["taskid"]));
                // The available list shows each cached agent except the ones already in
                // selectedAgents. For example, if the filtered cache holds agents 1, 2 and 3 and
                // agent 2 is selected, rows for 1 and 3 are written here.
                foreach (var agent in agents.Values)
                {
                    // All returns true on an empty sequence, so when no agents are selected every
                    // filtered agent is listed as available. Each check scans all selected rows,
                    // so the cost grows with agents times selected agents.
                    if (selectedAgents.AsEnumerable().All(selectedAgent => (int)selectedAgent["agentid"] != agent.AgentID))
                    {
                        __w.Write("\n                                                                                <tr data-id=\"");
                        __w.Write(agent.AgentID);
                        __w.Write("\">\n                                                                                    <td class=\"name\">");
                        __w.Write(System.Web.HttpUtility.HtmlEncode(agent.Client.Name));
                        __w.Write("</td>\n                                                                                </tr>\n                                                                        ");
                    }
                }

                __w.Write("\n                                                                  </tbody>\n                                                                </table>\n                                                              </div>\n                                                            </div>\n                                                          <img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("img/switch.png\" class=\"swapImage\"/>\n                                                          <div class=\"tableMultiselect-wrapper\">\n                                                            <p class=\"selectTitle\" style=\"margin-top: 0\">\n                                                              ");
                __w.Write(LS.Tr.Do("Selected"));
                __w.Write("\n                                                             </p>\n                                                            <div class=\"tableMultiselect-scroll\">\n                                                              <table class=\"selecteds tableMultiselect\">\n                                                                <thead>\n                                                                  <tr>\n                                                                    <th>");
                __w.Write(LS.Tr.Do("Name"));
                __w.Write("</th>\n                                                                    <th>");
                __w.Write(LS.Tr.Do("Allow Edit"));
                __w.Write("</th>\n                                                                    </tr>\n                                                                  </thead>\n                                                                <tbody>\n                                                                ");

                // Selected agents come straight from the joined query, not from the filtered
                // cache. An agent that is now inactive still appears here even though the
                // available list above leaves it out.
                foreach (DataRow agent in selectedAgents.Rows)
                {
                    __w.Write("\n                                                                        <tr data-id=\"");
                    __w.Write(agent["agentid"]);
                    __w.Write("\" class=\"");
                    // An inactive selected agent gets the extra class nonActive on its row. Active
                    // ones get an empty class attribute.
                    if (!(bool)agent["active"]) { __w.Write(" nonActive"); }
                    __w.Write("\">\n                                                                        <td class=\"name\">");
                    // The selected list shows htblusers.name, while the available list above shows
                    // agent.Client.Name.
                    __w.Write(System.Web.HttpUtility.HtmlEncode(agent["name"]));
                    __w.Write("</td>\n                                                                        <td><input type='checkbox' class='allowEdit' ");
                    // The Allow Edit box is checked when editAllowed is true. Like other unboxed
                    // bit columns, a NULL here would throw.
                    if ((bool)agent["editAllowed"]) { __w.Write("checked"); }
                    __w.Write("/></td>\n                                                                        </tr>\n                                                                    ");
                }

                // The hidden agents input for this row is named with the row suffix, for example
                // agents2, and is written with no value even when selected agents exist.
                __w.Write("\n                                                                  </tbody>\n                                                                </table>\n                                                             </div>\n                                                            </div>\n                                                          <input type=\"hidden\" class=\"agentsHdn\" name=\"agents");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\"/>\n                                                      </div>\n                                                    \n\n                                                    <div class=\"teams\" style=\"margin-top: 10px;\">\n                                                          <div class=\"tableMultiselect-wrapper teams\" style=\"vertical-align: top\">\n                                                            <div class=\"tableMultiselect-scroll\">\n                                                              <table class=\"selectable tableMultiselect\">\n                                                                <thead>\n                                                                  <tr>\n                                                                    <th>");
                __w.Write(LS.Tr.Do("Team"));
                __w.Write("</th>\n                                                                    </tr>\n                                                                  </thead>\n                                                                <tbody>\n                                                                ");
                {
                    // The SQL is joined from a plain string and a verbatim string. The
                    // concatenation puts whitespace between teamname and FROM, so the statement
                    // stays valid. It returns the teams linked to this task, with their color and
                    // stored name, sorted by teamname.
                    DataTable selectedTeams = LS.DB.ExecuteDataset(
                                                "SELECT htblspecialrulestaskteams.TeamID, htblspecialrulestaskteams.editAllowed, htblteams.color, htblteams.teamname " +
                                                @"                                                    FROM htblspecialrulestaskteams 
                                                                                                                    JOIN htblteams on htblteams.teamid = htblspecialrulestaskteams.teamid
                                                                                                                    WHERE htblspecialrulestaskteams.ruletaskid = @ruletaskid
                                                                                                                    ORDER BY htblteams.teamname", LS.DB.NewDBParameter("@ruletaskid", actions.Rows[i]["taskid"]));
                    // As with agents, each team from the sorted cache is listed as available
                    // unless it already appears in selectedTeams.
                    foreach (var team in teams.Values)
                    {
                        // The cell is read as "teamid" although the SQL selects TeamID. DataTable
                        // column lookup by name is case-insensitive by default, so both spellings
                        // resolve to the same column.
                        if (selectedTeams.AsEnumerable().All(selectedTeam => (int)selectedTeam["teamid"] != team.TeamID))
                        {
                            __w.Write("\n                                                                        <tr data-id=\"");
                            __w.Write(team.TeamID);
                            __w.Write("\">\n                                                                        <td style=\"color: ");
                            __w.Write(HttpUtility.HtmlEncode(team.Color));
                            __w.Write("\" class=\"name\">");
                            __w.Write(HttpUtility.HtmlEncode(team.GetNameTranslation()));
                            __w.Write("</td>\n                                                                        </tr>\n                                                                        ");
                        }
                    }

                    __w.Write("\n                                                                  </tbody>\n                                                                </table>\n                                                              </div>\n                                                            </div>\n                                                          <img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("img/switch.png\" class=\"swapImage\"/>\n                                                          <div class=\"tableMultiselect-wrapper\">\n                                                            <div class=\"tableMultiselect-scroll\">\n                                                              <table class=\"selecteds tableMultiselect\">\n                                                                <thead>\n                                                                  <tr>\n                                                                    <th>");
                    __w.Write(LS.Tr.Do("Team"));
                    __w.Write("</th>\n                                                                    <th>");
                    __w.Write(LS.Tr.Do("Allow Edit"));
                    __w.Write("</th>\n                                                                    </tr>\n                                                                  </thead>\n                                                                    <tbody>\n                                                                    ");

                    // Selected teams are written in teamname order from the query, and each keeps
                    // its color.
                    foreach (DataRow team in selectedTeams.Rows)
                    {
                        __w.Write("\n                                                                        <tr data-id=\"");
                        __w.Write(team["teamid"]);
                        __w.Write("\" >\n                                                                        <td style=\"color: ");
                        __w.Write(HttpUtility.HtmlEncode(team["color"]));
                        __w.Write("\" class=\"name\">");
                        // The selected list shows the raw teamname column, while the available
                        // list uses team.GetNameTranslation().
                        __w.Write(HttpUtility.HtmlEncode(team["teamname"]));
                        __w.Write("</td>\n                                                                        <td><input type='checkbox' class='allowEdit' ");
                        // editAllowed checks the team's Allow Edit box. The hidden teams input
                        // written after this loop is also left without a value.
                        if ((bool)team["editAllowed"]) { __w.Write("checked"); }
                        __w.Write(" /></td>\n                                                                        </tr>\n                                                                    ");
                    }
                }
                __w.Write("\n                                                                  </tbody>\n                                                                </table>\n                                                             </div>\n                                                            </div>\n                                                          <input type=\"hidden\" class=\"teamsHdn\" name=\"teams");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\"/>\n                                                      </div>\n                                                    </td>\n                                                </tr>\n                                            </table>\n                                        </div>\n                                        <div class=\"followupconstruction\" style=\"margin-left: 10px;margin-top: 1px; ");
                // The follow-up box is visible only for type 7. For other types it is written
                // hidden, with the defaults worked out below.
                if ((int)actions.Rows[i]["type"] != 7) { __w.Write("display: none;"); }
                __w.Write("\">\n                                            <table>\n                                                <tr>\n                                                    <td><input class=\"followuptypex\" style=\"margin: 0px;\" type=\"radio\" name=\"followuptype");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" id=\"followuptypex");
                __w.Write(System.Web.HttpUtility.HtmlEncode((i + 1).ToString()));
                __w.Write("\" ");
                // For type 7, typeid holds either a day count or -99999. The "Simply flagged"
                // radio is checked when the type is not 7, or when it is 7 with typeid -99999.
                // Because || stops early, typeid is never unboxed for other types, so its NULL on
                // task rows is never cast.
                if ((int)actions.Rows[i]["type"] != 7 || ((int)actions.Rows[i]["typeid"]==-99999 && (int)actions.Rows[i]["type"] == 7)) { __w.Write("checked=\"checked\""); }
                __w.Write(" value=\"0\"/></td>\n                                                    <td><label class=\"followuptypexlabel\" for=\"followuptypex");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\">Simply flagged</label></td>\n                                                    <td>&nbsp;</td>\n                                                </tr>\n                                                <tr>\n                                                    <td><input class=\"followuptypey\" style=\"margin: 0px;\" type=\"radio\" name=\"followuptype");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" id=\"followuptypey");
                __w.Write(System.Web.HttpUtility.HtmlEncode((i + 1).ToString()));
                __w.Write("\" ");
                // "Delayed" is checked only for type 7 with any typeid other than -99999. For
                // example, type 7 with typeid 3 checks this radio, and type 7 with -99999 checks
                // the other one, so exactly one radio per row is checked.
                if ((int)actions.Rows[i]["type"] == 7 && (int)actions.Rows[i]["typeid"] != -99999) { __w.Write("checked=\"checked\""); }
                __w.Write(" value=\"1\"/></td>\n                                                    <td><label class=\"followuptypeylabel\" for=\"followuptypey");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\">Delayed</label></td>\n                                                    <td>\n                                                        <input ");
                // The days box is disabled in exactly the cases where "Simply flagged" is checked,
                // so it is editable only when "Delayed" is the stored choice.
                if ((int)actions.Rows[i]["type"] != 7 || ((int)actions.Rows[i]["type"] == 7 && (int)actions.Rows[i]["typeid"]==-99999)) { __w.Write("disabled=\"disabled\""); }
                __w.Write(" class=\"number followupdays\" id=\"followupdays");
                __w.Write(System.Web.HttpUtility.HtmlEncode((i + 1).ToString()));
                __w.Write("\" name=\"followupdays");
                __w.Write(System.Web.HttpUtility.HtmlEncode(i + 1));
                __w.Write("\" style=\"width: 50px;\" value=\"");
                // The days value is picked in three steps. A type other than 7 shows 15. Type 7
                // with -99999 shows an empty box. Type 7 with typeid 3 shows 3. The value is
                // written without HtmlEncode; in each branch it is either an integer, an empty
                // string or the typeid cell.
                __w.Write((int)actions.Rows[i]["type"] != 7 ? 15 : (int)actions.Rows[i]["typeid"] == -99999 ? "" : actions.Rows[i]["typeid"]);
                // Each numbered action row ends with its own remove link, which is visible on
                // every action row, unlike the conditions, where the first row hides it.
                __w.Write("\"/>\n                                                        <span>days</span>\n                                                    </td>\n                                                </tr>\n                                            </table>\n                                        </div>\n                                    </td>\n                                    <td valign=\"top\">\n                                        <a href=\"#\" style=\"float: right;\" class=\"removeAction btn\" title=\"remove action\"><img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/minus.png\" alt=\"remove condition\" width=\"10\" height=\"10\"/></a>\n                                    </td>\n                                </tr>\n                            </table>\n                        </td>\n                    </tr>\n                ");

            }

            // The add-action link comes after the action table, which holds the hidden template
            // followed by the stored rows.
            __w.Write("\n\n            </table>\n            <div style=\"margin-top: 10px; margin-bottom: 5px;\">\n                <a style=\"margin-left: 4px; margin-top: -4px;\" href=\"#\" id=\"addAction\" class=\"btn\" title=\"add action\"><img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/plus.png\" alt=\"add action\" width=\"10\" height=\"10\"/></a>\n            </div>\n        </fieldset>\n\n        <input id=\"nrofconditions\" name=\"nrofconditions\" value=\"");
            // nrofconditions equals the number of condition rows written, which is also their
            // highest suffix. It is 0 when the rule has no conditions.
            __w.Write(System.Web.HttpUtility.HtmlEncode(conditions.Rows.Count));
            __w.Write("\" style=\"display: none;\"/>\n        <input id=\"nrofactions\" name=\"nrofactions\" value=\"");
            // nrofactions counts only the union rows, not the hidden template. With two task
            // actions and one plain action it is 3, matching suffixes 1 to 3.
            __w.Write(System.Web.HttpUtility.HtmlEncode(actions.Rows.Count));
            __w.Write("\" style=\"display: none;\"/>\n    ");
        }
    }
}
