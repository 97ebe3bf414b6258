/*
 * A page whose load handler is empty, so loading adds nothing to the base page.
 */
using System;

public partial class Knowledgebase_ImportKnowledgebase : LS.NoViewStatePage
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
