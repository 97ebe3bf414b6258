/*
 * Renders a holding page for a running update and keeps it current by polling itself. Render
 * writes a jQuery script and the html and body wrapper by hand around the page's two top-level
 * controls. It hooks RenderForm1 into form1, which draws a status box whose element ids the script
 * looks up. The script posts action=checkReady every second, shows or hides paragraphs from the
 * comma-separated reply, and goes to login.aspx once the first three fields are all True.
 */
using System.Web;
using System.Web.UI;
using LS;

public partial class UpgradeInProgress : System.Web.UI.Page
{
    protected override void Render(HtmlTextWriter writer)
    {
        // Nothing is written for action=checkReady, the request the script posts; any other action
        // value, or none, gets the full page.
        if (Request["action"] != "checkReady")
        {
            // Example reply 'False,True,False,7,SRV1': field 1 hides #serverupdate and, as field 0
            // is not True, shows #schemaupdate, #currentSchema becomes 7 (under five characters)
            // and field 4 names the server. With 'True,True,False' the script shows #buildingcache
            // and requests SessionHeartbeat.ashx on each poll. The always handler reschedules
            // after success or failure and shows #overtimeinfo after 120 seconds.
            writer.Write(@"
<script src=""" + General.PathPrefix() + @"js/jquery.min.js?" + HttpUtility.HtmlEncode(General.GetWebversion(false)) + @""" type=""text/javascript"" language=""javascript""></script>
<script type=""text/javascript"">
    var starttime = new Date();
    $(document).ready(function () {
        setTimeout(function () { checkReady(); }, 1000);
    });

    function checkReady () {
        $.post(""" + General.PathPrefix() + @"upgradeinprogress.aspx?action=checkReady"", function (result) {
            var array = result.split("","");
            if (array[0] == ""True"" && array[1] == ""True"" && array[2] == ""True"") {
                $('#serverupdate').hide();
                $('#schemaupdate').hide();
                $('#buildingcache').hide();
                $('#processingserver').parent().html(""Update finished."");
                window.location = """ + General.PathPrefix() + @"login.aspx"";
            }
            else {
                if (array[1] == ""True"") {
                    $('#serverupdate').hide();
                    if (result.split("","")[0] != ""True"") {
                        $('#schemaupdate').show();
                    }
                }
                if (array[0] == ""True"") {
                    $('#schemaupdate').hide();
                }
                if (array[3].length < 5) $(""#currentSchema"").html(array[3]);
                if (array[4] != '') $(""#processingserver"").html('Scanserver \'' + array[4] + '\' is currently updating your Ralvorix installation.');

                if (array[0] == ""True"" && array[1] == ""True"" && array[2] != ""True"") {
                    $('#serverupdate').hide();
                    $('#schemaupdate').hide();
                    $('#buildingcache').show();
                    $.get('" + General.PathPrefix() + @"helpdesk/SessionHeartbeat.ashx');
                }
            }
        }).always(function () {
            if ((new Date() - starttime) / 1000 > 120) $('#overtimeinfo').show();
            setTimeout(function () { checkReady(); }, 1000);
        });
    }
</script>
<html>
");

            // Controls[0] is written between <html> and <body> and Controls[1] inside <body>, so
            // the page's control order matters here.
            Controls[0].RenderControl(writer);

            writer.Write(@"
<body>
    ");
            // The delegate must be set before Controls[1] renders, because form1 is drawn as part
            // of it and then takes its inner markup from RenderForm1.
            form1.SetRenderMethodDelegate(RenderForm1);
            Controls[1].RenderControl(writer);

            writer.Write(@"
</body>
</html>
");
        }   
    }

    private void RenderForm1(HtmlTextWriter writer, Control container)
    {
        writer.Write("\n    <div style=\"width: 400px;white-space: nowrap;margin: auto;margin-top: 200px;border: 1px solid gray;padding: 50px;border-radius: 8px;background-color: rgb(252, 252, 252);color: rgb(90, 90, 90);font-size: 18px;\">\n        <div style=\"display: inline-block; vertical-align: top\">\n        <img class=\"loadingGif\" src=\"");
        writer.Write(General.PathPrefix());
        writer.Write("images/loading.gif\" style=\"vertical-align: middle;margin-right:10px\">\n        </div>\n        <div style=\"display: inline-block\"><b style=\"vertical-align: middle; white-space: pre-wrap;\" id=\"processingserver\">");
        // The HTML-encoded server name replaces 'Update in progress.' when set; the script may
        // later overwrite it from field 4.
        if (!string.IsNullOrEmpty(ServerCurrentlyUpdating))
        {
            writer.Write("Scanserver '");
            writer.Write(HttpUtility.HtmlEncode(ServerCurrentlyUpdating));
            writer.Write("' is currently updating Ralvorix.");
        }
        else
        {
            writer.Write("Update in progress.");
        }
        writer.Write("</b>\n            <p id=\"serverupdate\" ");
        // action=schema hides the server paragraph and action=server hides the schema paragraph on
        // first render; other values show both until the first poll.
        if (Request["action"] == "schema")
        {
            writer.Write("style=\"display: none;\"");
        }
        writer.Write(">Applying database scripts or waiting for <br />encryption file creation by Ralvorix service.</p>\n            <p id=\"schemaupdate\" ");
        if (Request["action"] == "server")
        {
            writer.Write("style=\"display: none;\"");
        }
        writer.Write(">Processing script <span id=\"currentSchema\">");
        writer.Write(CurrentSchema);
        writer.Write("</span> of ");
        writer.Write(General.GetRequiredSchemaVersion());
        writer.Write(".</p>\n            <p id=\"buildingcache\" style=\"display: none;\">Building the website cache.</p>\n            <p id=\"overtimeinfo\" style=\"white-space: normal; display: none;\">This process is taking longer than expected. Please verify that your Ralvorix service is running. Consult <a href=\"https://help.example/articles/update-in-progress\">this knowledgebase article</a> if this message does not disappear in a few minutes.</p>\n        </div>\n    </div>\n    ");
    }
}
