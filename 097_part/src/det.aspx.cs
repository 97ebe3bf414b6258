/*
 * Writes an HTML fragment of detail rows for one asset. After the ViewAssets check it runs the
 * query named 'Web50hw' plus the subdet value, passing assetid, and renders the resulting
 * DataTable. With long=1 every row becomes a vertical list of caption and value lines; otherwise
 * it builds a grid with a header of captions, an icon column and one line per data row. In both
 * layouts even lines get class 'ne'. Date-like columns are headed 'Date' and formatted with the
 * current user's date format.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using LS;

public partial class det : System.Web.UI.Page
{
    /// <summary>
    /// Page Load event.
    /// </summary>
    /// <param name="sender">The page.</param>
    /// <param name="e">The event args.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.ViewAssets);

        // subdet becomes part of the query name, so a value holding anything but letters, digits
        // or underscores ends the request with an empty body; a missing subdet passes and leaves
        // the name 'Web50hw' alone.
        if (Request["subdet"] != null && !Request["subdet"].All(c => char.IsLetterOrDigit(c) || c == '_'))
        {
            return;
        }

        DataTable dt = DB.ExecuteObject("Web50hw" + Request["subdet"], true, new[] { DB.NewDBParameter("@assetid", Request["assetid"]) });
        
        Response.Write("\n<table width=\"100%\" border=\"0\" cellspacing=\"1\" cellpadding=\"0\">\n");

        int lijn;
        int y = 0;
        if (Request["long"] == "1")
        {
            Response.Write("\n  <tr>\n    <td>\n\t<table border=\"0\" cellpadding=\"1\" cellspacing=\"1\">\n\t  ");
            foreach (DataRow dr in dt.Rows)
            {
                y++;
                lijn = 1;
                foreach (DataColumn kol in dt.Columns)
                {
                    if (kol.Caption.ToLowerInvariant() != "notscanned")
                    {
                        Response.Write("\n              <tr ");
                        if (lijn % 2 == 0)
                        {
                            Response.Write("class=\"ne\"");
                        }

                        Response.Write(">\n                <td align=\"right\" class=\"lijntje\"><b>");
                        Response.Write(HttpUtility.HtmlEncode(kol.Caption));
                        Response.Write(":</b>&nbsp;</td>\n                <td class=\"lijntje\">");
                        // Values are looked up by Caption, which equals the column name unless a
                        // caption was set on the column.
                        Response.Write(HttpUtility.HtmlEncode(dr[kol.Caption]));
                        Response.Write("&nbsp;</td>\n              </tr>\n              ");

                        lijn++;
                    }
                }
            }

            Response.Write("\n    </table></td>\n  </tr>");
        }
        else
        {
            Response.Write("\n  <tr>\n    <td>");
            lijn = 1;

            Response.Write("\n    <table border=\"0\" cellpadding=\"1\" cellspacing=\"0\">\n      <tr><td width=\"16\" class=\"sorttable_nosort\">&nbsp;</td>\n      ");

            DataColumn tmpKol = null;

            foreach (DataColumn kol in dt.Columns)
            {
                tmpKol = kol;
                Response.Write("\n        <td valign=\"middle\" class=\"tblcell\">");
                switch (kol.Caption.ToLowerInvariant())
                {
                    case "lastseen":
                    case "last scanned":
                    case "last changed":
                    case "lastchanged":
                    case "last seen":
                    case "lastscanned":
                        // The same six caption spellings are matched again in the data loop, which
                        // keeps the 'Date' header above the formatted dates.
                        Response.Write("Date");
                        break;
                    default:
                        Response.Write(HttpUtility.HtmlEncode(kol.Caption));
                        break;
                }
                Response.Write("</td>\n\t\t");
            }
            Response.Write("\n        </tr>\t\t\n     ");
            foreach (DataRow dr in dt.Rows)
            {
                // tmpKol is the last column from the header loop, so this test gives the same
                // result for every row: when that last column is captioned notscanned, no data
                // rows are written.
                if (tmpKol.Caption.ToLowerInvariant() != "notscanned")
                {

                      Response.Write("\t\n              <tr ");
                      if (lijn % 2 == 0)
                      {
                          Response.Write("class=\"ne\"");
                      }

                      Response.Write(">\n\t\t      <td width=\"16\" class=\"lijntje\">\n              ");

                      try {
                          // Disabled is read only for the users detail, where a 'True' value gets
                          // the disabled-user icon; any exception in this block, such as a null
                          // subdet or a missing Disabled column, falls back to the icon named
                          // after subdet, e.g. images/users.gif.
                          if (Request["subdet"].ToLowerInvariant() == "users" && dr["Disabled"].ToString() == "True")
                          {

                              Response.Write("\n                   <img src=\"");
                              Response.Write(LS.General.PathPrefix());
                              Response.Write("images/userdis.gif\" width=\"16\" height=\"16\" />\n\t\t        ");
                          }
                          else
                          {
                              Response.Write("\n                    <img src=\"");
                              Response.Write(LS.General.PathPrefix());
                              Response.Write("images/");
                              Response.Write(HttpUtility.HtmlEncode(Request["subdet"]));
                              Response.Write(".gif\" />");
                          }
                      }
                      catch {
                          Response.Write("\n                <img src=\"");
                          Response.Write(LS.General.PathPrefix());
                          Response.Write("images/");
                          Response.Write(HttpUtility.HtmlEncode(Request["subdet"]));
                          Response.Write(".gif\" />\n\t\t\t    ");
                      }
                      Response.Write("</td>\n\t\t    ");

                    foreach (DataColumn kol in dt.Columns)
                    {
                        Response.Write("\t\t  \n            <td class=\"lef\">");
                        switch (kol.Caption.ToLowerInvariant())
                        {
                            case "lastseen":
                            case "last scanned":
                            case "lastchanged":
                            case "last changed":
                            case "lastscanned":
                            case "last seen":
                                // A null date cell renders as &nbsp;; otherwise the cell must hold
                                // a DateTime for this cast to succeed.
                                Response.Write(dr.IsNull(kol.Caption) ? "&nbsp;" : ((DateTime)dr[kol.Caption]).ToString(LS.User.Current().DateFormat.ToString()));
                                Response.Write("\n            ");
                                break;
                            default:
                                Response.Write(HttpUtility.HtmlEncode(dr[kol.Caption]));
                                Response.Write("&nbsp;");
                                break;
                        }                        
                        Response.Write("</td>\n\t\t    ");
                    }


                    Response.Write("\n            </tr>");

                    // lijn counts written rows only, so striping starts with the second displayed
                    // row.
                    lijn++;
                }
            }

            Response.Write("\n    </table></td>\n  </tr>");
        }

Response.Write("\n</table>\n\n\n");
    }
}
