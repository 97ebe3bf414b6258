/*
 * Renders a helpdesk ticket's sender as an editable client form written straight to the output as
 * raw HTML, and builds the post form used for note history. The render method reads the ticket id
 * from the request and joins the ticket to its sending user. It then looks up a directory record
 * by that user's username and domain. Whether that record exists decides which fields are marked
 * required, how the picture URL is built, and whether a read-only second column of directory
 * values is drawn beside the editable one. Each editable field except Info is paired with a lock
 * checkbox, read from a boolean column of the same joined row. Hidden inputs at the end send the
 * user id, the ticket id and a picture-delete flag back with the post.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace ASP
{
public partial class helpdesk_helpdeskactions_aspx : global::helpdesk_HelpdeskActions, System.Web.IHttpHandler
{
    /// <summary>
    /// Writes the client-edit fragment straight to the writer and never reads parameterContainer.
    /// Many string fragments open tags that a later Write closes, so moving, dropping or reordering
    /// a Write call can split an element or break the markup. Both queries run before any
    /// row-dependent output. If tid matches no ticket, dt.Rows[0] throws on the next statement and
    /// nothing past the first newline is written, so callers must supply an existing ticket id.
    /// </summary>
    private void __Renderfrmedittickclient(HtmlTextWriter __w, Control parameterContainer)
    {
        __w.Write("\n");
        // Joins users to tickets on the ticket's fromuserid and filters by the request's tid,
        // passed as a bound parameter. dt therefore holds the sending user's columns next to the
        // ticket's columns. Only row 0 is read from here on, and any further rows are ignored.
        DataTable dt = LS.DB.ExecuteDataset("SELECT * FROM htblusers INNER JOIN htblticket ON htblticket.fromuserid = htblusers.userid WHERE htblticket.ticketid = @p1", LS.DB.NewDBParameter("@p1", Request["tid"]));
        // Looks up the directory record keyed by the ticket user's username and userdomain, both
        // taken from dt's first row and passed as parameters. From here d.Rows.Count works as a
        // flag. Above zero means a directory record exists; zero means the helpdesk row is the
        // only source of the user's details. For example, one matching tblADusers row gives Count
        // 1, which turns on the heading, the second column and the directory-style picture URL.
        DataTable d = LS.DB.ExecuteDataset("SELECT * FROM tblADusers WHERE Username=@p1 AND Userdomain=@p2", LS.DB.NewDBParameter("@p1", dt.Rows[0]["username"]), LS.DB.NewDBParameter("@p2", dt.Rows[0]["userdomain"]));
        __w.Write("\n<div style=\"float: left;\">\n    ");
        // The heading is written only when the directory column will also appear, so the two
        // side-by-side columns can be told apart.
        if (d.Rows.Count > 0)
        {
            __w.Write("\n    <div style=\"font-weight: bold; width: 250px; height: 30px;\">\n        ");
            __w.Write(LS.Tr.Do("Helpdesk info",LS.Tr.TranslationEncoding.fixLanguageTags));
            __w.Write("\n    </div>\n    <br />\n    ");
        }
        __w.Write("\n    <table cellpadding=\"2\" style=\"font-family: Arial, Helvetica, sans-serif; font-size: 12px\">\n        <tr>\n            ");
        // Computed once and reused below to disable both the name input and its lock checkbox.
        // Under HTML form rules, disabled inputs are not submitted, so for this user the posted
        // data lacks displayname and namelock entirely.
        bool builtInAdmin = LS.General.IsBuiltInAdmin(dt.Rows[0]["userdomain"].ToString(), dt.Rows[0]["username"].ToString());
        __w.Write("\n            <td valign=\"top\">\n                ");
        __w.Write(LS.Tr.Do("Name",LS.Tr.TranslationEncoding.fixLanguageTags));
        __w.Write(":\n            </td>\n            <td>\n                <input type=\"text\" value=\"");
        // HtmlEncode keeps quotes and angle brackets in the stored name from ending the value
        // attribute early. The same holds for every encoded field value below.
        __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["name"]));
        __w.Write("\" ");
        // With no directory record, the name gets the required class and a fixed 240px width; with
        // one, neither attribute is written. The same count decides the e-mail field's class
        // further down.
        if (d.Rows.Count == 0)
        {
            __w.Write("class=\"required\" style=\"width: 240px;\"");
        }
        // The leading space separates the id from whatever attribute was or wasn't written just
        // before it.
        __w.Write(" \n                    id=\"displayname\" name=\"displayname\" ");
        if (builtInAdmin)
        {
            __w.Write("disabled=\"disabled\"");
        }
        __w.Write("/>\n            </td>\n            <td valign=\"top\">\n                <div style=\"width: 50px;\">\n                    <input name=\"namelock\" id=\"namelock\" type=\"checkbox\" style=\"float: left;\" ");
        // The bool cast throws if nameLock holds DBNull or a non-boolean, and indexing throws if
        // the column is absent. The empty catch turns any of these into an unchecked box rather
        // than a failed page. Every lock checkbox below repeats this pattern with its own column.
        try { if ((bool)dt.Rows[0]["nameLock"]) { 
        __w.Write(" checked=\"checked\" ");
        } } catch (Exception) { }
        // Like the name input, the name lock is disabled for a built-in admin, so its state is not
        // posted either.
        if (builtInAdmin)
        {
            __w.Write("disabled=\"disabled\"");
        }
        __w.Write("/>\n                    <img src=\"");
        __w.Write(LS.General.PathPrefix());
        __w.Write("images/lockedit.png\" title=\"");
        __w.Write(LS.Tr.Do("Lock against scanning",LS.Tr.TranslationEncoding.fixLanguageTags));
        __w.Write("\" width=\"16\" height=\"16\" style=\"float: left;\" />\n                </div>\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                ");
        __w.Write(LS.Tr.Do("E-mail",LS.Tr.TranslationEncoding.fixLanguageTags));
        __w.Write(":\n            </td>\n            <td>\n                <input type=\"text\" value=\"");
        __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["email"]));
        // The class attribute always ends in "email". The "required " prefix, with its trailing
        // space, is added only without a directory record. For example, no record gives
        // class="required email", while a record gives class="email".
        __w.Write("\" class=\"");
        if (d.Rows.Count == 0)
        {
            __w.Write("required ");
        }
        __w.Write("email\" style=\"width: 240px;\" id=\"email\" name=\"email\" />\n            </td>\n            <td valign=\"top\">\n                <div style=\"width: 50px;\">\n                    <input name=\"emaillock\" id=\"emaillock\" type=\"checkbox\" style=\"float: left;\" ");
        // The e-mail lock is never disabled, unlike the name lock, even for a built-in admin.
        try { if ((bool)dt.Rows[0]["emailLock"]) { 
        __w.Write(" checked=\"checked\" ");
        } } catch (Exception) { }
        __w.Write("  />\n                    <img src=\"");
        __w.Write(LS.General.PathPrefix());
        __w.Write("images/lockedit.png\" title=\"");
        __w.Write(LS.Tr.Do("Lock against scanning",LS.Tr.TranslationEncoding.fixLanguageTags));
        __w.Write("\" width=\"16\" height=\"16\" style=\"float: left;\" />\n                </div>\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">");
        __w.Write(LS.Tr.Do("Username",LS.Tr.TranslationEncoding.fixLanguageTags));
        // This input has no name or id and is disabled, so the domain-qualified username is
        // display only and is never posted.
        __w.Write(":</td>\n            <td><input type=\"text\" disabled=\"disabled\" value=\"");
        __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["userdomain"]));
        __w.Write("\\");
        __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["username"]));
        __w.Write("\" /></td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                ");
        __w.Write(LS.Tr.Do("Picture",LS.Tr.TranslationEncoding.fixLanguageTags));
        __w.Write(":\n            </td>\n            <td>\n                <div style=\"width: 255px; float: left;\">\n                    ");
        // Chooses between two picture markups. Both set data-oldsrc to the same adforce=1 URL;
        // only src differs between the branches.
        if (d.Rows.Count > 0)
        {
            __w.Write("\n                        <img id=\"picture\" style=\"float: left;\" width=\"100\" height=\"100\" data-oldsrc=\"");
            __w.Write(LS.General.PathPrefix());
            // The raw "&" after adforce=1 sits inside an HTML attribute, while the parameters that
            // follow are written as "&amp;". Browsers usually still read it, but any edit should
            // keep the separators consistent within one attribute.
            __w.Write("Thumbnail.aspx?adforce=1&user=");
            // UrlEncode is used for query values so spaces, ampersands and other reserved
            // characters in the username don't split the query string.
            __w.Write(HttpUtility.UrlEncode(dt.Rows[0]["username"].ToString()));
            __w.Write("&amp;domain=");
            __w.Write(HttpUtility.UrlEncode(dt.Rows[0]["userdomain"].ToString()));
            __w.Write("&amp;size=100");
            // Whatever GetUserImageVersion returns is written directly after size=100, with no
            // separator added here. Both URLs in this branch get the same call with the row's user
            // id, domain and username.
            __w.Write(LS.WS.HelpdeskActions.GetUserImageVersion(dt.Rows[0]["userid"].ToString(),dt.Rows[0]["userdomain"].ToString(), dt.Rows[0]["username"].ToString()));
            __w.Write("\" class=\"avatar\" alt=\"\" src=\"");
            __w.Write(LS.General.PathPrefix());
            // In the directory branch, src is the same URL as data-oldsrc except that adforce is
            // left out.
            __w.Write("Thumbnail.aspx?user=");
            __w.Write(HttpUtility.UrlEncode(dt.Rows[0]["username"].ToString()));
            __w.Write("&amp;domain=");
            __w.Write(HttpUtility.UrlEncode(dt.Rows[0]["userdomain"].ToString()));
            __w.Write("&amp;size=100");
            __w.Write(LS.WS.HelpdeskActions.GetUserImageVersion(dt.Rows[0]["userid"].ToString(),dt.Rows[0]["userdomain"].ToString(), dt.Rows[0]["username"].ToString()));
            __w.Write("\"/>\n                    ");
        }
        else
        {
            // Without a directory record, data-oldsrc still uses the adforce=1 form, matching the
            // other branch exactly.
            __w.Write("\n                        <img id=\"picture\" style=\"float: left;\" width=\"100\" height=\"100\" data-oldsrc=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("Thumbnail.aspx?adforce=1&user=");
            __w.Write(HttpUtility.UrlEncode(dt.Rows[0]["username"].ToString()));
            __w.Write("&amp;domain=");
            __w.Write(HttpUtility.UrlEncode(dt.Rows[0]["userdomain"].ToString()));
            __w.Write("&amp;size=100");
            __w.Write(LS.WS.HelpdeskActions.GetUserImageVersion(dt.Rows[0]["userid"].ToString(),dt.Rows[0]["userdomain"].ToString(), dt.Rows[0]["username"].ToString()));
            __w.Write("\" class=\"avatar\" alt=\"\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("Thumbnail.aspx?user=");
            __w.Write(HttpUtility.UrlEncode(dt.Rows[0]["username"].ToString()));
            // This src uses bare "&" separators, unlike the "&amp;" used in the matching src
            // above.
            __w.Write("&domain=");
            __w.Write(HttpUtility.UrlEncode(dt.Rows[0]["userdomain"].ToString()));
            // Only this src carries the display name and the user id as extra query parameters.
            // The name is UrlEncoded, while the uid at 123 goes through HtmlEncode instead.
            __w.Write("&name=");
            __w.Write(HttpUtility.UrlEncode(dt.Rows[0]["name"].ToString()));
            __w.Write("&size=100&uid=");
            __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["userid"]));
            __w.Write(LS.WS.HelpdeskActions.GetUserImageVersion(dt.Rows[0]["userid"].ToString(),dt.Rows[0]["userdomain"].ToString(), dt.Rows[0]["username"].ToString()));
            __w.Write("\"/>\n                    ");
        }
        // The text input hides with display:none but is still submitted under the name "picture",
        // and it starts empty on every render. The "New picture" anchor points at "#", so clicking
        // it only has an effect if page script handles it.
        __w.Write("\n                    <input type=\"text\" id=\"pictureHidden\" name=\"picture\" value=\"\" style=\"display: none;\"/>\n                    <table style=\"float: left;\">\n                        <tr>\n                            <td align=\"top\"></td>\n                            <td align=\"top\"><a class=\"btn\" id=\"newuserpic\" href=\"#\"><img width=\"16\" height=\"16\" src=\"");
        __w.Write(LS.General.PathPrefix());
        __w.Write("images/108.png\" border=\"0\" style=\"margin-left: -3px;\" align=\"absbottom\"/>&nbsp;New picture</a></td>\n                        </tr>\n                    </table>\n                </div>\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                ");
        __w.Write(LS.Tr.Do("Description",LS.Tr.TranslationEncoding.fixLanguageTags));
        // The textarea body is element text, so the stored description is HtmlEncoded. Otherwise a
        // literal "</textarea>" inside it would close the element early. The address, department
        // and info textareas follow the same rule.
        __w.Write(":\n            </td>\n            <td>\n                <textarea id=\"description\" name=\"description\" rows=\"3\" cols=\"40\">");
        __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["description"]));
        __w.Write("</textarea>\n            </td>\n            <td valign=\"top\">\n                <div style=\"width: 50px;\">\n                    <input name=\"descriptionlock\" id=\"descriptionlock\" type=\"checkbox\" style=\"float: left;\" ");
        try { if ((bool)dt.Rows[0]["descriptionLock"]) { 
        __w.Write(" checked=\"checked\" ");
        } } catch (Exception) { }
        __w.Write("  />\n                    <img src=\"");
        __w.Write(LS.General.PathPrefix());
        __w.Write("images/lockedit.png\" title=\"");
        __w.Write(LS.Tr.Do("Lock against scanning",LS.Tr.TranslationEncoding.fixLanguageTags));
        __w.Write("\" width=\"16\" height=\"16\" style=\"float: left;\" />\n                </div>\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                ");
        __w.Write(LS.Tr.Do("Address",LS.Tr.TranslationEncoding.fixLanguageTags));
        __w.Write(":\n            </td>\n            <td>\n                <textarea id=\"address\" name=\"address\" rows=\"3\" cols=\"40\">");
        __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["address"]));
        __w.Write("</textarea>\n            </td>\n            <td valign=\"top\">\n                <div style=\"width: 50px;\">\n                    <input name=\"addresslock\" id=\"addresslock\" type=\"checkbox\" style=\"float: left;\" ");
        try { if ((bool)dt.Rows[0]["addressLock"]) { 
        __w.Write(" checked=\"checked\" ");
        } } catch (Exception) { }
        __w.Write("  />\n                    <img src=\"");
        __w.Write(LS.General.PathPrefix());
        __w.Write("images/lockedit.png\" title=\"");
        __w.Write(LS.Tr.Do("Lock against scanning",LS.Tr.TranslationEncoding.fixLanguageTags));
        __w.Write("\" width=\"16\" height=\"16\" style=\"float: left;\" />\n                </div>\n            </td>\n        </tr>\n        <tr>\n            <td>\n                ");
        __w.Write(LS.Tr.Do("Telephone",LS.Tr.TranslationEncoding.fixLanguageTags));
        // Telephone, mobile and fax carry no class or width, so they are never marked required,
        // whether or not a directory record exists.
        __w.Write(":\n            </td>\n            <td>\n                <input type=\"text\" id=\"telephone\" name=\"telephone\" value=\"");
        __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["telephone"]));
        __w.Write("\" />\n            </td>\n            <td valign=\"top\">\n                <div style=\"width: 50px;\">\n                    <input name=\"telephonelock\" id=\"telephonelock\" type=\"checkbox\" style=\"float: left;\" ");
        try { if ((bool)dt.Rows[0]["telephoneLock"]) { 
        __w.Write(" checked=\"checked\" ");
        } } catch (Exception) { }
        __w.Write("  />\n                    <img src=\"");
        __w.Write(LS.General.PathPrefix());
        __w.Write("images/lockedit.png\" title=\"");
        __w.Write(LS.Tr.Do("Lock against scanning",LS.Tr.TranslationEncoding.fixLanguageTags));
        __w.Write("\" width=\"16\" height=\"16\" style=\"float: left;\" />\n                </div>\n            </td>\n        </tr>\n        <tr>\n            <td>\n                ");
        __w.Write(LS.Tr.Do("Mobile",LS.Tr.TranslationEncoding.fixLanguageTags));
        __w.Write(":\n            </td>\n            <td>\n                <input type=\"text\" id=\"mobile\" name=\"mobile\" value=\"");
        __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["mobile"]));
        __w.Write("\" />\n            </td>\n            <td valign=\"top\">\n                <div style=\"width: 50px;\">\n                    <input name=\"mobilelock\" id=\"mobilelock\" type=\"checkbox\" style=\"float: left;\" ");
        try { if ((bool)dt.Rows[0]["mobileLock"]) { 
        __w.Write(" checked=\"checked\" ");
        } } catch (Exception) { }
        __w.Write("  />\n                    <img src=\"");
        __w.Write(LS.General.PathPrefix());
        __w.Write("images/lockedit.png\" title=\"");
        __w.Write(LS.Tr.Do("Lock against scanning",LS.Tr.TranslationEncoding.fixLanguageTags));
        __w.Write("\" width=\"16\" height=\"16\" style=\"float: left;\" />\n                </div>\n            </td>\n        </tr>\n        <tr>\n            <td>\n                ");
        __w.Write(LS.Tr.Do("Fax",LS.Tr.TranslationEncoding.fixLanguageTags));
        __w.Write(":\n            </td>\n            <td>\n                <input type=\"text\" id=\"fax\" name=\"fax\" value=\"");
        __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["fax"]));
        __w.Write("\" />\n            </td>\n            <td valign=\"top\">\n                <div style=\"width: 50px;\">\n                    <input name=\"faxlock\" id=\"faxlock\" type=\"checkbox\" style=\"float: left;\" ");
        try { if ((bool)dt.Rows[0]["faxLock"]) { 
        __w.Write(" checked=\"checked\" ");
        } } catch (Exception) { }
        __w.Write("  />\n                    <img src=\"");
        __w.Write(LS.General.PathPrefix());
        __w.Write("images/lockedit.png\" title=\"");
        __w.Write(LS.Tr.Do("Lock against scanning",LS.Tr.TranslationEncoding.fixLanguageTags));
        __w.Write("\" width=\"16\" height=\"16\" style=\"float: left;\" />\n                </div>\n            </td>\n        </tr>\n        <tr>\n            <td>\n                ");
        __w.Write(LS.Tr.Do("Company",LS.Tr.TranslationEncoding.fixLanguageTags));
        // Company is given the same 240px width as name and e-mail, but it is never marked
        // required.
        __w.Write(":\n            </td>\n            <td>\n                <input type=\"text\" id=\"company\" name=\"company\" value=\"");
        __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["company"]));
        __w.Write("\" style=\"width: 240px;\"/>\n            </td>\n            <td valign=\"top\">\n                <div style=\"width: 50px;\">\n                    <input name=\"companylock\" id=\"companylock\" type=\"checkbox\" style=\"float: left;\" ");
        try { if ((bool)dt.Rows[0]["companyLock"]) { 
        __w.Write(" checked=\"checked\" ");
        } } catch (Exception) { }
        __w.Write("  />\n                    <img src=\"");
        __w.Write(LS.General.PathPrefix());
        __w.Write("images/lockedit.png\" title=\"");
        __w.Write(LS.Tr.Do("Lock against scanning",LS.Tr.TranslationEncoding.fixLanguageTags));
        __w.Write("\" width=\"16\" height=\"16\" style=\"float: left;\" />\n                </div>\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                ");
        __w.Write(LS.Tr.Do("Department",LS.Tr.TranslationEncoding.fixLanguageTags));
        __w.Write(":\n            </td>\n            <td>\n                <textarea id=\"department\" name=\"department\" rows=\"2\" cols=\"40\">");
        __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["department"]));
        __w.Write("</textarea>\n            </td>\n            <td valign=\"top\">\n                <div style=\"width: 50px;\">\n                    <input name=\"departmentlock\" id=\"departmentlock\" type=\"checkbox\" style=\"float: left;\" ");
        try { if ((bool)dt.Rows[0]["departmentLock"]) { 
        __w.Write(" checked=\"checked\" ");
        } } catch (Exception) { }
        __w.Write("  />\n                    <img src=\"");
        __w.Write(LS.General.PathPrefix());
        __w.Write("images/lockedit.png\" title=\"");
        __w.Write(LS.Tr.Do("Lock against scanning",LS.Tr.TranslationEncoding.fixLanguageTags));
        __w.Write("\" width=\"16\" height=\"16\" style=\"float: left;\" />\n                </div>\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                ");
        __w.Write(LS.Tr.Do("Info",LS.Tr.TranslationEncoding.fixLanguageTags));
        // Info is the only editable row with no lock checkbox. After it, the first column's table
        // and its floating div are closed.
        __w.Write(":\n            </td>\n            <td>\n                <textarea id=\"info\" name=\"info\" rows=\"4\" cols=\"40\">");
        __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["info"]));
        __w.Write("</textarea>\n            </td>\n        </tr>\n    </table>\n</div>\n");
        if (d.Rows.Count > 0)
        {
            __w.Write("\n<div style=\"float: left; margin-left: 5px; padding-left: 5px; border-left: dashed 1px #ccc;\" id=\"addata\">\n    <div style=\"font-weight: bold; width: 250px; height: 30px;\">\n        ");
            __w.Write(LS.Tr.Do("Active directory info",LS.Tr.TranslationEncoding.fixLanguageTags));
            // The style attribute contains a long run of spaces inside the string literal. CSS
            // treats that run as whitespace, so trimming it changes nothing in the rendered style.
            __w.Write("\n    </div>\n    <br />\n    <table id=\"edituseradtable\" cellpadding=\"2\" style=\"font-family: Arial, Helvetica, sans-serif;\n                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                                       font-size: 12px;\">\n        <tr>\n            <td valign=\"top\">\n                ");
            __w.Write(LS.Tr.Do("Name",LS.Tr.TranslationEncoding.fixLanguageTags));
            // None of the inputs or textareas in this column have a name, so nothing here is
            // posted. The column only shows directory values beside the editable ones.
            __w.Write(":\n            </td>\n            <td>\n                <input type=\"text\" value=\"");
            __w.Write(HttpUtility.HtmlEncode(d.Rows[0]["Displayname"]));
            __w.Write("\" />\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                ");
            __w.Write(LS.Tr.Do("E-mail",LS.Tr.TranslationEncoding.fixLanguageTags));
            __w.Write(":\n            </td>\n            <td>\n                <input type=\"text\" value=\"");
            __w.Write(HttpUtility.HtmlEncode(d.Rows[0]["email"]));
            __w.Write("\" />\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">");
            __w.Write(LS.Tr.Do("Username",LS.Tr.TranslationEncoding.fixLanguageTags));
            __w.Write(":</td>\n            <td><input type=\"text\" disabled=\"disabled\" value=\"");
            __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["userdomain"]));
            __w.Write("\\");
            __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["username"]));
            __w.Write("\" /></td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                ");
            __w.Write(LS.Tr.Do("Picture",LS.Tr.TranslationEncoding.fixLanguageTags));
            __w.Write(":\n            </td>\n            <td>\n                <img width=\"100\" height=\"100\" class=\"picbox\" alt=\"\" src=\"");
            __w.Write(LS.General.PathPrefix());
            // This picture URL HtmlEncodes its query values instead of UrlEncoding them, writes
            // bare "&" separators, and has no adforce-free variant.
            __w.Write("Thumbnail.aspx?adforce=1&user=");
            __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["username"]));
            __w.Write("&domain=");
            __w.Write(HttpUtility.HtmlEncode(dt.Rows[0]["userdomain"]));
            __w.Write("&size=100");
            // Unlike every other GetUserImageVersion call in this method, this one receives an
            // empty string as its first argument instead of the row's user id.
            __w.Write(LS.WS.HelpdeskActions.GetUserImageVersion("",dt.Rows[0]["userdomain"].ToString(), dt.Rows[0]["username"].ToString()));
            __w.Write("\" />\n            </td>\n        </tr>\n        <tr>\n            <td>\n                <div style=\"float: left; height: 26px;\">\n                </div>\n            </td>\n            <td>\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                ");
            __w.Write(LS.Tr.Do("Description",LS.Tr.TranslationEncoding.fixLanguageTags));
            __w.Write(":\n            </td>\n            <td>\n                <textarea rows=\"3\" cols=\"40\">");
            __w.Write(HttpUtility.HtmlEncode(d.Rows[0]["Description"]));
            __w.Write("</textarea>\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                ");
            __w.Write(LS.Tr.Do("Address",LS.Tr.TranslationEncoding.fixLanguageTags));
            __w.Write(":\n            </td>\n            <td>\n                <textarea rows=\"3\" cols=\"40\">");
            // The address is assembled from Street, Zip and City, each encoded separately and
            // joined with single spaces. For example, Street "1 Main St", Zip "1000" and City
            // "Town" appear as "1 Main St 1000 Town". An empty part leaves a double space.
            __w.Write(HttpUtility.HtmlEncode(d.Rows[0]["Street"]));
            __w.Write(" ");
            __w.Write(HttpUtility.HtmlEncode(d.Rows[0]["Zip"]));
            __w.Write(" ");
            __w.Write(HttpUtility.HtmlEncode(d.Rows[0]["City"]));
            __w.Write("</textarea>\n            </td>\n        </tr>\n        <tr>\n            <td>\n                ");
            __w.Write(LS.Tr.Do("Telephone",LS.Tr.TranslationEncoding.fixLanguageTags));
            __w.Write(":\n            </td>\n            <td>\n                <input type=\"text\" value=\"");
            __w.Write(HttpUtility.HtmlEncode(d.Rows[0]["Telephone"]));
            __w.Write("\" />\n            </td>\n        </tr>\n        <tr>\n            <td>\n                ");
            __w.Write(LS.Tr.Do("Mobile",LS.Tr.TranslationEncoding.fixLanguageTags));
            __w.Write(":\n            </td>\n            <td>\n                <input type=\"text\" value=\"");
            __w.Write(HttpUtility.HtmlEncode(d.Rows[0]["Mobile"]));
            __w.Write("\" />\n            </td>\n        </tr>\n        <tr>\n            <td>\n                ");
            __w.Write(LS.Tr.Do("Fax",LS.Tr.TranslationEncoding.fixLanguageTags));
            __w.Write(":\n            </td>\n            <td>\n                <input type=\"text\" value=\"");
            __w.Write(HttpUtility.HtmlEncode(d.Rows[0]["Fax"]));
            __w.Write("\" />\n            </td>\n        </tr>\n        <tr>\n            <td>\n                ");
            __w.Write(LS.Tr.Do("Company",LS.Tr.TranslationEncoding.fixLanguageTags));
            __w.Write(":\n            </td>\n            <td>\n                <input type=\"text\" value=\"");
            __w.Write(HttpUtility.HtmlEncode(d.Rows[0]["Company"]));
            __w.Write("\" />\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\">\n                ");
            __w.Write(LS.Tr.Do("Department",LS.Tr.TranslationEncoding.fixLanguageTags));
            __w.Write(":\n            </td>\n            <td>\n                <textarea rows=\"2\" cols=\"40\">");
            __w.Write(HttpUtility.HtmlEncode(d.Rows[0]["Department"]));
            __w.Write("</textarea>\n            </td>\n        </tr>\n    </table>\n</div>\n");
        }
        __w.Write("\n<input type=\"hidden\" id=\"id\" name=\"id\" value=\"");
        // The user id of the ticket's sender is written using the row value's own string form. It
        // is what the post uses to identify the user row being edited.
        __w.Write(dt.Rows[0]["userid"]);
        __w.Write("\" />\n<input type=\"hidden\" id=\"tid\" name=\"tid\" value=\"");
        // Echoes the request's tid back, HtmlEncoded, so the following post carries the same
        // ticket id this form was rendered for.
        __w.Write(HttpUtility.HtmlEncode(Request["tid"]));
        // The picture-delete flag starts at 0 on every render, so a post leaves the picture alone
        // unless something changes this value first.
        __w.Write("\" />\n<input type=\"hidden\" id=\"delimg\" name=\"delimg\" value=\"0\"/>\n");
    }

    /// <summary>
    /// Creates the editnotehistoryfrm form control, stores it in its field, configures it as a
    /// multipart post form and hands its rendering to __Rendereditnotehistoryfrm.
    /// DebuggerNonUserCode makes the debugger step over this method.
    /// </summary>
    [DebuggerNonUserCode()]
    private global::System.Web.UI.HtmlControls.HtmlForm __BuildControleditnotehistoryfrm()
    {
        global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
        // When an application-wide object activator is registered, the form is resolved through it
        // so that activator controls the instance. Otherwise a plain HtmlForm is constructed.
        if (global::System.Web.HttpRuntime.WebObjectActivator != null) { @__ctrl = (global::System.Web.UI.HtmlControls.HtmlForm) global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(global::System.Web.UI.HtmlControls.HtmlForm)); } else { @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm(); }
        // The field is assigned before the control is configured, so page code that reads
        // editnotehistoryfrm sees this same instance.
        this.editnotehistoryfrm = @__ctrl;
        @__ctrl.ID = "editnotehistoryfrm";
        @__ctrl.Method = "post";
        ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "frmConfigPopup");
        // multipart/form-data is the encoding browsers need to send file contents from file
        // inputs. With the default URL encoding, only the file names would be submitted.
        @__ctrl.Enctype = "multipart/form-data";
        ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "max-width:1165px; min-width:102%;");
        // The delegate makes the form write its body by calling __Rendereditnotehistoryfrm, rather
        // than through a child control tree built here.
        @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Rendereditnotehistoryfrm));
        return @__ctrl;
    }
}
}
