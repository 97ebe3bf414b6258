<%@ Page AutoEventWireup="false" EnableViewState="false" Inherits="Asset_Summary_MacPartitions" Language="C#" %>
<% if (DsMacPartition.Rows.Count > 0) { %>
    <table width="100%" border="0" cellpadding="0" cellspacing="0">
        <tr>
          <td width="50%" valign="middle" class="compmenu" style="white-space: nowrap;"><strong><img src="<%=LS.General.PathPrefix()%>images/diskpartition.png" alt="" width="16" height="16" hspace="1" align="absbottom" /> Partition information</strong></td>
        </tr>
        <tr>
          <td valign="top">
            <table width="100%" border="0" cellpadding="2" cellspacing="0">
                <tr class="sml">
                  <td valign="middle" class="tblcell">&nbsp;</td>
                  <td valign="middle" class="tblcell">Name</td>
                  <td valign="middle" class="tblcell" style="white-space: nowrap">Size</td>
                  <td valign="middle" class="tblcell" style="white-space: nowrap">Available</td>
                  <td valign="middle" class="tblcell" style="white-space: nowrap">Used</td>
                  <td colspan="2" valign="middle" class="tblcell" style="white-space: nowrap">Space used</td>
                  <td valign="middle" class="tblcell" style="white-space: nowrap">Mounted on</td>
                  <td valign="middle" class="tblcell" width="100%">&nbsp;</td>
                </tr>
              
              <%int rownumber = 1;
                foreach (System.Data.DataRow dr in DsMacPartition.Rows) { %>
             
                    <tr <%if (rownumber % 2 == 0) {%>class="ne" <% } %>>
                      <td class="lef"><img src="<%=LS.General.PathPrefix()%>images/diskpartition.png" alt="" width="16" height="16" /></td>
                      <td class="lef" style="white-space: nowrap"><%=HttpUtility.HtmlEncode(dr["filesystem"])%></td>
                      <td class="lef" style="white-space: nowrap"><%=HttpUtility.HtmlEncode(dr["Size"])%></td>
                      <td class="lef" style="white-space: nowrap"><%=HttpUtility.HtmlEncode(dr["Available"])%></td>
                      <td class="lef" style="white-space: nowrap"><%=HttpUtility.HtmlEncode(dr["used"])%></td>
                      <% try { int diskused = System.Convert.ToInt32(LS.Strings.Replace(dr["percentage"].ToString(), "%", "").Trim());
                                int diskfree = 100 - diskused; %>
                            <td class="lef" style="white-space: nowrap">
                                <table width="100" border="0" cellspacing="0" cellpadding="0">
                                <tr>
                                  <td style="border-top:solid 1px #b2b2b2;border-bottom:solid 1px #8c8c8c;border-left:solid 1px #b2b2b2;;border-right:solid 1px #b2b2b2;"><img src="<%=LS.General.PathPrefix()%>images/<% if (diskfree < 11){ %>diskred<% } else { %>diskblue<% } %>.png" width="<%=HttpUtility.HtmlEncode((object)diskused)%>" height="9" /></td>
                                </tr>
                              </table>
                            </td>
                         <% } catch { } %>
                      <td align="right" class="cll" style="white-space: nowrap">&nbsp;<%=HttpUtility.HtmlEncode(dr["percentage"])%></td>
                      <td class="lef" style="white-space: nowrap"><%=HttpUtility.HtmlEncode(dr["mountedon"])%></td>
                      <td class="lef" style="white-space: nowrap">&nbsp;</td>
                    </tr>
                <% rownumber += 1;
                } %>
            </table>
          </td>
        </tr>
    </table>
    <br />
<% } %>
