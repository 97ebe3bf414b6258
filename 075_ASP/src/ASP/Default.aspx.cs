/*
 * Renders a license configuration page inside a master page. The constructor records the page's
 * virtual path and, on first construction, the list of files the page depends on.
 * FrameworkInitialize builds the control tree: it sets page options and registers two content
 * templates, one for the head and one for the main placeholder. Each template's build method
 * installs a render delegate. The head delegate writes the title, styles and client script that
 * open dialogs and send posts for license keys and agent licenses. The main delegate writes the
 * license status table, asset and agent limits, the agent license rows, environment versions, and
 * the support and legal panels. Both delegates read license, status, edition and agent data from
 * inherited members, so those must hold values before rendering starts.
 */
namespace ASP {

    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    ///configuration_default_aspx 的类
    ///</summary>
    [global::System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class configuration_default_aspx : global::Configuration_Default, global::System.Web.IHttpHandler {
        
        /// <summary>
        /// Static flag shared by every instance. The first constructor run sets it after storing
        /// the dependency list, and later instances skip rebuilding that list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wrapped dependency list shared by every instance. The constructor fills it, and
        /// FrameworkInitialize hands it to AddWrappedFileDependencies for each request so the
        /// runtime can track the six listed files for this page.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        ///默认的构造函数
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public configuration_default_aspx() {
            string[] dependencies;
            // This is set on every instance, outside the static check, so each page object knows
            // its own application-relative path even when the dependency list already exists.
            this.AppRelativeVirtualPath = "~/configuration/Default.aspx";
            // Only the first construction builds the list. The flag is set only after the field is
            // assigned, so any instance that sees the flag as true reads a filled field in
            // FrameworkInitialize.
            if ((global::ASP.configuration_default_aspx.@__initialized == false)) {
                // Six entries: the page, its own master and that master's code file, the outer
                // master and its code file, and the page's code file. A change to any of them
                // concerns this page.
                dependencies = new string[6];
                dependencies[0] = "~/configuration/Default.aspx";
                dependencies[1] = "~/configuration/Config.master";
                dependencies[2] = "~/configuration/Config.master.cs";
                dependencies[3] = "~/main.master";
                dependencies[4] = "~/main.master.cs";
                dependencies[5] = "~/configuration/Default.aspx.cs";
                // GetWrappedFileDependencies turns the virtual paths into the object form that
                // AddWrappedFileDependencies accepts later. It is computed once and reused by
                // every later instance.
                global::ASP.configuration_default_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.configuration_default_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        ///BuildControlHeadContent 的生成的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent1(global::System.Web.UI.Control @__ctrl) {
            // A render delegate replaces normal child rendering for the head placeholder. When
            // that container renders, the framework calls __RenderContent1 with the writer and the
            // container instead of walking child controls.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__RenderContent1));
        }
        
        /// <summary>
        ///呈现 HeadContent 内容
        ///</summary>
        private void @__RenderContent1 (global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            // The head markup has three parts. The CSS centers columns six to nine of the agent
            // table (# agents, Valid until, Days left, In use) and shades the first column of the
            // license table. The script marks the license link active and opens the key dialog
            // from #showkey, which exists only outside maintenance mode. Its dialog callback
            // parses JSON: Error false with an empty Emsg reloads the page, Error false with a
            // non-empty Emsg shows a warning, and Error true shows an error.
            @__w.Write(@"
    <title>Ralvorix License | Configuration</title>
  <style type=""text/css"">
    #tblagentlicenses .licenseusage 
    {
        text-align: center; 
        width: 80px;
    }
    #tblagentlicenses tr td:nth-child(8), #tblagentlicenses tr td:nth-child(7), #tblagentlicenses tr td:nth-child(6), #tblagentlicenses tr td:nth-child(9)
    {
        text-align: center;   
    }
    #licensetable >tbody > tr > td:first-child {
        border-right: 1px solid #b6b6b6;
        border-color: light-dark(#b6b6b6, var(--global-dark-50));
        background-color: light-dark(#f6f6f6, var(--global-dark-30));
    }
  </style>
   <script type=""text/javascript"">

       $(document).ready(function () {
           $(""#navigationLeft a#license"").addClass(""active"");

           if ($('#tblagentlicenses tbody tr').length > 0) {
               $('#totalquantity').css('left', $('#tblagentlicenses tr:last-child td:nth-child(5)').position().left + 2 + 'px');
               $('#totalquantity').css('top', $('#tblagentlicenses tr:last-child td:nth-child(5)').position().top + 30 + 'px');
           }

           $(""#showkey"").on(""click"", function (event) {
               event.preventDefault();

               StandardDialog(""licenseSaveKey.aspx"", ""License Key"", function (data) {

                   var d = $.parseJSON(data);
                   if (d.Error == false) {
                       if (d.Emsg == '') window.location.reload(false);
                       else {
                           CustomAlert(d.Emsg, 'Warning', 'warning', true);
                       }
                   }
                   else {
                       CustomAlert(d.Emsg, ""Error"", ""error"");
                       return false;
                   }

               }, undefined, undefined, undefined, {
                   preSubmitAction: function () {
                       openActivationTab(activationUrl);
                   }
               });
           });

           $(""#doUpdate"").on(""change"", function (event) {
               event.preventDefault();
               var element = $(this);
               $.post(""");
            // @__w and __w name the same parameter, since the @ prefix is only a verbatim
            // identifier marker. The path prefix is written between two halves of the script
            // literal, so the posted update URL begins with that prefix.
            __w.Write(LS.General.PathPrefix());
            // The change handler posts action=update, taking the description from data-description
            // and the checkbox state as value. The add, edit and delete handlers are bound on
            // document, so they also catch links inside table rows written later in MainContent.
            // Adding follows the same three-way JSON handling as the key dialog, and editing
            // reloads only when Error is false. Deleting asks for confirmation and then posts to
            // the link's href. The script also sets the warnings list width to the width of the
            // license table's second column.
            @__w.Write("configuration/updateConfig.aspx?action=update&description=\" + element.attr(\'data-description\') + \"&value=\" + this.checked);\r\n           });\r\n\r\n           $(\'#licenseWarningsList\').css(\'width\', parseInt($(\'#licensetable tr td:nth-child(2)\').width()) + \'px\');\r\n       });\r\n\r\n        $(document).on(\'click\', \'#addagentlicense\', function (e) {\r\n            e.preventDefault();\r\n            StandardDialog($(this).attr(\'href\'), \"Add license\", function (data) {\r\n                var d = $.parseJSON(data);\r\n                \r\n                if (d.Error == false) {\r\n                    if (d.Emsg == \'\') window.location.reload(false);\r\n                    else {\r\n                        CustomAlert(d.Emsg, \'Warning\', \'warning\', true);\r\n                    }\r\n                }\r\n                else {\r\n                    CustomAlert(d.Emsg, \"Error\", \"error\");\r\n                    return false;\r\n                }\r\n            }, undefined, undefined, undefined, {\r\n                preSubmitAction: function () {\r\n                    openActivationTab(activationUrl);\r\n                }\r\n            });\r\n        });\r\n\r\n        $(document).on(\'click\', \'.editagentlicense\', function (e) {\r\n            e.preventDefault();\r\n            StandardDialog($(this).attr(\'href\'), \"Editing agent license\", function (data) {\r\n                var d = $.parseJSON(data);\r\n\r\n                if (d.Error == false) {\r\n                    window.location.reload(false);\r\n                }else {\r\n                    CustomAlert(d.Emsg, \"Error\", \"error\");\r\n                    return false;\r\n                }\r\n            });\r\n        });\r\n\r\n        $(document).on(\'click\', \'.deleteagentlicense\', function (e) {\r\n            e.preventDefault();\r\n            var element = $(this);\r\n            CustomConfirmdialog(\'Are you sure you want to delete this row?\', function (data) {\r\n                if (data) {\r\n                    $.post(element.attr(\'href\'), function (d) {\r\n                        d = $.parseJSON(d);\r\n                        if (d.Error == false) window.location.reload(false);\r\n                        else {\r\n                            CustomAlert(d.Emsg, \"Error\", \"error\");\r\n                            return false;\r\n                        }\r\n                    });\r\n                }\r\n            });\r\n        });\r\n   </script>\r\n\r\n");
        }
        
        /// <summary>
        ///BuildControlMainContent 的生成的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlContent2(global::System.Web.UI.Control @__ctrl) {
            // Installs __RenderContent2 as the render delegate for the main placeholder, in the
            // same way the head content gets its renderer.
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__RenderContent2));
        }
        
        /// <summary>
        ///呈现 MainContent 内容
        ///</summary>
        private void @__RenderContent2(global::System.Web.UI.HtmlTextWriter @__w, global::System.Web.UI.Control parameterContainer) {
            // Writes the whole main section in document order. Each branch below only chooses
            // which literal fragments reach the writer, so the order of the Write calls is the
            // order of the HTML.
            @__w.Write("\r\n");
            // HtmlTextWriter.Write(object) emits the object's ToString result. The markup of this
            // config bar therefore comes from the control's string form, not from a control-tree
            // render.
            @__w.Write((object)new global::LS.CustomControls.LsConfigBarControl() {
                Title = "Your Ralvorix License",
                OnlineHelp = "https://community.vendor.example/t5/installation/apply-your-license/ta-p/64310"
            });
            // Opens the outer table with id licensetable. The head CSS styles its first column,
            // and the script reads the width of its second column to size the warnings list.
            @__w.Write("\r\n<table cellspacing=\"0\" cellpadding=\"8\" style=\"border:1px solid #b6b6b6; bor" +
                    "der-color: light-dark(#b6b6b6, var(--global-dark-50));\" id=\"licensetable\">\r\n   " +
                    "<tr>\r\n     <td align=\"right\" valign=\"top\">\r\n         ");
            // The display name is lowercased with ToLowerInvariant so that any casing of it
            // matches the lowercase literal. The help balloon is written only for that exact
            // combined name.
            if ((this.license.DisplayName.ToLowerInvariant() == "starter or pro")) {
                @__w.Write("\r\n            <img align=\"absbottom\" class=\"infoImageBalloon\" style=\"cursor: help;\" " +
                        "src=\"");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write("images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Your license is specific to ");
                // HtmlEncode is applied to a constant with no special characters, so the output
                // matches the literal.
                @__w.Write(global::System.Web.HttpUtility.HtmlEncode("Cloud"));
                @__w.Write(". You can check the correct plan there.\">\r\n         ");
            }
            @__w.Write("\r\n         Currently using:</td>\r\n     <td ");
            // The cell gets class rred whenever the page-level LicenseStatus is anything but
            // Valid. The page reads status from two members, LicenseStatus on the page and Status
            // on the license object, and different blocks test different ones.
            if ((this.LicenseStatus != global::LS.LicenseStatus.Valid)) {
                @__w.Write("class=\"rred\"");
            }
            @__w.Write(">\r\n        <b>");
            @__w.Write(this.license.DisplayName);
            @__w.Write("</b>\r\n        ");
            // When HasAccessToFeatures is not true, FeatureError.aspx runs inline through
            // Server.Execute with feature 1 and its output lands in the response at this point.
            // The same pattern is used for every feature message below.
            if ((this.license.HasAccessToFeatures() != true)) {
                @__w.Write("\r\n             <br />\r\n             ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=1");
            }
            @__w.Write("\r\n     </td>\r\n </tr>\r\n ");
            // The Starter edition always gets the purchase link. Any other edition gets the
            // upgrade link only when the page-level status is not Valid, so a valid non-Starter
            // license shows no extra row. The upgrade image uses a relative ../images path instead
            // of the path prefix.
            if ((this.LicenseEdition == global::LS.Enums.LicenseType.Starter)) {
                @__w.Write("\r\n     <tr>\r\n         <td>&nbsp;</td>\r\n         <td style=\"font-weight:bold; col" +
                        "or: light-dark(var(--global-red-100), var(--global-red-50-base));\" class=\"li" +
                        "jntje\"><a href=\"https://www.vendor.example/purchase.aspx\" target=\"_blank\" clas" +
                        "s=\"btn\"><img src=\"");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write("images/shopping-basket.png\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\"/" +
                        ">&nbsp;Purchase license online</a></td>\r\n     </tr>");
            }
            else {
                if ((this.LicenseStatus != global::LS.LicenseStatus.Valid)) {
                    @__w.Write("\r\n   <tr>\r\n     <td>&nbsp;</td>\r\n     <td style=\"font-weight:bold;\" class=\"li" +
                            "jntje\"><a href=\"https://www.vendor.example/quotes/currentCustomer.aspx?custo" +
                            "mer=Current+Customer\" target=\"_blank\" class=\"btn\"><img src=\"../images/shoppi" +
                            "ng-basket.png\" alt=\"\" width=\"16\" height=\"16\" align=\"absbottom\"/>&nbsp;Purch" +
                            "ase upgrade online</a></td>\r\n   </tr>");
                }
            }
            @__w.Write("\r\n\r\n   <tr>\r\n     <td align=\"right\" valign=\"top\">License valid until:</td>\r\n   " +
                    "    ");
            // Status cases are checked in this order: Unauthorized, Expired, NoKeyFound, Blocked,
            // Valid. A status matching none of these writes no second cell, which leaves the row
            // with only its label.
            if ((this.LicenseStatus == global::LS.LicenseStatus.Unauthorized)) {
                @__w.Write("\r\n           <td style=\"font-weight:bold;\" class=\"rred\">You already used a t" +
                        "rial key. This key is unauthorized.</td>\r\n       ");
            }
            else {
                if ((this.LicenseStatus == global::LS.LicenseStatus.Expired)) {
                    @__w.Write("\r\n     <td style=\"font-weight:bold;\" class=\"rred\">Expired! (");
                    // The expiry date is formatted with the current user's DateFormat and then
                    // HTML-encoded.
                    @__w.Write(global::System.Web.HttpUtility.HtmlEncode(this.license.Validto.ToString(global::LS.User.Current().DateFormat)));
                    @__w.Write(")</td>\r\n     ");
                }
                else {
                    if ((this.LicenseStatus == global::LS.LicenseStatus.NoKeyFound)) {
                        @__w.Write("\r\n     <td style=\"font-weight:bold;\" class=\"rred\">No Key found!</td>\r\n    " +
                                " ");
                    }
                    else {
                        if ((this.LicenseStatus == global::LS.LicenseStatus.Blocked)) {
                            @__w.Write("\r\n     <td class=\"rred\"><strong>Your Ralvorix license key with order refe" +
                                    "rence number ");
                            // The order reference is encoded before being written into the
                            // blocked-key message.
                            @__w.Write(global::System.Web.HttpUtility.HtmlEncode(this.license.OrderReference));
                            @__w.Write(@" is invalid.</strong><br />
       <br />
Your data has not been deleted, but no more scanning will take place until a valid license key is applied.<br />
<br />
The key you are using has been blocked because the order associated with it has been canceled or refunded.<br />
If you upgraded to a different licensing plan or had a duplicate order refunded, it is possible that you are using the key of your old/refunded order.<br />
<br />
Contact <a href=""https://www.vendor.example/contact-sales/"" target=""_blank"">sales</a> for more information and provide your order reference number or a copy of your invalid key.</td>
     ");
                        }
                        else {
                            if ((this.LicenseStatus == global::LS.LicenseStatus.Valid)) {
                                @__w.Write("\r\n     <td>");
                                // The comparison is against midnight today. A Validto of today at
                                // 00:00 is <= today, so the value shows in red with "+ 10 extra
                                // days". A Validto of today at 15:00 is later than midnight, so it
                                // shows plainly, as a date for tomorrow does.
                                if ((this.license.Validto <= System.DateTime.Now.Date)) {
                                    @__w.Write("<span style=\"font-weight:bold;\" class=\"rred\">");
                                    @__w.Write(this.Validuntil);
                                    @__w.Write(" + 10 extra days</span>");
                                }
                                else {
                                    @__w.Write(this.Validuntil);
                                    @__w.Write(" ");
                                }
                                @__w.Write("</td>\r\n        \r\n     ");
                            }
                        }
                    }
                }
            }
            @__w.Write("\r\n   </tr>\r\n    ");
            // Builds the asset-limit text. The order is NoKeyFound, Unauthorized, Expired, then
            // unlimited, then a numeric limit, and the first match wins. The text is only written
            // when none of the three asset warnings below applies.
            System.String Assetlimittext;
            if ((this.license.Status == global::LS.LicenseStatus.NoKeyFound)) {
                Assetlimittext = "Limited to 100 assets because you have no license key. You can start a trial <a " +
                    "href=\'https://www.vendor.example/classic/\'>here</a>";
            }
            else {
                if ((this.license.Status == global::LS.LicenseStatus.Unauthorized)) {
                    // 100 + " assets…" is string concatenation, not addition. The int is converted
                    // and joined, so the text reads "Limited to 100 assets because your key is
                    // unauthorized…".
                    Assetlimittext = ("Limited to " + (100 + (" assets because your key is unauthorized, buy a license <a href=\'https://www.ven" +
                                "dor.example/price-quote/?customer=Upgrading%20Company\'>here</a>")));
                }
                else {
                    if ((this.license.Status == global::LS.LicenseStatus.Expired)) {
                        // An expired key also falls back to 100 assets. The link text is buy for
                        // Starter and renew for every other edition.
                        Assetlimittext = ("Limited to " + (100 + " assets because your key is expired"));
                        if ((this.license.Edition == global::LS.Enums.LicenseType.Starter)) {
                            Assetlimittext += ", buy a license <a href=\'https://www.vendor.example/price-quote/?customer=Upg" +
                                "rading%20Company\'>here</a> for additional assets.";
                        }
                        else {
                            Assetlimittext += ", renew <a href=\'https://www.vendor.example/price-quote/?customer=Upgradi" +
                                "ng%20Company\'>here</a> for additional assets.";
                        }
                    }
                    else {
                        // An Assets value of 0 means unlimited, and so does
                        // IsIgnoreAssetLimitAllowed returning true. Either one bypasses the
                        // numeric text.
                        if (((this.license.Assets == 0) 
                                    || (this.license.IsIgnoreAssetLimitAllowed() == true))) {
                            Assetlimittext = "Unlimited assets";
                        }
                        else {
                            // Example: Assets 250 on a non-Starter edition with a Valid status
                            // gives "Limited to 250 assets, upgrade for additional assets."; a
                            // Starter edition gets the buy link instead.
                            Assetlimittext = ("Limited to " + (this.license.Assets + " assets"));
                            if (((this.license.Edition == global::LS.Enums.LicenseType.Starter) 
                                        || ((this.license.Status == global::LS.LicenseStatus.Blocked) 
                                        || (this.license.Status == global::LS.LicenseStatus.NoKeyFound)))) {
                                Assetlimittext += ", buy a license <a href=\'https://www.vendor.example/price-quote/?customer=Upg" +
                                    "rading%20Company\'>here</a> for additional assets.";
                            }
                            else {
                                Assetlimittext += ", <a href=\'https://www.vendor.example/price-quote/?customer=Upgrading%20" +
                                    "Company\'>upgrade</a> for additional assets.";
                            }
                        }
                    }
                }
            }
            @__w.Write("\r\n    <tr>\r\n        <td align=\"right\" valign=\"top\">Asset limit:</td>\r\n        <" +
                    "td class=\"lijntje\">\r\n            ");
            // All three checks read the asset count from the current user's SessionObjects under
            // "assetcount". The key must exist and hold a boxed int, or the lookup or cast throws.
            // The first true check wins: margin above 10 percent shows feature 15, disallowed
            // scanning shows feature 16, above 95 percent shows feature 10, and otherwise the text
            // built above is written.
            if ((this.license.Above10PercentOfAssetLimitMargin(((int)(((global::System.Collections.Generic.Dictionary<string, object>)(global::LS.User.Current().SessionObjects))["assetcount"]))) == true)) {
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=15");
            }
            else {
                if ((this.license.IsAssetScanningAllowed(((int)(((global::System.Collections.Generic.Dictionary<string, object>)(global::LS.User.Current().SessionObjects))["assetcount"]))) == false)) {
                    this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=16");
                }
                else {
                    if ((this.license.Above95PercentOfAssetLimit(((int)(((global::System.Collections.Generic.Dictionary<string, object>)(global::LS.User.Current().SessionObjects))["assetcount"]))) == true)) {
                        this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=10");
                    }
                    else {
                        @__w.Write(Assetlimittext);
                        @__w.Write(" \r\n            ");
                    }
                }
            }
            @__w.Write("\r\n        </td>\r\n    </tr>\r\n   <tr>\r\n        <td align=\"right\" style=\"white-sp" +
                    "ace: nowrap;\">\r\n            <img class=\"infoType popup\" width=\"16\" height=\"16\" al" +
                    "ign=\"absmiddle\" title=\"\" src=\"");
            @__w.Write(global::LS.General.PathPrefix());
            @__w.Write("images/unknown16.png\" style=\"cursor: help;\" rel=\"i||licensedassets\">\r\n            " +
                    "Licensed assets:\r\n        </td>\r\n        <td><span ");
            // Uses the same scanning check as above, so the count turns red exactly when scanning
            // is not allowed for that session asset count.
            if ((this.license.IsAssetScanningAllowed(((int)(((global::System.Collections.Generic.Dictionary<string, object>)(global::LS.User.Current().SessionObjects))["assetcount"]))) == false)) {
                @__w.Write("class=\"rred\"");
            }
            @__w.Write(">");
            // The int is boxed back to object to use the HtmlEncode(object) overload, which
            // formats it as text.
            @__w.Write(global::System.Web.HttpUtility.HtmlEncode(((object)((int)(((global::System.Collections.Generic.Dictionary<string, object>)(global::LS.User.Current().SessionObjects))["assetcount"])))));
            @__w.Write("</span></td>\r\n   </tr>   \r\n   ");
            // Three outcomes. A non-Starter edition without an agent trial shows licensed agents
            // and the active count. An agent trial shows only the active count. A Starter edition
            // without a trial shows no agent row.
            if (((this.license.Edition != global::LS.Enums.LicenseType.Starter) 
                        && (this.license.AgentTrial == false))) {
                @__w.Write("\r\n   <tr>\r\n        <td align=\"right\">Licensed agents:</td>\r\n        <td" +
                        " class=\"lijntje\">\r\n            <span>");
                @__w.Write(this.license.LicensedAgents);
                @__w.Write("</span>&nbsp;<span>(");
                @__w.Write(this.activeagents);
                @__w.Write(" active agent");
                // Pluralizes by exact match: 1 gives "1 active agent", while 0 or 3 gives "0
                // active agents" or "3 active agents".
                @__w.Write(((this.activeagents == 1) ? "" : "s"));
                @__w.Write(")</span>\r\n        </td>\r\n   </tr>\r\n   ");
            }
            else {
                if ((this.license.AgentTrial == true)) {
                    @__w.Write("\r\n        <tr>\r\n            <td align=\"right\">Used agents:</td>\r\n       " +
                            "     <td class=\"lijntje\">\r\n                <span>");
                    @__w.Write(this.activeagents);
                    @__w.Write(" active agent");
                    @__w.Write(((this.activeagents == 1) ? "" : "s"));
                    @__w.Write("</span>\r\n            </td>\r\n       </tr>\r\n    ");
                }
            }
            @__w.Write(@"
    <tr>
        <td align=""right"" valign=""top"">Licenses:</td>
        <td class=""lijntje"">
            ");
            // In maintenance mode a disabled Add license placeholder with a help popup is written,
            // followed by an "Add agent license" link. Otherwise a single link labelled Add
            // license is written. Both links carry id addagentlicense and the same action URL, so
            // the head script's delegated click handler opens the add dialog in either mode.
            if ((this.siteMode == global::LS.Enums.SiteMode.Maintenance)) {
                @__w.Write("\r\n                    <a id=\"addlicense_disabled\" class=\"btn AddForm popup disabl" +
                        "ed\" style=\"cursor: help; color: #61656b; text-decoration: none; margin-right:" +
                        "4px\" rel=\"hpt||");
                @__w.Write(global::System.Web.HttpUtility.HtmlEncode(((object)(11))));
                @__w.Write("\"><img src=\"");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write(@"images/plus.png"" width=""10"" height=""10"" style=""padding-top:2px;""/>&nbsp;Add license</a>
                    <a id=""addagentlicense"" href=""");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write(@"configuration/HelpdeskLicensesActions.aspx?action=addagentlicense"" class=""btn AddForm"" title=""Add license""><img src=""");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write(@"images/plus.png"" width=""10"" height=""10"" style=""padding-top:2px;""/>&nbsp;Add agent license</a>
            ");
            }
            else {
                @__w.Write("\r\n                    <a id=\"addagentlicense\" href=\"");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write("configuration/HelpdeskLicensesActions.aspx?action=addagentlicense\" class=\"" +
                        "btn AddForm\" title=\"Add license\"><img src=\"");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write(@"images/plus.png"" width=""10"" height=""10"" style=""padding-top:2px;""/>&nbsp;Add license</a>
            ");
            }
            // The header has eleven columns. The head CSS centers columns six to nine, and the
            // fixed global row plus each agent row must keep this same cell count so those
            // selectors line up.
            @__w.Write(@"
            <br class=""clear""/>
            <br/>
        
            <table  class=""configtable"" id=""tblagentlicenses"" style=""margin: 5px 0px 5px 0px;"">
                <thead>
                    <th width=""16"">&nbsp;</th>
                    <th>Type</th>
                    <th>Status</th>
                    <th>Order reference</th>
                    <th>Ordered by</th>
                    <th># agents</th>
                    <th>Valid until</th>
                    <th>Days left</th>
                    <th>In use</th>
                    <th width=""16"">&nbsp;</th>
                    <th width=""16"">&nbsp;</th>
                </thead>
                <tbody>
                
                    
                    <tr class=""globalrow"">
                        <td><img alt="""" src=""");
            @__w.Write(global::LS.General.PathPrefix());
            @__w.Write("images/license_key.png\" width=\"16\" height=\"16\"/></td>\r\n          " +
                    "              <td>Ralvorix license</td>\r\n                        <td class=" +
                    "\"lock\"><img style=\"margin: 0 auto;\" alt=\"Valid\" src=\"");
            @__w.Write(global::LS.General.PathPrefix());
            @__w.Write("images/");
            // Status icon for the main license row. It is online when the status is Valid and the
            // edition is Starter or the license ended at most ten days ago. TimeSpan.Days
            // truncates toward zero: 10.5 days past gives -10, which is online, while 11.2 days
            // past gives -11, which is bug.
            @__w.Write((((this.license.Status == global::LS.LicenseStatus.Valid) 
                                && ((this.license.Edition == global::LS.Enums.LicenseType.Starter) 
                                || ((this.license.Validto - System.DateTime.Now).Days >= -10)))
                            ? "online"
                            : "bug"));
            @__w.Write(".png\" width=\"16\" height=\"16\"/></td>\r\n                        <td class=\"loc k\"><spa" +
                    "n ");
            // The order reference is bold red only for the Expired and Blocked statuses.
            if (((this.license.Status == global::LS.LicenseStatus.Expired) 
                        || (this.license.Status == global::LS.LicenseStatus.Blocked))) {
                @__w.Write("style=\"font-weight:bold;\" class=\"rred\"");
            }
            @__w.Write(">");
            @__w.Write(global::System.Web.HttpUtility.HtmlEncode(this.license.OrderReference));
            @__w.Write("</span></td>\r\n                        <td class=\"lock\">");
            @__w.Write(global::System.Web.HttpUtility.HtmlEncode(this.license.Orderedby));
            // The quantity cell of the main license row is the constant 1.
            @__w.Write("</td>\r\n                        <td class=\"lock\">1</td>\r\n                        <td " +
                    "class=\"lock\">\r\n                            ");
            // A "/" replaces the date when the license is Unauthorized or the page status is
            // NoKeyFound. Otherwise a Validto at or before midnight today shows "+ 10 extra days"
            // in red, and a later Validto shows the plain date.
            if (((this.license.Status != global::LS.LicenseStatus.Unauthorized) 
                        && (this.LicenseStatus != global::LS.LicenseStatus.NoKeyFound))) {
                if ((this.license.Validto <= System.DateTime.Now.Date)) {
                    @__w.Write("\r\n                                        <span style=\"font-weight:bold;\" cl" +
                            "ass=\"rred\">");
                    @__w.Write(global::System.Web.HttpUtility.HtmlEncode(this.Validuntil + " + 10 extra days"));
                    @__w.Write(" </span>\r\n                                    ");
                }
                else {
                    @__w.Write(global::System.Web.HttpUtility.HtmlEncode(this.Validuntil));
                    @__w.Write("\r\n                                    ");
                }
            }
            else {
                @__w.Write("\r\n                            <span style=\"font-weight:bold;\" class=\"rr" +
                        "ed\">/</span>\r\n                                ");
            }
            @__w.Write("\r\n                        </td>\r\n                        <td class=\"lock\"" +
                    ">\r\n                            ");
            // Days left follows the same guard. On or after the end date it shows GraceDaysLeft in
            // red. Before that it shows (Validto - Now).Days, which truncates, so an end date 2.9
            // days away shows 2.
            if (((this.license.Status != global::LS.LicenseStatus.Unauthorized) 
                        && (this.LicenseStatus != global::LS.LicenseStatus.NoKeyFound))) {
                if ((this.license.Validto <= System.DateTime.Now.Date)) {
                    @__w.Write("\r\n                                    <span style=\"font-weight:bold;\" cl" +
                            "ass=\"rred\">");
                    @__w.Write(this.license.GraceDaysLeft);
                    @__w.Write("</span>\r\n                                ");
                }
                else {
                    @__w.Write(global::System.Web.HttpUtility.HtmlEncode(((object)((this.license.Validto - System.DateTime.Now).Days))));
                    @__w.Write("\r\n                                ");
                }
            }
            else {
                @__w.Write("\r\n                                <span style=\"font-weight:bold;\" class=\"rr" +
                        "ed\">/</span>\r\n                                ");
            }
            @__w.Write("\r\n                        </td>\r\n                        <td class=\"lock\"><im" +
                    "g style=\"margin: 0 auto;\" alt=\"Valid\" src=\"");
            @__w.Write(global::LS.General.PathPrefix());
            @__w.Write("images/");
            // The in-use icon depends only on license.Status being Valid. Unlike the first icon,
            // it ignores the ten-day window, so a Valid license past its date can show online here
            // even after the first icon turned to bug.
            @__w.Write(((this.license.Status != global::LS.LicenseStatus.Valid)
                            ? "bug"
                            : "online"));
            @__w.Write(".png\" width=\"16\" height=\"16\"/></td>\r\n                        ");
            // In maintenance mode the edit icon is a grayscale help popup with no link. Otherwise
            // it is the #showkey anchor that the head script binds to the license key dialog.
            if ((this.siteMode == global::LS.Enums.SiteMode.Maintenance)) {
                @__w.Write(@"
                            <td class=""lock""><a id=""showkey_disabled"" class=""popup"" rel=""hpt||");
                @__w.Write(global::System.Web.HttpUtility.HtmlEncode(((object)(11))));
                @__w.Write("\"><img src=\"");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write(@"images/edit.png"" alt="""" width=""16"" height=""16"" border=""0"" style=""cursor: help; filter:grayscale(100%)"" /></a></td>
                        ");
            }
            else {
                @__w.Write("\r\n                            <td class=\"lock\"><a href=\"#\" id=\"showkey" +
                        "\"><img src=\"");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write("images/edit.png\" alt=\"\" width=\"16\" height=\"16\" border=\"0\" /></a></td>\r\n  " +
                        "                      ");
            }
            @__w.Write("\r\n                        <td class=\"lock\"></td>\r\n                    </tr>" +
                    "\r\n\r\n                    \r\n                    ");
            // The help desk agents row appears when there is an agent trial or exactly one
            // licensed agent. Its icon is online only for an agent trial. With no key found, every
            // cell shows "/" or a bug icon.
            if (((this.license.AgentTrial == true) 
                        || (this.license.LicensedAgents == 1))) {
                @__w.Write("\r\n                        <tr style=\"background-color: light-dark(var(--gl" +
                        "obal-blue-20), var(--global-blue-30));\">\r\n                            <td><img " +
                        "src=\"");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write("images/agent.png\" width=\"16\" height=\"16\" align=\"absbottom\" /></td>" +
                        "\r\n                            <td> Help Desk Agents</td>\r\n                    " +
                        "        <td class=\"lock\"><img style=\"margin: 0 auto;\" alt=\"Valid\" src=\"");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write("images/");
                @__w.Write((this.license.AgentTrial == false ? "bug" : "online"));
                @__w.Write(".png\" width=\"16\" height=\"16\"/></td>\r\n                            ");
                if ((this.LicenseStatus == global::LS.LicenseStatus.NoKeyFound)) {
                    @__w.Write(@"
                                <td class=""lock""></td>
                                <td class=""lock""></td>
                                <td class=""lock"">/</td>
                                <td class=""lock rred"" style=""font-weight:bold;"">/</td>
                                <td class=""lock rred"" style=""font-weight:bold;"">/</td>
                            <td class=""lock""><img style=""margin: 0 auto;"" alt=""Valid"" src=""");
                    @__w.Write(global::LS.General.PathPrefix());
                    @__w.Write("images/bug.png\" width=\"16\" height=\"16\"/></td>\r\n                           ");
                }
                else {
                    @__w.Write("\r\n                                <td class=\"lock");
                    // The Trial and Unlimited cells are bold red when no agent trial is active,
                    // which is the case when the row shows only because LicensedAgents is 1.
                    if ((this.license.AgentTrial == false)) {
                        @__w.Write(" rred");
                    }
                    @__w.Write("\" ");
                    if ((this.license.AgentTrial == false)) {
                        @__w.Write("style=\"font-weight:bold;\"");
                    }
                    @__w.Write(">Trial</td>\r\n                                <td class=\"lock\">&nbsp;</td>\r\n  " +
                            "                              <td class=\"lock");
                    if ((this.license.AgentTrial == false)) {
                        @__w.Write(" rred");
                    }
                    @__w.Write("\" ");
                    if ((this.license.AgentTrial == false)) {
                        @__w.Write("style=\"font-weight:bold;\"");
                    }
                    @__w.Write(">Unlimited</td>\r\n                                ");
                    if ((this.license.AgentTrial == true)) {
                        @__w.Write("\r\n                                    <td class=\"lock\">\r\n                   " +
                                "                     ");
                        // This compares against the current time, not midnight as the main license
                        // does. A trial ending today at 09:00 counts as ended from 09:00 onward.
                        // The displayed text comes from the page member agenttrialvalidto, while
                        // the comparison uses license.AgentTrialValidTo.
                        if ((this.license.AgentTrialValidTo <= System.DateTime.Now)) {
                            @__w.Write("\r\n                                            <span style=\"font-weight:" +
                                    "bold;\" class=\"rred\">");
                            @__w.Write(this.agenttrialvalidto);
                            @__w.Write("</span>\r\n                                        ");
                        }
                        else {
                            @__w.Write(this.agenttrialvalidto);
                            @__w.Write("\r\n                                        ");
                        }
                        @__w.Write(" \r\n                                    </td>\r\n                                  " +
                                "  <td class=\"lock\">\r\n                                        ");
                        if ((this.license.AgentTrialValidTo <= System.DateTime.Now)) {
                            @__w.Write("\r\n                                            <span style=\"font-weight:" +
                                    "bold;\" class=\"rred\">");
                            // After the end, (int)TotalDays gives negative whole days truncated
                            // toward zero, so a trial that ended 3.7 days ago shows -3. Before the
                            // end, .Days truncates the same way.
                            @__w.Write(((int)((this.license.AgentTrialValidTo - System.DateTime.Now).TotalDays)));
                            @__w.Write("</span>\r\n                                        ");
                        }
                        else {
                            @__w.Write((this.license.AgentTrialValidTo - System.DateTime.Now).Days);
                            @__w.Write("\r\n                                        ");
                        }
                        @__w.Write("\r\n                                    </td>\r\n                                  " +
                                "  <td class=\"lock\">\r\n                                        ");
                        if ((this.license.AgentTrialValidTo <= System.DateTime.Now)) {
                            @__w.Write("\r\n                                            <img style=\"margin: 0 aut" +
                                    "o;\" alt=\"Valid\" src=\"");
                            @__w.Write(global::LS.General.PathPrefix());
                            @__w.Write("images/bug.png\" width=\"16\" height=\"16\"/>\r\n                                 " +
                                    "       ");
                        }
                        else {
                            @__w.Write("\r\n                                            <img style=\"margin: 0 aut" +
                                    "o;\" alt=\"In use\" src=\"");
                            @__w.Write(global::LS.General.PathPrefix());
                            @__w.Write("images/online.png\" width=\"16\" height=\"16\"/>\r\n                              " +
                                    "          ");
                        }
                        @__w.Write("\r\n                                    </td>\r\n             " +
                                "                   ");
                    }
                    else {
                        // With no agent trial, this row shows Expired, an empty days cell and a
                        // bug icon.
                        @__w.Write("\r\n                                    <td class=\"lock\"><span style=\"f" +
                                "ont-weight:bold;\" class=\"rred\">Expired</span></td>\r\n                   " +
                                "                 <td class=\"lock\"></td>\r\n                               " +
                                "     <td class=\"lock\"><img style=\"margin: 0 auto;\" alt=\"Valid\" src=\"");
                        @__w.Write(global::LS.General.PathPrefix());
                        @__w.Write("images/bug.png\" width=\"16\" height=\"16\"/></td>\r\n                                 " +
                                "   ");
                    }
                }
                @__w.Write("\r\n                            <td class=\"lock\">&nbsp;</td>\r\n                    " +
                        "        <td class=\"lock\"></td>\r\n                        </tr>\r\n                  " +
                        "  ");
            }
            // Counts agent rows with status Banned. The count decides after the loop whether the
            // blocked-key notice is shown and whether it is singular or plural.
            System.Int32 banned = 0;
            // One table row per DataRow in agentlicenses. When the table has no rows, only the
            // global row and the optional help desk row appear in the body.
            foreach (System.Data.DataRow ag in this.agentlicenses.Rows) {
                // Every row starts with color inherit, and nothing in the loop changes it.
                string rowColor = "inherit";
                // Only the exact string ValidKey counts as valid. Banned or any other value gives
                // the bug icon, and the In use cell handles those values differently.
                bool isValidKey = (ag["agentlicensestatus"].ToString() == "ValidKey");
                if ((ag["agentlicensestatus"].ToString() == "Banned")) {
                    banned++;
                }
                @__w.Write("\r\n                        <tr style=\"color: ");
                @__w.Write(rowColor);
                @__w.Write(";\">\r\n                            <td><img alt=\"\" src=\"");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write("images/hdlicenses.png\" width=\"16\" height=\"16\"/></td>\r\n                            <td>A" +
                        "gent license</td>\r\n                            <td>\r\n                                <img" +
                        " style=\"margin: 0 auto;\" alt=\"Valid\" src=\"");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write("images/");
                @__w.Write((isValidKey ? "online" : "bug"));
                @__w.Write(".png\" width=\"16\" height=\"16\"/>                                                       " +
                        "                                                \r\n                            </td>\r\n   " +
                        "                         <td>");
                // The order reference is HTML-encoded. The ordered-by and quantity values are
                // written through Write(object), which emits their ToString result.
                @__w.Write(global::System.Web.HttpUtility.HtmlEncode(ag["agentorderreference"]));
                @__w.Write("</td>\r\n                            <td>");
                @__w.Write(ag["agentOrderedby"]);
                @__w.Write("</td>\r\n                            <td>");
                @__w.Write(ag["agentlicensequantity"]);
                @__w.Write("</td>\r\n                            <td>\r\n                                ");
                // A DBNull end date leaves the cell empty. Rows with fewer than 11 whole days
                // left, including past dates, get the red "+ 10 extra days" suffix; 10.9 days
                // ahead gives Days 10, which is red. Substring(0, 11) keeps the first 11
                // characters of the user's date-time format: with yyyy-MM-dd HH:mm that is the ten
                // date characters and a space. Any exception inside the try, such as a shorter
                // formatted value, leaves the cell empty.
                if ((ag["agentvalidto"] != ((object)(global::System.DBNull.Value)))) {
                    try {
                        if ((((System.DateTime)(ag["agentvalidto"])) - System.DateTime.Now).Days < 11) {
                            @__w.Write("\r\n                                            <span style=\"font-weight:bold;\" c" +
                                    "lass=\"rred\">");
                            @__w.Write(global::System.Web.HttpUtility.HtmlEncode(((System.DateTime)(ag["agentvalidto"])).ToString(global::LS.User.Current().DateTimeFormat, global::System.Globalization.CultureInfo.InvariantCulture).Substring(0, 11)));
                            @__w.Write(" + 10 extra days</span>\r\n                                        ");
                        }
                        else {
                            @__w.Write(global::System.Web.HttpUtility.HtmlEncode(((System.DateTime)(ag["agentvalidto"])).ToString(global::LS.User.Current().DateTimeFormat, global::System.Globalization.CultureInfo.InvariantCulture).Substring(0, 11)));
                            @__w.Write("\r\n                                        ");
                        }
                    }
                    catch {
                    }
                }
                @__w.Write("\r\n                            </td>\r\n                            <td>\r\n                " +
                        "                ");
                if ((ag["agentvalidto"] != ((object)(global::System.DBNull.Value)))) {
                    // Red when ten days before the end date falls on or before midnight today.
                    // Example: an end 3.5 days ahead shows (int)3.5 + 10 = 13 in red, and an end
                    // 12 days ahead shows 12 plainly. This threshold differs from the previous
                    // cell's, so an end about 10.5 days ahead is red under Valid until but plain
                    // here.
                    if ((((System.DateTime)(ag["agentvalidto"])).AddDays(-10) <= System.DateTime.Now.Date)) {
                        @__w.Write("\r\n\t                                <span style=\"font-weight:bold;\" class=\"rred\">");
                        @__w.Write((((int)((((System.DateTime)(ag["agentvalidto"])) - System.DateTime.Now).TotalDays)) + 10).ToString());
                        @__w.Write("</span>\r\n                                ");
                    }
                    else {
                        @__w.Write((((System.DateTime)(ag["agentvalidto"])) - System.DateTime.Now).Days);
                        @__w.Write("\r\n                                ");
                    }
                }
                @__w.Write("\r\n                            </td>\r\n                            <td>\r\n                " +
                        "                ");
                // In use shows the blocked text for Banned. Otherwise it shows "no" when the
                // page's agenttrial flag is set, the assigned column for a ValidKey row, and "/"
                // for any other status.
                if ((ag["agentlicensestatus"].ToString() == "Banned")) {
                    @__w.Write("\r\n                                    <b class=\"rred\">Blocked license key</b>    \r\n  " +
                            "                              ");
                }
                else {
                    @__w.Write((this.agenttrial ? "no" : (isValidKey ? ag["assigned"].ToString() : "/")));
                    @__w.Write("\r\n                                ");
                }
                @__w.Write("\r\n                            </td>\r\n                            <td><a href=\"");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write("configuration/HelpdeskLicensesActions.aspx?action=editagentlicense&id=");
                // The licenseid is written into both action URLs. The delegated head handlers use
                // these hrefs: edit opens a dialog at the URL, and delete posts to it after
                // confirmation.
                @__w.Write(ag["licenseid"]);
                @__w.Write("\" class=\"editagentlicense\"><img alt=\"\" src=\"");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write("images/edit.png\" width=\"16\" height=\"16\"/></a></td>\r\n                            <td st" +
                        "yle=\"text-align: center;\">        \r\n                                <a href=\"");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write("configuration/HelpdeskLicensesActions.aspx?action=deletekey&id=");
                @__w.Write(ag["licenseid"]);
                @__w.Write("\" class=\"table-action-deletelink deleteagentlicense\"><img alt=\"\" src=\"");
                @__w.Write(global::LS.General.PathPrefix());
                @__w.Write("images/delete16.png\" width=\"16\" height=\"16\"/></a>\r\n                            </td>\r" +
                        "\n                        </tr>  \r\n                    ");
            }
            @__w.Write("\r\n                </tbody>\r\n            </table>\r\n            ");
            // The notice appears only when at least one row is Banned. One key gives "The key you
            // are using has been", and two or more give "The keys you are using have been".
            if ((banned > 0)) {
                @__w.Write("\r\n                <br class=\"clear\"/><br/>\r\n                <div class=\"rred\">\r" +
                        "\n                    One or more of your agent license keys are invalid.<br " +
                        "/>\r\n                    <br />\r\n                    The key");
                @__w.Write(((banned > 1) ? "s" : ""));
                @__w.Write(" you are using ha");
                @__w.Write(((banned > 1) ? "ve" : "s"));
                @__w.Write(" been blocked because the order associated with it has been canceled or" +
                        " refunded.<br />\r\n                    If you upgraded to a different licensi" +
                        "ng plan or had a duplicate order refunded, it is possible that you are using a" +
                        " key of your old/refunded order.<br />\r\n                    <br />\r\n        " +
                        "            Contact <a href=\"https://www.vendor.example/contact-sales/\" target=\"" +
                        "_blank\">sales</a> for more information and provide your order reference number" +
                        " or a copy of your invalid key.\r\n                </div>\r\n           " +
                        " ");
            }
            @__w.Write("\r\n        </td>\r\n    </tr>\r\n   <tr>\r\n     <td align=\"right\" valign=\"top\">Curr" +
                    "ent Browser:</td>\r\n     <td class=\"lijntje\"><b>");
            // The browser mode text from GetIEBrowserMode is encoded before output.
            @__w.Write(global::System.Web.HttpUtility.HtmlEncode(global::LS.General.GetIEBrowserMode()));
            @__w.Write("</b></td>\r\n   </tr>\r\n   <tr>\r\n     <td align=\"right\" valign=\"top\">Current D" +
                    "atabase:</td>\r\n     <td class=\"lijntje\"><b>");
            // Application["IsSqlServer"] is unboxed to bool, so the entry must exist and hold a
            // bool or the cast throws. For SQL Server the data source name follows the label.
            if (((bool)(this.Application["IsSqlServer"]))) {
                @__w.Write("SQL server: ");
                @__w.Write(global::LS.DB.GetDataSource());
            }
            else {
                @__w.Write("SQL Compact");
            }
            @__w.Write("</b></td>\r\n   </tr>\r\n   <tr>\r\n     <td width=\"110\" align=\"right\" valign=\"to" +
                    "p\">Current Version:</td>\r\n     <td class=\"lijntje\"><table border=\"0\" cellspacin" +
                    "g=\"0\" cellpadding=\"2\" style=\"padding:2px;\">\r\n       <tr>\r\n         <td style" +
                    "=\"text-align:left\"><strong>Website Version:</strong></td>\r\n         <td align=" +
                    "\"right\" class=\"stippel\">");
            @__w.Write(global::System.Web.HttpUtility.HtmlEncode(this.Webversion));
            @__w.Write("</td>\r\n       </tr>\r\n       ");
            // Adds one version row per service in Dsservices, with the server name and version
            // HTML-encoded. An empty table leaves only the website version row.
            foreach (System.Data.DataRow row in this.Dsservices.Rows) {
                @__w.Write(@"
       <tr>
         <td style=""text-align:left"" ><strong><img src=""../images/server.png"" width=""16"" height=""16"" align=""absbottom"" />&nbsp;");
                @__w.Write(global::System.Web.HttpUtility.HtmlEncode(row["servername"]));
                @__w.Write("</strong></td>\r\n         <td align=\"right\" class=\"stippel\">");
                @__w.Write(global::System.Web.HttpUtility.HtmlEncode(row["version"]));
                @__w.Write("</td>\r\n       </tr>\r\n       ");
            }
            @__w.Write("\r\n     </table></td>\r\n   </tr>\r\n   <tr>\r\n     <td align=\"right\" vali" +
                    "gn=\"top\">Updates:</td>\r\n     <td><a href=\"https://www.vendor.example/updat" +
                    "e.aspx?s=");
            @__w.Write(global::System.Web.HttpUtility.HtmlEncode(this.Serviceversion));
            @__w.Write("&amp;ws=");
            @__w.Write(global::System.Web.HttpUtility.HtmlEncode(this.Webversion));
            @__w.Write("\" target=\"_blank\" class=\"btn\"><img src=\"../images/refresh.pn" +
                    "g\" alt=\"\" width=\"16\" height=\"16\" border=\"0\" />&nbsp;Check for updates now</" +
                    "a><br />\r\n      \r\n       <input type=\"checkbox\" data-description=\"Automatic" +
                    "ally check for updates once a week\" ");
            // The checkbox starts checked only when Updates is exactly true. Its change event in
            // the head script posts the new state to updateConfig.
            if ((this.Updates == true)) {
                @__w.Write("checked=\"checked\"");
            }
            @__w.Write(" id=\"doUpdate\" name=\"doUpdate\" />\r\n      <label for=\"doUpdate\">Auto" +
                    "matically check for updates once a week.</label></td>\r\n   </tr>\r\n </table>\r\n " +
                    "   \r\n");
            // Shown only without feature access. FeatureError.aspx runs once per fixed feature id,
            // nineteen times in the listed order, each inside its own list item. The head script
            // sizes this list to the license table's second column.
            if ((this.license.HasAccessToFeatures() != true)) {
                @__w.Write("\r\n    <br />\r\n    <table cellspacing=\"0\" cellpadding=\"8\" style=\"border:1" +
                        "px solid #b6b6b6;\">\r\n        <tr>\r\n            <td align=\"right\" valign=\"to" +
                        "p\" style=\"width: 114px;\">License Warnings:</td>\r\n            <td>\r\n         " +
                        "       <ul style=\"list-style: none; margin: 0px; padding: 0px;\" id=\"licenseWar" +
                        "ningsList\">\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=34");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=38");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=19");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=22");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=31");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=7");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=39");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=4");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=23");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=36");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=3");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=35");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=5");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=18");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=42");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=37");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=25");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=6");
                @__w.Write("\r\n                    </li>\r\n                    <li>\r\n                        ");
                this.Server.Execute(global::LS.General.PathPrefix() + "FeatureError.aspx?feature=24");
                @__w.Write(@"
                    </li>
                </ul>
            </td>
        </tr>
    </table>
");
            }
            @__w.Write("\r\n\r\n<div class=\"clear\"></div>\r\n");
            // Writes the support section's config bar through Write(object), in the same way as
            // the license bar at the top.
            @__w.Write((object)new global::LS.CustomControls.LsConfigBarControl() {
                Title = "Ralvorix support"
            });
            // The support panel is static markup with contact links and phone entries and no
            // branching.
            @__w.Write(@"
<table cellspacing=""0"" cellpadding=""6"" border=""0"" >
    <tbody><tr>
          <td align=""left""><img src=""../images/lightbulb.png"" width=""16"" height=""16"" align=""absbottom"" /> <strong>Got a question?</strong></td>
        </tr>
        <tr>
          <td align=""left""><table cellspacing=""0"" cellpadding=""4"" border=""0"" style=""border:1px solid #b6b6b6; border-color:light-dark(#b6b6b6, var(--global-dark-50)); padding:4px;"">
            <tr>
              <td><img width=""16"" height=""16"" src=""../images/email.png"" /></td>
              <td class=""stippel""><a href=""https://www.vendor.example/contact-support/"" target=""_blank"">Contact support</a></td>
            </tr>
            <tr>
              <td><img width=""16"" height=""16"" src=""../images/email.png"" /></td>
              <td class=""stippel""><a href=""https://www.vendor.example/contact-sales/"" target=""_blank"">Contact sales</a></td>
            </tr>
            <tr>
              <td><img src=""../images/lookup.png"" width=""16"" height=""16"" /></td>
              <td class=""stippel""><a href=""https://community.vendor.example/t5/knowledge-base/ct-p/KB_Main"" target=""_blank"">Online knowledgebase</a></td>
            </tr>
			            <tr>
              <td><img width=""16"" height=""16"" src=""../images/flag_us.png"" /></td>
              <td class=""stippel"">+1 555 010 0100</td>
            </tr>
            <tr>
              <td><img width=""16"" height=""16"" src=""../images/flag_uk.png"" /></td>
              <td class=""stippel"">+44 20 7946 0000</td>
            </tr>
            <tr>
              <td><img width=""16"" height=""16"" src=""../images/flag_belgium.png"" /></td>
              <td class=""stippel"">+32 2 000 00 00</td>
            </tr>

          </table>     </td>
        </tr>
        </tbody></table>

<div class=""clear""></div>

");
            // Writes the legal section's config bar. It has no OnlineHelp value, unlike the
            // license bar.
            @__w.Write((object)new global::LS.CustomControls.LsConfigBarControl() {
                Title = "Ralvorix legal info"
            });
            // The legal panel is static markup with document links and the attribution notice.
            @__w.Write("\r\n<table cellspacing=\"0\" cellpadding=\"6\" border=\"0\" >\r\n    <tbody>\r\n   " +
                    " <tr>\r\n        <td align=\"left\">\r\n            <table cellspacing=\"0\" cellpadd" +
                    "ing=\"4\" border=\"0\" style=\"border:1px solid #b6b6b6; border-color:light-dark(#b6" +
                    "b6b6, var(--global-dark-50)); padding:4px;\">\r\n                <tr>\r\n         " +
                    "           <td><img width=\"16\" height=\"16\" src=\"../images/document-text.png\" /></" +
                    "td>\r\n                    <td class=\"stippel\"><a href=\"https://www.vendor.exam" +
                    "ple/terms-of-use/\" target=\"_blank\">Terms of use</a></td>\r\n                </tr>\r\n " +
                    "               <tr>\r\n                    <td><img width=\"16\" height=\"16\" src=\"../i" +
                    "mages/document-text.png\" /></td>\r\n                    <td class=\"stippel\"><a hr" +
                    "ef=\"https://www.vendor.example/privacy-policy/\" target=\"_blank\">Privacy policy</" +
                    "a></td>\r\n                </tr>\r\n                <tr>\r\n                    <td><im" +
                    "g width=\"16\" height=\"16\" src=\"../images/document-text.png\" /></td>\r\n           " +
                    "         <td class=\"stippel\"><a href=\"https://www.vendor.example/third-party-softw" +
                    "are/\" target=\"_blank\">Third-party components</a></td>\r\n                </tr>\r\n    " +
                    "            <tr>\r\n                    <td></td>\r\n                    <td class=\"sti" +
                    "ppel\">In-product attribution notices: The Ralvorix product uses the NIST Nationa" +
                    "l Vulnerability Database (NVD) API in compliance with the NVD Terms of Use. The us" +
                    "e of the NVD API is solely for the purpose of identifying the NVD vulnerability con" +
                    "tent and does not imply that the Ralvorix product is endorsed or certified by the" +
                    " NVD.</td>\r\n                </tr>\r\n            </table>\r\n        </td>\r\n   " +
                    " </tr>\r\n    </tbody></table>\r\n");
        }
        
        /// <summary>
        ///BuildControlTree 的生成的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void @__BuildControlTree(global::ASP.configuration_default_aspx @__ctrl) {
            // Sets page options before the templates are added: an empty title, Config.master
            // resolved relative to this page, UTF-8 responses, and view state and event validation
            // both disabled.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            global::System.Web.UI.ITemplate @__template;
            @__ctrl.Title = "";
            @__ctrl.MasterPageFile = "Config.master";
            @__ctrl.ResponseEncoding = "utf-8";
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableEventValidation = false;
            // InitializeCulture runs here during tree building, before the content templates are
            // registered and before either render method formats dates or numbers.
            this.InitializeCulture();
            // 开始构建 HeadContent 的内容
            @__template = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1));
            // The key HeadContent must match a content placeholder id in the master page chain.
            // The framework rejects a content template whose placeholder it cannot find.
            @__ctrl.AddContentTemplate("HeadContent", @__template);
            // 完成构建 HeadContent 的内容
            // 开始构建 MainContent 的内容
            @__template = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2));
            // MainContent is registered the same way. The template builder calls
            // __BuildControlContent2, which only installs the render delegate.
            @__ctrl.AddContentTemplate("MainContent", @__template);
            // 完成构建 MainContent 的内容
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        /// <summary>
        ///FrameworkInitialize 的生成的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The order matters. Base initialization runs first, then the tree is built, which
            // sets MasterPageFile before the master is applied. Then this request gets the
            // dependency list stored by the constructor. Last, Request.ValidateInput switches on
            // request validation for the form, query string and cookie collections when they are
            // accessed.
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.configuration_default_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        /// <summary>
        ///GetTypeHashCode 的生成的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns a fixed constant as the type hash code and computes nothing at run time.
            return -49647222;
        }
        
        /// <summary>
        ///ProcessRequest 的生成的方法。
        ///</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Passes the request to the base page, which runs the page lifecycle:
            // FrameworkInitialize, the page events, then rendering through the two delegates.
            base.ProcessRequest(context);
        }
    }
}
