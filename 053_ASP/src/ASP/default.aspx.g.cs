#pragma warning disable 1591

namespace ASP {
    using System;
    using System.Data;
    using System.Linq;
    using System.Web;
    using LS;
    using LS.CustomControls;
    
    
    /// <summary>
    /// Scanning_ScanningQueue_Default class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class scanning_scanningqueue_default_aspx : global::Scanning_ScanningQueue_Default, System.Web.IHttpHandler {
        
        #line hidden
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.BuildProviders.PageBuildProvider", "16.0.0.0")]
        private static bool @__initialized;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.BuildProviders.PageBuildProvider", "16.0.0.0")]
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.BuildProviders.PageBuildProvider", "16.0.0.0")]
        public scanning_scanningqueue_default_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Scanning/ScanningQueue/default.aspx";
            if ((global::ASP.scanning_scanningqueue_default_aspx.@__initialized == false)) {
                dependencies = new string[6];
                dependencies[0] = "~/Scanning/ScanningQueue/default.aspx";
                dependencies[1] = "~/main.master";
                dependencies[2] = "~/main.master.cs";
                dependencies[3] = "~/Scanning/Scanning.master";
                dependencies[4] = "~/Scanning/Scanning.master.cs";
                dependencies[5] = "~/Scanning/ScanningQueue/Default.aspx.cs";
                global::ASP.scanning_scanningqueue_default_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.scanning_scanningqueue_default_aspx.@__initialized = true;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.BuildProviders.PageBuildProvider", "16.0.0.0")]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl) 
        {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent1));
        }
        private void __RenderContent1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 4 "/Scanning/ScanningQueue/Default.aspx"
__w.Write("\n");

            
            #line default
            #line hidden
Response.CacheControl = "no-cache";
Response.AddHeader("Pragma", "no-cache");
Response.Expires = -1;
            
            #line 6 "/Scanning/ScanningQueue/Default.aspx"
__w.Write("\n          <title>Scanning Queue | Scanning</title>  \n         \n         <script type=\"text/javascript\">\n\n             $(document).ready(function () {\n                    $(\"#cont\").css(\"margin-top\", $(\"#selectserverd\").height());\n                     //set menu act\n            $(\"#navigationLeft a#scanqueue\").addClass(\"active\");\n\n\n                 setInterval(refresh, 5000);\n                 \n                 ");
            
            #line 19 "/Scanning/ScanningQueue/Default.aspx"
 if (Ipscanp.Rows.Count == 0) { 
            
            #line default
            #line hidden
__w.Write("$(\"#ipscanning\").hide();");
            
            #line 19 "/Scanning/ScanningQueue/Default.aspx"
 } 
            
            #line 20 "/Scanning/ScanningQueue/Default.aspx"
 if (Windowsscanning.Rows.Count == 0) { 
            
            #line default
            #line hidden
__w.Write("$(\"#ActiveWorkg\").hide();");
            
            #line 20 "/Scanning/ScanningQueue/Default.aspx"
 } 
            
            #line 22 "/Scanning/ScanningQueue/Default.aspx"
  if (General.ServiceDown(Scanserver)) { 
            
            #line default
            #line hidden
__w.Write(" \n                        $(\"#ipscanblock\").hide();\n                        $(\"#actworkscan\").hide();\n                        $(\"#LsAgentScanBlock\").hide();\n                        $(\"#AlternativeScansBlock\").hide();\n                        $(\"#total\").hide();\n                        $(\"#stopped\").show();\n                 ");
            
            #line 30 "/Scanning/ScanningQueue/Default.aspx"
 } 
            
            #line 31 "/Scanning/ScanningQueue/Default.aspx"
if (!General.ServiceDown(Scanserver)) { 
            
            #line default
            #line hidden
__w.Write("\n                    if($('#btnClearQueue').length == 0) $(\"#clearQueue\").append('<a href=\"#\" id=\"btnClearQueue\" class=\"btn\">Clear queue</a>'); \n                ");
            
            #line 33 "/Scanning/ScanningQueue/Default.aspx"
} 
            
            #line default
            #line hidden
__w.Write("\n\n                 $(\"#btnClearQueue\").bind(\"click\", function(e) {\n                     \n                     CustomConfirmdialog(\"Are you sure?\", function(data){\n                         if (data) {\n                                 $.ajax({\n                                    type: \"post\",\n                                    data: {action: \"clearQueue\", serverName:\"");
            
            #line 39 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(HttpUtility.HtmlEncode(Scanserver));
            
            #line default
            #line hidden
__w.Write("\", type: \"6\"},\n                                    url: \"ScanningQueueActions.aspx?server=");
            
            #line 40 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(HttpUtility.HtmlEncode(Scanserver));
            
            #line default
            #line hidden
__w.Write("\",\n                                    success: function(response) {$(\'#btnClearQueue\').html(\'<img src=\"/img/spinner.gif\" height=16 width=16> &nbsp; Clearing queue\')}\n                                 });\n                         }\n                     });\n\n                     e.preventDefault();\n                 });\n\n\n             });\n\n             function refresh() {\n\n                 $.get(\"ScanningQueueActions.aspx?server=");
            
            #line 54 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(HttpUtility.HtmlEncode(Scanserver));
            
            #line default
            #line hidden
__w.Write("\", function (data) {\n                     var json = $.parseJSON(data);\n                     data = null; //clear \n\n                     $(\"#Ipscanproccount\").text(json.ipscanproccount[0][0]);\n                     $(\"#Ipscanquecount\").text(json.Ipscanquecount[0][0]);\n                     $(\"#ActiveWorkgscanproccount\").text(json.ActiveWorkgscanproccount[0][0]);\n                     $(\"#ActiveWorkgscanquecount\").text(json.ActiveWorkgscanquecount[0][0]);\n\n                     var rowstrings = \"\";\n                     var i = 0;\n\n                     //ADD ip processing\n                     for (i = 0; i < json.Ipscanp.length; i++) {\n                         var proc = json.Ipscanp[i][4] == \"4\";\n                         if (proc) rowstrings += \"<tr class=\'scan\'>\";\n                         else rowstrings += \"<tr class=\'lgr\'>\";\n                         if (proc) rowstrings += \"<td><img class=\'scanningIndicator\' src=\'");
            
            #line 72 "/Scanning/ScanningQueue/Default.aspx"
 __w.Write(General.PathPrefix());
            
            #line default
            #line hidden
__w.Write("images/indicator.gif\'/></td>\";\n                         else rowstrings += \"<td><img src=\'");
            
            #line 73 "/Scanning/ScanningQueue/Default.aspx"
 __w.Write(General.PathPrefix());
            
            #line default
            #line hidden
__w.Write("images/queue.png\'/></td>\";\n                         rowstrings += \"<td>\" + $(\'<div/>\').text(json.Ipscanp[i][1]).html() + \"</td>\";\n                         rowstrings += \"</tr>\";\n                         $(\"#ipscanning\").show();\n                     }\n                     if ((parseInt(json.Ipscanquecount[0][0]) + parseInt(json.ipscanproccount[0][0])) > json.Ipscanp.length)\n                         rowstrings += \" <td colspan=\'2\' style=\'text-align: center;\'> ... </td>\";\n                     $(\"#ipscanning tbody tr\").remove();\n                     $(\"#ipscanning tbody\").append(rowstrings);\n                     if (json.Ipscanp.length == 0) $(\"#ipscanning\").hide();\n\n                     rowstrings = \"\";\n                     //ACTIVE SCAN + WORKGROUPSCAN\n                     for (i = 0; i < json.Windowsscanning.length; i++) {\n                         proc = json.Windowsscanning[i][4] == \"2\";\n                         if (proc) rowstrings += \"<tr class=\'scan\'>\";\n                         else rowstrings += \"<tr class=\'lgr\'>\";\n\n\n                         \n                         if (proc) rowstrings += \"<td><img class=\'scanningIndicator\' src=\'");
            
            #line 93 "/Scanning/ScanningQueue/Default.aspx"
 __w.Write(General.PathPrefix());
            
            #line default
            #line hidden
__w.Write("images/indicator.gif\'/></td>\";\n                         else rowstrings += \"<td><img src=\'");
            
            #line 94 "/Scanning/ScanningQueue/Default.aspx"
 __w.Write(General.PathPrefix());
            
            #line default
            #line hidden
__w.Write("images/queue.png\'/></td>\";\n                         rowstrings += \"<td>\" + $(\'<div/>\').text(json.Windowsscanning[i][1]).html(); + \"</td>\";\n                         rowstrings += \"</tr>\";\n                         $(\"#ActiveWorkg\").show();\n                     }\n                     if ((parseInt(json.ActiveWorkgscanquecount[0][0]) + parseInt(json.ActiveWorkgscanproccount[0][0])) > json.Windowsscanning.length)\n                         rowstrings += \" <td colspan=\'2\' style=\'text-align: center;\'> ... </td>\";\n\n                     $(\"#ActiveWorkg tbody tr\").remove();\n                     $(\"#ActiveWorkg tbody\").append(rowstrings);\n\n                     if (json.Windowsscanning.length == 0) $(\"#ActiveWorkg\").hide();\n\n                    ");
            
            #line 110 "/Scanning/ScanningQueue/Default.aspx"
 if (ShowMoreQueues) { 
            
            #line default
            #line hidden
__w.Write("\n                         // LsAgent & LsPush\n                         rowstrings = \"\";\n                         for (i = 0; i < json.LsAgentAndPush.length; i++) {\n                            rowstrings += \"<tr class=\'scan\'>\";\n                            rowstrings += \"<td><img class=\'scanningIndicator\' src=\'");
            
            #line 117 "/Scanning/ScanningQueue/Default.aspx"
                                                                              __w.Write(General.PathPrefix());
            
            #line default
            #line hidden
__w.Write("images/indicator.gif\'/></td>\";\n                            rowstrings += \"<td>\" + $(\'<div/>\').text(json.LsAgentAndPush[i][1]).html(); + \"</td>\";\n                            rowstrings += \"</tr>\";\n                         }\n\n                         $(\"#LsAgentWorking tbody tr\").remove();\n                         $(\"#LsAgentWorking tbody\").append(rowstrings);\n                         if (json.LsAgentAndPush.length == 0) {\n                             $(\"#LsAgentWorking\").hide();\n                         }\n                         else {\n                             $(\"#LsAgentWorking\").show();\n                         }\n                         $(\'#LsAgentAndPushProcessing\').text(json.LsAgentAndPush.length);\n\n                         // Alternative scans\n                         rowstrings = \"\";\n                         for (i = 0; i < json.AlternativeScans.length; i++) {\n                             rowstrings += \"<tr class=\'scan\'>\";\n                             rowstrings += \"<td><img class=\'scanningIndicator\' src=\'");
            
            #line 139 "/Scanning/ScanningQueue/Default.aspx"
                                                                              __w.Write(General.PathPrefix());
            
            #line default
            #line hidden
__w.Write("images/indicator.gif\'/></td>\";\n                             rowstrings += \"<td>\" + $(\'<div/>\').text(json.AlternativeScans[i][1]).html(); + \"</td>\";\n                             rowstrings += \"</tr>\";\n                         }\n\n                         $(\"#AlternativeScansWorking tbody tr\").remove();\n                         $(\"#AlternativeScansWorking tbody\").append(rowstrings);\n                         if (json.AlternativeScans.length == 0) {\n                             $(\"#AlternativeScansWorking\").hide();\n                         }\n                         else {\n                             $(\"#AlternativeScansWorking\").show();\n                         }\n                         $(\'#AlternativeScansProcessing\').text(json.AlternativeScans.length);\n                     ");
            
            #line 154 "/Scanning/ScanningQueue/Default.aspx"
 } 
            
            #line default
            #line hidden
__w.Write("\n\n                     //SET serverstatus\n                     if (json.serverstat[0][0] == \"1\") {\n                         $(\"#serverstatus img\").attr(\"src\", \"");
            
            #line 158 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(General.PathPrefix());
            
            #line default
            #line hidden
__w.Write("images/ok.png\");\n                         $(\"#serverstatus span.scstat\").removeClass(\"red\");\n                         $(\"#serverstatus span.scstat\").text(\"Scanserver \'");
            
            #line 160 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(HttpUtility.HtmlEncode(Scanserver));
            
            #line default
            #line hidden
__w.Write("\' is running\");\n                     } else {\n                         $(\"#serverstatus img\").attr(\"src\", \"");
            
            #line 162 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(General.PathPrefix());
            
            #line default
            #line hidden
__w.Write("images/nok.png\");\n                         $(\"#serverstatus span.scstat\").addClass(\"red\");\n                         $(\"#serverstatus span.scstat\").text(\"Scanserver \'");
            
            #line 164 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(HttpUtility.HtmlEncode(Scanserver));
            
            #line default
            #line hidden
__w.Write("\' is down\");\n                     }\n                     $(\"#totalscanned\").text(json.totalscanned[0][0]);\n                     $(\"#Servicestarted\").text(json.servicestarted[0][0]);\n                     $(\"#Servicestopped\").text(json.servicestopped[0][0]);\n                    \n\n\n\n                     //if server down-> hide queue\n                     \n                     if(json.serverstat[0][0] != \"1\") {\n                         $(\"#ipscanblock\").hide();\n                         $(\"#actworkscan\").hide();\n                         $(\"#LsAgentScanBlock\").hide();\n                         $(\"#AlternativeScansBlock\").hide();\n                         $(\"#total\").hide();\n                         $(\"#stopped\").show();\n                     }else {\n                         $(\"#ipscanblock\").show();\n                         $(\"#actworkscan\").show();\n                         ");
            
            #line 187 "/Scanning/ScanningQueue/Default.aspx"
 if (ShowMoreQueues) {
            
            #line default
            #line hidden
__w.Write("\n                             $(\"#LsAgentScanBlock\").show();\n                             $(\"#AlternativeScansBlock\").show();\n                         ");
            
            #line 190 "/Scanning/ScanningQueue/Default.aspx"
} 
            
            #line default
            #line hidden
__w.Write("\n                         $(\"#total\").show();\n                         $(\"#stopped\").hide();\n                     }\n\n                     if (json.ClearQueue != \'1\') {\n                         $(\'#btnClearQueue\').html(\'Clear queue\');\n                     } else {\n                         $(\'#btnClearQueue\').html(\'<img src=\"/img/spinner.gif\" height=16 width=16> &nbsp; Clearing queue\');\n                     }\n\n                     //clear\n                     rowstrings = null;\n                     json = null;\n                     data = null;\n\n                 });\n\n\n             }\n         </script>\n         <style type=\"text/css\">\n             .red {\n                 color: light-dark(var(--global-red-100), var(--global-red-90));\n             }\n             .scantable {\n                 table-layout: fixed;\n                 width: 400px;\n                \n             }\n             .scantable td {\n                 overflow: hidden;\n                 \n             }\n   \n             .scantable th:nth-child(1) {\n                 width: 20px;\n             }\n             \n             \n             /*-70*/  \n             \n         </style>\n");
        
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.BuildProviders.PageBuildProvider", "16.0.0.0")]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl) 
        {
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.@__RenderContent2));
        }
        private void __RenderContent2(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            
            #line 200 "/Scanning/ScanningQueue/Default.aspx"
__w.Write("\n    ");

            
            #line default
            #line hidden
__w.Write(new LsConfigBarControl { Title="Netscope Scan status", OnlineHelp="https://help.example/scanning/scanning-queue", Top=true});

            
            #line 201 "/Scanning/ScanningQueue/Default.aspx"
__w.Write("\n\n    ");

            
            #line default
            #line hidden
 if (Servers.Rows.Count > 1) { 
            
            #line default
            #line hidden
__w.Write("\n\n        <div class=\"scanningblock\" style=\"width: 100%\">\n            <div id=\"SelectServerTab\" style=\"width: 100%;\">\n            <div id=\"MainContent_Div1\">\n               <div id=\"menuheader\">\n               <div>\n                    ");
            
            #line 206 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(new LsTabsControl { ID="selectserverd", Selected=Scanserver, CustomStyle="float: left; margin-bottom: 2px;", Names=Servers.AsEnumerable().Select(x => x.Field<string>("Servername")).ToList(), Links=Servers.AsEnumerable().Select(x => General.PathPrefix()+"Scanning/ScanningQueue/Default.aspx?server=" + HttpUtility.UrlEncode(x.Field<string>("Servername"))).ToList(), Icons=new System.Collections.Generic.List<String> { "server.png" }});
            
            #line default
            #line hidden
__w.Write("\n                </div>\n                <div class=\"clearall\"></div>\n            </div>        \n      </div> \n    </div>\n    </div><br class=\"clear\"/><br />\n    \n    \n    ");
            
            #line 216 "/Scanning/ScanningQueue/Default.aspx"
 } 
            
            #line default
            #line hidden
__w.Write("  \n    \n        <div id=\"cont\" class=\"content\">\n            \n\n        \n        <div id=\"serverstatus\" style=\"padding-bottom:4px;\">\n          ");
            
            #line 225 "/Scanning/ScanningQueue/Default.aspx"
 if (General.ServiceDown(Scanserver)) { 
            
            #line default
            #line hidden
__w.Write("\n            <img src=\"");
            
            #line 226 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(General.PathPrefix());
            
            #line default
            #line hidden
__w.Write("images/nok.png\" alt=\"nok\" /> <span class=\"scstat red\" ><b>Scanserver \'");
            
            #line 226 "/Scanning/ScanningQueue/Default.aspx"
                                                                          __w.Write(HttpUtility.HtmlEncode(Scanserver));
            
            #line default
            #line hidden
__w.Write("\' is down</b></span>\n        ");
            
            #line 227 "/Scanning/ScanningQueue/Default.aspx"
} else { 
            
            #line default
            #line hidden
__w.Write("\n           <img src=\"");
            
            #line 228 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(General.PathPrefix());
            
            #line default
            #line hidden
__w.Write("images/ok.png\" alt=\"ok\" /> <span class=\"scstat\" >Scanserver \'");
            
            #line 228 "/Scanning/ScanningQueue/Default.aspx"
                                                                         __w.Write(HttpUtility.HtmlEncode(Scanserver));
            
            #line default
            #line hidden
__w.Write("\' is running</span>\n          \n          ");
            
            #line 230 "/Scanning/ScanningQueue/Default.aspx"
} 
            
            #line default
            #line hidden
__w.Write("<br />\n          \n          <div id=\"details\">\n<div id=\"total\" style=\"padding-bottom:2px;padding-top:2px;\">Total  scans: <span id=\"totalscanned\">");
            
            #line 233 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(HttpUtility.HtmlEncode((Serverinfo["Computerscanned"])));
            
            #line default
            #line hidden
__w.Write("</span> </div>\n<div id=\"start\" >Scan service started: <span id=\"Servicestarted\">");
            
            #line 234 "/Scanning/ScanningQueue/Default.aspx"
try {__w.Write(((DateTime)Serverinfo["Servicestarted"]).ToString(LS.User.Current().DateTimeFormat));} catch { }
            
            #line default
            #line hidden
__w.Write("</span> </div>\n\n<div id=\"stopped\" style=\"display: none;\">Scan service stopped: <span id=\"Servicestopped\" class=\"rred\">");
            
            #line 236 "/Scanning/ScanningQueue/Default.aspx"
try {__w.Write(((DateTime)Serverinfo["Servicelastpolled"]).ToString(LS.User.Current().DateTimeFormat));} catch { }
            
            #line default
            #line hidden
__w.Write("</span> </div>\n\n</div>\n\n</div>\n<br/>\n        <div id=\"clearQueue\">\n            ");
            
            #line 243 "/Scanning/ScanningQueue/Default.aspx"
 if (!General.ServiceDown(Scanserver)) { 
            
            #line default
            #line hidden
__w.Write(" \n                <a href=\"#\" id=\"btnClearQueue\" class=\"btn\">Clear queue</a>\n             ");
            
            #line 245 "/Scanning/ScanningQueue/Default.aspx"
 } 
            
            #line default
            #line hidden
__w.Write("\n         </div>\n         \n         <div id=\"ipscanblock\" style=\"float: left; width: 400px;\">\n            <h5><b>IP Scanning</b></h5>\n            <p>\n               Processing :&nbsp;&nbsp;<span id=\"Ipscanproccount\">");
            
            #line 250 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(HttpUtility.HtmlEncode(Ipscanproc));
            
            #line default
            #line hidden
__w.Write("</span><br />\n               In queue :&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<span id=\"Ipscanquecount\">");
            
            #line 251 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(Ipscanp.Rows.Count - Ipscanproc);
            
            #line default
            #line hidden
__w.Write("</span><br />\n            </p>\n            <div>\n                <table class=\"configtable scantable\" id=\"ipscanning\" cellspacing=\"0\" cellpadding=\"0\" width=\"400\" >\n                <thead>\n                    <tr>\n                        <th></th>\n                        <th>Target</th>\n                        \n                    </tr>\n                </thead>\n                <tbody>\n                 ");
            
            #line 264 "/Scanning/ScanningQueue/Default.aspx"
 var ipscanrows = 50; if (ipscanrows > Ipscanp.Rows.Count) { ipscanrows = Ipscanp.Rows.Count; } for (int i = 0; i < ipscanrows; i++) { bool proc = Ipscanp.Rows[i]["ScanType"].ToString() == "4"; 
            
            #line default
            #line hidden
__w.Write("\n  \n                <tr class=\"");
            
            #line 266 "/Scanning/ScanningQueue/Default.aspx"
 if (proc) { 
            
            #line default
            #line hidden
__w.Write("scan");
            
            #line 266 "/Scanning/ScanningQueue/Default.aspx"
 } else { 
            
            #line default
            #line hidden
__w.Write("lgr");
            
            #line 266 "/Scanning/ScanningQueue/Default.aspx"
 } 
            
            #line default
            #line hidden
__w.Write("\" >\n                     <td width=\"16\">");
            
            #line 267 "/Scanning/ScanningQueue/Default.aspx"
 if (proc) { 
            
            #line default
            #line hidden
__w.Write("\n                     <img class=\"scanningIndicator\" src=\"");
            
            #line 268 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(General.PathPrefix());
            
            #line default
            #line hidden
__w.Write("images/indicator.gif\"/>\n                     ");
            
            #line 269 "/Scanning/ScanningQueue/Default.aspx"
 } else { 
            
            #line default
            #line hidden
__w.Write("\n                     <img src=\"");
            
            #line 270 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(General.PathPrefix());
            
            #line default
            #line hidden
__w.Write("images/queue.png\"/>\n                     ");
            
            #line 271 "/Scanning/ScanningQueue/Default.aspx"
 } 
            
            #line default
            #line hidden
__w.Write("</td>\n\n                  <td>");
            
            #line 273 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(HttpUtility.HtmlEncode(Ipscanp.Rows[i]["target"]));
            
            #line default
            #line hidden
__w.Write("</td>\n                   \n                </tr>\n                ");
            
            #line 275 "/Scanning/ScanningQueue/Default.aspx"
} 
            
            #line 276 "/Scanning/ScanningQueue/Default.aspx"
 if (ipscanrows == 50) { 
            
            #line default
            #line hidden
__w.Write("\n                <tr>\n                    <td colspan=\"2\" style=\"text-align: center;\"> ... </td>\n                </tr>\n                ");
            
            #line 279 "/Scanning/ScanningQueue/Default.aspx"
} 
            
            #line default
            #line hidden
__w.Write("\n\n             </tbody>\n         </table> \n\n            </div>\n     \n         \n   </div>\n   <br/>\n           <div id=\"actworkscan\" style=\"float: left; padding-left: 25px; width: 400px;\">\n            <h5><b>Windows computer scanning</b></h5>\n            \n            <p>\n               Processing :&nbsp;&nbsp;<span id=\"ActiveWorkgscanproccount\">");
            
            #line 298 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(Windowsscanproc);
            
            #line default
            #line hidden
__w.Write("</span><br />\n               In queue :&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;<span id=\"ActiveWorkgscanquecount\">");
            
            #line 299 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(Windowsscanning.Rows.Count - Windowsscanproc);
            
            #line default
            #line hidden
__w.Write("</span><br />\n            </p>\n            <div>\n                <table class=\"configtable scantable\" id=\"ActiveWorkg\" cellspacing=\"0\" cellpadding=\"0\">\n                <thead>\n                    <tr>\n                        <th></th>\n                        <th>Target</th>\n                    </tr>\n                </thead>\n                <tbody>\n                 ");
            
            #line 311 "/Scanning/ScanningQueue/Default.aspx"
 var activeworkgrows = 50; if (activeworkgrows > Windowsscanning.Rows.Count) { activeworkgrows = Windowsscanning.Rows.Count; } for (int i = 0; i < activeworkgrows; i++) { bool proc = Windowsscanning.Rows[i]["ScanType"].ToString() == "2"; 
            
            #line default
            #line hidden
__w.Write("\n  \n                <tr class=\"");
            
            #line 313 "/Scanning/ScanningQueue/Default.aspx"
 if (proc) { 
            
            #line default
            #line hidden
__w.Write("scan");
            
            #line 313 "/Scanning/ScanningQueue/Default.aspx"
 } else { 
            
            #line default
            #line hidden
__w.Write("lgr");
            
            #line 313 "/Scanning/ScanningQueue/Default.aspx"
 } 
            
            #line default
            #line hidden
__w.Write("\" >\n                    \n                    <td width=\"16\">");
            
            #line 315 "/Scanning/ScanningQueue/Default.aspx"
 if (proc) { 
            
            #line default
            #line hidden
__w.Write("\n                    <img class=\"scanningIndicator\" src=\"");
            
            #line 316 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(General.PathPrefix());
            
            #line default
            #line hidden
__w.Write("images/indicator.gif\"/>\n                    ");
            
            #line 317 "/Scanning/ScanningQueue/Default.aspx"
 } else { 
            
            #line default
            #line hidden
__w.Write("\n                   <img src=\"");
            
            #line 318 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(General.PathPrefix());
            
            #line default
            #line hidden
__w.Write("images/queue.png\"/>\n                    ");
            
            #line 319 "/Scanning/ScanningQueue/Default.aspx"
 } 
            
            #line default
            #line hidden
__w.Write("</td>\n                    \n                  <td>");
            
            #line 321 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(HttpUtility.HtmlEncode(Windowsscanning.Rows[i]["target"]));
            
            #line default
            #line hidden
__w.Write("</td>\n                </tr>\n                ");
            
            #line 323 "/Scanning/ScanningQueue/Default.aspx"
} 
            
            #line 324 "/Scanning/ScanningQueue/Default.aspx"
 if (activeworkgrows == 50) { 
            
            #line default
            #line hidden
__w.Write("\n                <tr>\n                    <td colspan=\"2\" style=\"text-align: center;\"> ... </td>\n                </tr>\n                ");
            
            #line 327 "/Scanning/ScanningQueue/Default.aspx"
} 
            
            #line default
            #line hidden
__w.Write("\n\n             </tbody>\n         </table> \n\n        </div>\n   </div>\n\n    <div id=\"LsAgentScanBlock\" style=\"float: left; padding-left: 25px; width: 400px; ");
            
            #line 343 "/Scanning/ScanningQueue/Default.aspx"
 if (!ShowMoreQueues) { 
            
            #line default
            #line hidden
__w.Write("display: none;");
            
            #line 343 "/Scanning/ScanningQueue/Default.aspx"
 } 
            
            #line default
            #line hidden
__w.Write("\">\n        <h5 style=\"margin-top: 5px;\"><b>LsAgent / LsPush</b></h5>\n        <p>\n        Processing :&nbsp;&nbsp;<span id=\"LsAgentAndPushProcessing\">");
            
            #line 346 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(HttpUtility.HtmlEncode(LsAgentAndPush.Rows.Count));
            
            #line default
            #line hidden
__w.Write("</span><br />\n        <span>&nbsp;</span><br />\n        </p>\n            <div>\n                <table class=\"configtable scantable\" id=\"LsAgentWorking\" cellspacing=\"0\" cellpadding=\"0\" width=\"400\" ");
            
            #line 349 "/Scanning/ScanningQueue/Default.aspx"
 if (LsAgentAndPush.Rows.Count == 0) { 
            
            #line default
            #line hidden
__w.Write("style=\"display: none;\"");
            
            #line 349 "/Scanning/ScanningQueue/Default.aspx"
 } 
            
            #line default
            #line hidden
__w.Write(">\n                <thead>\n                    <tr>\n                        <th></th>\n                        <th>Target</th>\n                    </tr>\n                </thead>\n                <tbody>\n                    ");
            
            #line 357 "/Scanning/ScanningQueue/Default.aspx"
 var lsagentrows = 50; if (lsagentrows > LsAgentAndPush.Rows.Count) { lsagentrows = LsAgentAndPush.Rows.Count; } for (int i = 0; i < lsagentrows; i++) { 
            
            #line default
            #line hidden
__w.Write("\n                        <tr class=\"scan\" >\n                            <td width=\"16\"><img class=\"scanningIndicator\" src=\"");
            
            #line 359 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(General.PathPrefix());
            
            #line default
            #line hidden
__w.Write("images/indicator.gif\"/></td>\n                            <td>");
            
            #line 360 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(HttpUtility.HtmlEncode(LsAgentAndPush.Rows[i]["target"]));
            
            #line default
            #line hidden
__w.Write("</td>\n                        </tr>\n                    ");
            
            #line 362 "/Scanning/ScanningQueue/Default.aspx"
} 
            
            #line default
            #line hidden
__w.Write("\n                </tbody>\n            </table> \n        </div>      \n    </div>\n\n    <div id=\"AlternativeScansBlock\" style=\"float: left; padding-left: 25px; width: 400px; ");
            
            #line 371 "/Scanning/ScanningQueue/Default.aspx"
 if (!ShowMoreQueues) { 
            
            #line default
            #line hidden
__w.Write("display: none;");
            
            #line 371 "/Scanning/ScanningQueue/Default.aspx"
 } 
            
            #line default
            #line hidden
__w.Write("\">\n        <h5 style=\"margin-top: 5px;\"><b>Indirect scans</b></h5>\n        <p>\n        Processing :&nbsp;&nbsp;<span id=\"AlternativeScansProcessing\">");
            
            #line 374 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(HttpUtility.HtmlEncode(AlternativeScans.Rows.Count));
            
            #line default
            #line hidden
__w.Write("</span><br />\n        <span>&nbsp;</span><br />\n        </p>\n            <div>\n                <table class=\"configtable scantable\" id=\"AlternativeScansWorking\" cellspacing=\"0\" cellpadding=\"0\" width=\"400\" ");
            
            #line 377 "/Scanning/ScanningQueue/Default.aspx"
 if (AlternativeScans.Rows.Count == 0) { 
            
            #line default
            #line hidden
__w.Write("style=\"display: none;\"");
            
            #line 377 "/Scanning/ScanningQueue/Default.aspx"
 } 
            
            #line default
            #line hidden
__w.Write(">\n                <thead>\n                    <tr>\n                        <th></th>\n                        <th>Target</th>\n                    </tr>\n                </thead>\n                <tbody>\n                    ");
            
            #line 385 "/Scanning/ScanningQueue/Default.aspx"
 var altrows = 50; if (altrows > AlternativeScans.Rows.Count) { altrows = AlternativeScans.Rows.Count; } for (int i = 0; i < altrows; i++) { 
            
            #line default
            #line hidden
__w.Write("\n                        <tr class=\"scan\" >\n                            <td width=\"16\"><img class=\"scanningIndicator\" src=\"");
            
            #line 387 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(General.PathPrefix());
            
            #line default
            #line hidden
__w.Write("images/indicator.gif\"/></td>\n                            <td>");
            
            #line 388 "/Scanning/ScanningQueue/Default.aspx"
__w.Write(HttpUtility.HtmlEncode(AlternativeScans.Rows[i]["target"]));
            
            #line default
            #line hidden
__w.Write("</td>\n                        </tr>\n                    ");
            
            #line 390 "/Scanning/ScanningQueue/Default.aspx"
} 
            
            #line default
            #line hidden
__w.Write("\n                </tbody>\n            </table> \n        </div>      \n    </div>\n\n</div>\n        \n        \n\n");
        
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.BuildProviders.PageBuildProvider", "16.0.0.0")]
        private void @__BuildControlTree(global::ASP.scanning_scanningqueue_default_aspx @__ctrl) {
            
            #line 1 "/Scanning/ScanningQueue/Default.aspx"
@__ctrl.Title = "";
            
            #line default
            #line hidden
            
            #line 2 "/Scanning/ScanningQueue/Default.aspx"
@__ctrl.MasterPageFile = "~/Scanning/Scanning.master";
            
            #line default
            #line hidden
            
            #line 1 "/Scanning/ScanningQueue/Default.aspx"
@__ctrl.ResponseEncoding = "utf-8";
            
            #line default
            #line hidden
            
            #line 1 "/Scanning/ScanningQueue/Default.aspx"
@__ctrl.EnableViewState = false;
            
            #line default
            #line hidden

global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));

#line 1 "/Scanning/ScanningQueue/Default.aspx"
@__ctrl.EnableEventValidation = false;

#line default
#line hidden

#line 40 "/Scanning/ScanningQueue/Default.aspx"
@__ctrl.InitializeCulture();

#line default
#line hidden

#line 3 "/Scanning/ScanningQueue/Default.aspx"
this.AddContentTemplate("HeadContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent1)));

#line default
#line hidden

#line 198 "/Scanning/ScanningQueue/Default.aspx"
this.AddContentTemplate("MainContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControlContent2)));

#line default
#line hidden
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n"));
@__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\n\n"));
  
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.BuildProviders.PageBuildProvider", "16.0.0.0")]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.scanning_scanningqueue_default_aspx.@__fileDependencies);
            this.Request.ValidateInput();
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.BuildProviders.PageBuildProvider", "16.0.0.0")]
        public override int GetTypeHashCode() {
            return -1955257404;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Compilation.BuildProviders.PageBuildProvider", "16.0.0.0")]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
