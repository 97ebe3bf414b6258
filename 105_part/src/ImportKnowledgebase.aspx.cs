/*
 * The page's load handler is empty, so nothing runs on load.
 */
using LS;
using System;

public partial class Knowledgebase_ImportKnowledgebase : NoViewStatePage {
	protected void Page_Load(object sender, EventArgs e) {
	}
}
