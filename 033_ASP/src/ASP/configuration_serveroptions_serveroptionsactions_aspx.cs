/*
 * Serves a configuration page whose output depends on the action query value. For
 * checkwarrantyprerequisites it emits a dialog script and a form that can first ask whether to
 * move warranty tracking to the ServerName scanserver, then starts and polls an
 * Internet-connectivity check on that server. For editwarrantykeys it emits a form filled from the
 * first warranty API key record for the requested id. FrameworkInitialize builds the two forms as
 * page children in a fixed order, and the page's render delegate later picks one by index. Other
 * actions, and any postback, render nothing.
 */
namespace ASP
{
    using LS.Controllers.Warranty;
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Caching;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

    public class configuration_serveroptions_serveroptionsactions_aspx : configuration_ServerOptions_ServerOptionsActions, IHttpHandler
    {
        /// <summary>
        /// Shared by every instance of the page type: it is set after the first constructor run has
        /// built __fileDependencies, so later instances reuse that list instead of rebuilding it.
        /// </summary>
        private static bool @__initialized;
        private static object @__fileDependencies;

        [System.Diagnostics.DebuggerNonUserCode()]
        public configuration_serveroptions_serveroptionsactions_aspx()
        {
            AppRelativeVirtualPath = "~/configuration/ServerOptions/ServerOptionsActions.aspx";
            if ((@__initialized == false))
            {
                // The markup file and its code file are both registered, and FrameworkInitialize
                // attaches the result to each page instance.
                string[] @__fileList = new string[] {
                        "~/configuration/ServerOptions/ServerOptionsActions.aspx",
                        "~/configuration/ServerOptions/ServerOptionsActions.aspx.cs"};
                @__fileDependencies = this.GetWrappedFileDependencies(@__fileList);
                @__initialized = true;
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlcheckWarrantyPrerequisitesForm()
        {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            // Assigns the base-page field before returning, so that field and child 0 of the page
            // tree are the same form instance.
            this.checkWarrantyPrerequisitesForm = @__ctrl;
            @__ctrl.ID = "checkWarrantyPrerequisitesForm";
            @__ctrl.Attributes["class"] = "frmConfigPopup";
            @__ctrl.Attributes["style"] = "width: 470px;";

            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__RendercheckWarrantyPrerequisitesForm));

            return @__ctrl;
        }

        /// <summary>
        /// Writes the check dialog. When a tracker already exists, a confirmation pane is shown and
        /// the prerequisites pane starts hidden. The error text, success text, success icon and
        /// failure icon all start hidden, with only the spinner visible. The polling script reveals
        /// the matching ones.
        /// </summary>
        private void @__RendercheckWarrantyPrerequisitesForm(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer)
        {
            @__w.Write("\n            ");

            // WarrantyTracker is non-null only when another server already tracks warranty, so the
            // confirmation names both the new and the current server.
            if (this.WarrantyTracker != null)
            {

            @__w.Write("\n                <div id=\"warrantyServerConfirmPane\">\n                    Are you sure you want to change the scanserver tracking warranty to <b>");

            @__w.Write(System.Web.HttpUtility.HtmlEncode(ServerName));

            @__w.Write("</b> (currently done by <b>");

            @__w.Write(System.Web.HttpUtility.HtmlEncode(WarrantyTracker.ServerName));

            @__w.Write("</b>)? This requires <b>");

            @__w.Write(System.Web.HttpUtility.HtmlEncode(ServerName));

            @__w.Write("</b> to have an Internet connection to the manufacturer warranty source locations.\n                </div>\n            ");

            }

            @__w.Write("\n            <div id=\"warrantyPrerequisitesPane\" ");

            // Hidden only in the confirm case; the Yes handler in the page script shows this pane
            // and starts the checks.
            if (this.WarrantyTracker != null)
            {

            @__w.Write("style=\"display: none;\"");

            }

            @__w.Write(">\n                <div id=\"warrantyPrerequisiteError\" class=\"rred\" style=\"font-weight: bold; display: none;\">\n                    <p>\n                        Scanserver <b>");

            @__w.Write(System.Web.HttpUtility.HtmlEncode(ServerName));

            @__w.Write("</b> has no internet connection for warranty scanning.\n                    </p>\n                    ");

            // The "keeping the current server" note makes sense only when a current tracker
            // exists, so it is omitted otherwise.
            if (this.WarrantyTracker != null)
            {

            @__w.Write("\n                        <p>\n                            Keeping the current <b>");

            @__w.Write(System.Web.HttpUtility.HtmlEncode(WarrantyTracker.ServerName));

            @__w.Write("</b> as the scanning server to track warranty.\n                        </p>\n                    ");

            }

            @__w.Write("\n                </div>\n                <p id=\"warrantyPrerequisiteSuccess\" style=\"color: #43A047; font-weight: bold; display: none;\">\n                    Scanserver <b>");

            @__w.Write(System.Web.HttpUtility.HtmlEncode(ServerName));

            @__w.Write("</b> can connect to the online manufacturer warranty source.\n                </p>\n                <table cellspacing=\"0\" cellpadding=\"0\" style=\"margin-left: -19px; width: 500px;\">\n                    <tbody>\n                        <tr class=\"ne\">\n                            <td style=\"padding: 10px 20px; width: 100%;\">\n                                <b>Checking Internet connection</b>\n                            </td>\n                            <td style=\"padding: 10px;\">\n                                <img alt=\"\" width=\"16\" height=\"16\" src=\"");

            // PathPrefix is prepended to each image path so the icons resolve from this page's
            // folder depth.
            @__w.Write(LS.General.PathPrefix());

            @__w.Write("img/spinner.gif\" class=\"prerequisiteVerifying\"/>\n                                <img alt=\"\" width=\"16\" height=\"16\" src=\"");

            @__w.Write(LS.General.PathPrefix());

            @__w.Write("images/check-circle.png\" class=\"prerequisiteSuccess\" style=\"display: none;\"/>\n                                <img alt=\"\" width=\"16\" height=\"16\" src=\"");

            @__w.Write(LS.General.PathPrefix());

            @__w.Write("images/cross-circle.png\" class=\"prerequisiteFailure\" style=\"display: none;\"/>\n                            </td>\n                        </tr>\n                    </tbody>\n                </table>\n            </div>\n        ");

        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControleditWarrantyKeyForm()
        {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.editWarrantyKeyForm = @__ctrl;
            @__ctrl.ID = "editWarrantyKeyForm";
            @__ctrl.Attributes["class"] = "frmConfigPopup";
            @__ctrl.Attributes["style"] = "width: 360px;";

            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__RendereditWarrantyKeyForm));

            return @__ctrl;
        }

        /// <summary>
        /// Writes the key editing form for the record identified by the id query value.
        /// </summary>
        private void @__RendereditWarrantyKeyForm(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer)
        {
            @__w.Write("\n        ");

            // int.Parse throws if id is missing or not numeric, and First throws if GetAll returns
            // no record, so this form only renders for an existing key id. When several records
            // come back, only the first is used.
            var apiKey = WarrantyApiKeyController.GetAll(int.Parse(Request["id"])).First();

            @__w.Write("\n        <table cellspacing=\"0\" cellpadding=\"2\">\n            <tr>\n                <td colspan=\"2\">Editing warranty API key for <b>");

            @__w.Write(System.Web.HttpUtility.HtmlEncode(apiKey.Type));

            @__w.Write("</b></td>\n            </tr>\n            <tr><td colspan=\"2\"></td></tr>\n            <tr>\n                <td><label for=\"Key\">Key:</label></td>\n                <td><input type=\"password\" id=\"Key\" name=\"Key\" value=\"");

            // HtmlEncode also escapes quotes, so a stored value cannot end the value attribute
            // early.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(apiKey.Key));

            @__w.Write("\" style=\"width: 260px;\"/></td>\n            </tr>\n            <tr>\n                <td><label for=\"Secret\">Secret:</label></td>\n                <td><input type=\"password\" id=\"Secret\" name=\"Secret\" value=\"");

            @__w.Write(System.Web.HttpUtility.HtmlEncode(apiKey.Secret));

            @__w.Write("\" style=\"width: 260px;\"/></td>\n            </tr>\n        </table>\n    ");

        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(configuration_serveroptions_serveroptionsactions_aspx @__ctrl)
        {
            // Page settings are applied and InitializeCulture runs before the child forms are
            // created.
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl1;
            // Added first, so it becomes Controls[0], the index the render delegate uses for the
            // check action.
            @__ctrl1 = this.@__BuildControlcheckWarrantyPrerequisitesForm();
            @__ctrl.AddParsedSubObject(@__ctrl1);
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2;
            // Added second, so it becomes Controls[1] for the editwarrantykeys action. Reordering
            // these two calls would swap which form each action shows.
            @__ctrl2 = this.@__BuildControleditWarrantyKeyForm();
            @__ctrl.AddParsedSubObject(@__ctrl2);
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.@__Render__control1));
        }

        /// <summary>
        /// Chooses output by the action query value. Each branch writes script or markup and then
        /// renders exactly one child form. Neither branch runs on postback.
        /// </summary>
        private void @__Render__control1(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer)
        {
            if (Request["action"] == "checkwarrantyprerequisites" && !IsPostBack)
            {

            // When the service is down, only an alert script is written. It clicks the dialog's
            // Cancel button on load, and the return skips the form entirely.
            if (ServiceDown)
            {

            @__w.Write("\n        <script type=\"text/javascript\">\n            $(document).ready(function () {\n                CustomAlert('Scanserver ");

            @__w.Write(System.Web.HttpUtility.HtmlEncode(ServerName));

            @__w.Write(" is down.', 'Warning', 'warning');\n                $('.ui-dialog .ui-dialog-buttonset #dialogCancel').trigger('click');\n            });\n        </script>\n    ");

                return;
            }

            // OK stays disabled until a poll reports success, so the dialog cannot be confirmed
            // before the check passes.
            @__w.Write("\n        <script type=\"text/javascript\">\n            var checkWarrantyPrerequisiteResultsTimeout;\n\n            $(document).ready(function () {\n                $('.ui-dialog .ui-dialog-buttonset #dialogOK').addClass('ui-state-disabled').attr('disabled', 'disabled');\n                ");

                // With an existing tracker, OK is hidden and replaced by a Yes button, and Cancel
                // is relabelled No. Checks start only after Yes. Without a tracker, checks start
                // as soon as the document is ready.
                if (WarrantyTracker != null)
                {

            @__w.Write("\n                    $('.ui-dialog .ui-dialog-buttonset #dialogOK').hide();\n                    $('.ui-dialog .ui-dialog-buttonset #dialogOK').after('<button id=\"confirmButton\" class=\"ui-button ui-widget ui-state-default ui-corner-all ui-button-text-only\" role=\"button\">Yes</button>');\n                    $('.ui-dialog .ui-dialog-buttonset #dialogCancel span').text('No');\n                ");

                }
                else
                {

            @__w.Write("\n                    startWarrantyPrerequisiteChecks();\n                ");

                }

            // The handler is removed before being bound, so loading this markup into the dialog
            // again does not stack click handlers. Clicking Yes swaps panes, restores the Cancel
            // label, shows OK again and starts the checks.
            @__w.Write("\n            });\n\n            $(document).off('click', '.ui-dialog .ui-dialog-buttonset #confirmButton');\n            $(document).on('click', '.ui-dialog .ui-dialog-buttonset #confirmButton', function (e) {\n                e.preventDefault();\n                $('#warrantyServerConfirmPane').hide();\n                $('#warrantyPrerequisitesPane').show();\n                $('.ui-dialog .ui-dialog-buttonset #dialogCancel span').text('Cancel');\n                $(this).hide();\n                $('.ui-dialog .ui-dialog-buttonset #dialogOK').show();\n                startWarrantyPrerequisiteChecks();\n            });\n\n            function startWarrantyPrerequisiteChecks() {\n                $.post('");

            @__w.Write(LS.General.PathPrefix());

            @__w.Write("configuration/ServerOptions/ServerOptionsActions.aspx?action=startwarrantyprerequisitechecks', { servername: '");

            @__w.Write(System.Web.HttpUtility.HtmlEncode(ServerName));

            // Once the start request returns without Error, the first results poll is scheduled
            // 5000 ms later. An Error shows an alert and nothing is polled.
            @__w.Write("' }, function (data) {\n                    if (data.Error) {\n                        CustomAlert(data.Emsg, 'Error', 'error');\n                    }\n                    else {\n                        checkWarrantyPrerequisiteResultsTimeout = setTimeout(function () { checkWarrantyPrerequisiteResults(); }, 5000);\n                    }\n                });\n            }\n\n            function checkWarrantyPrerequisiteResults() {\n                $.post('");

            @__w.Write(LS.General.PathPrefix());

            @__w.Write("configuration/ServerOptions/ServerOptionsActions.aspx?action=checkwarrantyprerequisiteresults', { servername: '");

            @__w.Write(System.Web.HttpUtility.HtmlEncode(ServerName));

            // The result poll handles each ReturnValue as follows. '0' shows the success icon and
            // text and enables OK. '1' shows the failure icon and error text and leaves OK
            // disabled. Any other value schedules another poll 5000 ms later. Polling also stops
            // when the form is no longer in the page, or when the response carries Error.
            @__w.Write("' }, function (data) {\n                    data = JSON.parse(data);\n                    if (!data.Error) {\n                        if ($('#checkWarrantyPrerequisitesForm').length > 0) {\n                            if (data.ReturnValue === '0') {\n                                $('#checkWarrantyPrerequisitesForm .prerequisiteVerifying').hide();\n                                $('#checkWarrantyPrerequisitesForm .prerequisiteSuccess').show();\n                                $('#checkWarrantyPrerequisitesForm #warrantyPrerequisiteSuccess').show();\n                                $('.ui-dialog .ui-dialog-buttonset #dialogOK').removeClass('ui-state-disabled').removeAttr('disabled');\n                            }\n                            else if (data.ReturnValue === '1') {\n                                $('#checkWarrantyPrerequisitesForm .prerequisiteVerifying').hide();\n                                $('#checkWarrantyPrerequisitesForm .prerequisiteFailure').show();\n                                $('#checkWarrantyPrerequisitesForm #warrantyPrerequisiteError').show();\n                            }\n                            else {\n                                checkWarrantyPrerequisiteResultsTimeout = setTimeout(function () { checkWarrantyPrerequisiteResults(); }, 5000);\n                            }\n                        }\n                    }\n                    else {\n                        CustomAlert(data.Emsg, 'Error', 'error');\n                    }\n                });\n            }\n        </script>\n        ");

            // Index 0 is the check form because __BuildControlTree adds it first.
            parameterContainer.Controls[0].RenderControl(@__w);

            @__w.Write("\n    ");

                // Ends rendering so the editwarrantykeys branch is never reached in the same
                // response.
                return;
            }
            if (Request["action"] == "editwarrantykeys" && !IsPostBack)
            {

            // Index 1 is the key editing form, the second child added in __BuildControlTree.
            parameterContainer.Controls[1].RenderControl(@__w);

            @__w.Write("\n");

            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            // The base class initializes first. The control tree is built next, so both forms
            // exist before rendering, and then the shared file dependencies are attached to this
            // instance.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            // Returns the same constant for every instance of this page type.
            return 919607810;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(HttpContext context)
        {
            // Hands the request to the base page pipeline, which calls FrameworkInitialize and
            // later invokes the render delegates.
            base.ProcessRequest(context);
        }
    }
}
