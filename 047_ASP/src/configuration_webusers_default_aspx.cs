/*
 * Builds the website access settings page on top of a master page and writes all of its markup as
 * text through two render callbacks. The constructor records, once per application domain, the six
 * files the page depends on. FrameworkInitialize then builds the control tree, attaches those
 * dependencies and turns on request validation. Two content templates are registered: one for the
 * "HeadContent" placeholder, which writes stylesheets and scripts, and one for "MainContent",
 * which writes the settings body. The body reads inherited members (config, customlayout,
 * sessions, Protocol, HasCloudConfiguration), while the head scripts post each change back to
 * WebUserActions.aspx and redraw parts of the page from the JSON reply.
 */
#pragma warning disable 1591

namespace ASP {
    #line 1 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using System;
    
    #line default
    #line hidden
    
    
    #line 2 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    
    #line default
    #line hidden
    
    
    #line 3 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    
    #line default
    #line hidden
    
    
    #line 4 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using System.Configuration;
    
    #line default
    #line hidden
    
    
    #line 5 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using System.Configuration.Assemblies;
    
    #line default
    #line hidden
    
    
    #line 6 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using System.Diagnostics;
    
    #line default
    #line hidden
    
    
    #line 7 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    
    #line default
    #line hidden
    
    
    #line 8 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using System.Resources;
    
    #line default
    #line hidden
    
    
    #line 9 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using System.Text;
    
    #line default
    #line hidden
    
    
    #line 10 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using System.Text.RegularExpressions;
    
    #line default
    #line hidden
    
    
    #line 11 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using System.Web;
    
    #line default
    #line hidden
    
    
    #line 12 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using System.Web.Caching;
    
    #line default
    #line hidden
    
    
    #line 13 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using System.Web.DynamicData;
    
    #line default
    #line hidden
    
    
    #line 14 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using System.Web.SessionState;
    
    #line default
    #line hidden
    
    
    #line 15 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    
    #line 16 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    
    #line 17 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using System.Web.UI.WebControls.WebParts;
    
    #line default
    #line hidden
    
    
    #line 18 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    
    #line 19 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using LS;
    
    #line default
    #line hidden
    
    
    #line 20 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    using LS.CustomControls;
    
    #line default
    #line hidden
    
    
    #line 21 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
    
    #line default
    #line hidden
    
    using System.IO;
    using System.Linq;
    
    /// <summary>
    ///configuration_webusers_default_aspx
    ///</summary>
    public class configuration_webusers_default_aspx : global::configuration_WebUsers_Default, System.Web.IHttpHandler {
        
        /// <summary>
        /// Shared by every instance in the application domain. It is false until the first
        /// constructor has stored the dependency list. Later instances see true and skip the array
        /// build, so the list is computed once and reused.
        /// </summary>
        private static bool @__initialized;

        /// <summary>
        /// Holds the wrapped form of the six dependency paths from GetWrappedFileDependencies. It
        /// is typed object because that is the type the call returns. It is written only inside the
        /// constructor's first-run block and read in FrameworkInitialize. The constructor always
        /// runs before FrameworkInitialize on the same instance, so the value is set by the time
        /// any instance reads it.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Sets the page's virtual path on every instance. On the first instance only, it also
        /// builds the file dependency list that FrameworkInitialize later attaches to each page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public configuration_webusers_default_aspx() {
            // Used only when the static flag is still false; later instances leave it unassigned.
            string[] dependencies;
            // Assigned on every construction, outside the one-time block, because
            // AppRelativeVirtualPath belongs to the instance and each new page object needs it.
            base.AppRelativeVirtualPath = "~/configuration/WebUsers/Default.aspx";
            // Guards the one-time setup. The flag is set only after the wrapped list is stored, so
            // an instance that sees true also finds the shared dependency value already assigned.
            if ((global::ASP.configuration_webusers_default_aspx.@__initialized == false)) {
                // The array length must equal the number of paths written below. With six entries
                // at indices 0 through 5, adding a dependency without growing the array would
                // throw IndexOutOfRangeException here.
                dependencies = new string[6];
                // The list covers this page and its code-behind, the Config.master master page and
                // its code file, and main.master with its code file. The page therefore depends on
                // both layers of master pages as well as on itself.
                dependencies[0] = "~/configuration/WebUsers/Default.aspx";
                dependencies[1] = "~/configuration/Config.master";
                dependencies[2] = "~/configuration/Config.master.cs";
                dependencies[3] = "~/main.master";
                dependencies[4] = "~/main.master.cs";
                dependencies[5] = "~/configuration/WebUsers/Default.aspx.cs";
                // Converts the virtual paths into the form AddWrappedFileDependencies accepts and
                // keeps the result in the shared static, so later instances reuse it without
                // rebuilding.
                global::ASP.configuration_webusers_default_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set last, after the shared list is stored, so no instance skips the block and
                // then finds the list unassigned.
                global::ASP.configuration_webusers_default_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Called by the template builder that is registered for "HeadContent". Instead of adding
        /// child controls, it gives the container a render delegate, so the container's output
        /// comes entirely from __RenderContent1.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) {
            #line 336 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            #line default
            #line hidden
            // After this call the container renders by invoking __RenderContent1 with its writer.
            // The head markup is therefore plain text with no server controls inside the
            // container.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent1));
            #line 335 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Writes the head content in one pass: the color picker assets, the versioned stylesheet
        /// and script for the access groups table, the page title, inline CSS, and one large script
        /// block that wires every interactive control in the body. The parameterContainer argument
        /// is not read. Every URL is built by writing LS.General.PathPrefix() right before a
        /// relative path, so all links resolve under the same prefix.
        /// </summary>
        private void @__RenderContent1(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n    <link rel=\"stylesheet\" media=\"screen\" type=\"text/css\"");
            @__w.Write(" href=\"");
            #line 338 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            // The prefix is written as is, with no encoding, directly into the href attribute,
            // followed by the relative stylesheet path.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("css/colorpicker/colorpicker.css\" />\n    <script type=\"text/javascript\"");
            @__w.Write(" src=\"");
            #line 339 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("js/colorpickerv2.js\"></script>\n    <link type=\"text/css\" rel=\"stylesheet\"");
            @__w.Write(" href=\"");
            #line 340 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The stylesheet is served by an .aspx endpoint, and a query string is appended after
            // the question mark in the next write.
            @__w.Write("css/WebsiteAccessGroups.css.aspx?");
            // The web version text is HTML-encoded and used as the whole query string. When the
            // version value changes, the URL changes too, so a browser does not reuse an older
            // cached copy of this stylesheet. The same value is appended to the script URL below.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            @__w.Write("\"/>\n    <script type=\"text/javascript\"");
            @__w.Write(" src=\"");
            #line 341 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("js/WebsiteAccessGroups.js.aspx?");
            // Uses the same encoded version query as the stylesheet above, so the stylesheet and
            // the script change URL together.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            // Starts the inline script. On page load it marks the "webaccess" menu link active. It
            // makes every cell of #tsysWebroles editable, except cells marked lock or dummy, and
            // saves edits to WebUserActions.aspx. On submit, the editor input takes its row's
            // classes plus "nospecialsigns" and must pass validation. Any "." in a netbios field
            // then asks for confirmation. For example, ".PC.X" in a windowslogin field loses its
            // first character, becoming "PC.X", which still contains "." and so prompts. Replies
            // are parsed as JSON, and the cell shows AddedRows[0][0] whether or not Error is set.
            @__w.Write("\"></script>\n    <title>Website Access | Configuration</title>\n    <style type=\"text/css\">\n        #customlayouttbl td {\n            border: 1px solid #B6B6B6;\n            font-size: 12px;\n            padding: 4px 7px;\n            text-align: left;\n        }\n\n            #customlayouttbl td td {\n                border: none !important;\n                padding: 0px;\n            }\n\n        #customlayouttbl td {\n            font-weight: bold;\n        }\n\n        .colorSelect {\n            cursor: pointer;\n            width: 23px\n        }\n\n        #headerbgexample, #footerbgexampl, #loginmessagediv {\n            min-width: 100px;\n        }\n\n        table#serverinfotbl {\n            width: 1365px;\n        }\n        table#serverinfotbl > tbody > tr > td:first-child {\n            width: 10%;\n        }\n    </style>\n    <script type=\"text/javascript\">\n        window.tables = new Array();\n        $(document).ready(function () {\n\n            //set menu act\n            $(\"#navigationLeft a#webaccess\").addClass(\"active\");\n            //Config tables\n\n            //   window.tables = MakeConfigtablesArray(\"#tsysWebroles\", \"WebUserActions.aspx\");\n            $(\"#tsysWebroles tr td:not(.lock, .dummy)\").editable(\"WebUserActions.aspx\",\n                {\n\n                    height: \"16px\",\n                    \"submitdata\": function (value, settings) {\n\n\n\n\n                        //get action\n                        var act = $(this).closest(\"table\").attr(\"id\");\n\n\n\n                        return GetSubmitJSONrowUn(this, act); //get and return jsonRow data\n                    },\n                    onerror: function (settings, original, xhr) { CustomAlert(xhr.responseText, \"Error\", \"error\"); },\n                    \"select\": true,\n                    \"tooltip\": \"Click to edit\",\n                    \"onsubmit\": function (settings, original) {\n\n                        //var input = $(this).children().first();\n                        $(this).children().first().attr(\"class\", $(this).parent().attr(\"class\"));\n                        $(this).children().first().addClass(\"nospecialsigns\"); //auto add specialsign checking\n\n                        //Validate !!!\n                        $(this).validate();\n                        var isValid = $(this).valid();\n                        if (!isValid) return false;\n\n                        var val = $(\".netbios\", this).attr(\"value\") || \"\";\n                        var t = val[0] != \".\";\n                        if ($(\".netbios\", this).hasClass(\"windowslogin\")) val = val.substr(1, val.length);\n                        if (val.indexOf(\".\") != -1) {\n\n                            settings.onblur = \"ignore\"; //LOST FOCUS FIX\n                            var v = confirm(\"A netbiosname normally doesn't contains a '.',\\n\\r are you sure this is correct?\");\n                            // var v = Confirmdialog(\"A netbiosname normally doesn't contains a '.',\\n\\r are you sure this is correct?\"); \n                            if (!v) isValid = false;\n                        }\n                        return (isValid);\n                    },\n                    \"callback\": function (data) {\n                        HighlightObject(this); //animate\n                    },\n                    data: function (data) {\n                        return data;\n                    },\n                    intercept: function (jsondata) {\n                        var obj = jQuery.parseJSON(jsondata);\n\n\n                        // do something with obj.status and obj.other\n\n                        if (!obj.Error) {\n                            var v = obj.AddedRows[0][0];\n                            return (v);\n\n                        } else {\n\n\n                            CustomAlert(obj.Emsg, \"Error\", \"error\");\n                            return (obj.AddedRows[0][0]);\n                        }\n                    }\n\n                });\n\n            $('.colorSelect').each(function () {\n                var dit = $(this);\n                initiateColorpicker(dit, function (colpkr) {\n                    $.post('");
            #line 466 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            // This prefix roots the color picker's save URL. Each .colorSelect element posts its
            // own id as name and its background color, converted to hex, as value.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Saves from the color picker and redraws the preview through showCustomLayout. It
            // turns #loginmessage into a rich editor whose changes go through changeLoginLayout,
            // and restyles the position select. GetSubmitJSONrowUn builds a JSON object from the
            // edited row. For each other cell it adds a pair from the axis attribute and the cell
            // HTML, skipping cells without axis, cells that contain a form, and the edited cell.
            // Backslashes are doubled before quotes are escaped, so a cell holding a\"b becomes
            // a\\\"b and the escape added for the quote is not doubled again. It also adds
            // originalvalue, row_id, the checkbox or select value and action, which is the table
            // id. It then parses the result.
            @__w.Write("configuration/WebUsers/WebUserActions.aspx?action=loginlayout', { name: dit.attr('id'), value: rgb2hex(dit.css('backgroundColor')) }, function (data) {\n                        data = JSON.parse(data);\n                        if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n                        else showCustomLayout(data.AddedRows[0]);\n                    });\n                });\n            });\n\n            $('#loginmessage').cleditor({\n                width: '420px',\n                height: '200px',\n                controls:\n                    \"bold italic underline strikethrough subscript superscript font removeformat | undo redo | \" +\n                    \"link unlink | cut copy paste pastetext | source\"\n            });\n            $(\"#loginmessage\").cleditor().change(function () { changeLoginLayout($(\"#loginmessage\")); });\n\n            $('#loginmessageposition').LSSlimSelect(false);\n        });\n\n\n\n\n        /* This function find closest table row and returns JSON data (td.title:value) */\n        function GetSubmitJSONrowUn(from, action) {\n\n\n            //from = this\n            //get table Json\n            var row = \"\";\n            $(from).closest(\"tr\").map(function () {\n                return $(this).find('td').map(function () {\n                    var title = $(this).attr(\"axis\");\n\n\n                    var v = $(this).html().replace(/\\\\/g, \"\\\\\\\\\"); // replace escape char !!!\n                    v = v.replace(/\"/g, '\\\\\"'); // replace \" char !!!\n                    //alert(title +\"--\"+$(this).has('form').length);\n                    //alert($(from).html());\n\n                    if ((title != undefined && title != \"\") && $(this).has('form').length == 0 && $(this).index() != $(from).index()) { //IE7 title BUG \"\"\n\n                        row += '\"' + $.trim(title) + '\":\"' + $.trim(v) + '\",'; //FIX \",,\"\n                        return '\"' + $.trim(title) + '\":\"' + $.trim(v) + '\",';\n                    }\n                }).get();\n            }).get();\n            //Add original value=>PK issues\n            var orv = $.trim(from.revert).replace(/\\\\/g, \"\\\\\\\\\");\n            orv = orv.replace(/\"/g, '\\\\\"'); // replace \" char !!!\n            row += '\"originalvalue\":\"' + orv + '\",';\n\n            //addrowid\n            var rowid = $(from).closest(\"tr\").attr(\"id\");\n            if (rowid != undefined) row += '\"row_id\":\"' + rowid + '\",';\n\n\n            //if is checkbox or select ADD value\n            if ($(from).is(\"input:checkbox\")) {\n                var value = $(from).prop(\"checked\") ? 1 : 0;\n                row += '\"' + $(from).prop(\"title\") + '\":\"' + value + '\",';\n            } else if ($(from).is(\"select\")) {\n                var value = $(from).val();\n                row += '\"' + $(from).prop(\"title\") + '\":\"' + value + '\",';\n            }\n\n            row += '\"action\":\"' + $.trim(action) + '\"}'; //Add action\n            var ret = \"{\" + row;\n\n\n\n            ret = $.parseJSON(ret);\n\n            return ret;\n        }\n\n        $(document).on('change', '#enableHttps', function (e) {\n            var value = $(this).is(\":checked\");\n\n            $(\"#httpsPort\").prop(\"disabled\", !value);\n            $.post(\"");
            #line 600 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            // The HTTPS checkbox handler enables #httpsPort only while the box is checked, and
            // posts the new true or false state as the value parameter of toggleHttps.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The #adminlogin handler posts the customlogin action. Its adm field is "1" or "0"
            // depending on the checkbox states.
            @__w.Write("configuration/WebUsers/WebUserActions.aspx?action=toggleHttps&value=\" + value);\n        });\n\n        $(document).on('change', '#adminlogin', function () {\n            var element = $(this);\n            $.post('");
            #line 605 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // On an error reply, code "ex1" means the setting cannot be turned off while signed in
            // as the built-in admin, and "ex3" means no other user holds website configuration
            // rights. Any other error text is shown as is, and the checkbox is forced back to
            // checked. Code "ex2" is not an error: it shows an information notice and leaves the
            // box as the user set it.
            @__w.Write("configuration/WebUsers/WebUserActions.aspx?action=customlogin', { adm: (element.attr('id') == 'customlogin' && element.prop('checked') ? '1' : ($('#adminlogin').prop('checked') ? '1' : '0')) }, function (data) {\n                data = JSON.parse(data);\n                if (data.Error) {\n                    CustomAlert(data.Emsg === 'ex1' ? 'You can\\'t turn this off while being logged in as Built-in admin.' : (data.Emsg === 'ex3' ? 'No other users seem to have website configuration permissions.' : data.Emsg), 'Error', 'error');\n                    element.prop('checked', true);\n                }\n                if (data.Emsg === 'ex2') CustomAlert('No other users seem to have website configuration permissions. Make sure you either add this role to a user <br/> or have got Windows groups or users configured for a role with this permission.', 'Info', 'info');\n            });\n        });\n\n        $(document).on('change', '#showbanner', function () { bannerChange($(this)); });\n        $(document).on('change', '#banner', function () { bannerChange($(this)); });\n        function bannerChange(element) {\n            $.post('");
            #line 614 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            // bannerChange always sends both the showbanner state ("1" or "0") and the selected
            // file name. A change to either control therefore stores the full pair, not just the
            // field that changed.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The preview link fetches the selected file from customdata and shows the response in
            // a dialog. A failed request reports "File not found.", and an empty selection reports
            // "No filename filled in." without any request.
            @__w.Write("configuration/WebUsers/WebUserActions.aspx?action=setbanner', { showbanner: ($('#showbanner').prop('checked') ? '1' : '0'), banner: $('#banner').val() }, function (data) {\n                data = JSON.parse(data);\n                if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n            });\n        }\n        $(document).on('click', '#showbannerexample', function (e) {\n            e.preventDefault();\n            if ($('#banner').val() != '') $.get('");
            #line 620 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            // The preview URL is the prefix, then "customdata/", then the raw select value. This
            // is the same folder the server lists when it fills the #banner options.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // On focusout in the layout table, the two height boxes are cleaned with parseInt. For
            // example, "40px" becomes 40, while "abc" becomes NaN, which jQuery stores as the
            // string "NaN" and which is then replaced by 35. Leaving the message editor first
            // switches it back to rich text. Checkboxes send 1 or 0 explicitly, and selects send
            // their value. changeLoginLayout ignores .colorSelect elements, because the picker
            // callback saves those. It shows a height warning when a value is above 75 or below
            // 16, for example 80, but it still posts the value.
            @__w.Write("customdata/' + $('#banner').val(), function (data) {\n                CustomConfirmdialog(data, function (conf) {\n                }, '2');\n            }).fail(function () {\n                CustomAlert('File not found.', 'Error', 'error');\n            });\n            else CustomAlert('No filename filled in.', 'Error', 'error');\n        });\n        $(document).on('focusout', '#customlayouttbl input[type=\"text\"], #customlayouttbl textarea, #customlayouttbl iframe', function (e) {\n            if ($(this).attr('id') === 'loginheaderheight' || $(this).attr('id') === 'loginfooterheight') {\n                $(this).val(parseInt($(this).val()));\n                if ($(this).val() === 'NaN') $(this).val('35');\n            }\n            else if ($(this).attr('id') === 'loginmessage') {\n                $('#customlayouttbl .cleditorButton[title=\"Show Rich Text\"]').trigger('click');\n            }\n            changeLoginLayout($(this));\n        });\n        $(document).on('change', '#customlayouttbl select', function (e) {\n            changeLoginLayout($(this));\n        });\n        $(document).on('change', '#customlayouttbl input[type=\"checkbox\"]', function (e) {\n            changeLoginLayout($(this), $(this).prop('checked') ? 1 : 0);\n        });\n        function changeLoginLayout(element, val) {\n            if (!element.hasClass('colorSelect')) {\n                if (parseInt($('#loginheaderheight').val()) > 75 || parseInt($('#loginheaderheight').val()) < 16) $('#loginheaderheightwarning').show();\n                else $('#loginheaderheightwarning').hide();\n                if (parseInt($('#loginfooterheight').val()) > 75 || parseInt($('#loginfooterheight').val()) < 16) $('#loginfooterheightwarning').show();\n                else $('#loginfooterheightwarning').hide();\n                $.post('");
            #line 648 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            // changeLoginLayout posts to the same loginlayout action the color picker uses, with
            // the element id as name. When val is not given, the value is the element's trimmed
            // text.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // On success the input is trimmed in place and the preview is redrawn from
            // AddedRows[0]. Pressing Enter in a layout input blurs it, which fires the focusout
            // save above. showCustomLayout reads the reply row by position. Index 0 is the logo, 1
            // to 3 are the header height, image and color, 4 to 8 are the footer text, text color,
            // height, image and color, 9 and 10 are the message and its color, and 11 to 13 are
            // the show flags for the message, header and footer. A reordered server row would draw
            // the wrong values.
            @__w.Write("configuration/WebUsers/WebUserActions.aspx?action=loginlayout', { name: element.attr('id'), value: (val === undefined ? element.val().trim() : val.toString().trim()) }, function (data) {\n                    data = JSON.parse(data);\n                    if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n                    else {\n                        element.val(element.val().trim());\n                        showCustomLayout(data.AddedRows[0]);\n                    }\n                });\n            }\n        }\n        $(document).on('keyup', '#customlayouttbl input', function (e) {\n            if (e.which === 13) $(this).blur();\n        });\n        function showCustomLayout(row) {\n            $('#headerbgexample').parent().html('<div id=\"headerbgexample\" style=\"width: 350px; height: ' + row[1] + 'px; margin-top: 5px; background: ' + (row[2] != '' ? ('url(");
            #line 659 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            // When row[2] (the header image) is not empty, the header background becomes that
            // customdata image repeated. Otherwise row[3] is used as the color.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The logo image height follows row[1], the same value that sets the header height, so
            // the logo always fills the header's full height in the preview.
            @__w.Write("customdata/' + row[2] + ') repeat') : row[3]) + ';\"><img id=\"loginlogoexample\" height=\"' + row[1] + '\" alt=\"\" src=\"");
            #line 659 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            // The logo source is the prefix, then customdata, then row[0]. This matches the
            // server-side preview written in the main body.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The footer preview is rebuilt with row[6] as both its line height and its height, so
            // a single line of footer text sits vertically centered.
            @__w.Write("customdata/' + row[0] + '\"/></div>');\n            $('#footerbgexample').parent().html('<div id=\"footerbgexample\" style=\"padding: 0px 5px; font-weight: normal; line-height: ' + row[6] + 'px; height: ' + row[6] + 'px; margin-top: 5px; background: ' + (row[7] != '' ? ('url(");
            #line 660 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            // The footer background uses the same rule as the header: row[7] as a repeated
            // customdata image when set, otherwise row[8] as the color.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The footer text color is row[5] and its content is row[4]. The message box gets
            // color row[10], a fixed maximum size with scrolling, and the HTML from row[9]. Each
            // preview part is hidden when its flag is the string "0": row[12] for the header,
            // row[13] for the footer and row[11] for the message. The message is placed 15px from
            // the bottom only when the position select holds "2", and 15px from the top otherwise.
            @__w.Write("customdata/' + row[7] + ') repeat') : row[8]) + '; color: ' + row[5] + ';\">' + row[4] + '</div>');\n            $('#loginmessagediv').css({ 'color': row[10], 'max-height': '135px', 'max-width': '250px', 'overflow': 'auto' }).html(row[9]);\n            if (row[12] === '0') $('#headerbgexample').hide();\n            else $('#headerbgexample').show();\n            if (row[13] === '0') $('#footerbgexample').hide();\n            else $('#footerbgexample').show();\n            if (row[11] === '0') $('#loginmessagediv').hide();\n            else $('#loginmessagediv').show();\n            if ($('#loginmessageposition').val() === '2') $('#loginmessagediv').css({ 'bottom': '15px', 'top': 'auto' });\n            else $('#loginmessagediv').css({ 'bottom': 'auto', 'top': '15px' });\n        }\n\n        $(document).on('change', '#enableHttps', function (e) {\n            var value = $(this).is(\":checked\");\n\n            $(\"#httpsPort\").prop(\"disabled\", !value);\n            $.post(\"");
            #line 673 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            // This HTTPS handler also reveals #enableHttpsChange, the notice that the setting
            // needs a service restart to take effect.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Changing #httpsPort posts the raw field value to changeHttpsPort. No reply handler
            // is attached, so a failure is not shown to the user.
            @__w.Write("configuration/WebUsers/WebUserActions.aspx?action=toggleHttps&value=\" + value);\n            $('#enableHttpsChange').show();\n        });\n\n        $(document).on('change', '#httpsPort', function (e) {\n            var value = $(this).val();\n            $.post(\"");
            #line 678 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            // The port value is concatenated into the query string as is, with no encoding.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Clearing all groups first asks for confirmation. If the dialog returns false,
            // nothing is posted.
            @__w.Write("configuration/WebUsers/WebUserActions.aspx?action=changeHttpsPort&value=\" + value);\n        });\n\n        $(document).on('click', '#clearwebsiteaccess', function (e) {\n            e.preventDefault();\n            CustomConfirmdialog('Are you sure you want to give everyone access to the Ralvorix website?', function (data) {\n                if (data) {\n                    $.post('");
            #line 682 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            // This post sends no groups field. The selected-groups and single-group handlers below
            // call the same clearwebsiteaccess action but pass groups.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // After a successful clear, the paging attribute is reset to page 0, the name filter
            // is emptied, and the found and UAC filters are set to -1 before the table reloads.
            // Without these resets, the reload could request a page or filter that no longer
            // matches any rows.
            @__w.Write("configuration/WebUsers/WebUserActions.aspx?action=clearwebsiteaccess', function (data) {\n                        data = JSON.parse(data);\n                        if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n                        else {\n                            $('.fakeWebsiteAccessGroupsHeader').attr('data-page', '0');\n                            $('.websiteAccessGroupsNameFilter').val('');\n                            $('.websiteAccessGroupsFoundFilter').val('-1');\n                            $('.websiteAccessGroupsUacFilter').val('-1');\n                            ReloadWebsiteAccessGroups($('#websiteAccessGroupsWrap'));\n                        }\n                    });\n                }\n                else return false;\n            });\n        });\n\n        $(document).on('click', '#clearwebsiteaccessselected', function (e) {\n            e.preventDefault();\n            if ($('.websiteAccessGroupsCheckbox:checked').length === 0) {\n                CustomAlert('No groups selected.', 'Info', 'info')\n            }\n            else {\n                CustomConfirmdialog('Are you sure you want to remove website access for these groups?', function (data) {\n                    if (data) {\n                        $.post('");
            #line 701 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // When no .websiteAccessGroupsCheckbox is checked, only an information alert appears
            // and no request is made. Otherwise the groups sent are the value of the
            // .selectedAccesGroups element inside the wrapper, not a list read from the checkboxes
            // themselves. On success, paging and filters are reset as for clearing all.
            @__w.Write("configuration/WebUsers/WebUserActions.aspx?action=clearwebsiteaccess', { groups: $('#websiteAccessGroupsWrap .selectedAccesGroups').val() }, function (data) {\n                            data = JSON.parse(data);\n                            if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n                            else {\n                                $('.fakeWebsiteAccessGroupsHeader').attr('data-page', '0');\n                                $('.websiteAccessGroupsNameFilter').val('');\n                                $('.websiteAccessGroupsFoundFilter').val('-1');\n                                $('.websiteAccessGroupsUacFilter').val('-1');\n                                ReloadWebsiteAccessGroups($('#websiteAccessGroupsWrap'));\n                            }\n                        });\n                    }\n                    else return false;\n                });\n            }\n        });\n\n        $(document).on('click', '.deleteWebsiteAccessGroup', function (e) {\n            e.preventDefault();\n            e.stopPropagation();\n            var groupId = $(this).closest('tr').attr('data-groupid');\n            CustomConfirmdialog('Are you sure you want to remove website access for this group?', function (data) {\n                if (data) {\n                    $.post('");
            #line 715 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The single-group delete reads data-groupid from the row. stopPropagation keeps the
            // click from also reaching handlers on the row. On success the table reloads with its
            // current filters and page, unlike the bulk clears.
            @__w.Write("configuration/WebUsers/WebUserActions.aspx?action=clearwebsiteaccess', { groups: groupId }, function (data) {\n                            data = JSON.parse(data);\n                            if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');\n                            else ReloadWebsiteAccessGroups($('#websiteAccessGroupsWrap'));\n                        });\n                }\n                else return false;\n            });\n        });\n\n        $(document).on('click', '#editwebsiteaccess', function (e) {\n            e.preventDefault();\n            StandardDialog('");
            #line 725 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            // The add-groups dialog loads changewebsiteaccess with includewebsiteaccess=0, while
            // the main body loads the access table with includewebsiteaccess=1.
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The StandardDialog callback decides whether the dialog closes. On an error it
            // removes any earlier .verror, adds the new message to the button pane and returns
            // false, so only one message is shown and the dialog stays open. On success it reloads
            // the table and returns true.
            @__w.Write("configuration/WebUsers/WebUserActions.aspx?action=changewebsiteaccess&includewebsiteaccess=0', 'Add Groups to Website Access', function (data) {\n                data = JSON.parse(data);\n                if (data.Error) {\n                    $(\".ui-dialog-buttonpane .verror\").remove();\n                    $(\".ui-dialog-buttonpane\").prepend(\"<div style='float: left;' class='verror' data-cy='errormessage'>  <span class='rred'>\" + data.Emsg + \"</span><br></div>\");\n                    return false;\n                }\n                else {\n                    ReloadWebsiteAccessGroups($('#websiteAccessGroupsWrap'));\n                    return true;\n                }\n            });\n        });\n\n        $(document).on('click', '#addcustomgroup', function (e) {\n            e.preventDefault();\n            StandardDialog('");
            #line 742 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // The custom user or group dialog follows the same pattern as the add-groups dialog:
            // an error keeps the dialog open with one message, and success reloads the access
            // table. The closing script tag ends the head output.
            @__w.Write("configuration/WebUsers/WebUserActions.aspx?action=addcustomgroup', 'Add Custom User or Group to Website Access', function (data) {\n                data = JSON.parse(data);\n                if (data.Error) {\n                    $(\".ui-dialog-buttonpane .verror\").remove();\n                    $(\".ui-dialog-buttonpane\").prepend(\"<div style='float: left;' class='verror' data-cy='errormessage'>  <span class='rred'>\" + data.Emsg + \"</span><br></div>\");\n                    return false;\n                }\n                else {\n                    ReloadWebsiteAccessGroups($('#websiteAccessGroupsWrap'));\n                    return true;\n                }\n            });\n        });\n    </script>\n");
        }
        
        /// <summary>
        /// Called by the builder registered for "MainContent". Like the head builder, it hands
        /// rendering to a delegate instead of creating child controls.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) {
            #line 354 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            #line default
            #line hidden
            // From here on, the main content container's output is exactly what __RenderContent2
            // writes.
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent2));
            #line 353 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            #line default
            #line hidden
        }
        
        /// <summary>
        /// Writes the settings body in the following order: server and authentication details, the
        /// built-in admin switch, protocol and HTTPS rows, website access groups, and then the
        /// login layout editor, but only for unauthenticated requests. It ends with the login popup
        /// message and the logged-on users table. The element ids and classes written here are the
        /// ones the head script binds to, so renaming any of them breaks the matching handler.
        /// </summary>
        private void @__RenderContent2(System.Web.UI.HtmlTextWriter @__w, System.Web.UI.Control parameterContainer) {
            @__w.Write("\n    ");
            #line 355 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            // The config bar object is passed to Write(object), so what appears is its ToString
            // result. Only this first bar sets Top to true.
            @__w.Write(new LS.CustomControls.LsConfigBarControl { Title = "WebServer Security", Top = true });
            
            #line default
            #line hidden
            @__w.Write("\n    ");

    // Computed once and reused by four later decisions: the web server label, the authentication
    // info block, the protocol info block, and whether the HTTPS row appears at all. It comes from
    // a search of the lowercased process command line for "iisexpress.config".
    var iisExpress = Strings.InStr(Environment.CommandLine.ToLowerInvariant(), "iisexpress.config") != -1;

    
            #line default
            #line hidden
            @__w.Write("\n    <table border=\"0\" cellspacing=\"4\" cellpadding=\"4\" id=\"serverinfotbl\">\n    <tbody>\n        <tr>\n            <td valign=\"top\"><strong>Web server:</strong></td>\n            <td class=\"stippel\" valign=\"top\">");
            #line 361 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            // When iisExpress is true, a fixed "IIS Express" label is shown. Otherwise the server
            // reports its own software name.
            if (iisExpress) {
            
            #line default
            #line hidden
            @__w.Write("IIS Express");
            #line 361 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            } else {

                
            #line default
            #line hidden
            // SERVER_SOFTWARE is HTML-encoded before it goes into the table cell.
            @__w.Write(System.Web.HttpUtility.HtmlEncode(Request.ServerVariables["SERVER_SOFTWARE"]));
            
            #line default
            #line hidden
            #line 361 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            }
            
            #line default
            #line hidden
            @__w.Write("\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\"><strong>Authentication:</strong></td>\n            <td class=\"stippel\" valign=\"top\">\n                <table border=\"0\" cellspacing=\"0\" cellpadding=\"2\" style=\"width: 100%;\">\n                    ");
            #line 367 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            // An authenticated request is labeled as integrated Windows authentication. Otherwise
            // the label says the user is asked for a Windows username and password.
            if (Request.IsAuthenticated) {
            
            #line default
            #line hidden
            @__w.Write("\n                        <tr>\n                            <td valign=\"top\">Integrated  windows authentication</td>\n                        </tr>\n                    ");
            #line 371 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            } else {
            
            #line default
            #line hidden
            @__w.Write("\n                        <tr>\n                            <td valign=\"top\">Ask  for Windows username and password</td>\n                        </tr>\n                    ");
            #line 375 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            }
            
            #line default
            #line hidden
            @__w.Write("\n                    <tr>\n                        <td>\n                            ");
            #line 378 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
             // Runs InfoBlock.aspx within this request. display=1 is passed, type is the integer
             // value of the StaticInfobBlock content type, and static is the InfoBlockId of the
             // chosen block. iisExpress selects the IIS Express or the IIS version of the
             // integrated authentication text. The same URL shape is used for every info block on
             // the page, with only the static id changing.
             Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.KnowledgeBase.KnowledgeBaseContentType.StaticInfobBlock).ToString() + "&static=" + (iisExpress ? LS.Models.InfoBlocks.StaticInfoBlock.IntegratedAuthenticationIisExpress : LS.Models.InfoBlocks.StaticInfoBlock.IntegratedAuthenticationIis).InfoBlockId.ToString()); 
            
            #line default
            #line hidden
            @__w.Write("\n                        </td>\n                    </tr>\n                    ");
            #line 380 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                    // The multi-factor authentication info row appears only when
                    // HasCloudConfiguration is false.
                    if (!HasCloudConfiguration) {
                    
            #line default
            #line hidden
            @__w.Write("\n                        <tr>\n                            <td>\n                                ");
            #line 383 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                             Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.KnowledgeBase.KnowledgeBaseContentType.StaticInfobBlock).ToString() + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.MultiFactorAuthentication.InfoBlockId.ToString()); 
            
            #line default
            #line hidden
            @__w.Write("\n                            </td>\n                        </tr>\n                    ");
            #line 385 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                    }
                    
            #line default
            #line hidden
            @__w.Write("\n                </table>\n            </td>\n        </tr>\n        ");
            #line 389 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
        // The built-in admin row is written only for unauthenticated requests. An authenticated
        // visitor does not see the switch at all.
        if (!Request.IsAuthenticated) {
            
            #line default
            #line hidden
            @__w.Write("<tr>\n                <td valign=\"top\"><strong>Built-in admin:</strong></td>\n                <td class=\"stippel\" valign=\"top\">\n                    <table cellpadding=\"2\" cellspacing=\"0\" style=\"width: 100%;\">\n                        <tr>\n                            <td valign=\"top\">\n                                <input type=\"checkbox\" data-description=\"Allow built-in admin\" id=\"adminlogin\" name=\"adminlogin\" ");
            #line 394 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                    // Reads the first row of config. bool.Parse accepts
                                                    // only "True" or "False" in any letter case, so an
                                                    // empty or other value throws FormatException. A
                                                    // config table with no rows throws on the Rows[0]
                                                    // access.
                                                    if (bool.Parse(config.Rows[0]["adminlogin"].ToString())) {
                
            #line default
            #line hidden
            @__w.Write("checked=\"checked\"\n                                    ");
            #line 394 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                    }
            
            #line default
            #line hidden
            @__w.Write(" />\n                                <label for=\"adminlogin\">Allow built-in admin</label>\n                            </td>\n                        </tr>\n                        <tr>\n                            <td>\n                                ");
            #line 399 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                             Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.KnowledgeBase.KnowledgeBaseContentType.StaticInfobBlock).ToString() + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.AllowBuiltInAdmin.InfoBlockId.ToString()); 
            
            #line default
            #line hidden
            @__w.Write("\n                            </td>\n                        </tr>\n                    </table>\n                </td>\n            </tr>\n        ");
            #line 402 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
        }
        
            #line default
            #line hidden
            @__w.Write("\n        <tr>\n            <td valign=\"top\"><strong>Website protocol:</strong></td>\n            <td class=\"stippel\" valign=\"top\">\n                <table border=\"0\" cellspacing=\"0\" cellpadding=\"2\" style=\"width: 100%;\">\n                    <tr>\n                        <td valign=\"top\">");
            #line 409 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                               // Protocol is an inherited value written directly
                                               // into the cell.
                                               @__w.Write(Protocol);
            
            #line default
            #line hidden
            @__w.Write("</td>\n                    </tr>\n                    <tr>\n                        <td>\n                            ");
            #line 413 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                         // iisExpress picks which of the two configuration info blocks is shown
                         // under the protocol.
                         Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.KnowledgeBase.KnowledgeBaseContentType.StaticInfobBlock).ToString() + "&static=" + (iisExpress ? LS.Models.InfoBlocks.StaticInfoBlock.ConfigureIisExpress : LS.Models.InfoBlocks.StaticInfoBlock.ConfigureIis).InfoBlockId.ToString()); 
            
            #line default
            #line hidden
            @__w.Write("\n                        </td>\n                    </tr>\n                </table>\n            </td>\n        </tr>\n        ");
            #line 418 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
        // The HTTPS row, with the force-HTTPS checkbox and the port handlers in the head script,
        // is written only when iisExpress is true.
        if (iisExpress) {
            
            #line default
            #line hidden
            @__w.Write("\n            <tr>\n                <td valign=\"top\"><strong>HTTPS:</strong></td>\n                <td class=\"stippel\"  valign=\"top\">\n                    <table border=\"0\" cellspacing=\"0\" cellpadding=\"2\" style=\"width: 100%;\">\n                        <tr>\n                            <td valign=\"top\">\n                                <input type=\"checkbox\" id=\"enableHttps\" name=\"enableHttps\" ");
            #line 423 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                   // ForceHttps is parsed with the same strict
                                                   // bool.Parse rule as adminlogin. When it is true,
                                                   // only the bare "checked" attribute is written.
                                                   if (bool.Parse(config.Rows[0]["ForceHttps"].ToString())) {
                
            #line default
            #line hidden
            @__w.Write("checked");
            #line 423 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                   }
            
            #line default
            #line hidden
            @__w.Write(" />\n                                <label for=\"enableHttps\">Force https when configured</label>\n                                <label id=\"enableHttpsChange\" class=\"rred\" style=\"display: none;\">Changes to this setting require a restart of the IIS Express Service to take effect.</label>\n                            </td>\n                        </tr>\n                        <tr>\n                            <td>\n                                ");
            #line 428 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                             Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.KnowledgeBase.KnowledgeBaseContentType.StaticInfobBlock).ToString() + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.MoreSecureIisExpress.InfoBlockId.ToString()); 
            
            #line default
            #line hidden
            @__w.Write("\n                            </td>\n                        </tr>\n                    </table>\n                </td>\n            </tr>\n        ");
            #line 431 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
        }
        
            #line default
            #line hidden
            @__w.Write("\n        <tr>\n            <td valign=\"top\"><strong>Reset settings:</strong></td>\n            <td class=\"stippel\" valign=\"top\">\n                <table border=\"0\" cellspacing=\"0\" cellpadding=\"2\" style=\"width: 100%;\">\n                    <tr>\n                        <td>\n                            ");
            #line 438 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                         // Shows the info block about resetting web user roles. This row has no
                         // controls of its own.
                         Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.KnowledgeBase.KnowledgeBaseContentType.StaticInfobBlock).ToString() + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.ResetWebUserRoles.InfoBlockId.ToString()); 
            
            #line default
            #line hidden
            @__w.Write("\n                        </td>\n                    </tr>\n                </table>\n            </td>\n        </tr>\n        <tr>\n            <td valign=\"top\"><strong>Website access:</strong></td>\n            <td valign=\"top\">\n                <table border=\"0\" cellspacing=\"2\" cellpadding=\"2\" style=\"width: 100%;\">\n                    <tr>\n                        <td>\n                            ");
            #line 446 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                         // Shows the info block about restricting website access, above the
                         // buttons that manage the access groups.
                         Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.KnowledgeBase.KnowledgeBaseContentType.StaticInfobBlock).ToString() + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.RestrictWebsiteAccess.InfoBlockId.ToString()); 
            
            #line default
            #line hidden
            // The "Add group(s)" link has the id that the head script's changewebsiteaccess dialog
            // handler binds to. Its empty href is cancelled by preventDefault in that handler.
            @__w.Write("\n                        </td>\n                    </tr>\n                    <tr>\n                        <td>\n                            <br />\n                            <a href=\"\" class=\"btn\" id=\"editwebsiteaccess\" style=\"margin-left: 5px;\">\n                                <img alt=\"\" width=\"10\" height=\"10\" src=\"");
            #line 451 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/plus.png\" align=\"absbottom\" style=\"padding-top: 2px;\"/>&nbsp;Add group(s)\n                            </a>\n                            &nbsp;\n                            <a href=\"\" class=\"btn\" id=\"addcustomgroup\">\n                                <img alt=\"\" width=\"10\" height=\"10\" src=\"");
            #line 453 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            // Both clear buttons start hidden with display:none. Their ids match the clear
            // handlers in the head script.
            @__w.Write("images/plus.png\" align=\"absbottom\" style=\"padding-top: 2px;\"/>&nbsp;Add custom user or group\n                            </a>\n                            &nbsp;\n                            <a href=\"\" class=\"btn\" id=\"clearwebsiteaccessselected\" style=\"display: none;\">\n                                <img width=\"10\" height=\"10\" src=\"");
            #line 456 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/delete.png\" align=\"absbottom\" style=\"padding-top: 2px;\"/>&nbsp;Clear selected groups\n                            </a>\n                            &nbsp;\n                            <a href=\"\" class=\"btn\" id=\"clearwebsiteaccess\" style=\"display: none;\">\n                                <img width=\"10\" height=\"10\" src=\"");
            #line 459 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/red_cross.png\" align=\"absbottom\" style=\"padding-top: 2px;\"/>&nbsp;Clear all groups\n                            </a>\n                            <br />\n                            <div id=\"websiteAccessGroupsWrap\" class=\"dynamicTableWrapper\">\n                                ");
            #line 462 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                 // Runs WebsiteAccessGroups.aspx inside #websiteAccessGroupsWrap
                                 // with includewebsiteaccess=1. The head script's
                                 // ReloadWebsiteAccessGroups calls all target this same wrapper.
                                 Server.Execute(General.PathPrefix() + "configuration/WebsiteAccessGroups.aspx?includewebsiteaccess=1"); 
            
            #line default
            #line hidden
            @__w.Write("\n                            </div>\n                        </td>\n                    </tr>\n                </table>\n            </td>\n        </tr>\n    </tbody>\n    </table>\n\n    ");
            #line 472 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
// Decides with HttpContext.Current.User.Identity rather than Request.IsAuthenticated. The custom
// login layout editor is written only when that identity is not authenticated.
if (!System.Web.HttpContext.Current.User.Identity.IsAuthenticated) {
            
            #line default
            #line hidden
            // This bar is created without Top, unlike the first bar in the body.
            @__w.Write(new LS.CustomControls.LsConfigBarControl { Title = "Custom login page layout" });
            
            #line default
            #line hidden
            @__w.Write("\n    ");
            #line 474 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
     // Shows the custom images info block ahead of the layout table.
     Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.KnowledgeBase.KnowledgeBaseContentType.StaticInfobBlock).ToString() + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.CustomImages.InfoBlockId.ToString()); 
            
            #line default
            #line hidden
            // Opens #customlayouttbl. The head script's focusout, change and keyup handlers are
            // all scoped to this table id, so only inputs inside it save layout changes.
            @__w.Write("\n    <table id=\"customlayouttbl\" style=\"border: 1px solid #B6B6B6; box-shadow: #888888 0 1px 2px; border-collapse: collapse;\">\n        <tr>\n            <td valign=\"top\" style=\"border-bottom: none;\">\n                <label>Header</label></td>\n            <td valign=\"top\" style=\"border-bottom-color: rgb(255, 255, 255); border-right-color: rgb(255, 255, 255);\">&nbsp;</td>\n            <td valign=\"top\" style=\"border-bottom-color: rgb(255, 255, 255);\">\n                <table>\n                    <tr>\n                        <td>\n                            <input type=\"checkbox\" data-description=\"Show header\" id=\"showloginheader\" name=\"showloginheader\" ");
            #line 486 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                    // customlayout values are unboxed with (bool). If
                                                    // the stored value is not a boxed bool, for example
                                                    // DBNull, the cast throws InvalidCastException.
                                                    if ((bool)customlayout["showloginheader"]) {
                
            #line default
            #line hidden
            @__w.Write("checked=\"checked\"\n                                ");
            #line 486 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                    }
            
            #line default
            #line hidden
            @__w.Write(" style=\"margin-left: 0px;\" /></td>\n                        <td>\n                            <label for=\"showloginheader\">Show header</label></td>\n                    </tr>\n                </table>\n            </td>\n            <td valign=\"top\" rowspan=\"6\" style=\"min-width: 350px;\">\n                <div id=\"headerbgexample\" style=\"");
            #line 495 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         // The server-side header preview starts hidden when
                                         // showloginheader is false. This matches the client rule
                                         // that hides it when row[12] is "0".
                                         if (!(bool)customlayout["showloginheader"]) {
                
            #line default
            #line hidden
            @__w.Write("display: none; ");
            #line 495 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         }
            
            #line default
            #line hidden
            @__w.Write("width: 350px; height: ");
            #line 495 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         // The header height goes into the CSS without a unit
                                         // check. A value such as 80 is still written here, and
                                         // the range warning is only shown client side.
                                         @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginheaderheight"]));
            
            #line default
            #line hidden
            @__w.Write("px; margin-top: 5px; background: ");
            #line 495 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         // An empty loginheaderimg selects the color background.
                                         // Any other value selects the image, mirroring the test
                                         // on row[2] in showCustomLayout.
                                         if (customlayout["loginheaderimg"].ToString() != "") {
                
            #line default
            #line hidden
            @__w.Write(" url(");
            #line 495 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("customdata/");
            #line 495 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         // The image name is URL-encoded for the CSS url(). A name
                                         // such as "my logo.png" is written as "my+logo.png".
                                         @__w.Write(System.Web.HttpUtility.UrlEncode(customlayout["loginheaderimg"].ToString()));
            
            #line default
            #line hidden
            @__w.Write(") repeat");
            #line 495 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         } else {
                
            #line default
            #line hidden
            #line 495 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         // Used only when no header image is set. The stored color
                                         // is HTML-encoded as the whole background value.
                                         @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginheadercolor"]));
            
            #line default
            #line hidden
            #line 495 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         }
            
            #line default
            #line hidden
            @__w.Write(";\">\n                    <img id=\"loginlogoexample\" height=\"");
            #line 496 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                                 // The logo image height reuses loginheaderheight,
                                                                 // just as the client preview reuses row[1].
                                                                 @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginheaderheight"]));
            
            #line default
            #line hidden
            @__w.Write("\" alt=\"\" src=\"");
            #line 496 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                                 @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("customdata/");
            #line 496 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                                 // The logo file name is HTML-encoded, not
                                                                 // URL-encoded, in the img src attribute.
                                                                 @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginlogo"]));
            
            #line default
            #line hidden
            @__w.Write("\" />\n                </div>\n            </td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td valign=\"top\" style=\"border-bottom: none; border-right: none;\">\n                <label>Logo</label></td>\n            <td valign=\"top\" style=\"border-bottom: none; border-left: none;\">\n                <input style=\"width: 424px;\" class=\"stylish\" type=\"text\" id=\"loginlogo\" name=\"loginlogo\" value=\"");
            #line 501 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                                                                 // The Logo input shows the stored file name. Saving
                                                                                                 // happens through changeLoginLayout on focusout,
                                                                                                 // using id "loginlogo" as the setting name.
                                                                                                 @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginlogo"]));
            
            #line default
            #line hidden
            @__w.Write("\" /></td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label for=\"loginheaderheight\">Height (px)</label></td>\n            <td style=\"border-bottom: none; border-top: none; border-left: none;\">\n                <input style=\"width: 120px; float: left;\" class=\"stylish\" type=\"text\" id=\"loginheaderheight\" name=\"loginheaderheight\" value=\"");
            #line 505 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                                                                 @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginheaderheight"]));
            
            #line default
            #line hidden
            // The warning span starts hidden. changeLoginLayout shows it when the height is above
            // 75 or below 16, using the same bounds as the text.
            @__w.Write("\" />\n                <span style=\"margin-left: 5px; display: none; float: left; ");
            @__w.Write("margin-top: 5px;\" id=\"loginheaderheightwarning\" class=\"error\">Value has to be between 16 and 75.</span>\n            </td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label for=\"loginheaderimg\">Image</label></td>\n            <td style=\"border-bottom: none; border-top: none; border-left: none;\">\n                <input style=\"width: 424px;\" class=\"stylish\" type=\"text\" id=\"loginheaderimg\" name=\"loginheaderimg\" value=\"");
            #line 508 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                                                                 @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginheaderimg"]));
            
            #line default
            #line hidden
            @__w.Write("\" /></td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label style=\"font-style: italic\">or</label></td>\n            <td style=\"border-bottom: none; border-top: none; border-left: none;\"></td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label for=\"loginheadercolor\">Color</label></td>\n            <td style=\"border-top: none; border-left: none;\">\n                <input style=\"background-color: ");
            #line 513 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                                 // The color inputs have no value attribute. The
                                                                 // stored color appears only as their background,
                                                                 // which the picker reads back and converts to hex
                                                                 // when saving.
                                                                 @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginheadercolor"]));
            
            #line default
            #line hidden
            @__w.Write("\" class=\" stylish colorSelect\" type=\"text\" id=\"loginheadercolor\" name=\"loginheadercolor\" /></td>\n        </tr>\n        <tr>\n            <td valign=\"top\" style=\"border-bottom: none;\">\n                <label>Footer</label></td>\n            <td valign=\"top\" style=\"border-bottom-color: rgb(255, 255, 255); border-right-color: rgb(255, 255, 255);\">&nbsp;</td>\n            <td valign=\"top\" style=\"border-bottom-color: rgb(255, 255, 255);\">\n                <table>\n                    <tr>\n                        <td>\n                            <input type=\"checkbox\" data-description=\"Show footer\" id=\"showloginfooter\" name=\"showloginfooter\" ");
            #line 521 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                    // Footer visibility uses the same (bool) unboxing
                                                    // rule as the header.
                                                    if ((bool)customlayout["showloginfooter"]) {
                
            #line default
            #line hidden
            @__w.Write("checked=\"checked\"\n                                ");
            #line 521 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                    }
            
            #line default
            #line hidden
            @__w.Write(" style=\"margin-left: 0px;\" /></td>\n                        <td>\n                            <label for=\"showloginfooter\">Show footer</label></td>\n                    </tr>\n                </table>\n            </td>\n            <td valign=\"top\" rowspan=\"7\">\n                <div id=\"footerbgexample\" style=\"");
            #line 531 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         // Hidden when showloginfooter is false, mirroring the
                                         // client rule on row[13].
                                         if (!(bool)customlayout["showloginfooter"]) {
                
            #line default
            #line hidden
            @__w.Write("display: none; ");
            #line 531 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         }
            
            #line default
            #line hidden
            @__w.Write("padding: 0px 5px; font-weight: normal; line-height: ");
            #line 531 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         // The footer height sets both line-height and height, as
                                         // in the client preview built from row[6].
                                         @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfooterheight"]));
            
            #line default
            #line hidden
            @__w.Write("px; height: ");
            #line 531 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfooterheight"]));
            
            #line default
            #line hidden
            @__w.Write("px; margin-top: 5px; background: ");
            #line 531 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         // The footer background uses the image when
                                         // loginfooterimg is not empty and the color otherwise,
                                         // matching the test on row[7].
                                         if (customlayout["loginfooterimg"].ToString() != "") {
                
            #line default
            #line hidden
            @__w.Write("url(");
            #line 531 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("customdata/");
            #line 531 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         // URL-encoded like the header image, so spaces become "+"
                                         // inside url().
                                         @__w.Write(System.Web.HttpUtility.UrlEncode(customlayout["loginfooterimg"].ToString()));
            
            #line default
            #line hidden
            @__w.Write(") repeat");
            #line 531 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         } else {
                
            #line default
            #line hidden
            #line 531 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfootercolor"]));
            
            #line default
            #line hidden
            #line 531 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         }
            
            #line default
            #line hidden
            @__w.Write("; color: ");
            #line 531 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         // The footer text color is written into the style,
                                         // followed by the HTML-encoded footer text as the content
                                         // of the div.
                                         @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfootertextcolor"]));
            
            #line default
            #line hidden
            @__w.Write(";\">");
            #line 531 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                         @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfootertext"]));
            
            #line default
            #line hidden
            // The footer text input carries the nospecialsigns class, so the validation rules tied
            // to that class apply to it.
            @__w.Write("</div>\n            </td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-right: none;\">\n                <label for=\"loginfootertext\">Text</label></td>\n            <td style=\"border-bottom: none; border-left: none;\">\n                <input style=\"width: 424px;\" class=\"stylish nospecialsigns\" type=\"text\" id=\"loginfootertext\" name=\"loginfootertext\" value=\"");
            #line 536 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                                 @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfootertext"]));
            
            #line default
            #line hidden
            @__w.Write("\" /></td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label for=\"loginfootertextcolor\">Text color</label></td>\n            <td style=\"border-bottom: none; border-top: none; border-left: none;\">\n                <input style=\"background-color: ");
            #line 540 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                                 @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfootertextcolor"]));
            
            #line default
            #line hidden
            @__w.Write(";\" class=\"stylish colorSelect\" type=\"text\" id=\"loginfootertextcolor\" name=\"loginfootertextcolor\" /></td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label for=\"loginfooterheight\">Height (px)</label></td>\n            <td style=\"border-bottom: none; border-top: none; border-left: none;\">\n                <input style=\"width: 120px; float: left;\" class=\"stylish\" type=\"text\" id=\"loginfooterheight\" name=\"loginfooterheight\" value=\"");
            #line 543 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                                 // The footer height input feeds the same parseInt
                                                                 // cleanup and the 16 to 75 warning as the header
                                                                 // height.
                                                                 @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfooterheight"]));
            
            #line default
            #line hidden
            @__w.Write("\" />\n                <span style=\"margin-left: 5px; display: none; float: left; margin-top: 5px;\" id=\"loginfooterheightwarning\" class=\"error\">Value has to be between 16 and 75.</span>\n            </td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label for=\"loginfooterimg\">Image</label></td>\n            <td style=\"border-bottom: none; border-top: none; border-left: none;\">\n                <input style=\"width: 424px;\" class=\"stylish\" type=\"text\" id=\"loginfooterimg\" name=\"loginfooterimg\" value=\"");
            #line 546 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                                 @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfooterimg"]));
            
            #line default
            #line hidden
            @__w.Write("\" /></td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label style=\"font-style: italic\">or</label></td>\n            <td style=\"border-bottom: none; border-top: none; border-left: none;\"></td>\n        </tr>\n        <tr>\n            <td style=\"border-top: none;\"></td>\n            <td style=\"border-top: none; border-right: none;\">\n                <label for=\"loginfootercolor\">Color</label></td>\n            <td style=\"border-top: none; border-left: none;\">\n                <input style=\"background-color: ");
            #line 551 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                                 @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginfootercolor"]));
            
            #line default
            #line hidden
            @__w.Write("\" class=\"colorSelect stylish\" type=\"text\" id=\"loginfootercolor\" name=\"loginfootercolor\" /></td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none;\" valign=\"top\">\n                <label>Message</label></td>\n            <td valign=\"top\" style=\"border-bottom-color: rgb(255, 255, 255); border-right-color: rgb(255, 255, 255);\">&nbsp;</td>\n            <td valign=\"top\" style=\"border-bottom-color: rgb(255, 255, 255);\">\n                <table>\n                    <tr>\n                        <td>\n                            <input type=\"checkbox\" data-description=\"Show message\" id=\"showloginmessage\" name=\"showloginmessage\" ");
            #line 559 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                    // The message flag uses the same unboxing rule as
                                                    // the header and footer flags.
                                                    if ((bool)customlayout["showloginmessage"]) {
                
            #line default
            #line hidden
            @__w.Write("checked=\"checked\"\n                                ");
            #line 559 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                    }
            
            #line default
            #line hidden
            @__w.Write(" style=\"margin-left: 0px;\" /></td>\n                        <td>\n                            <label for=\"showloginmessage\">Show message</label></td>\n                    </tr>\n                </table>\n            </td>\n            <td rowspan=\"4\" valign=\"top\" style=\"background-color: #6D6D6D; position: relative;\">\n                <div id=\"loginmessagediv\" style=\"");
            #line 569 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                // The message preview is hidden when
                                                // showloginmessage is false, matching the client
                                                // rule on row[11].
                                                if (!(bool)customlayout["showloginmessage"]) {
                
            #line default
            #line hidden
            @__w.Write("display: none; ");
            #line 569 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                }
            
            #line default
            #line hidden
            @__w.Write("font-weight: normal; padding: 15px; max-width: 500px; color: ");
            #line 569 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginmessagecolor"]));
            
            #line default
            #line hidden
            @__w.Write("; background-color: #fff; border: 1px solid #555; box-shadow: #333333 0px 2px 7px; border-radius: 3px; text-align: center; position: absolute; right: 45px; ");
            #line 569 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                // A stored position of "2" places the box 15px from
                                                // the bottom, and any other value places it 15px
                                                // from the top. This is the same rule
                                                // showCustomLayout applies to the select value.
                                                @__w.Write(customlayout["loginmessageposition"].ToString() == "2" ? "bottom: 15px;" : "top: 15px;");
            
            #line default
            #line hidden
            @__w.Write("\">\n                    ");
            #line 570 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
               // The message is written without encoding, so its rich-text markup is shown as
               // formatted text in the preview.
               @__w.Write(customlayout["loginmessage"]);
            
            #line default
            #line hidden
            @__w.Write("\n                </div>\n            </td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-right: none;\" valign=\"top\">\n                <label for=\"loginmessage\">Text</label></td>\n            <td style=\"border-bottom: none; border-left: none;\">\n                <textarea style=\"width: 279px;\" class=\"stylish\" id=\"loginmessage\" name=\"loginmessage\" rows=\"5\" cols=\"46\">");
            #line 574 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                                 // The textarea gets the HTML-encoded message, so the
                                                                 // editor loads the markup as text.
                                                                 @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginmessage"]));
            
            #line default
            #line hidden
            @__w.Write("</textarea></td>\n        </tr>\n        <tr>\n            <td style=\"border-bottom: none; border-top: none;\"></td>\n            <td style=\"border-bottom: none; border-top: none; border-right: none;\">\n                <label for=\"loginmessagecolor\">Text color</label></td>\n            <td style=\"border-bottom: none; border-top: none; border-left: none;\">\n                <input style=\"background-color: ");
            #line 578 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                                 @__w.Write(System.Web.HttpUtility.HtmlEncode(customlayout["loginmessagecolor"]));
            
            #line default
            #line hidden
            @__w.Write("\" class=\"stylish colorSelect\" type=\"text\" id=\"loginmessagecolor\" name=\"loginmessagecolor\" /></td>\n        </tr>\n        <tr>\n            <td style=\"border-top: none;\"></td>\n            <td style=\"border-top: none; border-right: none;\">\n                <label for=\"loginmessageposition\">Position</label></td>\n            <td style=\"border-top: none; border-left: none;\">\n                <select id=\"loginmessageposition\" name=\"loginmessageposition\" style=\"width: 424px;\" class=\"stylish\">\n                    <option value=\"1\" ");
            #line 582 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                  // "1" selects Top and "2" selects Bottom. Any other stored value
                                  // selects neither, and the browser then shows the first option,
                                  // Top, which agrees with the preview's top placement.
                                  if (customlayout["loginmessageposition"].ToString() == "1") {
                
            #line default
            #line hidden
            @__w.Write("selected=\"selected\"\n                        ");
            #line 582 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                  }
            
            #line default
            #line hidden
            @__w.Write(" style=\"background-image: url(");
            #line 582 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
@__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/document-hf-select.png); background-repeat: no-repeat; background-position-y: center; padding-left: 20px; margin-left: 5px;\">Top</option>\n                    <option value=\"2\" ");
            #line 583 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                  if (customlayout["loginmessageposition"].ToString() == "2") {
                
            #line default
            #line hidden
            @__w.Write("selected=\"selected\"\n                        ");
            #line 583 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                  }
            
            #line default
            #line hidden
            @__w.Write(" style=\"background-image: url(");
            #line 583 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
@__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/document-hf-select-footer.png); background-repeat: no-repeat; background-position-y: center; padding-left: 20px; margin-left: 5px;\">Bottom</option>\n                </select>\n            </td>\n        </tr>\n    </table>\n    ");
            #line 586 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
}
            
            #line default
            #line hidden
            @__w.Write("\n\n    <br class=\"clear\" />\n    ");
            #line 589 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
       // Starts the login popup section. Its controls are bound to bannerChange and to the preview
       // handler in the head script.
       @__w.Write(new LS.CustomControls.LsConfigBarControl { Title = "Login popup message" });
            
            #line default
            #line hidden
            @__w.Write("\n    ");
            #line 590 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
     Server.Execute(General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.KnowledgeBase.KnowledgeBaseContentType.StaticInfobBlock).ToString() + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.LoginPopupMessage.InfoBlockId.ToString()); 
            
            #line default
            #line hidden
            @__w.Write("\n    <br />\n    <table>\n        <tr>\n            <td>\n                <input type=\"checkbox\" data-description=\"Show this page when a user enters the website\" id=\"showbanner\" name=\"showbanner\" ");
            #line 595 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                    // showbanner is parsed with the same strict
                                                    // bool.Parse rule as the other config flags.
                                                    if (bool.Parse(config.Rows[0]["showbanner"].ToString())) {
                
            #line default
            #line hidden
            @__w.Write("checked=\"checked\"\n                    ");
            #line 595 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                                    }
            
            #line default
            #line hidden
            @__w.Write(" /></td>\n            <td>\n                <label for=\"showbanner\">Show this page when a user enters the website:</label></td>\n            <td>\n                ");
            #line 598 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                 // Lists the customdata folder under the application root and keeps names ending
                 // in ".aspx" or ".html". EndsWith is case-sensitive here, so "Welcome.HTML" is
                 // left out. A missing folder makes GetFiles throw DirectoryNotFoundException.
                 var files = Directory.GetFiles(HttpContext.Current.Server.MapPath("~/") + @"customdata", "*.*").Where(s => s.EndsWith(".aspx") || s.EndsWith(".html")); 
            
            #line default
            #line hidden
            @__w.Write("\n                <select id=\"banner\" name=\"banner\">\n                    <option value=\"\">None selected...</option>\n                    ");
            #line 600 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                     // The empty-path check never excludes an entry here, because GetFiles returns
                     // full paths.
                     foreach (string strPath in files) {
                            if (strPath != "") {
                                // Takes the last segment after the platform directory separator.
                                // For example, "C:\site\customdata\welcome.html" gives
                                // "welcome.html", which is both the option value and its label.
                                string strFilename = strPath.Split(Path.DirectorySeparatorChar)[(strPath.Split(Path.DirectorySeparatorChar).Length - 1)];
                                
            #line default
            #line hidden
            @__w.Write("\n                    <option value=\"");
            #line 603 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                               @__w.Write(strFilename);
            
            #line default
            #line hidden
            @__w.Write("\" ");
            #line 603 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                           // Exact, case-sensitive comparison with the stored
                                           // banner. If no file matches, no option is marked and
                                           // "None selected..." is shown first.
                                           if (strFilename == config.Rows[0]["banner"].ToString()) {
                                    
            #line default
            #line hidden
            @__w.Write("selected=\"selected\"\n                        ");
            #line 604 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                           }
            
            #line default
            #line hidden
            @__w.Write(">");
            #line 604 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                           @__w.Write(strFilename);
            
            #line default
            #line hidden
            @__w.Write("</option>\n                    ");
            #line 605 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                            }
                        }
                    
            #line default
            #line hidden
            @__w.Write("\n                </select>\n            </td>\n        </tr>\n    </table>\n    <br class=\"clear\" />\n    <a href=\"#\" id=\"showbannerexample\" class=\"btn\">Preview message</a>\n    <br class=\"clear\" />\n    <br />\n\n    ");
            #line 614 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
               // Starts the logged-on users section, which lists one row per entry in the
               // inherited sessions collection.
               @__w.Write(new LS.CustomControls.LsConfigBarControl { Title = "Current Logged on Users" });
            
            #line default
            #line hidden
            @__w.Write("\n\n    <table id=\"loggedonusers\" cellspacing=\"0\" cellpadding=\"0\" class=\"configtable\">\n        <thead>\n            <tr>\n                <th class=\"dummy\"></th>\n                <th>&nbsp;</th>\n                <th>Displayname</th>\n                <th>IP Address</th>\n                <th>User role permissions</th>\n            </tr>\n        </thead>\n        <tbody>\n            ");
            #line 626 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
             // For each session, it builds a tooltip that starts with "Windows groups:" and then
             // lists each group on its own tab-indented line. The counter is increased before the
             // row is written, so the first row has i = 1 and stays plain, and the second row,
             // with i = 2, gets class "even".
             int i = 0; foreach (var s in sessions) { System.Text.StringBuilder sGroups = new System.Text.StringBuilder(); sGroups.Append("Windows groups: \n"); foreach (var g in s.Value.WindowsGroups) { sGroups.Append("\t" + g + "\n"); } i++;
            #line default
            #line hidden
            @__w.Write("\n            <tr ");
            #line 628 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                           if (i % 2 == 0) {
                
            #line default
            #line hidden
            @__w.Write("class=\"even\"");
            #line 628 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                           }
            
            #line default
            #line hidden
            @__w.Write(">\n                <td class=\"dummy\"></td>\n                <td class=\"lock\">\n                    <img src=\"");
            #line 630 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("images/user-white.png\" width=\"16\" height=\"16\" title=\"");
            #line 630 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                       // The group list is HTML-encoded into the title attribute,
                                       // so its line breaks appear in the tooltip.
                                       @__w.Write(System.Web.HttpUtility.HtmlEncode(sGroups));
            
            #line default
            #line hidden
            @__w.Write("\" /></td>\n                <td class=\"lock\">\n                    ");
            #line 631 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                     // A row shows the "Built-in Admin" label only when the domain is ".." and the
                     // user name is "Unauthenticated" at the same time. For example, domain "CORP"
                     // with user "Unauthenticated" still gets a user link.
                     if (s.Value.UserDomain != ".." || s.Value.UserName != "Unauthenticated") {
            
            #line default
            #line hidden
            @__w.Write("\n                    <a href=\"");
            #line 632 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                        @__w.Write(LS.General.PathPrefix());
            
            #line default
            #line hidden
            @__w.Write("User.aspx?username=");
            #line 632 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                        // The user name and domain are URL-encoded as query values, so names with
                        // spaces or "&" do not break the link.
                        @__w.Write(System.Web.HttpUtility.UrlEncode(s.Value.UserName));
            
            #line default
            #line hidden
            @__w.Write("&userdomain=");
            #line 632 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                        @__w.Write(System.Web.HttpUtility.UrlEncode(s.Value.UserDomain));
            
            #line default
            #line hidden
            // The rel value has the form "u||domain||user", with the same URL-encoded parts as the
            // link.
            @__w.Write("\" class=\"popup\" rel=\"u||");
            #line 632 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                        @__w.Write(System.Web.HttpUtility.UrlEncode(s.Value.UserDomain));
            
            #line default
            #line hidden
            @__w.Write("||");
            #line 632 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                        @__w.Write(System.Web.HttpUtility.UrlEncode(s.Value.UserName));
            
            #line default
            #line hidden
            @__w.Write("\" title=\"");
            #line 632 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                        @__w.Write(System.Web.HttpUtility.HtmlEncode(sGroups));
            
            #line default
            #line hidden
            @__w.Write("\">");
            #line 632 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                        // The display name is HTML-encoded as the link text, and the tooltip
                        // repeats the group list.
                        @__w.Write(System.Web.HttpUtility.HtmlEncode(s.Value.Displayname));
            
            #line default
            #line hidden
            @__w.Write("</a>\n                    ");
            #line 633 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                     } else {
            
            #line default
            #line hidden
            @__w.Write("\n                    <span>Built-in Admin</span>\n                    ");
            #line 635 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                     }
            
            #line default
            #line hidden
            @__w.Write("\n                </td>\n                <td class=\"lock\">");
            #line 637 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                            // The IP address is HTML-encoded into a locked cell, which the
                            // editable setup in the head script skips.
                            @__w.Write(System.Web.HttpUtility.HtmlEncode(s.Value.IP));
            
            #line default
            #line hidden
            @__w.Write("</td>\n                ");
            #line 639 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                 // Appends each web role's permission description followed by ", ". For example,
                 // two roles A and B give "A, B, " before trimming.
                 System.Text.StringBuilder s2 = new System.Text.StringBuilder(); foreach (var p in s.Value.WebRoles) { s2.Append(LS.Models.WebUser.GetPermissionDescription(p) + ", "); }                

                  
            #line default
            #line hidden
            @__w.Write("\n\n                <td class=\"lock\" style=\"max-width: 1000px; overflow: hidden; text-overflow: ellipsis\" title=\"");
            #line 642 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                                              // TrimEnd removes every trailing space and comma, so
                                              // "A, B, " becomes "A, B". A user with no roles gets
                                              // an empty title.
                                              @__w.Write(s2.ToString().TrimEnd(' ', ','));
            
            #line default
            #line hidden
            @__w.Write("\">\n                    ");
            #line 643 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
               // The same trimmed list is HTML-encoded as the visible cell text, and the CSS cuts
               // it off with an ellipsis past 1000px.
               @__w.Write(System.Web.HttpUtility.HtmlEncode(s2.ToString().TrimEnd(' ', ',')));
            
            #line default
            #line hidden
            @__w.Write("\n                </td>\n\n            </tr>\n            ");
            #line 646 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
            }
            
            #line default
            #line hidden
            @__w.Write("\n        </tbody>\n    </table>\n");
        }
        
        /// <summary>
        /// Sets the page-level options and registers the two content templates. It must run before
        /// the master page is applied, because it is where MasterPageFile is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(configuration_webusers_default_aspx @__ctrl) {
            // The title is empty here. The head content writes its own title element instead.
            this.Title = "";
            
            #line 1 "C:\Program Files (x86)\Lansweeper\main-v5\configuration\WebUsers\Default.aspx"
                // Every request renders inside Config.master. The dependency list also names this
                // master and main.master with their code files.
                this.MasterPageFile = "~/configuration/Config.master";
            
            #line default
            #line hidden
            this.ResponseEncoding = "utf-8";
            // View state and event validation are both turned off. The page posts nothing back to
            // itself, and all changes go through WebUserActions.aspx.
            this.EnableViewState = false;
            this.EnableEventValidation = false;
            // Culture is set up before the templates are registered and before any rendering.
            this.InitializeCulture();
            // The key must match a content placeholder id in the master page. For this key, the
            // builder later calls __BuildControlContent1, which installs the head render delegate.
            this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));
            // Under the "MainContent" key, __BuildControlContent2 installs the delegate that
            // writes the settings body.
            this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
        }
        
        /// <summary>
        /// Sets up the page framework in order: the base setup, the control tree, the shared file
        /// dependencies, and then request validation.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // Builds the tree while the page is still initializing, so the master page and content
            // templates are in place before the page lifecycle continues.
            this.@__BuildControlTree(this);
            // Attaches the list that the constructor stored in the static field.
            this.AddWrappedFileDependencies(global::ASP.configuration_webusers_default_aspx.@__fileDependencies);
            // Turns on request validation for the request collections. Reading form, query or
            // cookie data that contains markup-like input then throws
            // HttpRequestValidationException.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns the same fixed constant on every call, without computing it from the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1403163190;
        }
        
        /// <summary>
        /// The IHttpHandler entry point passes the request to the base page, which runs the page
        /// lifecycle, including FrameworkInitialize and the two render delegates.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
