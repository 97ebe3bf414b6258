using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using LS.Controllers.Helpdesk;
using LS.Enums;
using LS.Models.Helpdesk;

/// <summary>Code-behind of ~/helpdesk/helpdesk.master (the frame of the helpdesk pages, part 037): what its markup reads,
/// loaded from the database and the session. A request with ?tid=N shows ticket N (tab N); any other shows the ticket
/// list of filter tab ?fid (the session's first when absent, tab -2). The session (LS.User.SessionObjects) keeps the open
/// tabs, the filter tabs, the last viewed tickets and the filter tabs shown last (HelpdeskActions2.GetPrevTabs).</summary>
public class helpdesk_helpdesk : System.Web.UI.MasterPage
{
    /// <summary>The filterid that stands for "no ticket list".</summary>
    protected const int NoList = -99999;

    protected ContentPlaceHolder helpdeskhead;
    protected ContentPlaceHolder helpdeskcontent;
    protected HtmlGenericControl hdmenubar;

    protected bool websiteaccess;
    protected bool askforemail;
    protected int TicketID;
    protected int tabid;
    protected int filterid = NoList;
    protected DataRow hdlook;
    protected DataRow hdSettings;
    /// <summary>The open tabs but the ticket shown (the frame adds that one itself): -1 calendar, -3 knowledge base,
    /// -4 dashboard, below -4 a new ticket, else a ticket (its subject).</summary>
    protected Dictionary<int, string> opentabs;
    /// <summary>The filter tabs, by tab id: filterid (a saved filter, htblcustomticketfilters, when above 0) and title.</summary>
    protected Dictionary<int, DataRow> filtertabs;
    /// <summary>The number of tickets a filter tab lists, by tab id.</summary>
    protected Dictionary<string, int> filtercache = new Dictionary<string, int>();
    protected bool isleader;
    protected bool clientcc;
    protected bool hasCloseRights;
    protected bool hasdemotickets;
    protected DataTable ticketData = new DataTable();
    /// <summary>[0] the ticket's follow-up ("days|colour", empty without one), [1] its SLA.</summary>
    protected string[] singleticket = { "", "" };
    /// <summary>Whether each section of the filter panel starts open.</summary>
    protected bool[] filteritems;
    protected Dictionary<int, State> ticketstates;
    protected Dictionary<int, TicketType> filteredtickettypes;
    protected Dictionary<int, Priority> priorities;
    protected Dictionary<int, Team> teams;
    protected Dictionary<int, Agent> agents;
    protected Dictionary<int, HDSource> hdsource;
    protected DataTable customticketfilters;
    protected Dictionary<int, KBCategory> kbcategories;
    /// <summary>The tickets the user viewed, oldest first: ticket id → { type icon, subject }.</summary>
    protected OrderedDictionary lasttickets;

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        LS.User user = LS.User.Current();
        hdlook = ((DataTable)Application["hdlook"]).Rows[0];
        hdSettings = ((DataTable)Application["hdsetup"]).Rows[0];
        DataTable me = LS.DB.ExecuteDataset("SELECT email, teamlead FROM htblusers WHERE userid = @userId", LS.DB.NewDBParameter("@userId", user.UserId));
        websiteaccess = user.UserId != 0;
        askforemail = me.Rows.Count > 0 && Convert.ToString(me.Rows[0]["email"]) == "";
        isleader = me.Rows.Count > 0 && LS.Utils.FixDbNull<bool>(me.Rows[0]["teamlead"]);
        clientcc = LS.Utils.FixDbNull<bool>(hdSettings["clientcc"]);
        if (Session["kbcategories"] == null)
            Session["kbcategories"] = Knowledgebase_KnowledgebasePageActions.LoadSessionCategories();

        var session = user.SessionObjects;
        if (!session.ContainsKey("newticket")) session["newticket"] = -5;
        filteritems = (bool[])Stored(session, "filteritems", () => new bool[11]);
        lasttickets = (OrderedDictionary)Stored(session, "lasttickets", () => new OrderedDictionary());
        var tabs = (Dictionary<int, string>)Stored(session, "opentabs", () => new Dictionary<int, string> { { -4, "" }, { -1, "" }, { -3, "" } });
        lock (user.TabsLock)
            filtertabs = (Dictionary<int, DataRow>)Stored(session, "filtertabs", () => FirstFilterTab(user));

        int tid;
        if (int.TryParse(Request["tid"], out tid)) ShowTicket(user, tid, tabs);
        else ShowList(user, session);
        opentabs = new Dictionary<int, string>(tabs);
        opentabs.Remove(TicketID);

        ticketstates = StateController.GetClonedCachedStates();
        filteredtickettypes = TicketTypeController.GetClonedCachedTicketTypes();
        priorities = PriorityController.GetClonedCachedPriorities();
        teams = TeamController.GetClonedCachedTeams();
        agents = new Dictionary<int, Agent>();
        foreach (Agent agent in AgentController.GetClonedCachedAgents().Values)
            if (agent.Active) agents[agent.AgentID] = agent;
        hdsource = new Dictionary<int, HDSource>();
        foreach (DataRow row in LS.DB.ExecuteDataset("SELECT sourceid, name, icon FROM htblsources ORDER BY name").Rows)
        {
            int id = Convert.ToInt32(row["sourceid"]);
            hdsource[id] = new HDSource { SourceID = id, Name = Convert.ToString(row["name"]), Icon = Convert.ToString(row["icon"]) };
        }
        customticketfilters = LS.DB.ExecuteDataset("SELECT filterid, userid, title FROM htblcustomticketfilters ORDER BY title");
        kbcategories = KBCategoryController.GetClonedCachedKbCategories();
    }

    /// <summary>Ticket tid: its tab, its data, and the user's rights on it; it joins the open tabs and the last viewed
    /// tickets.</summary>
    private void ShowTicket(LS.User user, int tid, Dictionary<int, string> tabs)
    {
        TicketID = tabid = tid;
        ticketData = LS.DB.ExecuteDataset(@"SELECT htblticket.subject, htblticket.spam, htblticket.slaname, htbltickettypes.icon FROM htblticket
            LEFT JOIN htbltickettypes ON htbltickettypes.tickettypeid = htblticket.tickettypeid WHERE htblticket.ticketid = @ticketId",
            LS.DB.NewDBParameter("@ticketId", tid));
        bool clientclose = LS.Utils.FixDbNull<bool>(hdSettings["clientclose"]);
        hasCloseRights = user.IsAgent() ? user.IsInRole(Permission.CloseOwnTickets) && TicketController.HasEditRights(tid) : clientclose;
        if (ticketData.Rows.Count == 0) return;
        DataRow ticket = ticketData.Rows[0];
        singleticket[1] = System.Web.HttpUtility.HtmlEncode(Convert.ToString(ticket["slaname"]));
        tabs[tid] = Convert.ToString(ticket["subject"]);
        lasttickets.Remove(tid);
        lasttickets.Add(tid, new[] { Convert.ToString(ticket["icon"]), Convert.ToString(ticket["subject"]) });
    }

    /// <summary>The ticket list of filter tab ?fid, with the number of tickets of each tab that lists no saved filter
    /// (an agent's: all tickets, a user's: those the user asked for, htblticket.fromuserid).</summary>
    private void ShowList(LS.User user, Dictionary<string, object> session)
    {
        tabid = -2;
        int fid;
        if (!int.TryParse(Request["fid"], out fid))
            foreach (int key in new SortedDictionary<int, DataRow>(filtertabs).Keys) { fid = key; break; }
        filterid = fid;
        var prev = (int[])Stored(session, "prevtabs", () => new int[2]);
        if (prev[1] != fid) { prev[0] = prev[1]; prev[1] = fid; }

        object count = user.IsAgent()
            ? LS.DB.ExecuteScalar("SELECT COUNT(*) FROM htblticket WHERE spam = 0")
            : LS.DB.ExecuteScalar("SELECT COUNT(*) FROM htblticket WHERE fromuserid = @userId AND spam = 0", LS.DB.NewDBParameter("@userId", user.UserId));
        foreach (KeyValuePair<int, DataRow> tab in filtertabs)
            if (LS.Utils.FixDbNull<int>(tab.Value["filterid"]) <= 0) filtercache[tab.Key.ToString()] = Convert.ToInt32(count);
    }

    /// <summary>A session's first filter tab (0): all tickets, no saved filter.</summary>
    private static Dictionary<int, DataRow> FirstFilterTab(LS.User user)
    {
        var table = new DataTable();
        table.Columns.Add("filterid", typeof(int));
        table.Columns.Add("title", typeof(string));
        return new Dictionary<int, DataRow> { { 0, table.Rows.Add(0, LS.Tr.Do(user.IsAgent() ? "All tickets" : "My tickets")) } };
    }

    private static object Stored(Dictionary<string, object> session, string key, Func<object> create)
    {
        object value;
        if (!session.TryGetValue(key, out value)) session[key] = value = create();
        return value;
    }
}
