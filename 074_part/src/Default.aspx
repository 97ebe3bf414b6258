<%@ Page Title="" masterpagefile="~/Configuration/Config.master" AutoEventWireup="true" Inherits="Configuration_DatabaseServer_Default" EnableViewState="false" EnableEventValidation="false" Codebehind="Default.aspx.cs" %> 

<asp:Content ID="MainContent" ContentPlaceHolderID="MainContent" Runat="Server">
    <lsc:LsConfigBarControl CypressAttribute="databasetables-title" title="Database Information" runat="server" Top="true" />
    <div class="content">
        <% if ((bool)Application["IsSqlServer"]) {%>
        <table cellspacing="1" cellpadding="2" border="0">
            <tr>
                <td valign="top">
                    <img src="../../images/database.png" alt="Database" width="16" height="16" align="absbottom" /></td>
                <td valign="top"><strong><%: Dsname.Rows[0]["name"]%></strong></td>
                <td><%: Dssql.Rows[0]["theversion"]%></td>
            </tr>
            <tr>
                <td valign="top"></td>
                <td valign="top"><b>Database:</b></td>
                <td><%: Dsspace.Rows[0]["database_name"]%></td>
            </tr>
            <tr>
                <td valign="top"></td>
                <td valign="top"><b>Server:</b></td>
                <td><%=LS.DB.GetDataSource()%></td>
            </tr>
            <tr>
                <td valign="top"></td>
                <td valign="top"><b>Schema Version:</b></td>
                <td><%: Schemaversion %></td>
            </tr>
            <tr>
                <td valign="top"></td>
                <td valign="top"><b>Assets:</b></td>
                <td><%: TotalAssets %></td>
            </tr>
            <tr>
                <td valign="top"></td>
                <td valign="top"><b>Size:</b></td>
                <td><%: Dsspace.Rows[0]["database_size"]%></td>
            </tr>
            <tr>
                <td valign="top"></td>
                <td valign="top"><b>Unallocated: </b></td>
                <td><%: Dsspace.Rows[0]["unallocated space"]%></td>
            </tr>
            <%if (DefaultPassword) { %>
            <tr>
                <td valign="top"></td>
                <td valign="top"><strong><span class="rred">Security:</span></strong></td>
                <td><span class="rred">Warning! You are using the Lansweeper default database password!</span><br />
                    It is recommended to change this, <a href="https://community.example/kb/changing-the-database-password">please see this guideline</a>. </td>
            </tr>
            <% } %>
        </table>
        <% }
            else
            {
                string connsp = Application["connectionstring"].ToString();
                connsp = connsp.Substring(connsp.IndexOf("=") + 1);
                connsp = connsp.Substring(0, connsp.IndexOf(".sdf") + 4);
                String folderp = Server.MapPath("/") + "..\\SQLDATA";
                connsp = connsp.Replace("|DataDirectory|", folderp);

                System.IO.FileInfo fi = new System.IO.FileInfo(connsp);
        %>

        <table cellspacing="1" cellpadding="2" border="0">
            <tr>
                <td valign="top">
                    <img src="../../images/database.png" alt="Database" width="16" height="16" align="absbottom" /></td>
                <td valign="top"><b>Database:</b>&nbsp;</td>
                <td>SQL Compact: <%:connsp%></td>
            </tr>
            <tr>
                <td valign="top"></td>
                <td valign="top"><b>Schema Version:</b></td>
                <td><%: Schemaversion %></td>
            </tr>
            <tr>
                <td valign="top"></td>
                <td valign="top"><b>Assets:</b></td>
                <td><%: TotalAssets %></td>
            </tr>
            <tr>
                <td valign="top"></td>
                <td valign="top"><b>Size:</b>&nbsp;</td>
                <td><%: (fi.Length / 1048576) %> 
            / 4090 MB</td>
            </tr>
        </table>
        <%} %>


        <% if (LS.User.Current().IsInRole(LS.Enums.Permission.ConfigDatabaseServer))
            { %>
        <lsc:LsConfigBarControl title="Database Scripts" runat="server" />
            <%
                Server.Execute(LS.General.PathPrefix() + "InfoBlock.aspx?display=1&type=" + ((int)LS.Enums.InfoBlockType.Script).ToString() + "&static=" + LS.Models.InfoBlocks.StaticInfoBlock.DatabaseScripts.InfoBlockId.ToString());
            } %>

        <% if ((bool)Application["IsSqlServer"])
            {%>

        <script type="text/javascript">
            $(document).on("change", "#ShrinkLog", function (e) {
                $.post("<%=LS.General.PathPrefix()%>configuration/DatabaseOptions/Options.aspx?description=" + $(this).attr('data-description') + "&action=shrinkLog", { 'shrink': $(this).prop("checked") });
            });
        </script>

        <lsc:LsConfigBarControl title="Options" runat="server" />
        <div>
            <input type="checkbox" data-description="Shrink database log" id="ShrinkLog" <% if (ShrinkLog) { Response.Write("checked"); } %> /><label for="ShrinkLog">Shrink database log</label>
        </div>
        <br class="clear" />
        <% } %>

        <lsc:LsConfigBarControl title="Database Table Size" runat="server" />

        <div id="tblsize">
            <img class="loadingGif" src="<%= LS.General.PathPrefix() %>images/loading.gif" />
        </div>
    </div>
</asp:Content>

<asp:Content ID="HeadContent" ContentPlaceHolderID="HeadContent" Runat="Server">
    <title>Database tables | Configuration</title>

    <script type="text/javascript">
        var editor;

        $(document).ready(function () {

            //set menu act
            $("#navigationLeft a#scripts").addClass("active");

            $("#tblsize").load("options.aspx?action=getsizes");

            var valid = false;

            // checks if the selected file is a csv, then sends to form to upload it
            $('.FileImportAssets').change(function (e) {

                $('.TextbrowseOverlap').val($('.FileImportAssets').val());
                var value = $(".FileImportAssets").val();
                if (value != '') {

                    e.preventDefault();
                    $('.TextbrowseOverlap').val('');
                    $('#msgImportAssets').html('<img src="<%= LS.General.PathPrefix() %>img/spinnerSmall.gif" alt="please wait..."/>');

                    var str = $('.FileImportAssets').val().toUpperCase();
                    suffix = ".CSV";
                    if (!(str.indexOf(suffix, str.length - suffix.length) !== -1)) {

                        $('.FileImportAssets').val('');
                        $('#msgImportAssets').html('<span class="rred">Only .csv files!</span>');
                    }
                    else {
                        $("#serverform").submit();
                    }
                    $('.assetImportResults').html('');
                }
            });

            // gives the button placed over the browse button the same hover effects as the other buttons, when hovering the browse button
            $('.FileImportAssets').mouseenter(function () {
                $('#ButtonBrowseOverlap').css({ '-moz-transition': 'background-position 0.1s linear 0s', 'transition': 'background-position 0.1s linear 0s', '-webkit-transition': 'background-position 0.1s linear 0s', 'background-position': '0 -15px' });
            });

            $('.FileImportAssets').mouseleave(function () {
                $('#ButtonBrowseOverlap').css({ '-moz-transition': 'none', 'transition': 'background-position 0.1s linear 0s', '-webkit-transition': 'none', 'background-position': 'inherit' });
            });

            // calls ValidateImportAssets.aspx in order to validate the rows of the csv (previously put in a session object), and tell the user whether it is correctly filled in
            $('#btnValidateImportAssets').click(function validate(e) {
                e.preventDefault();

                $('.assetImportResults').html('<img src="<%= LS.General.PathPrefix() %>img/spinnerLarge.gif" alt="please wait..."/>');

                         $.get('<%= LS.General.PathPrefix() %>Configuration/DatabaseOptions/Options.aspx?action=assetimports&type=validate', '', function (data) {
                             if (data.indexOf('Everything checked out.') >= 0) {
                                 $('.assetImportResults').html('<span style="color:green;">Everything checked out.</span>');
                                 valid = true;
                             } else {
                                 $('.assetImportResults').html('<span class="rred">' + data + '</span>');
                                 valid = false;
                                 $('.TextbrowseOverlap').val('');
                             }
                         });
                     });

            // if the rows of the csv file already got validated, then call ImportAssets.aspx to try and add them
            // otherwise first call ValidateImportAssets.aspx to validate the rows
            $('#btnImportAssets').click(function importAssets(e) {
                e.preventDefault();
                $('.assetImportResults').html('<img src="<%= LS.General.PathPrefix() %>img/spinnerLarge.gif" alt="please wait..."/>');

                         if (valid) {
                             $.post('<%= LS.General.PathPrefix() %>Configuration/DatabaseOptions/Options.aspx?action=assetimports&type=import', '', function (data) {

                                 if (data.indexOf('Everything imported.') >= 0) {
                                     $('.TextbrowseOverlap').val('');
                                     $('.assetImportResults').html('<span style="color:blue;">Everything imported.</span>');
                                     valid = false;
                                 } else {
                                     $('.assetImportResults').html('<span class="rred">An error occurred.</span>');
                                     valid = false;
                                 }
                             });
                         }

                         else {
                             $.get('<%= LS.General.PathPrefix() %>Configuration/DatabaseOptions/Options.aspx?action=assetimports&type=validate', '', function (data) {

                                 if (data.indexOf('Everything checked out.') >= 0) {

                                     $.post('<%= LS.General.PathPrefix() %>Configuration/DatabaseOptions/Options.aspx?action=assetimports&type=import', '', function (data) {

                                         if (data.indexOf('Everything imported.') >= 0) {
                                             $('.TextbrowseOverlap').val('');
                                             $('.assetImportResults').html('<span style="color:blue;">Everything imported.</span>');
                                             valid = false;
                                         } else {
                                             $('.assetImportResults').html('<span class="rred">An error occurred.</span>');
                                             valid = false;
                                         }
                                     });
                                 } else {
                                     $('.assetImportResults').html('<span class="rred">' + data + '</span>');
                                     valid = false;
                                 }
                             });
                         }

                         $('.TextbrowseOverlap').val('');
                     });

            $(document).on('click', '.TextbrowseOverlap', function () {
                $('.FileImportAssets').trigger('click');
            });
        });
    </script>

    <style type="text/css">
        .assetImportResults {
            float: left;
            width: 95%;
            height: 100px;
            overflow-y: scroll;
            border: 1px solid #B6B6B6;
        }

        .CodeMirror {
            width: 95%;
        }

        .assetImportResults {
            height: 225px;
        }

            .assetImportResults span {
                float: left;
                width: 100%;
            }

        #frmImportAssets {
            height: 300px;
        }

        #uploadImportAssets {
            width: 410px;
            float: left;
            position: relative;
        }

            #uploadImportAssets + input, #uploadImportAssets + textarea {
                float: left;
                margin-right: 12px;
                position: relative;
            }

        .FileImportAssets {
            opacity: 0;
            z-index: 2;
        }

        #ButtonBrowseOverlap {
            position: absolute;
            left: 169px;
            top: -2px;
            width: 70px;
            background-color: #E6E6E6;
            color: #333333;
        }

        .TextbrowseOverlap {
            position: absolute;
            left: -1px;
            cursor: pointer;
        }
    </style>
</asp:Content>
