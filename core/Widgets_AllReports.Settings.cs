using System;
using System.Collections.Specialized;
using System.Web;
using LS;

/// <summary>The all-reports widget's settings form posts allReportsHeight and allReportsNoEmpty (ticked: show the
/// reports without rows too); the page reads the height as the setting AllReportHeight and that choice from its
/// widgetallreports row (empty), so a post stores them there, and the page then shows them.</summary>
public partial class Widgets_AllReports
{
    protected override NameValueCollection DeterminePostBackMode()
    {
        NameValueCollection posted = base.DeterminePostBackMode();
        if (Request.HttpMethod != "POST" || TabControlID == 0) return posted;
        Config.Save(TabControlID, new NameValueCollection { { "AllReportHeight", Request.Form["allReportsHeight"] } });
        DB.ExecuteSQL("DELETE FROM widgetallreports WHERE id = @id", DB.NewDBParameter("@id", TabControlID));
        DB.ExecuteSQL("INSERT INTO widgetallreports (id, empty) VALUES (@id, @empty)", DB.NewDBParameter("@id", TabControlID),
            DB.NewDBParameter("@empty", Request.Form["allReportsNoEmpty"] != null));
        HttpRuntime.Cache.Remove("LS_WidgetAllReportSettings" + TabControlID);
        return posted;
    }

    protected override void OnPreRender(EventArgs e)
    {
        base.OnPreRender(e);
        save.Text = Tr.Do("Save");
    }
}
