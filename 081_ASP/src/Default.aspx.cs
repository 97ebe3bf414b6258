/*
 * Renders a tabbed dashboard page inside the main.master layout and emits the client script that
 * lets a user rearrange tabs and widgets. The constructor records the page's file dependencies
 * once per process, and FrameworkInitialize then builds two content templates, HeadContent and
 * MainContent, whose render delegates write most of the markup directly. The head script talks to
 * WidgetHandler.ashx and usersettings.aspx to delete tabs, add, sort and delete widgets, reorder
 * tabs and save a layout template. Which handlers are emitted depends on tabID, the save query
 * value and the user's EditTablesPages role. The body renders the tab strip from DsTabs, a hidden
 * widget palette, an optional info block and sync banner, and the mainWidgets container, all
 * reading per-request fields such as tabID, NumberOfWidgets, LastScan, isGlobal and Loadertext at
 * render time.
 */
using System;
using System.Data;
using System.Linq;

namespace ASP
{
    /// <summary>
    /// Page class that is also an IHttpHandler, so the runtime can hand it a request through
    /// ProcessRequest; it renders through the ViewPage base it derives from.
    /// </summary>
    public class default_aspx : global::ViewPage, global::System.Web.IHttpHandler
    {
        /// <summary>
        /// Static, so it is shared by every instance in the process. The first constructed page
        /// sets it, and later instances skip rebuilding the dependency list and reuse
        /// __fileDependencies.
        /// </summary>
        private static bool __initialized;

        /// <summary>
        /// Opaque list returned by GetWrappedFileDependencies in the constructor and handed back to
        /// AddWrappedFileDependencies in FrameworkInitialize. Held as object because only those two
        /// calls use it.
        /// </summary>
        private static object __fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public default_aspx()
        {
            string[] dependencies;
            // Set on every instance, unlike the dependency list, because each page object needs
            // its own virtual path.
            this.AppRelativeVirtualPath = "~/Default.aspx";
            // Only the first instance builds the list; once __initialized is true, the block is
            // skipped for the life of the process.
            if ((__initialized == false))
            {
                // Four files are listed: the page markup, the master page, the master code file
                // and this page's code file, so a change to any of them is tracked for this page.
                dependencies = new string[4];
                dependencies[0] = "~/Default.aspx";
                dependencies[1] = "~/main.master";
                dependencies[2] = "~/main.master.cs";
                dependencies[3] = "~/Default.aspx.cs";
                // The wrapped result is stored in the static field so that every later instance
                // can register the same dependencies without rebuilding them.
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlHeaderContent(global::System.Web.UI.Control __ctrl)
        {
            // The HeadContent container gets no child controls. Its output comes entirely from
            // __RenderHeaderContent, which replaces the container's normal child rendering.
            __ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__RenderHeaderContent));
        }

        /// <summary>
        /// Writes the head section: no-cache headers, versioned script includes, a style block and
        /// one inline script. That script holds DeleteTab and a document-ready handler whose parts
        /// are switched on or off by server-side checks as it is written.
        /// </summary>
        private void __RenderHeaderContent(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer)
        {
            __w.Write("\n        ");

            Response.CacheControl = "no-cache";
            Response.AddHeader("Pragma", "no-cache");
            Response.Expires = -1;

            __w.Write("\n ");
            // Each script URL ends with GetWebversion(false) as its query string. When that value
            // changes, the URL changes and browsers fetch a fresh copy instead of a cached one.
            // The value is HTML-encoded because it sits inside a src attribute.
            __w.Write("<script src=\"js/jquery.textarea-expander.js?");
            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            __w.Write("\" type=\"text/javascript\"></script> \n");
            __w.Write("<script type=\"text/javascript\" src=\"js/sorttable.js?");
            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            __w.Write("\"></script>\n");
            __w.Write("<script type=\"text/javascript\" src=\"js/xml2json.js?");
            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            __w.Write("\"></script>\n");
            __w.Write("<script type=\"text/javascript\" src=\"js/ConfigTable.js.aspx?");
            __w.Write(System.Web.HttpUtility.HtmlEncode(LS.General.GetWebversion(false)));
            __w.Write("\"></script>\n");
            __w.Write("<script type=\"text/javascript\" src=\"js/JSON2.js?");
            __w.Write(LS.General.GetWebversion(false));
            __w.Write("\"  language=\"javascript\"></script>\n\n\n<style type=\"text/css\">\n    #tabdrag > a:first-child \n    {\n        cursor: move;\n    }\n    #tabdrag > a:first-child:hover\n    {\n        text-decoration: none;\n        color: #0084B4;\n    }\n    #menuheader ul li\n    {\n        float: left; \n        min-height: 15px;\n    }\n    \n    .globalSq\n    {\n        width: 8px;\n        height: 8px;\n        background: #0084B4;\n        display: inline-block;\n    }\n\n    .specialSq\n    {\n        width: 8px;\n        height: 8px;\n        background: var(--global-orange-50-base);\n        display: inline-block;\n    }\n    \n    #tabdrag a\n    {\n        cursor: move;    \n    } \n    \n    #tabdrag a:hover\n    {\n        text-decoration: none;\n        color: #0084B4; \n    } \n    \n    #tabdrag a img\n    {\n        cursor: pointer;    \n    }    \n    \n</style>\n\n    <script type=\"text/javascript\">\n       \n\n        //Todo: onresize -> timeout + function after timeout -> trigger $(.drbox).trigger(\"resize\")\n\n        var widCount = ");
            // NumberOfWidgets becomes the client variable widCount. When it is 0, the ready
            // handler opens the add-widgets panel. The drop handler raises it for each new widget
            // and the delete handler lowers it, so later checks such as widCount <= 0 see the live
            // count.
            __w.Write(this.NumberOfWidgets);
            // DeleteTab refuses when only one .selecttab link is on the page. Otherwise, after
            // confirmation, it posts DeleteTabs with the tab id from the parent's xml:lang, the
            // user's PageId and the current tabID. A reply of "0" means the server refused; any
            // other reply is the tab id to navigate to.
            __w.Write(";\n        var widgetLoadedCount = 0;\n        var isGlobalPage = false;\n        $.ajaxSetup({ cache: false });\n\n       function DeleteTab(obj) {\n            if($(\".selecttab\").length == 1) {\n                CustomAlert(\"Last tab can not be deleted.\", \"Warning\", \"warning\");\n                return false;\n            }else {\n\n                CustomConfirmdialog('Are you sure you want to delete this tab?', function(data) {\n                    if (data) {\n                        $.post('");
            __w.Write(LS.General.PathPrefix());
            __w.Write("WidgetHandler.ashx', { MethodName: 'DeleteTabs', ID: jQuery(obj).parent().attr('xml:lang'), PageID: '");
            // The current user's PageId is written into the script as a quoted string so the
            // handler knows which page the tab belongs to.
            __w.Write(LS.User.Current().PageId);
            __w.Write("', tabID: ");
            __w.Write(tabID);
            __w.Write(" , _: $.now()}, function(data2) {\n                            if (data2 == \"0\") {\n                                CustomAlert(\"Last tab can not be deleted.\", \"Warning\", \"warning\");\n                            } else {\n                                window.document.location.href = \"default.aspx?tabid=\" + data2;\n                            }\n                        });\n                    }\n                });\n            }\n            return false;\n        }\n        $(document).ready(function() {\n            window.WidgetIntervals = new Object();\n\n            //TODO: improve, no querystring\n           ");
            // A save value of 1 in the query string makes the ready handler reopen the widget
            // panel at once. That URL is the one the template-change handler below navigates to
            // after a successful save, so the user lands back in the panel they were using.
            if (Request.QueryString["save"] == "1")
            {
                __w.Write("AddWidgetsToggle();");
            }
            // Changing a .templatelist radio button posts action=savetemplate with the current
            // tabID and the chosen value to usersettings.aspx. The values "1" to "8" come from the
            // list items built for the template RadioButtonList. On success the page reloads at
            // default.aspx?tabID=...&save=1.
            __w.Write("\n            $(\".templatelist input\").on(\"change\", function(event) {\n                event.preventDefault();\n                $.post(\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("usersettings.aspx?action=savetemplate&tabID=");
            __w.Write(tabID);
            __w.Write("&template=\"+$(this).val(), \"\", function(data) {\n\n                    window.togglehead = true;\n                    window.location =\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("default.aspx?tabID=");
            __w.Write(tabID);
            // The empty-page check opens the add-widgets panel when no widgets are counted. Clicks
            // on .deleteTab links have their default navigation suppressed so they do not leave
            // the page.
            __w.Write("&save=1\";\n                });\n            });\n            if (widCount == 0)\n                AddWidgetsToggle();\n\n            $(\".deleteTab\").on(\"click\", function(event) {\n                event.preventDefault();\n            });\n\n            ");
            // Everything that edits widgets is emitted only for a positive tabID: the sortable
            // columns, the edit toggle, widget deletion and the edit-tab dialog. A tab id of 0 or
            // below, such as the -10 checked in __RenderBodyContent, gets a page whose widgets
            // cannot be dragged, edited or deleted through these handlers.
            if (tabID > 0)
            {
                // When a drag stops, an item containing a .widgetLnk link is a new widget dropped
                // from the palette built by __BuildControl__control12. Any other item is an
                // existing widget being moved. For a new widget the script replaces the item with
                // an "Adding widget" notice, bumps widCount and posts GetWidgets with the palette
                // item's xml:lang id, the target column's xml:lang and the tabID.
                __w.Write("\n                $('.column').sortable({\n                    connectWith: '.column',\n                    handle: '.arrow-4',\n                    cursor: 'move',\n                   // cursorAt: {top: 0, right: 0},\n                    tolerance: 'pointer',\n                    placeholder: 'placeholder',\n                    forcePlaceholderSize: true,\n                    opacity: 0.8,\n                    stop: function(event, ui) {\n                        //Add new widget from drag\n                    \n                        var divID = $(ui.item).parent().attr(\"id\");\n                        if ($(ui.item).has('.widgetLnk').length > 0) {\n\n                            widCount++; //add Widget to counter\n                            var id = $(ui.item).attr('xml:lang');\n                            $(ui.item).replaceWith(\"<div class='ui-widget msg'><div class='ui-state-highlight ui-corner-all' style='padding: 0pt 0.7em; margin-top: 20px;'> <p><span class='ui-icon ui-icon-info' style='float: left; margin-right: 0.3em;'></span><strong>Adding widget</strong> ...</p></div></div>\");\n                        \n                            $.post('");
                __w.Write(LS.General.PathPrefix());
                __w.Write("WidgetHandler.ashx', { MethodName: 'GetWidgets', ID: id, column: $(this).attr(\"xml:lang\"), tabID: \"");
                __w.Write(tabID);
                // The GetWidgets reply is "error", "nopermissions" or a pipe-separated record. In
                // that record txt[0] is the new widget id used in DragControl/drbox/WIcon/WTitle
                // ids, txt[1] the title, txt[2] the icon path, txt[3] 'true' when an edit button
                // is allowed, and txt[4] the URL that loads the widget body. The .msg notice is
                // replaced by the new box.
                __w.Write("\", _: $.now() }, function(data) {\n                               if (data != \"error\" && data != \"nopermissions\") {\n                                    var txt = data.split('|');\n                                    if (txt[3] == 'true') { //check on edit-capabilities\n                                        $('.msg').replaceWith($(\"<div class='dragbox drbox' xml:lang='\" + txt[0] + \"' id=DragControl\" + txt[0] + \"><div class='box_top' style='padding-left:4px;'> <div><img id='WIcon\" + txt[0] + \"' src='\" + (\"");
                __w.Write(LS.General.PathPrefix());
                // The icon src avoids doubling the path prefix. If txt[2] already starts with
                // PathPrefix, the base is "/"; otherwise it is PathPrefix, and a leading '/' on
                // txt[2] is dropped. With prefix "/app/": "/app/i/x.png" gives "/" +
                // "app/i/x.png", and "i/x.png" gives "/app/" + "i/x.png", so both yield
                // "/app/i/x.png".
                __w.Write("\" == txt[2].substring(0, \"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("\".length) ? \"/\" : \"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("\") + (txt[2][0] == '/' ? txt[2].substring(1) : txt[2]) + \"' height='16' width='16'\\/><\\/div><span id='WTitle\" + txt[0] + \"'> \" + txt[1] + \" <\\/span><img class='DeleteWidget' src='");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/close.png'  height='16' width='16' title='");
                // LS.Tr.Do results are JavaScript-string-encoded because they land inside a
                // single-quoted title attribute within a double-quoted JavaScript string literal.
                __w.Write(System.Web.HttpUtility.JavaScriptStringEncode(LS.Tr.Do("Delete")));
                __w.Write("' onclick='DeleteWidget(this)'\\/><img class='arrow-4' src='");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/move.png' height='16' width='16' title='");
                __w.Write(System.Web.HttpUtility.JavaScriptStringEncode(LS.Tr.Do("Move")));
                __w.Write("'\\/><img class='editb' src='");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/edit.png' title='");
                __w.Write(System.Web.HttpUtility.JavaScriptStringEncode(LS.Tr.Do("Edit")));
                __w.Write("' onclick='EditWidget(this)'\\/><\\/div><\\/div>\").append(\"<div id='drbox\" + txt[0] + \"' class='box_main'><div style='text-align:center'><img class='loadingGif' src='");
                __w.Write(LS.General.PathPrefix());
                // This branch builds the same box markup but without the editb image, for widgets
                // whose txt[3] is not 'true'. Such boxes can be moved and deleted but get no edit
                // toggle.
                __w.Write("images/loading.gif' width='32' height='32'\\/><\\/div><\\/div>\"));\n                                    } else {\n                                        $('.msg').replaceWith($(\"<div class='dragbox drbox' xml:lang='\" + txt[0] + \"' id=DragControl\" + txt[0] + \"><div class='box_top' style='padding-left:4px;'> <div><img id='WIcon\" + txt[0] + \"' src='\" + (\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("\" == txt[2].substring(0, \"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("\".length) ? \"/\" : \"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("\") + (txt[2][0] == '/' ? txt[2].substring(1) : txt[2]) + \"' height='16' width='16'\\/><\\/div><span id='WTitle\" + txt[0] + \"'> \" + txt[1] + \" <\\/span><img class='DeleteWidget' src='");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/close.png' height='16' width='16'  title='");
                __w.Write(System.Web.HttpUtility.JavaScriptStringEncode(LS.Tr.Do("Delete")));
                __w.Write("' onclick='DeleteWidget(this)'\\/><img class='arrow-4' src='");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/move.png' height='16' width='16' title='");
                __w.Write(System.Web.HttpUtility.JavaScriptStringEncode(LS.Tr.Do("Move")));
                __w.Write("'\\/><\\/div><\\/div>\").append(\"<div id='drbox\" + txt[0] + \"' class='box_main'><div style='text-align:center'><img class='loadingGif' src='");
                __w.Write(LS.General.PathPrefix());
                // After insertion, every .dragbox in the drop column is posted as Sort, with row
                // set to its zero-based index plus one and column taken from its parent's
                // xml:lang. Three boxes therefore send rows 1, 2 and 3. The widget body is then
                // fetched from txt[4] with TabControlID = txt[0], and EditWidget opens its edit
                // panel.
                __w.Write("images/loading.gif' width='32' height='32'\\/><\\/div><\\/div>\"));\n                                    }\n                                    $(ui.draggable).addClass(\"drag\");\n\n                                   $('#' + divID).each(function() {\n                                        jQuery(this).find('.dragbox').each(function(index) {\n                                            $.post('");
                __w.Write(LS.General.PathPrefix());
                // A nopermissions reply shows an alert and hides the notice, and any other failure
                // removes it. A moved existing widget re-runs getReports for each
                // .searchReportWidget, triggers resize on the item and posts Sort rows for the
                // boxes in the column that now holds it.
                __w.Write("WidgetHandler.ashx', { MethodName: 'Sort', ID: $(this).attr('xml:lang'), row: index + 1, column: $(this).parent().attr('xml:lang'), _: $.now() }, function(data) { \n                                        });\n\n                                        });\n\n                                    });\n                               \n                                    $.get(txt[4], { TabControlID: txt[0], _: $.now() }, function(data) {\n                                        $('#drbox' + txt[0]).html(\"\");\n                                        $('#drbox' + txt[0]).append(data);\n                                        EditWidget($('#drbox' + txt[0]));//open edit\n                                    });\n\n                                } else if (data == \"nopermissions\") {\n                                   CustomAlert(\"You have no permissions to add widgets to this shared tab.\",\n                                       \"Error\",\n                                       \"Error\");\n                                   $('.msg').hide();\n                               } \n                                else\n                                {\n                                   alert('error in control');\n                                   $('.msg').replaceWith('');\n                                    //Loading('MessageDialog', false);\n                                }\n                            });\n\n                        } else {\n                        \n                            $('.searchReportWidget').each(function() {\n                                getReports($(this).attr('rel'));\n                            });\n\n \t\t\t\t\t\t    $(ui.item).trigger(\"resize\"); //trigger resize event drbox\n                            $('#' + divID).each(function() {\n                                jQuery(this).find('.dragbox').each(function(index) {\n                                    $.post('");
                __w.Write(LS.General.PathPrefix());
                // The edit button toggles the box's .editpanel and focuses its first input. Delete
                // asks for confirmation, then posts DeleteWidgets. The reply callback clears the
                // timer stored under the widget's id in window.WidgetIntervals before removing the
                // box, while widCount and RefreshGUI are updated right away, without waiting for
                // the reply.
                __w.Write("WidgetHandler.ashx', { MethodName: 'Sort', ID: $(this).attr('xml:lang'), row: index + 1, column: $(this).parent().attr('xml:lang'), _: $.now() }, function(data) {\n\n                                    });\n                                });\n\n                            });\n                        }\n                        /*Pass sortorder variable to server using ajax to save state*/\n                    }\n                });\n           \n                //makes the edit panel visible inside a widget when clicking on \"edit\" \n                  $('.editb').click(function(event) {\n                    event.preventDefault();\n                    $(this).parents(\".dragbox:first\").find(\".editpanel\").toggle();\n                    $(this).parents('.dragbox').find('.editpanel').find('input').first().focus();\n                });\n\n                $('.column').bind('mousedown', function(e) {\n                    e.stopPropagation();\n                });\n\n                $('.DeleteWidget').click(function (event) {\n                    event.preventDefault();\n                    var element = $(this);\n                    CustomConfirmdialog('Are you sure you want to delete this widget?', function (data) {\n                        if (data) {\n                            var $portlet = element.parents('.dragbox');\n                            $.post('");
                __w.Write(LS.General.PathPrefix());
                // The edit-tab dialog callback expects JSON with Error and Emsg. On error it
                // replaces any earlier .verror in the dialog's button pane and returns false so
                // the dialog stays open. On success it reloads the page.
                __w.Write("WidgetHandler.ashx', { MethodName: 'DeleteWidgets', ID: $portlet.attr('xml:lang'), _: $.now() }, function (data2) {\n\n                                clearInterval(window.WidgetIntervals[$portlet.attr('xml:lang')]);\n                                $portlet.remove();\n                            });\n                            widCount--;\n                            RefreshGUI();\n                        }\n                    });\n                });\n\n                $(document).on('click', '.editTab', function (event) {\n                    event.preventDefault();\n                    StandardDialog($(this).attr(\"href\"), $(this).attr(\"rel\"), function (data) {\n                        data = JSON.parse(data);\n                        let buttonPane = $('#DialogLoader').parents('.ui-dialog').first().find('.ui-dialog-buttonpane');\n                        if (data.Error) {\n                            buttonPane.find('.verror').remove();\n                            buttonPane.append('<div class=\"verror\" data-cy=\"errormessage\"><span class=\"rred\">' + data.Emsg + '</span><br></div>');\n                            return false;\n                        }\n                        else {\n                            buttonPane.find('.verror').remove();\n                            location.reload();\n                        }\n                    });\n                });\n            ");
            }
            // The script from here on is written for every tab. Palette .drag items become
            // draggable clones that can be dropped on columns or the tab list. The tab list is
            // sortable except for li.nodrop items, which __RenderDiv1 marks for negative tab ids.
            // When sorting stops, the order is built from each li id with its five-character
            // "tabid" prefix cut off, so tabid3, tabid7 gives "3,7".
            __w.Write("\n\n            $(\".drag\").draggable({\n                distance:0,\n                connectToSortable: '.column, #menuheader ul li',\n                revert: \"false\",\n                helper: \"clone\",\n                appendTo: \"body\",\n                cancel: '.close, .minimize, input'\n            });\n            \n            $(\"#menuheader ul\").sortable({\n\n                placeholder: 'ui-state-highlight', \n    \t        tolerance: 'pointer',\n                items: \"li:not(.nodrop)\",\n                cancel: \".nodrag\",\n                forcePlaceholderSize:true,\n                start: function(e, ui){\n                    ui.helper.height('15');\n                    ui.placeholder.height('15');\n                },\n                change: function(event, ui){\n                    \n\n                    if(ui.placeholder.index() == 0){\n                         $(ui.placeholder).hide();\n                    }\n\n                },\n    \t        stop: function(event, ui) {\n                    var prId = \"0\";\n                    if($(ui.item).prev().attr('id') != undefined) {\n                        prId = $(ui.item).prev().attr('id').replace('tabid', '');\n                    }\n\n                    var order = '';\n                    $('#menuheader ul li').each(function () {\n                        if(order != '') order += ',';\n                        order += $(this).attr('id').substring(5); \n                    });\n                    $.post('");
            __w.Write(LS.General.PathPrefix());
            // A ChangeTabOrder reply with Error cancels the sort and shows Emsg. The add-tab
            // dialog navigates to the new tab id returned in Emsg. The widget save button
            // validates the form with jQuery Validate, gathering each distinct message once, then
            // posts the form to its action and replaces the widget body with the result. It
            // returns false so the browser does not submit the form itself.
            __w.Write("WidgetHandler.ashx', { MethodName: 'ChangeTabOrder', order: order }, function(data) {\n    \t\t                var dat = JSON.parse(data);\n                            if(dat.Error) {\n                                $(this).sortable('cancel');\n                                CustomAlert(dat.Emsg, \"Error\", \"error\");\n                            }\n                    });\n    \t        }\n            });\n\n            $(\".addnewtab\").on(\"click\", function(event) {\n                event.preventDefault();\n                StandardDialog($(this).attr(\"href\"), $(this).attr(\"rel\"), function (data) {\n                    data = JSON.parse(data);\n                    let buttonPane = $('#DialogLoader').parents('.ui-dialog').first().find('.ui-dialog-buttonpane');\n                    if (data.Error) {\n                        buttonPane.find('.verror').remove();\n                        buttonPane.append('<div class=\"verror\" data-cy=\"errormessage\"><span class=\"rred\">' + data.Emsg + '</span><br></div>');\n                        return false;\n                    }\n                    else {\n                        buttonPane.find('.verror').remove();\n                        window.document.location.href = \"default.aspx?tabid=\" + data.Emsg;\n                    }\n                });\n            });\n            \n            if (widCount <= 0) {\n                if (!$('.pageHeader').is(\":visible\")) $('.pageHeader').toggle();\n            }\n            \n            $(\"body\").on(\"click\", \".drbox form .widgetssavebutton\",function(event) {\n                var from = this;\n                var form = $(this).closest(\"form\");\n                form.validate({\n                    errorPlacement: function (error, element) {\n\n                    },\n                    invalidHandler: function (e, validator) {\n                        var errors = validator.numberOfInvalids();\n                        if (errors) {\n\n                           $(form).find(\"div.verror\").remove();\n                            $(form).find(\".editpanel\").append(\"<div class='verror' />\");\n\n\n                            var message = \"\";\n                      \n                            $(validator.errorList).each(function (key, val) {\n                                //only add unique errors\n                                if (message.indexOf(val.message) == -1) message += \"<span class='rred'>* \" + val.message + \"</span><br />\";\n                            });\n                            $(form).find(\"div.verror\").html(message);\n                            $(form).find(\"div.verror\").show();\n                        } else {\n                            $(form).find(\"div.verror\").hide();\n                        }\n                    }\n                });\n                var isValid = form.valid();\n\n\n                if (isValid) {\n                \n                    var portlet = $(from).closest(\".dragbox\");\n                    $.post(form.attr(\"action\"), form.serialize(), function(result) {\n                        $('#drbox' + portlet.attr(\"xml:lang\")).html(result);\n                    });\n                }\n\n                return false; \n          \n\n            });\n\n\n\n             //makes the widgets visible when clicking on \"add content\"\n            $('#addc').click(function(event) {\n                event.preventDefault();\n                AddWidgetsToggle();\n            });\n            ");
            // Loadertext is written as-is as a script statement inside the ready handler, and a
            // semicolon follows it.
            __w.Write(Loadertext);
            __w.Write(";\n\n            ");
            // On a global tab, a user without EditTablesPages has the delete, move, edit,
            // delete-tab, edit-tab and add-content controls removed client-side and the page
            // header hidden.
            if ((isGlobal && !LS.User.Current().IsInRole(LS.Enums.Permission.EditTablesPages)))
            {
                __w.Write(" \n                $(\".DeleteWidget, .arrow-4, .editb, #btnDeleteTab, .editTab, #addc\").remove();\n                $('#MainContent_pageHeader').hide();\n            ");
            }
            // The #globalConfig element is removed for every user without EditTablesPages, on any
            // tab.
            if ((!LS.User.Current().IsInRole(LS.Enums.Permission.EditTablesPages)))
            {
                __w.Write(" \n                $(\"#globalConfig\").remove();\n            ");
            }
            // Clicks on the first link inside #tabdrag, the current tab, are cancelled. That link
            // serves as the tab's drag handle, and the style block gives it a move cursor.
            __w.Write("\n        });\n// end document ready\n\n        $(document).on('click', '#tabdrag a:first-child', function(e) {\n            e.preventDefault();\n        });\n    </script>\n");
        }

        /// <summary>
        /// Creates the menubar div held in Div1. Its content is written by __RenderDiv1 instead of
        /// child controls.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlDiv1()
        {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.Div1 = @__ctrl;
            @__ctrl.ID = "Div1";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "menubar");
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__RenderDiv1));
            return @__ctrl;
        }

        /// <summary>
        /// Writes the tab strip, one li per DsTabs row, with the current tab, chosen by comparing
        /// each row's tabid text with tabID.ToString(), styled as selected. The (int) casts require
        /// the tabid column to hold Int32 values; any other type throws InvalidCastException during
        /// rendering.
        /// </summary>
        private void __RenderDiv1(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer)
        {
            __w.Write("\n            <div id=\"menuheader\" data-cy=\"dashboard-tabsheader\">\n                <div><ul style=\"float:left; list-style:none; padding: 0px; margin: 0px;\">\n                    ");

            int i = 0;
            foreach (DataRow row in DsTabs.Rows)
            {
                i++;

                __w.Write("\n                           <li id=\"tabid");
                __w.Write(row["tabid"].ToString());
                __w.Write("\" ");
                // Negative tab ids get the nodrop class, which the tab sortable's items filter
                // excludes, plus extra left margin to set them apart.
                if (((int)(row["tabid"]) < 0))
                {
                    __w.Write("class=\"nodrop\" style=\"margin-left: 15px;\"");
                }
                __w.Write(">\n                           ");

                // In light mode each tab is framed by 3-pixel edge images. The selected tab uses
                // the "w" variants with a white bottom border so it visually joins the white
                // content area. Dark mode skips the images and uses rounded corners and CSS
                // variables instead.
                if (!LS.User.Current().DarkMode)
                {
                    if (row["tabid"].ToString() == tabID.ToString())
                    {
                        __w.Write("\n                                <div style=\"float: left; margin-left: 4px;\">\n                                    <img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/tablw.png\" width=\"3\" height=\"21\" style=\"border-bottom: 1px solid #FFFFFF;\"/></div>\n                                ");
                    }
                    else
                    {
                        __w.Write("\n                                <div style=\"float: left; margin-left: 4px;\">\n                                    <img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/tabl.png\" width=\"3\" height=\"21\" style=\"border-bottom: 1px solid #cccccc;\"/></div>\n                                ");
                    }
                }

                __w.Write("\n\n                        <div ");
                // The tabdrag id goes only on the current tab and only when tabID is positive. It
                // hooks up the move-cursor styles and the click suppression in the head script.
                if (((tabID > 0) && (row["tabid"].ToString() == tabID.ToString())))
                {
                    __w.Write("id=\"tabdrag\"");
                }
                __w.Write(" style=\"float:left;height:18px;\n                                ");
                if (LS.User.Current().DarkMode)
                {
                    __w.Write("\n                                    border-radius: 5px 5px 0px 0px;\n                                    margin: 1px 1px 0px 1px;\n                                    ");
                    if (row["tabid"].ToString() == tabID.ToString())
                    {
                        __w.Write("\n                                        background: var(--global-dark-7);\n                                        padding:3px 5px 6px 5px;\n                                    ");
                    }
                    else
                    {
                        __w.Write("\n                                        background: var(--global-dark-20);\n                                        padding:3px 5px 5px 5px;\n                                    ");
                    }
                }
                else
                {
                    __w.Write("\n                                    padding:3px 5px 0px 5px;\n                                    ");
                    if (row["tabid"].ToString() == tabID.ToString())
                    {
                        __w.Write("\n                                        background-image:url(images/tabbackw.png); border-bottom:1px solid #FFFFFF;\n                                    ");
                    }
                    else
                    {
                        __w.Write("\n                                        background-image:url(images/tabback.png); border-bottom:1px solid #cccccc;\n                                    ");
                    }
                }
                __w.Write("\n                                \">\n                                ");
                // GlobalTabs is compared with "True", the text a Boolean gives from ToString.
                // Global rows get a marker square: specialSq for negative ids, globalSq otherwise.
                if (row["GlobalTabs"].ToString() == "True")
                {
                    if (((int)(row["tabid"]) < 0))
                    {
                        __w.Write("\n                                        <span class=\"specialSq\"></span>\n                                    ");
                    }
                    else
                    {
                        __w.Write("\n                                        <span class=\"globalSq\"></span>\n                                    ");
                    }
                }
                __w.Write(" \n                                <a class=\"selecttab\" style=\"margin-left: 2px; margin-right: 2px;\" href=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("Default.aspx?tabID=");
                __w.Write(row["tabid"]);
                __w.Write("\" data-cy=\"dashboard-selecttab\">\n                                ");
                // The tab name is HTML-encoded because it is user-facing text placed inside a
                // link.
                __w.Write(System.Web.HttpUtility.HtmlEncode(row["TabName"].ToString()));
                __w.Write("</a>\n                            \n                                ");
                // The edit-tab icon appears only on the current positive tab. Its editTab class is
                // what the head script's delegated click handler opens as a dialog.
                if (((tabID > 0) && (row["tabid"].ToString() == tabID.ToString())))
                {
                    __w.Write("\n                                    <a class=\"editTab\" rel=\"Edit Tab\" href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("EditTab.aspx?tabID=");
                    __w.Write(row["tabid"].ToString());
                    __w.Write("\" data-cy=\"dashboard-edittab\"><img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/editsm.png\" width=\"10\" height=\"10\" border=\"0\" style=\"padding-left: 4px;\" /></a>\n                                ");
                }
                __w.Write("\n                        </div>\n                        ");

                if (!LS.User.Current().DarkMode)
                {
                    if (row["tabid"].ToString() == tabID.ToString())
                    {
                        __w.Write("\n                            <div style=\"float: left;\">\n                                <img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/tabrw.png\" style=\"border-bottom: 1px solid #FFFFFF;\" width=\"3\" height=\"21\"/></div>\n                            ");
                    }
                    else
                    {
                        __w.Write("\n                            <div style=\"float: left;\">\n                                <img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/tabr.png\" style=\"border-bottom: 1px solid #cccccc;\" width=\"3\" height=\"21\"/></div>\n                            ");
                    }
                }

                __w.Write("\n                    </li>\n\n                ");
            }

            __w.Write("</ul>\n                <div style=\"float: left;padding-top:3px;\">\n                    &nbsp;&nbsp;<span class=\"sml\">\n                        ");
            // The Add Widgets link is written only for positive tab ids, matching the script that
            // wires #addc to AddWidgetsToggle. The Add New Tab link that follows is written on
            // every request.
            if (((tabID > 0)))
            {
                __w.Write("\n                            <a href=\"#\" id=\"addc\" style=\"cursor: pointer;\">\n                                <img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/plus.png\" width=\"11\" height=\"11\" />Add Widgets\n                            </a>\n                            &nbsp;&nbsp;\n                        ");
            }
            __w.Write("\n                        <a class=\"addnewtab dialog\" rel=\"Add Tab\" href=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("AddTabs.aspx\" data-cy=\"dashboard-addtab\"><img\n                            src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/plus.png\" width=\"11\" height=\"11\" />\n                            Add New Tab</a></span></div>\n            </div>\n            <div class=\"clearall\"></div>\n        ");
        }

        /// <summary>
        /// Builds the body div: the menubar from __BuildControlDiv1 between two whitespace
        /// literals. TemplateControl ties it to this page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlbody()
        {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl1;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.body = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "body";
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\n        "));
            @__ctrl1 = this.__BuildControlDiv1();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\n    "));
            return @__ctrl;
        }

        /// <summary>
        /// One of eight list-item builders for the layout templates. Value is the string later
        /// posted as template to usersettings.aspx; Text is image markup that serves as the radio
        /// button's label.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control3()
        {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "1";
            @__ctrl.Text = "<img src=\"images/template1.png\" height=\"19\" width=\"60\"/>";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control4()
        {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "2";
            @__ctrl.Text = "<img src=\"images/template2.png\" height=\"19\" width=\"60\"/>";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control5()
        {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "3";
            @__ctrl.Text = "<img src=\"images/template3.png\" height=\"19\" width=\"60\"/>";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control6()
        {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "4";
            @__ctrl.Text = "<img src=\"images/template4.png\" height=\"19\" width=\"60\"/>";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control7()
        {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "5";
            @__ctrl.Text = "<img src=\"images/template5.png\" height=\"19\" width=\"60\"/>";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control8()
        {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "6";
            @__ctrl.Text = "<img src=\"images/template6.png\" height=\"19\" width=\"60\"/>";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control9()
        {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "7";
            @__ctrl.Text = "<img src=\"images/template7.png\" height=\"19\" width=\"60\"/>";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.ListItem __BuildControl__control10()
        {
            global::System.Web.UI.WebControls.ListItem @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.ListItem();
            @__ctrl.Value = "8";
            @__ctrl.Text = "<img src=\"images/template8.png\" height=\"19\" width=\"60\"/>";
            return @__ctrl;
        }

        /// <summary>
        /// Adds the eight template items in order, values "1" to "8", which sets their display
        /// order. With two repeat columns they show as four rows.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(global::System.Web.UI.WebControls.ListItemCollection __ctrl)
        {
            global::System.Web.UI.WebControls.ListItem __ctrl1;
            __ctrl1 = this.__BuildControl__control3();
            __ctrl.Add(__ctrl1);
            global::System.Web.UI.WebControls.ListItem __ctrl2;
            __ctrl2 = this.__BuildControl__control4();
            __ctrl.Add(__ctrl2);
            global::System.Web.UI.WebControls.ListItem __ctrl3;
            __ctrl3 = this.__BuildControl__control5();
            __ctrl.Add(__ctrl3);
            global::System.Web.UI.WebControls.ListItem __ctrl4;
            __ctrl4 = this.__BuildControl__control6();
            __ctrl.Add(__ctrl4);
            global::System.Web.UI.WebControls.ListItem __ctrl5;
            __ctrl5 = this.__BuildControl__control7();
            __ctrl.Add(__ctrl5);
            global::System.Web.UI.WebControls.ListItem __ctrl6;
            __ctrl6 = this.__BuildControl__control8();
            __ctrl.Add(__ctrl6);
            global::System.Web.UI.WebControls.ListItem __ctrl7;
            __ctrl7 = this.__BuildControl__control9();
            __ctrl.Add(__ctrl7);
            global::System.Web.UI.WebControls.ListItem __ctrl8;
            __ctrl8 = this.__BuildControl__control10();
            __ctrl.Add(__ctrl8);
        }

        /// <summary>
        /// The template radio list keeps AutoPostBack off. A change is handled by the head script's
        /// .templatelist input handler, which posts savetemplate itself; the CssClass is the hook
        /// it uses.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.RadioButtonList __BuildControltemplate()
        {
            global::System.Web.UI.WebControls.RadioButtonList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.RadioButtonList();
            this.template = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "template";
            @__ctrl.CssClass = "templatelist";
            @__ctrl.AutoPostBack = false;
            @__ctrl.RepeatColumns = 2;
            this.__BuildControl__control2(@__ctrl.Items);
            return @__ctrl;
        }

        /// <summary>
        /// The palette entry has four static strings and three bound slots, joined as static0,
        /// ControlID, static1, Icon, static2, Controlname, static3. The result is a .drag div whose
        /// xml:lang holds the widget id and whose .widgetLnk link is what the drop handler checks
        /// to tell a new widget from a moved one.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.DataBoundLiteralControl __BuildControl__control12()
        {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.DataBoundLiteralControl(4, 3);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\n                                <div xml:lang=\"");
            @__ctrl.SetStaticString(1, "\" class=\"drag\" style=\"margin-bottom: 2px;\">\n                                    <img style=\"margin-bottom: -5px;\" src=\"");
            @__ctrl.SetStaticString(2, "\" width=\"16\" height=\"16\"/>\n                                    <a class=\"widgetLnk\" title=\"Drag and drop this widget below\" href=\"#1\">\n                                        ");
            @__ctrl.SetStaticString(3, "</a>\n                                </div>\n                            ");
            @__ctrl.DataBinding += new global::System.EventHandler(this.__DataBind__control12);
            return @__ctrl;
        }

        /// <summary>
        /// Fills the three slots of the palette entry during data binding, each with Eval converted
        /// to text in the current culture. Slot 0 gets ControlID, slot 1 Icon formatted with "{0}",
        /// and slot 2 Controlname.
        /// </summary>
        public void __DataBind__control12(object sender, global::System.EventArgs e)
        {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((global::System.Web.UI.DataBoundLiteralControl)(sender));
            global::System.Web.UI.WebControls.DataListItem Container;
            Container = ((global::System.Web.UI.WebControls.DataListItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, global::System.Convert.ToString(this.Eval(@"ControlID"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(1, global::System.Convert.ToString(this.Eval(@"Icon", "{0}"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(2, global::System.Convert.ToString(this.Eval(@"Controlname"), global::System.Globalization.CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// The DataList item template: each item holds one bound literal from
        /// __BuildControl__control12.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control11(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.DataBoundLiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control12();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
        }

        /// <summary>
        /// The widget palette lays items out in five columns filled vertically. Twelve widgets, for
        /// example, make three rows, with items running down each column before moving to the next.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.DataList __BuildControllistDiv()
        {
            global::System.Web.UI.WebControls.DataList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DataList();
            this.listDiv = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control11));
            @__ctrl.ID = "listDiv";
            @__ctrl.RepeatColumns = 5;
            @__ctrl.RepeatDirection = global::System.Web.UI.WebControls.RepeatDirection.Vertical;
            return @__ctrl;
        }

        /// <summary>
        /// The page header starts hidden (display: none). The script shows it when widCount is 0 or
        /// below, and AddWidgetsToggle is the other way it is opened. The radio list is added first
        /// and the DataList second, and __RenderpageHeader reads them by those positions.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlpageHeader()
        {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            global::System.Web.UI.WebControls.RadioButtonList __ctrl1;
            global::System.Web.UI.WebControls.DataList __ctrl2;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.pageHeader = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "pageHeader";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("class", "pageHeader");
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("style", "display: none;float:left;");
            __ctrl1 = this.__BuildControltemplate();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            __ctrl2 = this.__BuildControllistDiv();
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl2);
            @__ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__RenderpageHeader));
            return @__ctrl;
        }

        /// <summary>
        /// Writes the header table with a dark or white background, the template list from
        /// Controls[0], the widget palette from Controls[1] and a drag-and-drop hint image.
        /// </summary>
        private void __RenderpageHeader(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer)
        {
            __w.Write("\n        <table style=\"background-color: ");
            if (LS.User.Current().DarkMode)
            {
                __w.Write("var(--global-dark-7);");
            }
            else
            {
                __w.Write("#FFFFFF;");
            }
            __w.Write("\">\n            <tr>\n                <td width=\"200\" valign=\"top\">\n                    ");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\n                    <td align=\"left\" valign=\"top\">\n                        ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\n                    </td>\n                    <td align=\"left\" valign=\"bottom\"><img src=\"");
            __w.Write(LS.General.PathPrefix());
            __w.Write("images/dragdrop.png\" width=\"65\" height=\"70\" title=\"Drag & Drop Widgets to customize your page\" style=\"position:absolute;z-index:97;top:136px;\"/></td>\n            </tr>\n        </table>\n        <div class=\"bluel\">\n        </div>\n    ");
        }

        /// <summary>
        /// Creates the mainWidgets div with a single whitespace literal child. It is rendered last
        /// in the body content by position.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.HtmlControls.HtmlGenericControl __BuildControlmainWidgets()
        {
            global::System.Web.UI.HtmlControls.HtmlGenericControl @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.mainWidgets = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "mainWidgets";
            ((global::System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\n    "));
            return @__ctrl;
        }

        /// <summary>
        /// Adds body, pageHeader and mainWidgets in that order. __RenderBodyContent renders them as
        /// Controls[0], [1] and [2], so changing the order here changes what each index points at.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlBodyContent(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl1;
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl2;
            global::System.Web.UI.HtmlControls.HtmlGenericControl __ctrl3;
            __ctrl1 = this.__BuildControlbody();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl1);
            __ctrl2 = this.__BuildControlpageHeader();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl2);
            __ctrl3 = this.__BuildControlmainWidgets();
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl3);
            __ctrl.SetRenderMethodDelegate(new global::System.Web.UI.RenderMethod(this.__RenderBodyContent));
        }

        /// <summary>
        /// Writes the main content: the tab strip, an empty testdialog div, the hidden header and a
        /// clearing div, optional extras, then the widget area, a loading dialog and a hidden
        /// iframe named frmwidget.
        /// </summary>
        private void __RenderBodyContent(global::System.Web.UI.HtmlTextWriter __w, global::System.Web.UI.Control parameterContainer)
        {
            __w.Write("\n    ");
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\n    <div id=\"testdialog\"></div>\n    ");
            parameterContainer.Controls[1].RenderControl(__w);
            __w.Write("\n    <div class=\"clear\">\n    </div>\n    ");

            // For tab id -10 only, InfoBlock.aspx is run through Server.Execute. Its query string
            // carries display=1, the Static block type as its integer value and the
            // RiskInsightsDashboard block id.
            if ((tabID == -10))
            {
                Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Models.InfoBlocks.InfoBlockType.Static).ToString() + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.RiskInsightsDashboard.InfoBlockId.ToString());
            }

            // LastScan is nullable, so both checks test the same thing. When it has a value, it is
            // formatted with the user's DateTimeFormat, HTML-encoded and labelled UTC.
            if ((LastScan != null && LastScan.HasValue))
            {
                __w.Write("\n        <div class=\"box_top\" style=\"width: calc(100% - 20px); margin: 0px 5px; padding: 0px 5px;\"><span class=\"specialSq\" style=\"margin: 9px 9px 0px 1px;\"></span> Last synchronization: ");
                __w.Write(System.Web.HttpUtility.HtmlEncode(LastScan.Value.ToString(LS.User.Current().DateTimeFormat)));
                __w.Write(" UTC</div>\n    ");
            }

            parameterContainer.Controls[2].RenderControl(__w);
            __w.Write("\n    <div id=\"MessageDialog\" title=\"Loading\" class=\"hide\">\n        <div class=\"ajaxLoading\">\n        </div>\n    </div>\n    <iframe name=\"frmwidget\" style=\"display: none\"></iframe>\n    </div>\n");
        }

        /// <summary>
        /// Sets the page to use main.master with utf-8 output and turns view state and event
        /// validation off. It calls InitializeCulture before the templates are added, then
        /// registers the HeadContent and MainContent templates; these names must match the content
        /// placeholders in the master page.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(default_aspx __ctrl)
        {
            __ctrl.Title = "";
            __ctrl.MasterPageFile = "~/main.master";
            __ctrl.ResponseEncoding = "utf-8";
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            this.AddContentTemplate("HeadContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControlHeaderContent)));
            this.AddContentTemplate("MainContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControlBodyContent)));
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\n"));
            ((global::System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(new global::System.Web.UI.LiteralControl("\n"));
        }

        /// <summary>
        /// Order matters here: the base setup runs first, then the control tree is built, then the
        /// shared file dependencies are registered. ValidateInput comes last and turns on request
        /// validation, which checks form, query string and cookie values as they are read.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            this.Request.ValidateInput();
        }

        /// <summary>
        /// Returns a fixed constant as this page type's hash code.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            return -774564389;
        }

        /// <summary>
        /// Hands the request to the base class, which runs the page lifecycle and calls the build
        /// and render methods above.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}
