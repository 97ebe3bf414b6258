<%@ Page Language="C#" AutoEventWireup="true" CodeFile="HelpdeskUsersActions.aspx.cs" Inherits="configuration_HelpdeskUsers_HelpdeskUsersActions" %>

<form id="frmaddteam" runat="server" method="post" enctype="multipart/form-data" class="frmConfigPopup"> 
    <table cellpadding="2" style="font-family:Arial, Helvetica, sans-serif;font-size:12px">
        <tr>
            <td>Name:</td>
            <td><input type="text" id="teamname" name="teamname" class="required"/></td>
        </tr>
        <tr>
            <td>Color:</td>
            <td><input type="text" id="colorSelect1" class="colorSelect" style="background-color: #000000; color: #000000; width: 23px; cursor: pointer;"/></td>
        </tr>
    </table>
    <input type="hidden" id="typeids" name="typeids"/>
    <input type="hidden" id="color" name="color" value="#000000"/>
</form>

<form id="addclientfrm" runat="server" method="post" enctype="multipart/form-data" class="frmConfigPopup"> 
    <table cellpadding="2" style="font-family:Arial, Helvetica, sans-serif;font-size:12px">
        <tr>
            <td>Name:</td>
            <td><input type="text" id="name" name="name" class="required" style="width: 275px;"/></td>
        </tr>
        <tr>
            <td>E-mail:</td>
            <td><input type="text" id="email" name="email" class="required email" style="width: 275px;"/></td>
        </tr>
        <tr>
            <td>Picture:</td>
            <td>
                <img id="picture" width="100" height="100" class="avatar" alt="" src="<%= LS.General.PathPrefix() %>Thumbnail.aspx?user=&domain=&name=&size=100"/>
                <input type="text" id="pictureHidden" name="picture" style="display: none;"/>
            </td>
        </tr>
        <tr>
            <td></td>
            <td><a class="btn" id="newuserpic" href="<%= LS.General.PathPrefix() %>configuration/HelpdeskUsers/HelpdeskUsersActions.aspx?action=uploadhduserimage"><img width="16" height="16" src="<%= LS.General.PathPrefix() %>images/108.png" border="0" style="margin-left: -3px;" align="absbottom"/>&nbsp;New picture</a></td>
        </tr>
        <tr>
            <td valign="top">Description:</td>
            <td><textarea id="description" name="description" rows="3" cols="40" style="width: 275px;"></textarea></td>
        </tr>
        <tr>
            <td valign="top">Address:</td>
            <td><textarea id="address" name="address" rows="3" cols="40" style="width: 275px;"></textarea></td>
        </tr>
        <tr>
            <td>Telephone:</td>
            <td><input type="text" id="telephone" name="telephone" style="width: 275px;"/></td>
        </tr>
        <tr>
            <td>Mobile:</td>
            <td><input type="text" id="mobile" name="mobile" style="width: 275px;"/></td>
        </tr>
        <tr>
            <td>Fax:</td>
            <td><input type="text" id="fax" name="fax" style="width: 275px;"/></td>
        </tr>
        <tr>
            <td>Company:</td>
            <td><input type="text" id="company" name="company" style="width: 275px;"/></td>
        </tr>
        <tr>
            <td valign="top">Department:</td>
            <td><textarea id="department" name="department" rows="2" cols="40" style="width: 275px;"></textarea></td>
        </tr>
        <tr>
            <td valign="top">Info:</td>
            <td><textarea id="info" name="info" rows="4" cols="40" style="width: 275px;"></textarea></td>
        </tr>
    </table>
</form>

<form id="selectuserfrm" runat="server" method="post" enctype="multipart/form-data" class="frmConfigPopup" style="position: relative;">
        <div style="width: 360px; float: left;">
            <div style="width: 210px; float: left;">
                All Users 
                <span id="totalusers">(1-<% if (data.Rows.Count < 250) { %><%: data.Rows.Count %><% } else { %>250<% } %>/<%: data.Rows.Count %>)</span>
            </div>
            <div style="float: left;">
                <label>Display:</label>
                <select class="required" name="displayUsersSelect" id="displayUsersSelect" style="float: left; margin-right: 0px; margin-left: 5px; width: 65px; position: relative; margin-top: -6px;">
                    <option value="250">250</option>
                    <option value="500">500</option>
                    <option value="1000">1000</option>
                    <option value="2500">2500</option>
                    <option value="5000">5000</option>
                </select>
            </div>
            <div id="userPages" style="float: left; height: 20px; margin-bottom: 15px; width: 100%;">
                <% double pages = System.Math.Ceiling(data.Rows.Count / 250d); %>
                previous - <b>1/<%= pages %></b> - <%= pages > 1d ? "<a class='changeuserpage' href='2'>next page</a>" : "next page" %>
            </div>
            <div style="margin-left: 35px;">
                <label for="domselect">User domain: </label>
                <select id="domselect" style="margin-left: 5px; width: 220px;">
                    <% foreach (System.Data.DataRow dom in userdoms.Rows) { %>
                            <option value="<%: dom["Userdomain"] %>"><%: dom["Userdomain"] %></option>
                    <% } %>
                </select>
            </div>

            <input id="usertxt" type="text" style="float: left; margin-right: 20px; max-height: 160px; margin-left: 35px; width: 300px;"/>
            <select class="required style" multiple="multiple" name="userSelect" id="userSelect" size="15" style="float: left; margin-right: 20px; max-height: 250px; margin-left: 35px; width: 300px; position: relative;">
                <% int count = 0;
                   foreach (System.Data.DataRow user in data.Rows)
                   {
                       if (count == 250) break; %>
                        <option value="<%: user["Username"].ToString() %>|||<%: user["Userdomain"].ToString() %>" title="<%: user["Displayname"].ToString() %> (<%: user["Userdomain"].ToString() %>\<%: user["Username"].ToString() %>)"><%: user["Displayname"].ToString() %> (<%: user["Userdomain"].ToString() %>\<%: user["Username"].ToString() %>)</option>
                    <% count++;
                   } %>
            </select>
        </div>
    </form>

<form id="frmchangeteams" runat="server" method="post" name="frmchangeteams" class="frmConfigPopup" enctype="multipart/form-data">
        <% if (Request["type"] != null && Request["type"].ToString() == "promote" && Request["uid"] != null)
           {
               int licensedAgents = license.LicensedAgents;
               int agentCount = 0;
               int.TryParse(LS.DB.ExecuteScalar("SELECT COUNT(agentid) FROM htblagents INNER JOIN htblusers ON htblagents.userid = htblusers.userid WHERE htblusers.userid > 0 AND (active = 1)").ToString(), out agentCount);
               if (!license.AgentTrial && agentCount >= licensedAgents)
               { %>
                <table style="background: #ffffd5; padding: 3px; color: #262626; line-height: 20px; border-radius: 3px; margin: 0px 0px 5px 5px;">
                    <tr>
                        <td valign="top"><img alt="" src="<%= LS.General.PathPrefix() %>images/p2.gif" align="absbottom" width="20" height="20"/></td>
                        <td valign="top">
                            <p style="margin: 0px 0px 0px 5px;">There are no more agent licenses left.<br />Any agents you add now will be inactive.</p>
                        </td>
                    </tr>
                </table>
            <% }
           } %>
        <table cellpadding="2" style="font-family:Arial, Helvetica, sans-serif;font-size:12px">
            <tr>
                <td style="vertical-align: text-top;">Teams:</td>
                <td style="max-width: 350px;">
                    <% int agentid = Request["id"] == null ? 0 : int.Parse(LS.DB.ExecuteScalar("SELECT agentid FROM htblagents WHERE userid = @p1", LS.DB.NewDBParameter("@p1", Request["id"])).ToString());
                       System.Data.DataTable teams = LS.DB.ExecuteDataset(@"SELECT htblteams.teamid, htblteams.teamname, htblteams.color, AT.agentid, MAX(AT.webroleid) AS webroleid
                                                            FROM htblteams LEFT OUTER JOIN (SELECT htblagentteam.agentid, htblagentteam.teamid, htblagentteam.webroleid
                                                            FROM htblagentteam INNER JOIN htblagents ON htblagentteam.agentid = htblagents.agentid
                                                            WHERE (htblagentteam.agentid = @p1)) AS AT ON htblteams.teamid = AT.teamid
                                                            GROUP BY htblteams.teamid, htblteams.teamname, htblteams.color, AT.agentid", LS.DB.NewDBParameter("@p1", agentid)); %>
                    <table style="float: left; min-width: 350px" id="agentteamstbl">
                        <% bool notAllSelected = false;
                           foreach (System.Data.DataRow team in teams.Rows)
                           {
                               if (team["webroleid"].ToString() != "2" || team["agentid"].ToString() == "") notAllSelected = true; %>
                            <tr>
                                <td>
                                    <label><input type="checkbox" value="<%: team["teamid"] %>" class="team" style="margin-top: 1px;" <% if (team["agentid"].ToString() != "") { %>checked="checked"<% } %> /><span style="float: left; font-size: 6px; width: 12px; height: 12px; border-radius: 1px; background-color: <%: team["color"] %>; color:  <%: team["color"] %>; margin-top: 1px;">..</span>&nbsp;<%: team["teamname"] %></label>
                                </td>
                                <td></td>
                                <td>
                                    <label class="leaderlbl" style="margin-left: 7px; <% if (team["agentid"].ToString() == "") { %>color: #aaa;<% } %>"><input type="checkbox" class="leader" value="<%: team["teamid"] %>" <% if (team["webroleid"].ToString() == "2") { %>checked="checked"<% } %><%: team["agentid"].ToString() != "" ? "" : "disabled=\"disabled\"" %> style="margin-top: 1px;"/>Is a teamleader</label>
                                </td>
                                <td></td>
                            </tr>
                       <% } %>
                        <tr>
                            <td colspan="2" style="min-width: 175px">
                                <div><a style="float: left; color: #0084B4;" class="btn" href="#" id="selectallteams" data-all="<%= !notAllSelected ? "1" : "0" %>"><%= !notAllSelected ? "<img src='" + LS.General.PathPrefix() + "images/red_cross.png' width='16' height='16'/>&nbsp; Deselect all teams" : "<img src='" + LS.General.PathPrefix() + "images/tick.png' />&nbsp; Select all teams" %></a></div>
                            </td>
                            <td colspan="2" style="min-width: 175px;">
                                <div><a style="margin-left: 7px;" class="btn" href="#" id="selectallleader" data-all="<%= !notAllSelected ? "1" : "0" %>"><%= !notAllSelected ? "<img src='" + LS.General.PathPrefix() + "images/red_cross.png' width='16' height='16'/>&nbsp; Deselect all leaders" : "<img src='" + LS.General.PathPrefix() + "images/tick.png' />&nbsp; Select all leaders" %></a></div>
                            </td>
                        </tr>
                    </table>
                </td>
            </tr>
            <tr>
                <td>&nbsp;</td>
                <td>&nbsp;</td>
            </tr>
            <% if (Request["type"] != null && Request["type"].ToString() == "promote" && Request["uid"] != null)
               {
                   System.Data.DataTable user = LS.DB.ExecuteDataset("SELECT Roleid, email, username, userdomain FROM htblusers WHERE userid = @p1", LS.DB.NewDBParameter("@p1", Request["uid"]));
                   System.Collections.Generic.Dictionary<int, LS.Models.WebRole> roles = LS.Controllers.WebroleController.GetCachedWebRoles(); %>
                    <tr>
                    <td style="vertical-align: text-top;">Role:</td>
                    <td>
                        <select id="agentrole" name="agentrole" style="width: 250px;">
                            <option value="0">None selected...</option>
                            <% foreach (System.Collections.Generic.KeyValuePair<int, LS.Models.WebRole> role in roles) { %>
                                <option value="<%= role.Value.RoleID %>" <% if (user.Rows[0]["RoleID"].ToString() == role.Value.RoleID.ToString()) { %>selected="selected"<% } %>><%: role.Value.Name %></option>   
                            <% } %>
                        </select>
                    </td>
                </tr>
                <% if (user.Rows[0]["email"].ToString() == "") { %>
                    <tr>
                        <td style="vertical-align: text-top;">E-mail:</td>
                        <td>
                            <% System.Data.DataTable adUser = LS.DB.ExecuteDataset("SELECT Email FROM tblAdusers WHERE Username = @p1 AND Userdomain = @p2", LS.DB.NewDBParameter("@p1", user.Rows[0]["username"]), LS.DB.NewDBParameter("@p2", user.Rows[0]["userdomain"])); %>
                            <input id="email" name="email" class="required stylish email" value="<%= adUser.Rows.Count > 0 ? adUser.Rows[0]["Email"].ToString() : "" %>" style="width: 250px;"/>
                        </td>
                    </tr>
                <% }
               } %>
        </table>
        <input type="hidden" id="teams" name="teams"/>
        <input type="hidden" id="leaders" name="leaders"/>
    </form>

<form id="frmaddpermission" runat="server" method="post" name="frmaddpermission" class="frmConfigPopup" enctype="multipart/form-data" style="width: 730px;">
</form>
