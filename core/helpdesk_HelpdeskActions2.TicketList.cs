using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using LS;
using Newtonsoft.Json.Linq;

/// <summary>The filter tabs of the ticket list (part 102's ~/js/Tickets.js.aspx), which the session keeps
/// (SessionObjects["filtertabs"], by tab id: filterid and title): the settings that the list last posted for a tab, the
/// tab in which a saved filter is open, and the deletion of a saved filter (htblcustomticketfilters).</summary>
public partial class helpdesk_HelpdeskActions2
{
    private static Dictionary<int, DataRow> FilterTabs()
    {
        return LS.User.Current().SessionObjects.TryGetValue("filtertabs", out object tabs) ? (Dictionary<int, DataRow>)tabs : new Dictionary<int, DataRow>();
    }

    /// <summary>A setting as the filters compare it: a JSON object's members in order of name, else the text.</summary>
    private static string Normalized(string value)
    {
        value = HttpUtility.HtmlDecode(value ?? "");
        if (!value.TrimStart().StartsWith("{")) return value;
        return string.Join("|", JObject.Parse(value).Properties().OrderBy(p => p.Name).Select(p => p.Name + "=" + p.Value));
    }

    /// <summary>refreshsessionfilter: the tab ?fid= keeps the settings posted, and lists the saved filter that they equal
    /// (else 0, filtered); AddedRows [[that filter's id, the tab's title]].</summary>
    private void RefreshSessionFilter()
    {
        int tabId = int.TryParse(Request.QueryString["fid"], out int f) ? f : 0;
        var options = Request.Form.AllKeys.Where(k => k != null).ToDictionary(k => k, k => Request.Form[k]);
        DataRow match = DB.ExecuteDataset("SELECT filterid, title FROM htblcustomticketfilters ORDER BY filterid").Rows.Cast<DataRow>().FirstOrDefault(saved =>
        {
            var filter = helpdesk_HelpdeskActions.SavedFilter(saved["filterid"]);
            return filter.Count > 0 && helpdesk_HelpdeskActions.FilterKeys.All(k => Normalized(filter.TryGetValue(k, out string v) ? v : "") == Normalized(options.TryGetValue(k, out string w) ? w : ""));
        });
        int filterId = match == null ? 0 : Convert.ToInt32(match["filterid"]);
        string title = match == null ? Tr.Do(LS.User.Current().IsAgent() ? "All tickets" : "My tickets") : Convert.ToString(match["title"]);
        lock (LS.User.Current().TabsLock)
        {
            helpdesk_HelpdeskActions.TabFilters()[tabId] = options;
            if (FilterTabs().TryGetValue(tabId, out DataRow tab))
            {
                tab["filterid"] = filterId;
                tab["title"] = title;
            }
        }
        Reply(new[] { new object[] { filterId, HttpUtility.HtmlEncode(title) } });
    }

    /// <summary>checkfilteropen: Emsg the tab in which the saved filter (filterid) is open, else empty.</summary>
    private void CheckFilterOpen()
    {
        int filterId = int.TryParse(Request.Form["filterid"], out int f) ? f : 0;
        lock (LS.User.Current().TabsLock)
        {
            var open = FilterTabs().Where(tab => filterId > 0 && Utils.FixDbNull<int>(tab.Value["filterid"]) == filterId).Select(tab => tab.Key.ToString()).FirstOrDefault();
            Reply(null, null, open ?? "");
        }
    }

    /// <summary>delcustomticketfilter: deletes the saved filter ?id= when it is the user's own, or the role may edit
    /// others' (the filter list marks those data-edit); the tabs that list it list no saved filter any more.</summary>
    private void DeleteCustomFilter()
    {
        int filterId = int.TryParse(Request.QueryString["id"], out int f) ? f : 0;
        LS.User user = LS.User.Current();
        object owner = DB.ExecuteScalar("SELECT userid FROM htblcustomticketfilters WHERE filterid = @filterId", DB.NewDBParameter("@filterId", filterId));
        if (owner == null || (Utils.FixDbNull<int>(owner) != user.UserId && !user.IsInRole(LS.Enums.Permission.KBAddEdit)))
        {
            Reply(null, null, Tr.Do("You are not allowed to delete this filter"), true);
            return;
        }
        DB.ExecuteSQL("DELETE FROM htblcustomticketfilters WHERE filterid = @filterId", DB.NewDBParameter("@filterId", filterId));
        lock (user.TabsLock)
            foreach (DataRow tab in FilterTabs().Values.Where(t => Utils.FixDbNull<int>(t["filterid"]) == filterId))
                tab["filterid"] = 0;
        Reply();
    }
}
