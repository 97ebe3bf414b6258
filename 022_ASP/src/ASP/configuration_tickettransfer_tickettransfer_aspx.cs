/*
 * Renders the ticket-import configuration page inside Config.master through two content templates:
 * HeadContent writes the title, a row-striping style and a jQuery upload script, and MainContent
 * writes the template link, import instructions, file picker, progress indicator and result
 * panels. The constructor builds the file-dependency list once per process into static fields, and
 * FrameworkInitialize then builds the control tree, attaches that list and turns on request
 * validation. The head script posts the chosen .CSV to
 * helpdesk/HelpdeskActions.aspx?action=importtickets and fills elements that only MainContent
 * defines, so element ids must match across both templates.
 */
using System;
using System.Diagnostics;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using ASP;
using LS;
using LS.CustomControls;

namespace ASP;

/// <summary>
/// Derives from configuration_TicketTransfer_TicketTransfer, so that class's Page_Load role check
/// runs on every request before the templates render.
/// </summary>
public class configuration_tickettransfer_tickettransfer_aspx : configuration_TicketTransfer_TicketTransfer, IHttpHandler
{
    /// <summary>
    /// Static, so it is shared by every instance in the app domain; once true, later constructors
    /// reuse __fileDependencies instead of rebuilding it.
    /// </summary>
    private static bool __initialized;

    /// <summary>
    /// Result of GetWrappedFileDependencies; it is read back only by AddWrappedFileDependencies in
    /// FrameworkInitialize.
    /// </summary>
    private static object __fileDependencies;

    [DebuggerNonUserCode]
    public configuration_tickettransfer_tickettransfer_aspx()
    {
        // Set on every construction, unlike the dependency list, because it is per-instance state.
        base.AppRelativeVirtualPath = "~/configuration/TicketTransfer/TicketTransfer.aspx";
        if (!__initialized)
        {
            // Six entries: the page, Config.master and main.master, each followed by its code
            // file.
            __fileDependencies = GetWrappedFileDependencies(new string[6] { "~/configuration/TicketTransfer/TicketTransfer.aspx", "~/configuration/TicketTransfer/TicketTransfer.aspx.cs", "~/configuration/Config.master", "~/configuration/Config.master.cs", "~/main.master", "~/main.master.cs" });
            __initialized = true;
        }
    }

    [DebuggerNonUserCode]
    private void __BuildControlContent1(Control __ctrl)
    {
        // The HeadContent control gets a render delegate instead of child controls, so its markup
        // is written straight to the output when it renders.
        __ctrl.SetRenderMethodDelegate(__RenderContent1);
    }

    /// <summary>
    /// In the script, choosing a file stores the input's FileList and enables #importBtn. A click
    /// while ready sends only the first file, under form key "importFile", after clearing ready and
    /// disabling the button, so repeated clicks do nothing until another file is chosen.
    /// </summary>
    private void __RenderContent1(HtmlTextWriter __w, Control parameterContainer)
    {
        // The handlers are bound through $(document).on, so they work even though #importFileInput
        // and #importBtn are written later by MainContent.
        __w.Write("\n        <title>Import Tickets | Configuration</title>\n    <style>\n         .standardTable tr:nth-child(even) {\n             background: none repeat scroll 0 0 var(--global-neutral-10);\n         }\n    </style>\n    <script type=\"text/javascript\">\n            var importFile;\n            var ready = false;\n            \n            $(document).ready(function() {\n                $(\"#navigationLeft a#tickettransfer\").addClass(\"active\");\n            });\n\n            $(document).on('change', '#importFileInput', function (event) {\n                importFile = event.target.files;\n                ready = true;\n                $('#importBtn').removeClass('disabled');\n            });\n\n            $(document).on('click', \"#importBtn\", function () {\n                if (ready) {\n                    var data = new FormData();\n                    data.append(\"importFile\", importFile[0]);\n                    $('#frfileupload').contents().find('#loading').css(\"visibility\", \"visible\");\n                    ready = false;\n                    $('#importBtn').addClass('disabled');\n\n                    $.ajax({\n                        url: '");
        // The prefix goes straight into the JavaScript string, so the POST target is the prefix
        // followed by helpdesk/HelpdeskActions.aspx?action=importtickets.
        __w.Write(General.PathPrefix());
        // With processData and contentType false, jQuery sends the FormData as multipart
        // unchanged. With dataType 'json', a reply that does not parse goes to the error callback,
        // which only hides #loading and resets the input after 1000 ms.
        __w.Write("helpdesk/HelpdeskActions.aspx?action=importtickets',\n                        type: 'POST',\n                        data: data,\n                        cache: true,\n                        dataType: 'json',\n                        processData: false,\n                        contentType: false,\n                        beforeSend: function () {\n                            ready = false;\n                            $(\"#importInfo\").hide(\"slide\", { direction: 'up' }, 600, function () {\n                                $(\"#loading\").show(\"fade\");\n                            });\n                        },\n                        success: function (data) {\n                            $(\"#errormessage\").remove();\n                            if (!data.error) {\n                                $(\"#messageIcon\").attr(\"src\", \"");
        __w.Write(General.PathPrefix());
        // On success, any earlier #errormessage span has already been removed so messages never
        // stack; data.success is shown, and the failure row and #rowErrors are hidden.
        __w.Write("images/evinformation.png\");\n                                $(\"#messageblock\").append($(\"<span/>\", { id: \"errormessage\", text: \"The ticket import was successful.\" }));\n                                $(\"#importInfo\").show(\"slide\", { direction: 'up' }, 1000);\n                                $(\"#successCount\").html(data.success).parent().parent().show();\n                                $(\"#failCount\").html(data.failure).parent().parent().hide();\n                                $('#rowErrors').hide();\n\n                            } else {\n                                $(\"#messageIcon\").attr(\"src\", \"");
        __w.Write(General.PathPrefix());
        // On error, data.message is shown in red with data.failure, #rowErrors' tbody is emptied,
        // and one row is added per data.rowerrors entry using rowNumber and message; two entries
        // for rows 4 and 9 give two rows, and an empty array hides the table. Both branches reset
        // the input after 1000 ms through resetForm.
        __w.Write("images/everror.png\");\n                                $(\"#messageblock\").append($(\"<span/>\", { id: \"errormessage\", text: data.message }).css(\"color\", \"light-dark(var(--global-red-100), var(--global-red-90))\"));\n                                $(\"#successCount\").html(data.success).parent().parent().hide();\n                                $(\"#failCount\").html(data.failure).parent().parent().show();\n\n                                var table = $(\"#rowErrors\");\n                                table.find(\"tbody\").empty();\n\n                                if (data.rowerrors.length != 0) {\n                                    $.each(data.rowerrors, function (index, rowError) {\n                                        var row = $(\"<tr/>\");\n                                        row.append($(\"<td/>\").text(rowError.rowNumber).css(\"padding-left\", \"5px\"));\n                                        row.append($(\"<td/>\").text(rowError.message).css(\"color\", \"light-dark(var(--global-red-100), var(--global-red-90))\"));\n                                        table.append(row);\n\n                                    });\n                                    table.show();\n                                } else {\n                                    table.hide();\n                                }\n                                timeout = window.setTimeout(function () {\n                                    $(\"#loading\").hide(\"fade\", function () {\n                                        $(\"#importInfo\").show(\"slide\", { direction: 'up' }, 600, function () { });\n                                    });\n                                }, 700);\n\n                            }\n                            $(\"#loading\").hide();\n                            setTimeout(function () { if ($(\"#loading\").css('display') != 'none') $(\"#loading\").hide(); resetForm(); }, 1000);\n                        },\n                        error: function (data, error) {\n                            $(\"#loading\").hide();\n                            setTimeout(function () { if ($(\"#loading\").css('display') != 'none') $(\"#loading\").hide(); resetForm(); }, 1000);\n                        }\n                    });\n                }\n            });\n            \n            function resetForm() {\n                resetFormElement($('#importFileInput'));\n            }\n    </script>\n");
    }

    [DebuggerNonUserCode]
    private void __BuildControlContent(Control __ctrl)
    {
        // The same delegate approach, used for MainContent.
        __ctrl.SetRenderMethodDelegate(__RenderContent);
    }

    /// <summary>
    /// The ids written here (importFileInput, importBtn, loading, importInfo, messageblock,
    /// messageIcon, successCount, failCount, rowErrors) are the ones the head script looks up;
    /// #loading and #importInfo start hidden.
    /// </summary>
    private void __RenderContent(HtmlTextWriter __w, Control parameterContainer)
    {
        __w.Write("\n    ");
        // HtmlTextWriter.Write(object) writes the object's string form, so the bar appears as
        // whatever that conversion yields, not through control rendering.
        __w.Write(new LsConfigBarControl
        {
            Title = "Import Tickets",
            Top = true
        });
        __w.Write("\n            <div>\n                <a href=\"");
        __w.Write(General.PathPrefix());
        // The backslash in the href is treated as a path separator by browsers following the URL
        // standard for http URLs.
        __w.Write("templates\\ImportTickets.xlsx\"><img width=\"16\" height=\"16\" align=\"absbottom\" src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/page_excel.png\"/> Download Import Template</a>\n            </div>\n            <div class=\"lijntje\" style=\"margin: 15px 0; width: 615px\"></div>\n            <div class=\"yellowmessage\" style=\"width:600px;\">\n                <table>\n                    <tr>\n                        <td valign=\"top\"><img style=\"width: 16px; height: 16px;\" alt=\"\" align=\"absbottom\" src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/lightbulb.png\" /></td>\n                        <td valign=\"top\">\n                            Consecutive rows with the same value for the OLD_TICKET_ID column will be imported as notes of a single ticket.\n                            <br /><br />\n                            The date format used in your .CSV must be the same one configured in the upper right corner of the web console, followed by the time. If your date format is ");
        // Quotes are stripped because .NET custom format strings use them to mark literal text, so
        // dd'/'MM'/'yyyy is shown as dd/MM/yyyy. The value is HTML-encoded because it comes from
        // the user's settings.
        __w.Write(HttpUtility.HtmlEncode(LS.User.Current().DateFormat.Replace("'", "")));
        __w.Write(" for instance, a correct date entry would be ");
        // The sample uses the server's current local time in the user's format plus " hh:mm"; hh
        // is the 12-hour clock with no AM/PM marker, so 15:30 prints as 03:30.
        __w.Write(HttpUtility.HtmlEncode(DateTime.Now.ToString(LS.User.Current().DateFormat + " hh:mm")));
        __w.Write(".\n                            <br /><br />\n                            Users and agents can be added using either their domain + username combination or e-mail address.\n                            <br /><br />\n                            If your tickets have CC users, submit their e-mail addresses in the CCUsers column, separating multiple users with '|'.\n                            <br /><br />\n                            If you've set up more custom fields for your tickets than indicated in the import template, add each field as a column at the end of the template's column list. Make sure to use the exact field name as configured under Configuration\\Ticket Content in the web console.\n                            <br /><br />\n                            If your tickets have attached files, place these files in the following website folder prior to importing your .CSV: ");
        // AppDomainAppPath is the application's physical root on the server, so the text shows the
        // absolute folder for attachment files.
        __w.Write(HttpUtility.HtmlEncode(HttpRuntime.AppDomainAppPath));
        __w.Write("helpdesk\\ticketimportfiles. Within your .CSV file, submit the file names in the Attachments column, separating multiple attachments with '|'.\n                            <br /><br />\n                            It is advised not to actively use the helpdesk while importing data.\n                        </td>\n                    </tr>\n                </table>\n            </div>\n            <div class=\"lijntje\" style=\"margin: 15px 0; width: 615px\"></div>\n            <div style=\"padding:6px; background: light-dark(rgb(248, 248, 248), var(--global-dark-20)); border: 1px solid rgb(189, 189, 189); border-radius: 3px;width: 600px; margin-bottom: 15px\">\n                <table style=\"width: 100%\">\n                     <tr>\n                         <td style=\"vertical-align: top\"><div style=\"width:96px;background: light-dark(var(--global-white-100), var(--global-dark-40));height: 21px;padding: 5px;border: 1px solid rgb(189, 189, 189);border-radius: 3px;\"><span style=\"position: relative; top: 3px;\">");
        __w.Write(Tr.Do("File location", Tr.TranslationEncoding.Html));
        // accept=".csv" sets the file dialog's filter. The button starts with class "disabled",
        // and only the script's change handler removes it.
        __w.Write(":</span></div></td>\n                         <td><input type=\"file\" accept=\".csv\" id=\"importFileInput\" name=\"importFileInput\" style=\"width:470px; border: 1px solid rgb(189, 189, 189); padding: 5px; border-radius: 4px; background: light-dark(var(--global-white-100), var(--global-dark-40));\"/></td>\n                     </tr>\n                     <tr>\n                         <td>&nbsp;</td>\n                         <td>\n                            <label style=\"margin-left: 15px;\">Only .CSV files are accepted.</label>\n                            <input style=\"float: right;\" type=\"button\" id=\"importBtn\" value=\"Import\" class=\"btn disabled\"/>\n                         </td>\n                     </tr>\n                </table>\n            </div>\n            <div style=\"display:none; text-align: center; vertical-align: central; margin:10px; width: 600px;\" id=\"loading\" >\n                <img class=\"loadingGif\" src=\"");
        __w.Write(General.PathPrefix());
        // #loading is shown by beforeSend and hidden again by both AJAX callbacks.
        __w.Write("images/loading.gif\" width=\"24\" height=\"24\"/>\n                <br class=\"clear\"/>\n                <span>");
        __w.Write(Tr.Do("Treating File", Tr.TranslationEncoding.Html));
        // #messageblock receives the #errormessage span, and the script swaps #messageIcon between
        // the information and error images.
        __w.Write(" ...</span>\n            </div>\n            <div style=\"display: none\" id=\"importInfo\">\n                    <div id=\"messageblock\" style=\"border: 1px solid rgb(189, 189, 189); border-radius: 4px; background: light-dark(rgb(248, 248, 248), var(--global-dark-30)); margin-bottom: 5px; padding:10px;width: 592px;\">\n                        <img src=\"");
        __w.Write(General.PathPrefix());
        __w.Write("images/evinformation.png\" style=\"vertical-align: middle\" id=\"messageIcon\" width=\"16\" height=\"16\"/>\n                    </div>\n                    <div style=\"background: light-dark(rgb(248, 248, 248), var(--global-dark-30)); padding: 10px; border-radius: 3px; border: 1px solid rgb(189, 189, 189);width: 592px;\">\n                        <div style=\"background: light-dark(var(--global-white-100), var(--global-dark-30)); padding: 5px; border-radius: 3px; margin-bottom: 5px; border: 1px solid rgb(158, 158, 158); display: inline-block;\">\n                            <table>\n                            <tbody>\n                                <tr>\n                                    <td><img src=\"/images/s1.png\" width=\"10\" height=\"10\"></td>\n                                    <td><span>Successful Imports:</span></td>\n                                    <td><span id=\"successCount\"></span></td>\n                                </tr>\n                                \n                                <tr>\n                                    <td><img src=\"/images/s2.png\" width=\"10\" height=\"10\"></td>\n                                    <td><span>Errors:</span></td>\n                                    <td><span id=\"failCount\"></span></td>\n                                </tr>\n                            </tbody>\n                            </table>\n                        </div>\n                        <table id=\"rowErrors\" class=\"standardTable configtable\" style=\"white-space: normal; float: inherit; width: 591px;\">\n                            <thead>\n                                <tr>\n                                    <th style=\"width: 25px\">Row</th>\n                                    <th>Message</th>\n                                </tr>\n                            </thead>\n                            <tbody></tbody>\n                        </table>\n                    </div>    \n            </div>                 \n");
    }

    [DebuggerNonUserCode]
    private void __BuildControlTree(configuration_tickettransfer_tickettransfer_aspx __ctrl)
    {
        // Set inside FrameworkInitialize, which runs before PreInit, the last point where a master
        // page may be assigned.
        __ctrl.MasterPageFile = "~/configuration/Config.master";
        __ctrl.ResponseEncoding = "utf-8";
        // The import goes by AJAX to HelpdeskActions.aspx, not by postback.
        __ctrl.EnableViewState = false;
        __ctrl.EnableEventValidation = false;
        InitializeCulture();
        // Each name must match a ContentPlaceHolder ID in the master page that receives the
        // template.
        AddContentTemplate("HeadContent", new CompiledTemplateBuilder(__BuildControlContent1));
        AddContentTemplate("MainContent", new CompiledTemplateBuilder(__BuildControlContent));
        ((IParserAccessor)__ctrl).AddParsedSubObject(new LiteralControl("\n"));
        ((IParserAccessor)__ctrl).AddParsedSubObject(new LiteralControl("\n"));
    }

    [DebuggerNonUserCode]
    protected override void FrameworkInitialize()
    {
        // Order matters: the base call comes first, the tree with its master page setting is built
        // next, then the constructor's dependency list is added.
        base.FrameworkInitialize();
        __BuildControlTree(this);
        base.AddWrappedFileDependencies(__fileDependencies);
        // Form, QueryString and Cookies are checked for potentially dangerous input on first read,
        // and HttpRequestValidationException is thrown on a match.
        base.Request.ValidateInput();
    }

    [DebuggerNonUserCode]
    public override int GetTypeHashCode()
    {
        // Fixed constant that the framework uses to identify this page class.
        return -948902190;
    }

    [DebuggerNonUserCode]
    public override void ProcessRequest(HttpContext context)
    {
        // Page.ProcessRequest runs the full lifecycle, including the base Page_Load.
        base.ProcessRequest(context);
    }
}
