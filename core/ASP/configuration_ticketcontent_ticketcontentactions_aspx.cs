/*
 * Builds and renders the popup forms of the ticket content configuration actions.
 * FrameworkInitialize adds one container control to the page, and that container holds sixteen
 * forms at fixed positions. Because the container has a render delegate, its forms are written
 * only where __Render__control1 writes them. PopupForm makes forms 10 to 15, and their inner HTML
 * comes from render methods in this file. The five delete dialogs each query the rows of their
 * table other than the one in Request["id"] and pass them to RenderReplacementChoice, which writes
 * the hidden fields and the table of candidates.
 */
namespace ASP
{
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using LS;

    /// <summary>~/configuration/TicketContent/TicketContentActions.aspx: the members of the compiled page that the
    /// first commit's generated pieces (003_ASP/src) do not hold: the call of its control tree, the container whose
    /// render method (__Render__control1) writes the popup that ?action= names, the forms 10 to 15 of that container,
    /// and the renderer of the delete-ticket-type form.</summary>
    public partial class configuration_ticketcontent_ticketcontentactions_aspx : System.Web.SessionState.IRequiresSessionState
    {
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            // This runs once per page instance, so each request gets its own container and forms.
            __BuildControlTree(this);
        }

        public override int GetTypeHashCode()
        {
            return 5381;
        }

        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
        }

        private void __BuildControlTree(configuration_ticketcontent_ticketcontentactions_aspx __ctrl)
        {
            // The page has this single child; the forms are children of the container, not of the
            // page.
            __ctrl.Controls.Add(__BuildControl__control1());
        }

        /// <summary>The forms in the order that __Render__control1 renders them by index.</summary>
        private Control __BuildControl__control1()
        {
            Control __ctrl = new Control();
            __ctrl.Controls.Add(__BuildControlfrmchangetypes());      // 0 alterteamstypes
            __ctrl.Controls.Add(__BuildControladdtickettype());       // 1 addtickettype
            __ctrl.Controls.Add(__BuildControlForm1());               // 2 addticketstate
            __ctrl.Controls.Add(__BuildControlForm2());               // 3 addpriority
            __ctrl.Controls.Add(__BuildControlForm3());               // 4 addcustomfield
            __ctrl.Controls.Add(__BuildControltypefieldform());       // 5 altertypecustomfields
            __ctrl.Controls.Add(__BuildControlfrmchangetemplatetext()); // 6 changetemplatetext
            __ctrl.Controls.Add(__BuildControladdtemplatefrm());      // 7 addtemplate
            __ctrl.Controls.Add(__BuildControladdvaluefrm());         // 8 addvalues
            __ctrl.Controls.Add(__BuildControldeltickettypefrm());    // 9 deltickettype
            // The index beside each Add is the form's position in the container; inserting a form
            // shifts the index of every form after it.
            __ctrl.Controls.Add(PopupForm("addtemplatecategoryfrm", __Renderaddtemplatecategoryfrm)); // 10
            __ctrl.Controls.Add(PopupForm("addsourcefrm", __Renderaddsourcefrm));                     // 11
            __ctrl.Controls.Add(PopupForm("delsourcefrm", __Renderdelsourcefrm));                     // 12
            __ctrl.Controls.Add(PopupForm("delticketstatefrm", __Renderdelticketstatefrm));           // 13
            __ctrl.Controls.Add(PopupForm("delpriorityfrm", __Renderdelpriorityfrm));                 // 14
            __ctrl.Controls.Add(PopupForm("delteamfrm", __Renderdelteamfrm));                         // 15
            // Once a render delegate is set, the container's children are not rendered on their
            // own: only what __Render__control1 writes appears.
            __ctrl.SetRenderMethodDelegate(new RenderMethod(__Render__control1));
            return __ctrl;
        }

        private static HtmlForm PopupForm(string id, RenderMethod render)
        {
            HtmlForm form = NewHtmlForm();
            form.ID = id;
            form.Method = "post";
            form.Enctype = "multipart/form-data";
            form.Attributes.Add("class", "frmConfigPopup");
            // The form still writes its own tag; the delegate replaces the rendering of its
            // children and supplies the fields inside.
            form.SetRenderMethodDelegate(render);
            return form;
        }

        private void __Renderaddtemplatecategoryfrm(HtmlTextWriter __w, Control parameterContainer)
        {
            // The class required marks the field for the jQuery Validation plugin that main.master
            // loads.
            __w.Write(@"
    <table cellpadding=""2"" style=""font-family:Arial, Helvetica, sans-serif;font-size:12px"">
        <tr>
            <td>Name:</td>
            <td><input type=""text"" id=""name"" name=""name"" class=""required"" style=""width: 250px;""/></td>
        </tr>
    </table>
");
        }

        private void __Renderaddsourcefrm(HtmlTextWriter __w, Control parameterContainer)
        {
            __w.Write(@"
    <table cellpadding=""2"" style=""font-family:Arial, Helvetica, sans-serif;font-size:12px"">
        <tr>
            <td>Name:</td>
            <td><input type=""text"" id=""name"" name=""name"" class=""required"" style=""width: 250px;""/></td>
        </tr>
        <tr>
            <td>Icon:</td>
            <td><select name=""icon"" title=""icon"" id=""icon"">");
            // Each icon name goes into the option's value, its text and its background image. For
            // example, icon phone.png gives the value phone.png and the image
            // helpdesk/icons/phone.png under PathPrefix, all encoded.
            foreach (string i in icons)
            {
                __w.Write("<option style=\"background-image: url(" + LS.General.PathPrefix() + "helpdesk/icons/" + HttpUtility.HtmlAttributeEncode(i) + ");\" value=\"" + HttpUtility.HtmlAttributeEncode(i) + "\">" + HttpUtility.HtmlEncode(i) + "</option>");
            }
            __w.Write(@"</select></td>
        </tr>
    </table>
");
        }

        /// <summary>A delete dialog: the item's name, and the other items as rows to pick the replacement from.</summary>
        private void RenderReplacementChoice(HtmlTextWriter __w, string what, string tableId, string rowIdAttribute, string hiddenId, DataTable others, string idColumn, string nameColumn, string colorColumn, string iconColumn)
        {
            // Echoes the id of the item being deleted so the post carries it; if the request has
            // no id, the value is empty.
            __w.Write("\n    <input type=\"hidden\" id=\"id\" name=\"id\" value=\"" + HttpUtility.HtmlAttributeEncode(Request["id"]) + "\"/>");
            // Starts empty; its name comes from hiddenId, which is newid for most dialogs and repl
            // for sources.
            __w.Write("\n    <input type=\"hidden\" id=\"" + hiddenId + "\" name=\"" + hiddenId + "\" value=\"\"/>");
            __w.Write("\n    <p>Select the " + what + " that replaces the deleted one:</p>\n    <table id=\"" + tableId + "\" style=\"width: 100%;\">");
            foreach (DataRow dr in others.Rows)
            {
                // A null colorColumn means the table has no color: color stays empty, and no
                // data-color or style is written.
                string color = colorColumn == null ? "" : dr[colorColumn].ToString();
                __w.Write("\n        <tr " + rowIdAttribute + "=\"" + HttpUtility.HtmlAttributeEncode(dr[idColumn].ToString()) + "\"");
                if (colorColumn != null) __w.Write(" data-color=\"" + HttpUtility.HtmlAttributeEncode(color) + "\" style=\"color: " + HttpUtility.HtmlAttributeEncode(color) + ";\"");
                __w.Write("><td>");
                // An icon is drawn only when iconColumn is given and the value is non-empty; a
                // database null prints as an empty string, so it is skipped too.
                if (iconColumn != null && dr[iconColumn].ToString() != "") __w.Write("<img src=\"" + LS.General.PathPrefix() + "helpdesk/icons/" + HttpUtility.HtmlAttributeEncode(dr[iconColumn].ToString()) + "\" width=\"16\" height=\"16\"/>");
                __w.Write("</td><td>" + HttpUtility.HtmlEncode(dr[nameColumn].ToString()) + "</td></tr>");
            }
            __w.Write("\n    </table>\n");
        }

        private void __Renderdeltickettypefrm(HtmlTextWriter __w, Control parameterContainer)
        {
            // Excluding the item's own id keeps it out of the candidates: deleting type 4 among
            // types 1, 4 and 6 lists types 1 and 6, sorted by typename.
            DataTable others = DB.ExecuteDataset("SELECT tickettypeid, typename, icon FROM htbltickettypes WHERE tickettypeid <> @p1 ORDER BY typename", DB.NewDBParameter("@p1", Request["id"]));
            RenderReplacementChoice(__w, "ticket type", "replacementTypesTbl", "data-id", "newid", others, "tickettypeid", "typename", null, "icon");
        }

        private void __Renderdelsourcefrm(HtmlTextWriter __w, Control parameterContainer)
        {
            DataTable others = DB.ExecuteDataset("SELECT sourceid, name, icon FROM htblsources WHERE sourceid <> @p1 ORDER BY name", DB.NewDBParameter("@p1", Request["id"]));
            // Sources differ from the other dialogs: their rows carry data-sid, and the hidden
            // field is named repl.
            RenderReplacementChoice(__w, "source", "replacementSourceTbl", "data-sid", "repl", others, "sourceid", "name", null, "icon");
        }

        private void __Renderdelticketstatefrm(HtmlTextWriter __w, Control parameterContainer)
        {
            DataTable others = DB.ExecuteDataset("SELECT ticketstateid, statename, color FROM htblticketstates WHERE ticketstateid <> @p1 ORDER BY statename", DB.NewDBParameter("@p1", Request["id"]));
            // States, priorities and teams show a color instead of an icon.
            RenderReplacementChoice(__w, "state", "replacementStatesTbl", "data-id", "newid", others, "ticketstateid", "statename", "color", null);
        }

        private void __Renderdelpriorityfrm(HtmlTextWriter __w, Control parameterContainer)
        {
            // Priorities are listed by priorityid, not by name.
            DataTable others = DB.ExecuteDataset("SELECT priorityid, name, color FROM htblpriorities WHERE priorityid <> @p1 ORDER BY priorityid", DB.NewDBParameter("@p1", Request["id"]));
            RenderReplacementChoice(__w, "priority", "replacementPrioritiesTbl", "data-id", "newid", others, "priorityid", "name", "color", null);
        }

        private void __Renderdelteamfrm(HtmlTextWriter __w, Control parameterContainer)
        {
            DataTable others = DB.ExecuteDataset("SELECT teamid, teamname, color FROM htblteams WHERE teamid <> @p1 ORDER BY teamname", DB.NewDBParameter("@p1", Request["id"]));
            RenderReplacementChoice(__w, "team", "replacementTeamsTbl", "data-id", "newid", others, "teamid", "teamname", "color", null);
        }
    }
}
