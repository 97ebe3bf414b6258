/*
 * Renders the HTML for several popup forms on the helpdesk actions page. The forms are an asset
 * picker for a new ticket, a user picker, a list of CC'd users to remove, and a subscriber form.
 * Each form has a builder method that creates an HtmlForm, stores it in the matching field, sets
 * its ID and attributes, and attaches a render method as a delegate. The render methods read
 * query-string values ("cid", "uc", "tid", "action"), run parameterised queries through
 * DB.ExecuteDataset, and write markup straight to the HtmlTextWriter. Some lists and hidden inputs
 * are written empty here, and only their element IDs are fixed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using LS;
using LS.CustomControls;
using LS.Enums;

public partial class helpdesk_HelpdeskActions : System.Web.UI.Page
{
	/// <summary>
	/// Writes the asset-selection panels for a new ticket. Two result sets come first: assets
	/// related to the user given by "cid", and assets that user has logged on to. Tabs and the two
	/// list panels are written only if one of these sets has rows. The "All assets" panel, with its
	/// filter and paging links, is always written, and it is visible only when both sets are empty.
	/// </summary>
	protected void __Renderaddassetnewticketfrm(HtmlTextWriter __w, Control parameterContainer)
	{
		__w.Write("\n");
		// Finds up to 200 distinct assets linked to user "cid" through asset-user relations,
		// together with the reverse relation name and icons. When the "selectunrelated" flag in
		// the first row of the cached "hdsetup" table is false, an extra join keeps only relation
		// types listed in htblshownclientrelations.
		var userRelatedAssets = DB.ExecuteDataset("SELECT DISTINCT TOP 200 tblAssets.AssetID, tblAssets.AssetName, tsysAssetTypes.AssetTypeIcon10 AS icon, tblAssets.Domain,\n                                                    tsysAssetRelationTypes.ReverseName, tsysAssetRelationTypes.RelationTypeIcon10 AS ricon FROM tblAssetUserRelations INNER JOIN\n                                                    tsysAssetRelationTypes ON tblAssetUserRelations.Type = tsysAssetRelationTypes.RelationTypeID INNER JOIN\n                                                    tblAssets ON tblAssetUserRelations.AssetID = tblAssets.AssetID INNER JOIN\n                                                    htblusers ON tblAssetUserRelations.Username = htblusers.username AND tblAssetUserRelations.Userdomain = htblusers.userdomain INNER JOIN\n                                                    tsysAssetTypes ON tblAssets.Assettype = tsysAssetTypes.AssetType" + (Convert.ToBoolean((Application["hdsetup"] as DataTable).Rows[0]["selectunrelated"]) ? "" : " INNER JOIN htblshownclientrelations ON tsysAssetRelationTypes.RelationTypeID = htblshownclientrelations.RelationTypeID") + " WHERE htblusers.userid = @userId ", DB.NewDBParameter("@userId", Request["cid"]));
		// Only agents get logged-on assets; everyone else gets an empty DataTable, so the later
		// row-count checks stay valid. The subquery collects distinct AssetIDs from logon records
		// that match the user's domain and username. When "uc" is non-empty, the asset whose
		// "Domain\AssetName" equals the URL-decoded "uc" is excluded. For example, "CORP%5CPC01"
		// decodes to "CORP\PC01".
		var loggedOnAssets = LS.User.Current().IsAgent() ? DB.ExecuteDataset("SELECT DISTINCT TOP 200 tblAssets.AssetID, tblAssets.Domain, tblAssets.AssetName, tsysAssetTypes.AssetTypeIcon10 AS icon FROM\n                                                                            (SELECT DISTINCT tblCPlogoninfo.AssetID FROM tblCPlogoninfo\n                                                                            INNER JOIN htblusers ON htblusers.userdomain = tblCPlogoninfo.Domain AND htblusers.username = tblCPlogoninfo.Username\n                                                                            WHERE htblusers.userid = @userId) aaa\n                                                                            INNER JOIN tblAssets ON tblAssets.AssetID = aaa.AssetID\n                                                                            LEFT OUTER JOIN tsysOS ON tblAssets.OScode = tsysOS.OScode  \n                                                                            INNER JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.AssetType " + (Request["uc"] == "" ? "" : "WHERE tblAssets.Domain + '\\' + tblAssets.AssetName <> @p2 ") + "GROUP BY tblAssets.AssetID, tblAssets.Domain, tblAssets.AssetName, tsysAssetTypes.AssetTypeIcon10\n                                                                            ORDER BY tblAssets.AssetName ASC", DB.NewDBParameter("@userId", Request["cid"]), DB.NewDBParameter("@p2", HttpUtility.UrlDecode(Request["uc"]))) : new DataTable();
		// The asset named by "uc" is looked up only when the logged-in user's own id equals "cid",
		// meaning the user is picking assets for themselves.
		if (Request["uc"] != "")
		{
			if (LS.User.Current().UserId.ToString() == Request["cid"])
			{
				var currentAsset = DB.ExecuteDataset("SELECT tblAssets.AssetID, tblAssets.Domain, tblAssets.AssetName, tsysAssetTypes.AssetTypeIcon10 AS icon FROM tblAssets \n                                                INNER JOIN tsysAssetTypes ON tsysAssetTypes.AssetType = tblAssets.AssetType\n                                                WHERE tblAssets.Domain + '\\' + tblAssets.AssetName = @p1", DB.NewDBParameter("@p1", HttpUtility.UrlDecode(Request["uc"])));
				if (currentAsset.Rows.Count > 0)
				{
					// For an agent, the current asset is put at the top of the logged-on list. For
					// any other user, the list becomes just the current asset.
					if (LS.User.Current().IsAgent())
					{
						var newrow = loggedOnAssets.NewRow();
						// The row is copied by position. This works because both queries return
						// AssetID, Domain, AssetName and icon in the same column order.
						newrow.ItemArray = currentAsset.Rows[0].ItemArray.Clone() as object[];
						loggedOnAssets.Rows.InsertAt(newrow, 0);
						// Grouping by AssetID and keeping each group's first row removes
						// duplicates. Because the current asset was inserted at index 0, its copy
						// is the one kept. The table always has at least one row at this point, so
						// CopyToDataTable has rows to copy.
						loggedOnAssets = loggedOnAssets.AsEnumerable().GroupBy(r => r.Field<int>("AssetID")).Select(g => g.First()).CopyToDataTable();
					}
					else
						loggedOnAssets = currentAsset;
				}
			}
		}
		// The tab bar and the two specific panels are rendered only when at least one of the two
		// asset sets has rows.
		if ((userRelatedAssets.Rows.Count > 0) || (loggedOnAssets.Rows.Count > 0))
		{
			__w.Write("\n    <div class=\"scanningblock\" style=\"width:100%; padding: 0px; margin-top: 6px;\">\n        <div id=\"SelectServerTab\" style=\"margin-left: -9px; margin-top: 0px;width:100%\">\n            <div class=\"menubar\" style=\"margin-left: 6px; position: relative; padding-top: 6px;\">\n                <div id=\"menuheader\">\n                    <div>\n                        ");
			// These three lists run in parallel: the same index gives a tab's label, icon and
			// element id. An entry must be added to all three in the same order.
			var names = new List<string>();
			var icons = new List<string>();
			var ids = new List<string>();
			if (userRelatedAssets.Rows.Count > 0)
			{
				names.Add(Tr.Do("User related assets"));
				icons.Add("assetuserrelation.png");
				ids.Add("userrelatedassets");
			}
			if (loggedOnAssets.Rows.Count > 0)
			{
				names.Add(Tr.Do("User logged on assets"));
				icons.Add("status_online.png");
				ids.Add("loggedonassets");
			}
			// "All assets" is always the last tab, so the tab control always has at least one
			// entry.
			names.Add(Tr.Do("All assets"));
			icons.Add("block.png");
			ids.Add("allassets");
			// The first tab is selected. That is "User related assets" when it exists, otherwise
			// "User logged on assets".
			__w.Write(new LsTabsControl {
				ID = "selectserverd", Selected = names.First(), CustomStyle = "float: left;", Names = names, Icons = icons, Ids = ids
			});
			__w.Write("\n                </div>\n            </div>\n        </div>\n    </div>\n    <br />\n    <div id=\"allloggedonassets\" style=\"width: 440px; float: left;");
			// The logged-on panel is hidden when it has no rows. It is also hidden when
			// user-related assets exist, because in that case the user-related tab is the one
			// selected first.
			if (loggedOnAssets.Rows.Count == 0 || userRelatedAssets.Rows.Count > 0)
				__w.Write("display: none;");
			__w.Write("\">\n        <div style=\"height: 45px; margin-top: 35px; margin-left: 3px;\">\n            <input id=\"loggedonassetfilter\" type=\"text\" style=\"width: 430px\" />\n        </div>\n        <dl id=\"selectloggedon\">\n            ");
			foreach (DataRow dr in loggedOnAssets.Rows)
			{
				__w.Write("\n                <dd ");
				// Users with the ManageTickets permission get a "popup" class and a "rel" holding
				// the AssetID on each entry. The "data-aid" attribute is written for every user.
				if (LS.User.Current().IsInRole(Permission.ManageTickets))
				{
					__w.Write("class=\"popup\" rel=\"");
					__w.Write(dr["AssetID"]);
					__w.Write("\"");
				}
				__w.Write(" data-aid=\"");
				__w.Write(dr["AssetID"]);
				__w.Write("\"><img src=\"");
				__w.Write(General.PathPrefix());
				__w.Write("images/");
				// The "icon" column comes from AssetTypeIcon10, which is an image file name under
				// the images folder.
				__w.Write(dr["icon"]);
				__w.Write("\" alt=\"\" class=\"picbox\" width=\"10\" height=\"10\"/>&nbsp;\n                    <span style=\"margin-top: 15px;\">");
				// Asset names and domains come from the database and are HTML-encoded before
				// output.
				__w.Write(HttpUtility.HtmlEncode(dr["AssetName"]));
				__w.Write("</span><span style=\"margin-top: 15px; color: grey;\">(");
				__w.Write(HttpUtility.HtmlEncode(dr["Domain"]));
				__w.Write(")</span>\n                </dd>\n            ");
			}
			__w.Write("\n        </dl>\n    </div>\n    <div id=\"alluserassets\" style=\"width: 440px; float: left;");
			// The user-related panel is hidden only when it is empty. When it has rows it is the
			// tab selected by default.
			if (userRelatedAssets.Rows.Count == 0)
				__w.Write("display: none;");
			__w.Write("\">\n        <div style=\"height: 45px; margin-top: 35px; margin-left: 3px;\">\n            <input id=\"userassetfilter\" type=\"text\" style=\"width: 430px\" />\n        </div>\n        <dl id=\"selectuserasset\">\n            ");
			foreach (DataRow dr in userRelatedAssets.Rows)
			{
				__w.Write("\n                <dd ");
				if (LS.User.Current().IsInRole(Permission.ManageTickets))
				{
					__w.Write("class=\"popup\" rel=\"");
					__w.Write(dr["AssetID"]);
					__w.Write("\"");
				}
				__w.Write(" data-aid=\"");
				__w.Write(dr["AssetID"]);
				__w.Write("\">\n                    \n                    <img src=\"");
				__w.Write(General.PathPrefix());
				__w.Write("images/");
				// "ricon" and "ReverseName" describe the relation type, so each entry shows how
				// the asset relates to the user before the asset's own icon and name.
				__w.Write(dr["ricon"]);
				__w.Write("\" alt=\"\" width=\"10\" height=\"10\"/>&nbsp;\n                    <span style=\"margin-top: 15px;\">");
				__w.Write(HttpUtility.HtmlEncode(dr["ReverseName"]));
				__w.Write("</span>\n                    <span style=\"margin-left: 5px;\">&nbsp;</span>\n                    <img src=\"");
				__w.Write(General.PathPrefix());
				__w.Write("images/");
				__w.Write(dr["icon"]);
				__w.Write("\" alt=\"\" class=\"picbox\" width=\"10\" height=\"10\"/>&nbsp;\n                    <span style=\"margin-top: 15px;\">");
				__w.Write(HttpUtility.HtmlEncode(dr["AssetName"]));
				__w.Write("</span><span style=\"margin-top: 15px; color: grey;\">(");
				__w.Write(HttpUtility.HtmlEncode(dr["Domain"]));
				__w.Write(")</span>\n                </dd>\n            ");
			}
			__w.Write("\n        </dl>\n    </div>\n");
		}
		__w.Write("\n<div id=\"allpossibleassets\" style=\"width: 440px; float: left;");
		// The panel for all assets is visible only when both other lists are empty. This matches
		// "All assets" being the only tab, or no tab bar being written at all.
		if ((userRelatedAssets.Rows.Count > 0) || (loggedOnAssets.Rows.Count > 0))
			__w.Write("display: none;");
		// The "selectagent" list is written empty, with paging links and a totals span. The hidden
		// "agentid" input that follows is also written without a value.
		__w.Write("\">\n    <div style=\"height: 45px; margin-top: 35px; margin-left: 3px;\">\n        <input id=\"assetfilter\" type=\"text\" style=\"width: 430px;\" /><br />\n        <div style=\"float: left; margin-top: 10px; width: 390px; padding-left: 5px; position: relative;\">\n            <a href=\"#\" id=\"prevpa\" style=\"float: left;\" class=\"prevbtn\"><img alt=\"\" width=\"12\" align=\"middle\" height=\"12\" src=\"");
		__w.Write(General.PathPrefix());
		__w.Write("css/images/back_enabled.png\" style=\"margin-left: -1px; margin-right: 5px;\"/>&nbsp;");
		__w.Write(Tr.Do("Previous"));
		__w.Write("</a>\n            <span id=\"assetfrmtotals\" style=\"position: absolute; left: 150px; top: 0px;\"></span>\n            <a href=\"#\" id=\"nextpa\" style=\"float: right;\" class=\"nextbtn\">");
		__w.Write(Tr.Do("Next"));
		__w.Write("&nbsp;<img alt=\"\" width=\"12\" align=\"middle\" height=\"12\" src=\"");
		__w.Write(General.PathPrefix());
		__w.Write("css/images/forward_enabled.png\" style=\"margin-left: -1px; margin-right: 5px;\"/></a>\n        </div>\n    </div>\n    <dl id=\"selectagent\">\n    </dl>\n</div>\n<input type=\"hidden\" id=\"agentid\" name=\"agentid\" />\n");
	}

	protected System.Web.UI.HtmlControls.HtmlForm selectclientfrm;
	/// <summary>
	/// Creates the user-selection form. It takes the HtmlForm from HttpRuntime.WebObjectActivator
	/// when one is registered, and otherwise creates one directly. It stores the form in
	/// selectclientfrm, sets its ID, class and width style, and binds __Renderselectclientfrm as
	/// its render delegate.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode()]
	protected System.Web.UI.HtmlControls.HtmlForm __BuildControlselectclientfrm()
	{
		var __ctrl = selectclientfrm;
		if (System.Web.HttpRuntime.WebObjectActivator != null) {
			__ctrl = (System.Web.UI.HtmlControls.HtmlForm)System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm));
		} else {
			__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
		}
		selectclientfrm = __ctrl;
		__ctrl.ID = "selectclientfrm";
		__ctrl.Attributes.Add("class", "frmConfigPopup");
		__ctrl.Attributes.Add("style", "width: 500px; overflow-x: hidden;");
		__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(__Renderselectclientfrm));
		return __ctrl;
	}
	/// <summary>
	/// Writes the user picker. The "action" query value controls which warning is shown, whether
	/// the "Add user" link appears, and whether suggested users are listed for CC.
	/// </summary>
	protected void __Renderselectclientfrm(HtmlTextWriter __w, Control parameterContainer)
	{
		__w.Write("\n    ");
		// "mergewithaduser" shows a warning that tickets, notes and history move to the chosen
		// Active Directory or workgroup user, and that the non-AD user is deleted.
		if (Request ["action"] == "mergewithaduser")
		{
			__w.Write("\n        <table style=\"background: #ffffd5; padding: 3px; color: #262626; line-height: 20px; border-radius: 3px; margin: 0px 0px 5px 5px;\">\n            <tr>\n                <td valign=\"top\"><img alt=\"\" src=\"");
			__w.Write(General.PathPrefix());
			__w.Write("images/p2.gif\" align=\"absbottom\" width=\"20\" height=\"20\"/></td>\n                <td valign=\"top\">\n                    <p style=\"margin: 0px 0px 0px 5px;\">This action will transfer all tickets, notes and history from the user to this Active Directory or workgroup user and delete the non-Active Directory user. This action is irreversible!<br />If the Active Directory user does not have an E-mail address the non-Active Directory user's E-mail address will be copied.</p>\n                </td>\n            </tr>\n        </table>\n    ");
		}
		// "transferfromuser" shows a shorter irreversible-transfer warning that says nothing about
		// deleting a user.
		if (Request ["action"] == "transferfromuser")
		{
			__w.Write("\n        <table style=\"background: #ffffd5; padding: 3px; color: #262626; line-height: 20px; border-radius: 3px; margin: 0px 0px 5px 5px;\">\n            <tr>\n                <td valign=\"top\"><img alt=\"\" src=\"");
			__w.Write(General.PathPrefix());
			__w.Write("images/p2.gif\" align=\"absbottom\" width=\"20\" height=\"20\"/></td>\n                <td valign=\"top\">\n                    <p style=\"margin: 0px 0px 0px 5px;\">This action will transfer all tickets, notes and history from the user to this user. This action is irreversible!.</p>\n                </td>\n            </tr>\n        </table>\n    ");
		}
		// The "selectthclient" list is written empty here, beneath a filter box and Previous and
		// Next links.
		__w.Write("\n<div>\n    <div id=\"Div2\" style=\"padding-top: 5px;height: 50px; width: 485px;\">\n        <input id=\"clientfilter\" type=\"text\" style=\"width: 485px;\" />\n            <a href=\"#\" id=\"prevpa\" class=\"prevbtn\" style=\"margin-top: 0px;\">\n                <img width=\"12\" height=\"12\" align=\"middle\" style=\"margin-left: -1px; margin-right: 5px;\" src=\"");
		__w.Write(General.PathPrefix());
		__w.Write("css\\images\\back_enabled.png\"/>&nbsp;");
		__w.Write(Tr.Do("Previous"));
		__w.Write("</a>\n            <a href=\"#\" id=\"nextpa\" class=\"nextbtn\" style=\"float: right; margin-top: 0px; margin-right: 15px;\">\n                ");
		__w.Write(Tr.Do("Next"));
		__w.Write("&nbsp;<img width=\"12\" height=\"12\" align=\"middle\" style=\"margin-right: -1px; margin-left: 5px;\" src=\"");
		__w.Write(General.PathPrefix());
		__w.Write("css\\images\\forward_enabled.png\"/></a>\n    </div>\n    <dl id=\"selectthclient\" style=\"height: 365px; margin: 0; overflow-x: hidden;overflow-y: auto; border-top: 1px solid #E7E7E7;\">\n    </dl>\n    ");
		// The "Add user" link appears only outside the merge and transfer actions, and only for
		// users with the ModifyUsers permission.
		if (Request ["action"] != "mergewithaduser" && Request ["action"] != "transferfromuser" && LS.User.Current().IsInRole(Permission.ModifyUsers))
		{
			__w.Write("\n    <div style=\"margin-top: 5px; width: 485px;\">\n        <a id=\"addclient\" href=\"");
			__w.Write(General.PathPrefix());
			__w.Write("configuration/helpdeskusers/HelpdeskUsersActions.aspx?action=addclient\" class=\"btn\" title=\"");
			__w.Write(Tr.Do("Add user"));
			__w.Write("\">\n            <img src=\"");
			__w.Write(General.PathPrefix());
			__w.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top: 2px\" />&nbsp;");
			__w.Write(Tr.Do("Add user"));
			__w.Write("</a> \n    </div>\n    ");
		}
		__w.Write("\n</div>\n");
		// For "addccclient", users who wrote notes on ticket "tid" but are not yet involved are
		// offered as suggestions.
		if (Request ["action"] == "addccclient")
		{
			// GROUP BY gives one row per userid, so the dictionary filled below never receives a
			// duplicate key.
			var noteUsers = DB.ExecuteDataset(@"SELECT userid, htblusers.name AS uname, htblusers.email uemail
                                                    FROM htblusers 
                                                    WHERE htblusers.userid IN (SELECT userid FROM htblnotes WHERE ticketid = @p1)
                                                    GROUP BY htblusers.userid, htblusers.name, htblusers.email", DB.NewDBParameter("@p1", Request ["tid"]));
			// Collects everyone to exclude from suggestions: users already related to the ticket,
			// the ticket's submitter (fromuserid), and every agent. The UNION result takes its
			// column name "userid" from the first SELECT, which is why that name is read below.
			var ticketUsers = DB.ExecuteDataset(@"SELECT userid FROM htblticketuserrelation WHERE ticketid = @p1 UNION SELECT fromuserid FROM htblticket WHERE ticketid = @p1 UNION SELECT userid FROM htblagents", DB.NewDBParameter("@p1", Request ["tid"]));
			var users = new Dictionary<int, DataRow>();
			foreach (DataRow dr in noteUsers.Rows)
			{
			// The userid is parsed from its string form to use as the dictionary key. This lets
			// each suggestion's name and email be looked up by id later.
			users.Add(Int32.Parse(dr["userid"].ToString()), dr);
			}
			var clientIds = noteUsers.AsEnumerable().Select(r => r.Field<int>("userid"));
			var userIds = ticketUsers.AsEnumerable().Select(r => r.Field<int>("userid"));
			// Except gives the note authors that are not in the exclusion set, without duplicates.
			// For example, note authors 5, 7 and 12, with 7 CC'd, 5 as submitter and 3 as an
			// agent, leave only 12. The query is deferred, so Count() and the foreach below each
			// evaluate it.
			var exceptedClientIds = clientIds.Except(userIds);
			if (exceptedClientIds.Count() > 0)
			{
				__w.Write("\n       <div style=\"float: left; border: solid 1px #ccc; box-shadow: 1px 1px 1px #ccc; margin: 10px 10px 5px 20px;\n                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                     padding: 5px; width: 425px;\">\n            <p style=\"margin-top: 0px;\">\n                <b>\n                    ");
				__w.Write(Tr.Do("Suggested"));
				__w.Write(":</b></p>\n            <ul style=\"list-style: none; width: 400px; padding-left: 10px;\" id=\"selectulclient\">\n                ");
				foreach (var clientId in exceptedClientIds)
				{
					__w.Write("\n                <li data-cid=\"");
					// The dictionary lookup always succeeds, because every id in exceptedClientIds
					// comes from noteUsers.
					__w.Write(users[clientId]["userid"]);
					// The "rel" value has the form "hdu||" followed by the userid.
					__w.Write("\" class=\"popup\" rel=\"hdu||");
					__w.Write(users[clientId]["userid"]);
					__w.Write("\" style=\"width: 400px;\">\n                    <span style=\"margin-top: 15px;\">\n                        ");
					__w.Write(HttpUtility.HtmlEncode(users[clientId]["uname"]));
					__w.Write("</span> \n                    <br />\n                    <span class=\"selectclientemail\">\n                        ");
					__w.Write(HttpUtility.HtmlEncode(users[clientId]["uemail"]));
					__w.Write("</span> </li>\n                ");
				}
				__w.Write("\n            </ul>\n        </div>\n    ");
			}
		}
		// "clientid" and "adclientid" are written empty. "ticketid" carries the HTML-encoded "tid"
		// value.
		__w.Write("\n<input type=\"hidden\" id=\"clientid\" name=\"clientid\" />\n<input type=\"hidden\" id=\"adclientid\" name=\"adclientid\" />\n<input type=\"hidden\" id=\"ticketid\" name=\"ticketid\" value=\"");
		__w.Write(HttpUtility.HtmlEncode(Request ["tid"]));
		__w.Write("\" />\n");
	}

	protected System.Web.UI.HtmlControls.HtmlForm removeccclientfrm;
	/// <summary>
	/// Builds the form for removing CC'd users in the same way as __BuildControlselectclientfrm.
	/// The only differences are the stored field, the ID, and the absence of a width style.
	/// Rendering is delegated to __Renderremoveccclientfrm.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode()]
	protected System.Web.UI.HtmlControls.HtmlForm __BuildControlremoveccclientfrm()
	{
		var __ctrl = removeccclientfrm;
		if (System.Web.HttpRuntime.WebObjectActivator != null) {
			__ctrl = (System.Web.UI.HtmlControls.HtmlForm)System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm));
		} else {
			__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
		}
		removeccclientfrm = __ctrl;
		__ctrl.ID = "removeccclientfrm";
		__ctrl.Attributes.Add("class", "frmConfigPopup");
		__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(__Renderremoveccclientfrm));
		return __ctrl;
	}
	/// <summary>
	/// Lists every user related to ticket "tid". Each entry is a "popup" item with "rel" set to
	/// "hdu||" plus the userid, and the same userid in "data-id".
	/// </summary>
	protected void __Renderremoveccclientfrm(HtmlTextWriter __w, Control parameterContainer)
	{
		__w.Write("\n");
		var ccClients = DB.ExecuteDataset("SELECT htblusers.userid, htblusers.email, htblusers.name, htblusers.userdomain FROM htblticketuserrelation INNER JOIN \n                                                htblusers ON htblticketuserrelation.userid = htblusers.userid WHERE htblticketuserrelation.ticketid = @p1", DB.NewDBParameter("@p1", Request ["tid"]));
		__w.Write("\n<ul>\n    ");
		foreach (DataRow dr in ccClients.Rows)
		{
			__w.Write("\n    <li class=\"popup\" rel=\"hdu||");
			__w.Write(HttpUtility.HtmlEncode(dr["userid"]));
			__w.Write("\" data-id=\"");
			__w.Write(HttpUtility.HtmlEncode(dr["userid"]));
			__w.Write("\"><span\n        style=\"margin-top: 15px;\">\n        ");
			__w.Write(HttpUtility.HtmlEncode(dr["name"]));
			__w.Write("&nbsp;");
			// The domain in brackets is written only when userdomain is non-empty, so local users
			// show just their name.
			__w.Write(dr["userdomain"].ToString() == "" ? "" : ("<span style=\"font-size: 11px;\">(" + HttpUtility.HtmlEncode(dr["userdomain"]) + ")</span>"));
			__w.Write("</span><br />\n        <span class=\"clientemail\">\n            ");
			__w.Write(HttpUtility.HtmlEncode(dr["email"]));
			__w.Write("</span> </li>\n    ");
		}
		// The hidden "clients" input is written without a value.
		__w.Write("\n</ul>\n<input type=\"hidden\" id=\"clients\" name=\"clients\" />\n");
	}

	protected System.Web.UI.HtmlControls.HtmlForm frmSelectSubscriber;
	/// <summary>
	/// Builds the subscriber-selection form in the same way as the other builders:
	/// activator-or-new, stored in frmSelectSubscriber, given the popup class, and rendered through
	/// __RenderfrmSelectSubscriber.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode()]
	protected System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmSelectSubscriber()
	{
		var __ctrl = frmSelectSubscriber;
		if (System.Web.HttpRuntime.WebObjectActivator != null) {
			__ctrl = (System.Web.UI.HtmlControls.HtmlForm)System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm));
		} else {
			__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
		}
		frmSelectSubscriber = __ctrl;
		__ctrl.ID = "frmSelectSubscriber";
		__ctrl.Attributes.Add("class", "frmConfigPopup");
		__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(__RenderfrmSelectSubscriber));
		return __ctrl;
	}
}
