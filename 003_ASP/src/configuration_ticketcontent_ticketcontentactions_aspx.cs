/*
 * Writes the page markup for a ticket-content configuration screen, choosing what to emit from the
 * request's action parameter. A single render method walks an if/else chain on Request["action"].
 * The first matching branch writes inline CSS and jQuery for one dialog and then renders the child
 * of parameterContainer at that branch's fixed index, so those children must stay in the order the
 * indexes assume. The altertypecustomfields branch also loads custom fields, values and links,
 * serializes them to JSON and emits a drag-and-drop editor that keeps its model in a browser
 * object mirrored into #fieldsHidden. The getcategory and getCustomFields branches build data
 * tables row by row from database results instead of rendering a child. When no branch matches,
 * nothing is written.
 */
using System;
using System.IO;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using LS;

namespace ASP
{
    public partial class configuration_ticketcontent_ticketcontentactions_aspx : global::configuration_TicketContent_TicketContentActions, System.Web.IHttpHandler
    {
        
        /// <summary>
        /// Writes into __w for the current request. parameterContainer.Controls holds the dialog
        /// forms, and each branch renders at most one of them, by index 0 through 15. Apart from
        /// getCustomFields and getcategory's id test, every branch also requires !IsPostBack, so a
        /// postback with one of those actions writes nothing here.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer)
        {
            // Read once before the branch chain, so LS.User.Current() is called on every render.
            // Only the altertypecustomfields branch uses it, to add an icon-inverting CSS rule.
            bool isdarkmode = LS.User.Current().DarkMode;
            // Team and type link dialog. setids rebuilds a comma list of the data-tid of every row
            // whose input is checked, and writes it into #typeids. It runs on load and after every
            // change. For example, rows with tid 3 and 8 checked give "3,8". The off/on pair
            // removes any earlier delegated handler for the same selector, so loading the dialog
            // again into the same document doesn't stack handlers.
            if (!IsPostBack && Request["action"] == "alterteamstypes") {
                __w.Write("\n<style type=\"text/css\">\n    .selectedteam\n    {\n        background-color: lightblue;   \n    }\n</style>\n\n<script type=\"text/javascript\">\n    $(document).ready(function () {\n        setids();\n    });\n\n    $(document).off('change', '#ttypes tr');\n    $(document).on('change', '#ttypes tr', function () {\n        setids();\n    });\n\n    function setids() {\n        var ids = '';\n        $('#ttypes tr').each(function () {\n            if ($(this).find('input').prop('checked')) {\n                if (ids != '') ids += ',';\n                ids += $(this).find('input').data('tid');\n            }\n        });\n        $('#typeids').val(ids);\n    }\n</script>\n\n    ");
                // Index 0 is this action's form. Every branch's index must match the position of
                // its form among parameterContainer's children.
                parameterContainer.Controls[0].RenderControl(__w);
                __w.Write("    \n");
            }
            else if (Request["action"] == "addtickettype" && !IsPostBack) {
                // Ticket type dialog. It styles the sortTable layout, then, once the DOM is ready,
                // turns the six selects under #addtickettype into LSSlimSelect controls. The
                // #DialogLoader overrides set overflow visible and lift the height and width
                // limits, so the enlarged dropdowns aren't clipped by the dialog box.
                __w.Write("\n<style>\n    .placeholder { height: 1.5em; line-height: 1.2em; }    \n    .connectedSortable { border: 1px solid gray;}\n  \n    table.sortTable {\n        border-spacing: 0;\n        min-height: 20px;\n        min-width: 400px;\n        width: 100%;\n        color: dimgray;\n    }\n    \n    table.sortTable td:not(:first-child){\n        text-align: center;\n    }\n    \n    table.sortTable td:first-child{\n        padding-left: 10px;\n    }\n    \n    table.sortTable tr td{\n        border-bottom: 1px solid whitesmoke;\n    }\n    \n    table.sortTable tr:first-child td{\n        vertical-align: top;\n    }\n    \n    .sortTable td \n    {\n        height: 23px;\n    }\n    \n    .sortTable td input[type='checkbox']\n    {\n        text-align: center;\n        float: none;\n    }\n    \n    .sortTable img \n    {\n        vertical-align: middle;\n        margin: 5px 10px 5px 0px;\n    }\n    \n    table.sortTable tr.selected:not(:first-child) td {\n        background: rgb(186, 222, 255);\n    }\n    \n    table.sortTable tr:not(:first-child) td{\n        cursor: pointer;\n    }\n\n    table.sortTable tr:not(:first-child):hover td{\n        background: rgb(243, 243, 243);\n    }\n    \n    #DialogLoader\n    {\n        overflow: visible !important;\n        height: auto !important;\n        max-height: none !important;\n        max-width: none !important;\n    }\n\n</style>\n<script type=\"text/javascript\">\n    $(document).ready(function () {\n        $('#addtickettype #defagent').LSSlimSelect();\n        $('#addtickettype #icon').LSSlimSelect();\n        $('#addtickettype #defteam').LSSlimSelect();\n        $('#addtickettype #defnotetype').LSSlimSelect();\n        $('#addtickettype #initialdescription').LSSlimSelect();\n        $('#addtickettype #extraticketoptions').LSSlimSelect();\n    });\n</script>\n\n");
                // Index 1 is the ticket type form.
                parameterContainer.Controls[1].RenderControl(__w);
                __w.Write("    \n");
            }
            else if (Request["action"] == "addticketstate" && !IsPostBack) {
                // Ticket state dialog. The picker on #colorSelect2 starts from the element's
                // current background, converted by rgb2hex. Each change paints the swatch's
                // background and text in the same hex and copies '#'+hex into #color, so a pick of
                // 33AA55 stores "#33AA55". The .colorpicker rule gives the popup z-index 10000 at
                // a fixed offset.
                __w.Write("\n\n<script type=\"text/javascript\">\n    $(document).ready(function () {\n        $('#colorSelect2').each(function () {\n            var element = $(this);\n            element.ColorPicker({\n                color: rgb2hex(element.css('backgroundColor')),\n                onShow: function (colpkr) {\n                    $(colpkr).fadeIn(500);\n                    return false;\n                },\n                onHide: function (colpkr) {\n                    $(colpkr).fadeOut(500);\n                    return false;\n                },\n                onChange: function (hsb, hex, rgb) {\n                    element.css('backgroundColor', '#' + hex);\n                    element.css('color', '#' + hex);\n                    $('#color').val('#' + hex);\n                }\n            });\n        });\n    });\n</script>\n\n<style type=\"text/css\">\n    .colorpicker {\n        z-index: 10000;\n        position: absolute;\n        left: 100px;\n        top: 100px;\n    }\n</style>\n\n");
                parameterContainer.Controls[2].RenderControl(__w);
                __w.Write("    \n");
            }
            else if (Request["action"] == "addpriority" && !IsPostBack) {
                // Priority dialog. It uses the same picker setup as the state dialog, but binds to
                // #colorSelect3; it still writes the chosen value into an element with id color.
                __w.Write("\n\n<script type=\"text/javascript\">\n    $(document).ready(function () {\n        $('#colorSelect3').each(function () {\n            var element = $(this);\n            element.ColorPicker({\n                color: rgb2hex(element.css('backgroundColor')),\n                onShow: function (colpkr) {\n                    $(colpkr).fadeIn(500);\n                    return false;\n                },\n                onHide: function (colpkr) {\n                    $(colpkr).fadeOut(500);\n                    return false;\n                },\n                onChange: function (hsb, hex, rgb) {\n                    element.css('backgroundColor', '#' + hex);\n                    element.css('color', '#' + hex);\n                    $('#color').val('#' + hex);\n                }\n            });\n        });\n    });\n</script>\n\n<style type=\"text/css\">\n    .colorpicker {\n        z-index: 10000;\n        position: absolute;\n        left: 100px;\n        top: 100px;\n    }\n</style>\n\n");
                parameterContainer.Controls[3].RenderControl(__w);
                __w.Write("    \n");
            }
            else if (Request["action"] == "addcustomfield" && !IsPostBack) {
                // Custom field dialog. The styles draw 17px color swatches, and the
                // colorpickerv2.js path is prefixed with LS.General.PathPrefix() like every other
                // asset URL on this page.
                __w.Write("\n\n<style type=\"text/css\">\n    #fieldType option {\n        padding-left: 4px;\n    }\n    .customfieldcolorselects\n    {\n        float: left;\n        width: 17px;\n        height: 17px;\n        box-shadow: 2px 2px 5px #AAAAAA;\n        cursor: pointer;\n        border: solid 1px #ffffff;\n        border-radius: 5px;\n    }\n    .customfieldcolorselects:hover\n    {\n        border: solid 1px highlight;\n    }\n</style>\n<script type=\"text/javascript\" src=\"");
                __w.Write(LS.General.PathPrefix());
                // #addvaluefield appends a value row whose input names are numbered from the
                // current row count plus one. With 2 rows, the new row gets color3, color23 and
                // val3, and #nroffields becomes 3. The new row's swatch is hidden unless
                // #fieldType is '10'. Dialog open state is flagged on window.dialogOpen at ready.
                __w.Write("js/colorpickerv2.js\"></script>\n<script type=\"text/javascript\">\n    $(document).ready(function() {\n        window.dialogOpen = true;\n    });\n\n    $(document).off('click', '#addvaluefield');\n    $(document).on('click', '#addvaluefield', function (e) {\n        e.preventDefault();\n        var fieldtype = $('#fieldType').val();\n        var showColorSelect = fieldtype != '10' ? 'display:none;' : '';\n        var value = '<tr class=\"addcustomvalues\"><td><div class=\"customfieldcolorselects\" style=\"margin-top: -6px; float:right;' + showColorSelect + '\">';\n        value += '<input type=\"hidden\" class=\"colors\" id=\"color' + ($('#valuestable tr').length + 1) + '\" name=\"color' + ($('#valuestable tr').length + 1) + '\"/><input type=\"hidden\" class=\"colors2\" id=\"color2' + ($('#valuestable tr').length + 1) + '\" name=\"color2' + ($('#valuestable tr').length + 1) + '\"/>';\n        value += '<img alt=\"\" width=\"16\" height=\"16\" src=\"");
                __w.Write(LS.General.PathPrefix());
                // Changing #fieldType first clears every value input. Types '4', '5' and '12' then
                // show value rows without swatches, '10' shows them with swatches, and any other
                // type hides the rows and the add button. Clicking a swatch places
                // #metrocolorselect 8px below and 20px right of it in viewport terms and stores
                // the swatch in customcol. customcol and color2 are assigned without var, so they
                // are window globals shared with the palette click handler.
                __w.Write("images/dynamic/FFFFFF.png\"/></div></td><td><input style=\"width: 160px;\" type=\"text\" id=\"Text1\" class=\"nospecialsigns\" name=\"val' + ($('#valuestable tr').length + 1) + '\"/></td></tr>';\n        $('#valuestable').append(value);\n        $('#nroffields').val($('#valuestable tr').length);\n    });\n    \n    $(document).off('change', '#fieldType');\n    $(document).on('change', '#fieldType', function () {\n        $('.addcustomvalues').find('input').val(\"\");\n        switch ($(this).val()) {\n        case '4':\n        case '5':\n            case '12':                  //Multiple values\n            $('.addcustomvalues').show();\n            $('.customfieldcolorselects').hide();\n            $('#addvaluefield').show();\n            break;\n            case '10':                  //Multiple values, color select\n            $('.addcustomvalues').show();\n            $('.customfieldcolorselects').show();\n            $('#addvaluefield').show();\n            break;\n            default:                    //No predefined value\n            $('.addcustomvalues').hide();\n            $('.customfieldcolorselects').hide();\n            $('#addvaluefield').hide();\n            break;\n        }\n    });\n\n    $(document).on('click', '.customfieldcolorselects', function (e) {\n        e.preventDefault();\n        e.stopPropagation();\n        \n        color2 = '#FFFFFF';\n        customcol = $(this);\n        var top = $(this).offset().top - $(document).scrollTop() + 8;\n        var left = $(this).offset().left - $(document).scrollLeft() + 20;\n\n        $('#metrocolorselect').css({ 'top': top + 'px', 'left': left + 'px' });\n        $('#metrocolorselect').css({ 'z-index': '9999' });\n        $('#metrocolorselect').attr('rel', $(this).parent().parent().attr('data-fvid'));\n        $('#metrocolorselect').show();\n    });\n\n    $(window).scroll(function () {\n        $('#metrocolorselect').hide();\n    });\n\n    $(document).on('click', '#metrocolorselect ul li', function (e) {\n        e.stopPropagation();\n        color = $(this).attr('data-color');\n        color2 = $(this).attr('data-color2');\n        $(customcol).parent().parent().find('.colors2').val(color2);\n        $(customcol).parent().parent().find('.colors').val(color);\n        customcol.find('img').attr('src', '");
                __w.Write(LS.General.PathPrefix());
                // A palette pick writes data-color and data-color2 into the row's .colors and
                // .colors2 hidden inputs. It then points the swatch image at images/dynamic/ plus
                // color2 without '#', so "#A0B0C0" gives A0B0C0.png. Any scroll hides the palette.
                // The swatch and palette handlers call stopPropagation, so their clicks never
                // reach the final document handler, which hides the palette on every other click.
                __w.Write("images/dynamic/' + color2.replace('#', '') + '.png');\n        /*customcol.css({ 'background-color': $(this).attr('data-color') });\n        customcol.find('div').css({ 'background-color': $(this).attr('data-color2') });*/\n        $('#metrocolorselect').hide();\n    });\n\n    $(document).on('click', function (e) {\n        if (!$(this).hasClass('customfieldcolorselects') && $(this).parent().parent().attr('id') != 'metrocolorselect') $('#metrocolorselect').hide();\n    });\n\n    \n\n</script>\n");
                // Index 4 is the custom field form; it follows the script because the handlers are
                // delegated from document.
                parameterContainer.Controls[4].RenderControl(__w);
                __w.Write("    \n");
            }
            else if (Request["action"] == "altertypecustomfields" && !IsPostBack) {
                // Ticket-type custom field editor. light-dark() chooses each color from the active
                // color scheme, and the open-hand and closed-hand cursor images are resolved under
                // PathPrefix.
                __w.Write("\n<style>\n    .draggable {\n        background: light-dark(whitesmoke, var(--global-dark-40));\n        border: 1px solid rgb(203, 203, 203);\n        border-color: light-dark(rgb(203, 203, 203), var(--global-dark-50));\n        padding: 7px;\n        border-radius: 3px; \n        box-shadow: 2px 2px 5px rgb(205, 205, 205);\n        overflow: hidden;\n        cursor: url(");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/openhand.cur) , move;\n    }\n    \n    .draggable:active {\n        cursor: url(");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/closedhand.cur) , move;\n    }\n\n    ");
                // Dark mode only: inverts the move icons and the images inside #dropbox, so
                // dark-drawn icons stay visible on a dark background.
                if (isdarkmode){
                __w.Write("\n        .moveImg, #dropbox img {\n            filter: invert(1);\n        }\n    ");
                }
                // The remaining rules style the title bars, the hover highlight used while
                // dragging over a target (.droppableHover), the checkbox box and the nested value
                // boxes in #dropbox.
                __w.Write("\n    \n    img.close {\n        cursor: pointer !important;\n        float: right;\n    }\n    \n    img.close:hover {\n        box-shadow: inset 1px 1px 5px rgb(207, 207, 207);\n    }\n    \n    img.minimize \n    {\n        cursor: pointer !important;\n        float: right;\n        margin-right: 3px;\n    }\n    \n    img.minimize:hover {\n        box-shadow: inset 1px 1px 5px rgb(207, 207, 207);\n    }\n    \n    .titleBar {\n        color: rgb(91, 148, 217);\n        font-weight: bold;\n    }\n    \n    .droppableHover {\n        background-color: rgb(255, 243, 206) !important;\n    }\n    \n    img.dropImg {\n        width: 13px;\n        height: 13px;\n        position: relative;\n        top: 3px;\n    }\n    \n    input[type='checkbox'] {\n        cursor: pointer\n    }\n    \n    p.valueTitle {\n        text-align: center;\n        font-style: italic;\n        font-weight: bold;\n        font-size: 14px;\n        margin: 5px;\n        color: light-dark(rgb(92, 92, 92), var(--global-white-80));\n    }\n    \n    #collapseAll {\n        cursor: pointer;\n    }\n\n    .checkBoxContainer {\n        border: 1px solid rgb(206, 206, 206);\n        border-color: light-dark(rgb(206, 206, 206), var(--global-dark-40));\n        border-radius: 3px;\n        padding: 3px;\n        margin: 10px 0px 10px 25px;\n        box-shadow: rgb(198, 198, 198) 1px 1px 3px;\n        color: light-dark(var(--global-dark-100), var(--global-white-80));\n        font-weight: normal;\n        background: light-dark(var(--global-white-100), var(--global-dark-30));\n    }\n\n    #dropbox .fieldValue {\n        padding: 3px 10px;\n        border-radius: 4px;\n        border: 1px solid rgb(211, 211, 211);\n        border-color: light-dark(rgb(211, 211, 211), var(--global-dark-40));\n        color: rgb(255, 152, 62);\n        font-weight: bold;\n        margin: 3px 0px 3px 25px;\n        background: light-dark(var(--global-white-100), var(--global-dark-30));\n    }\n</style>\n<script src=\"");
                __w.Write(LS.General.PathPrefix());
                // Loads the autoscroll plugin script before the editor script below runs.
                __w.Write("js/jquery.aautoscroll.2.4.js\" type=\"text/javascript\"></script>\n");
                // Every value of every custom field, loaded in one query and filtered in memory
                // per field below. Ordering by visible puts hidden values (false) before visible
                // ones, and Where keeps that order inside each field's list.
                DataTable customFieldValues =
                    DB.ExecuteDataset(@"SELECT htblcustomfieldvalues.fieldvalueid , htblcustomfieldvalues.fieldid, value, visible FROM htblcustomfieldvalues 
    order by visible");
                // Fields not yet linked to the ticket type given by Request["id"]. The NOT IN
                // keeps this set disjoint from the selected set below, which the two dictionary
                // Add loops rely on.
                DataTable availableCustomFields = DB.ExecuteDataset(
                    @"SELECT * FROM htblcustomfields
    WHERE fieldid NOT IN (SELECT fieldid FROM htbltickettypecustomfield WHERE tickettypeid = @typeid)
    ORDER BY name", DB.NewDBParameter("@typeid", Request["id"]));    

                // Fields linked to the type, with their link columns, in their saved orderindex.
                // Through the LEFT JOIN, a field with no link row reads DBNull in parentfieldid
                // and fieldvalueid. A field matched by two link rows would come back twice, and
                // the second Add under the same key throws ArgumentException.
                DataTable selectedCustomFields = DB.ExecuteDataset(
                    @"SELECT * FROM htblcustomfields
    JOIN htbltickettypecustomfield ON htbltickettypecustomfield.fieldid = htblcustomfields.fieldid 
	LEFT JOIN htblcustomfieldvaluelinks ON htblcustomfieldvaluelinks.fieldid = htbltickettypecustomfield.tickettypecustomfieldid
	WHERE tickettypeid = @typeid
    ORDER BY orderindex", DB.NewDBParameter("@typeid", Request["id"]));

                // The editor model, keyed "custom_<fieldid>". The browser script finds each
                // field's element by the same key in data-id and edits the inner bag's flags in
                // place.
                var customFields = new Dictionary<string, Dictionary<string, object>>();

                // Selected fields carry the flags saved on the ticket type.
                foreach (DataRow selected in selectedCustomFields.Rows)                     //render selected
                {
                    var field = new Dictionary<string, object>();
                    // This field's values, each as an id "fieldvalue_<fieldvalueid>", the
                    // HTML-encoded text and the visible flag. The (int) casts unbox and throw
                    // InvalidCastException if fieldid isn't stored as int. Field<bool> throws if
                    // visible is DBNull.
                    var result = customFieldValues.AsEnumerable().Where(row => (int)row["fieldid"] == (int)selected["fieldid"]).Select(selection => new Dictionary<string, object>{
                                    { "id", "fieldvalue_" + selection.Field<int>("fieldvalueid") },
                                    { "value", HttpUtility.HtmlEncode(selection.Field<string>("value")) },
                                    { "visible", selection.Field<bool>("visible") }
                                }).ToList();
                    // Builds parent keys in the same form as the model keys: parentfieldid 3
                    // becomes "custom_3" and fieldvalueid 12 becomes "fieldvalue_12". Both are
                    // null when the LEFT JOIN found no link row.
                    var parent = selected["parentfieldid"] != DBNull.Value ? "custom_" + selected["parentfieldid"] : null;
                    var parentvalue = selected["fieldvalueid"] != DBNull.Value ? "fieldvalue_" + selected["fieldvalueid"] : null;
                    field.Add("id", selected["fieldid"]);
                    field.Add("typefieldid", selected["tickettypecustomfieldid"]);
                    // The name is encoded before serializing, because the browser later inserts
                    // model text with .html(), where encoded text shows literally instead of as
                    // markup.
                    field.Add("name", HttpUtility.HtmlEncode(selected["name"]));
                    field.Add("type", selected["type"]);
                    field.Add("values", result);
                    // Marks the entry as already on the type; dropAction sets the same flag in the
                    // browser for fields dragged in.
                    field.Add("selected", true);
                    // Direct unboxing casts, so these bit columns must be non-null; a DBNull here
                    // throws InvalidCastException.
                    field.Add("required", (bool)selected["requiredOnCreation"]);
                    field.Add("requiredOnClosing", (bool)selected["requiredOnClosing"]);                   
                    field.Add("agentsOnly", (bool)selected["agentOnly"]);
                    field.Add("parentid", parent);
                    field.Add("parentvalueid", parentvalue);
                    field.Add("collapsed", (bool)selected["collapsed"]);
                    field.Add("linked", (bool)selected["linked"]);
                    // orderindex is unboxed as byte, so the column must hold a tinyint and orders
                    // stay within 0 to 255.
                    field.Add("order", (byte)selected["orderindex"]);

                    customFields.Add("custom_" + selected["fieldid"], field);
                }

                // Available fields get every flag false, no parent and order 1. close() in the
                // browser writes the same reset values when a field is removed from the type.
                foreach (DataRow available in availableCustomFields.Rows)
                {
                    var field = new Dictionary<string, object>();
                    var result = customFieldValues.AsEnumerable().Where(row => (int)row["fieldid"] == (int)available["fieldid"]).Select(selection => new Dictionary<string, object>{
                                    { "id", "fieldvalue_"+selection.Field<int>("fieldvalueid") },
                                    { "value", HttpUtility.HtmlEncode(selection.Field<string>("value")) },
                                    { "visible", selection.Field<bool>("visible") }
                                }).ToList();
                    field.Add("id", available["fieldid"]);
                    field.Add("name", HttpUtility.HtmlEncode(available["name"]));
                    field.Add("type", available["type"]);
                    field.Add("values", result);
                    field.Add("selected", false);
                    field.Add("required", false);
                    field.Add("requiredOnClosing", false);
                    field.Add("agentsOnly", false);
                    field.Add("parentid", null);
                    field.Add("parentvalueid", null);
                    field.Add("collapsed", false);
                    field.Add("linked", false);
                    // A boxed int here against a byte for selected fields; both serialize as the
                    // same JSON number.
                    field.Add("order", 1);
                    customFields.Add("custom_" + available["fieldid"], field);
                }

                // Null parentid and parentvalueid become JSON null, which the browser code also
                // writes back when a field is unlinked.
                string fieldsJson = JsonConvert.SerializeObject(customFields);

                __w.Write("\n\n\n<body>\n    ");
                // Index 5 is the editor form, written inside <body> before the script block that
                // builds the model from the JSON below.
                parameterContainer.Controls[5].RenderControl(__w);
                __w.Write("\n</body>\n<script type=\"text/javascript\">\n    var customFields = JSON.parse(\"");
                // The JSON is escaped a second time so it fits inside the double-quoted JavaScript
                // literal, and JSON.parse then restores it. For example, {"custom_7":...} is
                // written as {\"custom_7\":...}. Names and values were already HTML-encoded before
                // serializing, so a name such as a"b arrives in the browser as a&quot;b.
                __w.Write(HttpUtility.JavaScriptStringEncode(fieldsJson));
                // At ready, collapses every field whose entry says collapsed. It then makes
                // #savedFields, #customFieldList and each .fieldValue connected sortables,
                // recording in sourceElement the list a drag began in. In #savedFields a field's
                // order is its index plus one. Inside a .fieldValue the .noSort title bar sits at
                // index 0, so the first nested field also gets 1. Hovering .upper or .lower
                // scrolls #savedFields 5px every 10ms, about 500px a second. The model is
                // re-serialized into #fieldsHidden after every change.
                __w.Write("\");\n    var sourceElement;\n    var interval;\n    var allCollapsed = false;\n\n    $(document).ready(function (parameters) {\n        $.each(customFields , function () {\n            if(this.collapsed) {\n                var element = $(\".draggable[data-id='custom_\"+this.id+\"']\");\n                if(element.length != 0) {\n                    minimize(element); \n                }\n            }\n        });\n\n        \n        $(\"#savedFields, #customFieldList, .fieldValue\").sortable(\n            {\n                receive: function (event, ui) { dropAction(event, ui, $(this)); },\n                connectWith:\"#savedFields, .fieldValue\",\n                start: function (event, ui) {\n                    sourceElement = ui.item.parent().attr(\"id\");\n                },\n                cancel:\".noSort\",\n                items: '> .drag:not(.noSort)',\n                placeholder: {\n                    element: function(currentItem) {\n                        return $(\"<div style='background: rgb(255, 251, 198);height: 30px;opacity: 0.7;border-radius: 3px;margin: 0px 0px 0px 25px'><div>\");\n                    },\n                    update: function(container, p) {\n                        return;\n                    }\n                },\n                update: function (event, ui) {\n                    var item = $(ui.item);\n                    var parent = item.parent();\n                    var order;\n                    var id;\n                    if(parent.attr(\"id\") == \"savedFields\" || parent.is(\".fieldValue\")){\n                        if(parent.attr(\"id\") == \"savedFields\") {\n                            $.each(parent.children(), function () {\n                                id = $(this).data(\"id\");\n                                order = $(this).index()+1;\n                                customFields[id].order = order;\n                            });\n                        }else {\n                            $.each(parent.children(), function () {\n                                id = $(this).data(\"id\");\n                                if(id != undefined){\n                                    order = $(this).index();\n                                    customFields[id].order = order;\n                                }\n                            });\n                        }\n                        $(\"#fieldsHidden\").val(JSON.stringify(customFields));\n                    }  \n                }\n            }\n        ).disableSelection();\n\n        $(\".close\").on(\"click\",function () {\n            var field = $(this).parents().filter(\".draggable\").first();\n            close(field);\n        });\n        \n        $(\".minimize\").on(\"click\",function () {\n            var field = $(this).parents().filter(\".draggable\").first();\n            minimize(field);\n        });\n        \n        $(\"#collapseAll\").on(\"click\",function () {\n            collapseAll();\n        });\n        \n        $('.lower').droppable(\n            {\n                tolerance:\"pointer\",\n                drop: function () {\n                    clearInterval(interval);\n                },over: function(event, ui){\n                    clearInterval(interval);\n                    interval = setInterval(function(){\n                        var pos = $('#savedFields').scrollTop();\n                        $('#savedFields').scrollTop(pos+5);\n                    }, 10);\n                },\n                out: function (){\n                    clearInterval(interval);\n                }\n                ,revert: 'invalid'\n            });\n        \n        $('.upper').droppable(\n            {\n                tolerance:\"pointer\",\n                drop: function () {\n                    clearInterval(interval);\n                },\n                over: function(event, ui){\n                    clearInterval(interval);\n                    interval = setInterval(function(){\n                        var pos = $('#savedFields').scrollTop();\n                        $('#savedFields').scrollTop(pos-5);\n                    }, 10);\n                },\n                out: function (){\n                    clearInterval(interval);\n                }\n                ,revert: 'invalid'\n            });\n\n        $('.lower').on(\"mouseover\",function () {\n            clearInterval(interval);\n            interval = setInterval(function(){\n                var pos = $('#savedFields').scrollTop();\n                $('#savedFields').scrollTop(pos+5);\n            }, 10);\n        });\n        \n        $('.lower').on('mouseout', function() {\n            clearInterval(interval);\n        });\n\n        $('.upper').on(\"mouseover\",function () {\n            clearInterval(interval);\n            interval = setInterval(function(){\n                var pos = $('#savedFields').scrollTop();\n                $('#savedFields').scrollTop(pos-5);\n            }, 10);\n        });\n        \n        $('.upper').on('mouseout', function() {\n            clearInterval(interval);\n        });\n\n        \n        $(\"#fieldsHidden\").val(JSON.stringify(customFields));\n        adaptDropboxSize();\n    });\n\n        \n    function dropAction(event, ui, droppedOnEl) {\n        var dropped = $(ui.item);\n        var id = dropped.data(\"id\");\n        var droppedOn = droppedOnEl;\n        $(this).removeClass(\"border\").removeClass(\"over\");\n            \n        $(droppedOn).removeClass(\"droppableHover\");\n            \n        if (sourceElement == \"customFieldList\") {                                               //from available to selected\n            dropped.css('margin','7px 0px 7px 25px');\n            dropped.css('box-shadow', 'inset 0px 0px 2px rgb(205, 205, 205),1px 1px 7px rgb(207, 207, 207)');\n            dropped.addClass(\"selected\");\n            var fieldContent = dropped.find(\".fieldContent\");\n                    \n            var closeImg = $('<img src=\"");
                __w.Write(LS.General.PathPrefix());
                // A field dragged in from #customFieldList gets new margins, a selected class and
                // a close image that calls close() on that field.
                __w.Write("images/close.png\"/>');             //render closing Img\n            closeImg.addClass(\"close\");\n            dropped.find(\".titleBar\").append(closeImg);\n            closeImg.bind(\"click\", function () { close(dropped)});\n                \n            var minimizeImg = $('<img src=\"");
                __w.Write(LS.General.PathPrefix());
                // It also gets a minimize image and a checkbox box. The agentsOnly, req and
                // requiredOnClosing classes are what the delegated change handlers look for. Each
                // value is rendered under a Values heading. For type 3 the stored values "0" and
                // "1" display as Off and On. Empty or undefined values get no element.
                __w.Write("images/minus2.png\"/>');             //render minimize Img\n            minimizeImg.addClass(\"minimize\");\n            dropped.find(\".titleBar\").append(minimizeImg);\n            minimizeImg.bind(\"click\", function () { minimize(dropped)});\n            \n            var checkBoxContainer = $(\"<div></div>\").css({border: \"1px solid rgb(206, 206, 206)\", \"border-radius\": \"3px\", \"padding\": \"3px\", 'margin': '10px 0px 10px 25px', 'box-shadow': '1px 1px 3px rgb(198, 198, 198)', 'background': 'white', \"color\":\"black\", \"font-weight\":\"normal\"});  \n            checkBoxContainer.addClass(\"checkBoxContainer\");\n            var agentsOnlyElement = $(\"<div></div>\");\n            var agentsOnlyCheck = $(\"<input type='checkbox'/>\");\n            agentsOnlyCheck.addClass(\"agentsOnly\");\n            agentsOnlyElement.append(agentsOnlyCheck);\n            agentsOnlyElement.append(\"<span>Agents Only</span>\");\n            checkBoxContainer.append(agentsOnlyElement);\n\n            var requiredElement = $(\"<div></div>\");                                             //render checkboxes\n            var requiredCheck = $(\"<input type='checkbox'/>\");\n            requiredCheck.addClass(\"req\");\n            requiredElement.append(requiredCheck);\n            requiredElement.append(\"<span>Required</span>\");\n            checkBoxContainer.append(requiredElement);\n\n            var requiredForClosingElement = $(\"<div></div>\");\n            var requiredOnClosingCheck = $(\"<input type='checkbox'/>\");\n            requiredOnClosingCheck.addClass(\"requiredOnClosing\");\n            requiredForClosingElement.append(requiredOnClosingCheck);\n            requiredForClosingElement.append(\"<span>Required for Closing</span>\");\n            checkBoxContainer.append(requiredForClosingElement);\n\n            fieldContent.append(checkBoxContainer);\n                \n            var valuetitle = $(\"<p class='valueTitle'>Values</p>\");\n            fieldContent.append(valuetitle);\n            \n            $.each(customFields[id].values, function () {                       //render values\n                var value;\n                switch (this.value) {\n                case \"0\":\n                    if(customFields[id].type == 3) {\n                        value = \"Off\";\n                    }else {\n                        value = this.value;\n                    }\n                    break;\n                case \"1\":\n                    if(customFields[id].type == 3) {\n                        value = \"On\";\n                    }else {\n                        value = this.value;\n                    }\n                    break;\n                default:\n                    value = this.value;\n                    break;\n\n                }\n                if (value != \"\" && value != undefined) {\n                    var valueContainer = $(\"<div></div>\");\n                    var angleImage = $(\"<img style='float: left;margin-left:3px;  margin-top: 5px;' alt='' src='/images/angle.png' valign='absbottom' width='16' height='16'>\");\n                    valueContainer.append(angleImage);\n                        \n                    var valueElement = $(\"<div></div>\");\n                    valueElement.addClass('droppable fieldValue');\n                    valueElement.attr('id',this.id);\n                    var backgroundColor = 'white';\n                    valueElement.css({ background: backgroundColor, padding: '3px 10px',\"border-radius\": \"4px\",border : \"1px solid lightgrey\", \"margin-bottom\": \"1px\",color: \"rgb(255, 152, 62)\",\"font-weight\": \"bold\", \"margin\": \"3px 0px 3px 25px\" });\n                        \n                    var fieldValueTitle = $(\"<div></div>\");\n                    fieldValueTitle.addClass(\"titlebar noSort\");\n                    var titleSpan = $(\"<span></span>\");\n                    titleSpan.addClass(\"titleSpan\");\n                    titleSpan.html(value);\n                    fieldValueTitle.append(titleSpan);\n                    fieldValueTitle.css(\"margin-bottom\",\"5px\");\n                        \n                    var dropImage = $(\"<img src='");
                __w.Write(LS.General.PathPrefix());
                // Each value element becomes its own connected sortable with the same handlers, so
                // fields can nest under values to any depth. A drop onto a .fieldValue sets
                // parentid to the nearest enclosing draggable's data-id and parentvalueid to the
                // value's id, or -1 without one, and sets linked to true; a drop onto #savedFields
                // clears all three. close() gathers the field with every nested draggable, moves
                // each title bar into a fresh item appended to #customFieldList and resets that
                // entry's flags.
                __w.Write("images/small_plus.png'/>\");\n                    dropImage.css(\"float\",\"right\");\n                    dropImage.addClass(\"dropImg\");\n                    fieldValueTitle.append(dropImage);\n                    valueElement.append(fieldValueTitle);\n                    valueContainer.append(valueElement);\n                    fieldContent.append(valueContainer);\n\n                    valueElement.sortable(\n                        {\n                            receive: function (event, ui) { dropAction(event, ui, $(this)); },\n                            start: function (event, ui) {\n                                sourceElement = ui.item.parent().attr(\"id\");\n                            },\n                            cancel:\".noSort\",\n                            items: '> .drag:not(.noSort)',\n                            placeholder: {\n                                element: function(currentItem) {\n                                    return $(\"<div style='background: rgb(255, 251, 198);height: 30px;opacity: 0.7;border-radius: 3px;margin: 7px 0px 7px 25px'><div>\");\n                                },\n                                update: function(container, p) {\n                                    return;\n                                }\n                            },\n                            connectWith:\"#savedFields, .fieldValue\",\n                            update: function (event, ui) {\n                                var item = $(ui.item);\n                                var parent = item.parent();\n                                var order;\n                                var id;\n                                if(parent.attr(\"id\") == \"savedFields\" || parent.is(\".fieldValue\")){\n                                    if(parent.attr(\"id\") == \"savedFields\") {\n                                        $.each(parent.children(), function () {\n                                            id = $(this).data(\"id\");\n                                            order = $(this).index()+1;\n                                            customFields[id].order = order;\n                                        });\n                                    }else {\n                                        $.each(parent.children(), function () {\n                                            id = $(this).data(\"id\");\n                                            if(id != undefined){\n                                                order = $(this).index();\n                                                customFields[id].order = order;\n                                            }\n                                        });\n                                    }\n                                    $(\"#fieldsHidden\").val(JSON.stringify(customFields));\n                                } \n                            }\n                        }\n                    ).disableSelection();\n                        \n                }\n            });\n            adaptDropboxSize();\n        }\n            \n        customFields[id].selected = true;\n\n        if($(droppedOn).is(\".fieldValue\")){\n            customFields[id].parentid = dropped.parents().filter(\".draggable\").first().data(\"id\");      //set parent fields\n            customFields[id].parentvalueid = $(droppedOn).attr(\"id\") != undefined? $(droppedOn).attr(\"id\") : -1;\n            customFields[id].linked = true;\n        }else{\n            customFields[id].parentid = null;      //set parent fields\n            customFields[id].parentvalueid = null;\n            customFields[id].linked = false;\n        }\n            \n        $(\"#fieldsHidden\").val(JSON.stringify(customFields));\n    }\n        \n    function close(customField) {\n        customField.removeClass(\"selected\");\n        \n        var fields = customField.find(\".draggable\").get();        //get inner custom fields\n        fields.unshift(customField);                              //add this to inner custom fields\n        var clone;\n        \n        customField.find(\".close\").remove() ;\n        customField.find(\".minimize\").remove() ;\n        \n        \n        $.each(fields.reverse(), function () {\n            var id = $(this).data(\"id\");\n            clone = $(\"<div></div>\");\n            clone.addClass(\"draggable drag \");\n            clone.attr(\"data-id\",$(this).data(\"id\"));\n\n            clone.append($(this).find(\".titleBar\"));                 //Clone & remove\n            \n            var fieldContent = $(\"<div></div>\");\n            fieldContent.addClass(\"fieldContent\");\n            clone.append(fieldContent);\n            \n            $(this).remove();\n            $(\"#customFieldList\").append(clone);\n            \n            customFields[id].selected = false;                           //set selected\n            customFields[id].required = false;\n            customFields[id].requiredOnClosing = false;\n            customFields[id].agentsOnly = false;\n            customFields[id].parentid = null;\n            customFields[id].parentvalueid = null;\n            customFields[id].collapsed = false;\n            customFields[id].linked = false;\n        });\n        adaptDropboxSize();\n        $(\"#fieldsHidden\").val(JSON.stringify(customFields));\n    }\n    \n    function minimize(field) {\n        var id = field.data(\"id\");\n        var fieldContent = field.find(\".fieldContent\");\n        fieldContent.toggle();\n        if(fieldContent.is(\":visible\")) {\n            customFields[id].collapsed = false;\n        }else {\n            customFields[id].collapsed = true;\n        }\n        $(\"#fieldsHidden\").val(JSON.stringify(customFields));\n    }\n    \n    function collapseAll() {\n        if(allCollapsed) {\n            $.each($(\".selected\"), function () {\n                var id = $(this).data(\"id\");\n                var fieldContent = $(this).find(\".fieldContent\");\n                fieldContent.show();\n                customFields[id].collapsed = false;\n                allCollapsed = false;\n                $(\"#collapseAll\").attr(\"src\",\"");
                __w.Write(LS.General.PathPrefix());
                // minimize toggles one field's content and stores whether it is now hidden.
                // collapseAll hides or shows every .selected field's content, sets each collapsed
                // flag and swaps the icon between expand_all and collapse_all. allCollapsed only
                // changes inside the loop, so with no selected fields neither the flag nor the
                // icon changes.
                __w.Write("images/collapse_all.png\");\n            });\n        }else {\n            $.each($(\".selected\"), function () {\n                var id = $(this).data(\"id\");\n                var fieldContent = $(this).find(\".fieldContent\");\n                fieldContent.hide();\n                customFields[id].collapsed = true;\n                allCollapsed = true;\n                $(\"#collapseAll\").attr(\"src\",\"");
                __w.Write(LS.General.PathPrefix());
                // adaptDropboxSize widens #savedFields by 700px per six levels of nesting.
                // countNesting returns the longest chain of nested .selected elements, so depths 0
                // to 5 give 700px and depths 6 to 11 give 1400px. The three delegated checkbox
                // handlers copy the checked state into the entry of the nearest enclosing
                // draggable, then re-serialize the model.
                __w.Write("images/expand_all.png\");\n            });\n        }\n        \n        $(\"#fieldsHidden\").val(JSON.stringify(customFields));\n    }\n\n    function adaptDropboxSize() {\n        var maxNestCount = countNesting($(\"#savedFields\"), 0);\n        var widthMultiplier = Math.floor(maxNestCount / 6) + 1;\n        $(\"#savedFields\").css(\"width\", 700 * widthMultiplier + \"px\");\n    }\n\n    function countNesting(selector, count) {\n        var highestNestCount = count;\n        $.each(selector.find(\".selected\"),\n            function() {\n                var counter = count + 1;\n                var childNests = countNesting($(this), counter);\n                if (childNests > highestNestCount) highestNestCount = childNests;\n            });\n        return highestNestCount;\n    }\n\n    $(document).on(\"change\",\".req[type='checkbox']\",function () {\n        var field = $(this).parents().filter(\".draggable\").first();\n        var id = field.data(\"id\");\n        customFields[id].required = $(this).is(\":checked\"); \n        $(\"#fieldsHidden\").val(JSON.stringify(customFields));\n    });\n    \n    $(document).on(\"change\",\".requiredOnClosing[type='checkbox']\", function () {\n        var field = $(this).parents().filter(\".draggable\").first();\n        var id = field.data(\"id\");\n        customFields[id].requiredOnClosing = $(this).is(\":checked\"); \n        $(\"#fieldsHidden\").val(JSON.stringify(customFields));\n    });\n    \n    $(document).on(\"change\", \".agentsOnly[type='checkbox']\", function () {\n        var field = $(this).parents().filter(\".draggable\").first();\n        var id = field.data(\"id\");\n        customFields[id].agentsOnly = $(this).is(\":checked\"); \n        $(\"#fieldsHidden\").val(JSON.stringify(customFields));\n    });\n    \n</script>\n");
            }
            else if (Request["action"] == "changetemplatetext" && !IsPostBack) {
                // Template text dialog. The editor height is the window height minus 310, capped
                // at 420: a 900px window gives 420, a 600px window gives 290. The width is fixed
                // at 890. Existing files listed in #currentfiles are moved into the MultiFile
                // list. Removing one appends "|||" plus its data-name to #filestodelete, so
                // removing a.pdf and then b.png gives "|||a.pdf|||b.png".
                __w.Write("\n    <style type=\"text/css\">\n        .cleditorPopup \n        {\n            z-index: 101;   \n        }\n        .MultiFile-title \n        {\n            float: left;\n        }\n        #frmchangetemplatetext .MultiFile-remove, #frmchangetemplatetext .ExistingFile a\n        {\n            color: #0084B4;\n        }\n        #frmchangetemplatetext .MultiFile-remove:hover, #frmchangetemplatetext .ExistingFile a:hover\n        {\n            color: #FF6600;\n        }\n        #templatefiles_list \n        {\n            margin-top: 5px;\n        }\n        .MultiFile-label {\n            float: left;\n            margin-top: 5px;\n        }\n        .MultiFile-label a\n        {\n            margin-top: 4px;\n        }\n        \n        #DialogLoader \n        {\n            overflow-y: auto;\n        }\n    </style>\n    <script type=\"text/javascript\">\n        $(document).ready(function () {\n            window.inlineattachmentteller = 0;\n            var editorHeight = parseInt($(window).height()) - 310;\n            if (editorHeight > 420) editorHeight = 420;\n            createCLeditor('templatetext', 'templatefiles_wrap_list', 'inlineattachments', 890, editorHeight);\n\n            $(document).off('click', '#ButtonBrowseOverlap');\n            $(document).on('click', '#ButtonBrowseOverlap', function (e) {\n                e.preventDefault();\n                $(this).parent().find('.MultiFile-wrap input').each(function () {\n                    if ($(this).attr('id').indexOf('templateattachment') == -1 && $(this).attr('id').indexOf('inlineattachment') == -1 && $(this).attr('style') == undefined || $(this).attr('style').indexOf('-3000px') == -1) $(this).trigger('click');\n                });\n            });\n            \n            $('#templatefiles').MultiFile();\n            $('#currentfiles li').each(function () {\n                $('#templatefiles_list').append($(this).find('div'));\n            });\n\n            $(document).on('click', '.ExistingFile a', function (e) {\n                e.preventDefault();\n                $('#filestodelete').val($('#filestodelete').val() + '|||' + $(this).parent().attr('data-name'));\n                $(this).parent().remove();\n            });\n\n            $(\".infoIcon\").tooltip();\n\n            $('#dropzonetemplatetext').css('z-index', '1');\n        });\n\n        \n    </script>\n    ");
                // Index 6 is the template text form.
                parameterContainer.Controls[6].RenderControl(__w);
                __w.Write("\n");
            }
            else if (Request["action"] == "addtemplate" && !IsPostBack) {
                // New template dialog. It uses the same editor setup with offset 280 and a cap of
                // 450, so a 700px window gives 420. inlineattachmentteller is set to 0 both before
                // and after createCLeditor. There is no existing-file handling because a new
                // template has none.
                __w.Write("\n    <style type=\"text/css\">\n        .cleditorPopup \n        {\n            z-index: 101;   \n        }\n        .MultiFile-title \n        {\n            float: left; \n        }\n        #addtemplatefrm .MultiFile-remove \n        {\n            color: #0084B4;\n        }\n        #addtemplatefrm .MultiFile-remove:hover\n        {\n            color: #FF6600;\n        }\n        .MultiFile-label {\n            float: left;\n            margin-top: 5px;\n        }\n        .MultiFile-label a\n        {\n            margin-top: 4px;\n        }\n        #DialogLoader \n        {\n            overflow-y: auto;\n        }\n    </style>\n    <script type=\"text/javascript\">\n        $(document).ready(function () {\n            window.inlineattachmentteller = 0;\n            var editorHeight = parseInt($(window).height()) - 280;\n            if (editorHeight > 450) editorHeight = 450;\n            createCLeditor('templatetext', 'templatefiles_wrap_list', 'inlineattachments', 890, editorHeight);\n            window.inlineattachmentteller = 0;\n            \n            $(document).off('click', '#ButtonBrowseOverlap');\n            $(document).on('click', '#ButtonBrowseOverlap', function (e) {\n                e.preventDefault();\n                $(this).parent().find('.MultiFile-wrap input').each(function () {\n                    if ($(this).attr('id').indexOf('templateattachment') == -1 && $(this).attr('id').indexOf('inlineattachment') == -1 && $(this).attr('style') == undefined || $(this).attr('style').indexOf('-3000px') == -1) $(this).trigger('click');\n                });\n            });\n            \n            $('#templatefiles').MultiFile();\n\n            $(\".infoIcon\").tooltip();\n\n            $('#dropzonetemplatetext').css('z-index', '1');\n        });\n\n        \n    </script>\n    ");
                // Index 7 is the new template form.
                parameterContainer.Controls[7].RenderControl(__w);
                __w.Write("\n");
            }
            else if (Request["action"] == "addvalues" && !IsPostBack) {
                // Add values dialog for an existing field. Swatches start hidden and appear only
                // when #type is '10'. New rows are numbered like the custom field dialog's: row
                // count plus one for color, color2 and val.
                __w.Write("\n    <style type=\"text/css\">\n        #fieldType option {\n            padding-left: 4px;\n        }\n        .customfieldcolorselects\n        {\n            float: left;\n            width: 17px;\n            height: 17px;\n            box-shadow: 2px 2px 5px #AAAAAA;\n            cursor: pointer;\n            border: solid 1px #ffffff;\n            border-radius: 5px;\n        }\n        .customfieldcolorselects:hover\n        {\n            border: solid 1px highlight;\n        }\n        .customfieldcolorselects div\n        {\n            float: left;\n            width: 14px;\n            height: 14px;\n            cursor: pointer;\n            margin-left: 1px;\n            margin-top: 1px;\n        }\n    </style>\n    <script type=\"text/javascript\">\n        $(document).ready(function () {\n            if ($('#type').val() == '10') $('.customfieldcolorselects').show();\n            window.dialogOpen = true;\n        });\n        $(document).off('click', '#addvaluefield');\n        $(document).on('click', '#addvaluefield', function (e) {\n            e.preventDefault();\n            var value = '<tr class=\"addcustomvalues\"><td><div class=\"customfieldcolorselects\" style=\"margin-top: -6px; display:none;float:right;\">';\n            value += '<input type=\"hidden\" class=\"colors\" id=\"color' + ($('#valuestable tr').length + 1) + '\" name=\"color' + ($('#valuestable tr').length + 1) + '\"/><input type=\"hidden\" class=\"colors2\" id=\"color2' + ($('#valuestable tr').length + 1) + '\" name=\"color2' + ($('#valuestable tr').length + 1) + '\"/>';\n            value += '<img alt=\"\" src=\"");
                __w.Write(LS.General.PathPrefix());
                // After appending, it fires #fieldType's change handlers and re-shows swatches for
                // type '10'. Checking #commadelimited shows #delimitedfieldinput and hides
                // #manualfieldinput; unchecking reverses both.
                __w.Write("images/dynamic/FFFFFF.png\" width=\"16\" height=\"16\"/></div></td><td><input style=\"width: 160px;\" type=\"text\" id=\"Text1\" class=\"nospecialsigns\" name=\"val' + ($('#valuestable tr').length + 1) + '\"/></td></tr>';\n            $('#valuestable').append(value);\n            $('#nroffields').val($('#valuestable tr').length);\n            $('#fieldType').trigger('change');\n            if ($('#type').val() == '10') $('.customfieldcolorselects').show();\n        });\n        $(document).on('change', '#commadelimited', function () {\n            if ($(this).prop('checked')) {\n                $('#delimitedfieldinput').show();\n                $('#manualfieldinput').hide();\n            }\n            else {\n                $('#delimitedfieldinput').hide();\n                $('#manualfieldinput').show();\n            }\n        });\n\n        $(document).on('click', '.customfieldcolorselects', function (e) {\n            e.preventDefault();\n            e.stopPropagation();\n\n            color2 = '#FFFFFF';\n            customcol = $(this);\n            var top = $(this).offset().top - $(document).scrollTop() + 8;\n            var left = $(this).offset().left - $(document).scrollLeft() + 20;\n\n            $('#metrocolorselect').css({ 'top': top + 'px', 'left': left + 'px' });\n            $('#metrocolorselect').css({ 'z-index': '9999' });\n            $('#metrocolorselect').attr('rel', $(this).parent().parent().attr('data-fvid'));\n            $('#metrocolorselect').show();\n        });\n\n        $(window).scroll(function () {\n            $('#metrocolorselect').hide();\n        });\n\n        $(document).on('click', '#metrocolorselect ul li', function (e) {\n            e.stopPropagation();\n            color = $(this).attr('data-color');\n            color2 = $(this).attr('data-color2');\n            $(customcol).parent().parent().find('.colors2').val(color2);\n            $(customcol).parent().parent().find('.colors').val(color);\n            //$.post('");
                __w.Write(LS.General.PathPrefix());
                // The palette pick fills the row's hidden .colors and .colors2 inputs and points
                // the swatch image at images/dynamic/ plus data-color2 without '#'.
                __w.Write("configuration/TicketContent/TicketContentActions.aspx?action=setcustomfieldcolor', { id: $('#metrocolorselect').attr('rel'), color: $(this).attr('data-color'), color2: $(this).attr('data-color2') });\n            customcol.find('img').attr('src', '");
                __w.Write(LS.General.PathPrefix());
                // As in the custom field dialog, the stopPropagation calls keep swatch and palette
                // clicks from reaching the document handler that hides the palette.
                __w.Write("images/dynamic/' + $(this).attr('data-color2').replace('#', '') + '.png');\n            /*customcol.css({ 'background-color': $(this).attr('data-color') });\n            customcol.find('div').css({ 'background-color': $(this).attr('data-color2') });*/\n            $('#metrocolorselect').hide();\n        });\n\n        $(document).on('click', function (e) {\n            if (!$(this).hasClass('customfieldcolorselects') && $(this).parent().parent().attr('id') != 'metrocolorselect') $('#metrocolorselect').hide();\n        });\n    </script>\n    ");
                // Index 8 is the add values form.
                parameterContainer.Controls[8].RenderControl(__w);
                __w.Write(" \n");
            }
            else if (Request["action"] == "deltickettype" && !IsPostBack) {
                // Ticket type deletion dialog. The first dialog button starts disabled and is
                // enabled once a row of #replacementTypesTbl is clicked. That click puts the row's
                // data-id into #newid and moves the selectedrow class to it, so only one row is
                // marked.
                __w.Write("\n<style type=\"text/css\">\n     #replacementTypesTbl {\n         border-collapse: collapse;\n     }\n     #replacementTypesTbl tr \n     {\n         cursor: pointer;\n         border-radius: 3px;\n     }\n     #deltickettypefrm ul ul label {\n        border: solid 1px transparent;\n        float: none;\n        padding: 3px;\n     }\n     #deltickettypefrm ul ul label.verror {\n         border: dotted 1px #ff0000;\n     }\n</style>\n<script type=\"text/javascript\">\n    $(document).ready(function() {\n        $(\".ui-dialog-buttonset\").children().first().addClass(\"ui-state-disabled\");\n        $(\".ui-dialog-buttonset\").children().first(\"button\").prop(\"disabled\", true);\n    });\n\n    $(document).off('click', '#replacementTypesTbl tr');\n    $(document).on('click', '#replacementTypesTbl tr', function (e) {\n        $('#replacementTypesTbl tr').removeClass('selectedrow');\n        $('#newid').val($(this).attr('data-id'));\n        $(this).addClass('selectedrow');\n        $(\".ui-dialog-buttonset\").children().first().removeClass(\"ui-state-disabled\");\n        $(\".ui-dialog-buttonset\").children().first(\"button\").prop(\"disabled\", false);\n    });\n</script>\n    ");
                // Index 9 is the type deletion form.
                parameterContainer.Controls[9].RenderControl(__w);
                __w.Write(" \n");
            }
            else if (Request["action"] == "addtemplatecategory" && !IsPostBack) {
                // Template category dialog: no inline script or style, only index 10.
                parameterContainer.Controls[10].RenderControl(__w);
                __w.Write(" \n");
            }
            else if (Request["action"] == "getcategory" && Request["id"] != "" && !IsPostBack) {
                // Template list for one category. The id test compares against "", and an absent
                // id is null, not "", so it still enters. The table setup for #tbltemplates
                // renders column 3 as a paperclip when the cell is '1'. Column 4 becomes an edit
                // link, and column 5 a translate link whose data-id is full[1], the template id
                // column.
                __w.Write("\n    <script type=\"text/javascript\">\n        window.tables[\"tbltemplates\"] = MakeConfigtablesArray(\"#tbltemplates\", \"TicketContentActions.aspx\", {\n            \"aoColumnDefs\":\n                [\n                    {\n                        \"aTargets\": [3],\n                        \"mData\": \"\",\n                        \"mRender\": function (data, type, full) {\n                            return data == '1' ? '<img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/icon-paperclip.png\"/>' : '';\n                        }\n                    },\n                    {\n                        \"aTargets\": [4],\n                        \"mData\": \"\",\n                        \"mRender\": function (data, type, full) {\n                            return '<a href=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("configuration/TicketContent/TicketContentActions.aspx?action=changetemplatetext\" class=\"changetemplate\"><img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/edit.png\" /></a>';\n                        }\n                    },\n                    {\n                        \"aTargets\": [5],\n                        \"mData\": \"\",\n                        \"mRender\": function (data, type, full) {\n                            return '<a href=\"#\" class=\"altertextlanguages\" data-type=\"template\" data-id=\"' + full[1] + '\"><img alt=\"lang\" src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/translate.png\" /></a>';\n                        }\n                    }\n                ]\n        })[\"tbltemplates\"];\n    </script>\n    <style type=\"text/css\">\n        .ui-dialog .ui-dialog-content {\n            overflow: hidden;\n        }\n      \n    </style>\n    ");
                // Parameterized by the category id, sorted by name, so row order matches the
                // table's initial order.
                DataTable templates = LS.DB.ExecuteDataset("SELECT * FROM htbltemplates WHERE categoryid=@p1 ORDER BY name ASC", LS.DB.NewDBParameter("@p1", Request["id"]));
                __w.Write("     \n    <a href=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("configuration/TicketContent/TicketContentActions.aspx?action=addtemplate&cid=");
                // The category id is encoded into the Add Template link's cid query value.
                __w.Write(HttpUtility.HtmlEncode(Request["id"]));
                __w.Write("\" rel=\"tbltemplates\" class=\"btn AddForm\" title=\"Add Template\"><img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px\"/>&nbsp;Add Template</a>\n    <br /><br/>\n    <table id=\"tbltemplates\" cellspacing=\"0\" cellpadding=\"0\" class=\"configtable\">\n        <thead>\n            <tr>\n                <th class=\"lock\">&nbsp;</th>\n                <th class=\"dummy\">&nbsp;</th>\n                <th>Name</th>\n                <th width=\"16\"></th>\n                <th width=\"16\"></th>\n                <th width=\"16\"></th>\n                <th width=\"16\"></th>\n            </tr>\n        </thead>\n        <tbody>\n            ");
                foreach (DataRow template in templates.Rows) {
                    // Defaults to an empty list, so a missing template folder shows no paperclip
                    // instead of throwing from GetFiles.
                    FileInfo[] flist = new FileInfo[0];
                    if (Directory.Exists(LS.Enums.FolderMethods.GetPath(LS.Enums.LSFolder.Template)))
                    {
                        DirectoryInfo dinfo = new DirectoryInfo(LS.Enums.FolderMethods.GetPath(LS.Enums.LSFolder.Template));                        
                        // Attachment files are found by a "<templateid>_" prefix: templateid 12
                        // gives the pattern "12_*", which matches 12_guide.pdf but not
                        // 120_guide.pdf. The folder is listed again for each template row.
                        flist = dinfo.GetFiles(template["templateid"] + "_*");
                    }
                    __w.Write("\n                <tr>\n                    <td><img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/card-export.png\" width=\"16\" height=\"16\" /></td>\n                    <td axis=\"templateid\" class=\"dummy lock\">");
                    // The id goes into the hidden dummy column marked axis templateid.
                    __w.Write(HttpUtility.HtmlEncode(template["templateid"].ToString()));
                    __w.Write("</td>\n                    <td axis=\"name\" style=\"border-right: none;\">");
                    __w.Write(HttpUtility.HtmlEncode(template["name"].ToString()));
                    __w.Write("</td>\n                    <td axis=\"attachments\" class=\"lock\">");
                    // Writes "1" when any file matched, which the column 3 renderer turns into the
                    // paperclip.
                    if (flist.Any()) {
                        __w.Write("1");
                    }
                    __w.Write("</td>\n                    <td><a href=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("configuration/TicketContent/TicketContentActions.aspx?action=changetemplatetext\" class=\"changetemplate\"><img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/edit.png\" width=\"16\" height=\"16\"/></a></td>\n                    <td class=\"lock\"><a href=\"#\" class=\"altertextlanguages\" data-type=\"template\" data-id=\"");
                    // The template id lets the translate link open the language dialog for this
                    // template.
                    __w.Write(HttpUtility.HtmlEncode(template["templateid"]));
                    __w.Write("\"><img alt=\"lang\" src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/translate.png\" width=\"16\" height=\"16\"/></a></td>\n                    <td><a href=\"");
                    __w.Write(LS.General.PathPrefix());
                    // The delete link's rel names the deltemplate action.
                    __w.Write("configuration/TicketContent/TicketContentActions.aspx\" rel=\"deltemplate\" class=\"table-action-deletelink\"><img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/delete16.png\" width=\"16\" height=\"16\"/></a></td>\n                </tr>\n            ");
                }
                // After the loop, whether or not any templates exist, a row with class dummy
                // repeats the cell structure with empty values.
                __w.Write("\n                <tr class=\"dummy\">\n                    <td><img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/card-export.png\" width=\"16\" height=\"16\" /></td>\n                    <td axis=\"templateid\" class=\"dummy lock\"></td>\n                    <td axis=\"name\" style=\"border-right: none;\"></td>\n                    <td axis=\"attachments\" class=\"lock\"></td>\n                    <td><a href=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("configuration/TicketContent/TicketContentActions.aspx?action=changetemplatetext\" class=\"changetemplate\"><img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/edit.png\" width=\"16\" height=\"16\"/></a></td>\n                    <td class=\"lock\">\n                    <td><a href=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("configuration/TicketContent/TicketContentActions.aspx\" rel=\"deltemplate\" class=\"table-action-deletelink\"><img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/delete16.png\" width=\"16\" height=\"16\"/></a></td>\n                </tr>\n        </tbody>\n    </table>\n  ");
            }
            else if (Request["action"] == "getCustomFields") {

                // Custom field list. Unlike most branches, this one has no IsPostBack test, so it
                // also renders on postbacks.
                __w.Write("\n    <a href=\"");
                __w.Write(LS.General.PathPrefix());
                // The Add Custom Field button opens the addcustomfield form, and its rel ties it
                // to #tblcustomfields.
                __w.Write("configuration/TicketContent/TicketContentActions.aspx?action=addcustomfield\" rel=\"tblcustomfields\" class=\"btn AddForm addcustomfield\" title=\"Add Custom Field\"><img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px\"/>&nbsp;Add Custom Field</a>\n                &nbsp;<a href=\"#\" data-expanded=\"0\" id=\"expandcustomvalues\" class=\"btn\"><img width=\"9\" height=\"9\" style=\"padding-top:1px;\" src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/expand.gif\">&nbsp;Expand all values</a>\n                <img align=\"absmiddle\" class=\"infoImageBalloon\" style=\"cursor: help;\" src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/unknown16.png\" width=\"16\" height=\"16\" rel=\"1Custom fields are used to add more information depending on the ticket type. When using a combobox or radio buttons it is even possible to display even more custom fields, depending on the selected value. <br/><br/>A color combobox will do the same as a regular combobox but will also make it possible to give a color to all or specific values, making it easier to distinguish between similar issues. \"/>\n                <br/>\n                <br/>\n                <table id=\"tblcustomfields\" cellspacing=\"0\" cellpadding=\"0\" class=\"configtable\" data-ctsecret=\"");
                // The current user's ConfigTableSecret is HTML-encoded into the table's
                // data-ctsecret attribute.
                __w.Write(HttpUtility.HtmlEncode(LS.User.Current().ConfigTableSecret));
                __w.Write("\">\n                    <thead>\n                        <tr>\n                            <th width=\"16\">&nbsp;</th>\n                            <th class=\"dummy\">&nbsp;</th>\n                            <th>Name (label)</th>\n                            <th width=\"115\">Info (what is this?)</th>\n                            <th width=\"105\">Type</th>\n                            <th width=\"35\">Used</th>\n                            <th width=\"455\">Values</th>\n                            <th width=\"16\">&nbsp;</th>\n                            <th width=\"16\"></th>\n                        </tr>\n                    </thead>\n                    <tbody>\n                     ");
                // One row per field in DsCustomFields. A field named OLD_TICKET_ID gets a
                // different icon, locked cells, a fixed Numeric type and no translate or delete
                // links.
                foreach (DataRow selectedField in DsCustomFields.Rows)
                {
                    __w.Write("\n                            <tr>\n                                <td><img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/customfields");
                    // OLD_TICKET_ID yields images/customfields2.png, and any other name yields
                    // images/customfields.png.
                    __w.Write(selectedField["name"].ToString() == "OLD_TICKET_ID" ? "2" : "");
                    __w.Write(".png\" width=\"16\" height=\"16\" /></td>\n                                <td axis=\"fieldid\" class=\"dummy lock\">");
                    __w.Write(HttpUtility.HtmlEncode(selectedField["fieldid"].ToString()));
                    __w.Write("</td>\n                                <td axis=\"name\" ");
                    // The lock class on this field's name cell is the same test repeated for the
                    // label and type cells below.
                    if (selectedField["name"].ToString() == "OLD_TICKET_ID")
                    {
                        __w.Write("class=\"lock\"");
                    }
                    __w.Write(">");
                    __w.Write(HttpUtility.HtmlEncode(selectedField["name"].ToString()));
                    __w.Write("</td>\n                                <td axis=\"labeltext\" ");
                    if (selectedField["name"].ToString() == "OLD_TICKET_ID")
                    {
                        __w.Write("class=\"lock\"");
                    }
                    __w.Write(">");
                    __w.Write(HttpUtility.HtmlEncode(selectedField["labeltext"].ToString()));
                    __w.Write("</td>\n                                <td  ");
                    if (selectedField["name"].ToString() == "OLD_TICKET_ID")
                    {
                        __w.Write("class=\"lock\"");
                    }
                    __w.Write(">\n                                    ");
                    // OLD_TICKET_ID shows plain text instead of a type select.
                    if (selectedField["name"].ToString() == "OLD_TICKET_ID")
                    {
                        __w.Write("\n                                        Numeric\n                                    ");
                    }
                    else
                    {
                        __w.Write("\n                                        <select class=\"customtypeselect\" title=\"type\" name=\"type\" style=\"font-size:11px;\">\n                                            ");
                        // Lists every row of CustomFieldTypes and marks the option whose typeid
                        // equals the field's type. Both sides are unboxed as int.
                        foreach (DataRow fieldType in CustomFieldTypes.Rows)
                        {
                            __w.Write("\n                                                <option value=\"");
                            __w.Write(HttpUtility.HtmlEncode(fieldType["typeid"]));
                            __w.Write("\" ");
                            if ((int)selectedField["type"] == (int)fieldType["typeid"])
                            {
                                __w.Write(" selected='selected'");
                            }
                            __w.Write(">");
                            __w.Write(HttpUtility.HtmlEncode(fieldType["typename"]));
                            __w.Write("</option>\n                                            ");
                        }
                        __w.Write("\n                                        </select>\n                                    ");
                    }
                    __w.Write("\n                                </td>\n                                <td class=\"lock\">");
                    // Shows Yes when linkcount is above zero, so 0 shows No.
                    __w.Write((int)selectedField["linkcount"] > 0 ? "Yes" : "No");
                    __w.Write("</td>\n                                <td class=\"lock\"  ");
                    if (selectedField["name"].ToString() == "OLD_TICKET_ID")
                    {
                        __w.Write("class=\"lock\"");
                    }
                    __w.Write(">\n                                    <a href=\"#\" class=\"showdetails\" ");
                    // The Show values link is hidden unless the type is 4, 5, 10 or 12, the
                    // list-valued types also handled by the #fieldType switch.
                    if ((int)selectedField["type"] != 4 && (int)selectedField["type"] != 5 && (int)selectedField["type"] != 10 && (int)selectedField["type"] != 12)
                    {
                        __w.Write("style=\"display: none;\"");
                    }
                    __w.Write("><img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/expand.gif\" width=\"9\" height=\"9\" style=\"padding-top:1px;\"/>&nbsp;Show values</a>\n                                    <span class=\"shownovalues\" style=\"color: lightgrey; ");
                    // The reverse test hides "No values needed." for those same types, so exactly
                    // one of the two is visible.
                    if ((int)selectedField["type"] == 4 || (int)selectedField["type"] == 5 || (int)selectedField["type"] == 10 || (int)selectedField["type"] == 12)
                    {
                        __w.Write("display: none;");
                    }
                    // The value block starts hidden. Its button carries the field id in data-fid
                    // for the add values dialog.
                    __w.Write("\">No values needed.</span>\n                                    <div style=\"display: none;\">\n                                        <a href=\"#\" class=\"btn addvalues\" data-fid=\"");
                    __w.Write(HttpUtility.HtmlEncode(selectedField["fieldid"].ToString()));
                    __w.Write("\" style=\"margin-left: 5px; margin-top: 10px; margin-bottom: 5px;\"><img src=\"");
                    __w.Write(LS.General.PathPrefix());
                    __w.Write("images/plus.png\" width=\"10\" height=\"10\" style=\"padding-top:2px;\"/>&nbsp;Values</a>\n                                        ");
                    // Runs one query per field row. Values whose text matches 'Filled In' are left
                    // out, since LIKE without wildcards compares the whole value.
                    foreach (DataRow value in LS.DB.ExecuteDataset("SELECT * FROM htblcustomfieldvalues WHERE fieldid = @p1 AND value NOT LIKE 'Filled In'", LS.DB.NewDBParameter("@p1", selectedField["fieldid"])).Rows)
                    {
                        __w.Write("\n                                            <div style=\"width: 100%;\" data-fvid=\"");
                        // data-fvid identifies the value; the palette handler copies it into
                        // #metrocolorselect's rel.
                        __w.Write(HttpUtility.HtmlEncode(value["fieldvalueid"]));
                        __w.Write("\">\n                                                <div class=\"lijntje\" style=\"position: relative;\">\n                                                    <a href=\"#\" style=\"float: right; margin-right: 10px;\" class=\"removevalue\"><img src=\"../../images/delete16.png\" width=\"16\" height=\"16\"/></a>\n                                                    <div class=\"customfieldcolorselect\" style=\"");
                        // The swatch is visible only for type 10, the color combobox.
                        if ((int)selectedField["type"] != 10)
                        {
                            __w.Write("display: none;");
                        }
                        __w.Write("\">\n                                                        <img alt=\"\" width=\"16\" height=\"16\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/dynamic/");
                        // color2 without '#' names the swatch image, so "#A0B0C0" gives
                        // images/dynamic/A0B0C0.png.
                        __w.Write(HttpUtility.HtmlEncode(value["color2"].ToString().Replace("#", "")));
                        __w.Write(".png\"/>\n                                                    </div>\n                                                    <span class=\"grr editcustomvalue\" title=\"");
                        // The value is encoded for both the title tooltip and the visible text.
                        __w.Write(HttpUtility.HtmlEncode(value["value"]));
                        __w.Write("\" >");
                        __w.Write(HttpUtility.HtmlEncode(value["value"]));
                        __w.Write("</span>\n                                                </div>\n                                                \n                                            </div>\n                                        ");
                    }
                    __w.Write("\n                                    </div>\n                                </td>\n                                <td class=\"lock\" valign=\"top\">\n                                     ");
                    // No translate link is written for OLD_TICKET_ID.
                    if (selectedField["name"].ToString() != "OLD_TICKET_ID")
                    {
                        __w.Write("\n                                        <a href=\"#\" class=\"alteritemlanguages\" data-type=\"customfield\" data-id=\"");
                        __w.Write(HttpUtility.HtmlEncode(selectedField["fieldid"]));
                        __w.Write("\"><img alt=\"lang\" src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/translate.png\" width=\"16\" height=\"16\"/></a>\n                                    ");
                    }
                    __w.Write("\n                                </td>\n                                <td valign=\"top\" class=\"lock\">\n                                    ");
                    // No delete link is written for OLD_TICKET_ID either.
                    if (selectedField["name"].ToString() != "OLD_TICKET_ID")
                    {
                        __w.Write("\n                                        <a href=\"#\" class=\"delcustomfield\"><img src=\"");
                        __w.Write(LS.General.PathPrefix());
                        __w.Write("images/delete16.png\" width=\"16\" height=\"16\"/></a>\n                                    ");
                    }
                    __w.Write("\n                                </td>\n                            </tr>\n                      ");
                }
                // After the loop, a row with class dummy holds only the icon and a delete link,
                // with the field cells empty.
                __w.Write("\n                            <tr class=\"dummy\">\n                                <td><img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/customfields.png\" width=\"16\" height=\"16\" width=\"16\" height=\"16\"/></td>\n                                <td axis=\"fieldid\" class=\"dummy lock\"></td>\n                                <td axis=\"name\"></td>\n                                <td axis=\"labeltext\"></td>\n                                <td></td>\n                                <td class=\"lock\"></td>\n                                <td class=\"lock\"></td>\n                                <td class=\"lock\"  valign=\"top\"></td>\n                                <td  valign=\"top\"><a href=\"#\" class=\"delcustomfield\"><img src=\"");
                __w.Write(LS.General.PathPrefix());
                __w.Write("images/delete16.png\" width=\"16\" height=\"16\"/></a></td>\n                            </tr>\n                    </tbody>\n                </table>\n");
            }
            else if (Request["action"] == "addticketsource" && !IsPostBack) {
                // Ticket source dialog. Unlike the other branches, the LSSlimSelect call on
                // #addsourcefrm #icon isn't wrapped in $(document).ready.
                __w.Write("\n<style type=\"text/css\">\n    #DialogLoader\n    {\n        overflow: visible !important;\n        height: auto !important;\n        max-height: none !important;\n        max-width: none !important;\n    }\n</style>\n<script type=\"text/javascript\">\n    $('#addsourcefrm #icon').LSSlimSelect();\n</script>\n\n");
                // Index 11 is the ticket source form.
                parameterContainer.Controls[11].RenderControl(__w);
                __w.Write("    \n");
            }
            else if (Request["action"] == "delsource" && !IsPostBack) {
                // Source deletion dialog. The first button stays disabled until a row of
                // #replacementSourceTbl is clicked. That click copies the row's data-sid into
                // #repl, and the selected class highlights its second cell.
                __w.Write("\n<style type=\"text/css\">\n    #delsourcefrm #replacementSourceTbl tr \n    {\n        cursor: pointer;   \n    }\n    #delsourcefrm #replacementSourceTbl tr.selected td:nth-child(2)\n    {\n        background-color: highlight;\n        color: #ffffff;\n    }\n</style>\n<script type=\"text/javascript\">\n    $(document).ready(function () {\n        $(\".ui-dialog-buttonset\").children().first().addClass(\"ui-state-disabled\");\n        $(\".ui-dialog-buttonset\").children().first(\"button\").prop(\"disabled\", true);\n    });\n\n    $(document).off('click', '#replacementSourceTbl tr');\n    $(document).on('click', '#replacementSourceTbl tr', function (e) {\n        $('#replacementSourceTbl tr').removeClass('selected');\n        $('#repl').val($(this).attr('data-sid'));\n        $(this).addClass('selected');\n        $(\".ui-dialog-buttonset\").children().first().removeClass(\"ui-state-disabled\");\n        $(\".ui-dialog-buttonset\").children().first(\"button\").prop(\"disabled\", false);\n    });\n</script>\n");
                // Index 12 is the source deletion form.
                parameterContainer.Controls[12].RenderControl(__w);
                __w.Write("    \n");
            }
            else if (Request["action"] == "delticketstate" && !IsPostBack) {
                // Ticket state deletion dialog. Clicking a row first restores the previously
                // selected row's text color from its data-color, then turns the new row's text
                // white and copies its data-id into #delticketstatefrm #newid, enabling the first
                // button.
                __w.Write("\n<style type=\"text/css\">\n     #replacementStatesTbl {\n         border-collapse: collapse;\n     }\n     #replacementStatesTbl tr \n     {\n         cursor: pointer;\n         border-radius: 3px;\n     }\n     #delticketstatefrm ul ul label {\n         border: solid 1px transparent;\n         float: none;\n         padding: 3px;\n     }\n     #delticketstatefrm ul ul label.verror {\n         border: dotted 1px #ff0000;\n     }\n</style>\n<script type=\"text/javascript\">\n    $(document).ready(function () {\n        $(\".ui-dialog-buttonset\").children().first().addClass(\"ui-state-disabled\");\n        $(\".ui-dialog-buttonset\").children().first(\"button\").prop(\"disabled\", true);\n    });\n\n    $(document).off('click', '#replacementStatesTbl tr');\n    $(document).on('click', '#replacementStatesTbl tr', function (e) {\n        $('#replacementStatesTbl tr.selectedrow').each(function () {\n            $(this).css('color', $(this).attr('data-color')).removeClass('selectedrow');\n        });\n        $('#delticketstatefrm #newid').val($(this).attr('data-id'));\n        $(this).css('color', '#ffffff').addClass('selectedrow');\n        $(\".ui-dialog-buttonset\").children().first().removeClass(\"ui-state-disabled\");\n        $(\".ui-dialog-buttonset\").children().first(\"button\").prop(\"disabled\", false);\n    });\n</script>\n    ");
                // Index 13 is the state deletion form.
                parameterContainer.Controls[13].RenderControl(__w);
                __w.Write(" \n");
            }
            else if (Request["action"] == "delpriority" && !IsPostBack) {
                // Priority deletion dialog. It follows the same replacement-row pattern as state
                // deletion, writing into #delpriorityfrm #newid.
                __w.Write("\n<style type=\"text/css\">\n     #replacementPrioritiesTbl {\n         border-collapse: collapse;\n     }\n     #replacementPrioritiesTbl tr \n     {\n         cursor: pointer;\n         border-radius: 3px;\n     }\n     #delpriorityfrm ul ul label {\n         border: solid 1px transparent;\n         float: none;\n         padding: 3px;\n     }\n     #delpriorityfrm ul ul label.verror {\n         border: dotted 1px #ff0000;\n     }\n</style>\n<script type=\"text/javascript\">\n    $(document).ready(function () {\n        $(\".ui-dialog-buttonset\").children().first().addClass(\"ui-state-disabled\");\n        $(\".ui-dialog-buttonset\").children().first(\"button\").prop(\"disabled\", true);\n    });\n\n    $(document).off('click', '#replacementPrioritiesTbl tr');\n    $(document).on('click', '#replacementPrioritiesTbl tr', function (e) {\n        $('#replacementPrioritiesTbl tr.selectedrow').each(function () {\n            $(this).css('color', $(this).attr('data-color')).removeClass('selectedrow');\n        });\n        $('#delpriorityfrm #newid').val($(this).attr('data-id'));\n        $(this).css('color', '#ffffff').addClass('selectedrow');\n        $(\".ui-dialog-buttonset\").children().first().removeClass(\"ui-state-disabled\");\n        $(\".ui-dialog-buttonset\").children().first(\"button\").prop(\"disabled\", false);\n    });\n</script>\n");
                // Index 14 is the priority deletion form.
                parameterContainer.Controls[14].RenderControl(__w);
                __w.Write(" \n");
            }
            else if (Request["action"] == "delteam" && !IsPostBack) {
                // Team deletion dialog. It follows the same replacement-row pattern, writing into
                // #delteamfrm #newid.
                __w.Write("\n<style type=\"text/css\">\n     #replacementTeamsTbl {\n         border-collapse: collapse;\n     }\n     #replacementTeamsTbl tr \n     {\n         cursor: pointer;\n         border-radius: 3px;\n     }\n     #delteamfrm ul ul label {\n         border: solid 1px transparent;\n         float: none;\n         padding: 3px;\n     }\n     #delteamfrm ul ul label.verror {\n         border: dotted 1px #ff0000;\n     }\n</style>\n<script type=\"text/javascript\">\n    $(document).ready(function () {\n        $(\".ui-dialog-buttonset\").children().first().addClass(\"ui-state-disabled\");\n        $(\".ui-dialog-buttonset\").children().first(\"button\").prop(\"disabled\", true);\n    });\n\n    $(document).off('click', '#replacementTeamsTbl tr');\n    $(document).on('click', '#replacementTeamsTbl tr', function (e) {\n        $('#replacementTeamsTbl tr.selectedrow').each(function () {\n            $(this).css('color', $(this).attr('data-color')).removeClass('selectedrow');\n        });\n        $('#delteamfrm #newid').val($(this).attr('data-id'));\n        $(this).css('color', '#ffffff').addClass('selectedrow');\n        $(\".ui-dialog-buttonset\").children().first().removeClass(\"ui-state-disabled\");\n        $(\".ui-dialog-buttonset\").children().first(\"button\").prop(\"disabled\", false);\n    });\n</script>\n");
                // Index 15, the highest index any branch renders.
                parameterContainer.Controls[15].RenderControl(__w);
                __w.Write(" \n");
            }
        }
    }
}
