/*
 * Renders the news widget by writing HTML straight to the response. A script first sets the
 * widget's title in the top window. Then comes either a table of enabled news items, each with an
 * icon for its type and its text in the user's language, or a translated "No news" message. Users
 * with the configuration permission also get a link to the configuration page. Caching headers are
 * turned off, so each request reads the news again.
 */
using System;
using System.Linq;
using System.Web.SessionState;
using System.Web.UI;
using LS;
using LS.Controllers.Helpdesk;
using LS.Enums;
using LS.Models.Helpdesk;

namespace ASP
{
    public class widgets_helpdesknews_aspx : LS.BaseControl, IRequiresSessionState, IReadOnlySessionState
    {
        /// <summary>
        /// Sets the page to UTF-8 output with view state and event validation off, then sets its
        /// culture before any rendering.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            ResponseEncoding = "utf-8";
            EnableViewState = false;
            EnableEventValidation = false;
            InitializeCulture();
            Request.ValidateInput();
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Together these three headers stop the browser from reusing an old copy, so enabling
            // or disabling an item shows up on the next load.
            Response.CacheControl = "no-cache";
            Response.AddHeader("Pragma", "no-cache");
            Response.Expires = -1;

            // The title element's id is built from TabControlID and looked up in window.top. The
            // translation is JavaScript-encoded because it sits inside a single-quoted string
            // literal.
            writer.Write("\n\n<script type=\"text/javascript\">\n\n    $(document).ready(function () {\n        $('#WTitle"
                + TabControlID
                + "', window.top.document).text('"
                + Tr.Do("News", Tr.TranslationEncoding.JavaScript)
                + "');\n    });\n    \n</script>\n<div class=\"dragbox-content\">\n    ");

            // Reads from a cloned copy of the cached news and keeps only enabled items, with their
            // original keys.
            var news = NewsController.GetClonedCachedNews().AsEnumerable().Where(row => row.Value.Enabled)
                .ToDictionary(row => row.Key, row => row.Value);

            if (news.Values.Count > 0)
            {
                writer.Write("\n        <div id=\"news\" style=\"overflow: auto; line-height: normal; background: light-dark(var(--global-white-100), var(--global-dark-7));\">\n            <div>\n                <table>\n                    <tbody>\n                        ");
                foreach (News item in news.Values)
                {
                    writer.Write("\n                                <tr>\n                                    <td valign=\"top\">\n                                        ");
                    // Items of type 5 get no icon, so their first cell stays empty.
                    if (item.Type != 5)
                    {
                        string image;
                        switch (item.Type)
                        {
                            case 1:
                                image = "Error32.png";
                                break;
                            case 2:
                                image = "Warning32.png";
                                break;
                            case 4:
                                image = "info2.png";
                                break;
                            default:
                                // Any other type maps to a file named from its number. For
                                // example, type 3 gives "p3.png".
                                image = "p" + item.Type.ToString() + ".png";
                                break;
                        }
                        writer.Write("\n                                            <img alt=\"\" src=\"" + General.PathPrefix() + "images/" + image + "\"/>\n                                        ");
                    }
                    string text = item.GetTextTranslation(LS.User.Current().Lang);
                    // The translated text goes into the cell as HTML, so it is passed through the
                    // sanitizer first.
                    writer.Write("\n                                    </td>\n                                    <td width=\"100%\">"
                        + LS.Extensions.HtmlSanitizer.HtmlSanitizer.SanitizeHtml(text, new string[0])
                        + "</td>\n                                </tr>\n                        ");
                }
                writer.Write("\n                    </tbody>\n                </table>\n            </div>\n        </div>  \n    ");
            }
            else
            {
                // Html encoding is used here because the message is placed in markup, not in
                // script.
                writer.Write("\n        <p>" + Tr.Do("No news", Tr.TranslationEncoding.Html) + ".</p>\n    ");
            }

            if (LS.User.Current().IsInRole(Permission.Configuration))
            {
                writer.Write("\n        <div style=\"float: right\">\n            <a class=\"sml\" href=\"" + General.PathPrefix() + "configuration/MainPage\">config</a>\n        </div>\n    ");
            }

            writer.Write("\n</div>\n");
        }
    }
}
