<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ConfigDataTableView.aspx.cs" Inherits="Asset_Aws_ConfigDataTableView" EnableViewState="false" Title="" %>
<% if (dataTable.Rows.Count > 0)
   { %>
<tr>
    <td valign="top">
        <table width="100%" border="0" cellpadding="2" cellspacing="0">
            <thead>
                <tr class="sml">
                    <td valign="middle" class="tblcell"></td>
                    <% foreach (System.Data.DataColumn headerColumn in dataTable.Columns)
                       { %>
                    <td valign="middle" class="tblcell" style="white-space: nowrap"><%: LS.Strings.CamelCaseSplit(headerColumn.Caption) %></td>
                    <% } %>

                    <td valign="middle" class="tblcell" width="100%">&nbsp;</td>
                </tr>
            </thead>
            <% if (!Licence.HasAccessToFeatures())
               { %>
        </table>
        <table width="100%" border="0" cellpadding="2" cellspacing="0">
            <tr>
                <td>
                    <% Server.Execute(LS.General.PathPrefix() + "FeatureError.aspx?assetpage=1&feature=" + 19.ToString()); %>
                </td>
            </tr>
        </table>
        <table width="100%" border="0" cellpadding="2" cellspacing="0">
            <% }
               else
               {
                   int rowIndex = 1;
                   int urlIndex = 0;
                   foreach (System.Data.DataRow row in dataTable.Rows)
                   { %>

            <tr <% if (rowIndex % 2 == 0) { %>class="ne"
                <% } %>>
                <td width="16" valign="top" class="stippel">
                    <img src="<%: imagePath %>" width="16" height="16" />
                    <% int columnIndex = 0; %>
                </td>
                <% foreach (System.Data.DataColumn column in dataTable.Columns)
                   {
                       columnIndex++;
                       object cellValue = row[column.ColumnName];
                       if (hoverColumns.Contains(LS.Strings.LCase(column.Caption)))
                       { %>
                <td class="lef" style="max-width: 180px; text-overflow: ellipsis; overflow: hidden;">
                    <span style="white-space: pre; text-overflow: '...';" title="<%: cellValue.ToString() %>"><%: cellValue.ToString() %></span>
                </td>
                <%     }
                       else if (urlColumns.Contains(LS.Strings.LCase(column.Caption)))
                       { %>

                     <td class="lef" style="white-space: nowrap">
                        <a class="popup" rel="<%: urlDetails[urlIndex] %>" href="<%= LS.General.PathPrefix() %>asset.aspx?AssetID=<%: urlDetails[urlIndex] %>">
                           <%: cellValue.ToString() %>
                       </a>
                  </td>
                
                <%         urlIndex++;
                       }
                       else
                       { %>
                <td valign="top" <% if (columnIndex != 1) { %>class="cll"
                    align="left" <% } else { %>class="lef"
                    <% } %>style="max-width: 200px;white-space: nowrap">
                    <% string cellText;
                       switch (column.DataType.Name)
                       {
                           case "DateTime":
                               cellText = string.IsNullOrEmpty(cellValue.ToString())
                                   ? string.Empty
                                   : ((DateTime)cellValue).ToString(LS.User.Current().DateTimeFormat);
                               break;
                           case "Boolean":
                               cellText = !string.IsNullOrEmpty(cellValue.ToString()) && (bool)cellValue ? "yes" : "no";
                               break;
                           case "Int32":
                               cellText = memoryColumns.Contains(LS.Strings.LCase(column.Caption))
                                   ? LS.General.ConvertSizeToHumanReadableFormat(cellValue.ToString(), false)
                                   : cellValue.ToString();
                               break;
                           default:
                               cellText = cellValue.ToString();
                               break;
                       } %><%: cellText %>
                    
                </td>
                <%     }
                   } %>
                <td class="lef" style="white-space: nowrap">&nbsp;</td>
            </tr>
            <%     rowIndex++;
                   }
               } %>
        </table>
    </td>
</tr>
<% }
   else
   { %>
          <tr>
                <td>
                    <br />
                    &nbsp;No information found<br />
                    <br />
                </td>
            </tr>
<% } %>
