<%@ Page Title="" Language="C#" MasterPageFile="~/asset.master" AutoEventWireup="false" EnableEventValidation="false" ResponseEncoding="utf-8" enableViewState="false" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="LS" %>
<%@ Import Namespace="LS.Enums" %>
<asp:Content ID="Content1" ContentPlaceHolderID="assethead" Runat="Server">
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="assetdetail" Runat="Server">
 <% LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.CanView);   
DataTable dt = DB.ExecuteObject("web50comphistory", true, DB.NewDBParameter("@comp", Request["AssetID"]));
            DataTable dtc = new DataTable();
            DateTime byh = DateTime.Now.AddYears(-50);%>
<table width="100%" border="0" cellpadding="1" cellspacing="0">
  <% foreach (DataRow dr in dt.Rows)
   {
       if ( byh!=(DateTime)dr["byhour"])
       {%>
  <tr>
    <td><table width="100%" border="0" cellspacing="0" cellpadding="0" class="compmenu" style="margin-bottom:2px;">
      <tr>
        <td><img src="<%= General.PathPrefix()%>images/history10.png" width="10" height="10" vspace="2"  align="absbottom"/> <% try
           { %><%= ((DateTime)dr["byhour"]).ToString(LS.User.Current().DateFormat)%> <%= ((DateTime)dr["byhour"]).ToString("HH")%>h<% }
                            catch { }%></td>
      </tr>
    </table></td>
  </tr>
  <% } %>
  <tr>
    <td>   
      <% dtc.Reset(); dtc.Clear();
         switch (dr["item"].ToString().ToLowerInvariant())
         {
             case "firstseen": %>
              <img src="<%= General.PathPrefix()%>images/history.png" width="16" height="16" hspace="2" align="absbottom" /> First added
              <%  break;
             case "software":
                 dtc = DB.ExecuteDataset("SELECT tblSoftwareHist.AssetID, tblSoftwareHist.softwareVersion, tblSoftwareHist.Installdate, tblSoftwareHist.Action," +
 "tblSoftwareuni.softwarename, tblSoftwareuni.SoftwarePublisher FROM tblSoftwareHist INNER JOIN " +
"        tblSoftwareuni ON tblSoftwareHist.softid = tblSoftwareuni.SoftID WHERE" +
"(tblSoftwareHist.Trackercode = @trackercode)", true, DB.NewDBParameter("@trackercode", dr["trackercode"]));
                 if (dtc.Rows.Count <= 0)
                     break; %>
                  <img src="<%= General.PathPrefix()%>images/software.png" hspace="2"  align="absbottom" title="software"/>
                  <img src="<%= General.PathPrefix()%>images/<%=HttpUtility.HtmlEncode(LS.Enums.ActionMethods.GetIcon((HistoryAction)Utils.FixDbNull<decimal>(dtc.Rows[0]["action"])))%>" width="10" height="10" alt=""/>
                  <%=HttpUtility.HtmlEncode(dtc.Rows[0]["Softwarename"].ToString())%>
                  <% if (dtc.Rows[0]["softwareversion"].ToString() != "")
                     { %>
                        - <%=HttpUtility.HtmlEncode(dtc.Rows[0]["softwareversion"].ToString())%>
                  <% }
                    if (dtc.Rows[0]["softwarepublisher"].ToString() != "")
                    { %>
                        - <%=HttpUtility.HtmlEncode(dtc.Rows[0]["softwarepublisher"].ToString())%>
                  <% }
                    if (dtc.Rows[0]["installdate"].ToString() != "")
                    { try
                        { %>
                            - Installed on <%= ((DateTime)dtc.Rows[0]["installdate"]).ToString(LS.User.Current().DateFormat) %> 
                        <%} catch { }
                    }
                  break;
              case "usersingroup": 
                  dtc = DB.ExecuteDataset("select * from tblusersingrouphist where trackercode=@trackercode", true, DB.NewDBParameter("@trackercode", dr["trackercode"]));
                  if (dtc.Rows.Count <= 0)
                      break;%>
                  <img src="<%= General.PathPrefix()%>images/useringroups.png" hspace="2"  align="absbottom" title="users in groups"/>
                  <img src="<%= General.PathPrefix()%>images/<%=HttpUtility.HtmlEncode(LS.Enums.ActionMethods.GetIcon( (HistoryAction) Utils.FixDbNull<decimal>(dtc.Rows[0]["action"])))%>" width="10" height="10" alt=""/>
                  <%=HttpUtility.HtmlEncode(dtc.Rows[0]["domainname"].ToString())%>\<%=HttpUtility.HtmlEncode(dtc.Rows[0]["username"].ToString())%> from group <%=HttpUtility.HtmlEncode(dtc.Rows[0]["groupname"].ToString())%>
              <%  break;
              case "quickfixengineering": 
                      dtc = DB.ExecuteDataset(@"Select tblQuickFixEngineeringhist.AssetID,   tblQuickFixEngineeringuni.Description, tblQuickFixEngineeringuni.HotFixID,   tblQuickFixEngineeringhist.Action From tblQuickFixEngineeringhist Inner Join   tblQuickFixEngineeringuni On tblQuickFixEngineeringhist.QFEID =     tblQuickFixEngineeringuni.QFEID Where tblQuickFixEngineeringhist.Trackercode = @trackercode", true, DB.NewDBParameter("@trackercode", dr["trackercode"]));
                      if (dtc.Rows.Count <= 0)
                          break;%>
                  <img src="<%= General.PathPrefix()%>images/quickfix.png" hspace="2"  align="absbottom" title="Updates"/>
                  <img src="<%= General.PathPrefix()%>images/<%=HttpUtility.HtmlEncode(LS.Enums.ActionMethods.GetIcon((HistoryAction) Utils.FixDbNull<decimal>(dtc.Rows[0]["action"])))%>" width="10" height="10" alt=""/>
                  <%=HttpUtility.HtmlEncode(dtc.Rows[0]["description"].ToString())%>
                  <% if(LS.Strings.InStr(dtc.Rows[0]["description"].ToString(),  dtc.Rows[0]["hotfixid"].ToString()) ==-1) { %><%=HttpUtility.HtmlEncode(dtc.Rows[0]["hotfixid"].ToString())%>
                  <% }
                  break;
              case "ieactivex": 
                  dtc = DB.ExecuteDataset("select * from tblieactivexhist where trackercode=@trackercode", true, DB.NewDBParameter("@trackercode", dr["trackercode"]));
                  if (dtc.Rows.Count <= 0)
                      break;%>
                  <img src="<%= General.PathPrefix()%>images/ieextensions.png" hspace="2"  align="absbottom" title="Active-x controls"/>
                  <img src="<%= General.PathPrefix()%>images/<%=HttpUtility.HtmlEncode(LS.Enums.ActionMethods.GetIcon( (HistoryAction) Utils.FixDbNull<decimal>(dtc.Rows[0]["action"])))%>" width="10" height="10" alt=""/>
                  <%=HttpUtility.HtmlEncode(dtc.Rows[0]["codebase"].ToString())%>
              <%  break;
              case "ieextensions" : 
                  dtc = DB.ExecuteDataset("select * from tblIEExtensionshist where trackercode=@trackercode", true, DB.NewDBParameter("@trackercode", dr["trackercode"]));
                if (dtc.Rows.Count <= 0)
                    break;%>
                <img src="<%= General.PathPrefix()%>images/ieextensions.png" hspace="2"  align="absbottom" title="IE Extensions"/>
                <img src="<%= General.PathPrefix()%>images/<%=HttpUtility.HtmlEncode(LS.Enums.ActionMethods.GetIcon( (HistoryAction) Utils.FixDbNull<decimal>(dtc.Rows[0]["action"])))%>" width="10" height="10" alt=""/>
                <%=HttpUtility.HtmlEncode(dtc.Rows[0]["control"].ToString())%> <%=HttpUtility.HtmlEncode(dtc.Rows[0]["Buttontext"].ToString())%>
              <%  break;
              case "autorun":
                  dtc = DB.ExecuteDataset("SELECT tblAutorunhist.AssetID, tblAutorunhist.Lastchanged, tblAutorunhist.Action," +
"tblAutorunUni.Caption,tblAutorunUni.Command FROM tblAutorunhist JOIN tblAutorunUni ON tblAutorunhist.AutorunUNI = tblAutorunUni.AutorunUNI WHERE " +
 " (tblAutorunhist.Trackercode = @trackercode)", true, DB.NewDBParameter("@trackercode", dr["trackercode"]));
                if (dtc.Rows.Count <= 0)
                    break;%>
                <img src="<%= General.PathPrefix()%>images/autorun.png" hspace="2"  align="absbottom" title="Autorun"/>
                <img src="<%= General.PathPrefix()%>images/<%=HttpUtility.HtmlEncode(LS.Enums.ActionMethods.GetIcon((HistoryAction) Utils.FixDbNull<decimal>(dtc.Rows[0]["action"])))%>" width="10" height="10" alt=""/>
                <%=HttpUtility.HtmlEncode(dtc.Rows[0]["caption"].ToString())%> <%=HttpUtility.HtmlEncode(dtc.Rows[0]["Command"].ToString())%>
              <%  break;
              case "shares":
                  dtc = DB.ExecuteDataset("SELECT      tblSharesHist.AssetID, tblSharesHist.Lastchanged, tblSharesHist.Action, tblSharesUni.Caption, tblSharesUni.Name,tblSharesUni.Path, tblSharesUni.Type FROM tblSharesHist INNER JOIN tblSharesUni ON tblSharesHist.ShareUniqueID = tblSharesUni.ShareUniqueID WHERE (tblSharesHist.Trackercode = @trackercode)", true, DB.NewDBParameter("@trackercode", dr["trackercode"]));
                if (dtc.Rows.Count <= 0)
                    break;%>
                  <img src="<%= General.PathPrefix()%>images/shares.png" hspace="2"  align="absbottom" title="Shares"/>
                  <img src="<%= General.PathPrefix()%>images/<%= HttpUtility.HtmlEncode(LS.Enums.ActionMethods.GetIcon((HistoryAction) Utils.FixDbNull<decimal>(dtc.Rows[0]["action"])))%>" width="10" height="10" alt=""/>
                  <%=HttpUtility.HtmlEncode(dtc.Rows[0]["name"].ToString())%> <%=HttpUtility.HtmlEncode(dtc.Rows[0]["path"].ToString())%>
              <% break;
              case "groups" : 
                  dtc = DB.ExecuteDataset("SELECT tblGroupUni.Name AS Username, tblGroupsHist.Lastchanged, tblGroupsHist.Action FROM tblGroupsHist JOIN tblGroupUni ON tblGroupsHist.GroupID = tblGroupUni.GroupID WHERE (tblGroupsHist.Trackercode = @trackercode)", true, DB.NewDBParameter("@trackercode", dr["trackercode"]));
                if (dtc.Rows.Count <= 0)
                    break;%>
                  <img src="<%= General.PathPrefix()%>images/groups.png" hspace="2"  align="absbottom" title="Groups"/>
                  <img src="<%= General.PathPrefix()%>images/<%=HttpUtility.HtmlEncode(LS.Enums.ActionMethods.GetIcon((HistoryAction) Utils.FixDbNull<decimal>(dtc.Rows[0]["action"])))%>" width="10" height="10" alt=""/>
                  <%=HttpUtility.HtmlEncode(dtc.Rows[0]["Username"].ToString())%>
              <%  break;
              case "monitor" : 
                  dtc = DB.ExecuteDataset("select * from tblmonitorhist where trackercode=@trackercode", true, DB.NewDBParameter("@trackercode", dr["trackercode"]));
                  if (dtc.Rows.Count <= 0)
                      break;%>
                  <img src="<%= General.PathPrefix()%>images/monitor.png" hspace="2"  align="absbottom" title="Monitor"/>
                  <img src="<%= General.PathPrefix()%>images/<%=HttpUtility.HtmlEncode(LS.Enums.ActionMethods.GetIcon((HistoryAction) Utils.FixDbNull<decimal>(dtc.Rows[0]["action"])))%>" width="10" height="10" alt=""/>
                  <%=HttpUtility.HtmlEncode(dtc.Rows[0]["monitormodel"].ToString())%> <%=HttpUtility.HtmlEncode(dtc.Rows[0]["monitormanufacturer"].ToString())%>
              <%  break;
              case "idecontroller" : 
                  dtc = DB.ExecuteDataset("select * from tblidecontrollerhist where trackercode=@trackercode", true, DB.NewDBParameter("@trackercode", dr["trackercode"]));
                  if (dtc.Rows.Count <= 0)
                      break;%>
                  <img src="<%= General.PathPrefix()%>images/ide.png" hspace="2"  align="absbottom" title="IDE Controller"/>
                  <img src="<%= General.PathPrefix()%>images/<%=HttpUtility.HtmlEncode(LS.Enums.ActionMethods.GetIcon((HistoryAction) Utils.FixDbNull<decimal>(dtc.Rows[0]["action"])))%>" width="10" height="10" alt=""/>
                  <%=HttpUtility.HtmlEncode(dtc.Rows[0]["caption"].ToString())%>
              <%  break;
              case "physicalmemory" : 
                  dtc = DB.ExecuteDataset("select * from tblphysicalmemoryhist where trackercode=@trackercode", true, DB.NewDBParameter("@trackercode", dr["trackercode"]));
                if (dtc.Rows.Count <= 0)
                    break;%>
                <img src="<%= General.PathPrefix()%>images/memory.png" hspace="2"  align="absbottom" title="Memory"/>
                <img src="<%= General.PathPrefix()%>images/<%=HttpUtility.HtmlEncode(LS.Enums.ActionMethods.GetIcon((HistoryAction) Utils.FixDbNull<decimal>(dtc.Rows[0]["action"])))%>" width="10" height="10" alt=""/>
                <%=HttpUtility.HtmlEncode(dtc.Rows[0]["DeviceLocator"].ToString())%> <% try
                    { %><%= Math.Truncate(((double)dtc.Rows[0]["Capacity"] / 1024 / 1024))%> MB<% }
                                    catch { }
                  break;
              case "physicalmemoryarray": 
                    dtc = DB.ExecuteDataset("select * from tblphysicalmemoryarrayhist where trackercode=@trackercode", true, DB.NewDBParameter("@trackercode", dr["trackercode"]));
                    if (dtc.Rows.Count <= 0)
                        break;%>
                  <img src="<%= General.PathPrefix()%>images/memory.png" hspace="2"  align="absbottom" title="Memory array"/>
                  <img src="<%= General.PathPrefix()%>images/<%=HttpUtility.HtmlEncode(LS.Enums.ActionMethods.GetIcon((HistoryAction) Utils.FixDbNull<decimal>(dtc.Rows[0]["action"])))%>" width="10" height="10" alt=""/>
                  Devices: <%=HttpUtility.HtmlEncode(dtc.Rows[0]["Memorydevices"].ToString())%> <% try
                                        {
                                            if (dtc.Rows[0]["MaxCapacity"] != DBNull.Value)
                                            { %>- MaxCapacity: <%= Math.Truncate((decimal)dtc.Rows[0]["MaxCapacity"] / 1024 / 1024)%> MB<% }
                                        }
                            catch{}
                    break;
                case "iebho": 
                    dtc = DB.ExecuteDataset("select * from tblIEbhohist where trackercode=@trackercode", true, DB.NewDBParameter("@trackercode", dr["trackercode"]));
                    if (dtc.Rows.Count <= 0)
                        break;%>
              <img src="<%= General.PathPrefix()%>images/activex.png" hspace="2"  align="absbottom" title="BHO"/>
              <img src="<%= General.PathPrefix()%>images/<%=HttpUtility.HtmlEncode(LS.Enums.ActionMethods.GetIcon((HistoryAction) Utils.FixDbNull<decimal>(dtc.Rows[0]["action"])))%>" width="10" height="10" alt=""/>
              <%=HttpUtility.HtmlEncode(dtc.Rows[0]["control"].ToString())%>
              <%  break;
              case "iebars": 
                  dtc = DB.ExecuteDataset("select * from tblIEbarshist where trackercode=@trackercode", true, DB.NewDBParameter("@trackercode", dr["trackercode"]));
                  if (dtc.Rows.Count <= 0)
                      break;%>
                  <img src="<%= General.PathPrefix()%>images/activex.png" hspace="2"  align="absbottom" title="IEBAR"/>
                  <img src="<%= General.PathPrefix()%>images/<%=HttpUtility.HtmlEncode(LS.Enums.ActionMethods.GetIcon((HistoryAction) Utils.FixDbNull<decimal>(dtc.Rows[0]["action"])))%>" width="10" height="10" alt=""/>
                  <%=HttpUtility.HtmlEncode(dtc.Rows[0]["control"].ToString())%>
                <%  break;
                case "processor" : %>
              <img src="<%= General.PathPrefix()%>images/processor.png" hspace="2"  align="absbottom" title="Processor"/>
              <img src="<%= General.PathPrefix()%>images/<%=HttpUtility.HtmlEncode(LS.Enums.ActionMethods.GetIcon( (HistoryAction) Utils.FixDbNull<decimal>(dr["action"])))%>" width="10" height="10" alt=""/>
              <%=HttpUtility.HtmlEncode(dr["item"].ToString().ToLowerInvariant())%> <%=HttpUtility.HtmlEncode(dr["lastchanged"])%>
           <%     break;
         default: %>
            <img src="<%= General.PathPrefix()%>images/<%=HttpUtility.HtmlEncode(LS.Enums.ActionMethods.GetIcon( (HistoryAction) Utils.FixDbNull<decimal>(dr["action"])))%>" width="10" height="10" alt=""/>
            <%=HttpUtility.HtmlEncode(dr["item"])%> <%=HttpUtility.HtmlEncode(dr["lastchanged"])%>
          <%  break;
         } %> - <%=HttpUtility.HtmlEncode(((DateTime)dr["lastchanged"]).ToString(LS.User.Current().DateTimeFormat))%></td>
  </tr>
  <% byh = (DateTime)dr["byhour"];
   } 
                    %>
</table>
</asp:Content>
