using System.Web;
using System.Web.UI;

/// <summary>~/js/helpdesk.master.js.aspx: the script that the helpdesk frame (~/helpdesk/helpdesk.master) loads on every
/// helpdesk page. It holds what the frame's markup and the helpdesk pages' scripts call and no other script defines: the
/// date, time and date-time pickers and the multiselect lists of the filter panel and the ticket dialogs
/// (setDatePickers, setTimePickers, setDateTimePickers, setMultiSelect), set up on the frame's own fields when the page
/// is ready. The frame's link carries what the script depends on (dateformat: the user's date format, as .NET writes
/// it), so it may be cached.</summary>
public class js_helpdesk_master_js_aspx : Page
{
    protected override void Render(HtmlTextWriter writer)
    {
        Response.ContentType = "text/javascript";
        Response.Expires = 10080;
        // jQuery UI writes a four-digit year as yy and a month number as mm.
        string dateFormat = (Request["dateformat"] ?? "yyyy-MM-dd").Replace("yyyy", "yy").Replace("MM", "mm");
        writer.Write(@"
var hdDateFormat = '" + HttpUtility.JavaScriptStringEncode(dateFormat) + @"';

function setDatePickers() {
    $('input.datepicker').each(function () {
        if (!$(this).hasClass('hasDatepicker')) $(this).datepicker({ dateFormat: hdDateFormat, firstDay: parseInt(window.firstDayOfWeek || '1', 10) });
    });
}

function setTimePickers() {
    if (!$.fn.timepicker) return;
    $('input.timepicker').each(function () {
        if (!$(this).hasClass('hasDatepicker')) $(this).timepicker({ timeFormat: 'HH:mm' });
    });
}

function setDateTimePickers() {
    if (!$.fn.datetimepicker) return;
    $('input.datetimepicker').each(function () {
        if (!$(this).hasClass('hasDatepicker')) $(this).datetimepicker({ dateFormat: hdDateFormat, timeFormat: 'HH:mm', firstDay: parseInt(window.firstDayOfWeek || '1', 10) });
    });
}

// A multiselect list is a table.multiselect whose cells carry the values; the hidden input after it (id = the table's
// data-id) holds the selected values, separated by |.
function setMultiSelect() {
    $('table.multiselect').each(function () {
        var table = $(this);
        var input = $('#' + table.attr('data-id'));
        var selected = input.val() ? input.val().split('|') : [];
        table.find('td').each(function () {
            $(this).toggleClass('selected', $.inArray($(this).attr('value'), selected) !== -1);
        });
        table.off('click.multiselect').on('click.multiselect', 'td', function () {
            $(this).toggleClass('selected');
            input.val(table.find('td.selected').map(function () { return $(this).attr('value'); }).get().join('|')).trigger('change');
        });
    });
}

$(document).ready(function () {
    setDatePickers();
    setTimePickers();
    setDateTimePickers();
    setMultiSelect();
});
");
    }
}
