/*
 * Streams the client-side JavaScript of a helpdesk ticket page as the response body instead of
 * HTML. FrameworkInitialize marks the response as UTF-8 script and switches on request validation.
 * Render then builds one script from verbatim string blocks, splicing in the path prefix, texts
 * from Tr and TrPlain, the user's date formats, and alternative fragments chosen by dark mode,
 * ticket edit rights and the user's roles. With access=1 the full ticket script is written,
 * otherwise only a menu-layout block, and both end with shared search and attachment handlers. In
 * the script, window.t holds the one timer handle that every action reuses to schedule the
 * Getnewnotes poll.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;


/// <summary>
/// IReadOnlySessionState requests the session in read-only mode, so this handler does not take the
/// exclusive session lock that a handler with writable session state takes.
/// </summary>
public class js_ticket_js_aspx : System.Web.UI.Page, IReadOnlySessionState
{
    /// <summary>
    /// Runs before the page lifecycle events, so the content type, encoding and request validation
    /// are fixed before Render writes anything.
    /// </summary>
    protected override void FrameworkInitialize()
    {
        // The base call comes first, so the settings below are applied on top of whatever it
        // prepares.
        base.FrameworkInitialize();
        // The body is script, so the response is labelled text/javascript rather than the page
        // default of text/html.
        ContentType = "text/javascript";
        // UTF-8 lets non-ASCII characters in the spliced translations reach the browser as
        // written.
        ResponseEncoding = "utf-8";
        // Render never calls base.Render, so no hidden view-state field is ever written. View
        // state is switched off to match the script-only output.
        EnableViewState = false;
        // No controls are rendered and no postbacks are handled, so there are no posted values for
        // event validation to check.
        EnableEventValidation = false;
        // Render later reads CultureInfo.CurrentCulture's ShortTimePattern for the datetimepicker
        // after replacing 'tt' with 'TT' (for example 'h:mm tt' becomes 'h:mm TT'), so the culture
        // has to be settled before Render runs.
        InitializeCulture();
        // Flags the request collections for validation. Later reads of Request["access"] and
        // Request["tid"] in Render then raise HttpRequestValidationException on markup-like input
        // instead of returning it.
        Request.ValidateInput();
    }

    /// <summary>
    /// Translation helper for text placed between single quotes inside the emitted JavaScript, such
    /// as CustomAlert messages and dialog titles. It passes the JavaScript encoding mode to
    /// LS.Tr.Do.
    /// </summary>
    private static string Tr(string text)
    {
        // The result is inserted unchanged between quote marks in the script, so any quote
        // handling has to come from the encoding mode chosen here.
        return LS.Tr.Do(text, LS.Tr.TranslationEncoding.JavaScript);
    }

    /// <summary>
    /// The same lookup with no encoding mode. Its results go into double-quoted literals and into
    /// HTML table cells built in script, and in a few places they pass through
    /// HttpUtility.JavaScriptStringEncode first.
    /// </summary>
    private static string TrPlain(string text)
    {
        return LS.Tr.Do(text, LS.Tr.TranslationEncoding.None);
    }

    /// <summary>
    /// Writes the whole response as one script through successive writer.Write calls, without
    /// base.Render. Several fragments stop in the middle of a JavaScript function and the next
    /// Write continues it, so braces and quotes must balance across the pieces, not within each
    /// one. Inside the @ verbatim strings a doubled quote becomes one double quote in the output,
    /// so JavaScript "x" is written ""x"" here and must stay doubled when edited.
    /// </summary>
    protected override void Render(HtmlTextWriter writer)
    {
        // Expires is given in minutes: 1440 * 7 = 10080 minutes, that is seven days. The next line
        // then sets the cacheability to NoCache.
        Response.Expires = 1440 * 7;
        Response.Cache.SetCacheability(System.Web.HttpCacheability.NoCache);
        // Read once per request. It selects only which colour literals are written into the
        // note-type handler, the poll's team colour and the team-change callback, so a change of
        // dark mode shows only when the script is loaded again.
        bool darkmode = LS.User.Current().DarkMode;
        // Prepended to root-relative paths such as helpdesk/HelpdeskActions.aspx and
        // images/delete.png. A few URLs in the script, such as
        // HelpdeskActions.aspx?action=pollticket and Tickets.aspx, are written without it and
        // resolve against the page that loads the script.
        string prefix = LS.General.PathPrefix();

        // "1" selects the full interactive ticket script. Any other value, or none, writes only
        // the small menu-layout ready block. The search, attachment-deletion and last-note
        // handlers after this branch are written in both cases.
        if (Request["access"] == "1")
        {
            // Opens the full script with its shared state: attachment counters, stuckonmessage,
            // the pollingticket guard of Getnewnotes, addingnote and isinternal (sent with each
            // poll), and maxnotesperpage = 50. In ready, a keyup in the editor strips tags; once
            // more than 3 characters remain or a file is listed, it sets addingnote and polls in
            // 150 ms ('<p>Hi</p>' leaves 2, so it does not). #frmmail becomes an ajaxForm carrying
            // the anti-forgery token. On success, stuckonmessage lets sendmessreload reload after
            // 3000 ms unless complete, which clears the editor and counters and repolls, resets
            // the flag first.
            writer.Write(@"
    var d = $(document);
    window.inlineattachmentteller = 0;
    window.templateattachmentteller = 0;
    stuckonmessage = false;
    var pollingticket = false;
    var currentTab = 1;
    window.addingnote = false;
    window.isinternal = false;
    window.maxnotesperpage = 50;
    window.sendfileteller = 0;
    window.sendfiles = undefined;
    window.fileErrors = '';
        
    d.ready(function () {
        $('#menuheader').parent().before('<a id=""topanchor"" name=""topanchor"">&nbsp;</a>');
        $('#hdMenuLeft').html($('#userdataleft'));
        $('#userdataleft').show();
        if(window.isagent && window.custompage == ""1""){
            $('#extraUserData').load('" + prefix + @"helpdesk/CustomPages/CustomPage.aspx?username=' + fromusername + '&email=' + fromemail + '&tid=' + window.ticketid);
        }
            
        $('#fastactionsbar > div:nth-child(2)').css('width', '197px');
            
        if (window.subtype != 3){
            if($(""#txtmail"").length != 0) createCLeditor('txtmail', 'MultiFile1_wrap_list', 'inlineattachments', 942, 280);
            
            $("".cleditorMain iframe"").contents().find('body').bind('keyup',function(){
                if ($(""#notetype"").val() == 2) {
                    window.isinternal = true;
                } else {
                    window.isinternal = false;
                }
                if(!window.addingnote && ($("".cleditorMain iframe"").contents().find(""body"").html().toString().replace(/<(?:.|\n)*?>/gm, '').length > 3 || $('#MultiFile1_wrap_list').children().length > 0)) {
                    window.addingnote = true;
                    window.t = setTimeout(Getnewnotes, 150);
                }
            });
        }

        $(""#description"").TextAreaExpander(50, 9999);

        setPersonalMenu(Isetpersonal ? ""1"" : ""0"");
        
        setTimeout(function() {if ($('.systemnote').length > 0 || $('.outsidenote').length > 0) $('#hidesystemnotes').closest('table').show();}, 100);

        //multifile
        //#frmmail
           
        var bar = $('.bar');
        var percent = $('.percent');
        var status = $('#status');
            
        //currency
        $('input.currency').currencyInput();

        var style = $('<style>.MultiFile-wrap input { width: 0px; height: 0px; }</style>');
        $('html > head').append(style);

        var verificationToken = $('input[name=""__RequestVerificationToken""]').val();
        if (verificationToken === undefined || verificationToken === '') {
            CustomAlert('A verification error occurred. Please logout and login again.', 'Warning', 'warning');
        }

        $('#frmmail')
            .prepend('<input type=""hidden"" name=""__RequestVerificationToken"" value=""' + verificationToken + '""/>')
            .ajaxForm({
            beforeSend: function() {
                $.blockUI({ 
                    message: $('.progress').show(),
                    onUnblock: function(){ $('.progress').hide(); } ,
                    fadeIn: 300, 
                    fadeOut: 700, 
                    showOverlay: false, 
                    css: { 
                        width: null,
                        border: 'none', 
                        padding: '4px', 
                        backgroundColor: '#000', 
                        '-webkit-border-radius': '5px', 
                        'border-radius': '5px',
                        '-moz-border-radius': '5px', 
                        opacity: 0.75, 
                        color: '#fff' }
     
                }); 
                status.empty();
                var percentVal = '0%';
                bar.width(percentVal);
                percent.text(percentVal);
            },
            uploadProgress: function(event, position, total, percentComplete) {
                var percentVal = percentComplete + '%';
                bar.width(percentVal);
                percent.text(percentVal);
            },
            success: function() {
                var percentVal = '100%';
                bar.width(percentVal);
                percent.text(percentVal);
                stuckonmessage = true;
                setTimeout(sendmessreload, 3000);
            },
            complete: function(xhr) {
                $('input.multi').MultiFile('reset'); //reset multi
	            
                try{
                    //check on error
                    var json = $.parseJSON(xhr.responseText);
                    if(json.Error) {
                        CustomAlert(json.Emsg.includes('anti-forgery token') ? 'A CSRF error occurred. Please refresh the web page and try again.' : json.Emsg, 'Error during sending note', 'error');
                        Getnewnotes();
                    }
                    else {
                        window.onbeforeunload = null;
                        if($('#frmmail').attr('data-ret') == '1') {
                            window.location = 'Tickets.aspx?c=' + window.ticketid + '&fid=' + window.prevtab;
                        }
                        else if($('#frmmail').attr('data-ret2') == '1') {
                            window.location.reload();
                        }

                        if(json.AddedRows.length > 0) {
                            $('.Cstate').css('background-color', json.AddedRows[0][0]);
                            $('.Cstate').html(json.AddedRows[0][1]);
                        }
                        $(""#txtmail"").text("""");
                        $("".cleditorMain iframe"").contents().find(""body"").html('');
                        $(""#txtmail"").cleditor()[0].updateTextArea();
                        $('#txtmail').cleditor()[0].updateFrame();
                        $('#inlineattachments').val(0);
                        window.inlineattachmentteller = 0;
                        $('.inlineattachment').remove();
                        $('#templateattachments').val(0);
                        window.templateattachmentteller = 0;
                        $('.templateattachment').remove();
                        
                        $('#txtmail').closest('#dropeditortxtmail').css('height', '280px');
                        $('#txtmail').closest('#dropeditortxtmail').find('iframe, #dropzonetxtmail, textarea').css('height', '253px');

                        clearTimeout(window.t);
                        Getnewnotes();

                        removeTicketNotification(window.ticketid);
                    }
                }
                catch(ex) {
                    if(xhr.responseText == '') CustomAlert('" + Tr("Unexpected error occurred") + @".', ""Error"", ""error""); 
                    else CustomAlert(xhr.responseText, ""Error"", ""error"");
                }
                $.unblockUI();
                titlealign();
                $('.sendmessage').removeClass('disabled');
                stuckonmessage = false;
            }
        });
            
        function sendmessreload() {
            if(stuckonmessage) window.location.reload();
        }

        if(window.mayChangeState === '0') {
            
            $('#closetickets').remove();
            $('#closeticket2').remove();
        }
        else {
            if(window.ticketstateid == ""1"" || (!window.isagent&& window.requiredfields)) $('#closeticket2').hide();
            else $('#closeticket2').show();

            if(!window.isagent && window.requiredfields) {$('#closeticket2').remove(); $("".closeticketli[data-id='1']"").remove();}
        if (!window.isagent || (!window.otheragentstates && !window.agentofticket) || subtype === '2' || subtype == '3') $('#closeticket2').remove();
        }

        if(!(window.isagent && window.alterclient) && window.addccusers)
        {
            $('.clientaddccclient').show();
        }

        //remove task 
        d.on(""click"", ""a.removetask"", function(event) {
            event.preventDefault();
            var dit = this;
            CustomConfirmdialog(htmlEncode('" + Tr("Are you sure you want to remove this event") + @"?'), function (data) {
                if (data) {
                    $.post(dit.href, function(data) {
                        data = JSON.parse(data);
                        $(dit).closest(""tr"").remove();
                        if($('#ticketschedule tr').length == 1){
                            $(""#ticketschedule"").hide();
                            $('#noevents').show();
                        }
                        setLastUpdated();
                        var taskscount = parseInt($('#taskscount').html()) - 1;
                        $('#taskscount').html(taskscount);
                        removeEventNotification(data.ReturnValues.ID);
                    });
                }
                else return false;
            });
        });            
            
        d.on(""click"", ""#assetdetails a.delete"", function(event) {
            event.preventDefault();
            var dit = this;

            CustomConfirmdialog(htmlEncode('" + Tr("Are you sure you want to remove this asset from this ticket") + @"?'), function (data) {
                if (data) {
                    $('#DialogLoader').next().find('.ui-dialog-buttonset button:nth-child(1)').click();

                    $.post(dit.href, function(data2) {
                        var ret = $.parseJSON(data2);
                    
                        if(!ret.Error) {
                            $(dit).closest(""tr"").remove();
                            if($(""#assetdetails tr"").length == 1) {
                                $('#noassets').show();
                                $('#noassets').next().hide();
                            }
                            else $('#noassets').next().show();
                            var assetscount = parseInt($('#assetscount').html()) - 1;
                            $('#assetscount').html(assetscount);
                            setLastUpdated();
                        } else {
                            CustomAlert(ret.Emsg, ""Error during removing from DB..."", ""error"");
                        }
                    });
                }
                else return false;
            });
        });
            
        //toggle task state
        d.on(""click"", ""a.togglestate"", function(event) {
            event.preventDefault();
            var dit = this;

            $.post(this.href, function(data) {
                var ret = $.parseJSON(data);
                $(dit).find(""img"").prop(""src"", """ + prefix + @"images/s""+ret.AddedRows[0][0]+"".png"");
                dit.href = dit.href.substr(0, dit.href.length-1) + ret.AddedRows[0][0];
            });
               

        });


        //Add task
        d.on(""click"",""#addtask"", function(event) {
            event.preventDefault();
            var tmprow = new Object();
            tmprow[window.ticketid] = '';
            StandardDialog($(this).find('a').attr('href'), '" + Tr("Add event") + @"', function (data) {

                var ret = $.parseJSON(data);

                if (!ret.Error) {
                    clearTimeout(window.t);
                    $('.Cstate').css('background-color', ret.AddedRows[0][7]);
                    $('.Cstate').html(ret.AddedRows[0][6]);
                    $(""#noevents"").hide();
                    $(""#ticketschedule"").show();
                    window.t = setTimeout(Getnewnotes, 150);
                }  
                else {
                    $('.verror').html('');
                    if ($('#DialogLoader').parent().find('.ui-dialog-buttonpane .verror').length > 0) $('#DialogLoader').parent().find('.ui-dialog-buttonpane .verror').html($('#DialogLoader').parent().find('.ui-dialog-buttonpane .verror').html() + '<span class=""rred"">' + ret.Emsg + '</span>');
                    else $('#DialogLoader').parent().find('.ui-dialog-buttonpane').prepend('<div class=""verror"" style=""float: left;""><span class=""rred"">' + ret.Emsg + '</span><br></div>');
                    return false;
                }
                 
                    
            }, '" + LS.Strings.UCaseFirst(Tr("Add")) + @"', tmprow,undefined, {preSubmitCheck : function () {
                    if($(""#schedulestate"").val() == 1){
                        var openRequiredFields;
                        $.ajax({
                            url: """ + prefix + @"helpdesk/HelpdeskActions.aspx?action=OpenRequiredFields&ticketids=""+$(""#hiddendata"").val(),
                            type: 'GET',
                            async: false,
                            cache: false,
                            timeout: 30000,
                            success: function(data){ 
                                openRequiredFields = data == ""False"";
                                if(data == ""True""){
                                    CustomAlert(""You can't change the ticket state to closed as long as there are open required fields. Please fill them in first."", ""Info"",""Info"");
                                }
                            }
                        });
                        return openRequiredFields;
                    }
                    return true;
                }, confirmCheck : function(form) {
                                    var message = """";
                                    var start = new moment($(""#startdate"").val() + "" "" + $(""#txtStart"").val(), """ + LS.User.Current().GetJMoment(LS.Enums.DateTimeFormats.DateTime) + @""");
                                    var end = new moment($(""#enddate"").val()  + "" "" + $(""#txtEnd"").val(), """ + LS.User.Current().GetJMoment(LS.Enums.DateTimeFormats.DateTime) + @""");
                                    if (!form.find(""#alllday"").is("":checked"") && moment.duration(end.diff(start)).asDays() > 1) {
                                        message = """ + TrPlain("The event's duration is larger than a day. Are you sure this is correct?") + @""";
                                    }
                                    return message;
                                }
            });


        });

        $("".datepicker"").datetimepicker({ 
            dateFormat: '" + LS.User.Current().JDateFormat + @"', 
            timeFormat:'" + System.Web.HttpUtility.HtmlEncode(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern) + @"'.replace('tt', 'TT'),
            onClose: function() {
                focusoutOrChanged($(this));
            },
            firstDay: window.firstDayOfWeek
        });

        $(document).on('click', '.datepicker', function() {
            $('#ui-datepicker-div').css('z-index', '100');
        });
            
        setDatePickers();
        setTimePickers();

        d.on(""change"", ""#notetype"", function (event) {
            let clEditorBody = $("".cleditorMain iframe"").contents().find(""body"");
            let clEditorHtml = $("".cleditorMain iframe"").contents().find(""html"");
            if ($(this).val() === ""2"") {
                ");
            // The handler being written reacts to #notetype changes; "2" is the internal-note
            // value. This split picks the literals for the editor body, the editor html and the
            // border colour while an internal note is typed: one set for light mode, another for
            // dark mode. Both lead into the same shared lines that follow.
            if (!darkmode)
            {
                // Light-mode literals for the internal-note editor. The ready block also sets the
                // same body colour 500 ms after load when #notetype already holds '2'.
                writer.Write(@"
                    clEditorBody.css(""background-color"", ""#ffffdd"");
                    clEditorHtml.css(""background-color"", ""#ffffdd"");
                    $('#dropeditortxtmail').css('border-color', '#E5E552');
                ");
            }
            else
            {
                // Dark-mode counterparts. They replace the light-mode literals rather than adding
                // to them, so only one set reaches the browser.
                writer.Write(@"
                    clEditorBody.css(""background-color"", ""#262618"");
                    clEditorHtml.css(""background-color"", ""#262618"");
                    $('#dropeditortxtmail').css('border-color', '#595933');
                ");
            }
            // Continues the internal branch. The top border gets the same grey in both modes, and
            // isinternal becomes true for the next poll. The public note's state-change choice is
            // saved in window.publicNoteState and #notestatechange is forced to '-1'. The
            // slim-select widget is rebuilt (the element after the select is removed, then
            // LSSlimSelect runs again) so it shows the value set in code. The else that opens at
            // the end of this fragment is the public-note branch.
            writer.Write(@"
                $('#dropeditortxtmail').css('border-top-color', '#dfdfdf');
                window.isinternal = true;
                window.publicNoteState = $('#notestatechange').val();
                $('#notestatechange').val('-1');
                $('#notestatechange').show().next().remove();
                $('#notestatechange').LSSlimSelect(false);
            } else {
                ");
            // The same dark-mode split for the public-note colours, written into the else branch
            // of the handler.
            if (!darkmode)
            {
                // Light-mode public-note literals: white editor body and html with a grey border.
                writer.Write(@"
                    clEditorBody.css(""background-color"", ""#ffffff"");
                    clEditorHtml.css(""background-color"", ""#ffffff"");
                    $('#dropeditortxtmail').css('border-color', '#dfdfdf');   
                ");
            }
            else
            {
                // Dark-mode public-note literals; as in the internal branch, only one of the two
                // sets is emitted.
                writer.Write(@"
                    clEditorBody.css(""background-color"", ""#323130"");
                    clEditorHtml.css(""background-color"", ""#323130"");
                    $('#dropeditortxtmail').css('border-color', '#999999');
                ");
            }
            // Restores the saved state-change choice only when one exists. Then ready wires the
            // send flow, guarded against double sends by the 'disabled' class on .sendmessage.
            // After checkInputFileSizes, testFileExists reads files in turn with FileReader,
            // advancing sendfileteller on load and on error and collecting unreadable names (three
            // files with the second gone leaves its name in fileErrors and sending stops). Next
            // come continueSendMessage, AddFromOutside, requiredFieldsCheck and sendMessage, which
            // encodes the textarea, submits and decodes it back. The first poll follows 20000 ms
            // after ready, and paging starts when window.notes exceeds 50.
            writer.Write(@"
                $('#dropeditortxtmail').css('border-top-color', '#dfdfdf');
                window.isinternal = false;
                if(window.publicNoteState != undefined) {
                    $('#notestatechange').val(window.publicNoteState);
                    $('#notestatechange').show().next().remove();
                    $('#notestatechange').LSSlimSelect(false);
                }
            }
        });

        d.on('focusout', '#ticketdetailsfrm input:not(.datepicker,.datepicker2,.timepicker,.radio)', function() { focusoutOrChanged($(this)); });
            
        d.on(""change"", ""#ticketdetailsfrm select, #ticketdetailsfrm textarea, #ticketdetailsfrm input.radio"", function(event) {

            focusoutOrChanged($(this));
        });
            
        //change user popup
        $(""#changeuser"").on(""click"", function(event) {
            event.preventDefault();
            StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=selectclient&tid=' + window.ticketid + '&single=1', '" + Tr("Change user") + @"', function (data) {
                var ret = $.parseJSON(data);
                if(!ret.Error) {
                    //change user
                    Changeuser(ret.AddedRows);
                } else {
                    //show error
                    CustomAlert(ret.Emsg, ""Error during saving to DB..."", ""error"");
                }
            }, 'Change');

        });
            

        //#ticketdetailsfrm remove customfield
        d.on(""click"",""#ticketdetailsfrm a.delete"", function(event) {
            event.preventDefault();
            var dit = this;
            $.post(dit.href, function(data) {
                var ret = $.parseJSON(data);
                if(!ret.Error) {
                    window.lasttupdate = undefined;//reset last update
                    $(dit).closest(""tr"").remove();
                } else {
                    CustomAlert(ret.Emsg, ""Error during removing customfield..."", ""error"");
                }
            });

        });

        //sendmessage txtmail
        $("".sendmessage"").on(""click"", function(event) {
            event.preventDefault();
            window.sendfileteller = 0;
            window.fileErrors = '';
            if(!$("".sendmessage"").hasClass('disabled')) {
                $("".sendmessage"").addClass('disabled');
                filesError = checkInputFileSizes($('#frmmail .MultiFile-wrap input'));
                if(filesError != '') CustomAlert('" + TrPlain("The file is too big to upload to the webserver") + @". " + TrPlain("Maximum file size is") + @" ' + parseFloat(window.maxFileSize / 1024).toFixed(2) + 'MB.' + filesError, 'Upload error', 'error');
                else {
                    if(window.FileReader && window.File && window.FileList) {
                        window.sendfiles = $('#frmmail .MultiFile-wrap input').prop('files');
                        if(window.sendfiles != undefined && window.sendfiles.length > 0) testFileExists($(this));
                        else continueSendMessage($(this));
                    }
                    else continueSendMessage($(this));
                }
            }
        });

        function testFileExists(element) {
            if (window.sendfileteller < window.sendfiles.length) {
                if (window.sendfiles[window.sendfileteller]) {
                    var name = window.sendfiles[window.sendfileteller].name;
                    var reader = new FileReader();
                    reader.readAsText(window.sendfiles[window.sendfileteller]);
                    reader.onerror = function() {
                        if(window.fileErrors != '') window.fileErrors += ', ';
                        window.fileErrors += name;
                        window.sendfileteller++;
                        testFileExists(element);
                    };
                    reader.onload = function() {
                        window.sendfileteller++;
                        testFileExists(element);
                    }
                }
            }
            else continueSendMessage(element);
        }

        function continueSendMessage(element) {
            if(window.fileErrors != '') {
                CustomAlert('" + Tr("These files can no longer be found:") + @" ' + window.fileErrors + '.', 'File error', 'error');
                $("".sendmessage"").removeClass('disabled');
            }
            else {
                var message = '';
                $('#txtmail').cleditor()[0].updateTextArea();
                if($('#MultiFile1_list div').length == 0 && $('#txtmail').val().indexOf('<img') == -1 && $(""<div/>"").html($('#txtmail').val()).text() == '') message = htmlEncode('" + Tr("This message appears to contain no attachments or text") + @"') + '.<br/>' + htmlEncode('" + Tr("Are you sure you want to send it") + @"') + '?';
                CustomConfirmdialog(message, function(data) {
                    if (data) {
                        AddFromOutside(element);
                        if (!checkValidity()) valid = false;
                    }
                    else $('.sendmessage').removeClass('disabled');
                }, 4, '', function() {$("".sendmessage"").removeClass('disabled');});
            }
        }
            
        window.t = setTimeout(Getnewnotes,20000);

        $(window).trigger('resize');

        $('#innerticket td').each(function() {
            if($(this).attr('data-items') != '0') $(this).show();
        });

        if(window.isagent)
        {
            var inserts = '<div class=""cleditorGroup""><span id=""insertemplatespan"">';
            if(window.interfacelinks) 
            {
                inserts += '<a style=""margin-right:4px;margin-left:6px;margin-top: 1px;"" href=""#"" id=""insertkblink""></a><p style=""border-right: solid 1px #cccccc; display: block; float: left; margin-top: 5px;"">&nbsp;</p>';
            }
            $('.cleditorToolbar').append(inserts + '<a style=""margin-left: 5px; margin-top: 1px;"" href=""#"" id=""inserttemplate""></a></span></div>');
            $('.cleditorToolbar #inserttemplate').text('" + Tr("Template") + @"');
            if(window.interfacelinks) $('.cleditorToolbar #insertkblink').text('" + Tr("KB link") + @"');
            $('#insertemplatespan').append($('#templateslist'));
            $('#insertemplatespan').append($('#kblinkslist'));
        }

        if($('#closeticket').attr('data-needscheck') != '1') {
            if(!window.isagent)
            { 
                if(!window.canclose) {
                    $('#closeticket').remove();   
                } 
            } else if(!window.otheragentstates && !window.agentofticket)
            {
                $('#closeticket').remove();  
            }
        }

        if($('#ticketoptions ul li').length == 0) $('#ticketoptions').hide();

        $('#dropeditor iframe').attr('contentEditable', 'false');

        $('#notetype').trigger('change');
            
        if(window.isleader || window.altersla) $('#adjustSLAs').show(); 
        else $('#adjustSLAs').remove();

        if(window.isagent && window.altersubscribers) $('#addsubscriber').show();
        else $('#addsubscriber').remove();
            
        titlealign();
            
        if(window.subtype == 3 || window.subtype == 2) 
        {
            if(window.subtype == 3) $('#mailreply').remove();
            $('#ticketoptions').remove();
            $('#editticketdetails').remove();
            $('#subscribedcnt').parent().remove();
            $('#edittickclient').remove();
        }
            
        //paginering
        if(window.notes > window.maxnotesperpage) {
            $('#notesloadingdiv').load('" + prefix + @"helpdesk/TicketNotes.aspx?tid=' + window.ticketid + '&p=' + window.notespage, function() {
                setNoteAnchors();
                $('#notestopdiv ul').show();
                $('#notesbottomdiv ul').show();
                setTimeout(function() {if ($('.systemnote').length > 0 || $('.outsidenote').length > 0) $('#hidesystemnotes').closest('table').show();}, 100);
            }); 
        } else {
            setNoteAnchors();
            $('#notestopdiv').remove();
            $('#notesbottomdiv').remove();
        }
            
        if(window.hasagent) $('#unassign').show();
            
        $("".infoIcon"").tooltip();

        $('#ticketfiles').scrollTop(1000);
            
        if(window.shortcutsenabled)
        {
            $(document.getElementById('txtmailiframe').contentWindow.document).keydown(function(e) {
                if ((e.keyCode == 10 || e.keyCode == 13) && e.ctrlKey)
                {
                    $('.sendmessage[data-ret=""0""]').trigger('click');
                }
            });
        }
        
        if($('#frmmail #notetype').length > 0) $('#frmmail #notetype').LSSlimSelect(false);
        if($('#frmmail #notestatechange').length > 0)$('#frmmail #notestatechange').LSSlimSelect(false);

        var listener = Visibility.change(function (e, state) {
            if ('visible' == Visibility.state()) {
                clearTimeout(window.t);
                window.t = setTimeout(Getnewnotes, 250);
            }
        });

        $('#ticketsubject').css('width', 925 - $('#titledataleft').width() - $('#ticketsubject').prev().width() - $('#ticketsubject').prev().prev().width() - 45 - ($('#despamify').length > 0 ? ($('#despamify').width() + $('#despamify').prev().width() + 35) : 0) + 'px');
            
        if ($('#notetype').val() == '2') {
            setTimeout(function() { $("".cleditorMain iframe"").contents().find(""body"").css(""background-color"", ""#ffffdd""); }, 500);
        }
            
        if (navigator.userAgent != undefined && /chrome/.test(navigator.userAgent.toLowerCase())) {
            $('.MultiFile-list').css({ 'float': 'left' });
        }

            
        window.onbeforeunload = function() {
            if($("".cleditorMain iframe"").length > 0){
                if ($("".cleditorMain iframe"").contents().find(""body"").html().toString().replace(/<(?:.|\n)*?>/gm, '').length > 3) {
                    return ""Continue without saving?"";
                }
            }
        };

        $('#subscribedinfo table tr').each(function() {
            if($(this).attr('data-uid') == window.userid) $('.addsubscriber[data-type=""-1""]').hide();
        });
            
        if (window.alterfollowup && window.isagent) 
        {
        if($.trim($('#singlefollowup span').html()) != '') {
            $('#singlefollowup span').attr('class', 'btn').css('margin-top', '-4px').append('<b>&nbsp;&#x25BE;</b>');;
        }
        $(document).on('click', '#singlefollowup', function(e) {
            e.stopPropagation();
            $('#ticketoptions ul').hide();
            if($('#pagealterfollowup').css('display') != 'none') $('#pagealterfollowup').hide();
            else {
                var followUpTop = parseInt($('#TopBar').length > 0 ? $('#TopBar').height() : $('.topbar').height()) + 43;
                $('#pagealterfollowup').css({ 'top': followUpTop + 'px', 'left': $('#singlefollowup').offset().left + 10 + 'px' }).slideDown(""fast"");
            }
        });
        }
            
        if(window.edit) { $('#editticketdetails').trigger('click'); }

        $(document).on('errot', '#hdcontent img', function () {
            if(parseInt($(this).attr('data-imgtest') === undefined ? 0 : $(this).attr('data-imgtest')) < 6) setTimeout($.proxy(function() {
                $(this).attr('src', $(this).attr('src'));
                $(this).attr('data-imgtest', parseInt($(this).attr('data-imgtest') === undefined ? 0 : $(this).attr('data-imgtest')) + 1);
            }, this), 10000);
        });
        
        $('.expandablenotespan').each(function() {
            $(this).closest('.expandablenotediv').find('*:not(.expandablenotespan)').hide();
            $(this).closest('.expandablenotediv').prepend($(this));
            $(this).find('*').show();
        });
        
        if (window.editingUsers != '') {
            $('#beingedited').html('<table><td>" + Tr("This ticket is being edited by") + @": ' + window.editingUsers + '</td><td style=""width: 25px;"">......</td></table>');
            $('#beingedited').show();
            $('#beingedited table tr td:nth-child(2)').textwriter(' ', 700);
        }
    });
    /* END DOC READY */

    $(window).scroll(function(){
        var sticky = $('#dropeditortxtmail .cleditorToolbar'),
            scroll = $(window).scrollTop(),
            spaceFiller = ""<div id='spaceFiller' style='height: 27px'></div>"";

        sticky.attr(""style"",""height:27px;"")
        if ($(""#dropzonetxtmail"").offset() != undefined && scroll >= $(""#dropzonetxtmail"").offset().top - 137){
            sticky.addClass('fixed');
            if($(""#spaceFiller"").length == 0){
                sticky.before(spaceFiller);
            }
        } else{
            sticky.removeClass('fixed');
            $(""#spaceFiller"").remove();
        }
        if ($(""#dropzonetxtmail"").offset() != undefined && scroll >= $(""#dropzonetxtmail"").offset().top + $(""#dropzonetxtmail"").height() - 157){
            sticky.removeClass('fixed');
            $(""#spaceFiller"").remove();
        }

    });
        
    function sendMessage() {
        //Send message -> clear refresh timeout, save to db, display, start timeout
        clearTimeout(window.t);
        //Save things
        $(""#txtmail"").val(htmlEncode($(""#txtmail"").val()));
        $(""#frmmail"").submit();
        $(""#txtmail"").val(htmlDecode($(""#txtmail"").val()));
        if(!window.sortascending) $(window).scrollTop($(window).scrollTop() + $('#mailreply').height());
    }
       
    function AddFromOutside(element) {
        if($('.outsidenote').length > 0 && $('#notetype').val() == '1') {
            StandardAppendDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=addfromoutside&id=' + window.ticketid, '" + Tr("Add CC user") + @"?', function (data) {
                var ret = $.parseJSON(data);
                if(ret.Error) {
                    CustomAlert(ret.Emsg, ""Error while sending note"", ""error"");
                    $("".sendmessage"").removeClass('disabled');
                }
                else {
                     requiredFieldsCheck(element);
                }
            }, 'Send');
            $('.sendmessage').removeClass('disabled');
        }
        else requiredFieldsCheck(element);
    }
    
    function requiredFieldsCheck(element) {
        $('#frmmail').attr('data-ret', element.attr('data-ret'));
        if($('#innerticket > table tr td.last-child').prev().hasClass('selected')) $('#innerticket > table tr td:first-child').trigger('click');
        var state = $(""#notestatechange"").val();
        var noteType = $(""#notetype"").val();
        var reqFieldsFilledIn = true;
                    
        if(state == 1){
            $.ajax(
            {
                url: """ + prefix + @"helpdesk/HelpdeskActions.aspx?action=OpenRequiredFields&ticketid="" + window.ticketid,
                async: false,
                method: ""GET""
                            
            }).done(function(data) {
                reqFieldsFilledIn = data != ""True"";
            });
        }
                    
        if(reqFieldsFilledIn){
            sendMessage();
        }else{
            StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=savefrmticket&id=' + window.ticketid + '&closing=1' + '&sendingNote=1', '" + Tr("Custom Fields") + @"', function (data) {
                data = $.parseJSON(data);
                if (data.Error) {
                    CustomAlert(data.Emsg, 'Error', 'error');
                }
                else {
                    sendMessage();
                    if(data.ReturnValues.DeleteNotification) removeTicketNotification(window.ticketid); 
                }
            }, undefined, undefined, undefined, {preSubmitCheck : function (){
                var valid = true;
                valid = checkRequiredFields();
                if($(""#state"").val() == 1 && !checkRequiredOnClosingFields()){
                    valid = false;
                }
                return valid;
            }, closeAction : function(){
                alteredCustomfields = new Object();
            }
            });
            $('.sendmessage').removeClass('disabled');
            }
}


    function setNoteAnchors() {
        //scroll notes to last
        $('#gototop').parent().remove();
        $('#noteanchor').remove();
        if(window.sortascending)
        {
            $('#notes').animate({""scrollTop"": $('#notes')[0].scrollHeight}, ""fast"");
            /* anchors */
            $('#mailreply').before('<span style=""margin-left: 20px; float: left;""><a href=""#topanchor"" id=""gototop"" name=""gototop"" class=""btn"" style=""font-family:Arial,sans-serif;font-size:12px;text-decoration:none;color:#0084B4;""><img align=""absbottom"" src=""" + prefix + @"images/arrowtop.png"" alt="""" width=""16"" height=""16""\/> ' + $('<div/>').text('" + Tr("Go to top") + @"').html() + '<\/a><\/span>');
            $('#notesloadingdiv > div:nth-child(' + ($('#notesloadingdiv').children().length) + ')').prepend('<a name=""noteanchor"" id=""noteanchor""></a>');
        } else
        {
            var notes = $('#notes');
            $('#mailreply').after(notes);
            /* anchors */
            $('#notesloadingdiv').append('<span style=""float: left;""><a href=""#topanchor"" id=""gototop"" name=""gototop"" class=""btn"" style=""font-family:Arial,sans-serif;font-size:12px;text-decoration:none;color:#0084B4;""><img align=""absbottom"" src=""" + prefix + @"images/arrowtop.png"" alt="""" width=""16"" height=""16""\/> ' + $('<div/>').text('" + Tr("Go to top") + @"').html() + '<\/a><\/span>');
            $('#notesloadingdiv').prepend('<a name=""noteanchor"" id=""noteanchor"" ></a>');
        }
        $(window).scroll();
    }

    function Changeuser (vals) {

        $.post('HelpdeskActions.aspx?action=changeuser&tid=' + window.ticketid + '&uid=' + vals[0][0], function(data) {
            data = JSON.parse(data);
            if(data.Error) {
                CustomAlert(data.Emsg, 'Error', 'error');
            }else{
                Getnewnotes();
            }
        });
    }

    function Addasset(assetid, assetname,typeicon) {
        var buffer = ""<tr><td></td>"" +
            ""<td align=\""left\"" valign=\""top\"" class=\""stippel\"">"" +
            ""<img src=\""" + prefix + @"images/"" + typeicon + ""\"" width=\""10\"" height=\""10\"" hspace=\""3\"" vspace=\""2\"" /></td>"" +
            ""<td align=\""left\"" valign=\""top\"" class=\""stippel\"">"";
        if (window.assetmanagement)
        {
            buffer += ""<a class=\""popup\"" rel=\"""" + assetid + ""\"" href=\""" + prefix + @"Asset.aspx?AssetID="" + assetid + ""\"">"" + $('<div/>').text(assetname).html().replace(/""/g, '&quot;') + ""</a><br />"";
        } else
        {
            buffer += $('<div/>').text(assetname).html();
        }
            
        buffer += ""</td><td><a href=\""HelpdeskActions.aspx?Action=delasset&tid="" + window.ticketid + ""&assetid=""+assetid+""\"" class=\""delete\""><img alt=\""\"" src=\""" + prefix + @"images/delete.png\"" width=\""10\"" height=\""10\""></a></td></tr>"";
        $(""#assetdetails table tbody"").append(buffer);
        $('#noassets').css('display', 'none');
        $('#noassets').next().show();
        setLastUpdated();
        var assetscount = parseInt($('#assetscount').html()) + 1;
        $('#assetscount').html(assetscount);
        $('#innerticket > table tr td:nth-child(2)').show();
    }

    function Getnewnotes() {
        if (!pollingticket) {
            pollingticket = true;
            clearTimeout(window.t);
            if (window.subtype == 3){
                window.addingnote = false;
            }else {
                if ($("".cleditorMain iframe"").contents().find(""body"").html().toString().replace(/<(?:.|\n)*?>/gm, '').length > 3 || $('#MultiFile1_wrap_list').children().length > 0) {
                    
                    window.addingnote = true;
                } else {
                    window.addingnote = false;
                }
            }

            if ('visible' == Visibility.state()) {
                $.ajax({
                    url: ""HelpdeskActions.aspx?action=pollticket"",
                    type: ""POST"",
                    data: {
                        tid: window.ticketid,
                        lastnoteid: window.lastnoteid,
                        lastfileid: window.lastfileid,
                        lastscheduleid: window.lastscheduleid,
                        editmode: ($('#ticketisbeingedited').html() == undefined ? 0 : 1),
                        addingnote: (window.addingnote ? ""1"" : ""0""),
                        isinternal: window.isinternal
                    },
                    dataType: ""json"",
                    success: function(data) {
                        if (data.Redirect == true) window.location.href = ""/helpdesk/Tickets.aspx"";
                        sendstatus = data.Status;
                        if (window.lasttupdate != undefined && window.lasttupdate != data.LastUpdate) {
                            window.ticketchanged = true;

                        } else {
                            window.ticketchanged = false;
                        }
                        if (window.lasttupdate == undefined) window.lasttupdate = data.LastUpdate;

                        window.editrestriction = data.EditRestriction;

                        if (data.EditingUsers != '') {
                            $('#beingedited').html('<table><td>" + Tr("This ticket is being edited by") + @": ' + data.EditingUsers + '</td><td style=""width: 25px;"">......</td></table>');
                            $('#beingedited').show();
                            $('#beingedited table tr td:nth-child(2)').textwriter(' ', 700);
                        } else {
                            $('#beingedited').html('');
                            $('#beingedited').hide();
                        }
    
                        $.each(data.Lastnotes, function(key, value) {
                            //Lastnotes: [0]=noteid, [1]=notetype, [2]=note, [3]=date, [4]=userid, [5]=email, [6]=userdomain, [7]=username, [8]=Displayname
                            if (window.lastnoteid < parseInt(value[0])) window.lastnoteid = parseInt(value[0]);
                            if(window.sortascending){
                                var lastIndex = $('#notestopdiv ul li a').last().html();
                                if(window.notespage != lastIndex && lastIndex != undefined) {
                                    movePage(lastIndex);
                                }
                            }else {
                                var firstIndex = $('#notestopdiv ul li a').first().html();
                                if(window.notespage != firstIndex && firstIndex != undefined) {
                                    movePage(firstIndex);
                                }
                            }
                            if (value[1] == ""1"") {
                                Addpublicnote(value[7], value[6], value[8], value[3], value[2], value[0], value[9], value[4], value[10], value[11], value[12], value[13]);
                            } else if (value[1] == ""2"") {
                                Addinternalnote(value[7], value[6], value[8], value[3], value[2], value[0], value[9], value[4], value[10], value[11], value[13]);
                            }
                        });
    
                        $.each(data.Lastfiles, function(key, value) {
                            // Lastfiles: [0]= uid, [1]=filename, [2]=icon, [3]= fileid
                            if (window.lastfileid < parseInt(value[3])) window.lastfileid = parseInt(value[3]);
                            AddFile(value[0], value[1], value[2], value[4], value[5], value[6], value[7]);
                            $('#contfiles').parent().show();
                        });
                        $.each(data.Lastschedules, function(key, value) {
                            // Lastschedules: [0]=scheduleid, [1]=title, [2]=date, [3]=description
                            if (window.lastscheduleid < parseInt(value[0])) window.lastscheduleid = parseInt(value[0]);
                            AddSchedule(value[0], value[1], value[2], value[3], value[4], value[5], value[6], value[7], value[8], value[9], value[10]);
                        });

                        $.each(data.DeletedAttachments, function(key, value) {
                            // DeletedAttachments: [0]=fileid
                            $('.attach a[data-id=' + value[0] + ']').parent().remove();
                        });

    

                        if (data.TicketData[0] != '') {
                            $('.Cagent').html('<img alt="""" src=""" + prefix + @"images/' + data.AgentImg + '"" align=""absbottom"" width=""16"" height=""16""/> ' + data.TicketData[0]).attr('title', htmlEncode('" + System.Web.HttpUtility.HtmlEncode(Tr("Agent")) + @": ') + data.TicketData[0]);
                            $('#unassign').show();
                        } else {
                            if(window.isagent && window.assignself && window.editrights){
                                $('.Cagent').html('<a href=""#"" id=""pickthisup"" class=""btn""><img alt="""" src=""" + prefix + @"images/user--arrow.png"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;' + htmlEncode('" + Tr("Pick up") + @"') + '</a>');
                            } else {
                                $('.Cagent').text('" + Tr("Unassigned") + @"');
                            }
                        }
                        $('.Cstate').attr('style', 'white-space: normal;' + data.TicketData[4]);
                        if (data.TicketData[5] == '1') $('#closeticket2').hide();
                        else $('#closeticket2').show();
                        $('.Cstate').html(data.TicketData[3]);
                        $('.Ctype').html(data.TicketData[6]);
                        $('.Ctype').prev().attr('src', '" + prefix + @"helpdesk/icons/' + data.TicketData[7]);
    
                        $('link[rel=""shortcut icon""]').attr('href', '" + prefix + @"helpdesk/icons/' + data.TicketData[7]);
                        var link = $('link[rel=""shortcut icon""]').clone();
                        $('link[rel=""shortcut icon""]').remove();
                        document.getElementsByTagName('head')[0].appendChild(link.get(0));

                        $('#tickettabs .selectedtab a:first-child img').attr('src', '" + prefix + @"helpdesk/icons/' + data.TicketData[7]);

                        $('.Cteam').html(data.TicketData[8]);
                        ");
            // Inside the Getnewnotes success handler. Getnewnotes returns at once while
            // pollingticket is set and recomputes addingnote from the editor (subtype 3 always
            // sends false). Only in a visible tab does it post pollticket with the highest note,
            // file and schedule ids seen; each returned row raises its id, so the next poll asks
            // only for newer rows. A hidden tab skips the request and reschedules in 20000 ms, and
            // Visibility.change repolls 250 ms after the tab shows again. New notes move the view
            // to the last page when ascending or the first when descending.
            if (!darkmode)
            {
                // TicketData[9] is the team colour. In dark mode this css call is not written, and
                // .Cteam keeps the colour it already has.
                writer.Write(@"$('.Cteam').css('color', data.TicketData[9]);");
            }
            // Finishes the poll; it clears pollingticket and reschedules in 20000 ms, and the
            // error path does the same, so one failed request does not stop polling. Functions
            // written after it build rows from server data. Addpublicnote and Addinternalnote skip
            // ids already shown, prepend when descending and append otherwise. AddFile always adds
            // the link to its note but to #ticketfiles only if no entry has the same data-hash.
            // getHistory turns Emsg minutes into days, hours and minutes (1565 gives 1, 2, 5), and
            // updateHistory refetches every 30000 ms while tab 5 shows.
            writer.Write(@"
                        $('.Cpriority').css('background-color', data.TicketData[10]);
                        $('.Cpriority').attr('title', '" + Tr("Priority") + @": ' + data.TicketData[11]);
                        $('.Cpriority2').html('<b>' + htmlEncode('" + Tr("Priority") + @"') + ':</b> ' + data.TicketData[11]);

                        var txt = $("".cleditorMain iframe"").contents().find(""body"").html();
                        if (data.TicketData[5] == '1' && (txt == """" || txt == '<br>')) $('#mailreply').hide();
                        if (data.TicketData[5] != '1' && $('#mailreply').attr('data-addable') == '1') $('#mailreply').show();

                        if (data.updateText != '') $('#lastupdatedtime').html(data.UpdateText);

                        if (data.AddingNotes > 0) {
                            if (data.AddingNotes > 1) $('#addingnotes').html('<table><td>' + data.AddingNotes + ' " + Tr("other users are adding a note") + @"</td><td>(' + data.NoteUsers + ')</td><td>......</td></tr></table>');
                            else $('#addingnotes').html('<table><tr><td> 1 " + System.Web.HttpUtility.JavaScriptStringEncode(TrPlain("other user is adding a note")) + @"</td><td>(' + data.NoteUsers + ')</td><td>......</td></tr></table>');
                            $('#addingnotes').css('visibility', '');
                            $('#addingnotes table tr td:nth-child(3)').textwriter(' ', 700);
                        } else {
                            $('#addingnotes').html('');
                            $('#addingnotes').css('visibility', 'hidden');
                        }

                        $.each(data.EditedNotes, function(key, value) {
                            $("".editnote[data-id='"" + value[0] + ""']"").parent().parent().parent().find('.notetext').html(value[1]);
                            if (value[2] == '1' && $("".editnote[data-id='"" + value[0] + ""']"").parent().parent().find('.editnotehistory').html() === undefined) {
                                $("".editnote[data-id='"" + value[0] + ""']"").parent().before('<span  style=""float: right; margin-right: 5px; margin-top: 5px; margin-left: 5px;""><a href=""#"" class=""editnotehistory"" data-id=""' + value[0] + '"" title=""" + System.Web.HttpUtility.JavaScriptStringEncode(TrPlain("Note editing history")) + @"""><img alt="""" src=""" + prefix + @"images/user_edit_info.gif"" width=""16"" height=""16""/></a></span>');
                            }
                        });

                        if (data.SLA != '') {
                            $('#singleslastatus').html(data.SLA);
                            $('#singleslastatus').show();
                            $('#increaseslatime').show();
                            $('#removesla').show();
                        } else {
                            $('#singleslastatus').hide();
                            $('#increaseslatime').hide();
                            $('#removesla').hide();
                        }

                        $('#ticketage').html(data.Age);

                        $('#subscribedinfo tbody tr').remove();
                        var selfsubfound = false;
                        $.each(data.Subscribers, function(key, value) {
                            if(value[5] == window.userid) {
                                selfsubfound = true;
                                $('.addsubscriber[data-type=""-1""]').hide();
                            }
                            var tr = '<tr data-sid=""' + value[0] + '""><td>';
                            if(window.assetmanagement){
                                if(!(value[3] == ""Unauthenticated"" && value[4] == "".."")){
                                    tr += '<a class=""popup clientname"" rel=""u||' + encodeURIComponent(value[4]) + '||' + encodeURIComponent(value[3]) + '"" href=""" + prefix + @"user.aspx?username=' + encodeURIComponent(value[3]) + '&amp;userdomain=' + encodeURIComponent(value[4]) + '"">' + $('<div/>').text(value[2]).html() + '</a>';
                                }else {
                                    tr += '<span style=""float: left; font-weight: bold;"">' + $('<div/>').text(value[2]).html() + '</span>';
                                }
                            } else{
                                tr += '<span style=""float: left; font-weight: bold;"">' + $('<div/>').text(value[2]).html() + '</span>';
                            }
                            tr += '</td>';
                            tr += '<td style=""text-align: center; ' + (value[1] != '1' ? 'opacity: 0.25; filter: alpha(opacity=25);' : '') + '"" data-type=""1"" class=""subscriptionitem""><img alt="""" src=""" + prefix + @"images/agent.png"" width=""16"" height=""16""/></td>';
                            tr += '<td style=""text-align: center; ' + (value[1] != '2' ? 'opacity: 0.25; filter: alpha(opacity=25);' : '') + '"" data-type=""2"" class=""subscriptionitem""><img alt="""" src=""" + prefix + @"images/note.gif"" width=""16"" height=""16""/></td>';
                            tr += '<td style=""text-align: center; ' + (value[1] != '3' ? 'opacity: 0.25; filter: alpha(opacity=25);' : '') + '"" data-type=""3"" class=""subscriptionitem""><img alt="""" src=""" + prefix + @"images/eye.png"" width=""16"" height=""16""/></td>';
                            if (window.isagent && window.altersubscribers) 
                            { 
                                tr += '<td style=""text-align: center;"" data-type=""0"" class=""subscriptionitem""><img alt="""" src=""" + prefix + @"images/delete.png"" width=""10"" height=""10""/></td>'; 
                            }
                            tr += '</tr>';
                            $('#subscribedinfo tbody').append(tr);
                        });
                        if(!selfsubfound) $('.addsubscriber[data-type=""-1""]').show();

                        if ($('#subscribedinfo tbody tr').length > 0) {
                            $('#subscribedcnt').parent().show();
                            $('#subscribedcnt').html($('#subscribedinfo tbody tr').length);
                        } else {
                            $('#subscribedcnt').parent().hide();
                            if ($('#subscribedcnt').parent().hasClass('selected')) {
                                $('#innerticket tbody tr td:first-child').trigger('click');
                            }
                        }

                        if (data.Flag != '') {
                            $('#singlefollowup a').html('<img align=""absbottom"" src=""" + prefix + @"images/flag_' + data.Flag.split('|')[1] + '.png"" alt="""" width=""16"" height=""16""/>&nbsp;' + htmlEncode('" + Tr("Follow up") + @"') + ' ' + (data.Flag.split('|')[1] == 'blue' ? '' : ': ' + (data.Flag.split('|')[0] == '0' ? htmlEncode('" + Tr("today") + @"') : (data.Flag.split('|')[0] + ' ' + htmlEncode('" + Tr("days") + @"') + '&nbsp;&#x25BE;'))));
                            if (data.Flag.split('|')[0] != 'blue' && data.Flag.split('|')[0] < 0) {
                                $('#singlefollowup span').css('color', '#ff0000');
                            } else {
                                $('#singlefollowup span').css('color', '#000000');
                            }
                            $('#singlefollowup').css('display', 'inline-block');
                        } else {
                            $('#singlefollowup span').html('');
                            $('#singlefollowup').hide();
                        }

                        if(window.isagent)
                        {
                            $('#notesloadingdiv .tryresendingnote').remove();
                            $(""#notesloadingdiv div"").removeClass('unsentnote');
                            for (var i = 0; i < data.Unsentnotes.length; i++) {
                                $(""#notesloadingdiv"").find(""div[data-nid='"" + data.Unsentnotes[i] + ""']"").find('.notetext').before('<a style=""float: right; margin-right: 15px;"" href=""#"" class=""tryresendingnote btn"" data-nid=""' + data.Unsentnotes[i] + '"">" + Tr("Try resending note") + @"</a>');
                                $(""#notesloadingdiv"").find(""div[data-nid='"" + data.Unsentnotes[i] + ""']"").addClass('unsentnote');
                            }
                        }

                        if ($('.systemnote').length > 0 || $('.outsidenote').length > 0) $('#hidesystemnotes').closest('table').show();

                        $('#customfieldstbl tr').remove();
                        if ($(""#customfieldstbl tbody"").length == 0) {
                            $(""#customfieldstbl"").append($(""<tbody></tbody>"")).append(data.Customfields);
                        } else {
                            $(""#customfieldstbl tbody"").append(data.Customfields);
                        }

                        $('#ticketsubject').css('width', 925 - $('#titledataleft').width() - $('#ticketsubject').prev().width() - $('#ticketsubject').prev().prev().width() - 45 - ($('#despamify').length > 0 ? ($('#despamify').width() + $('#despamify').prev().width() + 35) : 0) + 'px');

                        setPersonalMenu(data.Ispersonal);

                        if ($('#notetype').val() == '1') $('button[data-id=""notetype""] span:first-child').html($('#notetype option[value=""1""]').html());
                        $('button[data-id=""notetype""]').next().find('ul li:first-child a span:first-child').html($('#notetype option[value=""1""]').html());

                        if(data.Subject != '' && data.Subject != $('#ticketsubject').html()) $('#ticketsubject').html(data.Subject).attr('title', data.Subject);
                        if(data.Description != '' && ($.trim($('<div/>').html(data.Description).html()) != $.trim($('#sanitizeddescription').html()) || $('<div/>').html(data.Description).find('img').length != $('#sanitizeddescription').find('img').length)) $('#sanitizeddescription').html(data.Description);
                        if(data.Subject != '' || data.Description != '') $('#showdescriptionchanges').parent().show();

                        if(data.TimeWorked == '1') {
                            $('.settimeworked').show();
                            $('.notetimeworked').each(function() {
                                if ($.trim($(this).html()) != '') $(this).show();
                            });
                            for(var i = 0; i < data.NotesTimeWorked.length; i++) {
                                var tw = data.NotesTimeWorked[i].split('|');
                                $('#notenr' + tw[0] + ' .notetimeworked').html(tw[1]);
                            }
                        }
                        else {
                            $('.settimeworked').hide();
                            $('.notetimeworked').hide();
                        }
  
                        if(data.TimeWorked == '1' && data.TimeWorkedOn != '') {
                            $('#notestimeworked span').html(data.TimeWorkedOn);
                            $('#notestimeworked').show();
                            $('#notestimeworked').next().show();
                        }
                        else {
                            $('#notestimeworked').hide();
                            $('#notestimeworked').next().hide();
                        }
    
                        if (window.alterfollowup && window.isagent)
                        {
                            $('#singlefollowup span b').remove();
                            if($.trim($('#singlefollowup span').html()) != '') {
                                $('#singlefollowup span').attr('class', 'btn').css('margin-top', '-4px').append('<b>&nbsp;&#x25BE;</b>');
                            }
                            else {
                                $('#singlefollowup span').attr('class', '').css('margin-top', '-4px');
                            }
                        }
    
                        if(data.DescriptionEdit != '') {
                            $('#descriptionedit').html(data.DescriptionEdit).show();
                        }
    
                        if(data.AddCCClient == true) $('.clientaddccclient').show();
                        else $('.clientaddccclient').hide();

                        var ccarray = new Array();
                        $.each(data.CCusers, function(key, value) {
                            if($('#ticketccusers > div[data-uid=""' + value[0] + '""]').length === 0) {
                                ccUserAppend(value);
                            }
                            ccarray.push(value[0]);
                        });
                        $('#ticketccusers > div').each(function() {
                            if($.inArray($(this).attr('data-uid'), ccarray) === -1) $(this).remove();
                        });
    
                        var outsidearray = new Array();
                        for(var i = 0; i < data.OutsideNotes.length; i++) {
                            var element = $('#noteswrap #notenr' + data.OutsideNotes[i]);
                            if(element != undefined) {
                                element.find('.publicnote').attr('class', 'outsidenote');
                                element.find('.notearrow').attr('class', 'notearrow2 notearrowoutside');
                                element.find('.notearrow2').attr('class', 'notearrow2 notearrow2outside');
                            }
                            outsidearray.push(data.OutsideNotes[i]);
                        }
                        $('#notesloadingdiv > div').each(function() {
                            if($(this).find('.outsidenote').length != 0 && $.inArray($(this).attr('id').substring(6), outsidearray) === -1) {
                                $(this).find('.outsidenote').attr('class', 'publicnote');
                                $(this).find('.notearrow').attr('class', 'notearrow');
                                $(this).find('.notearrow2').attr('class', 'notearrow2');
                            }
                        });
                        $('.publicnote').closest('.noteblock').show();
                        if($('#hidesystemnotes').prop('checked')) $('.outsidenote').closest('.noteblock').hide();

                        if (data.ClientData.length > 0) {
                            setClientData(data.ClientData);
                        }

                        if($('#tickethistory').css('display') === 'none') $('#historycount').html(data.HistoryCount);
                        else {
                            updateHistory();
                        }

                        $(window).scroll();
                        pollingticket = false;
                        window.t = setTimeout(Getnewnotes, 20000);
                    },
                    error: function() {
                        //try again
                        pollingticket = false;
                        window.t = setTimeout(Getnewnotes, 20000);
                    }
                });
            } else {
                pollingticket = false;
                clearTimeout(window.t);
                window.t = setTimeout(Getnewnotes, 20000);
            }
        }
    }
    
    function updateHistory(force) {
        if(force || $('#tickethistory').css('display') != 'none') {
            clearInterval(historyInterval);
	        getHistory();
	        historyInterval = setInterval(function() {
		        getHistory();
	        }, 30000);
        }
    }

    function textToHtml(text) {
        return $('<div/>').text(text == null ? '' : text).html().replace(/""/g, '&quot;').replace(/'/g, '&#39;');
    }

    function setClientData(value) {
        var userdata = '';
        if (window.assetmanagement && value[3] != '' && value[2] != '' && !(value[2] == 'Unauthenticated' && value[3] == '..'))
        { 
            userdata = '<a class=""popup"" rel=""u||' + textToHtml(value[3]) + '||' + textToHtml(value[2]) + '"" href=""" + prefix + @"user.aspx?username=' + textToHtml(value[2]) + '&userdomain=' + textToHtml(value[3]) + '"">' + textToHtml(value[1]) + '</a>';
        } else if(window.assetmanagement){
            userdata = '<a href=""" + prefix + @"hduser.aspx?uid=' + textToHtml(value[0]) + '"" class=""popup clientname"" rel=""hdu||' + textToHtml(value[0]) + '"">' + textToHtml(value[1]) + '</a>';
        } else {
            userdata = '<b>' + textToHtml(value[1]);
            if (value[4] != """") userdata += '&lt;' + textToHtml(value[4]) + '&gt;';
            userdata += '</b>';
        }
        $('.usernamemail').html(userdata);
        $('#clientImage').attr(""src"", value[14].replace('""', ''));

        var clienthtml = '<div style=""width: 100%; float: left;"">';
        if (window.isagent && window.alterclient) 
        {
            clienthtml += '<a id=""edittickclient"" href=""" + prefix + @"helpdesk/HelpdeskActions.aspx?action=edittickclient&tid=' + window.ticketid + '"" style=""position: absolute; top: 122px; left: 28px;""><img align=""absbottom"" src=""" + prefix + @"images/user-edit.png"" alt=""edit"" width=""16"" height=""16""/></a>';
        }
        clienthtml += '<img class=""avatar"" src=""' + textToHtml(value[14]) + '"" alt="""" width=""32"" height=""32"" style=""float: left;""/>';
        clienthtml += '<span style=""float: left; padding-left: 5px; word-break: break-all; word-wrap: normal; overflow: hidden; width: 150px; white-space: nowrap;"">';
        if(window.assetmanagement)
        {
            if (value[2] != '' && value[3] != '' && !(value[2] == 'Unauthenticated' && value[3] == '..'))
            {
                clienthtml += '<a href=""" + prefix + @"user.aspx?username=' + textToHtml(encodeURI(value[2])) + '&userdomain=' + textToHtml(encodeURI(value[3])) + '"" class=""popup"" rel=""u||' + textToHtml(value[3]) + '||' + textToHtml(value[2]) + '"">' + textToHtml(value[1]) + '</a>';
            } else
            {
                clienthtml += '<a href=""" + prefix + @"hduser.aspx?uid=' + textToHtml(value[0]) + '"" class=""popup clientname"" href=""#"" rel=""hdu||' + textToHtml(value[0]) + '"">' + textToHtml(value[1]) + '</a>';
            } 
        } 
        else
        {
            clienthtml += '<span class=""popup"" href=""#"" rel=""hdu||' + textToHtml(value[0]) + '"" style=""font-weight: bold; cursor: pointer; white-space: nowrap;"">' + textToHtml(value[1]) + '</span>';
        }
        if(value[4] != '')
        {
            clienthtml += '<br/>&lt;' + textToHtml(value[4]) + '&gt;';
        }
        clienthtml += '</span></div><table style=""margin-top: 5px; float: left;"">';

        if (value[5] != '' || value[6] != '') 
        {
            clienthtml += '<tr><td colspan=""2"" valign=""top"">';
            if (value[6] != '') {
                clienthtml += '<b>' + textToHtml(value[6]);
                if (value[7] != '') 
                {
                    clienthtml += ' - ' + textToHtml(value[7]);
                }
                clienthtml += '</b><br />'; 
            }
            clienthtml += textToHtml(value[5]) + '</td></tr>';
        }
        if (value[8] != '') 
        {
            clienthtml += '<tr><td width=""16"" align=""right"" valign=""top""><img src=""" + prefix + @"images/tel2.gif"" width=""18"" height=""15"" hspace=""4"" /></td><td>' + textToHtml(value[8]) + '</td></tr>';
        }
        if (value[9] != '') 
        {
            clienthtml += '<tr><td width=""16"" align=""right"" valign=""top""><img src=""" + prefix + @"images/mobile-phone.png"" width=""16"" height=""16"" hspace=""4"" /></td><td>' + textToHtml(value[9]) + '</td></tr>';
        }
        if(parseInt(value[11]) > 1)
        {
            clienthtml += '<tr><td align=""right"" valign=""top"" style=""white-space: nowrap;""><b># " + TrPlain("tickets") + @":</b>&nbsp;</td><td>' + textToHtml(value[11]) + '</td></tr>';
            clienthtml += '<tr><td align=""right"" valign=""top""><b>" + TrPlain("First") + @":</b>&nbsp;</td><td>' + textToHtml(value[12]) + '</td></tr>';
            clienthtml += '<tr><td align=""right"" valign=""top""><b>" + TrPlain("Last") + @":</b>&nbsp;</td><td>' + textToHtml(value[13]) + '</td></tr>';
        }
        if (value[10] != '') 
        {
            clienthtml += '<tr><td width=""16"" align=""right"" valign=""top"" style=""color: #2222bb;""><b>" + TrPlain("Info") + @":</b>&nbsp;</td><td><div style=""width: 100px; word-wrap: break-word; color: #2222bb;"">' + textToHtml(value[10]) + '</div></td></tr>';
        }
        clienthtml += '</table>';

        $('#ticketclientdata').html(clienthtml);
    }
        
    function ccUserAppend(value)
    {
        var cchtml = '<div style=""width: 100%; float: left; margin-top: 10px; position: relative;"" data-uid=""' + textToHtml(value[0]) + '"">';
        if (window.isagent && window.alterclient) 
        {
            cchtml += '<a class=""deleteccuser"" href=""" + prefix + @"helpdesk/HelpdeskActions.aspx?action=deleteccuser&tid=' + window.ticketid + '&uid=' + textToHtml(value[0]) + '""><img align=""absbottom"" src=""" + prefix + @"images/user-delete.png"" alt=""edit"" width=""16"" height=""16""/></a>';
        }
        if(value[2] != '' && value[3] != '')
        {
            cchtml += '<img class=""avatar"" src=""" + prefix + @"thumbnail.aspx?user=' + textToHtml(encodeURI(value[2])) + '&domain=' + textToHtml(encodeURI(value[3])) + '&size=32&name=' + textToHtml(encodeURI(value[1] + value[10])) + '"" alt="""" width=""32"" height=""32"" style=""float: left;""/>';
        } else
        {
            cchtml += '<img class=""avatar"" src=""" + prefix + @"thumbnail.aspx?user=' + textToHtml(encodeURI(value[1])) + '&size=32&uid=' + textToHtml(value[0]) + '&name=' + textToHtml(encodeURI(value[1])) + '&domain=' + textToHtml(encodeURI(value[10])) + '"" alt="""" width=""32"" height=""32"" style=""float: left;""/>';
        }
        cchtml += '<span style=""float: left; padding-left: 5px; width: 135px; word-break: break-all; word-wrap: normal; overflow: hidden; width: 150px; white-space: nowrap;"">';
        if(window.assetmanagement)
        {
            if (value[2] != '' && value[3] != '' && !(value[2] == 'Unauthenticated' && value[3] == '..'))
            {
                cchtml += '<a href=""" + prefix + @"user.aspx?username=' + textToHtml(value[2]) + '&userdomain=' + textToHtml(value[3]) + '"" class=""popup"" rel=""u||' + textToHtml(value[3]) + '||' + textToHtml(value[2]) + '"">' + textToHtml(value[1]) + '</a>';
            } else
            {
                cchtml += '<a href=""" + prefix + @"hduser.aspx?uid=' + textToHtml(value[0]) + '"" class=""popup clientname"" href=""#"" rel=""hdu||' + textToHtml(value[0]) + '"">' + textToHtml(value[1]) + '</a>';
            }
        } else
        {
            cchtml += '<span class=""popup"" href=""#"" rel=""hdu||' + textToHtml(value[0]) + '"" style=""font-weight: bold; cursor: pointer; white-space: nowrap;"">' + textToHtml(value[1]) + '</span>';
        }
        if(value[4] != '')
        {
            cchtml += '<br/>&lt;' + textToHtml(value[4]) + '&gt;';
        }
        cchtml += '</span><br class=""clear""/><table style=""margin-top: 5px; float: left;"">';
        if (value[5] != '' || value[6] != '') 
        {
            cchtml += '<tr><td colspan=""2"" valign=""top"">';
            if (value[6] != '') {
                cchtml += '<b>' + textToHtml(value[6]);
                if (value[7] != '') 
                {
                    cchtml += ' - ' + textToHtml(value[7]);
                }
                cchtml += '</b><br />'; 
            }
            cchtml += textToHtml(value[5]) + '</td></tr>';
        }
        if (value[8] != '') 
        {
            cchtml += '<tr><td width=""16"" valign=""top""><img src=""" + prefix + @"images/tel2.gif"" width=""18"" height=""15"" /></td><td>' + textToHtml(value[8]) + '</td></tr>';
        }
        if (value[9] != '') 
        {
            cchtml += '<tr><td width=""16"" valign=""top""><img src=""" + prefix + @"images/mobile-phone.png"" width=""16"" height=""16"" /></td><td>' + textToHtml(value[9]) + '</td></tr>';
        }
        cchtml += '</table></div>';

        $('#ticketccusers').append(cchtml);
    }

    function setPersonalMenu(ispersonal) {
        if (ispersonal == '1') {
            $('.ticketispersonal').show();
            if ($('#setpersonalon').length > 0) {
                $('#setpersonalon').find('img').attr('src', '" + prefix + @"images/user_comment_del.png');
                $('#setpersonalon').find('span').text('" + Tr("Unset personal") + @"');
                $('#setpersonalon').attr('id', 'setpersonaloff');
                if (!Isetpersonal) CustomAlert(htmlEncode('" + Tr("Ticket has been made personal") + @".'), 'Info', 'info');
                Isetpersonal = false;
            }
            $('#notetype option[value=""1""]').text('" + Tr("Personal reply") + @"');
        } else {
            $('.ticketispersonal').hide();
            $('#setpersonaloff').find('img').attr('src', '" + prefix + @"images/user_comment.png');
            $('#setpersonaloff').find('span').text('" + Tr("Set personal") + @"');
            $('#setpersonaloff').attr('id', 'setpersonalon');
            $('#notetype option[value=""1""]').text('" + Tr("Public reply") + @"');
        }
        $('#setpersonaloff, #setpersonalon').show();
    }

    function Addpublicnote(username, userdomain, displayname, date, note, noteid, name, userid, file, mayedit, dtype, link) {
        if($('#notenr' + noteid).length == 0) {
            var buffer = ""<div data-nid=\"""" + noteid + ""\"" id=\""notenr"" + noteid + ""\"" class='noteblock' style=\""display: none;\"">"" +
                ""<table style=\""width: 100%; float: left;padding-bottom: 5px;\""><tbody><tr>"";
            if(username != '' && userdomain != '') buffer += ""<td style=\""position: relative;\"" width=\""45\"" valign=\""top\""><img class=\""avatar\"" align=\""absbottom\"" src=\"""" + link + ""\"" style=\""float: left; margin-right: 5px; border-radius: 2px;\"" alt=\""\"" width=\""32\"" height=\""32\""/>"";
            else buffer += ""<td style=\""position: relative;\"" width=\""45\"" valign=\""top\""><img class=\""avatar\"" align=\""absbottom\"" src=\"""" + link + ""\"" style=\""float: left; margin-right: 5px; border-radius: 2px;\"" alt=\""\"" width=\""32\"" height=\""32\""/>"";
            buffer += ""<div class=\""notearrow"" + (dtype == '-2' ? "" notearrowoutside"" : """") + ""\""></div><div class=\""notearrow2"" + (dtype == '-2' ? "" notearrow2outside"" : """") + ""\""></div>"";
            buffer += ""<img class=\""ticketispersonal\"" alt=\""\"" src=\""" + prefix + @"images/imessage-32.png\"" width=\""32\"" height=\""32\"" style=\""display: none;\"" title=\"""" + $('<div/>').text('" + Tr("Ticket is personal") + @"').html() + ""\""/></td><td class=\"""" + (dtype == '-2' ? "" outsidenote"" : "" publicnote"") + ""\"">"";
            buffer += ""<div class=\""noteheader\"">"";
            if(window.assetmanagement)
            {
                if (username != """" && userdomain != """" && !(username == ""Unauthenticated"" && userdomain == ""..""))
                {
                    buffer += ""<a style=\""font-weight: bold; color: #000000;\"" href=\""" + prefix + @"user.aspx?username="" + username + ""&userdomain="" + userdomain + ""\"" class=\""popup\"" rel=\""u||"" + userdomain + ""||"" + username + ""\"">"" + name + ""</a>"";
                } else
                {
                    buffer += ""<a href=\""" + prefix + @"hduser.aspx?uid="" + userid + ""\"" class=\""popup clientname\"" href=\""#\"" rel=\""hdu||"" + userid + ""\""  style=\""font-weight: bold;\"">"" + name + ""</a>"";
                }
            } else
            {
                buffer += ""<span class=\""popup\"" href=\""#\"" rel=\""hdu||"" + userid + ""\"" style=\""font-weight: bold; cursor: pointer; white-space: nowrap;\"">"" + name + ""</span>"";
            }

            if(window.isagent){
                buffer += '<a href=""#"" class=""settimeworked"" data-nid=""' + noteid + '"" style=""float: right; margin-right: 5px; margin-left: 5px; margin-top: 4px; display: none;"" title=""' + $('<div/>').text('" + Tr("Set time worked on") + @"').html() + '""><img alt="""" src=""" + prefix + @"images/hammer.png""/></a>';
            }
                
            if(window.subtype < 2)
            {
                if(mayedit == '1') buffer += '<span  style=""float: right; margin-right: 5px; margin-top: 5px; margin-left: 5px;""><a href=""#"" class=""editnote"" data-id=""' + noteid + '""><img alt="""" src=""" + prefix + @"images/user_edit.gif"" width=""16"" height=""16""/></a></span>';
            }
            
            buffer += ""<span style=\""float: right; margin-right: 5px;\"">"" + date + ""</span></div>"";
                
            if(window.isagent){
                buffer += '<div class=""notetimeworked"" data-idn=""' + noteid + '"" style=""float: right; margin-right: 10px; margin-top: 10px; display: none;""></div>';
            }
                
            buffer += ""<div class=\""notetext\"" data-noteid=\"""" + noteid + ""\"">"" + note + ""</div>"";
            buffer +=   ""<div class=\""notefiles\"" style=\""float: right; margin-right: 5px; margin-bottom: 7px;\""></div>"";
            buffer += ""</td></tr></tbody></table>"";
            
            if(!window.sortascending)
            {
                $(""#notesloadingdiv"").prepend(buffer);
            } else
            {
                $(""#notesloadingdiv"").append(buffer);
                $('#notes').animate({""scrollTop"": $('#notes')[0].scrollHeight}, ""fast"");  
            }

            $('#notenr' + noteid).toggle(500);

            setTimeout(setNoteAnchors, 1000);
            
            if(userid != window.userid) {
                $('#noteinfo span').html(name);
                $('#noteinfo').show();
                $('#noteinfo').fadeOut(5000, 'easeInOutExpo');
            }
            
            $('.expandablenotespan').each(function() {
                $(this).closest('.expandablenotediv').find('*:not(.expandablenotespan)').hide();
                $(this).closest('.expandablenotediv').prepend($(this));
                $(this).find('*').show();
            });
        }
    }

    function Addinternalnote(username, userdomain, displayname, date, note, noteid, name, userid, file, mayedit, link) {
        if($('#notenr' + noteid).length == 0) {
            var buffer = ""<div data-nid=\"""" + noteid + ""\"" id=\""notenr"" + noteid + ""\"" class='noteblock' style=\""display: none;\"">"" +
                ""<table style=\""width: 100%; float: left;padding-bottom: 5px;\""><tbody><tr>"" +
                ""<td style=\""position: relative;\"" width=\""45\"" valign=\""top\""><img class=\""avatar\"" src=\"""" + link + ""\"" style=\""float: left; margin-right: 5px; border-radius: 2px;\"" alt=\""\"" width=\""32\"" height=\""32\""/>"";
            buffer += ""<div class=\""notearrow "" + (userid == '-1' ? "" notearrowsystem"" : ""notearrowinternal"") + ""\""></div><div class=\""notearrow2 "" + (userid == '-1' ? "" notearrow2system"" : ""notearrow2internal"") + ""\""></div>"";
            buffer += ""<img class=\""ticketispersonal\"" alt=\""\"" src=\""" + prefix + @"images/imessage-32.png\"" width=\""32\"" height=\""32\"" style=\""display: none;\"" title=\""" + System.Web.HttpUtility.JavaScriptStringEncode(TrPlain("Ticket is personal")) + @"\""/></td><td class=\""note"" + (userid == '-1' ? "" systemnote"" : "" internalnote"") + ""\"">"";
            buffer += ""<div class=\""noteheader\"">"";
            if(window.assetmanagement)
            {
                if (username != """" && userdomain != """" && !(username == ""Unauthenticated"" && userdomain == ""..""))
                {
                    buffer += ""<a style=\""font-weight: bold;;\"" href=\""" + prefix + @"user.aspx?username="" + username + ""&userdomain="" + userdomain + ""\"" class=\""popup\"" rel=\""u||"" + userdomain + ""||"" + username + ""\"">"" + name + ""</a>"";
                } else
                {
                    buffer += ""<a href=\""" + prefix + @"hduser.aspx?uid="" + userid + ""\"" class=\""popup clientname\"" href=\""#\"" rel=\""hdu||"" + userid + ""\""  style=\""font-weight: bold;\"">"" + name + ""</a>"";
                }
            } else
            {
                buffer += ""<span class=\""popup\"" href=\""#\"" rel=\""hdu||"" + userid + ""\"" style=\""font-weight: bold; cursor: pointer; white-space: nowrap;\"">"" + name + ""</span>"";
            }

            if(window.isagent){
            buffer += '<a href=""#"" class=""settimeworked"" data-nid=""' + noteid + '"" style=""float: right; margin-right: 5px; margin-left: 5px; margin-top: 4px; display: none;"" title=""' + htmlEncode('" + Tr("Set time worked on") + @"') + '""><img alt="""" src=""" + prefix + @"images/hammer.png""/></a>';
            } 
                
            if(window.subtype < 3)
            {
                if(mayedit == '1') buffer += '<span  style=""float: right; margin-right: 5px; margin-top: 5px; margin-left: 5px;""><a href=""#"" class=""editnote"" data-id=""' + noteid + '""><img alt="""" src=""" + prefix + @"images/user_edit.gif"" width=""16"" height=""16""/></a></span>';
            }

            buffer += ""<span  style=\""float: right; margin-right: 5px;\"">"" + date + ""</span></div>"";
                
            if(window.isagent){
                buffer += '<div class=""notetimeworked"" data-idn=""' + noteid + '"" style=""float: right; margin-right: 10px; margin-top: 10px; display: none;""></div>';
            }
                
            buffer += ""<div class=\""notetext\"" data-noteid=\"""" + noteid + ""\"">""+note+""</div>"";
            buffer += ""<div class=\""notefiles\"" style=\""float: right; margin-right: 5px; margin-bottom: 7px;\""></div>"";
            buffer += ""</td></tr></tbody></table>"";

                
            if(window.sortascending){
                $(""#notesloadingdiv"").append(buffer);
                $('#notesloadingdiv').animate({""scrollTop"": $('#notes')[0].scrollHeight}, ""fast"");
            } else {
                $(""#notesloadingdiv"").prepend(buffer);
            }
  
            $('#notenr' + noteid).toggle(500);

            setTimeout(setNoteAnchors, 1000);
            
            if(userid != window.userid) {
                $('#noteinfo span').html(name);
                $('#noteinfo').show();
                $('#noteinfo').fadeOut(5000, 'easeInOutExpo');
            }
            
            $('.expandablenotespan').each(function() {
                $(this).closest('.expandablenotediv').find('*:not(.expandablenotespan)').hide();
                $(this).closest('.expandablenotediv').prepend($(this));
                $(this).find('*').show();
            });
        }
    }

    function AddFile(uid, filename, icon, noteid, bithash, attachmentid, fileid) {
        var alreadyfound = false;
        $('#ticketfiles > div').each(function() {
            if($(this).attr('data-hash') == bithash) {
                alreadyfound = true;
                return false;
            }
        });
        var buffer = ""<div class=\""attach\"" data-hash=\"""" + bithash + ""\"">"" +
            ""<a data-fid=\"""" + fileid + ""\"" href=\""HelpdeskActions.aspx?action=getattachement&fileuid="" + uid + ""&nid="" + noteid + ""\"" "" + (icon == 'picture.png' ? ""rel=\""lightbox\""> "" : "">"") +
            ""<img align=\""absbottom\"" src=\""" + prefix + @"images/"" + icon + ""\"" alt=\""\"" width=\""16\"" height=\""16\"" />&nbsp;"" +
            filename + ""</a>"";

        if (window.deleteattachments)
        {
        buffer+= ""<a class=\""delAttachment\"" href=\""#\"" data-id=""+attachmentid+"" data-fileid=""+fileid+"" ><img align=\""absbottom\"" src=" + prefix + @"images/delete16.png alt=\""\"" width=\""14\"" height=\""14\"" /></a>"";
        }

        buffer += ""</div>"";
            
        if ($('#notenr' + noteid + "" .notefiles"").children().length == 0) $('#notenr' + noteid + "" .notearrow2"").after('<img class=""paperclip"" alt="""" src=""" + prefix + @"images/paper_clip_attachment.png"" width=""25"" height=""25""/>');
        $('#notenr' + noteid + "" .notefiles"").append(buffer);
        if($('#notenr' + noteid + "" .notefiles"").parent().find('.notedatasplitter').length == 0) $('#notenr' + noteid + "" .notefiles"").before('<hr class=""notedatasplitter""/>');
        if(!alreadyfound) $(""#ticketfiles"").append(buffer);
        $(""#Cfiles"").show();
        setLastUpdated();
        $('#ticketfiles').scrollTop(1000);
    }
    function AddSchedule(scheduleid, title, date, enddate, description, agentname, editable, repeat, ends, occurrences, summary) {
        var buffer = ""<tr>"";
        buffer += '<td><img align=""absbottom"" alt="""" src=""" + prefix + @"images/date' + (repeat == 'True' ? '_repeat' : '') + '.png""/></td>';
        buffer += ""<td><a class=\""popup\"" rel=\""cal||"" + scheduleid + ""\"" href=\""" + prefix + @"Calendar/Default.aspx?eid="" + scheduleid + ""\""><span style=\""font-weight: bold;\"">"" + title + ""</span></a></td>"";
        buffer += '<td>' + date + '</td><td>' + enddate + '</td>';
        buffer += '<td>' + summary + '</td>';
        if(editable == 'True') buffer += ""<td><a style=\""white-space: inherit;\"" style=\""float: right;\"" class=\""removetask\"" href=\""HelpdeskActions.aspx?action=removetask&schedid="" + scheduleid + ""\"" title=\""remove event\""><img src=\""" + prefix + @"images/delete16.png\"" alt=\""\"" align=\""absbottom\"" width=\""16\"" height=\""16\""  style=\""display: inline;\""/></a></td>"";
        else buffer += '<td></td>';
        buffer += ""</tr>"";
        $(""#ticketschedule"").append(buffer);
        $('#noevents').css('display', 'none');
        var taskscount = parseInt($('#taskscount').html()) + 1;
        $('#taskscount').html(taskscount);
        setLastUpdated();
        $('#innerticket > table tr td:nth-child(3)').show();
    }

    (function($) {
        $.fn.currencyInput = function() {
            this.each(function() {
                var wrapper = $(""<div class='currency-input' />"");
                $(this).wrap(wrapper);
                $(this).before(""<span class='currency-symbol'>"" + window.currency + ""</span>"");

            });
        };
    })(jQuery);

    $(document).on('click', '#merge', function(e) {
        e.preventDefault();
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions2.aspx?action=merge&id=' + window.ticketid, 'Merge ticket', function (data) {
            var ret = $.parseJSON(data);
            if (!ret.Error) {
                window.location = '" + prefix + @"helpdesk/ticket.aspx?tid=' + ret.Emsg;
            }  
            else {
                $('.verror').html('');
                if ($('#DialogLoader').parent().find('.ui-dialog-buttonpane .verror').length > 0) $('#DialogLoader').parent().find('.ui-dialog-buttonpane .verror').html($('#DialogLoader').parent().find('.ui-dialog-buttonpane .verror').html() + '<span class=""rred"">' + ret.Emsg + '</span>');
                else $('#DialogLoader').parent().find('.ui-dialog-buttonpane').prepend('<div class=""verror"" style=""float: left;""><span class=""rred"">' + ret.Emsg + '</span><br></div>');
                return false;
            }
        }, '" + Tr("Merge") + @"');
    });

    //TABSWITCH
    var historyInterval;
    $(document).on('click', '#innerticket table tr td:not(.last-child)', function() {
        currentTab = $(this).data('pos');
        if(currentTab != 5) {
            clearInterval(historyInterval);
        }
        if(!$(this).hasClass('selected')) {
            hideTabContent();
            switch (currentTab) {
            case 1:
                $('#ticketdetails').show();
                break;
            case 2:
                $('#assetdetails').show();
                break;
            case 3:
                $('#ticketschedulewrapper').show();
                break;
            case 4:
                $('#userinfo').show();
                break;
            case 6:
                $('#subscribedinfo').show();
                break;
            case 5:
                $('#tickethistory').show();
                updateHistory(true);
            }
            $('#innerticket table tr td').removeClass('selected');
            $(this).addClass('selected');
            $(window).trigger('resize');
        }
    });
        
    function getHistory() {
        $.get('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=gettickethistory&tid=' + window.ticketid, function(data) {
            data = $.parseJSON(data);
            if(data.Error) {
                CustomAlert('Database error when getting history.', ""Error"", ""error"");
            }
            else {
                var oldscroll = parseInt($(window).scrollTop());
                var oldheight = parseInt($('#tickethistory').height());
                $('#tickethistory table tbody tr').remove();
                var dat = data.AddedRows;
                var typeID;

                for(var i = 0; i < dat.length; i++) {
                    if(!window.isagent) {
                        if(dat[i][12] == '1') continue; 
                    }
                    typeID = parseInt(dat[i][0]);
                    var tr = $('<tr ' + (dat[i][6] == 2 && (typeID == historyType.AddedPublicNote || typeID == historyType.AddedInternalNote || typeID == historyType.NoteAddedAndStateChanged) ? 'class=""unsentnote""' : '') + ' data-type=""' + typeID + '""></tr>');
                    var text = '<td width=""100%""><div>';
                                
                    text += makeTicketHistoryItem(typeID, dat[i][7], dat[i][3], parseInt(dat[i][8]), dat[i][4], dat[i][1], dat[i][9], dat[i][10]);
                                
                    tr.append(text + (typeID == historyType.DispatcherRuleApplied || typeID == historyType.CustomfieldAltered || typeID == historyType.CustomfieldRemoved || typeID == historyType.CustomfieldAdded ? '' : ' ' + htmlEncode('" + Tr("by") + @"') + ' <b>' + dat[i][1] + '<\/b>') + (dat[i][5] == '' ? '' : '<br\/>' + htmlEncode('" + Tr("Reason") + @"') + ': ' + dat[i][5]) + '<\/div><div style=""font-size: 11px; margin-top: 5px;"">@' + dat[i][2] + '<\/div><\/td>');
                    if(dat[i][6] == '2' && (typeID == historyType.AddedPublicNote || typeID == historyType.AddedInternalNote || typeID == historyType.NoteAddedAndStateChanged || typeID == historyType.TicketCreated  || typeID == historyType.TicketCreatedAndAgentAssigned)) {
                        tr.append('<td><a style=""float: right; margin-right: 15px;"" href=""#"" class=""tryresendingnote btn"" data-nid=""' + (typeID == historyType.NoteAddedAndStateChanged || typeID == historyType.TicketCreated || typeID == historyType.TicketCreatedAndAgentAssigned ? dat[i][7] : dat[i][4]) + '"">' + htmlEncode('" + Tr("Try resending note") + @"') + '</a><\/td>');
                    }
                    else tr.append('<td>&nbsp;<\/td>');
                    tr.append('<td style=""width: 30px; padding: 3px;"">' + (dat[i][12] == 1 ? '' : '<img alt=""' + (dat[i][6] == '1' ? htmlEncode('" + Tr("resolved") + @"') : htmlEncode('" + Tr("not resolved") + @"')) + '"" title=""' + (dat[i][6] == '1' ? htmlEncode('" + Tr("resolved") + @"') : htmlEncode('" + Tr("not resolved") + @"')) + '"" src=""" + prefix + @"images/s' + dat[i][6] + '.png"" width=""10"" height=""10"" style=""margin-right: 5px;""\/>') + '<\/td>');
                    $('#tickethistory table tbody').append(tr);
                    $('#historycount').html($('#tickethistory table tbody tr').length);
                }
            }
                        
            $('#timeworked').remove();
            if(data.Emsg != '0') {
                var days = Math.floor(parseInt(data.Emsg) / 60 / 24);
                var hours = Math.floor(parseInt(data.Emsg) / 60 - days * 24);
                var minutes = Math.floor(parseInt(data.Emsg) - days * 24 * 60 - hours * 60);
                $('#tickethistory').prepend('<div id=""timeworked""><b>' + htmlEncode('" + Tr("Time worked on") + @"') + '&nbsp;(' + htmlEncode('" + Tr("states") + @"') + '):</b>&nbsp' + days + '&nbsp;' + htmlEncode('" + Tr("days") + @"') + '&nbsp;' + hours + '&nbsp;' + htmlEncode('" + Tr("hours") + @"') + '&nbsp;' + minutes + '&nbsp;' + htmlEncode('" + Tr("minutes") + @"') + '<\/div>');
            }
            
            if(oldscroll > (oldheight + 250)) {
                $(window).scrollTop(oldscroll + parseInt($('#tickethistory').height()) - oldheight);
            }
        });
    }
        
    function hideTabContent() {
        $('#ticketdetails').hide();
        $('#ticketschedulewrapper').hide();
        $('#tickethistory').hide();
        $('#assetdetails').hide();
        $('#userinfo').hide();
        $('#subscribedinfo').hide();
    }
        
    function focusoutOrChanged(obj) {
        switch(obj.attr('name')) {
        case 'team':
            $('.Cteam').css('color', obj.find(':selected').data('color'));
            $('.Cteam').html(obj.find(':selected').text());
            obj.prev().css('color', obj.find(':selected').data('color'));
            obj.prev().html(obj.find(':selected').text());
            break;
        case 'priority':
        case 'state':
            $('.C' + obj.attr('name')).css('background-color', obj.find(':selected').data('color'));
            $('.C' + obj.attr('name')).html(obj.find(':selected').text());
            obj.prev().css('color', obj.find(':selected').data('color'));
            obj.prev().html(obj.find(':selected').text());
            break;
        case 'type':
            obj.prev().html('<img alt="""" src=""" + prefix + @"helpdesk/icons/' + obj.find(':selected').data('icon') + '"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;' + obj.find(':selected').text());
            break;
        case 'deadline':
            obj.prev().html(obj.val());
            break;
        default:
            switch(obj.data('type')) {
            case 0:
            case 1:
            case 2:
            case 9:
                obj.prev().html(obj.val());
                break;
            case 3:
                obj.prop('checked') ? obj.prev().html('Yes') : obj.prev().html('No');
                break;
            case 4:
                obj.prev().html(obj.find(':selected').text());
                break;
            case 5:
                obj.parent().parent().prev().html(obj.val());
                break;
            case 6:
                obj.prev().html('<a href=""' + obj.val() + '"">' + obj.val() + '</a>');
                break;
            case 7:
            case 8:
                obj.parent().prev().html(obj.val());
                break;
            }
            break;
        }
                
        //copy checkbox val into hidden field
        $(""#ticketdetailsfrm input[type=checkbox]"").each(function() {
            if (obj.is(':checked')) obj.parent().find('input[type=hidden]').val(1);
            else obj.parent().find('input[type=hidden]').val(0);
        });

        if (obj.attr('id') == 'agent' && $('#ticketdetailsfrm select#state').val() == '2') {
            $('#ticketdetailsfrm select#state').val('3');
            $('#ticketdetailsfrm select#state').trigger('change');
        }
    }

    $(document).on('click', '#editticketdetails', function(e) {
        e.preventDefault();
        var msg = '';
        switch(window.editrestriction) {
        case 1:
            msg = htmlEncode('" + Tr("The ticket is being edited, do you want to continue anyway") + @"?');
            break;
        case 2:
            msg = '-1';
            break;
        }
        if(msg == '-1') CustomAlert('" + Tr("The ticket is being edited by someone else") + @".', 'Error', 'error');
        else {
            $('#innerticket table tbody tr td:nth-child(1)').trigger('click');
            CustomConfirmdialog(msg, function(data) {
                if (data) {
                    StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=savefrmticket&id=' + window.ticketid, '" + Tr("Edit Ticket") + @"', function (data) {
                        data = $.parseJSON(data);
                        if (data.Error) {
                            CustomAlert(data.Emsg, 'Error', 'error');
                        }
                        else {
                            Getnewnotes();
                            if(data.ReturnValues.DeleteNotification) removeTicketNotification(window.ticketid); 
                        }
                        alteredCustomfields = new Object();
                    }, undefined, undefined, undefined, {preSubmitCheck : function (){
                        var valid = true;
                        if (!checkRequiredFields()) valid = false;
                        if($(""#state"").val() == 1 && !checkRequiredOnClosingFields()){
                            valid= false;
                        }
                        if (!checkValidity()) valid = false;
                        return valid;
                    }, closeAction : function(){
                        alteredCustomfields = new Object();    
                    }
                    });
                }
                else Getnewnotes();
            }); 
        }
    });
        
    //Alter state
    $(document).on('click', '.closeticketli', function (e) {
        e.preventDefault();
        var wasclosed = window.ticketstateid == '1';
        var tmprow = new Object();
        tmprow[window.ticketid] = '';
        var state = $(this).attr('data-id');
        if(state == ""1""){           //1 = closed
            $.ajax({
                url: """ + prefix + @"helpdesk/HelpdeskActions.aspx?action=OpenRequiredFields&ticketid="" + window.ticketid,
                type: 'GET',
                async: false,
                cache: false,
                timeout: 30000,
                success: function(data){ 
                    if(data == ""True""){
                        e.preventDefault();
                        var msg = '';
                        ");
            // Server-side choice inside the closeticketli handler. Choosing state "1" first calls
            // OpenRequiredFields synchronously. "True" leads into the reaction chosen here; any
            // other answer posts closeticket and returns to Tickets.aspx. Other states post
            // changestates with change set to the JSON of {ticketid: ''}, e.g. {"42":""}, and
            // reload when a ticket that was closed comes back in another state. int.Parse needs a
            // numeric tid in the query string and throws when tid is absent or not an integer.
            if (LS.Controllers.Helpdesk.TicketController.HasEditRights(int.Parse(Request["tid"])))
            {
                // For users with edit rights: editrestriction 2 stops with an alert, 1 fills in a
                // confirmation text, and any other value leaves the message empty. On confirmation
                // a poll is scheduled in 150 ms and the custom-fields dialog opens with closing=1.
                // If the saved #state is 1 the page returns to the ticket list, otherwise it
                // polls. Declining reloads the page.
                writer.Write(@"
                            if(window.editrestriction == 2){
                                CustomAlert('" + Tr("Some required fields need to be filled in first and the ticket is being edited by someone else. Try closing again later.") + @"', 'Error', 'error');
                            } 
                            else {
                                if(window.editrestriction == 1) msg = htmlEncode('" + Tr("The ticket is being edited and some required fields need to be filled in first, do you want to continue anyway?") + @"?');
                                $('#innerticket table tbody tr td:nth-child(1)').trigger('click');
                                CustomConfirmdialog(msg, function(data) {           //als msg = '' dan wordt callback uitgevoerd zonder dialog te openen.
                                    if (data) {
                                        window.t = setTimeout(Getnewnotes, 150);
                                        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=savefrmticket&id=' + window.ticketid + '&closing=1', '" + Tr("Custom Fields") + @"', function (data) {
                                            data = $.parseJSON(data);
                                            if (data.Error){ 
                                                CustomAlert(data.Emsg, 'Error', 'error');
                                            }else{
                                                if($(""#state"").val() == 1){
                                                    window.location = 'Tickets.aspx?c=' + window.ticketid + '&fid=' + window.prevtab;
                                                }else{
                                                    Getnewnotes();
                                                    if(data.ReturnValues.DeleteNotification) removeTicketNotification(window.ticketid); 
                                                }
                                            }
                                            alteredCustomfields = new Object();
                                        }, undefined, undefined, undefined, {preSubmitCheck : function (){
                                            var valid = true;
                                            if (!checkRequiredFields()) valid = false;
                                            if($(""#state"").val() == 1 && !checkRequiredOnClosingFields()) valid=false;
                                            if (!checkValidity()) valid = false;
                                            return valid;
                                        }, closeAction : function(){
                                            alteredCustomfields = new Object();    
                                        }
                                        });
                                    }
                                    else location.reload(true);
                                }); 
                            }
                        ");
            }
            else
            {
                // Users without edit rights on the ticket get only an informational alert here, so
                // this path does not close the ticket while required fields are open.
                writer.Write(@"
                               CustomAlert(""Additional agent actions are required before this ticket can be closed."", 'Info', 'info');
                        ");
            }
            // Closes the required-fields branch and then the path for other states. The handlers
            // that follow include #closeticket2, which repeats the required-fields flow with an
            // asynchronous POST check. The hover preview takes the text after the last '.' of the
            // link in lower case ('Scan.JPG' gives 'jpg') and shows images, or for 'ics' up to 11
            // event rows plus '...' when more than 10 exist. A click shows txt, csv, config and
            // sql files as text; for other files it navigates with the unsaved-text prompt held
            // off for 500 ms.
            writer.Write(@"
                    }else{
                        $.post('" + prefix + @"helpdesk/HelpdeskActions2.aspx?action=closeticket&id=' + window.ticketid, function( data ) {
                            window.location = 'Tickets.aspx?c=' + window.ticketid + '&fid=' + window.prevtab;
                        });
                    }     
                }
            });
        }else {
            $.post('" + prefix + @"helpdesk/HelpdeskActions2.aspx?action=changestates&onlyown=0&state=' + state,{ ""change"": JSON.stringify(tmprow) }, function( data ) {
                data = JSON.parse(data);
                if(data.Error) CustomAlert(data.Emsg, 'Error', 'error');
                else {
                    var dat = data.AddedRows;
                    $('.Cstate').attr('style', dat[0][1]);
                    $('.Cstate').html(dat[0][0]);
                    setLastUpdated();
                    removeTicketNotification(window.ticketid);
                    if (wasclosed && dat[0][2] != '1') location.reload();
                    else titlealign();
                    $('#mailreply').show();
                    updateHistory();
                }
                $(window).scroll();
            });
        }
    });
        
    $(document).on('click', '#closeticket2', function (e) {
        e.preventDefault();
            
        $.post(""" + prefix + @"helpdesk/HelpdeskActions.aspx?action=OpenRequiredFields&ticketid="" + window.ticketid, function (data){
            if(data == ""True""){
                e.preventDefault();
                var msg = '';
                switch(window.editrestriction) {
                case 1:
                    msg = htmlEncode('" + Tr("The ticket is being edited and some required fields need to be filled in first, do you want to continue anyway") + @"?');
                    
                    break;
                case 2:
                    msg = '-1';
                    
                    break;
                }
                if(msg == '-1') CustomAlert('" + Tr("Some required fields need to be filled in first and the ticket is being edited by someone else. Try closing again later.") + @".', 'Error', 'error');
                else {
                    $('#innerticket table tbody tr td:nth-child(1)').trigger('click');
                    CustomConfirmdialog(msg, function(data) {
                        if (data) {
                            window.t = setTimeout(Getnewnotes, 150);
                            StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=savefrmticket&id=' + window.ticketid + '&closing=1', '" + Tr("Custom Fields") + @"', function (data) {
                                data = $.parseJSON(data);
                                if (data.Error) {
                                    CustomAlert(data.Emsg, 'Error', 'error');
                                }else{
                                    if($(""#state"").val() == 1){
                                        window.location = 'Tickets.aspx?c=' + window.ticketid + '&fid=' + window.prevtab;
                                    }else{
                                        Getnewnotes();
                                        if(data.ReturnValues.DeleteNotification) removeTicketNotification(window.ticketid); 
                                    }
                                }
                                alteredCustomfields = new Object();
                            }, undefined, undefined, undefined, {preSubmitCheck : function (){
                                var valid = true;
                                if (!checkRequiredFields()) valid = false;
                                if($(""#state"").val() == 1 && !checkRequiredOnClosingFields()){
                                    valid= false;
                                }
                                if (!checkValidity()) valid = false;
                                return valid;
                            }, closeAction : function(){
                                alteredCustomfields = new Object();    
                            }
                            });
                        }
                        else location.reload(true);
                    }); 
                }
            }else{
                $.post('" + prefix + @"helpdesk/HelpdeskActions2.aspx?action=closeticket&id=' + window.ticketid, function( data ) {
                    window.location = 'Tickets.aspx?c=' + window.ticketid + '&fid=' + window.prevtab;
                });
            }
        });     
    });
 
    $(document).on('click', '#pickthisup', function(e) {
        e.preventDefault();
        var element = $(this);
        $.post('" + prefix + @"helpdesk/HelpdeskActions.aspx', {action: 'checkticketagent', id: window.ticketid}, function (data) {
            data = JSON.parse(data);
            var msg = '';
            if (data.AddedRows.length > 0) msg = data.AddedRows[0][0] + htmlEncode(' " + Tr("is already assigned to this ticket") + @"') + '. ' + htmlEncode('" + Tr("Assign yourself instead") + @"?');
            CustomConfirmdialog(msg, function(data) {
                if (data) {
                    $.post('" + prefix + @"helpdesk/HelpdeskActions.aspx', {action: 'assignself', id: window.ticketid}, function(data) {
                        window.location.reload();
                    });
                }
            });
        }); 
    });
        
    $(document).on('click', '#ticketoptions', function () {
        if ($('#ticketoptions ul').css('display') == 'block') {
            $('.ui-resizable-s').show();
            $('#ticketoptions ul').hide();
        }
        else {
            $('#ticketoptions ul').slideDown(""fast"");
            $('.ui-resizable-s').hide();
        }
    });
    $(document).on('click', '#addfollowup', function () {
        if ($('#addfollowup ul').css('display') == 'block') $('#addfollowup ul').hide();
        else $('#addfollowup ul').slideDown(""fast"");
    });
    $(document).on('click', '.arrowmenu', function(e) { e.stopPropagation(); });
    $(document).on('click', '.arrowmenu ul', function() {
        $('#ticketoptions ul').hide();
        $('.ui-resizable-s').show();
    });
    $(document).on('click', function (e) {
        if (e.target.id != 'ticketoptions' && !$(e.target).hasClass('arrowmenu')) {
            $('#ticketoptions ul').hide();
            $('.ui-resizable-s').show();
        }
        if (e.target.id != 'addfollowup') $('#addfollowup ul').hide();
        if (e.target.id != 'singlefollowup') $('#pagealterfollowup').hide();
    });
        
    function setLastUpdated() {
        var date = new Date();
        var usr = window.displayname;
        $('#lastupdatedtime').html((sendstatus == '1' ? '' : '<img alt="""" title=""' + htmlEncode('" + Tr("not resolved") + @"') + '"" src=""" + prefix + @"images/s' + sendstatus + '.png"" width=""10"" height=""10""\/>&nbsp;') + htmlEncode('" + Tr("last updated on") + @" ') + $.datepicker.formatDate('" + System.Web.HttpUtility.HtmlEncode(LS.User.Current().JDateFormat) + @"', date) + ' ' + (date).getHours() + ':' + (date).getMinutes() + ' ' + htmlEncode('" + Tr("by") + @"') + ' <b>' + usr + '</b>');
    }

    $(document).on('click', '#inserttemplate', function (e) {
        e.preventDefault();
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=selecttemplate&new=1&clientid=' + window.fromuserid, htmlEncode('" + Tr("Insert template") + @"'), function (data) {
            data = JSON.parse(data);
            if (data.Error) {
                CustomAlert('A database error occurred.', 'Error', 'error');
            }
            else {
                $('#txtmail').val($('#txtmail').val() + data.AddedRows[0][0]);
                $('#txtmail').cleditor()[0].updateFrame();
                $('#txtmail').cleditor()[0].focus();
                
                if(data.AddedRows[1] != undefined && data.AddedRows[1].length > 1) {
                    for(var i = 1; i < data.AddedRows[1].length; i++) {
                        window.templateattachmentteller++;
                        $('#frmmail .MultiFile-wrap').append('<div class=""MultiFile-label templateattachment""><a class=""MultiFile-remove"" href=""#"">x</a><span class=""MultiFile-title"" title=""File selected: ' + data.AddedRows[1][i].substring(data.AddedRows[1][0]) + '"">&nbsp;<img width=""16"" height=""16"" align=""absbottom"" src=""" + prefix + @"images/' + data.AddedRows[2][i - 1] + '"" alt=""""/><b>' + data.AddedRows[1][i].substring(data.AddedRows[1][0]) + '</b></span><input type=""hidden"" id=""templateattachment' + window.templateattachmentteller + '"" name=""templateattachment' + window.templateattachmentteller + '"" value=""' + data.AddedRows[1][i] + '""/>');
                        $('#frmmail .MultiFile-wrap > div:last-child').effect('highlight', 1000);
                        $('#templateattachments').val(window.templateattachmentteller);
                    }        
                }        
            }
        });
    });
    
    $(document).on('click', '#insertkblink', function (e) {
        e.preventDefault();
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=selectknowledge&new=1', htmlEncode('" + Tr("Insert KB link") + @"'), function (data) {
            data = JSON.parse(data);
            if (data.Error) {
                CustomAlert('A database error occurred.', 'Error', 'error');
            }
            else {
                $('#txtmail').val($('#txtmail').val() + '<a href=""' + data.AddedRows[0][2] + 'Knowledgebase/Default.aspx?kbid=' + data.AddedRows[0][0] + '"" title=""' + data.AddedRows[0][2] + 'Knowledgebase/Default.aspx?kbid=' + data.AddedRows[0][0] + '"">' + data.AddedRows[0][1] + '</a>');
                $('#txtmail').cleditor()[0].updateFrame();
                $('#txtmail').cleditor()[0].focus();
            }
        });
    });
    
    $(document).on(""click"", ""#declarespam"", function(event) {
        event.preventDefault();
        var msg = htmlEncode('" + Tr("You are about to hide this ticket for all agents") + @". " + Tr("Are you sure") + @"?');
        CustomConfirmdialog(msg, function(data) {
            if (data) {
                $.post('" + prefix + @"helpdesk/HelpdeskActions2.aspx?action=declarespam&tid=' + window.ticketid, function (data) {
                    var ret = $.parseJSON(data);
                    if(!ret.Error) {
                        window.location = '" + prefix + @"helpdesk/Tickets.aspx?fid=' + window.prevtab;
                    } else {
                        CustomAlert(ret.Emsg, ""Error during saving to DB..."", ""error"");
                    }
                });
            }
        });
    });

    $(document).on('click', '#addaskbarticle', function(event) {
        event.preventDefault();
        window.open('" + prefix + @"Knowledgebase/Default.aspx?tickart=' + window.ticketid, '_blank');
    });

    $(document).on('click', '.editnote', function(e) {
        e.preventDefault();
        var element = $(this);
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=editnote&id=' + element.attr('data-id'), '" + Tr("Edit note") + @"', function (data) {
            data = JSON.parse(data);
            if (data.Error) {
                CustomAlert('A database error occurred.', 'Error', 'error');
            }
            else {
                element.parent().parent().parent().find('.notetext').html(data.AddedRows[0][0]);
                if(element.parent().parent().find('.editnotehistory').html() === undefined) {
                    element.parent().before('<span style=""float: right; margin-right: 5px; margin-top: 5px; margin-left: 5px;""><a href=""#"" class=""editnotehistory"" data-id=""' + element.attr('data-id') + '"" title=""" + System.Web.HttpUtility.JavaScriptStringEncode(TrPlain("Note editing history")) + @"""><img alt="""" src=""" + prefix + @"images/user_edit_info.gif"" width=""16"" height=""16""/></a></span>');   
                }
                $('.expandablenotespan').each(function() {
                    $(this).closest('.expandablenotediv').find('*:not(.expandablenotespan)').hide();
                    $(this).closest('.expandablenotediv').prepend($(this));
                    $(this).find('*').show();
                });
                removeTicketNotification(window.ticketid);
                updateHistory();
            }
        });
    });

    $(document).on('click', '#despamify, #undoIgnore', function() {
        $.post('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=despamify&tid=' + window.ticketid, function (data) {
            var ret = $.parseJSON(data);
            if(!ret.Error) {
                window.location.reload();
            } else {
                CustomAlert(ret.Emsg, ""Error during saving to DB..."", ""error"");
            }
        });
    });

    $(document).on('mouseover', '#ticketfiles a, .attach a', function() {
        var element = $(this);
        var imgtxt = $(this).clone();
        imgtxt.find('img').remove();
        imgtxt = imgtxt.html().substring(imgtxt.html().lastIndexOf('.') + 1).toLowerCase();
        if(imgtxt == 'jpg' || imgtxt == 'png' || imgtxt == 'gif' || imgtxt == 'bmp' || imgtxt == 'jpeg') {
            $('#attachmentdisplay').css({ 'top': $(this).offset().top - $(window).scrollTop() + 20 + 'px', 'left': ($(this).offset().left + $(this).width() - $(window).scrollLeft() + 5) + 'px' });
            $('#attachmentdisplay').show();
            var attachimg = $('<img style=""max-width: 200px; max-height: 200px;"" alt="""" src=""' + $(this).attr('href') + '""/>');
            attachimg.on('load', function () {
                $('#attachmentdisplay').html(attachimg);
                if((parseInt($('#attachmentdisplay').css('left')) + $('#attachmentdisplay').width()) > $(window).width()) $('#attachmentdisplay').css('left', parseInt($('#attachmentdisplay').css('left')) - $('#attachmentdisplay').width() - 5 - element.width() + 'px');
                if((parseInt($('#attachmentdisplay').css('top')) + $('#attachmentdisplay').height()) > $(window).height()) $('#attachmentdisplay').css('top', parseInt($('#attachmentdisplay').css('top')) - $('#attachmentdisplay').height() - 20 + 'px');
            })
            .on('error', function () {
                $('#attachmentdisplay').html('<span class=""rred"">' + htmlEncode('" + Tr("Image cannot be displayed") + @"') + '.</span>');
            });
        }
        else if(imgtxt == ""ics"") {
            $.post('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=geticalendar&fid=' + element.attr('data-fid'), function(result) {
                result = JSON.parse(result);
                if(!result.Error) {
                    var row = '<table>';
                    for(var i = 0; i < result.AddedRows.length && i < 11; i++) {
                        row += '<tr><td>' + result.AddedRows[i][0] + "": </td><td><b>"" + result.AddedRows[i][2] + '</b></td></tr>';
                    }
                    if(result.AddedRows.length > 10) row += '<tr><td>...</td><td></td></tr>';
                    $('#attachmentdisplay').html(row + '</table>');
                    $('#attachmentdisplay').show();
                    $('#attachmentdisplay').css({ 'top': element.offset().top - $(window).scrollTop() + 20 + 'px', 'left': (element.offset().left + element.width() - $(window).scrollLeft() + 5) + 'px' });
                }
            });
        }
    });

    $(document).on('mouseout', '#ticketfiles a, .attach a', function() {
        $('#attachmentdisplay').hide();
        $('#attachmentdisplay').html('<img alt="""" src=""" + prefix + @"img/spinner.gif"" width=""32"" height=""32""/>');
    });
    
    $(document).on('mouseover', '#attachmentdisplay', function() {
        $('#attachmentdisplay').hide();
        $('#attachmentdisplay').html('<img alt="""" src=""" + prefix + @"img/spinner.gif"" width=""32"" height=""32""/>');
    });
    $(document).on('mouseout', '#attachmentdisplay', function() {
        $('#attachmentdisplay').hide();
        $('#attachmentdisplay').html('<img alt="""" src=""" + prefix + @"img/spinner.gif"" width=""32"" height=""32""/>');
    });

    $(document).on('click', '#ticketfiles a, .attach a', function(e) {
        e.preventDefault();
        var element = $(this);
        if(!element.hasClass('delAttachment')) {
            var imgtxt = element.clone();
            imgtxt.find('img').remove();
            imgtxt = imgtxt.html().substring(imgtxt.html().lastIndexOf('.') + 1).toLowerCase();
            ShowLoading();
            $.get(element.attr('href'), function(data)
            {
                if(imgtxt == 'txt' || imgtxt == 'csv' || imgtxt == ""config"" || imgtxt == ""sql"") {
                    PreviewAlert($('<div/>').text(data).html().replace(/\n/g,'<br />'));
                }
                else {
                    window.onbeforeunload = null;
                    window.location = element.attr('href');
                    setTimeout(function() {
                        window.onbeforeunload = function() {
                            if ($("".cleditorMain iframe"").contents().find(""body"").html().toString().replace(/<(?:.|\n)*?>/gm, '').length > 3) {
                                return ""Continue without saving?"";
                            }
                        };
                    }, 500);
                }
                HideLoading();
            }).fail(function() { CustomAlert('File not found.', 'Error', 'error'); HideLoading();});
        }
    });
    
    $(window).resize(function() {
        $('#hdMenuLeft').css('height', ($(window).height() - 136) + 'px');
        $('#noteinfo').css({ 'top': $(window).height() / 2 + 'px', 'left': $(window).width() / 2 - $('#noteinfo').width() / 2 + 'px' });
    });
    
    $(document).on('click', '#addasset', function (e) {
        e.preventDefault();
        var tmprow = new Object();
        tmprow[window.ticketid] = '';
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=addasset&tid=' + window.ticketid + '&cid=' + window.fromuserid + (window.assetid == '' ? '' : ('&aid=' + window.assetid)), '" + Tr("Add asset") + @"', function (data) {
        var ret = $.parseJSON(data);

        ret.AddedRows.forEach(function (key, val) {
            Addasset(key[0], key[1], key[2]);
        });
        window.t = setTimeout(Getnewnotes, 150);
    }, '" + LS.Strings.UCaseFirst(Tr("Add")) + @"', tmprow);
    });

    if(window.assetid != '') 
    {
        $(document).on('click', '#addtoassets', function(e) {
            e.preventDefault();
            $.post('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=addassettoticket&tid=' + window.ticketid + '&id=' + $(this).attr('rel'), function(data) {
                var data = JSON.parse(data);
                if(data.Error) CustomAlert('DataBase error.', 'Error', 'error');
                else {
                    if(data.Emsg != 'alreadyadded') Addasset(window.assetid, window.assetname, window.asseticon);
                    $('#addtoassets').remove();
                }
            });
        });
    }

    $(document).on('click', '#edittickclient', function(e) {
        e.preventDefault();
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=edittickclient&tid=' + window.ticketid, '" + Tr("Edit user data") + @"', function (data) {
            data = JSON.parse(data);
            if(data.Error) {
                var width = Math.round($("".ui-dialog-buttonpane"").width() - 155);
                $("".ui-dialog-buttonpane .verror"").remove();
                $("".ui-dialog-buttonpane"").prepend(""<div style='float: left;width: "" + width + ""px;' class='verror' data-cy='errormessage'><span class='rred'>Error while saving:<br /> "" + (data.ErrorType == 'known' ? data.Emsg : 'Error adding user') + ""</span><br/></div>"");
                return false;
            }
            else window.t = setTimeout(Getnewnotes, 150);
        });
    });

    $(document).on('click', '.editnotehistory', function(e) {
        e.preventDefault();
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=editnotehistory&id=' + $(this).attr('data-id'), htmlEncode('" + Tr("Note editing history") + @"'));
    });
    
    $(document).on('click', '#ButtonBrowseOverlap', function(e) {
        e.preventDefault();
        $(this).parent().find('.MultiFile-wrap input').each(function() {
            if ($(this).attr('id') != undefined) {
                if ($(this).attr('id').indexOf('templateattachment') == -1 && $(this).attr('id').indexOf('inlineattachment') == -1 && ($(this).attr('style') == undefined || $(this).attr('style').indexOf('-3000px') == -1)) $(this).trigger('click');
            } else {
                $(this).trigger('click');
            }
        });
    });

    $(document).on('click', '.expandablenotespan', function() {
        if($(this).attr('data-expanded') == '0') {
            $(this).closest('.expandablenotediv').find('*').show();
            $(this).find('img').attr('src', '" + prefix + @"images/collapse.gif').attr('alt', 'collapse');
            $(this).attr('data-expanded', '1');
        }
        else {
            $(this).closest('.expandablenotediv').find('*:not(.expandablenotespan)').hide();
            $(this).closest('.expandablenotediv').find('.expandablenotespan *').show();
            $(this).find('img').attr('src', '" + prefix + @"images/expand.gif').attr('alt', 'expand');
            $(this).attr('data-expanded', '0');
        }
    });

    $(document).on('click', '#increaseslatime', function() {
        var tmprow = new Object();
        tmprow[window.ticketid] = '';
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=changesla&id=' + window.ticketid + '&one=1', '" + Tr("Alter SLA") + @"', function (data) {
            data = JSON.parse(data);
            if (data.Error) {
                CustomAlert(data.Emsg, 'Error', 'error');
            }
            else window.t = setTimeout(Getnewnotes, 150);
        }, '" + LS.Strings.UCaseFirst(Tr("Alter")) + @"', tmprow);
    });
    
    $(document).on('click', '#addcustomsla', function() {
        var tmprow = new Object();
        tmprow[window.ticketid] = '';
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=customsla&id=' + window.ticketid + '&one=1', '" + Tr("Custom SLA") + @"', function (data) {
            data = JSON.parse(data);
            if (data.Error) {
                CustomAlert(data.Emsg, 'Error', 'error');
            }
            else window.t = setTimeout(Getnewnotes, 150);
        }, '" + Tr("Ok") + @"', tmprow);
    });
    
    $(document).on('click', '#removesla', function() {
        CustomConfirmdialog(htmlEncode('" + Tr("Are you sure you want to remove this SLA from the ticket") + @"?'), function(data) {
            if (data) {
                var strids = window.ticketid;
                $('#singleslastatus').hide();
                $('#increaseslatime').hide();
                $('#removesla').hide();
                $.post('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=removesla&id=' + window.ticketid, { ticks: strids }, function(data) {
                    data = JSON.parse(data);
                    if (data.Error) {
                        CustomAlert(data.Emsg, 'Error', 'error');
                        $('#singleslastatus').show();
                        $('#increaseslatime').show();
                        $('#removesla').show();
                    }
                });
            }
            else return false;
        });
    });
    
    $(document).on('click', '#changeteams', function() {
        var strids = window.ticketid;
        $.post('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=maychangeteam', { 'ids': strids }, function(resp) {
            resp = JSON.parse(resp);
            if (resp.Error) {
                CustomAlert(resp.Emsg, 'Error', 'error');
            }
            else {
                var tmprow = new Object();
                tmprow[window.ticketid] = '';
                StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=changeteams&tid=' + window.ticketid, '" + Tr("Alter team") + @"', function(data) {
                    var data = JSON.parse(data);
                    if (data.Error) {
                        CustomAlert(data.Emsg, 'Error', 'error');
                    }
                    else {
                        var dat = data.AddedRows[0];
                        ");
            // Inside the #changeteams dialog callback. The dialog opens only after maychangeteam
            // answers without error. dat = AddedRows[0] carries the team name in dat[0] and its
            // colour in dat[1], and the colour is written only in light mode.
            if (!darkmode)
            {
                // dat[1] becomes the text colour of .Cteam; in dark mode the colour stays as it
                // was before the change.
                writer.Write(@"$('.Cteam').css({ 'color': dat[1] });");
            }
            // Finishes the team change, then writes the type, priority and subscriber handlers. A
            // type change with AdjustTeam '1' also rewrites the team name and colour. Adding a
            // subscriber with data-type -1 subscribes the current user directly. Type 1 opens a
            // dialog titled Secondary agent, type 2 Internal notes only, and any other type Watch
            // Only. Each success schedules a poll in 150 ms, and the poll redraws the subscriber
            // table from the response instead of the table being edited here.
            writer.Write(@"
                        $('.Cteam').html(dat[0]);
                        window.t = setTimeout(Getnewnotes, 150);
                    }
                }, '" + Tr("Ok") + @"', tmprow);
            }
        });
    });

    $(document).on('click', '#changetype', function() {
        var tmprow = new Object();
        tmprow[window.ticketid] = '';
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=changetypes&tid=' + window.ticketid, '" + Tr("Alter ticket type") + @"', function(data) {
            data = JSON.parse(data);
            if (!data.Error) {
                window.t = setTimeout(Getnewnotes, 150);
                $('.Ctype').html(data.ReturnValues.TypeName);
                $('.Ctype').parent().find('img').attr('src', '" + prefix + @"helpdesk/icons/' + data.ReturnValues.TypeIcon);
                $('.Ctype').css('color', data.ReturnValues.TypeColor);

                if (data.ReturnValues.AdjustTeam == '1') {
                    $('.Cteam').html(data.ReturnValues.TeamName);
                    $('.Cteam').css({ 'color': data.ReturnValues.TeamColor, 'display': '' });
                }
                removeTicketNotification(window.ticketid);
                updateHistory();
            }  
            else {
                $('.verror').html('');
                if ($('#DialogLoader').parent().find('.ui-dialog-buttonpane .verror').length > 0) $('#DialogLoader').parent().find('.ui-dialog-buttonpane .verror').html($('#DialogLoader').parent().find('.ui-dialog-buttonpane .verror').html() + '<span class=""rred"">' + data.Emsg + '</span>');
                else $('#DialogLoader').parent().find('.ui-dialog-buttonpane').prepend('<div class=""verror"" style=""float: left;""><span class=""rred"">' + data.Emsg + '</span><br></div>');
                return false;
            }
        }, '" + LS.Strings.UCaseFirst(Tr("Alter")) + @"', tmprow);
    });
    
    $(document).on('click', '#changepriority', function() {
        var tmprow = new Object();
        tmprow[window.ticketid] = '';
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=changepriorities&tid=' + window.ticketid, '" + Tr("Alter ticket priority") + @"', function(data) {
            data = JSON.parse(data);
            if (data.Error) {
                CustomAlert(data.Emsg, 'Error', 'error');
            }
            else {
                $('.Cpriority').css('background-color', data.AddedRows[0][1]);
                $('.Cpriority').attr('title', '" + Tr("Priority") + @": ' + data.AddedRows[0][0]);
                $('.Cpriority2').html('<b>' + htmlEncode('" + Tr("Priority") + @"') + ':</b> ' + data.AddedRows[0][0]);
                removeTicketNotification(window.ticketid);
                updateHistory();
            }
        }, '" + LS.Strings.UCaseFirst(Tr("Alter")) + @"', tmprow);
    });

    $(document).on('click', '.addsubscriber', function() {
        var strids = window.ticketid;
        if ($(this).attr('data-type') == '-1') {
            $.post('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=subscribeself', { ticks: strids }, function(data) {
                data = JSON.parse(data);
                if (data.Error) {
                    CustomAlert(data.Emsg, 'Error', 'error');
                } else {
                    window.t = setTimeout(Getnewnotes, 150);
                    removeTicketNotification(strids);
                }
            });
        } else {
            var title = '';
            if($(this).attr('data-type') == '1') title = '" + Tr("Secondary agent") + @"';
            else if($(this).attr('data-type') == '2') title = '" + Tr("Internal notes only") + @"';
            else title = '" + Tr("Watch Only") + @"';
            StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=addsubscription&type=' + $(this).attr('data-type') + '&id='+strids, '" + Tr("Subscribe agent to ticket") + @": ' + title, function (data) {
                data = JSON.parse(data);
                if (data.Error) {
                    CustomAlert(data.Emsg, 'Error', 'error');
                }
                else {
                    window.t = setTimeout(Getnewnotes, 150);
                    removeTicketNotification(strids);
                }
            });
        }
    });
    
    ");
            // Removing agents or clients is something higher regarded
            if (LS.User.Current().IsAgent() && LS.User.Current().IsInRole(LS.Enums.Permission.role_EditAssignedTickets) && LS.User.Current().IsInRole(LS.Enums.Permission.AssetMgmt_EditAssets))
            {
                // Emitted only for agents who hold both roles checked above. A subscription cell
                // reacts only when it is dimmed (opacity 0.25) or is the delete cell (data-type
                // 0). Delete asks for confirmation, removes the row and hides the count tab once
                // no rows remain. Any other type is highlighted and its siblings dimmed before
                // altersubscription is posted, so the table shows the change before the server
                // answers, and a poll 150 ms after success redraws it.
                writer.Write(@"
    $(document).on('click', '.subscriptionitem', function() {
        if($(this).css('opacity') == '0.25' || $(this).css('filter') == 'alpha(opacity=25)'  || $(this).attr('data-type') == '0') {
            var element = $(this);
            CustomConfirmdialog($(this).attr('data-type') == '0' ? htmlEncode('" + Tr("Are you sure you want to remove this subscriber") + @"?') : '', function (data) {
                if (data) {
                    if (element.attr('data-type') == '0') {
                        element.parent().remove();
                        if ($('#subscribedinfo tbody tr').length == 0) {
                            $('#subscribedcnt').parent().hide();
                            if ($('#subscribedcnt').parent().hasClass('selected')) {
                                $('#innerticket tbody tr td:first-child').trigger('click');
                            }
                        }
                        removeTicketNotification(window.ticketid);
                    }
                    else {
                        element.parent().find('.subscriptionitem').each(function() {
                            if ($(this).attr('data-type') != '0') $(this).css({ 'opacity': '0.25', 'filter': 'alpha(opacity=25)' });
                        });
                        element.css({ 'opacity': '1', 'filter': 'alpha(opacity=100)' });
                        removeTicketNotification(window.ticketid);
                    }
                    $.post('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=altersubscription&id=' + element.parent().attr('data-sid') + '&type=' + element.attr('data-type'), function(data) {
                        data = JSON.parse(data);
                        if (data.Error) {
                            CustomAlert(data.Emsg, 'Error', 'error');
                        }
                        else {
                            removeTicketNotification(window.ticketid);
                            window.t = setTimeout(Getnewnotes, 150);
                        }
                    });
                }
                else return false;
            });
        }
    });
    ");
            }
            writer.Write(@"

    $(document).on('click', '.followupedit', function(e) {
        e.preventDefault();
        var element = $(this);
        if($(this).attr('data-length') == '-2') {
            StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=addcustomfollowup&id=' + window.ticketid, '" + Tr("Add custom follow up") + @": ', function (data) {
                data = JSON.parse(data);
                if (data.Error) {
                    CustomAlert(data.Emsg, 'Error', 'error');
                }
                else {
                    window.t = setTimeout(Getnewnotes, 150);
                }
            });
        }
        else {
            $.post('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=addfollowup&id=' + window.ticketid + '&length=' + element.attr('data-length'), function(data) {
                data = JSON.parse(data);
                if (data.Error) {
                    CustomAlert(data.Emsg, 'Error', 'error');
                }
                else {
                    window.t = setTimeout(Getnewnotes, 150);
                }        
            });
        }
    });
    
    //assign ticket
    $(document).on('click', '#assign', function (e) {
        e.preventDefault();
        var tmprow = new Object();
        tmprow[window.ticketid] = '';
        StandardDialog($(this).find('a').attr('href') + '&id=' + window.ticketid, '" + Tr("Assign Ticket") + @"', function (data) {
            var ret = $.parseJSON(data);
            $(""span.Cagent"").text(ret.AddedRows[0][1]).attr('title', '" + Tr("Agent") + @": ' + ret.AddedRows[0][1]);
            titlealign();
            window.t = setTimeout(Getnewnotes, 150);
            removeTicketNotification(window.ticketid);
            removeUnassigned(window.ticketid);
            var ticketid = window.ticketid;
        }, '" + Tr("Assign") + @"', tmprow);
    });

    $(document).on('click', '#notestopdiv ul li a, #notesbottomdiv ul li a', function(e) {
        e.preventDefault();
        if(window.notespage != $(this).html()) {
            movePage($(this).html());
        }
    });
    
    function movePage(index) {
        window.notespage = index;
        $('#notestopdiv ul li a, #notesbottomdiv ul li a').attr(""class"", ""unSelectedPage"");
        $('#notestopdiv ul li:nth-child(' + index + ') a, #notesbottomdiv ul li:nth-child(' + index + ') a').attr(""class"", ""selectedPage"");
        $('#notesloadingdiv').load('" + prefix + @"helpdesk/TicketNotes.aspx?tid=' + window.ticketid + '&p=' + index, function() { 
            $('#hidesystemnotes').trigger('change'); 
            setNoteAnchors();
            if($('#notestopdiv ul li:last-child').attr('data-gotolast') === '1') {
                $('#notestopdiv ul li:last-child').attr('data-gotolast', '');
                location.href = location.hash;
            }
            window.t = setTimeout(Getnewnotes, 150);
        });
    }

    $(document).on('click', '#unassign', function(e)
    {
        e.preventDefault();
        $.post('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=unassign&id=' + window.ticketid, function(data) {
            data = JSON.parse(data);
            if (data.Error) {
                CustomAlert(data.Emsg, 'Error', 'error');
            }
            else {
                window.location.reload();
            }        
        });
    });

    $(document).on('mouseover', '#tickethistory tr', function() {
        if($(this ).attr('data-type') == '11' || $(this ).attr('data-type') == '12' || $(this ).attr('data-type') == '30') {
            $(this).attr('title', stripHTML($('.notetext[data-noteid=""' + $(this).find('img').attr('data-noteid') + '""]').html()));
        }
    });
    
    function stripHTML(dirtyString) {
        if(dirtyString)
        {
            var container = document.createElement('div');
            container.innerHTML = dirtyString;
            return container.textContent || container.innerText;
        }
        else
        { 
           return """"; 
        }
    }

    $(document).on('click', '.notetext a, #sanitizeddescription a', function(e) {
        e.preventDefault();
        var href = $(this).attr('href');
        if(href != undefined) {
            if (href.toLowerCase().indexOf(""http://"") < 0 && href.toLowerCase().indexOf(""https://"") < 0) href = ""http://"" + href;
            window.open(href, '_blank');
        }
    });
    
    $(document).on('click', '#duplicateticket', function()
    {
        var win;
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=duplicateticket&id=' + window.ticketid, '" + Tr("Duplicate ticket") + @"', function (data) {
            var ret = $.parseJSON(data);
            if(ret.Error) {
                CustomAlert(ret.Emsg, ""Error during saving to DB..."", ""error"");
            }
            else{      
                win.location = '" + prefix + @"helpdesk/Ticket.aspx?tid=' + ret.Emsg;
                updateHistory();  
            }
        }, undefined, undefined, undefined, { preSubmitAction : function(){
            win = window.open( '', '_blank' );      /*deze actie wordt uitgevoerd vlak voor de post, Omdat chrome enkel toelaat van een nieuw window te openen door 
                                                    user input moet ik hier het window al openen (ipv in de postcallback) en het in de locatie in de callback wijzigen. (callback telt niet als user actie)*/
        }});
    });

    $(document).on('click', '.deleteccuser', function(e) {
        e.preventDefault();
        var dit = $(this);
        CustomConfirmdialog(htmlEncode('" + Tr("Are you sure you want to remove this CC user") + @"?'), function (data) {
            if (data) {
                $.post(dit.attr('href'), function(data) {
                    dit.parent().remove();
                    window.t = setTimeout(Getnewnotes, 150);
                });
            }
            else return false;
        });
    });

    $(document).on('change', '#hidesystemnotes', function() {
        if($(this).prop('checked')) {
            $('.outsidenote').parent().closest('table').parent().hide();
            $('.systemnote').parent().closest('table').parent().hide();
        }
        else {
            $('.outsidenote').parent().closest('table').parent().show();
            $('.systemnote').parent().closest('table').parent().show();
        }
    });

    $(document).on('click', '.tryresendingnote', function(e) {
        e.preventDefault();
        var element = $(this);
        $('.tryresendingnote[data-nid=""' + element.attr('data-nid') + '""]').hide();
        $.post('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=tryresending&nid=' + element.attr('data-nid'), function(data) {
            data = JSON.parse(data);
            if (data.Error) {
                CustomAlert('Database error', 'Error', 'error');
                $('.tryresendingnote[data-nid=""' + element.attr('data-nid') + '""]').show();
            } else {
                $('.tryresendingnote[data-nid=""' + element.attr('data-nid') + '""]').remove();
            }
        });
    });
    
    $(document).on('click', '#addccclient', function(e) {
        e.preventDefault();
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=addccclient&tid=' + window.ticketid, '" + Tr("Add CC user(s)") + @"', function (data) {
            try {
                data = JSON.parse(data);
                if (data.Error) CustomAlert(data.Emsg, 'Error', 'error');
                window.t = setTimeout(Getnewnotes, 150);
            }
            catch(ex)
            {
                CustomAlert('" + Tr("You are not allowed to perform this action") + @".');
            }
        });
    });
    
    $(document).on('click', '#removeccclient', function(e) {
        e.preventDefault();
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=removeccclient&tid=' + window.ticketid, '" + Tr("Remove CC user(s)") + @"', function (data) {
            data = JSON.parse(data);
            if(data.Error) CustomAlert('Database error.', 'Error', 'error');
            else window.t = setTimeout(Getnewnotes, 150);
        });
    });

    $(document).on('click', '#hidenotes', function(e) {
        e.preventDefault();
        $(this).find('img').css({ '-webkit-transform': 'rotate(180deg)','-moz-transform': 'rotate(180deg)','-ms-transform': 'rotate(180deg)','-o-transform': 'rotate(180deg)','transform': 'rotate(180deg)' });
        $(this).attr('id', 'shownotes');
    });
    
    $(document).on('click', '#shownotes', function(e) {
        e.preventDefault();
        $(this).find('img').css({ '-webkit-transform': 'rotate(0deg)','-moz-transform': 'rotate(0deg)','-ms-transform': 'rotate(0deg)','-o-transform': 'rotate(0deg)','transform': 'rotate(0deg)' });
        $(this).attr('id', 'hidenotes');
    });

    $(document).on('click', '#printpreview', function(e) {
        e.preventDefault();
        window.open('" + prefix + @"helpdesk/PrintPreview.aspx?tid=' + window.ticketid, '', ['toolbar=yes, scrollbars=yes, resizable=yes,width=750px,height=700px']);
    });

    $(document).on('click', '#setpersonalon, #setpersonaloff', function() {
        var tmprow = new Object();
        tmprow[window.ticketid] = '';
        var msg = $(this).attr('id') == 'setpersonaloff' ? '' : htmlEncode('" + Tr("Users will be able to see agent's names in E-mails. Are you sure you want to change this") + @"') + '?';
        var element = $(this);
        CustomConfirmdialog(msg, function(data) {
            if (data) {
                $.post('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=setpersonal&type=' + (element.attr('id') == 'setpersonalon' ? '1' : '0'), {'ids': window.ticketid}, function (data) {
                    data = JSON.parse(data);
                    if (data.Error) {
                        CustomAlert(data.Emsg, 'Error', 'error');
                    }
                    else {
                        Isetpersonal = true;
                        clearTimeout(window.t);
                        window.t = setTimeout(Getnewnotes, 150);
                    }
                });
            }
            else return false;
        });
    });
    
    $(document).on('click', '#assigntoself', function(e)
    {
        if ($('#pickthisup').length != 0) {
            $.post('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=assignone', {'id': window.ticketid}, function(data) {
                if (data != '') {
                    CustomAlert(data, 'Error', 'error');
                } else {
                    clearTimeout(window.t);
                    window.t = setTimeout(Getnewnotes, 150);
                    removeTicketNotification(window.ticketid);
                    removeUnassigned(window.ticketid);
                }
            });
        } else {
            var tmprow = new Object();
            tmprow[window.ticketid] = window.ticketid;
            StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=assigntickets&me=1&id=' + window.ticketid, '" + Tr("Assign to me") + @"', function(data) {
                data = JSON.parse(data);
                if (data.Error) {
                    CustomAlert(data.Emsg, 'Error', 'error');
                }
                else {
                    clearTimeout(window.t);
                    window.t = setTimeout(Getnewnotes, 150);
                    removeTicketNotification(window.ticketid);
                    removeUnassigned(window.ticketid);
                }
            }, '" + Tr("Assign") + @"', tmprow);
        }
    });
    
    $(document).on('click', '#deleteticket', function (e) {
        e.preventDefault();
        CustomConfirmdialog(htmlEncode('" + Tr("Are you sure you want to delete this ticket") + @"? " + Tr("This action is irreversible") + @"!'), function (data) {
            if (data) {
                $.post('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=deletetickets', {ids: window.ticketid}, function(dat) {
                    dat = JSON.parse(dat);
                    if(dat.Error) CustomAlert(dat.Emsg, 'Error', 'error');
                    else window.location = 'Tickets.aspx?c=' + window.ticketid + '&fid=' + window.prevtab;
                });
            }
            else return false;
        });
    });

    $(document).on('click', '#editdescription', function (e) {
        e.preventDefault();
        $('#ticketoptions > ul').hide();
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=editdescription&id=' + window.ticketid, '" + Tr("Edit ticket subject/description") + @"', function(data) {
            data = JSON.parse(data);
            if (data.Error) {
                $('.verror').html('');
                if ($('#DialogLoader').parent().find('.ui-dialog-buttonpane .verror').length > 0) $('#DialogLoader').parent().find('.ui-dialog-buttonpane .verror').html($('#DialogLoader').parent().find('.ui-dialog-buttonpane .verror').html() + '<span class=""rred"">' + data.Emsg + '</span>');
                else $('#DialogLoader').parent().find('.ui-dialog-buttonpane').prepend('<div class=""verror"" style=""float: left;""><span class=""rred"">' + data.Emsg + '</span><br></div>');
                return false;
            }
            else {
                clearTimeout(window.t);
                window.t = setTimeout(Getnewnotes, 150);
                removeTicketNotification(window.ticketid);
            }
        });
    });
    
    $(document).on('click', '#showdescriptionchanges', function(e) {
        e.preventDefault();
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=editdescriptionhistory&id=' + window.ticketid);
    });

    $(document).on('click', '.settimeworked', function(e) {
        e.preventDefault();
        var element = $(this);
        StandardDialog('" + prefix + @"helpdesk/HelpdeskActions.aspx?action=settimeworked&id=' + window.ticketid + '&nid=' + $(this).attr('data-nid'), ('" + Tr("Set time worked on") + @"'), function(data) {
            data = JSON.parse(data);
            if (data.Error) {
                CustomAlert(data.Emsg, 'Error', 'error');
            }
            else {
                element.parent().parent().find('.notetimeworked').html(data.AddedRows[0]);
                clearTimeout(window.t);
                window.t = setTimeout(Getnewnotes, 150);
            }
        });
    });  
");
        }
        else
        {
            // Without access=1, ready only moves #userdataleft into #hdMenuLeft and fixes the menu
            // widths; the note editor, polling and ticket-action handlers are not written.
            writer.Write(@"
    $(document).ready(function () {
        $('#hdMenuLeft').html($('#userdataleft'));
        $('#userdataleft').show();
        $('#hdMenuLeft').css('width', '200px');
        $('#fastactionsbar > div:nth-child(2)').css('width', '197px');
    });     
");
        }

        // Shared tail for both branches. The search button removes % and * and needs at least 3
        // remaining characters. '#123' passes and, being '#' followed by a number, opens ticket
        // 123 directly. 'ab*' leaves 2 and sets 'Not enough characters!'. An empty box shows
        // 'Empty!' and fades it over 5000 ms. Other text is HTML-escaped, URL-encoded and sent to
        // Tickets.aspx together with window.cf. Enter in the search box triggers the same button
        // handler.
        writer.Write(@"

$(document).on('click', '#ticketsearchbtnleft', function (e) {
    e.preventDefault();
    if ($('#ticketsearchleft').val().replace(/[%*]/g, '').length < 3) {
        if ($('#ticketsearchleft').val().length > 0) {
            $('#ticketsearcherr').text('" + Tr("Not enough characters") + @"!');
            return;
        } else {
            $('#ticketsearcherr').text('" + Tr("Empty") + @"!');
        }
        $('#ticketsearcherr').show();
        $('#ticketsearcherr').fadeOut(5000, function () { $('#ticketsearcherr').hide(); });
    }
    else {
        if ($('#ticketsearchleft').val()[0] == '#' && $.isNumeric($('#ticketsearchleft').val().substring(1, $('#ticketsearchleft').val().length))) {
            var srchlnk = '" + prefix + @"helpdesk/ticket.aspx?tid=' + $('#ticketsearchleft').val().substring(1, $('#ticketsearchleft').val().length);
            ShowLoading();
            window.location = srchlnk;
        }
        else {
            var srchlnk = '" + prefix + @"helpdesk/Tickets.aspx?srch=' + encodeURIComponent($('<div/>').text($('#ticketsearchleft').val()).html()) + '&cf=' + window.cf;
            window.location = srchlnk;
        }
    }
});

$(document).on('click', '.delAttachment', function (e) {
    e.preventDefault();
    e.stopPropagation();

    var attachmentElement = $(this);
    attachmentElement.prev().removeAttr('rel');

    var link = '" + prefix + @"helpdesk/HelpdeskActions.aspx?action=deleteattachment&attachmentid=' + attachmentElement.data('id') + '&fileid=' + attachmentElement.data('fileid');

    CustomConfirmdialog(htmlEncode('" + Tr("Are you sure you want to remove this attachment from all notes of this ticket") + @"?'), function (data) {
        if (data) {
            $.post(link, function (data2) {
                var ret = $.parseJSON(data2);

                if (!ret.Error) {
                    $('[data-id=' + attachmentElement.attr('data-id') + ']').parent().remove();
                } else {
                    CustomAlert(ret.Emsg, ""Error"", ""error"");
                }
            });
        }
        else return false;
    });

});

$(document).on('click', '.delSingleAttachment', function (e) {
    e.preventDefault();

    var attachmentElement = $(this);
    attachmentElement.prev().removeAttr('rel');

    var link = '" + prefix + @"helpdesk/HelpdeskActions.aspx?action=deletesingleattachment&attachmentid=' + attachmentElement.data('id');

    CustomConfirmdialog(htmlEncode('" + Tr("Are you sure you want to remove this attachment") + @"?'), function (data) {
        if (data) {
            $.post(link, function (data2) {
                var ret = $.parseJSON(data2);

                if (!ret.Error) {
                    attachmentElement.parent().remove();
                } else {
                    CustomAlert(ret.Emsg, ""Error"", ""error"");
                }
            });
        }
        else return false;
    });

});

$(document).on('keypress', '#ticketsearchleft', function (e) {
    if (e.which == 13) {
        e.preventDefault();
        $('#ticketsearchbtnleft').trigger('click');
    }
});

function ShowLoading() {
    $(""#loadingDialog"").show();
    $(""#loadingDialog2"").show();
}
function HideLoading() {
    $(""#loadingDialog"").hide();
    $(""#loadingDialog2"").hide();
}

$(document).on('change', '#notestatechange', function () {
    window.publicNoteState = $(this).val();
});

$(document).on('click', '#gotolastnote', function(e) {
    if($('#notestopdiv ul li').length > 0 && !$('#notestopdiv ul li:last-child a').hasClass('selectedPage')) {
        $('#notestopdiv ul li:last-child').attr('data-gotolast', '1');
        if (window.sortascending) movePage($('#notestopdiv ul li a').last().html());
        else movePage($('#notestopdiv ul li a').first().html()); // jump to first page if descending and not the last page
    }
    else if($('#notestopdiv ul li').length > 0 && $('#notestopdiv ul li:last-child a').hasClass('selectedPage')) { 
        if (!window.sortascending) movePage($('#notestopdiv ul li a').first().html()); // jump to first page if descending and the last page
    }
});
");
    }
}
