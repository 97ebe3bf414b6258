namespace ASP {

    public class knowledgebase_knowledgebaseoptions_importknowledgebase_aspx : global::Knowledgebase_ImportKnowledgebase, System.Web.IHttpHandler {

        private const string PagePath = "~/Knowledgebase/KnowledgebaseOptions/ImportKnowledgebase.aspx";
        private const string OptionsMasterPage = "~/Knowledgebase/KnowledgebaseOptions/KnowledgebaseOptions.master";

        public knowledgebase_knowledgebaseoptions_importknowledgebase_aspx() {
            base.AppRelativeVirtualPath = PagePath;
        }

        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            BuildPage();
            base.Request.ValidateInput();
        }

        private void BuildPage() {
            Title = "";
            MasterPageFile = OptionsMasterPage;
            EnableViewState = false;
            InitializeCulture();
            AddContentTemplate("helpdeskhead", new System.Web.UI.CompiledTemplateBuilder(BuildHeadContent));
            AddContentTemplate("helpdeskcontent", new System.Web.UI.CompiledTemplateBuilder(BuildMainContent));
        }

        private void BuildHeadContent(System.Web.UI.Control container) {
            container.SetRenderMethodDelegate(RenderHeadContent);
        }

        private void BuildMainContent(System.Web.UI.Control container) {
            container.SetRenderMethodDelegate(RenderMainContent);
        }

        private void RenderHeadContent(System.Web.UI.HtmlTextWriter writer, System.Web.UI.Control container) {
            writer.Write(@"
     <title>Import Articles | Configuration</title>
    <style>
         .standardTable tr:nth-child(even) {
             background: none repeat scroll 0 0 #F6F6F6;
         }
         #import {
             margin-left: 5px;
         }
    </style>
    <script type=""text/javascript"">
            var importFile;
            var ready = true;
            
            $(document).ready(function() {
                $(""#navigationLeft a#kbimport"").addClass(""active"");
            });
            
            $(document).on('change', '#importFileInput',function (event) {
                importFile = event.target.files;
            });

            $(document).on('click', ""#importBtn"", function () {
                var data = new FormData();
                if (importFile === undefined || importFile[0] === undefined) CustomAlert(""No file selected."", ""Error"", ""error"");
                else {
                    data.append(""importFile"", importFile[0]);
                    $('#frfileupload').contents().find('#loading').css(""visibility"", ""visible"");
                    if (ready) {
                        $.ajax({
                            url: '");
            writer.Write(LS.General.PathPrefix());
            writer.Write(@"Knowledgebase/KnowledgebasePageActions.aspx?action=importarticles',
                            type: 'POST',
                            data: data,
                            cache: true,
                            dataType: 'json',
                            processData: false,
                            contentType: false,
                            beforeSend: function () {
                                ready = false;
                                $(""#importInfo"").hide(""slide"", { direction: 'up' }, 600, function () {
                                    $(""#loading"").show(""fade"");
                                });
                            },
                            success: function (data) {
                                $(""#errormessage"").remove();
                                var table = $(""#rowErrors"");
                                table.find(""tbody"").empty();

                                if (!data.error) {
                                    $(""#messageIcon"").attr(""src"", """);
            writer.Write(LS.General.PathPrefix());
            writer.Write(@"images/evinformation.png"");
                                    $(""#messageblock"").append($(""<span/>"", { id: ""errormessage"", text: ""The knowledgebase article import was successful."" }));
                                    $(""#importInfo"").show(""slide"", { direction: 'up' }, 1000);
                                    $(""#successCount"").html(data.success).parent().parent().show();
                                    $(""#failCount"").html(data.failure).parent().parent().hide();
                                    ready = true;
                                } else {
                                    $(""#messageIcon"").attr(""src"", """);
            writer.Write(LS.General.PathPrefix());
            writer.Write(@"images/everror.png"");
                                    $(""#messageblock"").append($(""<span/>"", { id: ""errormessage"", text: data.message }).css(""color"", ""light-dark(var(--global-red-100), var(--global-red-90))""));
                                    $(""#successCount"").html(data.success).parent().parent().hide();
                                    $(""#failCount"").html(data.failure).parent().parent().show();

                                    if (data.rowerrors.length != 0) {
                                        $.each(data.rowerrors, function (index, rowError) {
                                            var row = $(""<tr/>"");
                                            row.append($(""<td/>"").text(rowError.rowNumber).css(""padding-left"", ""5px""));
                                            row.append($(""<td/>"").text(rowError.message).css(""color"", ""light-dark(var(--global-red-100), var(--global-red-90))""));
                                            table.append(row);

                                        });
                                        table.show();
                                    } else {
                                        table.hide();
                                    }
                                    timeout = window.setTimeout(function () {
                                        $(""#loading"").hide(""fade"", function () {
                                            $(""#importInfo"").show(""slide"", { direction: 'up' }, 600, function () {
                                                ready = true;
                                            });
                                        });
                                    }, 700);

                                }
                                setTimeout(function () { $(""#loading"").hide(); }, 600);
                            },
                            error: function (data, error) {
                                $(""#loading"").hide();
                                ready = true;
                            }
                        });
                    }
                }
            });
            
    </script>
");
        }

        private void RenderMainContent(System.Web.UI.HtmlTextWriter writer, System.Web.UI.Control container) {
            writer.Write(@"
    <div id=""import"">
        ");
            writer.Write(new LS.CustomControls.LsConfigBarControl { Title = "Import Articles", Top = true });
            writer.Write(@"
            <div>
                <a href=""");
            writer.Write(LS.General.PathPrefix());
            writer.Write(@"templates/ImportKnowledgebaseArticles.xlsx""><img width=""16"" height=""16"" align=""absbottom"" src=""");
            writer.Write(LS.General.PathPrefix());
            writer.Write(@"images/page_excel.png""/> Download Import Template</a>
            </div>
            <div class=""lijntje"" style=""margin: 15px 0; width: 615px""></div>
            <div class=""yellowmessage"" style=""width:600px;"">
                <table>
                    <tr>
                        <td valign=""top""><img style=""width: 16px; height: 16px;"" alt="""" align=""absbottom"" src=""");
            writer.Write(LS.General.PathPrefix());
            writer.Write(@"images/lightbulb.png"" /></td>
                        <td valign=""top"">
                            Attachments need to be separated by '|', have an absolute path (ex: C:\Temp\image.png) and be in a directory accessible to 'Everyone' on the <b>webserver</b>.<br/>
                        </td>
                    </tr>
                </table>
            </div>
            <div class=""lijntje"" style=""margin: 15px 0; width: 615px""></div>
            <div style=""padding:6px; background: light-dark(var(--global-white-100), var(--global-dark-40)); border: 1px solid rgb(189, 189, 189); border-radius: 3px;width: 600px; margin-bottom: 15px"">
            <table style=""width: 100%"">
                 <tr>
                     <td style=""vertical-align: top""><div style=""width:96px;background: light-dark(var(--global-white-100), var(--global-dark-40));height: 21px;padding: 5px;border: 1px solid rgb(189, 189, 189);border-radius: 3px;""><span style=""position: relative; top: 3px;"">File location: </span></div></td>
                     <td><input type=""file"" accept="".csv"" id=""importFileInput"" name=""importFileInput"" style=""width:470px; border: 1px solid rgb(189, 189, 189); padding: 5px; border-radius: 4px; background: light-dark(var(--global-white-100), var(--global-dark-40));""/></td>
                 </tr>
                 <tr>
                     <td>&nbsp;</td>
                     <td>
                        <label style=""margin-left: 15px;"">Only .CSV files are accepted.</label>
                        <input style=""float: right;"" type=""button"" id=""importBtn"" value=""Import"" class=""btn""/>
                     </td>
                 </tr>
            </table>
            </div>
            <div style=""display:none; text-align: center; vertical-align: central; margin:10px; width: 600px;"" id=""loading"" >
                <img class=""loadingGif"" src=""");
            writer.Write(LS.General.PathPrefix());
            writer.Write(@"images/loading.gif"" width=""24"" height=""24""/>
                <br class=""clear""/>
                <span>");
            writer.Write(LS.Tr.Do("Treating File", LS.Tr.TranslationEncoding.Html));
            writer.Write(@" ...</span>
            </div>
            <div style=""display: none"" id=""importInfo"">
                    <div id=""messageblock"" style=""border: 1px solid rgb(189, 189, 189); border-radius: 4px; background: light-dark(rgb(248, 248, 248), var(--global-dark-30)); margin-bottom: 5px; padding:10px;width: 592px;"">
                        <img src=""");
            writer.Write(LS.General.PathPrefix());
            writer.Write(@"images/evinformation.png"" style=""vertical-align: middle"" id=""messageIcon"" width=""16"" height=""16""/>
                    </div>
                    <div style=""background: light-dark(rgb(248, 248, 248), var(--global-dark-30)); padding: 10px; border-radius: 3px; border: 1px solid rgb(189, 189, 189);width: 592px;"">
                        <div style=""background: light-dark(rgb(248, 248, 248), var(--global-dark-30)); padding: 5px; border-radius: 3px; margin-bottom: 5px; border: 1px solid rgb(158, 158, 158); display: inline-block;"">
                            <table>
                            <tbody>
                                <tr>
                                    <td><img src=""/images/s1.png"" width=""10"" height=""10""></td>
                                    <td><span>Successful Imports:</span></td>
                                    <td><span id=""successCount""></span></td>
                                </tr>
                                
                                <tr>
                                    <td><img src=""/images/s2.png"" width=""10"" height=""10""></td>
                                    <td><span>Errors:</span></td>
                                    <td><span id=""failCount""></span></td>
                                </tr>
                            </tbody>
                            </table>
                        </div>
                        <table id=""rowErrors"" class=""standardTable configtable"" style=""white-space: normal; float: inherit; width: 591px;"">
                            <thead>
                                <tr>
                                    <th style=""width: 25px"">Row</th>
                                    <th>Message</th>
                                </tr>
                            </thead>
                            <tbody></tbody>
                        </table>
                    </div>    
            </div>
            </div>                 
");
        }
    }
}
