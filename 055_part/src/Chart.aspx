<%@ Page Language="C#" AutoEventWireup="true" CodeFile="chart.aspx.cs" Inherits="Controls_chart" ResponseEncoding="utf-8" EnableViewState="false" EnableEventValidation="false" %>
<%
    Response.CacheControl = "no-cache";
    Response.AddHeader("Pragma", "no-cache");
    Response.Expires = -1;
%>
<style type="text/css">
    #tabledata tr:first-child
    {
        font-weight: bold;
        background-color: light-dark(#d5d5d5, var(--global-dark-40));  
    }
    #tabledata 
    {
        margin-bottom: 5px;   
    }
    #tabledata tr:nth-child(2n) 
    {
        background-color: light-dark(#f0f0f0, var(--global-dark-30));
    }

    #legend<%= TabControlID %> {
        overflow-x: hidden;
        overflow-y: auto;
        max-height: <%= (ViewModel.Height < 50 ? 50 : ViewModel.Height) - 20 %>px;
        border: solid 1px #cccccc;
        padding: 5px;
        font-size: <%: ViewModel.LegendFontSize %>px;
    }
    #legend<%= TabControlID %> td {
        padding-bottom: 5px;
    }
    #legend<%= TabControlID %> span {
        display: inline-block;
        width: 40px;
        height: <%: ViewModel.LegendFontSize %>px;
        margin-top: <%: 7 - Math.Round((double)(ViewModel.LegendFontSize / 4)) %>px;
        margin-right: 2px;
    }
    #chart<%= TabControlID %> {
        height:<%= ViewModel.Height - 20 %>px;
        min-height: 200px;
        margin: 10px 0px;
    }
</style>

<% if (ViewModel.Error == "") { %>
<script type="text/javascript">
    $(document).ready(function () {
        $('#WTitle<%= TabControlID %>', window.top.document).text("<%= LS.Tr.Do("Chart", LS.Tr.TranslationEncoding.JavaScript) %>: <%= HttpUtility.JavaScriptStringEncode(ViewModel.Title) %>");

        //CHECK height > window
        var winhei = $(window).height() - 70;
        if ($('#chart<%= TabControlID %>').height() >= winhei) $('#chart<%= TabControlID %>').height(winhei);

        var lineColors = [];
        <% if (ViewModel.CustomColors.Any()) {
               foreach (string color in ViewModel.CustomColors) { %>
                lineColors.push('<%: color %>');
            <% }
           } else { %>
            lineColors = graphLineColors;
        <% } %>

        var pieDataList = [];
        var labels = [];
        <% if (ViewModel.ChartTypeSelected == "pie" || ViewModel.ChartTypeSelected == "doughnut") {
               for (int col = 1; col < ViewModel.Data.Columns.Count; col++) {
                   foreach (System.Data.DataRow row in ViewModel.Data.Rows) { %>
                pieDataList.push('<%: row[col].ToString() %>');
                labels.push('<%= HttpUtility.JavaScriptStringEncode(row[0].ToString()) %> - <%: ViewModel.Data.Columns[col].ColumnName %>');
            <% }
               }
           } else {
               for (int rownr = 0; rownr < ViewModel.Data.Rows.Count; rownr++) { %>
                labels.push('<%= HttpUtility.JavaScriptStringEncode(ViewModel.Data.Rows[rownr][0].ToString()) %>');
            <% }
           } %>
        
        var ctx = document.getElementById('chart<%= TabControlID %>').getContext('2d');
        var myChart = new Chart(ctx, {
            plugins: [ChartDataLabels, htmlLegendPlugin],
            type: '<%: ViewModel.ChartTypeSelected == "column" ? "bar" : ViewModel.ChartTypeSelected %>',
            data: {
                labels: labels,
                datasets: [
                    <% if (ViewModel.ChartTypeSelected == "pie" || ViewModel.ChartTypeSelected == "doughnut") { %>
                        {
                            label: '<%: ViewModel.Data.Columns[1].ColumnName %>',
                            data: pieDataList,
                            fill: false,
                            backgroundColor: lineColors,
                            tension: 0.1,
                            pointRadius: 4
                        },
                    <% } else {
                           for (int col = 1; col < ViewModel.Data.Columns.Count; col++) { %>
                            {
                                label: '<%: ViewModel.Data.Columns[col].ColumnName %>',
                                data: <%= ViewModel.DataList[col - 1] %>,
                                fill: false,
                                borderColor: lineColors[<%: col - 1 %>],
                                backgroundColor: lineColors[<%: col - 1 %>],
                                tension: 0.1,
                                pointRadius: 4
                            },
                        <% }
                       } %>
                ]
            },
            options: {
                <% if (ViewModel.ChartTypeSelected == "bar") { %>
                    indexAxis: 'y',
                <% } %>
                responsive: true,
                maintainAspectRatio: false,
                hover: { animationDuration: 0 },
                <% if (ViewModel.ChartTypeSelected != "pie" && ViewModel.ChartTypeSelected != "doughnut") { %>
                    layout: {
                        padding: {
                            top: 16,
                            bottom: 10,
                            right: 16,
                            left: 10
                        }
                    },
                    scales: {
                        x: {
                            stacked: false,
                            ticks: {
                                font: {
                                    size: <%: ViewModel.AxisFontSize %>
                                },
                                color: '<%= LS.User.Current().DarkMode ? "white" : "black" %>'
                            },
                            grid: {
                                color: '<%= LS.User.Current().DarkMode ? "#4e4d4c" : "#C1C1C1" %>'
                            }
                        },
                        y: {
                            <% if (ViewModel.ChartTypeSelected == "line") { %>
                                suggestedMax: parseInt('<%: ViewModel.Max %>') + 2,
                                suggestedMin: parseInt('<%: ViewModel.Min %>') - 2,
                            <% } %>
                            stacked: false,
                            ticks: {
                                <% if (ViewModel.ChartTypeSelected == "bar" && ViewModel.Showlegend) {
                                       if (ViewModel.LegendPosition == "left" || ViewModel.LegendPosition == "right") { %>
                                    callback: function (value, index) {
                                        return labels[index].substr(0, 20) + (labels[index].length > 20 ? '...' : '');
                                    },
                                <% }
                                   } %>
                                font: {
                                    size: <%: ViewModel.AxisFontSize %>,
                                },
                                color: '<%= LS.User.Current().DarkMode ? "white" : "black" %>'
                            },
                            grid: {
                                color: '<%= LS.User.Current().DarkMode ? "#4e4d4c" : "#C1C1C1" %>'
                            }
                        }
                    },
                    plugins: {
                        datalabels: {
                            align: 'end',
                            anchor: 'end',
                            offset: 1,
                            color: '<%= LS.User.Current().DarkMode ? "white" : "black" %>',
                            font: {
                                size: 12
                            },
                            formatter: function (value) {
                                return Math.round(value * 10) / 10;
                            }
                        },
                        legend: {
                            display: <% if (ViewModel.Showlegend) { %>true<% } else { %>false<% } %>,
                            position: '<%: ViewModel.LegendPosition %>',
                            labels: {
                                fontSize: <%: ViewModel.LegendFontSize %>,
                                color: '<%= LS.User.Current().DarkMode ? "white" : "black" %>',
                                font: {
                                    size: <%: ViewModel.LegendFontSize %>
                                }
                            }
                        },
                    },
                <% } else { %>
                    plugins: {
                        datalabels: {
                            formatter: (value, ctx) => {
                                let sum = 0;
                                let dataArr = ctx.chart.data.datasets[0].data;
                                dataArr.map(data => {
                                    sum += parseInt(data) || 0;
                                });
                                let percentage = (value * 100 / sum).toFixed(2);
                                return percentage >= 5 ? (percentage + "%") : '';
                            },
                            color: '#fff',
                            font: {
                                size: <%: ViewModel.AxisFontSize %>
                            }
                        },
                        htmlLegend: {
                            containerID: 'legend<%= TabControlID %>',
                        },
                        legend: {
                            display: false
                        }
                    },
                <% } %>
            }
        });

        $(document).off('click', '#widget<%= TabControlID %> label');
        $(document).on('click', '#widget<%= TabControlID %> label', function () {
            var prev = $(this).prev();
            if (prev.attr('type') == 'radio' || prev.attr('type') == 'checkbox') {
                prev.trigger('click');
            }
        });
    });
</script>
<% } %>


<div class="dragbox-content" id="widget<%= TabControlID %>">
    <form id="WidgetForm" runat="server" class="frmwidget" target="frmwidget">
        <div class="editpanel" style="display: none">
          <table width="100%">
            <tr>
              <td width="68"> <%= LS.Tr.Do("Chart", LS.Tr.TranslationEncoding.HTML) %>:</td>
              <td>
                  <asp:RadioButtonList ID="charttype" runat="server" RepeatDirection="Horizontal" Width="380px" RepeatColumns="5"></asp:RadioButtonList>
               </td>
            </tr>
            <tr>
              <td><%= LS.Tr.Do("Report", LS.Tr.TranslationEncoding.HTML) %>:</td>
              <td><asp:DropDownList ID="report" runat="server"></asp:DropDownList></td>
            </tr>
            <tr>
              <td><%= LS.Tr.Do("Show top", LS.Tr.TranslationEncoding.HTML) %>:</td>
              <td><asp:TextBox Width="100%" ID="txtshowtop" runat="server" style="width: 40px;" Class="number required"></asp:TextBox></td>
            </tr>
            <tr>
              <td><%= LS.Tr.Do("Height", LS.Tr.TranslationEncoding.HTML) %>:</td>
              <td><asp:TextBox Width="100%" ID="txtheight" runat="server" style="width: 40px;"></asp:TextBox>&nbsp;(<%= LS.Tr.Do("auto/px", LS.Tr.TranslationEncoding.HTML) %>)</td>
            </tr>
            <tr>
              <td colspan="2"><asp:CheckBox ID="chkdatatable" runat="server" Text="Show data table" /></td>
            </tr>
            <tr>
              <td colspan="2"><asp:CheckBox ID="chkShowlegend" runat="server" Text="Show legend" />
              <asp:DropDownList ID="drplegendposition" runat="server">
                  <asp:ListItem Value="n" Text="Top"></asp:ListItem>
                  <asp:ListItem Value="e" Text="Right"></asp:ListItem>
                  <asp:ListItem Value="s" Text="Bottom"></asp:ListItem>
                  <asp:ListItem Value="w" Text="Left"></asp:ListItem>
              </asp:DropDownList>
              </td>
            </tr>
            <tr>
                <td><span style="white-space: nowrap;">Legend font size:</span></td>
                <td><asp:TextBox Width="100%" ID="txtLegendFontSize" runat="server" style="width: 40px;" Class="number required" min="9" max="20"></asp:TextBox>(px)</td>
            </tr>
            <tr>
                <td><span style="white-space: nowrap;">Axis font size:</span></td>
                <td><asp:TextBox Width="100%" ID="txtAxisFontSize" runat="server" style="width: 40px;" Class="number required" min="9" max="14"></asp:TextBox>(px)</td>
            </tr>
          </table>
          <asp:Button ID="save" runat="server" CssClass="widgetssavebutton chartSubmit" />
        </div>
    </form>

<% if (ViewModel.Error != "") { %>
    <span class="rred"><%: ViewModel.Error %></span>
<% } else {
       bool showHtmlLegend = (ViewModel.ChartTypeSelected == "pie" || ViewModel.ChartTypeSelected == "doughnut") && ViewModel.Showlegend;
       if (showHtmlLegend && ViewModel.LegendPosition == "top") { %>
        <div id="legend<%= TabControlID %>"></div>
    <% } %>
    <table width="100%" style="table-layout:fixed;">
        <tr>
            <% if (showHtmlLegend && ViewModel.LegendPosition == "left") { %>
                <td><div id="legend<%= TabControlID %>"></div></td>
            <% } %>
            <td>
                <canvas id="chart<%= TabControlID %>"></canvas>
            </td>
            <% if (showHtmlLegend && ViewModel.LegendPosition == "right") { %>
                <td><div id="legend<%= TabControlID %>"></div></td>
            <% } %>
        </tr>
    </table>
    <% if (showHtmlLegend && ViewModel.LegendPosition == "bottom") { %>
        <div id="legend<%= TabControlID %>"></div>
    <% } %>
    <div id="dataTable<%= TabControlID %>">
    <% if (ViewModel.Showdata) { %><asp:DataGrid ID="tabledata" runat="server" CssClass="configtable" Width="100%"></asp:DataGrid>
    <% } %>
    </div>
<% } %>

</div>
