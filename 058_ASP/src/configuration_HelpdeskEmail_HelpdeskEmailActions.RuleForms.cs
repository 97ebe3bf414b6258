/*
 * Renders the HTML for a helpdesk e-mail rule. The form holds a name, a description, a
 * stop-processing checkbox, one condition row and one action row, and the action row contains
 * hidden task and follow-up sub-blocks. The markup is written as long literal chunks through an
 * HtmlTextWriter, with values from the cached event types, agents and teams spliced in between the
 * chunks. Every posted field name ends in 1 for that first row, and two hidden counters report one
 * condition and one action. A second method builds the edit-rule HtmlForm, taking it from
 * HttpRuntime.WebObjectActivator when one is set, and attaches a render delegate for its contents.
 */
using LS.Models.Helpdesk;
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using LS;
using LS.Controllers.Helpdesk;
using System.Web;
using LS.Enums;

public partial class configuration_HelpdeskEmail_HelpdeskEmailActions : LocalServerPage
{
    /// <summary>
    /// Writes the add-rule form body straight to writer, so the output order is exactly the order
    /// of the Write calls below; parameterContainer is never read. Its (HtmlTextWriter, Control)
    /// signature matches the RenderMethod delegate, the same shape buildEditRuleForm hands to
    /// SetRenderMethodDelegate. The field names carry the suffix 1 (conditiontype1, actiontype1,
    /// tasktitle1, agents1, teams1), so the form as rendered holds exactly one condition and one
    /// action.
    /// </summary>
    private void renderfrmAddRule(HtmlTextWriter writer, Control parameterContainer)
    {
        // The stopdispatching checkbox starts unchecked, and an unchecked checkbox is left out of
        // a form post, so it only reaches the server when ticked. The condition row posts
        // conditiontype1 as 1, 2, 5 or 6 (the values skip 3 and 4), conditioncondition1 as 1 to 4,
        // and conditiontext1. Its remove link and its regexerror span both start with display
        // none, so the single condition row shows neither.
        writer.Write(@"
        <table cellpadding=""2"" style=""font-family:Arial, Helvetica, sans-serif;font-size:12px"">
            <tr>
                <td valign=""top""><label for=""name"">Name</label></td>
                <td valign=""top""><input type=""text"" id=""name"" name=""name"" class=""required stylish"" style=""width: 300px;""/></td>
            </tr>
            <tr>
                <td valign=""top""><label for=""description"">Description</label></td>
                <td valign=""top""><textarea rows=""2"" cols=""50"" id=""description"" name=""description"" class=""stylish"" style=""width: 300px;""></textarea></td>
            </tr>
            <tr>
                <td></td>
                <td>
                    <table>
                        <tr>
                            <td><input type=""checkbox"" id=""stopdispatching"" name=""stopdispatching""/></td>
                            <td><label for=""stopdispatching"">Stop processing more rules</label></td>
                        </tr>
                    </table>
                </td>
            </tr>
        </table>

        <fieldset style=""min-width: 450px;padding: 7px"">
            <legend>Conditions</legend>
            <table cellpadding=""2"" style=""font-family:Arial, Helvetica, sans-serif; font-size:12px; margin-top: 5px; width: 100%;"" id=""conditionstable"">
                <tr id=""conditiontr"">
                    <td class=""conditiontd"" style=""position: relative;"">
                        <select class=""conditiontype"" name=""conditiontype1"" id=""conditiontype1"" style=""width: 100px; float: left;"">
                            <option value=""1"">Subject</option>
                            <option value=""2"">Description</option>
                            <option value=""5"">From E-mail</option>
                            <option value=""6"">To E-mail</option>
                        </select>
                        <select class=""conditioncondition"" name=""conditioncondition1"" id=""conditioncondition1"" style=""width: 90px; float: left; margin-left: 10px;"">
                            <option value=""1"">Equal</option>
                            <option value=""2"">Not Equal</option>
                            <option value=""3"">Like</option>
                            <option value=""4"">Not Like</option>
                        </select>
                        <input type=""text"" class=""conditiontext required"" name=""conditiontext1"" id=""conditiontext1"" style=""margin-left: 10px;width:400px""/>
                        <a style=""margin-left: 10px;display: none;"" href=""#"" class=""removeCondition btn"" title=""remove condition""><img src=""");
        // PathPrefix output is written directly in front of images/minus.png with no separator
        // added here, so the image URL is the prefix followed by that relative path; every image
        // in this form is built the same way.
        writer.Write(General.PathPrefix());
        writer.Write(@"images/minus.png"" alt=""remove condition"" width=""10"" height=""10""/></a>
                    </td>
                    <td class=""errorTd"">
                        <span class=""regexerror"" style=""display: none; color: tomato"">Invalid Regex!</span>
                    </td>
                </tr>
            </table>
            <div style=""margin-top: 10px; margin-bottom: 5px;"">
                <a style=""margin-left: 4px; margin-top: -4px;"" href=""#"" id=""addCondition"" class=""btn"" title=""add condition""><img src=""");
        // The add-condition link only has href # and the id addCondition, so following it does not
        // submit anything to the server.
        writer.Write(General.PathPrefix());
        // The action row posts actiontype1 as a value from 1 to 9, plus actionaction1, which is
        // rendered with no options. The taskconstruction and followupconstruction blocks, both of
        // class dynBlock, start with display none, so the row first shows only the two selects and
        // the remove link.
        writer.Write(@"images/plus.png"" alt=""add condition"" width=""10"" height=""10""/></a>
            </div>
        </fieldset>

        <fieldset style=""min-width: 450px;padding: 5px"">
            <legend>Actions</legend>
            <table cellpadding=""2"" style=""font-family:Arial, Helvetica, sans-serif; font-size:12px; margin-top: 5px; margin-right: 25px; width: 100%;"" id=""actionstable"">
                <tr id=""actiontr"">
                    <td class=""actiontd"" style=""position: relative;"">
                        <table style=""width: 100%;"">
                            <tr>
                                <td valign=""top"" style=""width: 125px;"">
                                    <select class=""actiontype"" name=""actiontype1"" id=""actiontype1"" style=""width:320px"">
                                        <option value=""1"">Set Ticket Type</option>
                                        <option value=""2"">Set State</option>
                                        <option value=""3"">Set Priority</option>
                                        <option value=""4"">Assign to Team</option>
                                        <option value=""5"">Assign to Agent</option>
                                        <option value=""6"">Add Event</option>
                                        <option value=""7"">Set follow up</option>
                                        <option value=""8"">Set personal</option>
                                        <option value=""9"">Assign to Agent and subscribe previous Agent</option>
                                    </select>
                                </td>
                                <td valign=""top"">
                                    <select class=""actionaction"" name=""actionaction1"" id=""actionaction1"" style=""float: left; margin-left: 10px;""></select>
                                    <div class=""taskconstruction dynBlock"" style=""display: none; margin-left: 10px; margin-top: -5px;"">
                                        <table style=""width: 100%"">
                                            <tr>
                                                <td style=""width: 105px;""><label><strong>Title</strong></label></td>
                                                <td>
                                                    <input type=""text"" class=""tasktitle required stylish"" id=""tasktitle1"" name=""tasktitle1"" style=""width: 250px;""/>
                                                </td>
                                            </tr>
                                            <tr>
                                                <td valign=""top"" style=""width: 105px;""><label><strong>Description</strong></label></td>
                                                <td>
                                                    <textarea cols=""24"" rows=""5"" class=""taskdescription stylish"" id=""taskdescription1"" name=""taskdescription1"" style=""width: 250px""></textarea>
                                                </td>
                                            </tr>
                                            <tr>
                                                <td style=""white-space: nowrap;width: 105px;""><label><strong>Type</strong></label></td>
                                                <td>
                                                    <select class=""tasktypeselect stylish"" id=""tasktypeselect1"" name=""tasktypeselect1"" style=""width: 250px"">
                                                         ");
        // Writes one option per cached event type, in the order its Values collection yields them.
        // The value is EventTypeID, the text colour comes from Color and the label is Name. With
        // no event types, tasktypeselect1 is rendered without options.
        foreach (var EventType in EventTypeController.GetClonedCachedEventTypes().Values)
        {
            writer.Write(@"
                                                            <option value=""");
            // Each value is passed through HtmlEncode because it lands inside an attribute or
            // element text, so quotes or angle brackets in it cannot end that attribute or element
            // early.
            writer.Write(HttpUtility.HtmlEncode(EventType.EventTypeID));
            writer.Write(@""" style=""color: ");
            writer.Write(HttpUtility.HtmlEncode(EventType.Color));
            writer.Write(@";"">");
            writer.Write(HttpUtility.HtmlEncode(EventType.Name));
            writer.Write(@"</option>    
                                                        ");
        }
        // Task defaults as rendered: Duration is 15 minutes and Minimum delay is 60 minutes, both
        // text inputs with the classes number and required. The All day and Visible to all agents
        // checkboxes start unchecked, so allday1 and showtoteam1 are only posted when ticked.
        writer.Write(@"
                                                    </select>
                                                </td>
                                            </tr>
                                            <tr>
                                                <td style=""white-space: nowrap;width: 105px;""><label for=""allday1""><strong>All day</strong></label></td>
                                                <td style=""white-space: nowrap;"">
                                                    <input type=""checkbox"" class=""allday"" id=""allday1"" name=""allday1""/>
                                                </td>
                                            </tr>
                                            <tr>
                                                <td style=""white-space: nowrap;width: 105px;""><label for=""showtoteam1""><strong>Visible to all agents</strong></label></td>
                                                <td style=""white-space: nowrap;"">
                                                    <input type=""checkbox"" class=""showtoteam"" id=""showtoteam1"" name=""showtoteam1""/>
                                                </td>
                                            </tr>
                                            <tr>
                                                <td style=""white-space: nowrap;width: 105px;""><label><strong>Duration</strong></label></td>
                                                <td style=""white-space: nowrap;"">
                                                    <input type=""text"" class=""taskrequired number required stylish"" id=""taskrequired1"" name=""taskrequired1"" style=""width: 60px;"" value=""15""/>&nbsp;minutes
                                                </td>
                                            </tr>
                                            <tr>
                                                <td style=""white-space: nowrap;width: 105px;""><label><strong>Minimum delay</strong></label></td>
                                                <td style=""white-space: nowrap;"">
                                                    <input type=""text"" class=""taskdelay number required stylish"" id=""taskdelay1"" name=""taskdelay1"" style=""width: 60px;"" value=""60""/>&nbsp;minutes
                                                </td>
                                            </tr>
                                            <tr style=""white-space: nowrap;width: 105px;"">
                                                <td style=""vertical-align: top""><label style=""margin-top: 30px; display: inline-block""><strong>Agents</strong></label></td>
                                                <td>
                                                    <div class=""agents tableMultiselect-container"">
                                                      <div class=""tableMultiselect-wrapper"">
                                                        <div id=""allAgents"" class=""tableMultiselect-scroll"">
                                                          <table class=""selectable tableMultiselect"">
                                                            <thead>
                                                              <tr>
                                                                <th>");
        // The headings of the agent and team lists are written from Tr.Do with fixed keys, while
        // the other labels in this form are literal English text.
        writer.Write(Tr.Do("Agent"));
        writer.Write(@"</th>
                                                                </tr>
                                                              </thead>
                                                            <tbody>
                                                              ");
        // Lists only agents that are Active and whose Client.ClientID is not -1. The filtered
        // pairs are copied into a new dictionary keyed like the source, and its Values are
        // enumerated. Each row's data-id holds AgentID, and its visible cell holds the encoded
        // Client.Name, so the displayed name comes from the agent's client record.
        foreach (Agent agentt in AgentController.GetClonedCachedAgents().Where(agent => agent.Value.Active && agent.Value.Client.ClientID != -1).ToDictionary(agent => agent.Key, agent => agent.Value).Values)
        {
            writer.Write(@"
                                                                    <tr data-id=""");
            writer.Write(agentt.AgentID);
            writer.Write(@""">
                                                                        <td class=""name"">");
            writer.Write(HttpUtility.HtmlEncode(agentt.Client.Name));
            writer.Write(@"</td>
                                                                    </tr>
                                                                ");
        }
        // The Selected table starts with an empty body, and the hidden agentsHdn input named
        // agents1 has no value attribute. A form posted without changes therefore sends agents1 as
        // an empty string.
        writer.Write(@"
                                                              </tbody>
                                                            </table>
                                                          </div>
                                                        </div>
                                                      <img src=""");
        // switch.png is taken from img/, not from images/ like the plus and minus icons, and the
        // swapImage image sits between the available and selected tables.
        writer.Write(General.PathPrefix());
        writer.Write(@"img/switch.png"" class=""swapImage""/>
                                                      <div class=""tableMultiselect-wrapper"">
                                                        <p class=""selectTitle"" style=""margin-top: 0"">
                                                          ");
        writer.Write(Tr.Do("Selected"));
        writer.Write(@"
                                                         </p>
                                                        <div class=""tableMultiselect-scroll"">
                                                          <table class=""selecteds tableMultiselect"">
                                                            <thead>
                                                              <tr>
                                                                <th>");
        writer.Write(Tr.Do("Name"));
        writer.Write(@"</th>
                                                                <th>");
        // The selected-agents table has two headings, Name and Allow Edit, while the available
        // table has one; no rows are rendered under them here.
        writer.Write(Tr.Do("Allow Edit"));
        writer.Write(@"</th>
                                                                </tr>
                                                              </thead>
                                                            <tbody>
                                                              </tbody>
                                                            </table>
                                                         </div>
                                                        </div>
                                                      <input type=""hidden"" class=""agentsHdn"" name=""agents1""/>
                                                      </div>
                                                    

                                                    <div class=""teams tableMultiselect-container"" style=""margin-top: 10px;"">
                                                      <div class=""tableMultiselect-wrapper"" style=""vertical-align: top"">
                                                        <div class=""tableMultiselect-scroll"">
                                                          <table class=""selectable tableMultiselect"">
                                                            <thead>
                                                              <tr>
                                                                <th>");
        writer.Write(Tr.Do("Team"));
        writer.Write(@"</th>
                                                                </tr>
                                                              </thead>
                                                            <tbody>
                                                              ");
        // Unlike agents, teams are not filtered. Every cached team is ordered by Name and then
        // copied into a new dictionary whose Values are written out.
        foreach (Team teamm in TeamController.GetClonedCachedTeams().OrderBy(team => team.Value.Name).ToDictionary(team => team.Key, team => team.Value).Values)
        {
            // A team row puts TeamID in data-id, the encoded Color into the cell's inline colour
            // style and the encoded GetNameTranslation result into its text, so each team's cell
            // is tinted with its own colour.
            writer.Write(@"
                                                                    <tr data-id=""");
            writer.Write(teamm.TeamID);
            writer.Write(@""">
                                                                        <td style=""color: ");
            writer.Write(HttpUtility.HtmlEncode(teamm.Color));
            writer.Write(@""" class=""name"">");
            writer.Write(HttpUtility.HtmlEncode(teamm.GetNameTranslation()));
            writer.Write(@"</td>
                                                                    </tr>
                                                                 ");
        }
        writer.Write(@"
                                                              </tbody>
                                                            </table>
                                                          </div>
                                                        </div>
                                                      <img src=""");
        writer.Write(General.PathPrefix());
        // The team side mirrors the agent side, but it has no Selected caption, its selected
        // headings are Team and Allow Edit, and its hidden teamsHdn field named teams1 is also
        // empty. The follow-up block offers two radios sharing the name followuptype1: Simply
        // flagged (value 0, checked by default) and Delayed (value 1). followupdays1 starts
        // disabled with the value 15, and disabled inputs are left out of a form post, so the day
        // count is only sent once it is enabled.
        writer.Write(@"img/switch.png"" class=""swapImage""/>
                                                      <div class=""tableMultiselect-wrapper"">
                                                        <div class=""tableMultiselect-scroll"">
                                                          <table class=""selecteds tableMultiselect"">
                                                            <thead>
                                                              <tr>
                                                                <th>");
        writer.Write(Tr.Do("Team"));
        writer.Write(@"</th>
                                                                <th>");
        writer.Write(Tr.Do("Allow Edit"));
        writer.Write(@"</th>
                                                                </tr>
                                                              </thead>
                                                                <tbody>
                                                              </tbody>
                                                            </table>
                                                         </div>
                                                        </div>
                                                      <input type=""hidden"" class=""teamsHdn"" name=""teams1""/>
                                                      </div>
                                                </td>
                                            </tr>
                                            
                                        </table>
                                    </div>
                                    <div class=""followupconstruction dynBlock"" style=""display: none; margin-left: 10px; float: left; margin-top: 1px;"">
                                        <table>
                                            <tr>
                                                <td><input class=""followuptypex"" style=""margin: 0px;"" type=""radio"" name=""followuptype1"" id=""followuptypex1"" checked=""checked"" value=""0""/></td>
                                                <td><label class=""followuptypexlabel"" for=""followuptypex1"">Simply flagged</label></td>
                                                <td>&nbsp;</td>
                                            </tr>
                                            <tr>
                                                <td><input class=""followuptypey"" style=""margin: 0px;"" type=""radio"" name=""followuptype1"" id=""followuptypey1"" value=""1""/></td>
                                                <td><label class=""followuptypeylabel"" for=""followuptypey1"">Delayed</label></td>
                                                <td>
                                                    <input disabled=""disabled"" class=""number followupdays"" id=""followupdays1"" name=""followupdays1"" style=""width: 50px;"" value=""15""/>
                                                    <span>days</span>
                                                </td>
                                            </tr>
                                        </table>
                                    </div>
                                </td>
                                <td valign=""top"">
                                    <a href=""#"" style=""float: right;"" class=""removeAction btn"" title=""remove action""><img src=""");
        // Unlike the remove-condition link, the remove-action link is not hidden, so the single
        // action row shows it from the start.
        writer.Write(General.PathPrefix());
        writer.Write(@"images/minus.png"" alt=""remove condition"" width=""10"" height=""10""/></a>
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
            </table>
            <div style=""margin-top: 10px; margin-bottom: 5px;"">
                <a style=""margin-left: 4px; margin-top: -4px;"" href=""#"" id=""addAction"" class=""btn"" title=""add action""><img src=""");
        // The closing chunk writes the add-action link and the nrofconditions and nrofactions
        // inputs, both valued 1 to match the one rendered condition and action. They are hidden
        // only by style, not by type, so they are still posted with the form.
        writer.Write(General.PathPrefix());
        writer.Write(@"images/plus.png"" alt=""add action"" width=""10"" height=""10""/></a>
            </div>
        </fieldset>

        <input id=""nrofconditions"" name=""nrofconditions"" value=""1"" style=""display: none;""/>
        <input id=""nrofactions"" name=""nrofactions"" value=""1"" style=""display: none;""/>
    ");
    }

    /// <summary>
    /// Creates and configures the edit-rule HtmlForm and returns it for the caller to place in the
    /// control tree. The form's inner markup is written by __Rendereditrulefrm, attached through
    /// SetRenderMethodDelegate.
    /// </summary>
    private HtmlForm buildEditRuleForm()
    {
        HtmlForm form;
        // When a WebObjectActivator is registered, the form is resolved through that service
        // provider; otherwise it is constructed directly. The result is cast to HtmlForm, so an
        // activator returning another type throws InvalidCastException. One returning null leaves
        // form null, and the first property assignment then throws NullReferenceException.
        if (HttpRuntime.WebObjectActivator != null)
        {
            form = (HtmlForm)HttpRuntime.WebObjectActivator.GetService(typeof(HtmlForm));
        }
        else
        {
            form = new HtmlForm();
        }
        // editrulefrm is assigned before the ID and the other settings, so it holds this same
        // instance and sees every setting made afterwards.
        editrulefrm = form;
        // The ID editrulefrm, the post method and the multipart/form-data enctype make the browser
        // send this form's fields as multipart parts in a POST body.
        form.ID = "editrulefrm";
        form.Method = "post";
        form.Enctype = "multipart/form-data";
        // class and style are set through Attributes and rendered as given: the frmConfigPopup
        // class and a minimum width of 800 pixels.
        form.Attributes["class"] = "frmConfigPopup";
        form.Attributes["style"] = "min-width: 800px;";
        // The render delegate is attached last, and when the form renders, __Rendereditrulefrm is
        // called to write its inner content.
        form.SetRenderMethodDelegate(new RenderMethod(__Rendereditrulefrm));
        return form;
    }
}
