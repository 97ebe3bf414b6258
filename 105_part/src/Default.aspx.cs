/*
 * Checks the user's knowledge-read permission first, then loads the cached category map, the help
 * desk setup table from application state and the article limit parsed from its first row.
 */
using LS;
using LS.Controllers.Helpdesk;
using LS.Models.Helpdesk;
using System;
using System.Collections.Generic;
using System.Data;

public partial class Knowledgebase_Knowledgebase_Default : NoViewStatePage {
	public Dictionary<int, KBCategory> kbcategories;
	public DataTable kbsetup;
	public int maxkbarticles;

	protected void Page_Load(object sender, EventArgs e) {
		User.Current().CheckRoleRedirect(LS.Enums.Permission.KnowledgeRead);

		kbcategories = KBCategoryController.GetClonedCachedKbCategories();
		kbsetup = (DataTable)Application["hdsetup"];
		// int.Parse throws if the setup table has no rows or the value is not an integer.
		maxkbarticles = int.Parse(((DataTable)Application["hdsetup"]).Rows[0]["maxkbarticles"].ToString());
	}
}
