using System;
using System.Web.UI.HtmlControls;
using LS;

/// <summary>Code-behind of ~/helpdesk/HelpdeskActions.aspx (part 044): the forms that the compiled page's builders
/// set, the text that the note and description editors show (strdata), and the saves that the dialogs post back.
/// The Render override (044_ASP/src/helpdesk_HelpdeskActions.aspx.cs) writes the dialog that ?action= names.</summary>
public partial class helpdesk_HelpdeskActions
{
    protected HtmlForm frmAssignTicket;
    protected HtmlForm frmchangetypes;
    protected HtmlForm frmchangepriorities;
    protected HtmlForm frmrenamefilter;
    protected HtmlForm addassetfrm;
    protected HtmlForm edittickfrm;
    protected HtmlForm selectknowledgefrm;
    protected HtmlForm editnotefrm;
    protected HtmlForm frmedittickclient;
    protected HtmlForm editnotehistoryfrm;
    protected HtmlForm changeslafrm;
    protected HtmlForm customslafrm;
    protected HtmlForm customfieldselect;
    protected HtmlForm duplicateticketfrm;
    protected HtmlForm addfromoutsidefrm;
    protected HtmlForm addassetnewticketfrm;
    protected HtmlForm submitemailfrm;
    protected HtmlForm selecttemplatefrm;
    protected HtmlForm changefooterfrm;
    protected HtmlForm frmAddSubscription;
    protected HtmlForm frmAddCustomFollowup;
    protected HtmlForm addtemplatefrm;
    protected HtmlForm addclientfrm;
    protected HtmlForm frmChangeteams;
    protected HtmlForm frmEditDescription;
    protected HtmlForm editsubjecthistoryfrm;
    protected HtmlForm settimeworkedfrm;
    protected HtmlForm selectcustomfieldsfrm;
    protected HtmlForm frmchangetemplatetext;

    /// <summary>The text that the editor opens with: the note (?action=editnote&amp;id=noteid) or the ticket's
    /// description, its note of type 3 (?action=editdescription&amp;id=ticketid).</summary>
    protected string strdata = "";

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        if (HandleAction())
        {
            Response.End();
            return;
        }
        if (Request["action"] == "editnote")
            strdata = Convert.ToString(DB.ExecuteScalar("SELECT note FROM htblnotes WHERE noteid = @id", DB.NewDBParameter("@id", Request["id"])));
        else if (Request["action"] == "editdescription")
            strdata = Convert.ToString(DB.ExecuteScalar("SELECT note FROM htblnotes WHERE ticketid = @id AND notetype = 3", DB.NewDBParameter("@id", Request["id"])));
    }
}
