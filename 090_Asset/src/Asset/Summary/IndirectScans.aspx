<%@ Page AutoEventWireup="false" EnableViewState="false" Inherits="Asset_Summary_IndirectScans" Language="C#" %>

<% foreach (var indirectScan in IndirectScans) { %>
    <%= LS.WS.AssetPageActions.MakeSummaryRow(new LS.Models.Assets.AssetSummaryRow {
                                                 Title = "Last " + LS.Extensions.EnumExtension.GetDescription(indirectScan.ScannedById) + " scan",   
                                                 Data = indirectScan.LastChanged.ToString(LS.User.Current().DateFormat + " HH:mm:ss"),
                                                 Info = "This value represents the last time an indirect "+ LS.Extensions.EnumExtension.GetDescription(indirectScan.ScannedById) + " scan was performed. More specific asset data might be missing if no full scan has been done."
                                             })%>
<% } %>
