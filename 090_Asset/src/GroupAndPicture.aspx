<%@ Page Language="C#" AutoEventWireup="true" CodeFile="GroupAndPicture.aspx.cs" Inherits="Asset_Summary_GroupAndPicture" EnableViewState="false" %>
<%@ Import Namespace="System.Collections.Generic" %>

<table width="100%" border="0" cellpadding="0" cellspacing="0">
  <tr>
    <td <% if (FileExists) { %>width="50%"<% } else { %>width="100%"<% } %> valign="middle" class="compmenu">
        <img src="<%= LS.General.PathPrefix() %>images/tag-label.png" alt="" width="16" height="16" hspace="1" align="absbottom" /><strong>Asset groups</strong>
    </td>
    <% if (FileExists) { %>
      <td width="50%" valign="middle" class="compmenu">
          <img src="<%= LS.General.PathPrefix() %>images/image.png" alt="" width="16" height="16" hspace="1" align="absbottom" /> <strong>Asset image</strong>
      </td>
    <% } %>
  </tr>
  <tr>
    <td valign="top">
        <% if (DsGroups.Rows.Count > 0) { %>
          <div style="padding:4px;">
            <table border="0" cellspacing="0" cellpadding="0" >
              <tr><% foreach (System.Data.DataRow group in DsGroups.Rows) { %>
                      <td><div class="assetgroup"><img src="<%= LS.General.PathPrefix() %>images/assetgroup.png" alt="" width="10" height="10" /> <a href="<%= LS.General.PathPrefix() %>Report/report.aspx?det=web50getassetgroups&amp;@assetgroupid=<%: group["Assetgroupid"] %>&amp;title=Assets in <%= HttpUtility.UrlEncode(group["Assetgroup"].ToString()) %>"><%: group["Assetgroup"] %></a></div></td>
                  <% } %>
              </tr>
            </table>
          </div>
        <% } else { %>
          <p style="margin-left: 5px">This asset is not part of any asset group.</p>
        <% } %>
    </td>
    <% if (FileExists) { %>
        <td valign="top" class="stipleft">
              <div style="padding:4px;">
                 <table border="0" cellspacing="0" cellpadding="0" >
                    <tr>
                      <td align="right" class="evstippel stipleft">
                          <a href="<%= LS.General.PathPrefix() %>assetpictures/<%: AssetId %>.jpg<% if (Application["AssetThumbnailVersions"] != null && ((Dictionary<int, int>)Application["AssetThumbnailVersions"]).ContainsKey(AssetId)) { Response.Write("?imageversion=" + ((Dictionary<int, int>)Application["AssetThumbnailVersions"])[AssetId].ToString()); } %>" rel="lightbox">
                              <img id="assetPicture" src="Thumbnail.aspx?assetid=<%: AssetId %>&size=100<% if (Application["AssetThumbnailVersions"] != null && ((Dictionary<int, int>)Application["AssetThumbnailVersions"]).ContainsKey(AssetId)) { Response.Write("&imageversion=" + ((Dictionary<int, int>)Application["AssetThumbnailVersions"])[AssetId].ToString()); } %>" alt=""  hspace="6" class="picbox" width="100" height="100"/>
                          </a>
                      </td>
                    </tr>
                </table>
              </div>
         </td>
     <% } %>
  </tr>
</table>
<br />
