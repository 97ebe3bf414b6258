/*
 * Builds an HTML fragment for choosing assets to add to a group. It writes output only when the
 * request's action is addassets and the request is not a postback: a script, a style block, a form
 * holding a hidden addingassets field, and a paged, sortable, filterable table of assets not yet
 * in the group given by the to value. FrameworkInitialize builds the control tree and attaches the
 * render delegate, so rendering writes the markup directly and renders the form inline. The script
 * fills the table by posting action=getassets to this page's path and rebuilding rows from the
 * JSON reply. Checkbox changes keep the hidden field's comma-separated id list in step with the
 * selection.
 */
namespace ASP
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    
    
    /// <summary>
    /// Page handler for the asset-picker fragment. It adds the control tree and render delegate on
    /// top of the base page, whose members addingassets and Assettypes it fills in and reads.
    /// </summary>
    public class configuration_assetgroups_assetgroupsjson_aspx : global::configuration_Assetgroups_AssetgroupsJson, System.Web.IHttpHandler {
        
        
        /// <summary>
        /// Set by the first constructor call so that later instances reuse the dependency list
        /// instead of building it again.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Wrapped dependency list for the .aspx and .cs files, shared by all instances and
        /// attached to each one in FrameworkInitialize.
        /// </summary>
        private static object __fileDependencies;
        
        /// <summary>
        /// Sets the page's virtual path on every instance. Only while __initialized is false does
        /// it also build the two-entry dependency array and store it statically.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public configuration_assetgroups_assetgroupsjson_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/configuration/Assetgroups/AssetgroupsJson.aspx";
            if ((global::ASP.configuration_assetgroups_assetgroupsjson_aspx.__initialized == false)) {
                dependencies = new string[2];
                dependencies[0] = "~/configuration/Assetgroups/AssetgroupsJson.aspx";
                dependencies[1] = "~/configuration/Assetgroups/AssetgroupsJson.aspx.cs";
                // The wrapped result is kept in the static field, so FrameworkInitialize can hand
                // the same object to every later instance.
                global::ASP.configuration_assetgroups_assetgroupsjson_aspx.__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.configuration_assetgroups_assetgroupsjson_aspx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Creates the hidden input that carries the selected asset ids when the form is submitted,
        /// and stores it in the addingassets field before returning it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlInputHidden __BuildControladdingassets() {
            System.Web.UI.HtmlControls.HtmlInputHidden @__ctrl;
            // When a WebObjectActivator is registered, the control comes from it; otherwise it is
            // constructed directly. Either way the same ID and name are applied afterwards.
            if ((System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlInputHidden)(System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlInputHidden))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlInputHidden();
            }
            // The field is assigned before the attributes are set, so the page member refers to
            // this exact control instance.
            this.addingassets = @__ctrl;
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "hidden");
            // The ID and name are both addingassets: the emitted script finds it with
            // input#addingassets, and a form post would send it under that name.
            @__ctrl.ID = "addingassets";
            @__ctrl.Name = "addingassets";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the form that wraps the hidden input, with a literal newline on each side. The
        /// form is the only child the control tree adds to the page.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.HtmlControls.HtmlForm __BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            if ((System.Web.HttpRuntime.WebObjectActivator != null)) {
                @__ctrl = ((System.Web.UI.HtmlControls.HtmlForm)(System.Web.HttpRuntime.WebObjectActivator.GetService(typeof(System.Web.UI.HtmlControls.HtmlForm))));
            }
            else {
                @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            }
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\n    "));
            // The hidden input is added as the form's sole non-literal child, so rendering the
            // form also renders the field.
            System.Web.UI.HtmlControls.HtmlInputHidden __ctrl1 = this.__BuildControladdingassets();
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(__ctrl1);
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Sets page-level options, then adds the form as the page's only parsed child and swaps
        /// normal child rendering for __Render__control1. Because of that delegate, the form is
        /// rendered only where the render method asks for it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.configuration_assetgroups_assetgroupsjson_aspx __ctrl) {
            // UTF-8 output encoding, no view state and no event validation apply to every response
            // this page sends, including the script and table fragment.
            __ctrl.ResponseEncoding = "utf-8";
            __ctrl.EnableViewState = false;
            __ctrl.EnableEventValidation = false;
            // InitializeCulture runs before any child control is built, so culture settings are in
            // place during tree construction.
            this.InitializeCulture();
            System.Web.UI.HtmlControls.HtmlForm __ctrl2 = this.__BuildControl__control2();
            ((System.Web.UI.IParserAccessor)(__ctrl)).AddParsedSubObject(__ctrl2);
            // Once a render delegate is set, the page renders through this method instead of
            // rendering its children itself, which is why the method renders Controls[0] by hand.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// Writes the whole fragment in one pass: cache headers, then the script, the style block
        /// chosen by dark mode, the form, and the popup table. The sequence of writes is the output
        /// order, so moving a block moves it in the HTML.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // The three cache settings come before any output and ask clients not to cache the
            // fragment, so each load shows the current asset list and filters.
            Response.CacheControl = "no-cache";
            Response.AddHeader("Pragma", "no-cache");
            Response.Expires = -1;

            // Read once here and reused by the three style branches below, which pick gradient
            // backgrounds for dark mode and image backgrounds otherwise.
            bool DarkMode = LS.User.Current().DarkMode;

            // Request["action"] searches the query string, form, cookies and server variables. Any
            // other action, or a postback, leaves this method writing nothing at all.
            if (Request["action"] == "addassets" && !IsPostBack)
            {
                // The document-ready part of the script does an initial fetch, then binds
                // handlers. Every delegated handler is first removed with off, so reloading the
                // fragment into the same page does not stack duplicates. Checkbox changes rebuild
                // addingassets from the checked rows that are visible: checking rows with ids 12
                // and 40 gives "12,40", and checking none gives "" because substring(0,-1) treats
                // -1 as 0. The select-all handler sets the boxes before recomputing, so the value
                // matches the new state.
                __w.Write("\n\n<script type=\"text/javascript\">\n" +
                        "    var scrollleft = 0;\n" +
                        "    var headerlengths = [20,16,50,60,175,250,95,95,95,50];\n" +
                        "    $(document).ready(function () {\n" +
                        "\n" +
                        "        getassetsnotingroup();\n" +
                        "        //check -> add to form\n" +
                        "        $(document).off(\"change\", \"input.chkadd, #assetsnotingroup input#selectAllInGroup\");\n" +
                        "        $(document).on(\"change\", \"input.chkadd, #assetsnotingroup input#selectAllInGroup\", function (parameters) {\n" +
                        "            var arr = \"\";\n" +
                        "            $(\"#assetsnotingroup tbody tr:visible input.chkadd:checked\").each(function (index, obj) {\n" +
                        "                arr += ($(obj).closest(\"tr\")[0].id + \",\");\n" +
                        "            });\n" +
                        "            arr = arr.substring(0, arr.length - 1);\n" +
                        "            $(\"input#addingassets\").val(arr);\n" +
                        "        });\n" +
                        "        //checkall\n" +
                        "        $(document).off(\"change\", \"#assetsnotingroup input#selectAllInGroup\");\n" +
                        "        $(document).on(\"change\",\"#assetsnotingroup input#selectAllInGroup\" ,function (event) {\n" +
                        "            if (this.checked) {\n" +
                        "                $(\"#assetsnotingroup tbody tr\").addClass('selectedrow');\n" +
                        "                $(\"#assetsnotingroup tbody tr:visible input.chkadd\").prop(\"checked\", true);\n" +
                        "            } \n" +
                        "            else {\n" +
                        "                $(\"#assetsnotingroup tbody tr\").removeClass('selectedrow');\n" +
                        "                $(\"#assetsnotingroup tbody tr:visible input.chkadd\").prop(\"checked\", false);\n" +
                        "            }\n" +
                        "\n" +
                        "            var arr = \"\";\n" +
                        "            $(\"#assetsnotingroup tbody tr:visible input.chkadd:checked\").each(function (index, obj) {\n" +
                        "                arr += ($(obj).closest(\"tr\")[0].id + \",\");\n" +
                        "            });\n" +
                        "            arr = arr.substring(0, arr.length - 1);\n" +
                        "            $(\"input#addingassets\").val(arr);\n" +
                        "        });\n" +
                        "        //filter keyup\n" +
                        "        //search\n" +
                        "        $(document).off(\"keyup\", \"#assetsnotingroup thead input.filtercol\");\n" +
                        "        $(document).on(\"keyup\", \"#assetsnotingroup thead input.filtercol\",function (event) {\n" +
                        "            clearTimeout(window.timeout);\n" +
                        "            window.timeout = setTimeout(function () {\n" +
                        "                $(\"#assetsnotingrouptitle #curpagenot\").text(\"1\"); //reset page\n" +
                        "                getassetsnotingroup();\n" +
                        "            }, 500);\n" +
                        "\n" +
                        "        });\n" +
                        "        //assettype select\n" +
                        "        $(document).off(\"change\",\"#assetsnotingroup thead select.filtercol\");\n" +
                        "        $(document).on(\"change\",\"#assetsnotingroup thead select.filtercol\", function (event) {\n" +
                        "                $(\"#assetsnotingrouptitle #curpagenot\").text(\"1\"); //reset page\n" +
                        "                getassetsnotingroup();\n" +
                        "        });\n" +
                        "        $(\"#pagesizenot\").off(\"change\");\n" +
                        "        $(\"#pagesizenot\").on(\"change\", function (event) {\n" +
                        "                $(\"#assetsnotingrouptitle #curpagenot\").text(\"1\"); //reset page\n" +
                        "                getassetsnotingroup();\n" +
                        "        });\n" +
                        "            //paging\n" +
                        "        $(\"#nextpnot\").off(\"click\");\n" +
                        "            $(\"#nextpnot\").on(\"click\", function (event) {\n" +
                        "                event.preventDefault();\n" +
                        "                if ($(this).hasClass(\"disabled\")) return;\n" +
                        "                $(\"#prevpnot\").removeClass(\"disabled\");\n" +
                        "                var p = parseInt($(\"#assetsnotingrouptitle #curpagenot\").text());\n" +
                        "                $(\"#assetsnotingrouptitle #curpagenot\").text(++p);\n" +
                        "                getassetsnotingroup();\n" +
                        "        });\n" +
                        "        $(\"#prevpnot\").off(\"click\");\n" +
                        "        $(\"#prevpnot\").on(\"click\", function (event) {\n" +
                        "                event.preventDefault();\n" +
                        "                var p = parseInt($(\"#assetsnotingrouptitle #curpagenot\").text());\n" +
                        "                if (p == 1) return;\n" +
                        "                $(\"#assetsnotingrouptitle #curpagenot\").text(--p);\n" +
                        "                if (p == 1) $(\"#prevpnot\").addClass(\"disabled\");\n" +
                        "                getassetsnotingroup();\n" +
                        "        });    \n" +
                        "        \n" +
                        "                    //orderby\n" +
                        "            $(document).off(\"click\",\"#assetsnotingroup thead tr:nth-child(1) th:not(:first-child,:nth-child(2))\");\n" +
                        "            $(document).on(\"click\",\"#assetsnotingroup thead tr:nth-child(1) th:not(:first-child,:nth-child(2))\" ,function (event) {\n" +
                        "                var th = $(this);\n" +
                        "                if (th.hasClass(\"sorting_desc\")) {\n" +
                        "                    $(\"#assetsnotingroup th\").removeClass(\"sorting_desc\");\n" +
                        "                    $(\"#assetsnotingroup th\").removeClass(\"sorting_asc\");\n" +
                        "                    th.addClass(\"sorting_asc\");\n" +
                        "                } else {\n" +
                        "                    $(\"#assetsnotingroup th\").removeClass(\"sorting_desc\");\n" +
                        "                    $(\"#assetsnotingroup th\").removeClass(\"sorting_asc\");\n" +
                        "                    th.addClass(\"sorting_desc\");\n" +
                        "                }\n" +
                        "                $(\"#assetsnotingrouptitle #curpagenot\").text(\"1\"); //reset page\n" +
                        "                getassetsnotingroup();\n" +
                        "\n" +
                        "            });\n" +
                        "\n" +
                        "        CreateFixedheadnot();\n" +
                        "\n" +
                        "    });\n" +
                        "\n" +
                        "        function getassetsnotingroup() {\n" +
                        "            scrollleft = $('#DialogLoader').scrollLeft();\n" +
                        "            var top = parseInt($(\"#pagesizenot\").val());\n" +
                        "            var p = parseInt($(\"#curpagenot\").text());\n" +
                        "\n" +
                        "            let getAssetsParameters = {};\n" +
                        "            getAssetsParameters['action'] = 'getassets';\n" +
                        "            getAssetsParameters['to'] = '");
                // The to value is parsed as an int before encoding, so only a number reaches the
                // script literal. A missing value throws ArgumentNullException, non-numeric text
                // throws FormatException and an out-of-range value throws OverflowException, in
                // each case after the first part of the script has already been written.
                __w.Write(HttpUtility.HtmlEncode(int.Parse(Request["to"])));
                // The request carries the page size as top, the page number, and one value s0 to
                // s7 for each of the eight filter controls in column order (the AssetType select
                // is s2). sea becomes true if any filter is non-empty. Sort order is the column
                // index of the header marked sorting_asc. If none is marked, the sorting_desc
                // index is used and dir=desc is added, so clicking the Domain header from the
                // start posts orderby 3 with dir desc.
                __w.Write("';\n" +
                        "            getAssetsParameters['top'] = top;\n" +
                        "            getAssetsParameters['page'] = p;\n" +
                        "\n" +
                        "            var sea = false;\n" +
                        "\n" +
                        "            //add search\n" +
                        "            $(\"#assetsnotingroup thead .filtercol\").each(function (key, obj) {\n" +
                        "                getAssetsParameters['s' + key] = obj.value;\n" +
                        "                if(obj.value != \"\") sea = true;\n" +
                        "            \n" +
                        "            });\n" +
                        "             //add orderby\n" +
                        "            var orderby = $(\"#assetsnotingroup thead th.sorting_asc\").index();\n" +
                        "            if (orderby == -1) {\n" +
                        "                orderby = $(\"#assetsnotingroup thead th.sorting_desc\").index();\n" +
                        "                getAssetsParameters['dir'] = 'desc';\n" +
                        "            }\n" +
                        "            getAssetsParameters['orderby'] = orderby;\n" +
                        "\n" +
                        "            $.ajaxSetup(({ cache: false }));\n" +
                        "\n" +
                        "            $.ajax({\n" +
                        "                url: '");
                // The value of LS.General.PathPrefix() goes in front of the relative page path, so
                // the fetch goes to this same page under the application's prefix.
                __w.Write(LS.General.PathPrefix());
                // The data is posted as form fields, and jQuery caching is turned off so each
                // fetch reaches the server. The reply is parsed as JSON and must contain AddedRows
                // and Emsg. An empty AddedRows with no filter set replaces the dialog content with
                // an all-added message and removes the fixed header area and totals. With a filter
                // set, an empty result just shows an empty table.
                __w.Write("configuration/AssetGroups/AssetGroupsJson.aspx',\n" +
                        "                type: \"POST\",\n" +
                        "                data: getAssetsParameters,\n" +
                        "                dataType: \"json\",\n" +
                        "                success: function (data) {\n" +
                        "                    if (data.AddedRows.length == 0 && !sea) {\n" +
                        "                        $(\"#DialogLoader\").html(\"<form></form><div style='height: 40px; padding-top: 10px; font-weight: bold;'>All assets are already added to this group!</div>\");\n" +
                        "                        $(\"#dialogbef\").remove();\n" +
                        "                        $(\"#assetsnotingroup_total\").remove();\n" +
                        "                    }\n" +
                        "\n" +
                        "                    var buffer = \"\";\n" +
                        "                    $.each(data.AddedRows, function (key, row) {\n" +
                        "                        buffer += \"<tr id='\" + encodenot(row[0]) + \"'><td><input type='checkbox' class='chkadd' ></td><td><img src='");
                // Each reply row is an array of ten values. row[0] becomes the tr id, which is
                // what goes into addingassets. row[1] is an image file name under images/, and
                // row[2] to row[9] fill the eight text columns. Every value goes through encodenot
                // before it is put into the HTML.
                __w.Write(LS.General.PathPrefix());
                // The old rows are replaced in one append. Emsg is read as the total count.
                // Example with page size 100, page 3 and 250 assets: the first item is
                // (3-1)*100+1=201, the end is 300 capped to 250, the label reads (201-250/250),
                // Next is disabled because the end equals the total, and the page count is
                // ceil(250/100)=3. encodenot escapes & first, then <, >, double and single quotes,
                // so entities it adds are not escaped again.
                __w.Write("images/\" + encodenot(row[1]) + \"' width='16' height='16' alt='' /></td><td>\" + encodenot(row[2]) + \"</td><td>\" + encodenot(row[3]) + \"</td><td>\" + encodenot(row[4]) + \"</td><td>\" + encodenot(row[5]) + \"</td><td>\" + encodenot(row[6]) + \"</td><td>\" + encodenot(row[7]) + \"</td><td>\" + encodenot(row[8]) + \"</td><td>\" + encodenot(row[9]) + \"</td></tr>\";\n" +
                        "                    });\n" +
                        "                    $(\"#assetsnotingroup tbody tr\").remove();\n" +
                        "                    $(\"#assetsnotingroup tbody\").append(buffer);\n" +
                        "\n" +
                        "                    //calc totals\n" +
                        "                    var nrassets = parseInt(data.Emsg);\n" +
                        "                    var pInt = ((parseInt(p) - 1) * top) + 1;\n" +
                        "                    top *= parseInt(p);\n" +
                        "                    if (nrassets < top) top = nrassets;\n" +
                        "                    $(\"#assetsnotingroup_total\").text(\"(\" + pInt + \"-\" + top + \"/\" + nrassets + \")\");\n" +
                        "\n" +
                        "                    //disable next page\n" +
                        "                    if (top == nrassets) $(\"#nextpnot\").addClass(\"disabled\");\n" +
                        "                    else $(\"#nextpnot\").removeClass(\"disabled\");\n" +
                        "\n" +
                        "                    $('#curpagenottotal').text(Math.ceil(nrassets / parseInt($('#pagesizenot').val())));\n" +
                        "\n" +
                        "                    adjustheadernot();\n" +
                        "                    $('#DialogLoader').scrollLeft(scrollleft).css('max-height', parseInt($(window).height()) - 200 + 'px');\n" +
                        "                }\n" +
                        "            });\n" +
                        "        }\n" +
                        "    \n" +
                        "        function encodenot(v) {\n" +
                        "            return String(v).replace(/&/g, \"&amp;\").replace(/</g, \"&lt;\").replace(/>/g, \"&gt;\").replace(/\"/g, \"&quot;\").replace(/'/g, \"&#39;\");\n" +
                        "        }\n" +
                        "\n" +
                        "          function CreateFixedheadnot() {\n" +
                        "            var head = $(\"#assetsnotingroup thead\").clone();\n" +
                        "            var table = \"<table id='assetsnotingroupfixedhead' style='table-layout: fixed;' ></table>\";\n" +
                        "            table = $(table).append(head);\n" +
                        "\n" +
                        "            $(\"#ui-dialog-title-DialogLoader\").after($(\"#assetsnotingroup_total\"));\n" +
                        "              \n" +
                        "\n" +
                        "            $(\"#DialogLoader\").before(\"<div id='dialogbef' style='float:left;width:100%;float:left;background-color: white; border-bottom: 1px solid #B6B6B6;' />\");\n" +
                        "            $(\"#dialogbef\").append($(\"#assetsnotingrouptitle\"));\n" +
                        "            $(\"#dialogbef\").append(table);\n" +
                        "           \n" +
                        "\n" +
                        "            //reroute clicks and vals\n" +
                        "\n" +
                        "              $(document).off(\"click\",\"#assetsnotingroupfixedhead thead tr:first th\");\n" +
                        "            $(document).on(\"click\",\"#assetsnotingroupfixedhead thead tr:first th\",function (event) {\n" +
                        "                var index = $(this).index()+1;\n" +
                        "                $(\"#assetsnotingroup thead tr:first th:nth-child(\" + index + \")\").trigger(\"click\");\n" +
                        "                //sorting icon\n" +
                        "                var th = $(this);\n" +
                        "                if (th.hasClass(\"sorting_desc\")) {\n" +
                        "                    $(\"#assetsnotingroupfixedhead th\").removeClass(\"sorting_desc\");\n" +
                        "                    $(\"#assetsnotingroupfixedhead th\").removeClass(\"sorting_asc\");\n" +
                        "                    th.addClass(\"sorting_asc\");\n" +
                        "                } else {\n" +
                        "                    $(\"#assetsnotingroupfixedhead th\").removeClass(\"sorting_desc\");\n" +
                        "                    $(\"#assetsnotingroupfixedhead th\").removeClass(\"sorting_asc\");\n" +
                        "                    th.addClass(\"sorting_desc\");\n" +
                        "                }\n" +
                        "            });\n" +
                        "\n" +
                        "\n" +
                        "            //search\n" +
                        "              $(document).off(\"keyup\",\"#assetsnotingroupfixedhead thead input.filtercol\");\n" +
                        "            $(document).on(\"keyup\", \"#assetsnotingroupfixedhead thead input.filtercol\",function (event) {\n" +
                        "\n" +
                        "                //copy val\n" +
                        "                $(\"#assetsnotingroup thead tr:nth-child(2) th:nth-child(\" + ($(this).parent().index()+1) + \") input.filtercol\").val(this.value);\n" +
                        "\n" +
                        "                //trigger\n" +
                        "                $(\"#assetsnotingroup thead input.filtercol\").trigger(\"keyup\");\n" +
                        "            });\n" +
                        "              $(document).off(\"change\",\"#assetsnotingroupfixedhead thead select.filtercol\");\n" +
                        "            $(document).on(\"change\",\"#assetsnotingroupfixedhead thead select.filtercol\", function (event) {\n" +
                        "                //copy val\n" +
                        "                $(\"#assetsnotingroup thead select.filtercol\").val(this.value);\n" +
                        "                //trigger\n" +
                        "                $(\"#assetsnotingroup thead select.filtercol\").trigger(\"change\");\n" +
                        "            });\n" +
                        "            //chackall\n" +
                        "              $(document).off(\"change\",\"#assetsnotingroupfixedhead thead input#selectAllInGroup\");\n" +
                        "            $(document).on(\"change\",\"#assetsnotingroupfixedhead thead input#selectAllInGroup\" ,function (event) {\n" +
                        "\n" +
                        "                if ($(this).prop(\"checked\")) $(\"#assetsnotingroup thead input#selectAllInGroup\").prop(\"checked\", true);\n" +
                        "                else $(\"#assetsnotingroup thead input#selectAllInGroup\").prop(\"checked\", false);\n" +
                        "                $(\"#assetsnotingroup thead input#selectAllInGroup\").trigger(\"change\");\n" +
                        "\n" +
                        "            });\n" +
                        "            \n" +
                        "\n" +
                        "\n" +
                        "            $(\"#assetsnotingroup thead\").hide();\n" +
                        "\n" +
                        "\n" +
                        "            //Scroll -> also scroll head ...\n" +
                        "              $(\"#DialogLoader\").scroll(function() {\n" +
                        "                    //if left/right\n" +
                        "                    $('#assetsnotingroupfixedhead').css({ 'margin-left': 13 - $(this).scrollLeft() });\n" +
                        "              });\n" +
                        "        }\n" +
                        "        function adjustheadernot() { \n" +
                        "            \n" +
                        "            $('#assetsnotingroup tr:first-child td').each(function () {\n" +
                        "               if($(this).width() < headerlengths[$(this).index()]) $('#assetsnotingroup tr td:nth-child(' + ($(this).index() + 1) + ')').css({ 'min-width': headerlengths[$(this).index()] + 'px', 'width': 'expression(this.width < ' + headerlengths[$(this).index()] + '?' + headerlengths[$(this).index()] + ': true)' });\n" +
                        "                else headerlengths[$(this).index()] = $(this).width();\n" +
                        "            });\n" +
                        "            \n" +
                        "            $(\"#assetsnotingroupfixedhead thead tr:first th\").each(function (key, obj) {\n" +
                        "                var w = $(\"#assetsnotingroup tbody tr:first td:nth-child(\" + (key+1) + \")\").width();\n" +
                        "                $(this).css(\"width\", w + \"px\");\n" +
                        "            });\n" +
                        "\n" +
                        "            $(\"#assetsnotingroupfixedhead\").width($(\"#assetsnotingroup\").width());\n" +
                        "\n" +
                        "\n" +
                        "           // if($(\"#DialogLoader\").width()< $(\"#assetsnotingroupfixedhead\").width())\n" +
                        "           // $(\"#DialogLoader\").width($(\"#assetsnotingroupfixedhead\").width());\n" +
                        "       }\n" +
                        "        \n" +
                        "        $(document).on('change, click', '.chkadd', function () {\n" +
                        "            if ($(this).prop('checked')) $(this).parent().parent().addClass('selectedrow');\n" +
                        "            else $(this).parent().parent().removeClass('selectedrow');\n" +
                        "        });\n" +
                        "\n" +
                        "        $(document).off('click', '#assetsnotingroup tbody tr td:nth-child(2)');\n" +
                        "        $(document).on('click', '#assetsnotingroup tbody tr td:nth-child(2)', function () {\n" +
                        "            $(this).parent().find('input').trigger('click');\n" +
                        "        });\n" +
                        "\n" +
                        "</script>\n" +
                        "<style type=\"text/css\">\n" +
                        "    #dialogbef {\n" +
                        "        overflow: hidden;\n" +
                        "    }\n" +
                        "    #assetsnotingroupfixedhead th\n" +
                        "    {\n" +
                        "        overflow: hidden;\n" +
                        "    }\n" +
                        "    #assetsnotingroupfixedhead {\n" +
                        "        ");
                // Dark mode gives the fixed header a dark gradient with neutral borders. Otherwise
                // it uses header.png under the path prefix with white borders. The shared color,
                // cursor and alignment rules follow after the branch.
                if (DarkMode) {
                    __w.Write("\n            background: linear-gradient(to bottom, var(--global-dark-20) 0%,var(--global-dark-0) 100%);\n" +
                            "            border-bottom: solid 1px var(--global-neutral-80);\n" +
                            "            border-top: solid 1px var(--global-neutral-80);\n" +
                            "        ");
                }else {
                    // The image path is built from LS.General.PathPrefix(), so it resolves under
                    // the same prefix as the fetch URL.
                    __w.Write("\n            background-image: url(");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/header.png);\n" +
                            "            border-bottom: solid 1px var(--global-white-80);\n" +
                            "            border-top: solid 1px var(--global-white-80);\n" +
                            "        ");
                }
                // light-dark picks between the two neutral colors from the color scheme in effect,
                // independently of the server-side DarkMode flag.
                __w.Write("\n        color: light-dark(var(--global-neutral-90), var(--global-neutral-40));\n" +
                        "        cursor: pointer;\n" +
                        "        margin-left: 1em;\n" +
                        "        text-align: left;\n" +
                        "    } \n" +
                        "    #dialogbef {\n" +
                        "         ");
                // Background of the #dialogbef strip that holds the title bar and the cloned
                // header: a gradient in dark mode, otherwise a repeated gradient image.
                if (DarkMode) {
                    __w.Write("\n            background: linear-gradient(to bottom, var(--global-dark-20) 0%,var(--global-dark-0) 100%);\n" +
                            "        ");
                }else {
                    __w.Write("\n            background: url(\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/table_header_gradient_1.png\") repeat scroll 0 0 transparent;\n" +
                            "        ");
                }
                // The title bar's text color uses light-dark, while its borders and background
                // come from the DarkMode branch below.
                __w.Write("\n    }\n" +
                        "    \n" +
                        "    #assetsnotingrouptitle {\n" +
                        "        color: light-dark(#333333, var(--global-white-100));\n" +
                        "        ");
                // Dark mode draws the title bar's bottom and side borders and a left-running
                // gradient in the dark palette. The other branch uses topbar.png repeated
                // horizontally with fixed grey borders.
                if (DarkMode) {
                    __w.Write("\n            border-bottom: 1px solid var(--global-dark-30);\n" +
                            "            border-right: 1px solid var(--global-dark-30);\n" +
                            "            border-left: 1px solid var(--global-dark-30);\n" +
                            "            background: linear-gradient(to left, var(--global-dark-30) 0%, var(--global-dark-20) 100%);\n" +
                            "        ");
                }else {
                    __w.Write("\n            background-image: url(\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/topbar.png\");\n" +
                            "            background-repeat: repeat-x;\n" +
                            "            border-bottom: 1px solid #B6B6B6;\n" +
                            "            border-right: 1px solid #B6B6B6;\n" +
                            "            border-left: 1px solid #B6B6B6;\n" +
                            "        ");
                }
                // Static rules shared by both modes. Columns 3 to 5 get a 50px minimum width and
                // column 6 gets 250px, and table cells do not wrap, so rows keep one line while
                // adjustheadernot measures widths.
                __w.Write("\n        font-weight: bold; \n" +
                        "        text-align: left;\n" +
                        "        white-space: nowrap;\n" +
                        "        float: left;\n" +
                        "        height: 37px;\n" +
                        "        width: 100%;\n" +
                        "    }\n" +
                        "    #assetsnotingrouptitle div {\n" +
                        "        float: right;   \n" +
                        "        \n" +
                        "    }\n" +
                        "    \n" +
                        ".ui-widget-content a \n" +
                        "{\n" +
                        "color: #0084B4;\n" +
                        "    text-decoration: none;\n" +
                        "   \n" +
                        "}\n" +
                        "    \n" +
                        "#assetsnotingroup td {\n" +
                        "    white-space: nowrap;\n" +
                        "}\n" +
                        "    #assetsnotingroup tr td:nth-child(3) { min-width: 50px;} /* CHROME no text fix */\n" +
                        "    #assetsnotingroup tr td:nth-child(4) { min-width: 50px;}\n" +
                        "    #assetsnotingroup tr td:nth-child(5) { min-width: 50px;}\n" +
                        "    #assetsnotingroup tr td:nth-child(6) { min-width: 250px;}\n" +
                        "    #assetsnotingroup {\n" +
                        "    empty-cells: show;\n" +
                        "    width: 100%;\n" +
                        "}\n" +
                        "#assetsnotingrouppopup {\n" +
                        "    height: 900px;\n" +
                        "    width: 900px;\n" +
                        "}\n" +
                        "#assetsnotingroup_total {\n" +
                        "    float: left;\n" +
                        "    margin-left: 5px;\n" +
                        "}\n" +
                        ".btn img \n" +
                        "{\n" +
                        "    float: none;   \n" +
                        "}\n" +
                        "</style>\n" +
                        "\n");
                // Controls[0] is the form added in __BuildControlTree, its only parsed child.
                // Rendering it here places the hidden addingassets input between the style block
                // and the popup, inside the fragment the script edits.
                parameterContainer.Controls[0].RenderControl(__w);
                // Popup skeleton. The page-size select defaults to 100, Previous starts disabled,
                // and the current page starts at 1. The totals text is overwritten by the first
                // fetch's count. The Asset header starts with sorting_asc, so the first fetch
                // orders by column index 2 ascending. The first header row holds the labels and
                // the second holds the select-all box and the filters.
                __w.Write("\n\n<div id=\"assetsnotingrouppopup\">\n" +
                        "         <div id=\"assetsnotingrouptitle\" style=\"width: 100%; height: 22px; float:left; padding-top: 5px;\">\n" +
                        "            <span id=\"assetsnotingroup_total\">(1-100/494)</span>\n" +
                        "            <div>\n" +
                        "                <span>Display: </span>\n" +
                        "                <select id=\"pagesizenot\" style=\"margin-right: 5px;\"><option value=\"100\">100</option><option value=\"500\">500</option><option value=\"1000\">1000</option><option value=\"5000\">5000</option></select>\n" +
                        "            </div>\n" +
                        "            <div style=\"text-align: center; float:left; margin-left:30%; margin-top: -3px; padding-top: 0px;\">\n" +
                        "                <a class=\"disabled prevbtn\" id=\"prevpnot\" href=\"#\" style=\"margin-top: 0px;\"><img width=\"12\" height=\"12\" align=\"middle\" style=\" margin-left: -1px; margin-right: 5px;\" src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("css\\images\\back_enabled.png\">&nbsp;Previous</a>\n" +
                        "                <span> - </span>\n" +
                        "                <span style=\"margin-left: 5px; margin-right: 5px;\" id=\"curpagenot\">1</span>\n" +
                        "                <span> - </span>\n" +
                        "                <a id=\"nextpnot\" class=\"nextbtn\" href=\"#\" style=\"margin-top: 0px;\">Next&nbsp;<img width=\"12\" height=\"12\" align=\"middle\" style=\"margin-right: -1px; margin-left: 5px;\" src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("css\\images\\forward_enabled.png\"></a>\n" +
                        "            </div>\n" +
                        "           \n" +
                        "        </div>\n" +
                        "\n" +
                        "         <table id=\"assetsnotingroup\" style=\"float: left; \" >\n" +
                        "            <thead>\n" +
                        "                <tr>\n" +
                        "                    <th></th>\n" +
                        "                    <th></th>\n" +
                        "                    <th class=\"sorting_asc\">Asset</th>\n" +
                        "                    <th>Domain</th>\n" +
                        "                    <th>AssetType</th>\n" +
                        "                    <th>OU</th>\n" +
                        "                    <th>Ipaddress</th>\n" +
                        "                    <th>Model</th>\n" +
                        "                    <th>Manufacturer</th>\n" +
                        "                    <th>OS</th>\n" +
                        "                </tr> \n" +
                        "                <tr>\n" +
                        "                    <th><input type=\"checkbox\" class=\"headerCheckbox\" id=\"selectAllInGroup\"></th>\n" +
                        "                    <th></th>\n" +
                        "                    <th><input type=\"text\" class=\"filtercol\"></th>\n" +
                        "                    <th><input type=\"text\" class=\"filtercol\"></th>\n" +
                        "                    <th><select class=\"filtercol\">\n" +
                        "                        <option value=\"\">All</option>\n" +
                        "                        ");
                // Adds one option per row of Assettypes after the All option. All has an empty
                // value, so choosing it sends an empty s2 and does not count as a search.
                foreach (DataRow r in Assettypes.Rows) {
                    __w.Write("\n                        <option value=\"");
                    // The AssetTypename value is HTML-encoded both for the option value and for
                    // its text. The filter therefore posts the type name as displayed, and markup
                    // characters in a name cannot break the select.
                    __w.Write(HttpUtility.HtmlEncode(r["AssetTypename"]));
                    __w.Write("\">");
                    __w.Write(HttpUtility.HtmlEncode(r["AssetTypename"]));
                    __w.Write("</option>\n                        ");
                }
                // The remaining five text filters cover Ipaddress through OS, giving eight filter
                // controls in document order, which the script numbers s0 to s7. The tbody is left
                // empty for the script to fill.
                __w.Write("\n                        </select>\n" +
                        "                    </th>\n" +
                        "                    <th><input type=\"text\" class=\"filtercol\"></th>\n" +
                        "                    <th><input type=\"text\" class=\"filtercol\"></th>\n" +
                        "                    <th><input type=\"text\" class=\"filtercol\"></th>\n" +
                        "                    <th><input type=\"text\" class=\"filtercol\"></th>\n" +
                        "                    <th><input type=\"text\" class=\"filtercol\"></th>\n" +
                        "                </tr>\n" +
                        "            </thead>\n" +
                        "            <tbody>\n" +
                        "\n" +
                        "            </tbody>\n" +
                        "         </table>\n" +
                        "\n" +
                        "</div>\n");
            }
        }
        
        /// <summary>
        /// Order matters: the base initialization runs first, then the control tree and render
        /// delegate are built, then the shared dependencies are attached. Request validation is
        /// switched on last.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.configuration_assetgroups_assetgroupsjson_aspx.__fileDependencies);
            // Once ValidateInput is called, later reads of form, query string or cookie values,
            // such as Request["action"] and Request["to"] during rendering, are checked by request
            // validation and throw if flagged.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed constant for this page type. The value must stay the same for every
        /// instance of the type.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return -453062887;
        }
        
        /// <summary>
        /// Delegates the request to the base page's processing pipeline, which in turn calls
        /// FrameworkInitialize and the render delegate.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
