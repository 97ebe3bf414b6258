<%@ Page AutoEventWireup="false" EnableViewState="false" Inherits="Asset_Summary_Antiviruses" Language="C#" %>

<td width="90" align="right" valign="top"><strong>Antivirus:</strong>&nbsp;</td>
<td align="left">
    <%  if (DsAntivirus.Rows.Count > 0) {
            foreach (System.Data.DataRow dr in DsAntivirus.Rows) { %>
            <img src="<%=LS.General.PathPrefix()%>images/bug16.png" alt="" width="16" height="16" align="absbottom"/>
            <span style="white-space: pre; text-overflow: '...';" title="<%=HttpUtility.HtmlEncode(dr["DisplayName"])%>"><%=HttpUtility.HtmlEncode(dr["DisplayName"])%></span>
            <%     if (dr["onAccessScanningEnabled"] != System.DBNull.Value && System.Convert.ToBoolean(dr["onAccessScanningEnabled"])) { %>
                <span class="greenText"> Enabled </span>
            <%     } else if (dr["onAccessScanningEnabled"] != System.DBNull.Value && !System.Convert.ToBoolean(dr["onAccessScanningEnabled"])) { %>
                <span class="rred"> Disabled </span> 
            <%     } else { %>
                <span style="color: light-dark(var(--global-dark-100), var(--global-white-100));"> Unknown </span>
            <%     }
                   if (dr["productUpToDate"] != System.DBNull.Value && System.Convert.ToBoolean(dr["productUpToDate"])) { %>
                <span class="greenText">& Up To Date  </span>
            <%     } else if (dr["productUpToDate"] != System.DBNull.Value && !System.Convert.ToBoolean(dr["productUpToDate"])) { %> 
                <span class="rred">&  Outdated </span>
            <%     } %>
            <br/>               
        <%  }
        }

        if (DsAntivirusServer.Rows.Count > 0) {
            foreach (System.Data.DataRow dr in DsAntivirusServer.Rows) { %>
            <img src="<%=LS.General.PathPrefix()%>images/bug16.png" alt="" width="16" height="16" align="absbottom"/>
            <span style="white-space: pre; text-overflow: '...';" title="<%=HttpUtility.HtmlEncode(dr["DisplayName"])%>"><%=HttpUtility.HtmlEncode(dr["DisplayName"])%></span>
            <%     if (dr["onAccessScanningEnabled"] != System.DBNull.Value && System.Convert.ToBoolean(dr["onAccessScanningEnabled"])) { %>
                <span class="greenText"> Enabled </span>
            <%     } else if (dr["onAccessScanningEnabled"] != System.DBNull.Value && !System.Convert.ToBoolean(dr["onAccessScanningEnabled"])) { %>
                <span class="rred"> Disabled </span> 
            <%     } else { %>
                <span style="color: light-dark(var(--global-dark-100), var(--global-white-100));"> Unknown </span>
            <%     } %>                                        
            <br/>               
        <%  }
        }

        if (DsAntivirusSoftware.Rows.Count > 0) {
            foreach (System.Data.DataRow dr in DsAntivirusSoftware.Rows) { %>
            <img src="<%=LS.General.PathPrefix()%>images/software.png" alt="" width="16" height="16" align="absbottom"/>
            <span style="white-space: pre; text-overflow: '...';" title="<%=HttpUtility.HtmlEncode(dr["softwareName"])%>"><%=HttpUtility.HtmlEncode(dr["softwareName"])%></span>
            <br />
        <% }
        }

        if (DsAntivirus.Rows.Count == 0 && DsAntivirusServer.Rows.Count == 0 && DsAntivirusSoftware.Rows.Count == 0) {%>
        <img src="<%=LS.General.PathPrefix()%>images/everror.png" alt="" width="16" height="16" align="absbottom" /> <span class="rred">No antivirus installed.</span>
    <% } %>
</td>
