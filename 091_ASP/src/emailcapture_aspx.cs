/*
 * Serves an unlock overlay page where a user pastes a license or trial key, written as one block
 * of styles, client script and markup. The constructor records the page's virtual path and, only
 * for the first instance, resolves its file dependencies into static fields shared by all later
 * instances. FrameworkInitialize then builds a control tree with no child controls, whose render
 * delegate writes the whole response in order. The delegate fills in per-request values: whether
 * the current user may manage keys, the site path prefix and a CSRF HTML fragment. The script uses
 * these values to pick which overlay screen to show.
 */
namespace ASP
{
    
    /// <summary>
    /// Page handler for the unlock overlay. It inherits page behaviour from EmailCapture and is
    /// reached as an IHttpHandler through ProcessRequest.
    /// </summary>
    public class emailcapture_aspx : global::EmailCapture, System.Web.IHttpHandler
    {
        /// <summary>
        /// Static flag that is false until the first constructor call has filled
        /// __fileDependencies. Each later instance skips that work.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Holds the wrapped dependency list built once in the constructor. FrameworkInitialize
        /// attaches it to every instance.
        /// </summary>
        private static object __fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public emailcapture_aspx()
        {
            string[] dependencies;
            // The virtual path is set on every instance before the static check, so every instance
            // reports the same path.
            base.AppRelativeVirtualPath = "~/EmailCapture.aspx";
            // Because both fields are static, dependency resolution runs only when the flag is
            // still false. That normally means only the first page instance in the application
            // domain.
            if ((global::ASP.emailcapture_aspx.__initialized == false))
            {
                dependencies = new string[2];
                dependencies[0] = "~/EmailCapture.aspx";
                dependencies[1] = "~/EmailCapture.aspx.cs";
                // Lists both the markup file and its code file, so that a change to either is
                // tracked as a dependency of this page.
                global::ASP.emailcapture_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.emailcapture_aspx.__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(emailcapture_aspx __ctrl)
        {
            // Both features are turned off while the tree is built, before any rendering. The
            // written output has no server-side form for them to track.
            this.EnableEventValidation = false;
            this.EnableViewState = false;
            // Culture is set here, during tree construction, so it is in place before the render
            // delegate writes any output.
            this.InitializeCulture();
            // With no child controls added, this delegate produces the entire page body. Its
            // writes appear in the output in the exact order they are made.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// Writes the response as a sequence of literal chunks with four dynamic values spliced
        /// between them. Several literals end in the middle of a JavaScript string or an HTML
        /// attribute, and the next write completes it. Changing the order of the writes or removing
        /// one would leave broken script or markup.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            // Styles for the overlay, the modal and the buttons, followed by the start of the
            // script. licenseIsFilledIn starts as true and is replaced when the document is ready.
            // The chunk ends inside the quoted hasRights value, so the next write supplies its
            // content.
            __w.Write("\n\n<style type=\"text/css\">\n#emailCaptureOverlay {\n    background: rgb(0,0,0,0.7);" +
                    "\n    position: fixed;\n    top: 0;\n    left: 0;\n    height: 100%;\n    width: 1" +
                    "00%;\n    display: flex;\n    align-items: center;\n    justify-content: center" +
                    ";\n    z-index: 999999;\n    color: #555555;\n    font-weight: 200;\n    line-heigh" +
                    "t: normal;\n    font-size: 16px;\n}\n#emailCaptureModal {\n    background: #f4f4f4" +
                    ";\n    border-radius: 4px;\n    width: 830px;\n    height: 715px;\n    font-family" +
                    ": \'Segoe UI\', Tahoma, Geneva, Verdana, sans-serif;\n    padding: 30px;\n    box-sizing" +
                    ": border-box;\n    position: relative;\n}\n\n#emailCaptureModal input,\n#emailCaptu" +
                    "reModal textarea {\n    outline: 0;\n}\n\n.screen > div:not(#footerContainer_scre" +
                    "en1):not(.emailCaptureHeader):not(#windowsUser),\n#submitKey_update {\n    display:" +
                    " flex;\n    justify-content: center;\n    margin-top: 50px;\n}\n\n.screen > div:n" +
                    "ot(.emailCaptureHeader):not(#footerContainer_screen1):not(#windowsUser),\n#submitK" +
                    "ey_update {\n    margin: 25px auto 0;\n}\n.emailCaptureHeader {\n    display: flex" +
                    ";\n    justify-content: center;\n}\n.emailCaptureHeader span {\n    font-size: 24px;" +
                    "\n    font-weight: normal;\n}\n#emailCaptureModal_screen1 fieldset {\n    border: " +
                    "1px solid #d5d7d7;\n    border-radius: 4px;\n    width: 100%;\n    font-size: 0.8em" +
                    ";\n    padding: 15px;\n}\n#emailCaptureModal_screen2 fieldset,\n#submitKey_update f" +
                    "ieldset {\n    border: 1px solid #d5d7d7;\n    border-radius: 4px;\n    font-size: " +
                    "0.8em;\n    padding: 0px;\n}\n#emailCaptureOverlay fieldset legend {\n    width: a" +
                    "uto;\n    margin-left: auto;\n    margin-right: auto;\n}\n#emailCaptureOverlay fields" +
                    "et > span,\n#footerContainer_screen1 span{\n    text-align: center;\n    display: bl" +
                    "ock;\n}\n#emailCaptureOverlay fieldset input:not([type=\"checkbox\"]),\n#emailCaptureOv" +
                    "erlay fieldset .orangeBtn,\n#btnSubmitKey,\n#btnSubmitKey_update {\n    display: bl" +
                    "ock;\n    margin: 15px auto;\n    text-align: center;\n    width: 50%;\n}\n#btnContinu" +
                    "e {\n    display: block;\n    margin: 15px auto;\n    height: 30px;\n    text-align: " +
                    "center;\n    width: 50%;\n}\n#emailSubmitContainer_screen2 fieldset label {\n    displa" +
                    "y: block;\n    margin: 15px auto;\n    height: 30px;\n    text-align: center;\n    mi" +
                    "n-width: 70%;\n}\n#newsletterContainer {\n    display: flex;\n    justify-content: cent" +
                    "er;\n    margin-top: 10px;\n}\n\n\n#footerContainer_screen1 {\n    font-size: 0.8em;\n" +
                    "    display: block;\n    margin-top: 40px;\n}\n\n.stylishEmailCaptureOverlay {\n    border: " +
                    "1px solid rgb(175, 175, 175);\n    border-radius: 4px;\n    padding: 2px 7px;\n    box" +
                    "-sizing: border-box;\n}\n::placeholder {\n    color: #d5d7d7;\n    opacity: 1;\n}\n::-" +
                    "ms-input-placeholder { /* Microsoft Edge */\n   color: #d5d7d7;\n}\n/*BEGIN specif" +
                    "ic styling 2nd screen/container*/ \n#emailSubmitContainer_screen2 fieldset label {" +
                    "\n    background-color: #ffffff;\n}\n#unlockContainer {\n    display: flex;\n    jus" +
                    "tify-content: center;\n    flex-direction: column;\n    font-size: 18px;\n    margin:" +
                    " 30px 0;\n}\n#unlockContainer label.stylishEmailCaptureOverlay {\n    padding: 0;\n}" +
                    "\n#emailSubmitContainer_screen2 fieldset {\n    margin-bottom: 10px;\n    padding-top:" +
                    " 23px;\n}\n.httpsColoring {\n    color: #8cb54b;\n}\n/*END specific styling 2nd screen" +
                    "/container*/\n/*BEGIN specific styling 3rd screen/container*/\n#emailSubmitContai" +
                    "ner_screen3 {\n    width: 605px;\n}\n#emailSubmitContainer_screen3,\n#submitKey_upda" +
                    "te {\n    flex-direction: column;\n}\n#emailSubmitContainer_screen3 > span,\n#submi" +
                    "tKey_update > span{ \n    text-align: center;\n    font-size: 0.8em;\n}\n#emailSubm" +
                    "itContainer_screen3 fieldset {\n    margin-bottom: 10px;\n    box-sizing:border-box" +
                    ";\n}\n#submitKey_update fieldset {\n    margin-top: 50px;\n    margin-bottom: 10px;" +
                    "\n    background-color: #ffffff;\n    \n}\n#emailSubmitContainer_screen3 textarea,\n" +
                    "#submitKey_update textarea {\n    resize: none;\n    border: none;\n    width: 100" +
                    "%;\n    box-sizing:border-box; \n    padding: 6px;\n}\n#btnSubmitKey,\n#btnSubmitK" +
                    "ey_update {\n    margin-top: 15px;\n}\n#emailCaptureModal textarea {\n    border: no" +
                    "ne;\n    width: 600px;\n    height: 225px;\n}\n#emailSubmitContainer_screen3 fieldse" +
                    "t {\n    width: 600px;\n}\n/*END specific styling 3rd screen/container*/\n.unlock" +
                    "Icon {\n    margin: 0 3px 3px 3px;\n    width: 16px;\n}\n\n.orangeBtn{\n    backg" +
                    "round-color: #ff8a00;\n    color: #ffffff;\n    border-color: #ff8a00;\n    cursor: " +
                    "pointer;\n    display: inline-block;\n    padding: 8px 20px;\n    line-height: 14px" +
                    ";\n    border: solid 2px #F4F4F4 !important;\n}\n.orangeBtn:hover {\n    background" +
                    ": #ff9911;\n    transition: all .5s;\n    text-decoration: none;\n}\n\n.disabledBtn {" +
                    "\n    background: #ffad4d;\n    border-color: #ffb55d;\n}\n\n.invalidInput {\n    " +
                    "border: 1px solid #ff937f;\n    box-shadow: 1px 1px 2px rgb(249, 161, 161);\n}\n\n.er" +
                    "rorBlock {\n    color: light-dark(var(--global-red-100), var(--global-red-90));\n    te" +
                    "xt-align: center;\n    height: 18px;\n    width: 100%;\n    font-weight: 300;\n}\n\n" +
                    "#btnKeyRequest {\n    border-radius: 4px;\n    text-align: center;\n    font-size: 14" +
                    "px;\n    font-weight: 500;\n    padding: 8px 20px;\n    text-shadow: none;\n    backg" +
                    "round: #f4f4f4 !important;\n    border: solid 2px #ff8a00 !important;\n    color: #ff8" +
                    "a00 !important;\n}\n#btnKeyRequest:hover {\n    background: #fceede !important;\n}" +
                    "\n#keyRequestHighlight {\n    color: #FFF !important;\n    border-radius: 4px;\n    te" +
                    "xt-align: center;\n    font-size: 14px;\n    font-weight: 500;\n    text-decoration:" +
                    " none;\n    background: #ff8a00;\n    width: auto;\n    padding: 8px 20px;\n    text-" +
                    "shadow: none;\n    margin: 1px;\n}\n#keyRequestHighlight:hover {\n    background: #f" +
                    "f9911;\n    transition: all .5s;\n    text-decoration: none;\n}\n#emailCaptureModal" +
                    " a {\n    color: #FF6600;\n    text-decoration: underline;\n    font-weight: 500;\n}" +
                    "\n#emailCaptureModal a:hover {\n    color: #ff8a00;\n}\n\n</style>\n<script type=\"" +
                    "text/javascript\">\n    var licenseIsFilledIn = true;\n    var hasRights = \'");
            // The role check becomes 1 or 0 and is written between quotes, so the script sees the
            // string '1' or '0' and compares it with ===. For example, a user without MANAGEKEYS
            // gets '0'. If the license is not filled in, that user sees screen 4, which asks them
            // to contact an administrator, and the key entry button stays hidden.
            __w.Write(LS.User.Current().IsInRole(LS.Enums.Permission.MANAGEKEYS) ? 1 : 0);
            // Ready handler and click handlers. Users with rights and no license get the unlock
            // area initialised, and the overlay is shown unless a first-run flag is set. A
            // .submitKey click reads the key from the nearby textarea and validates it. On success
            // it saves the key, then either reloads the page or continues the first-run flow. On
            // failure it colours the fieldset and the text red. The chunk ends with an open
            // redirect string.
            __w.Write("\';\n\n    $(document).ready(function () {\n        licenseIsFilledIn = getIsLicenseFil" +
                    "ledIn();\n        if (hasRights === \'0\' && !licenseIsFilledIn) {\n            $(\"#em" +
                    "ailCaptureOverlay\").show();\n            $(\'#emailCaptureModal_screen2\').hide();\n    " +
                    "        $(\'#btnSubmitKey\').hide();\n            $(\'.errorBlock\').hide();\n            $(" +
                    "\'.errorBlock\').next().hide();\n            $(\'#emailSubmitContainer_screen4\').show();" +
                    "\n            $(\'#emailCaptureModal_screen4\').show();\n            $(\"#emailCaptureM" +
                    "odal\").css({ \"min-height\": \"300px\" });\n            $(\"#emailCaptureOverlay\").show()" +
                    ";\n            if (typeof isFirstRun !== \'undefined\' && isFirstRun) {\n              " +
                    "  $(\'#firstrunOverlay\').hide();\n            }\n        } else {\n            if (!" +
                    "licenseIsFilledIn) {\n                initiateUnlockArea($(\'#keyArea\'), isValidLicens" +
                    "e);\n                if (!(typeof isFirstRun !== \'undefined\' && isFirstRun)) {\n     " +
                    "               $(\"#emailCaptureOverlay\").show();\n                    if (!doesConn" +
                    "ectionExist()) {\n                        $(\'#emailSubmitContainer_screen2\').show();" +
                    "\n                        $(\'#emailSubmitContainer_screen1\').hide();\n               " +
                    "     }\n                }\n            }\n        }\n\n        //dirty fix for jque" +
                    "ry ui focus stealing bug\n        if (window.jQuery && window.jQuery.ui.dialog) {\n  " +
                    "          setTimeout(function() {\n                $(document).unbind(\"focusin.dialo" +
                    "g\");\n            }, 500);\n        }\n    });\n\n    $(document).on(\'click\', \'.sub" +
                    "mitKey\', function(e) {\n        // if valid license, remove overlay\n        var licen" +
                    "se = $(this).parent().find(\'.keyArea\').val();\n        var container = $(this).paren" +
                    "ts(\"div\").first();\n        var errorBlock = container.find(\".errorBlock\");\n\n       " +
                    " if (unlocked) {\n            openActivationTab(activationUrl);\n        }\n\n        if" +
                    " (typeof isFirstRun !== \'undefined\' && isFirstRun) {\n            ShowLoading();\n     " +
                    "   }\n        \n        var valid = checkIsValidLicense(license, errorBlock);\n\n  " +
                    "      if (valid) {\n            saveLicense(license);\n\n            //Open tab when " +
                    "activationUrl is available\n            licenseIsFilledIn = true;\n\n            if " +
                    "(typeof isFirstRun !== \'undefined\' && isFirstRun) {\n                firstRunNextCon" +
                    "tinue();\n            }\n            else {\n                location.reload();\n    " +
                    "        }\n        }\n        else {\n            $(this).parent().find(\'fieldset\').c" +
                    "ss(\'border-color\', \'#ff0000\');\n            $(this).parent().find(\'.keyArea\').css(" +
                    "\'color\', \'#ff0000\');\n        }\n        if (typeof isFirstRun !== \'undefined\' && is" +
                    "FirstRun) {\n            HideLoading();\n        }\n    });\n\n    $(document).on(\'cl" +
                    "ick\', \'#btnContinue\', function (e) {\n        // remove overlay and continue the first" +
                    " run wizard\n        $(\"#emailCaptureOverlay\").remove();\n        if (typeof isFirst" +
                    "Run !== \'undefined\' && isFirstRun) {\n            location.reload();\n        }\n    }" +
                    ");\n\n    $(document).on(\'click\', \'#btnBackToLoginKey\', function (e) {\n        loca" +
                    "tion.href = \"");
            // The path prefix goes straight before "login.aspx?lo=1". With a prefix of "/app/",
            // for example, the back button would navigate to "/app/login.aspx?lo=1".
            __w.Write(LS.General.PathPrefix());
            // Closes the redirect, clears the error text whenever a key is pasted, and defines
            // doesConnectionExist. That request is synchronous (async: false), so the function can
            // return its flag directly. Status 503 or 0 (no response) count as no connection, and
            // any other status counts as a connection. The overlay markup that follows is hidden
            // until the script shows it. The chunk ends inside an img src attribute.
            __w.Write("login.aspx?lo=1\";\n    });\n\n    $(document).on(\'paste\', \'#keyArea\', function () {" +
                    "\n        $(\'.errorBlock\').html(\'\');\n    });\n\n    function doesConnectionExist" +
                    "() {\n        var url = \"https://examplesoft-api.example/ls-instances/unlock\";\n     " +
                    "   var success = false;\n        $.ajax({\n            type: \'GET\',\n            url:" +
                    " url,\n            complete: function (response) {\n                if (response.statu" +
                    "s !== 503 && response.status !== 0){ success = true;}\n            },\n            as" +
                    "ync: false\n        });\n        return success;\n    }\n</script>\n\n<div id=\"email" +
                    "CaptureOverlay\" style=\"display: none;\">\n    <div id=\"emailCaptureModal\">\n        " +
                    "<div id=\"emailCaptureModal_screen2\" class=\"screen\">\n            <div class=\"emailC" +
                    "aptureHeader\">\n                <span>Unlock your installation</span>\n            </" +
                    "div>\n            <div>\n                <div style=\"text-align: center; color: gre" +
                    "y;\">\n                    Copy-paste or drag-and-drop your trial or license key below" +
                    ".\n                </div>\n            </div>\n            <div>\n                <" +
                    "div style=\"text-align: center; color: grey;\">\n                    Don\'t have a key?" +
                    " Contact the <a href=\"https://www.examplesoft.example/classic/\" target=\"_blank\">Examplesoft" +
                    " Sales department</a> to request a new trial key.\n                </div>\n          " +
                    "  </div>\n            <div id=\"emailSubmitContainer_screen3\">\n                <div" +
                    " style=\"padding-top:15px;\">\n                    <div align=\"center\"><img src=\"");
            // The prefix is joined to the relative image path, so the icon resolves against the
            // same base as the login redirect.
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/Unlock_icon.png\" class=\"unlockIcon\" /></div>\n                    <fieldset>" +
                    "                        \n                        <textarea id=\"keyArea\" rows=\"10\"" +
                    " class=\"keyArea\" spellcheck=\"false\"></textarea>\n                        ");
            // The CSRF fragment is written inside the key fieldset, just after the textarea and
            // before the fieldset closes.
            __w.Write(LS.General.GetCsrfHtml());
            // Finishes the markup. It adds the error block that checkIsValidLicense receives, and
            // the Continue button whose submitKey class routes it to the key handler. It also adds
            // the hidden screen 4 with its return-to-login button, which the script shows to users
            // without rights.
            __w.Write("\n                    </fieldset>\n                </div>\n            </div>\n     " +
                    "   </div>\n        <div class=\"errorBlock\">\n            <div class=\"rred\" style=\"te" +
                    "xt-align: center; font-weight: 400; margin-bottom: 10px; height: 45px;\">\n            " +
                    "</div>\n        </div>\n        <div id=\"btnSubmitKey\" class=\"stylishEmailCaptureOve" +
                    "rlay orangeBtn submitKey\">Continue</div>\n        <div id=\"emailCaptureModal_screen" +
                    "4\" class=\"screen\" style=\"display: none;\">\n            <div class=\"emailThankHeader " +
                    "emailThankTop\">\n                <span style=\"text-align: center;\">No license key fo" +
                    "und. <br /> Please contact your system administrator <br />to unlock your installation" +
                    ".</span>\n            </div>\n            \n            <div id=\"btnBackToLoginKey\" c" +
                    "lass=\"stylishEmailCaptureOverlay orangeBtn submitKey\"><span>Return to the Login scree" +
                    "n</span></div>\n        </div>\n    </div>\n</div>\n");
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            // The base initialisation runs first, so the page is fully set up before this class
            // adds its render delegate and dependencies.
            base.FrameworkInitialize();
            // Passes this instance as the control to receive the render delegate. The tree is
            // built here instead of in the constructor, so that it follows base framework setup.
            this.__BuildControlTree(this);
            // Reads the static list that the constructor filled. The constructor always runs
            // before FrameworkInitialize, so the list is already set when this line runs.
            this.AddWrappedFileDependencies(global::ASP.emailcapture_aspx.__fileDependencies);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            // Returns a fixed constant instead of a value computed from instance state, so every
            // instance of this page type reports the same hash.
            return -1618563296;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            // Adds no behaviour and hands the request straight to the base page. The base page
            // lifecycle then calls FrameworkInitialize and, through the render delegate, writes
            // the output.
            base.ProcessRequest(context);
        }
    }
}
