<%@ Page MasterPageFile="~/configuration/Config.master" ResponseEncoding="utf-8" Language="C#" CodeFile="Default.aspx.cs" Inherits="configuration_SystemErrors_Default" Title="" EnableViewState="false" EnableEventValidation="false" %>

<%@ Import Namespace="System.Linq" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="LS" %>
<%@ Import Namespace="LS.Enums" %>
<%@ Import Namespace="ExtensionMethods" %>
<asp:Content ContentPlaceHolderID="HeadContent" runat="server">
    
    <title>System log (<% =Result.Rows.Count %>)</title>
    
    <script src="<%=LS.General.PathPrefix()%>js/sorttable.js?<%=HttpUtility.HtmlEncode(LS.General.GetWebversion()) %>" type="text/javascript"></script>
    
    <script type="text/javascript">

        $(document).ready(function() {
              <% if(Servers.Rows.Count>1){ %>
             $("#selectserverd").css("width", $(window). width() - $("#navigationLeft").width());
            
               $("#reptablewrapper").css("margin-top", $("#selectserverd").height()-37);
               $("#reptitle").css("margin-top", $("#selectserverd").height()-37);
              <% } %>

            //set menu act
            $("#navigationLeft a#serverlog").addClass("active");
            $("#serverlogstblleft a").filter(function () {
                return $(this).text().indexOf('<% = HttpUtility.HtmlEncode(Scanserver)%>') >= 0;
            }).first().addClass("active");

            try {
                sorttable.makeSortable($("#reptable")[0]); //sortable bug fix
            } catch(e) {

            }

         

            //IE contains fix
            jQuery.expr[':'].Contains = function(a, i, m) {
                return (a.textContent || a.innerText || "").toUpperCase().indexOf(m[3].toUpperCase()) >= 0;
            };
            
            var test = $("#reptablehead tr:first th");

            var colspan = "<colgroup id='clgroup'>";
            for (var i = 1; i <= test.length; i++) {
                var element = $("#reptablehead th:nth-child(" + i + ")");
                colspan += "<col width='" + element.outerWidth() + "'/>";
            }
             colspan += "<col width='100%'/>";
            colspan += "</colgroup>";

            $("#reptable").attr("width", $("#reptable").width());
            $("#reptable").css("table-layout", "fixed");

            $("#reptable").prepend(colspan);
            var newhead = colspan + $("#reptablehead").html();
            $("#reptablewrapper").append("<table  id='newhead' class='reporttable borderbot' width='" + $("#reptable").width() + "'  cellpadding='0' cellspacing='0' >" + newhead + "</table>");
            $("#newhead").css("position", "fixed");
            $("#newhead").css("margin-top", $("#reptablewrapper").css("margin-top"));
          
            //Scroll + resize
            $(window).scroll(function () {
                $('#newhead').css({ 'margin-left': -$(this).scrollLeft() });
                $('.menuleft').css({ 'left': 10 - $(this).scrollLeft() });
                $('#reptitle').css({ 'margin-left': -$(this).scrollLeft() });
            });
            $(window).resize(function () {
                var width = $("#reptablewrapper").outerWidth();
                var marginleft = $(".menuleft").width() + 1;
                var marginright = parseInt($("#reptablewrapper table").css("margin-right")) +1;

                var lastw = 0;
                $("#reptable colgroup col").each(function (key, value) {
                    if ((key + 1) != $("#reptable colgroup col").length) lastw += $(this).width();
                });
                lastw = width - marginleft - lastw-marginright;

                $("#reptitle").width(width);
                $(".reporttable").attr("width", width - marginleft-marginright);

                //calculate last col width
                $("#reptable colgroup col:last-child").attr("width", lastw);
            });
            //SORTING
            $('#newhead tr:first-child th').on("click", function (event) {
                
                var newhead = $('#newhead');
                var colnr = $('th',newhead).index(this);
                if (colnr == 0) return true; //icon -> no sort!

                //clear all sorting icons and append right sign
                if ($(this).hasClass("sorting_desc")) {
                    $('th',newhead).removeClass("sorting_desc");
                    $('th',newhead).removeClass("sorting_asc");
                    $(this).addClass("sorting_asc");
                } else if ($(this).hasClass("sorting_asc")) {
                    $('th',newhead).removeClass("sorting_desc");
                    $('th',newhead).removeClass("sorting_asc");
                    $(this).addClass("sorting_desc");
                }else{
                    $('th',newhead).removeClass("sorting_desc");
                    $('th',newhead).removeClass("sorting_asc");
                    $(this).addClass("sorting_desc");
                }
              $("#reptable thead tr:first-child th:nth-child(" + (colnr + 1) + ")").trigger("click");
                AddEvenOddClass("#reptable");
            });
            /////////////////////////////////////////////////////////
            //Searchbar start
            //Filter fn
            $(".filtercol").on("keyup", function (e) {
                clearTimeout(window.timeout);
                window.timeout = setTimeout(function () {   filterRows(e); }, 500);
            });
            
            function filterRows(ell) {
                element = ell.target;
                ShowLoading();
                var value = element.value;
                var index = $(element).parent().index() + 1;
                if(value == "") {
                     $("#reptable tbody tr").show();
                } else {
                    $("#reptable tbody tr").hide();
                    $("#reptable tbody tr td:nth-child(" + index + "):Contains('" + value + "')").parent().show();
                }
               
                AddEvenOddClass("#reptable");
                HideLoading();
            }
            
            //Ready -> SHOW
            HideLoading();
            $("#reptitle").css("width", $("#reptable").width()); //Only possible after display table
            $(".reporttable colgroup col:last-child").attr("width", "100%");
            $(".disabled").on("click", function (event) {
                event.preventDefault();
                event.stopPropagation();
            });

            <% if(Request["det"] =="all") {%>
                gettotals();
            <%}%>
            

            function ShowLoading() {
            $("#loading").show();
        }
        function HideLoading() {
            $("#loading").hide();
        }

        function AddEvenOddClass(selector) {
            //add odd even class
          
            $(selector + " .even").removeClass("even");
            $("#reptable").find('tr:visible:even').addClass('even');
          
        }




        function AdjustLastcolumn() {
            $("#reptable colgroup col:last-child").attr("width", $("#reptable colgroup col:last-child").attr("width") - 23);
        }
    });
        
    </script>

    
    
    <style type="text/css">
    .sorting_asc {
       background: url("<%=LS.General.PathPrefix()%>images/sort_desc.png") no-repeat scroll right center transparent;
    }
    .sorting_desc {
        
         background: url("<%=LS.General.PathPrefix() %>images/sort_asc.png") no-repeat scroll right center transparent;
    }



        #newhead,#reptablehead {
            table-layout: fixed;
            cursor: pointer;
            <%if(LS.User.Current().DarkMode) { %>
                background: linear-gradient(to bottom, var(--global-dark-10) 0%,var(--global-dark-20) 100%);
            <%} else {%>
                background: url(<%=LS.General.PathPrefix()%>images/table_header_gradient_1.png);
            <%}%>
            top: <%=Servers.Rows.Count>1?LS.General.GetMenuHeight()+67:LS.General.GetMenuHeight()+27%>px;            
        }
        #reptablehead th {
            padding-right: 10px;
            
        }       
        .reporttable {
            border-left: 1px solid #B6B6B6;
            white-space: nowrap;
        }
        .borderbot {
         border-bottom: 1px solid #B6B6B6; 
        }       
        .reporttable th  
        {   
            color: light(var(--global-dark-100), var(--global-white-100));
            font-size: 11px;
            height: 18px;
            padding-right: 2px;
            text-align: left;      
        }
        .reporttable th 
        {
            padding-right: 3px;
            padding-left: 3px;
            padding-top: 2px;
            padding-bottom: 2px;
   
        }
        .reporttable td 
        {
            padding-right: 5px;
            padding-left: 5px;
            padding-top: 2px;
            padding-bottom: 2px;
        }  
        #reptable {
            float: left;          
            border-left: 1px solid #B6B6B6;
            margin-top: <%=Servers.Rows.Count>1?"69px":"28px" %>;
        }
        
        #reptable td {
            border-bottom: 1px dotted #E1E1E1;
            border-color: light-dark(#E1E1E1, var(--global-dark-40));
        }

        #reptitle {
            width: 100%;
            position: fixed;
            font-size: 12px;
            font-weight: bold;
            height: 14px;
            padding: 6px 5px; 
            text-align: left;
            margin: 0px;
            float: left;
            top: <%=Servers.Rows.Count>1?(LS.General.GetMenuHeight()+39):LS.General.GetMenuHeight()-1%>px;
        }
        #reptablewrapper {
            float: left;
            width: 100%;
        }
        #loading {
            width: 400px;
            height: 100px;
            background-color: #FFFFFF;
            border: 1px solid #000000;
            position: fixed;
            top: 50%;
            left: 40%;
            text-align: center;           
        } 
         #loading span
         {
             top: 50%;
             left: 190px;  
             position: absolute;
         }
        .rred a.replink {
             color: light-dark(var(--global-red-100), var(--global-red-90));
             cursor: text;
         }
         .rred a.replink:hover {
              text-decoration: none;
              cursor: text;              
         }
         .lgr a.replink {
             color: rgb(214, 214, 214);
             cursor: text;
         }
         .lgr a.replink:hover {
              text-decoration: none;
              cursor: text;              
         }
         
         .config {
             height: 100px;
             background-color: light-dark(var(--global-white-100), var(--global-dark-7));
             width: 100%;
             position: fixed;
             float: left;
             margin-left: -9px;
         }
         
         #SelectServerTab {
             background-color: light-dark(var(--global-white-100), var(--global-dark-7));
             margin-left: -9px;
             padding-top: 5px;
             margin-top: 0px;
         }
         
         .scanningblock {
             margin-left: 9px;
         }
 
    </style>

</asp:Content>

<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    
    <div id="loading"><span>Loading ...</span></div>
    
    <% if(!IsPostBack){%>
        <% if(Servers.Rows.Count > 1) { %>
        
           <div class="config">

            <div class="scanningblock">
                <div id="SelectServerTab">
                      <div id="MainContent_Div1">
                        <div id="menuheader">
                            <div>
                                <% = new LS.CustomControls.LsTabsControl {ID = "selectserverd", Selected = Scanserver,CustomStyle = "float: left;", Names = (from x in Servers.AsEnumerable() select x.Field<string>("Servername") ).ToList(),  
                                    
                                    Links = (from x in Servers.AsEnumerable() select LS.General.PathPrefix() +   "configuration/ServerLog/Default.aspx?server=" + HttpUtility.UrlEncode(x.Field<string>("Servername"))).ToList(),
                                    
                                    Icons = new System.Collections.Generic.List<string>{"server.png"}
                                }
                                %>
                            </div>
                        <div class="clearall"></div>
                        </div>        
                    </div> 
                </div>
            </div><br class="clear"/><br />
        </div>
        <% } %>
        
    
    
  
    <div id="ScanServerBlock" style="margin-left: -10px;"> 
               
       
            <h3 id="reptitle" data-cy="serverlog-title">Server log</h3>
            <div id="reptablewrapper" >
                <table id="reptable" class="reporttable"  cellpadding="0" cellspacing="0" >

                    <thead id="reptablehead">
                        <tr>
                            <% if(!Result.Columns.Contains("icon")){%><th width="10" style="padding:2px;"></th><%}%>
                            <% foreach (DataColumn collumn in Result.Columns) 
                                    if(collumn.ColumnName.ToLower()=="icon"){ %>
                                    <th></th>
                                    <% }else{%><th><%: collumn.ColumnName %></th><% }%>                                    


                            <th></th>
                            <th width="100%"></th>
                        </tr>
                        <tr>
                            <% if(!Result.Columns.Contains("icon")){%><th width="10" style="padding:2px;margin-top:2px"></th><%}%>
                            <% foreach (DataColumn collumn in Result.Columns){ %>
                                    <% if(collumn.ColumnName.ToLower()=="icon"){ %>
                                        <th></th>
                                    <% }else{%>
                
                                        <th><input class='filtercol reportsearchfield stylish' type='text'/></th>
                                    <% }%>
                            <% } %>
                            <% if(Request["det"]=="all"){%><th></th><%} %>
                            <th width="100%"></th>
                        </tr>
                    </thead>
   
                    <tbody>
                    <% if (Result.Rows.Count == 0)  { %>
                        <tr class="rred">
                            <td>No results found. </td>
                            <% foreach (DataColumn collumn in Result.Columns){ %>
                                <td></td>
                            <% } %>
                            <td></td>
                        </tr>
                    <% } %>
                    <% var counter = 0; %>
                    <% foreach (DataRow row in Result.Rows)  { %>

                        <tr class="<% = counter++%2 == 0 ? "even ": "" %>">
     
                            <% if(!Result.Columns.Contains("icon")){%><td width="10" style="padding:2px" valign="top"><img width='10' style='margin-top:2px' height='10' src='<%=LS.General.PathPrefix() %>images/repsm.gif' /></td><%}%>
                            <% foreach (DataColumn collumn in Result.Columns) { %>
                                <% string column = ""; %>
                                <% try {
                                        if (collumn.ColumnName.ToLower() == "icon")
                                            column = "<img width='10' height='10' valign='top' style='margin-top:2px' src='" + LS.General.PathPrefix() + "images/" + row[collumn.ColumnName] + "' />";
                                        else
                                            column = Server.HtmlEncode(row[collumn.ColumnName].ToString());
                                    }
                                    catch (Exception) {
                                        column = Server.HtmlEncode(row[collumn.ColumnName].ToString());
                                    } %>

                                <% if (collumn.DataType == Type.GetType("System.DateTime")) {
                                           try {
                                               column = ((DateTime) row[collumn.ColumnName]).ToString(LS.User.Current().DateTimeFormat);
                                           }
                                           catch { } } %>

                                <% if(collumn.ColumnName.ToLower() != "assetid" && collumn.ColumnName.ToLower() != "reportquery" && collumn.ColumnName.ToLower() != "thestate" )
                                   if(collumn.ColumnName.ToLower()=="icon"){%>
                            
                                        <td width="10" style="padding:2px;" valign="top"><%= column %></td>
                                    <%} else {%>
                                        <td valign="top" <%= collumn.IsNumeric() ? "align=\"right\"" : ""  %>><%= column%></td>
                                    <%} %>
                            <% } %>

                                <td><% if(Request["det"] =="all" && LS.User.Current().IsInRole(Permission.ManageAgents)){ %>
                                        <a href="#" title="delete report" class="delreport" data-testid='button-deleteReport' id="<%=HttpUtility.HtmlEncode(row["reportquery"]) %>"><img src="<%= LS.General.PathPrefix() %>images/delete.png"/></a><%} else if (Request["det"] =="all"){%>
                                    <span class="delreport" id="<%=HttpUtility.HtmlEncode(row["reportquery"]) %>"></span>
                                    <%} %></td>
                            <td width="100%"></td>
                        </tr>
        
                    <% } %>

                    </tbody>
                </table>
            </div>
    
      
    
    </div>

<% } %>
</asp:Content>
