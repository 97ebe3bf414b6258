/*
 * Renders one asset's comment list into the asset master page's "assetdetail" placeholder.
 * FrameworkInitialize attaches a render delegate to that placeholder, so RenderDetail writes the
 * whole markup straight to the response. RenderDetail checks the ViewAssets permission and loads
 * the asset's comments newest first. It then writes an inline script that keeps a client-side
 * comment count in step with add, edit and delete actions, followed by a table with one row per
 * comment. The EditComments permission decides whether the add button and the per-row edit and
 * delete columns appear, and the header and every row must make the same choice so the columns
 * line up.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using LS;
using LS.Enums;

namespace ASP
{
    /// <summary>
    /// Implements IReadOnlySessionState, so the page can read session state but ASP.NET does not
    /// take the session write lock for its requests.
    /// </summary>
    public class assetcomments_aspx : System.Web.UI.Page, IReadOnlySessionState
    {
        public assetcomments_aspx()
        {
            AppRelativeVirtualPath = "~/AssetComments.aspx";
        }

        /// <summary>
        /// Returning false turns off automatic wiring of Page_Load-style handlers by name, so all
        /// output comes from the render delegate registered below.
        /// </summary>
        protected override bool SupportAutoEvents
        {
            get { return false; }
        }

        /// <summary>
        /// Sets the master page, encoding and page flags and registers the content template before
        /// the normal page lifecycle begins. ValidateInput comes last, so later reads of query
        /// string and form values go through ASP.NET request validation.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            MasterPageFile = "~/asset.master";
            ResponseEncoding = "utf-8";
            // View state and event validation are off because the page has no server postback
            // controls; add, edit and delete go through separate AssetActions.aspx requests.
            EnableViewState = false;
            EnableEventValidation = false;
            InitializeCulture();
            AddContentTemplate("assetdetail", new CompiledTemplateBuilder(BuildDetailContent));
            Request.ValidateInput();
        }

        /// <summary>
        /// The container gets no child controls, only a render delegate, so RenderDetail writes the
        /// markup when the placeholder renders.
        /// </summary>
        private void BuildDetailContent(Control container)
        {
            container.SetRenderMethodDelegate(RenderDetail);
        }

        private void RenderDetail(HtmlTextWriter writer, Control container)
        {
            writer.Write("\n");
            // The permission check runs before the query and before any content beyond a newline
            // is written.
            LS.User.Current().CheckRoleRedirect(Permission.ViewAssets);
            // int.Parse throws on a missing or non-numeric AssetID, so such a request fails here
            // before the query runs. The parsed value is used only in the add-comment link, while
            // the query receives the raw request value as a parameter.
            int assetId = int.Parse(Request["AssetID"]);
            // Orders comments by descending commentid so the newest comes first. This matches the
            // client script, which inserts each newly added row directly under the header row.
            DataTable comments = LS.DB.ExecuteDataset(
                "select * from tblAssetComments where assetid=@assetid order by commentid desc",
                true,
                new IDbDataParameter[] { LS.DB.NewDBParameter("@assetid", Request["AssetID"]) });

            // The server row count seeds commentCount. The delete and add handlers decrement and
            // increment it and rewrite the #commentsTitle text as "Comments(n)".
            writer.Write("\n <script type=\"text/javascript\">\n     var commentCount; \n     $(document).ready(function ()  {\n         commentCount = ");
            writer.Write(comments.Rows.Count);
            // The script treats the first table row as the header. A table holding only that row
            // is hidden, and new rows are inserted right after it. Edit results are written into
            // cells 2, 3 and 4 by position, which match the date, comment and added-by cells the
            // server writes below.
            writer.Write(";\n\n         $(document).on(\"click\", \"a.deleterow\", function (event) {\n             event.preventDefault();\n             var dit = this;\n             CustomConfirmdialog('Are you sure you want to delete this row?', function (data) {\n                 if (data) {\n                     //Delete POST\n                     $.post(dit.href, '', function () {\n                         //Delete row\n                         $(dit).closest(\"tr\").remove();\n                         if ($(\"#commentstable tr\").length == 1) {\n                             $(\"#commentstable\").hide();\n                         }\n                         commentCount--;\n                         $(\"#commentsTitle\").empty();\n                         $(\"#commentsTitle\").text(\"Comments(\"+commentCount+\")\");\n                     });\n                 }\n                 else return false;\n             });\n         });\n\n         $(document).on(\"click\", \"a.editrow\", function () {\n             var dit = this;\n             StandardDialog(this.href, this.title, function (data) {\n                 var json = $.parseJSON(data);\n                 if (!json.Error) {\n                     $(dit).closest(\"tr\").find(\"td:nth-child(3)\").html(json.ReturnValues.comment);\n                     $(dit).closest(\"tr\").find(\"td:nth-child(2)\").html(json.ReturnValues.date);\n                     $(dit).closest(\"tr\").find(\"td:nth-child(4)\").html(json.ReturnValues.addedby);\n                 } else {\n                     $(\".ui-dialog-buttonpane .verror\").remove();\n                     $(\".ui-dialog-buttonpane\").prepend(\"<div style='float: left;' class='verror' data-cy='errormessage'>  <span class='rred'>Error while saving:<br /> \" + json.Emsg + \"</span><br></div>\");\n                     return false;\n                 }\n             });\n             return false;\n         });\n\n\n         if ($(\"#commentstable tr\").length == 1) $(\"#commentstable\").hide();\n\n\n         $(\"#addComment\").on(\"click\", function (event) {\n             event.preventDefault();\n             StandardDialog(this.href, this.title, AddComment);\n         });\n     });\n\n     function AddComment(data) {\n\n         var json = $.parseJSON(data);\n         //ADD to GUI\n         //TODO:  if(prev.class != ne) this.class=ne\n         if (!json.Error) {\n             var newrow = \"<tr valign='top'>\";\n             newrow +=\n                 \"<td width='10' align='center' class='stippel'><img src='images/comment.png' width='16' height='16' /></td>\";\n             newrow += \"<td class='lef' style='white-space: nowrap'>\" + json.ReturnValues.date + \"</td>\";\n             newrow += \"<td class='lef' ><span>\" + json.ReturnValues.comment + \"</span></td>\";\n             newrow += \"<td class='lef' style='white-space: nowrap'>\" + json.ReturnValues.addedby + \"</td>\";\n             newrow +=\n                 \"<td class='lef' style='white-space: nowrap'><a class='editrow' href='AssetActions.aspx?action=editcomment&commentId=\" + json.ReturnValues.id + \"' title='Edit comment'><img src='images/edit.png' width='16' height='16' /></a></td>\";\n             newrow +=\n                 \"<td class='lef' style='white-space: nowrap'><a class='deleterow' href='AssetActions.aspx?action=delcomment&commentId=\" + json.ReturnValues.id + \"'><img src='images/comment_delete.png' width='16' height='16' title='Delete comment' /></a></td>\";\n             newrow += \"<td class='lef' width='100%'>&nbsp;</td>\";\n             newrow += \"</tr>\";\n\n             $(\"#commentstable tr:first\").after(newrow);\n             $(\"#commentstable\").show();\n             commentCount++;\n             $(\"#commentsTitle\").empty();\n             $(\"#commentsTitle\").text(\"Comments(\" + commentCount + \")\");\n         } else {\n             $(\".ui-dialog-buttonpane .verror\").remove();\n             $(\".ui-dialog-buttonpane\").prepend(\"<div style='float: left;' class='verror' data-cy='errormessage'>  <span class='rred'>Error while saving:<br /> \" + json.Emsg + \"</span><br></div>\");\n             return false;\n         }\n     }\n\n </script>\n <style type=\"text/css\">\n     #commentstable tr:first-child td {\n         border-top: solid 1px #f0f0f0;\n     }\n </style>\n");

            // Only users with EditComments get the add button. Its link carries the parsed asset
            // id, and the script opens that link in a dialog and passes the result to AddComment.
            if (LS.User.Current().IsInRole(Permission.EditComments))
            {
                writer.Write("\n    <div style=\"margin:6px;\">\n        <a class=\"btn\" id=\"addComment\" href=\"");
                writer.Write(LS.General.PathPrefix());
                writer.Write("AssetActions.aspx?action=addcomment&assetId=");
                writer.Write(HttpUtility.HtmlEncode(assetId.ToString()));
                writer.Write("\" title=\"Add comment\"><img src=\"");
                writer.Write(LS.General.PathPrefix());
                writer.Write("images/comment.png\" width=\"16\" height=\"16\" align=\"absbottom\" /> Add comment</a>\n    </div>\n");
            }

            writer.Write("\n<table id=\"commentstable\" border=\"0\" cellpadding=\"2\" cellspacing=\"0\" class=\"sortable\">\n  <tr>\n    <td class=\"tblcell sorttable_nosort\"></td>\n    <td valign=\"middle\" class=\"tblcell\">Last changed</td>\n    <td valign=\"middle\" class=\"tblcell\" width=\"75%\">Comment</td>\n    <td valign=\"middle\" class=\"tblcell\" style=\"white-space: nowrap\">Last changed by</td>\n");
            // Applies the same permission test as each row below, so the two blank header cells
            // appear exactly when the rows have their two edit and delete link cells.
            if (LS.User.Current().IsInRole(Permission.EditComments))
            {
                writer.Write("    \n    <td class=\"tblcell\" style=\"white-space: nowrap\">&nbsp;</td>\n    <td class=\"tblcell\" style=\"white-space: nowrap\">&nbsp;</td>\n  ");
            }
            writer.Write("  \n   <td align=\"right\" valign=\"middle\" class=\"tblcell\" width=\"100%\">&nbsp;</td>\n  </tr>\n  ");

            // rowNumber starts at 1, so the first, third and later odd rows have no class, while
            // the second, fourth and later even rows get class ne for alternating shading.
            int rowNumber = 1;
            foreach (DataRow row in comments.Rows)
            {
                writer.Write("\n  <tr valign=\"top\" ");
                if (rowNumber % 2 == 0)
                {
                    writer.Write("class=\"ne\"");
                }
                writer.Write(">\n    <td align=\"center\" class=\"stippel\"><img src=\"");
                writer.Write(LS.General.PathPrefix());
                writer.Write("images/comment.png\" width=\"16\" height=\"16\" /></td>\n    <td class=\"lef\" style=\"white-space: nowrap\">");
                // Added is cast directly to DateTime and formatted with the current user's
                // date-time format. A DBNull value would make the cast throw.
                writer.Write(((DateTime)row["Added"]).ToString(LS.User.Current().DateTimeFormat));
                writer.Write("</td>\n    <td class=\"lef\"><div>");
                writer.Write(LS.General.FixMessage(HttpUtility.HtmlEncode(row["Comment"].ToString())));
                writer.Write("</div></td>\n    <td class=\"lef\" style=\"white-space: nowrap\">");
                writer.Write(HttpUtility.HtmlEncode(row["AddedBy"]));
                writer.Write("</td>\n");
                if (LS.User.Current().IsInRole(Permission.EditComments))
                {
                    // The editrow and deleterow classes are what the script's delegated click
                    // handlers look for. The delete handler posts to this href and removes the
                    // row, and the edit handler opens it in a dialog.
                    writer.Write("    \n    <td class=\"lef\" style=\"white-space: nowrap\"><a href=\"");
                    writer.Write(LS.General.PathPrefix());
                    writer.Write("AssetActions.aspx?action=editcomment&commentId=");
                    writer.Write(HttpUtility.HtmlEncode(row["CommentID"]));
                    writer.Write("\" class=\"editrow\" title=\"Edit comment\"><img src=\"");
                    writer.Write(LS.General.PathPrefix());
                    writer.Write("images/edit.png\" width=\"16\" height=\"16\" /></a></td>\n    <td class=\"lef\" style=\"white-space: nowrap\"><a href=\"");
                    writer.Write(LS.General.PathPrefix());
                    writer.Write("AssetActions.aspx?action=delcomment&commentId=");
                    writer.Write(HttpUtility.HtmlEncode(row["CommentID"]));
                    writer.Write("\" class=\"deleterow\"><img src=\"");
                    writer.Write(LS.General.PathPrefix());
                    writer.Write("images/comment_delete.png\" width=\"16\" height=\"16\" title=\"Delete comment\" /></a></td>\n   ");
                }
                writer.Write(" <td class=\"lef\">&nbsp;</td>\n  </tr>\n  ");
                rowNumber++;
            }
            writer.Write("\n</table>\n");
        }
    }
}
