/*
 * Renders the current user's settings panel as an ASP.NET Web Forms page. It shows the avatar and
 * name, pickers for date format, first weekday, language and sorting, and agent-only ticket sort
 * and e-mail switches. It also shows user switches, action links and, for custom-auth users, a
 * logout bar. FrameworkInitialize builds the tree: a single form whose inner markup comes from
 * __Renderfrmusersettings, inside a page rendered by __Render__control1, which writes no-cache
 * headers and the client script before rendering that form. Inherited fields (webusername,
 * dateformat, language, agconf, templatetypes, hdSettings) are only read here, so they must hold
 * values before rendering starts.
 */
namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using Ralvorix.FeatureToggles;
    using LS;
    using LS.Controllers;
    using LS.Enums;

    /// <summary>
    /// Inherits the page logic from global::usersettings and implements IHttpHandler, so the
    /// runtime can hand requests straight to ProcessRequest.
    /// </summary>
    public class usersettings_aspx : global::usersettings, System.Web.IHttpHandler
    {
        /// <summary>
        /// Static, so shared by every instance in the application domain; once true, later
        /// constructors skip rebuilding the dependency list.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// Holds the wrapped dependency list built by the first constructor. It is typed as object
        /// because it is only passed back to AddWrappedFileDependencies in FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code with complex event handlers")]
        public usersettings_aspx()
        {
            // Filled and wrapped only on the first construction; later instances reuse the static
            // result.
            string[] dependencies;
            ((global::System.Web.UI.Page)(this)).AppRelativeVirtualPath = "~/usersettings.aspx";
            // Gate for the one-time work below; the flag is set only after the dependency field is
            // assigned.
            if ((global::ASP.usersettings_aspx.__initialized == false))
            {
                // Two entries: the markup file and its code-behind. A change to either one belongs
                // to this page's dependencies.
                dependencies = new string[2];
                dependencies[0] = "~/usersettings.aspx";
                dependencies[1] = "~/usersettings.aspx.cs";
                // The wrapped result is attached to each page in FrameworkInitialize through
                // AddWrappedFileDependencies.
                global::ASP.usersettings_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Flipped last, so the dependency field has already been assigned by the time the
                // flag reads true.
                global::ASP.usersettings_aspx.__initialized = true;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code with complex event handlers")]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlfrmusersettings()
        {
            // Holds the form whether it came from the activator or from the constructor, so the
            // setup below runs the same either way.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            // When a web object activator is registered, it supplies the form instance; it must
            // return an HtmlForm, or the cast fails. Without an activator, the form is created
            // directly.
            if ((global::System.Web.HttpRuntime.WebObjectActivator != null))
            {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(global::System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else
            {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            // Stored in the inherited frmusersettings field before it is configured, so other page
            // code reaches the same instance.
            this.frmusersettings = @__ctrl;
            // This ID is what the client script selects with #frmusersettings when it serializes
            // and posts the fields.
            @__ctrl.ID = "frmusersettings";
            @__ctrl.Method = "POST";
            // This enctype governs only a native submit. The script below posts with jQuery's
            // serialize, which sends URL-encoded data.
            @__ctrl.Enctype = "multipart/form-data";
            // The form's inner markup comes from __Renderfrmusersettings rather than from child
            // controls; the form itself supplies only its tag and attributes.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Renderfrmusersettings));
            return @__ctrl;
        }

        /// <summary>
        /// Writes the form body top to bottom: header, settings table, agent options, user options,
        /// action links, then the optional logout bar. LS.User.Current() is called again for each
        /// value rather than held in a local. agconf is read only inside branches where the current
        /// user is an agent, so it is never touched for other users.
        /// </summary>
        private void __Renderfrmusersettings(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            __w.Write(@"
    <table border=""0"" cellspacing=""0"" cellpadding=""2"" style=""margin-bottom: 16px;"">
        <tr>
            <td valign=""middle"">
                <img src=""");
            // The same prefix is written before every relative URL on the page, including the ones
            // in the script.
            __w.Write(LS.General.PathPrefix());
            __w.Write("Thumbnail.aspx?user=");
            // User name and domain are URL-encoded so spaces, ampersands or backslashes cannot
            // split the query string. The "&amp;" separators are HTML-escaped because they sit
            // inside an attribute.
            __w.Write(HttpUtility.UrlEncode(LS.User.Current().UserName));
            __w.Write("&amp;domain=");
            __w.Write(HttpUtility.UrlEncode(LS.User.Current().UserDomain));
            __w.Write("&amp;size=16");
            // The returned string is written straight after "size=16" with nothing between them,
            // so any separator it needs must come from the returned value itself.
            __w.Write(LS.WS.HelpdeskActions.GetUserImageVersion(LS.User.Current().UserId.ToString(), LS.User.Current().UserDomain, LS.User.Current().UserName));
            __w.Write(@""" width=""16"" height=""16"" class=""avatar"" />
            </td>
            <td width=""100%"" valign=""middle"" style=""max-width: 130px;""><strong>");
            // HTML-encoded because the name is written as element text.
            __w.Write(HttpUtility.HtmlEncode(webusername));
            __w.Write(@"</strong></td>
        </tr>
    </table>    
    
    <table>
        <tr>
            <td><label>");
            __w.Write(LS.Tr.Do("Date format"));
            __w.Write(@"</label></td>
            <td>
                 <select name=""dateformat"" id=""dateformat"" style=""width: 160px;"">
                    ");
            // Each pair does two jobs: Key becomes the posted option value, while Value is the
            // visible text and also the value compared with dateformat. For example, a pair with
            // Key "k" and Value "v" renders value="k" and is selected only when dateformat equals
            // "v".
            foreach (var format in LS.User.Current().AcceptedDateFormats)
            {
                
                    __w.Write(@"
                         <option value=""");
                __w.Write(HttpUtility.HtmlEncode(format.Key));
                __w.Write(@""" ");
                // If no pair matches dateformat, nothing is marked selected and the browser falls
                // back to the first option.
                if ((dateformat == format.Value))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                // Encoded because the format text is written between the option tags.
                __w.Write(HttpUtility.HtmlEncode(format.Value));
                __w.Write("</option> \n                    ");
                
            }
            __w.Write(@"
                 </select>
            </td>
        </tr>
        <tr>
            <td><label>");
            __w.Write(LS.Tr.Do("First day of the week"));
            __w.Write(@"</label></td>
            <td>
                 <select name=""firstdayoftheweek"" id=""firstdayoftheweek"" style=""width: 160px;"">
                      <option value=""1"" ");
            // Day numbers run Monday 1 through Saturday 6, with Sunday as 0 even though it is
            // listed last. A Firstdayofweek outside 0–6 selects nothing, so the browser shows
            // Monday, the first option.
            if ((LS.User.Current().Firstdayofweek == 1))
            {
                __w.Write("selected=\"selected\"");
            }
            __w.Write(">");
            __w.Write(LS.Tr.Do("Monday"));
            __w.Write(@"</option>
                      <option value=""2"" ");
            if ((LS.User.Current().Firstdayofweek == 2))
            {
                __w.Write("selected=\"selected\"");
            }
            __w.Write(">");
            __w.Write(LS.Tr.Do("Tuesday"));
            __w.Write(@"</option>
                      <option value=""3"" ");
            if ((LS.User.Current().Firstdayofweek == 3))
            {
                __w.Write("selected=\"selected\"");
            }
            __w.Write(">");
            __w.Write(LS.Tr.Do("Wednesday"));
            __w.Write(@"</option>
                      <option value=""4"" ");
            if ((LS.User.Current().Firstdayofweek == 4))
            {
                __w.Write("selected=\"selected\"");
            }
            __w.Write(">");
            __w.Write(LS.Tr.Do("Thursday"));
            __w.Write(@"</option>
                      <option value=""5"" ");
            if ((LS.User.Current().Firstdayofweek == 5))
            {
                __w.Write("selected=\"selected\"");
            }
            __w.Write(">");
            __w.Write(LS.Tr.Do("Friday"));
            __w.Write(@"</option>
                      <option value=""6"" ");
            if ((LS.User.Current().Firstdayofweek == 6))
            {
                __w.Write("selected=\"selected\"");
            }
            __w.Write(">");
            __w.Write(LS.Tr.Do("Saturday"));
            __w.Write(@"</option>
                      <option value=""0"" ");
            // Sunday posts 0 here, not 7, matching the check below.
            if ((LS.User.Current().Firstdayofweek == 0))
            {
                __w.Write("selected=\"selected\"");
            }
            __w.Write(">");
            __w.Write(LS.Tr.Do("Sunday"));
            __w.Write(@"</option>
                 </select>
            </td>
        </tr>
        <tr ");
            // The whole row is hidden when the Language enum has fewer than two names. The select
            // is still rendered inside it, so its value is still serialized and posted. Visibility
            // depends on the enum, while the options come from the cache below.
            if ((Enum.GetNames(typeof(Language)).Length < 2))
            {
                __w.Write("style=\"display: none;\"");
            }
            __w.Write(">\n            <td><label>");
            __w.Write(LS.Tr.Do("Language"));
            __w.Write(@"</label></td>
            <td>
                <select name=""language"" id=""language"" style=""width: 160px;"">
                    ");
            // The cached object must be a Dictionary<int, LanguageModel>. Another type fails the
            // cast, and null makes Where throw ArgumentNullException. Only entries with Enabled
            // set become options.
            foreach (var lang in ((Dictionary<int, LS.Models.LanguageModel>)LS.Controllers.CacheController.GetFromCache(LS.Enums.CacheItem.Languages)).Where(x => x.Value.Enabled))
            {
                
                        __w.Write("\n                        <option value=\"");
                __w.Write(lang.Key);
                __w.Write("\" ");
                // The inherited language value is cast to int and compared with the dictionary
                // key, so enum values and cache keys must use the same numbers for the current
                // language to be preselected.
                if ((lang.Key == (int)language))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">\n                        ");
                // Falls back to EnglishName when Name is null or empty. For example, a null Name
                // with EnglishName "German" shows "German".
                __w.Write(String.IsNullOrEmpty(lang.Value.Name) ? lang.Value.EnglishName : lang.Value.Name);
                __w.Write("</option>  \n                    ");
                
            }
            __w.Write(@"
                </select>    
            </td>
        </tr>
        <tr>
            <td><label>");
            // Agents see a wider label for the same setting; the posted field stays sortascending
            // either way.
            __w.Write(LS.User.Current().IsAgent() ? LS.Tr.Do("Note/history sorting") : LS.Tr.Do("Note sorting"));
            __w.Write(@"</label></td>
            <td>
                <select name=""sortascending"" id=""sortascending"" style=""width: 160px;"">
                    <option value=""1"" ");
            // The two tests are exact opposites, so exactly one of the options 1 and 0 is always
            // selected.
            if ((LS.User.Current().SortAscending))
            {
                __w.Write("selected=\"selected\"");
            }
            __w.Write(">");
            __w.Write(LS.Tr.Do("Ascending"));
            __w.Write(@"</option>
                    <option value=""0"" ");
            if (!(LS.User.Current().SortAscending))
            {
                __w.Write("selected=\"selected\"");
            }
            __w.Write(">");
            __w.Write(LS.Tr.Do("Descending"));
            __w.Write(@"</option>
                </select>    
            </td>
        </tr>
        ");
            // Agent-only ticket sort. Each value is the column number times ten plus the
            // direction, where 0 means ascending and 1 descending. For example, "41" is column 4
            // (Last updated) descending, and "111" is column 11 (Last user reply) descending.
            if (LS.User.Current().IsAgent())
            {
                __w.Write(@"
            <tr>
                <td><label>");
                __w.Write(LS.Tr.Do("Default tickets sort"));
                __w.Write(@"</label></td>
                <td>
                    <select id=""ticketssort"" name=""ticketssort"" style=""width: 160px;"">
                        <option value=""10"" ");
                // TicketsSort is compared as a string. A value that matches none of the 22
                // options, such as null or "12", selects nothing, and the browser shows the first
                // option, Ticket number ascending.
                if ((LS.User.Current().TicketsSort == "10"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("Ticket number"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("ASC"));
                __w.Write("</option>\n                        <option value=\"11\" ");
                if ((LS.User.Current().TicketsSort == "11"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("Ticket number"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("DESC"));
                __w.Write("</option>\n                        <option value=\"20\" ");
                if ((LS.User.Current().TicketsSort == "20"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("Subject"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("ASC"));
                __w.Write("</option>\n                        <option value=\"21\" ");
                if ((LS.User.Current().TicketsSort == "21"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("Subject"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("DESC"));
                __w.Write("</option>\n                        <option value=\"30\" ");
                if ((LS.User.Current().TicketsSort == "30"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("User name"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("ASC"));
                __w.Write("</option>\n                        <option value=\"31\" ");
                if ((LS.User.Current().TicketsSort == "31"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("User name"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("DESC"));
                __w.Write("</option>\n                        <option value=\"40\" ");
                if ((LS.User.Current().TicketsSort == "40"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("Last updated"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("ASC"));
                __w.Write("</option>\n                        <option value=\"41\" ");
                if ((LS.User.Current().TicketsSort == "41"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("Last updated"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("DESC"));
                __w.Write("</option>\n                        <option value=\"50\" ");
                if ((LS.User.Current().TicketsSort == "50"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("Type"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("ASC"));
                __w.Write("</option>\n                        <option value=\"51\" ");
                if ((LS.User.Current().TicketsSort == "51"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("Type"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("DESC"));
                __w.Write("</option>\n                        <option value=\"60\" ");
                if ((LS.User.Current().TicketsSort == "60"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("Agent name"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("ASC"));
                __w.Write("</option>\n                        <option value=\"61\" ");
                if ((LS.User.Current().TicketsSort == "61"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("Agent name"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("DESC"));
                __w.Write("</option>\n                        <option value=\"70\" ");
                if ((LS.User.Current().TicketsSort == "70"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("State"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("ASC"));
                __w.Write("</option>\n                        <option value=\"71\" ");
                if ((LS.User.Current().TicketsSort == "71"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("State"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("DESC"));
                __w.Write("</option>\n                        <option value=\"80\" ");
                if ((LS.User.Current().TicketsSort == "80"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("Priority"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("ASC"));
                __w.Write("</option>\n                        <option value=\"81\" ");
                if ((LS.User.Current().TicketsSort == "81"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("Priority"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("DESC"));
                __w.Write("</option>\n                        <option value=\"90\" ");
                if ((LS.User.Current().TicketsSort == "90"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("SLA time left"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("ASC"));
                __w.Write("</option>\n                        <option value=\"91\" ");
                if ((LS.User.Current().TicketsSort == "91"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("SLA time left"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("DESC"));
                __w.Write("</option>\n                        <option value=\"100\" ");
                if ((LS.User.Current().TicketsSort == "100"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("Follow up"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("ASC"));
                __w.Write("</option>\n                        <option value=\"101\" ");
                if ((LS.User.Current().TicketsSort == "101"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("Follow up"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("DESC"));
                __w.Write("</option>\n                        <option value=\"110\" ");
                if ((LS.User.Current().TicketsSort == "110"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("Last user reply"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("ASC"));
                __w.Write("</option>\n                        <option value=\"111\" ");
                if ((LS.User.Current().TicketsSort == "111"))
                {
                    __w.Write("selected=\"selected\"");
                }
                __w.Write(">");
                __w.Write(LS.Tr.Do("Last user reply"));
                __w.Write(" - ");
                __w.Write(LS.Tr.Do("DESC"));
                __w.Write(@"</option>
                    </select>
                </td>
            </tr>
        ");
            }
            // Closes the settings table for every user; the agent ticket sort row above was
            // written only for agents.
            __w.Write(@"
    </table>

    ");
            // Agent options block. Every switch reads agconf.Rows[0], so agconf needs at least one
            // row. Each cell goes through ToString and bool.Parse, which accepts only "True" or
            // "False" in any letter case; an empty or DBNull cell throws FormatException.
            if (LS.User.Current().IsAgent())
            {
                __w.Write(@"
        <div class=""userdetailsDivider"">&nbsp;</div>
        <label style=""float: left; margin-bottom: 16px;""><strong>");
                __w.Write(LS.Tr.Do("Agent options"));
                __w.Write(@"</strong></label>
        <table style=""float: left; width: 100%; margin-left: -5px;"" id=""agentoptionstbl"">
            <tr>
                <td><input type=""checkbox"" id=""emailoncreation"" name=""emailoncreation"" class=""customswitch"" ");
                // The checkbox mirrors the column directly: a true emailoncreation value shows the
                // "Don't email …" switch as checked.
                if ((bool.Parse(agconf.Rows[0]["emailoncreation"].ToString())))
                {
                    __w.Write("checked=\"checked\"");
                }
                __w.Write(@"/></td>
                <td><label for=""emailoncreation"">");
                __w.Write(LS.Tr.Do("Don't email template on ticket creation"));
                __w.Write(@"</label></td>
                <td>
                    ");
                // The warning icon is written only when templatetypes lacks the key tested here.
                // It starts hidden while the box is checked, and the agentoptionstbl change
                // handler in the script toggles it afterwards.
                if ((templatetypes.ContainsKey(7) == false))
                {
                    __w.Write("\n                        <img align=\"absmiddle\" class=\"infoIcon\" style=\"cursor: help; top: -2px; ");
                    if ((bool.Parse(agconf.Rows[0]["emailoncreation"].ToString())))
                    {
                        __w.Write("display: none;");
                    }
                    __w.Write("\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/warning.gif\" width=\"16\" height=\"16\" title=\"");
                    // UCaseFirst capitalizes the first letter of the text, and the closing period
                    // is appended in the next write.
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("WARNING: There are no templates for E-mails informing agents of ticket creation yet")));
                    __w.Write(".\"/>\n                    ");
                }
                __w.Write(@"
                </td>
            </tr>
            <tr>
                <td><input type=""checkbox"" id=""emailonassigned"" name=""emailonassigned"" class=""customswitch"" ");
                if ((bool.Parse(agconf.Rows[0]["emailonassigned"].ToString())))
                {
                    __w.Write("checked=\"checked\"");
                }
                __w.Write(@"/></td>
                <td><label for=""emailonassigned"">");
                __w.Write(LS.Tr.Do("Don't email template when ticket assigned"));
                __w.Write(@"</label></td>
                <td>
                    ");
                // Same pattern as the first switch: the icon exists only if this key is absent,
                // and it is visible only while the box is unchecked.
                if ((templatetypes.ContainsKey(3) == false))
                {
                    __w.Write("\n                        <img align=\"absmiddle\" class=\"infoIcon\" style=\"cursor: help; top: -2px; ");
                    if ((bool.Parse(agconf.Rows[0]["emailonassigned"].ToString())))
                    {
                        __w.Write("display: none;");
                    }
                    __w.Write("\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/warning.gif\" width=\"16\" height=\"16\" title=\"");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("WARNING: There are no templates for E-mails informing agents of ticket assignments yet")));
                    __w.Write(".\"/>\n                    ");
                }
                __w.Write(@"
                </td>
            </tr>
            <tr>
                <td><input type=""checkbox"" id=""emailonstatechange"" name=""emailonstatechange"" class=""customswitch"" ");
                if ((bool.Parse(agconf.Rows[0]["emailonstatechange"].ToString())))
                {
                    __w.Write("checked=\"checked\"");
                }
                __w.Write(@"/></td>
                <td><label for=""emailonstatechange"">");
                __w.Write(LS.Tr.Do("Don't email template on status change"));
                __w.Write(@"</label></td>
                <td>
                    ");
                // Same icon rule, keyed on a different templatetypes entry.
                if ((templatetypes.ContainsKey(10) == false))
                {
                    __w.Write("\n                        <img align=\"absmiddle\" class=\"infoIcon\" style=\"cursor: help; top: -2px; ");
                    if ((bool.Parse(agconf.Rows[0]["emailonstatechange"].ToString())))
                    {
                        __w.Write("display: none;");
                    }
                    __w.Write("\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/warning.gif\" width=\"16\" height=\"16\" title=\"");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("WARNING: There are no templates for this option, so E-mails will never be sent on status changes")));
                    __w.Write(".\"/>\n                    ");
                }
                __w.Write(@"
                </td>   
            </tr>
            <tr>
                <td><input type=""checkbox"" id=""emailonteamchange"" name=""emailonteamchange"" class=""customswitch"" ");
                if ((bool.Parse(agconf.Rows[0]["emailonteamchange"].ToString())))
                {
                    __w.Write("checked=\"checked\"");
                }
                __w.Write(@"/></td>
                <td><label for=""emailonteamchange"">");
                __w.Write(LS.Tr.Do("Don't email template on ticket team change"));
                __w.Write(@"</label></td>
                <td>
                    ");
                // Same icon rule, keyed on yet another templatetypes entry.
                if ((templatetypes.ContainsKey(8) == false))
                {
                    __w.Write("\n                        <img align=\"absmiddle\" class=\"infoIcon\" style=\"cursor: help; top: -2px; ");
                    if ((bool.Parse(agconf.Rows[0]["emailonteamchange"].ToString())))
                    {
                        __w.Write("display: none;");
                    }
                    __w.Write("\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/warning.gif\" width=\"16\" height=\"16\" title=\"");
                    __w.Write(LS.Strings.UCaseFirst(LS.Tr.Do("WARNING: There are no templates for this option, so E-mails will never be sent on team changes")));
                    __w.Write(".\"/>\n                    ");
                }
                __w.Write(@"
                </td>
            </tr>
            <tr>
                <td><input type=""checkbox"" id=""emailonmyupdate"" name=""emailonmyupdate"" class=""customswitch"" ");
                // This switch and the next two never get a warning cell, so their rows have two
                // cells instead of three.
                if ((bool.Parse(agconf.Rows[0]["emailonmyupdate"].ToString())))
                {
                    __w.Write("checked=\"checked\"");
                }
                __w.Write(@"/></td>
                <td><label for=""emailonmyupdate"">");
                __w.Write(LS.Tr.Do("Don't email on my updates"));
                __w.Write(@"</label></td>   
            </tr>
            <tr>
                <td><input type=""checkbox"" id=""emailonagentupdate"" name=""emailonagentupdate"" class=""customswitch"" ");
                if ((bool.Parse(agconf.Rows[0]["emailonagentupdate"].ToString())))
                {
                    __w.Write("checked=\"checked\"");
                }
                __w.Write(@"/></td>
                <td><label for=""emailonagentupdate"">");
                __w.Write(LS.Tr.Do("Don't email on another agent ticket update"));
                __w.Write(@"</label></td>   
            </tr>
            <tr>
                <td><input type=""checkbox"" id=""emailonclientupdate"" name=""emailonclientupdate"" class=""customswitch"" ");
                if ((bool.Parse(agconf.Rows[0]["emailonclientupdate"].ToString())))
                {
                    __w.Write("checked=\"checked\"");
                }
                __w.Write(@"/></td>
                <td><label for=""emailonclientupdate"">");
                __w.Write(LS.Tr.Do("Don't email on user ticket update"));
                __w.Write(@"</label></td>   
            </tr>
            ");
                // The shortcuts switch appears only when the helpdesk-wide setting in
                // hdSettings.Rows[0] is true. The same bool.Parse rules apply to both tables.
                if (bool.Parse(hdSettings.Rows[0]["shortcuts"].ToString()))
                {
                    __w.Write("\n                <tr>\n                    <td><input type=\"checkbox\" id=\"shortcuts\" name=\"shortcuts\" class=\"customswitch\" ");
                    if ((bool.Parse(agconf.Rows[0]["shortcuts"].ToString())))
                    {
                        __w.Write("checked=\"checked\"");
                    }
                    __w.Write("/></td>\n                    <td><label for=\"shortcuts\">");
                    __w.Write(LS.Tr.Do("Use shortcuts"));
                    __w.Write("</label></td>\n                    <td><span style=\"width: 16px; color: #fff;\">...</span></td>\n                </tr>\n            ");
                }
                __w.Write(@"
            
        </table>
    ");
            }
            // From here on, the markup is written for every user, agent or not.
            __w.Write(@"

    <div class=""userdetailsDivider"">&nbsp;</div>
    <label style=""float: left; margin-bottom: 16px;""><strong>");
            __w.Write(LS.Tr.Do("User options"));
            __w.Write(@"</strong></label>
    <table style=""float: left; width: 100%; margin-left: -5px;"" id=""useroptionstbl"">
        <tr>
            <td><input type=""checkbox"" id=""NoMailAsUser"" name=""NoMailAsUser"" class=""customswitch"" ");
            // Read from the user object rather than agconf, so this switch works for users who are
            // not agents.
            if (LS.User.Current().NoMailAsUser)
            {
                __w.Write("checked=\"checked\"");
            }
            __w.Write(@"/></td>
            <td><label for=""NoMailAsUser"" style=""white-space: nowrap;"">");
            __w.Write(LS.Tr.Do("Don't send helpdesk E-mails"));
            __w.Write(@"</label></td>
            <td width=""100%"">&nbsp;</td>
        </tr>
        ");
            // Shown only while the dark-mode feature toggle is on. The label and the "New" badge
            // are literal text and are not passed through LS.Tr.Do.
            if (FeatureTogglesProvider.IsDarkModeEnabled)
            {
                __w.Write("\n            <tr class=\"is-new\">\n                <td><input type=\"checkbox\" id=\"darkmode\" name=\"darkmode\" class=\"customswitch\" ");
                if (LS.User.Current().DarkMode)
                {
                    __w.Write("checked=\"checked\"");
                }
                __w.Write("/></td>\n                <td><label for=\"darkmode\" style=\"white-space: nowrap;\">Dark mode</label></td>\n                <td width=\"100%\"><span class=\"newMenuItem\" style=\"float: right; margin-right: 5px;\">New</span></td>\n            </tr>\n        ");
            }
            __w.Write(@"
    </table>

    <div class=""userdetailsActions"" style=""margin-bottom: 0px; padding-bottom: ");
            // Bottom padding is 6px for custom-auth users, who get the logout bar below with its
            // own 16px padding, and 16px for everyone else.
            __w.Write(HttpUtility.HtmlEncode((LS.User.Current().CustomAuth ? 6 : 16)));
            __w.Write(@"px;"">
        <label style=""float: left; margin-bottom: 16px;""><strong>General actions</strong></label>
        <div style=""float: left;"">
            ");
            // The agent check comes first, so for other users Application["personalfooter"] is
            // never read. For agents, the entry must be a boxed bool: a missing key throws
            // NullReferenceException, and another type throws InvalidCastException.
            if (LS.User.Current().IsAgent() && ((bool)(Application["personalfooter"])))
            {
                __w.Write("\n                <a class=\"userdetailsButton\" href=\"#\" id=\"changefooter\"><img align=\"absbottom\" alt=\"\" src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/footer_blue.png\"/>&nbsp;<span>");
                __w.Write(LS.Tr.Do("Change signature"));
                __w.Write("</span></a>\n            ");
            }
            // The configured-user-info link is written for every user.
            __w.Write("\n            <a class=\"userdetailsButton\" title=\"");
            __w.Write(LS.Tr.Do("Configured user info"));
            __w.Write("\" id=\"userconfiglnk\" href=\"#\"><img width=\"16\" height=\"16\" style=\"float: left;\" align=\"absbottom\" src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/gearb24.png\" alt=\"\"/>&nbsp;");
            __w.Write(LS.Tr.Do("Configured user info"));
            __w.Write("</a>\n            ");
            // hdSettings is read for every user here. Taken together, the two tests show the link
            // when shortcuts are on globally and the user is either not an agent or an agent whose
            // own shortcuts switch is on. Thanks to short-circuiting, agconf is read only for
            // agents.
            if ((bool.Parse(hdSettings.Rows[0]["shortcuts"].ToString())))
            {
                if ((LS.User.Current().IsAgent() == false || ((LS.User.Current().IsAgent() && bool.Parse(agconf.Rows[0]["shortcuts"].ToString())))))
                {
                    __w.Write("\n                <a class=\"userdetailsButton\" title=\"");
                    __w.Write(LS.Tr.Do("Helpdesk shortcuts info"));
                    __w.Write("\" id=\"shortcutsinfo\" href=\"#\"><img width=\"16\" height=\"16\" style=\"float: left;\" align=\"absbottom\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/keyboard.png\" alt=\"\">&nbsp;");
                    __w.Write(LS.Tr.Do("Helpdesk shortcuts info"));
                    __w.Write("</a>\n            ");
                }
            }
            __w.Write(@"
        </div>
    </div>

    ");
            // Only custom-auth users get the logout link and clock. The lo=1 query is passed to
            // the login page.
            if (LS.User.Current().CustomAuth)
            {
                __w.Write(@"
        <div class=""userdetailsDivider"" style=""margin-top: 0px; margin-bottom: 0px;"">&nbsp;</div>
        <div class=""userdetailsActions"" style=""float: left; margin-top: 0px; padding-bottom: 16px;"">
            <a href=""");
                __w.Write(LS.General.PathPrefix());
                __w.Write("login.aspx?lo=1\" id=\"custlogout\" data-cy=\"custlogout\">");
                __w.Write(LS.Tr.Do("Log out"));
                __w.Write(@"</a>
            <span style=""float: right; margin: 5px 15px;"">");
                // Formats the current UTC time with the user's TimeFormat under the current
                // culture. An invalid custom pattern throws FormatException, and a null or empty
                // one falls back to the general "G" pattern.
                __w.Write(HttpUtility.HtmlEncode(DateTime.UtcNow.ToString(LS.User.Current().TimeFormat)));
                __w.Write(@" UTC</span>
        </div>
    ");
            }
        }

        /// <summary>
        /// Sets page-wide options, builds the form and adds it as the page's only parsed child,
        /// then routes page rendering to __Render__control1. The form must be added first, because
        /// that renderer reaches it as Controls[0].
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="Generated code with complex event handlers")]
        private void __BuildControlTree(global::ASP.usersettings_aspx __ctrl)
        {
            // Response text goes out as UTF-8, which matters for the text in the option labels.
            __ctrl.ResponseEncoding = "utf-8";
            // View state is switched off for the whole page, so nothing on it relies on
            // round-tripped state.
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            // Runs during tree construction, so the culture is set before anything on the page is
            // rendered.
            this.InitializeCulture();
            System.Web.UI.HtmlControls.HtmlForm @__ctrl1 = this.__BuildControlfrmusersettings();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            // Adding the form through IParserAccessor places it in the page's Controls collection
            // at index 0.
            @__parser.AddParsedSubObject(@__ctrl1);
            // Page output is written entirely by __Render__control1, not by the default child
            // rendering.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }

        /// <summary>
        /// Writes cache-prevention headers, the client script and the arrow span, then renders the
        /// form last. The script therefore comes before the markup it binds to in the output.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            // All three settings together make the browser refetch the panel each time, so it
            // always shows current values. Expires = -1 is in minutes and means already expired.
            this.Response.CacheControl = "no-cache";
            this.Response.AddHeader("Pragma", "no-cache");
            this.Response.Expires = -1;
            // Handlers are removed with off before being added with on, so running this markup
            // again in the same document leaves one handler per event rather than stacking
            // duplicates. A select change posts the whole serialized form to action=datelang and
            // reloads the page unless the changed id is ticketfilters or ticketssort. An input
            // change posts to action=agentmails and reloads only for shortcuts or darkmode. Both
            // posts carry every field, and unchecked boxes are left out of serialize's output.
            __w.Write(@"
<script type=""text/javascript"">
    $(document).ready(function() {
        $("".infoIcon"").tooltip();

        $('#frmusersettings select').each(function () {
            $(this).LSSlimSelect(false);
        });
        $('#userdetailsdiv').css('max-height', parseInt($(window).height()) - 100 + 'px');
    });

    $(""#dateformat, #language, #sortascending, #ticketfilters, #ticketssort, #firstdayoftheweek"").off(""change"");
    $(""#dateformat, #language, #sortascending, #ticketfilters, #ticketssort, #firstdayoftheweek"").on(""change"", function (event) { 
        var eleid = $(this).attr('id');
        $.post(""");
            // Both posts go back to this same page; the action query value tells the two kinds of
            // update apart.
            __w.Write(LS.General.PathPrefix());
            __w.Write(@"usersettings.aspx?action=datelang"", $(""#frmusersettings"").serialize(), function (data) {
            //refresh page?
            if(eleid != 'ticketfilters' && eleid != 'ticketssort') window.location.reload();

        });
    });
    
    $('#frmusersettings input').off('change');
    $('#frmusersettings input').on('change', function () {
        var eleid = $(this).attr('id');
        $.post(""");
            __w.Write(LS.General.PathPrefix());
            __w.Write(@"usersettings.aspx?action=agentmails"", $(""#frmusersettings"").serialize(), function (data) {
            if (eleid === 'shortcuts' || eleid === 'darkmode') window.location.reload();
        });
    });

    $('#changefooter').off('click');
    $('#changefooter').on('click', function (e) {
        e.preventDefault();
        StandardAppendDialog('");
            __w.Write(LS.General.PathPrefix());
            __w.Write("helpdesk/HelpdeskActions.aspx?action=changefooter', '");
            // The JS encoding option is used wherever the text lands inside a single-quoted script
            // string rather than in HTML.
            __w.Write(LS.Tr.Do("Change personal signature", encoding: LS.Tr.TranslationEncoding.JS));
            __w.Write(@"', function (data) {
            data = JSON.parse(data);
            if (data.Error) {
                CustomAlert(data.Emsg, 'Error', 'error');
            }
        });
    });

    $('#userdetailsdiv').css('height', 'auto');

    $(document).off('click', '#userconfiglnk');
    $(document).on('click', '#userconfiglnk', function(e) {
        e.preventDefault();
        StandardDialog('");
            __w.Write(LS.General.PathPrefix());
            __w.Write("helpdesk/HelpdeskActions.aspx?action=userconfig', '");
            // Same JS-encoded title pattern as the signature dialog; this dialog's callback does
            // nothing with the response.
            __w.Write(LS.Tr.Do("Configured user info", encoding: LS.Tr.TranslationEncoding.JS));
            __w.Write(@"', function (data) {});
    });

    $(document).off('click', '#shortcutsinfo');
    $(document).on('click', '#shortcutsinfo', function (e) {
        e.preventDefault();
        StandardDialog('");
            __w.Write(LS.General.PathPrefix());
            __w.Write("GlobalActions.aspx?action=shortcutinfo', '");
            // Shortcut info is loaded from GlobalActions.aspx instead of the helpdesk actions page
            // used by the two dialogs above.
            __w.Write(LS.Tr.Do("Helpdesk shortcuts info", encoding: LS.Tr.TranslationEncoding.JS));
            __w.Write(@"');
    });

    $(document).off('change', '#agentoptionstbl input');
    $(document).on('change', '#agentoptionstbl input', function() {
        if ($(this).prop('checked')) $(this).parent().parent().find('img').hide();
        else $(this).parent().parent().find('img').show();
    });
</script>
<span id=""usersettingsarrow"" style=""background-image: url(");
            // The arrow is absolutely positioned 16px above its container's top edge.
            __w.Write(LS.General.PathPrefix());
            __w.Write(@"images/tarrow.png); width: 16px; height: 16px; display: block;
     position: absolute; top:-16px; right: 16px;""></span>
");
            // Controls[0] is the form added in __BuildControlTree. Rendering it writes the form
            // tag and hands its body to __Renderfrmusersettings.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\n");
        }

        /// <summary>
        /// Order matters here. The base setup runs first, then the control tree is built, then the
        /// shared file dependencies are attached, and finally request validation is switched on for
        /// the incoming collections.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.usersettings_aspx.__fileDependencies);
            // Once this is on, dangerous-looking input in the form, query string or cookies raises
            // an error when those collections are read later in the request.
            this.Request.ValidateInput();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            // Returns a fixed identifier for this page type. It must stay the same across
            // requests, because the page framework uses it when checking state posted back to the
            // page.
            return 1558779654;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            // Defers to Page.ProcessRequest, which runs the full page lifecycle, starting with
            // FrameworkInitialize and ending with the render delegates above.
            base.ProcessRequest(context);
        }
    }
}
