<%@ Page Language="C#" AutoEventWireup="false" ContentType="text/html" ResponseEncoding="utf-8" EnableViewState="false" EnableEventValidation="false" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="LS" %>
<%
    Response.CacheControl = "no-cache";
    Response.AddHeader("Pragma", "no-cache");
    Response.Expires = -1;
    LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.Read);
    DataTable osTable = DB.ExecuteObject("web50OSOverview", true);
%>
<div class="dragbox-content">
    <table width="100%" border="0" cellpadding="1" cellspacing="0">
        <%
            for (int i = 0; i < osTable.Rows.Count; i++)
            {
                if (i > 0 && Equals(osTable.Rows[i]["Description"], osTable.Rows[i - 1]["Description"]))
                {
                    continue;
                }
                int total = Utils.FixDbNull<int>(osTable.Rows[i]["Total"]);
                if (osTable.Rows.Count > i + 1 && Equals(osTable.Rows[i]["Description"], osTable.Rows[i + 1]["Description"]))
                {
                    total += Utils.FixDbNull<int>(osTable.Rows[i + 1]["Total"]);
                }
        %>
            <tr>
               <td width="16" align="left" valign="top" ><img src="images/<%= string.IsNullOrEmpty(osTable.Rows[i]["Image"].ToString()) ? "os.png" : osTable.Rows[i]["Image"].ToString() %>" width="11" height="10" hspace="2" vspace="3" /></td>
              <td align="left" valign="top" class="stippel"><a href="<%= General.PathPrefix() %>Report/report.aspx?det=web50getOSbyDescription&amp;title=Operating system : <%= HttpUtility.UrlEncode(General.RemoveJunk(osTable.Rows[i]["Description"].ToString())) %>&amp;@OS=<%= HttpUtility.UrlEncode(osTable.Rows[i]["Description"].ToString()) %>">
                  <%: General.RemoveJunk(osTable.Rows[i]["Description"].ToString()) %>
                </a></td>
              <td align="right" valign="top" class="stippel"><%: total %></td>
            </tr>
        <% } %>
    </table>
</div>
