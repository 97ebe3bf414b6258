using System.Web.UI;

/// <summary>~/js/jquery.ui.datepicker-variable.js.aspx, which the helpdesk frame loads: the jQuery UI datepicker's
/// defaults for the signed-in user, their date format and first day of the week.</summary>
public class js_jquery_ui_datepicker_variable_js_aspx : Page
{
    protected override void Render(HtmlTextWriter writer)
    {
        Response.ContentType = "text/javascript";
        LS.User user = LS.User.Current();
        writer.Write("if ($.datepicker) $.datepicker.setDefaults({ dateFormat: '" + System.Web.HttpUtility.JavaScriptStringEncode(user.JDateFormat) +
            "', firstDay: " + user.Firstdayofweek + " });\n");
    }
}
