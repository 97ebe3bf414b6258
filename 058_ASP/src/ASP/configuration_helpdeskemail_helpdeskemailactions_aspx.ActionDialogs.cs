/*
 * Writes the body of one configuration dialog, chosen by the request's action value on a first
 * load: email account add or edit, template add or text change, rule add or edit, and automatic
 * close add or alter. Most branches emit literal style and jQuery script text, with a few
 * fragments varied by the current user's DarkMode flag, and then every branch renders one child of
 * the given container by fixed index. Most scripts detach an event and selector pair before
 * binding it on document, so loading the same dialog again does not stack handlers. Several
 * scripts call HelpdeskEmailActions.aspx with other action values and rebuild checkbox lists or
 * selects from the JSON replies.
 */
using System;
using System.Web;
using System.Web.UI;

namespace ASP
{
	public partial class configuration_helpdeskemail_helpdeskemailactions_aspx : global::configuration_HelpdeskEmail_HelpdeskEmailActions, System.Web.IHttpHandler
	{
		/// <summary>
		/// At most one branch runs. Each branch compares Request["action"] with a fixed literal
		/// using C# string equality, which is ordinal and case-sensitive. On a postback every
		/// branch's IsPostBack test fails, so nothing is written. An absent action makes the
		/// indexer return null, every comparison is then false, and again nothing is written. Each
		/// matching branch writes its text first and then renders one child of parameterContainer
		/// by index. The container therefore needs enough children: "editrule" reads Controls[6],
		/// so it needs seven children, or the ControlCollection indexer throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private void RenderActionContent(HtmlTextWriter writer, Control parameterContainer)
		{
			// Only the first load of the add-account dialog matches here. A value such as
			// "AddEmailAccount" differs in case, so it falls through every branch and nothing is
			// rendered.
			if (!IsPostBack && Request["action"] == "addemailaccount")
			{
				// Opens the style block but leaves the #standardconfig/#standardconfig2 rule
				// unclosed, so the box-shadow line chosen below lands inside that rule; the next
				// unconditional write adds the remaining declarations and the closing brace. Both
				// preset menus start with display: none and absolute positioning at top -15px, so
				// the script's click handlers only need to toggle or hide them. The light-dark()
				// colours let one rule serve both schemes, while the shadow is still chosen per
				// user.
				writer.Write(@"

<style type=""text/css"">
    #standardconfig, #standardconfig2 {
        display: none;
        position: absolute;
        left: 0px;
        top: -15px;
        background-color: light-dark(var(--global-white-100), var(--global-dark-30));
        ");
				// The DarkMode flag of LS.User.Current() decides which shadow declaration is
				// emitted. Exactly one of the two writes runs, which keeps the rule well formed:
				// without either write there would simply be no shadow, and with both the later
				// declaration would win under normal CSS cascading. The same flag is read again
				// further down for the tab-switching fragment.
				if (LS.User.Current().DarkMode)
				{
					// Dark mode takes the shadow colour from the --global-dark-30 custom property,
					// the same variable the rule uses for its dark background. If a page defined
					// no such variable, the declaration would be invalid at computed-value time
					// and no shadow would be drawn.
					writer.Write(@"
            box-shadow: 1px 5px 5px var(--global-dark-30);
        ");
				}
				else
				{
					// Light mode keeps the same 1px/5px offsets and 5px blur and only swaps in a
					// fixed grey, so the two themes differ in colour alone.
					writer.Write(@"
            box-shadow: 1px 5px 5px #aaa;
        ");
				}
				// Closes the menu rule and writes the rest of the CSS and the account script. On
				// ready, the script clones #dialogOK into a visible #fakeOKbtn and hides the real
				// button. Clicking the clone forwards to the real button only while
				// window.addemailChangeTriggered is true. Changing the SMTP server to
				// smtp.gmail.com with a port other than 587 sets the flag false. After 500 ms the
				// script sets it true again, disables #dialogOK and asks whether to restore 587;
				// the answer callback re-enables #dialogOK. Example: with port 465, an OK click
				// inside that half second does nothing, and confirming writes 587. Enter in these
				// fields fires change instead of submitting.
				writer.Write(@"
        padding: 5px;
        border: 1px solid rgb(223, 223, 223);
        border-color: light-dark(rgb(223, 223, 223), var(--global-dark-40));
    }
    #standardconfig ul li, #standardconfig2 ul li
    {
        padding: 5px;
        cursor: pointer;
    }
    #standardconfig ul li:hover, #standardconfig2 ul li:hover
    {
        background-color: light-dark(whitesmoke, var(--global-dark-50));
    }
    #DialogLoader {
        padding: 0px;
        position: initial;
    }
    .delalias {
        float: left;
        margin-left: 5px;
        margin-top: -2px;
    }
    .padding-top-8 {
        padding-top: 8px;
    }
    #addemailaccountfrm a
    {
        text-decoration: none;
    }

    .graphTooltip {
        margin: 3px 5px;
    }

    #selectserverd a {
        color: #0084B4 !important;
    }
</style>

<script type=""text/javascript"">

    $(document).ready(function () {
        $('#addemailaccountfrm').parent().css({ 'overflow-x': 'hidden', 'overflow-y': 'auto' });

        window.addemailChangeTriggered = true;
        var fakeOKbtn = $('.ui-dialog-buttonset #dialogOK').clone();
        fakeOKbtn.attr('id', 'fakeOKbtn');
        $('.ui-dialog-buttonset').prepend(fakeOKbtn);
        $('.ui-dialog-buttonset #dialogOK').hide();

        $(document).off('click', '.ui-dialog-buttonset #fakeOKbtn');
        $(document).on('click', '.ui-dialog-buttonset #fakeOKbtn', function () {
            if (window.addemailChangeTriggered) {
                $('.ui-dialog-buttonset #fakeOKbtn').hide();
                $('.ui-dialog-buttonset #dialogOK').show().trigger('click');
                $('.ui-dialog-buttonset #fakeOKbtn').show();
                $('.ui-dialog-buttonset #dialogOK').hide();
            }
        });

        $("".graphTooltip"").tooltip({
            content: function () {
                return $(this).prop('title');
            },
            position: { my: ""left+15 center"", at: ""right center"" },
            open: function (event, ui) {
                if (typeof (event.originalEvent) === 'undefined') {
                    return false;
                }
                var $id = $(ui.tooltip).attr('id');
                $('div.ui-tooltip').not('#' + $id).remove();
            },
            close: function (event, ui) {
                ui.tooltip.hover(function () {
                        $(this).stop(true).fadeTo(400, 1);
                    },
                    function () {
                        $(this).fadeOut('400', function () {
                            $(this).remove();
                        });
                    });
            }
        }
        );
    });

    $(document).off('change', '#tteams tr input');
    $(document).on('change', '#tteams tr input', function () {
        setids();
    });

    function setids() {
        var ids = '';
        $('#tteams tr').each(function () {
            if ($(this).find('input').prop('checked')) {
                if (ids != '') ids += ',';
                ids += $(this).find('input').data('tid');
            }
        });
        $('#teams').val(ids);
    }

    $(document).on('change', '#authentication', function (ev) {
        if ($(""#protocol"").val() == 3) {
            ev.stopPropagation();
            $(this).prop(""checked"", true);
        }

        if ($(""#protocol"").val() == 4) {
            $('#graphEndpointIncomingAdd').val('1').trigger(""change"");
        }

        if ($(this).prop('checked')) {
            $('#tblauth input').prop('disabled', '');
            $('#addemailaccountfrm .togglePasswordMode').parent().show();
        }
        else {
            $('#tblauth input').prop('disabled', 'disabled');
            $('#addemailaccountfrm .togglePasswordMode').parent().hide();
        }
    });

    $(document).on('change', '#authentication2', function (ev) {
        if ($(""#protocol2"").val() == 2) {
            ev.stopPropagation();
            $(this).prop(""checked"", true);
        }

        if ($(""#protocol2"").val() == 3) {
            $('#graphEndpointOutgoingAdd').val('1').trigger(""change"");
        }

        if ($(this).prop('checked')) {
            $('#tblauth2 input').prop('disabled', '');
            $('#addemailaccountfrm .togglePasswordMode2').parent().show();
        }
        else {
            $('#tblauth2 input').prop('disabled', 'disabled');
            $('#addemailaccountfrm .togglePasswordMode2').parent().hide();
        }
    });

    $(document).off('keydown', '#SMTPserver, #SMTPport');
    $(document).on('keydown', '#SMTPserver, #SMTPport', function (e) {
        if (e.keyCode === 13) {
            e.preventDefault();
            e.stopPropagation();
            $(this).trigger('change');
        }
    });

    $(document).off('change', '#SMTPserver, #SMTPport');
    $(document).on('change', '#SMTPserver, #SMTPport', function () {
        if ($('#SMTPserver').val() == 'smtp.gmail.com' && $('#SMTPport').val() != '587') {
            window.addemailChangeTriggered = false;
            setTimeout(function () {
                if ($('#addemailaccountfrm').length > 0) {
                    $('#DialogLoader').parent().find('.ui-dialog-buttonset').children('#dialogOK').addClass(""ui-state-disabled"");
                    $('#DialogLoader').parent().find('.ui-dialog-buttonset').children('#dialogOK').prop(""disabled"", true);
                    window.addemailChangeTriggered = true;
                    CustomConfirmdialog('Gmail \'s SMTP server is supposed to be configured with port 587, do you want to revert back to this default port number?', function (data) {
                        if (data) {
                            $('#SMTPport').val('587');
                        }
                        $('#DialogLoader').parent().find('.ui-dialog-buttonset').children('#dialogOK').removeClass(""ui-state-disabled"");
                        $('#DialogLoader').parent().find('.ui-dialog-buttonset').children('#dialogOK').prop(""disabled"", false);
                    });
                }
            }, 500);
        }
        if ($('#SMTPserver').val() == 'smtp.gmail.com') $('#ssl2').prop('checked', true);
    });

    $(document).off('keydown', '#mailserver, #serverport');
    $(document).on('keydown', '#mailserver, #serverport', function (e) {
        if (e.keyCode === 13) {
            e.preventDefault();
            e.stopPropagation();
            $(this).trigger('change');
        }
    });

    $(document).off('change', '#mailserver, #serverport');
    $(document).on('change', '#mailserver, #serverport', function (e) {
        if ($('#mailserver').val() == 'imap.gmail.com' && $('#serverport').val() != '993') {
            window.addemailChangeTriggered = false;
            setTimeout(function () {
                if ($('#addemailaccountfrm').length > 0) {
                    $('#DialogLoader').parent().find('.ui-dialog-buttonset').children('#dialogOK').addClass(""ui-state-disabled"");
                    $('#DialogLoader').parent().find('.ui-dialog-buttonset').children('#dialogOK').prop(""disabled"", true);
                    window.addemailChangeTriggered = true;
                    CustomConfirmdialog('Gmail \'s IMAP server is supposed to be configured with port 993, do you want to revert back to this default port number?', function (data) {
                        if (data) {
                            $('#serverport').val('993');
                        }
                        $('#DialogLoader').parent().find('.ui-dialog-buttonset').children('#dialogOK').removeClass(""ui-state-disabled"");
                        $('#DialogLoader').parent().find('.ui-dialog-buttonset').children('#dialogOK').prop(""disabled"", false);
                    });
                }
            }, 500);
        }
        if ($('#mailserver').val().indexOf(""gmail"") != -1) {
            $('#gmaillesssecure').show();
            $('#inboxFoldersInfo').show();
        } else {
            $('#gmaillesssecure').hide();
            $('#inboxFoldersInfo').hide();
        }

        if ($(this).attr('id') === 'mailserver' && $('#mailserver').val().indexOf('gmail') > -1) {
            CustomAlert(""Access for less secure apps needs to be turned on when using Gmail.<br/>Please follow this link to make sure access is enabled:<br/> <a href='https://www.google.com/settings/security/lesssecureapps'>https://www.google.com/settings/security/lesssecureapps</a><br/><br/><img width='600' alt='' src='" + LS.General.PathPrefix() + @"images/gmailLessSecure.jpg'/>"", ""Info"", """");
        }
    });

    $(document).off('click', '#standardconfigparent');
    $(document).on('click', '#standardconfigparent', function (e) {
        e.preventDefault();
        $('#standardconfig').toggle('fast');
    });

    $(document).off('click', '#standardconfigparent2');
    $(document).on('click', '#standardconfigparent2', function (e) {
        e.preventDefault();
        $('#standardconfig2').toggle('fast');
    });

    $(document).on('click', function (e) {
        if (e.target.id != 'standardconfigparent') $('#standardconfig').hide();
        if (e.target.id != 'standardconfigparent2') $('#standardconfig2').hide();
    });

    $(document).off('click', '#standardconfig ul li');
    $(document).on('click', '#standardconfig ul li', function () {
        $('#exchangeIMAP').hide();

        switch ($(this).attr('data-id')) {
            case '1':
                $('#protocol').val('2').trigger(""change"");
                $('#mailserver').val('imap.gmail.com');
                $('#gmaillesssecure').show();
                $('#inboxFoldersInfo').show();
                CustomAlert(""When using Gmail, 2-Step Verification needs to be enabled and you need to use an app password.<br/>Please follow <a href='https://docs.helpdesk-vendor.example/knowledgebase/gmail-configuration' target='_blank'>this link</a> to learn more.<br/><br/><img width='600' alt='' src='" + LS.General.PathPrefix() + @"images/google-app-password.png'/>"", ""Info"", """");
                break;
            case '3':
                $('#protocol').val('2').trigger(""change"");
                $('#mailserver').val('imap.mail.yahoo.com');
                $('#gmaillesssecure').hide();
                $('#inboxFoldersInfo').show();
                break;
            case '4':
                $('#protocol').val('4').trigger(""change"");
                $('#mailserver').val('');
                $('#gmaillesssecure').hide();
                $('#inboxFoldersInfo').show();
                $('#graphEndpointIncomingAdd').val('1').trigger(""change"");
                break;
            case '5':
                $('#protocol').val('3').trigger(""change"");
                $('#mailserver').val('');
                $('#gmaillesssecure').hide();
                $('#exchangeIMAP').show();
                break;
            case '6':
                $('#protocol').val('2').trigger(""change"");
                $('#mailserver').val('plus.imap.mail.yahoo.com');
                $('#gmaillesssecure').hide();
                $('#inboxFoldersInfo').show();
                break;
        }
        $('#ssl').val(2);
        $('#standardconfig').hide();
        if (!$('#authentication').prop('checked')) $('#authentication').trigger('click');
    });

    $(document).off('click', '#standardconfig2 ul li');
    $(document).on('click', '#standardconfig2 ul li', function () {
        $('#exchangeSMTP').hide();

        switch ($(this).attr('data-id')) {
        case '1':
            $('#protocol2').val('1').trigger(""change"");
            $('#SMTPserver').val('smtp.gmail.com');
            $('#SMTPport').val('587');
                CustomAlert(""When using Gmail, 2-Step Verification needs to be enabled and you need to use an app password.<br/>Please follow <a href='https://docs.helpdesk-vendor.example/knowledgebase/gmail-configuration' target='_blank'>this link</a> to learn more.<br/><br/><img width='600' alt='' src='" + LS.General.PathPrefix() + @"images/google-app-password.png'/>"", ""Info"", """");
            break;
        case '3':
            $('#protocol2').val('1').trigger(""change"");
            $('#SMTPserver').val('smtp.mail.yahoo.com');
            $('#SMTPport').val('587');
            break;
        case '4':
            $('#protocol2').val('3').trigger(""change"");
            $('#SMTPserver').val('');
            break;
        case '5':
            $('#protocol2').val('2').trigger(""change"");
            $('#SMTPserver').val('');
            $('#exchangeSMTP').show();
            break;
        case '6':
            $('#protocol2').val('1').trigger(""change"");
            $('#SMTPserver').val('plus.smtp.mail.yahoo.com');
            $('#SMTPport').val('587');
            break;
        }
        $('#ssl2').val(1);
        $('#standardconfig2').hide();
        if (!$('#authentication2').prop('checked')) $('#authentication2').trigger('click');
    });

    $(document).off('change', '#protocol');
    $(document).on('change', '#protocol', function () {
        if ($(this).val() != '1') $('.extraimapconfig').show();
        else $('.extraimapconfig').hide();
        switch ($(this).val()) {
            case ""1"":
                $('.msGraphIncomingRow').hide();
                $('.msGraphEndpointRow').hide();
                $('#securityRow').show();
                $('#serverport').show();
                $('#incomingMailServerRow').show();
                $('.basicAuthenticationIncomingRow').show();
                $('#graphTooltipIncoming').hide();
                switch ($('#mailserver').val()) {
                case 'imap.gmail.com':
                    $('#mailserver').val('pop.gmail.com');
                    break;
                case 'imap-mail.outlook.com':
                    $('#mailserver').val('pop3.live.com');
                    break;
                case 'imap.mail.yahoo.com':
                    $('#mailserver').val('pop.mail.yahoo.com');
                    break;
                case 'plus.imap.mail.yahoo.com':
                    $('#mailserver').val('plus.pop.mail.yahoo.com');
                    break;
                }
                $('#serverport').val('995');
                break;
            case ""2"":
                $('.msGraphIncomingRow').hide();
                $('.msGraphEndpointRow').hide();
                $('#securityRow').show();
                $('#serverport').show();
                $('#incomingMailServerRow').show();
                $('.basicAuthenticationIncomingRow').show();
                $('#graphTooltipIncoming').hide();
                switch ($('#mailserver').val()) {
                case 'pop.gmail.com':
                    $('#mailserver').val('imap.gmail.com');
                    break;
                case 'pop3.live.com':
                    $('#mailserver').val('imap-mail.outlook.com');
                    break;
                case 'pop.mail.yahoo.com':
                    $('#mailserver').val('imap.mail.yahoo.com');
                    break;
                case 'plus.pop.mail.yahoo.com':
                    $('#mailserver').val('plus.imap.mail.yahoo.com');
                    break;
                }
                $('#serverport').val('993');
                break;
            case ""3"":
                $('#incomingMailServerRow').show();
                $('.basicAuthenticationIncomingRow').show();
                $('.msGraphIncomingRow').hide();
                $('.msGraphEndpointRow').hide();
                $('#securityRow').hide();
                $('#serverport').hide();
                $('#graphTooltipIncoming').hide();
                $('#authentication').prop(""checked"", true);
                $('#authentication').trigger(""change"");
                break;
            case ""4"":
                $('#incomingMailServerRow').hide();
                $('#securityRow').hide();
                $('.basicAuthenticationIncomingRow').hide();
                $('.msGraphIncomingRow').show();
                $('.msGraphEndpointRow').show();
                $('#graphTooltipIncoming').show();
                break;
        }
    });

    $(document).off('change', '#protocol2');
    $(document).on('change', '#protocol2', function () {
        switch ($(this).val()) {
            case ""1"":
                $('.msGraphOutgoingRow').hide();
                $('.basicAuthenticationOutgoingRow').show();
                $('#smtpServerRow').show();
                $('#securityRow2').show();
                $('#SMTPport').show();
                $('#graphTooltipOutgoing').hide();
                $('.msGraphEndpointOutgoingRow').hide();
                break;
            case ""2"":
                $('#securityRow2').hide();
                $('#SMTPport').hide();
                $('#smtpServerRow').show();
                $('.msGraphOutgoingRow').hide();
                $('.basicAuthenticationOutgoingRow').show();
                $('#graphTooltipOutgoing').hide();
                $('#authentication2').prop(""checked"", true).trigger(""change"");
                $('.msGraphEndpointOutgoingRow').hide();
                break;
            case ""3"":
                $('.msGraphOutgoingRow').show();
                $('.basicAuthenticationOutgoingRow').hide();
                $('#securityRow2').hide();
                $('#smtpServerRow').hide();
                $('#graphTooltipOutgoing').show();
                $('.msGraphEndpointOutgoingRow').show();
                break;
        }
    });

    $(document).off('click', '#addalias');
    $(document).on('click', '#addalias', function (e) {
        e.preventDefault();
        var aliasteller = parseInt($('#aliasteller').val()) + 1;
        $('#aliasteller').val(aliasteller);
        var clone = $('#aliasestable tbody tr:first-child').clone();
        clone.find('input').val('');
        clone.find('input').removeAttr('value');
        clone.find('input.emaildisplayname').attr('name', 'aliasemailname' + aliasteller).attr('id', 'aliasemailname' + aliasteller);
        clone.find('input.email').attr('name', 'aliasemail' + aliasteller).attr('id', 'aliasemail' + aliasteller);
        clone.append('<td><a href=""#"" class=""delalias""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/minus.png"" align=""absbottom"" width=""10"" height=""10""/></a></td>');
        $('#aliasestable').append(clone);
    });
    $(document).off('keyup', '#aliasestable input');
    $(document).on('keyup', '#aliasestable input', function () {
        if ($(this).val() === '') $(this).removeClass('required');
        else $(this).addClass('required');
    });
    $(document).off('click', '.delalias');
    $(document).on('click', '.delalias', function(e) {
        e.preventDefault();
        $(this).closest('tr').remove();
        $('#aliasesul li:first-child input').trigger('keyup');
    });

    $(""#addemailaccountfrm .togglePasswordMode"").change(function (event) {
        var id = ""password"";
        var text = $(""#"" + id).val().replace(/\'/g, '&#39;').replace(/""/g, '&quot;');
        if ($(""#"" + id).prop(""type"") == ""password"") {
            if (text == ""*****"") text = """";
            $(""#"" + id).after('<input type=""text""  id=""password"" name=""password"" value=""' + text + '"" spellcheck=""false"" autocomplete=""off"" required/>');
            $(""#"" + id).remove();
        } else if ($(""#"" + id).prop(""type"") == ""text"") {
            $(""#"" + id).after('<input type=""password""  id=""password"" name=""password"" value=""' + text + '"" spellcheck=""false"" autocomplete=""off"" required/>');
            $(""#"" + id).remove();
        } else {
            CustomAlert(""error showing/hiding password"", ""Error"", ""error"");
        }
    });

    $(""#addemailaccountfrm .togglePasswordMode2"").change(function (event) {
        var id = ""password2"";
        var text = $(""#"" + id).val().replace(/\'/g, '&#39;').replace(/""/g, '&quot;');
        if ($(""#"" + id).prop(""type"") == ""password"") {
            if (text == ""*****"") text = """";
            $(""#"" + id).after('<input type=""text""  id=""password2"" name=""password2"" value=""' + text + '"" spellcheck=""false"" autocomplete=""off"" required/>');
            $(""#"" + id).remove();
        } else if ($(""#"" + id).prop(""type"") == ""text"") {
            $(""#"" + id).after('<input type=""password""  id=""password2"" name=""password2"" value=""' + text + '"" spellcheck=""false"" autocomplete=""off"" required/>');
            $(""#"" + id).remove();
        } else {
            CustomAlert(""error showing/hiding password"", ""Error"", ""error"");
        }
    });

    $(""#addemailaccountfrm .togglePasswordModeMsGraph"").change(function (event) {
        var id = $(this).attr(""id"") == ""togglepassword"" ? ""clientSecretIncoming"" : ""clientSecretOutgoing"";
        var text = $(""#"" + id).val().replace(/\'/g, '&#39;').replace(/""/g, '&quot;');
        if ($(""#"" + id).prop(""type"") == ""password"") {
            if (text == ""*****"") text = """";
            $(""#"" + id).after('<input type=""text""  id=""' + id + '"" name=""' + id + '"" value=""' + text + '"" spellcheck=""false"" autocomplete=""off"" required/>');
            $(""#"" + id).remove();
        } else if ($(""#"" + id).prop(""type"") == ""text"") {
            $(""#"" + id).after('<input type=""password""  id=""' + id + '"" name=""' + id + '"" value=""' + text + '"" spellcheck=""false"" autocomplete=""off"" required/>');
            $(""#"" + id).remove();
        } else {
            CustomAlert(""error showing/hiding password"", ""Error"", ""error"");
        }
    });

    $(document).on('click', '#addemailaccountfrm .selectedtab', function (e) {
        e.preventDefault();
    });

    $(document).on('click', '#addemailaccountfrm .unselectedtab', function (e) {
        e.preventDefault();

        var selectedTab = $('#addemailaccountfrm div.selectedtab');

        ");
				// The tab switch in the add form depends on the theme. Without dark mode, each
				// tab's look comes from an image in its first child, a background image on its
				// second child and an image in its third child. The handler resets those three
				// pieces on the previously selected tab and sets the alternate files on the
				// clicked tab. In dark mode it only moves a class. The test runs on the server, so
				// the browser receives only one of the two fragments and does no theme check of
				// its own.
				if (!LS.User.Current().DarkMode)
				{
					// Every URL in this fragment is finished on the server by placing
					// LS.General.PathPrefix() before images/.... selectedTab is the tab that
					// currently carries the selectedtab class, and $(this) is the clicked one. The
					// first three lines reset the old tab; the last three give the clicked tab its
					// alternate files.
					writer.Write(@"
            selectedTab.find('div:first-child img').attr('src', '" + LS.General.PathPrefix() + @"images/tabl.png');
            selectedTab.find('div:nth-child(2)').css({ 'background-image': 'url(" + LS.General.PathPrefix() + @"images/tabback.png)' });
            selectedTab.find('div:nth-child(3) img').attr('src', '" + LS.General.PathPrefix() + @"images/tabr.png');

            $(this).find('div:first-child img').attr('src', '" + LS.General.PathPrefix() + @"images/tablw.png');
            $(this).find('div:nth-child(2)').css({ 'background-image': 'url(" + LS.General.PathPrefix() + @"images/tabbackw.png)' });
            $(this).find('div:nth-child(3) img').attr('src', '" + LS.General.PathPrefix() + @"images/tabrw.png');
        ");
				}
				else
				{
					// Dark mode leaves the images alone and moves the active-dark-tab class from
					// the old tab's direct div children to the clicked tab's. The '> div' selector
					// keeps the change to immediate children, so nested divs inside a tab are not
					// marked.
					writer.Write(@"
            selectedTab.find('> div').removeClass('active-dark-tab');
            $(this).find('> div').addClass('active-dark-tab');
        ");
				}
				// Finishes the theme-independent part of the tab handler. The two tabs swap class
				// names, so a later click on the old tab reaches the .unselectedtab handler again.
				// Every .emailacctabdiv is moved to left -9999px, and then the panel whose id is
				// the clicked id plus 'div' is brought back to relative position. Example:
				// clicking emailacctab2 shows #emailacctab2div. Panels are moved aside rather than
				// given display: none. The handlers that follow slide the incoming or outgoing
				// settings away, and show their notice, while the matching "no ... mail" box is
				// ticked.
				writer.Write(@"

        selectedTab.attr('class', 'unselectedtab');
        $(this).attr('class', 'selectedtab');

        $('.emailacctabdiv').css({ 'position': 'absolute', 'left': '-9999px' });
        $('#' + $(this).attr('id') + 'div').css({ 'position': 'relative', 'left': '0px' });
    });

    $(document).off('change', '#noincomingmail');
    $(document).on('change', '#noincomingmail', function () {
        if ($(this).prop('checked')) {
            $('#incomingmaildata').slideUp(300);
            $('#noincomingmailmsg').show();
        }
        else {
            $('#noincomingmailmsg').hide();
            $('#incomingmaildata').slideDown(500);
        }
    });

    $(document).off('change', '#nooutgoingmail');
    $(document).on('change', '#nooutgoingmail', function () {
        if ($(this).prop('checked')) {
            $('#outgoingmaildata').slideUp(300);
            $('#nooutgoingmailmsg').show();
        }
        else {
            $('#nooutgoingmailmsg').hide();
            $('#outgoingmaildata').slideDown(500);
        }
    });

    $(document).off('', '#nooutgoingmail');
    $(document).on('change', '#nooutgoingmail', function () {
        if ($(this).prop('checked')) {
            $('#outgoingmaildata').slideUp(300);
            $('#nooutgoingmailmsg').show();
        }
        else {
            $('#nooutgoingmailmsg').hide();
            $('#outgoingmaildata').slideDown(500);
        }
    });
    
</script>
    ");
				// Renders the child at index 0 after the script text, so the response carries the
				// styles and handlers followed by that control's output. Each branch has its own
				// fixed index, so reordering the container's children would pair this script with
				// a different control.
				parameterContainer.Controls[0].RenderControl(writer);
				// A single newline follows the control's output; the three branches that use this
				// pattern elsewhere in the method write the same separator.
				writer.Write("\n");
			}
			else if (!IsPostBack && Request["action"] == "editemailaccount")
			{
				// The edit-account dialog opens the same menu rule as the add branch and again
				// leaves it open for the theme-specific shadow. Its script targets #Form2 and
				// suffixed ids, and it keeps its own window.editemailChangeTriggered flag, so the
				// two dialogs never read each other's flag. The alias handlers number new rows
				// from #aliasteller. Example: with value 2, the next add-alias click stores 3,
				// clones the first row, clears its inputs and renames them aliasemailname3 and
				// aliasemail3. It also appends a remove link whose click deletes that row.
				writer.Write(@"

<style type=""text/css"">
    #standardconfig, #standardconfig2 {
        display: none;
        position: absolute;
        left: 0px;
        top: -15px;
        background-color: light-dark(var(--global-white-100), var(--global-dark-30));
        ");
				// This is the same theme choice as in the add branch; in this block only the
				// shadow colour depends on it.
				if (LS.User.Current().DarkMode)
				{
					// The dark shadow again uses --global-dark-30 so that it matches the dark
					// background variable.
					writer.Write(@"
            box-shadow: 1px 5px 5px var(--global-dark-30);
        ");
				}
				else
				{
					// The light shadow is the same fixed grey as in the add dialog.
					writer.Write(@"
            box-shadow: 1px 5px 5px #aaa;
        ");
				}
				// Holds the edit handlers. For #protocol3, value 1 swaps each listed host for its
				// pop-named counterpart and sets port 995; value 2 does the reverse with port 993.
				// Value 3 hides the security row and port and forces #authentication3 on. Value 4
				// hides the server, security and basic-authentication rows and shows the msGraph
				// rows. Choosing a preset from #standardconfig sets protocol and host, sets #ssl3
				// to 2, and clicks #authentication3 if it is unticked. The password toggles
				// replace the input with one of the other type, entity-encoding quotes in its
				// value.
				writer.Write(@"
        padding: 5px;
        border: 1px solid rgb(223, 223, 223);
        border-color: light-dark(rgb(223, 223, 223), var(--global-dark-40));
    }
    #standardconfig ul li, #standardconfig2 ul li
    {
        padding: 5px;
        cursor: pointer;
    }
    #standardconfig ul li:hover, #standardconfig2 ul li:hover
    {
        background-color: light-dark(whitesmoke, var(--global-dark-50));
    }
    #aliasesul {
        width: 300px;
        float: left;
    }
    #aliasesul li {
        float: none;
        width: 295px;
    }
    #DialogLoader {
        padding: 0px;
        position: initial;
    }
    .delalias {
        float: left;
        margin-left: 5px;
        margin-top: -2px;
    }
    #Form2 a
    {
        text-decoration: none;
    }
    .padding-top-8 {
        padding-top: 8px;
    }

    .graphTooltip {
        margin: 3px 5px;
    }

    #selectserverd a {
        color: #0084B4 !important;
    }
</style>

<script type=""text/javascript"">

    $(document).ready(function () {
        window.editemailChangeTriggered = true;
        var fakeOKbtn = $('.ui-dialog-buttonset #dialogOK').clone();
        fakeOKbtn.attr('id', 'fakeOKbtn');
        $('.ui-dialog-buttonset').prepend(fakeOKbtn);
        $('.ui-dialog-buttonset #dialogOK').hide();

        $(document).off('click', '.ui-dialog-buttonset #fakeOKbtn');
        $(document).on('click', '.ui-dialog-buttonset #fakeOKbtn', function () {
            if (window.editemailChangeTriggered) {
                $('.ui-dialog-buttonset #fakeOKbtn').hide();
                $('.ui-dialog-buttonset #dialogOK').show().trigger('click');
                $('.ui-dialog-buttonset #fakeOKbtn').show();
                $('.ui-dialog-buttonset #dialogOK').hide();
            }
        });

        $("".graphTooltip"").tooltip({
                content: function () {
                    return $(this).prop('title');
                },
                position: { my: ""left+15 center"", at: ""right center"" },
                open: function (event, ui) {
                    if (typeof (event.originalEvent) === 'undefined') {
                        return false;
                    }
                    var $id = $(ui.tooltip).attr('id');
                    $('div.ui-tooltip').not('#' + $id).remove();
                },
                close: function (event, ui) {
                    ui.tooltip.hover(function () {
                            $(this).stop(true).fadeTo(400, 1);
                        },
                        function () {
                            $(this).fadeOut('400', function () {
                                $(this).remove();
                            });
                        });
                }
            }
        );
    });

    $(document).off('change', '#tteams tr input');
    $(document).on('change', '#tteams tr input', function () {
        setids();
    });

    function setids() {
        var ids = '';
        $('#tteams tr').each(function () {
            if ($(this).find('input').prop('checked')) {
                if (ids != '') ids += ',';
                ids += $(this).find('input').data('tid');
            }
        });
        $('#teams').val(ids);
    }

    $(document).on('change', '#authentication3', function (ev) {
        if ($(""#protocol3"").val() == 3) {
            ev.stopPropagation();
            $(this).prop(""checked"", true);
        }

        if ($(""#protocol3"").val() == 4) {
            $('#graphEndpointIncomingEdit').val('1').trigger(""change"");
        }

        if ($(this).prop('checked')) {
            $('#tblauth3 input').prop('disabled', '');
            $('#Form2 .togglePasswordMode3').parent().show();
        }
        else {
            $('#tblauth3 input').prop('disabled', 'disabled');
            $('#Form2 .togglePasswordMode3').parent().hide();
        }
    });

    $(document).on('change', '#authentication4', function (ev) {
        if ($(""#protocol4"").val() == 2) {
            ev.stopPropagation();
            $(this).prop(""checked"", true);
        }

        if ($(""#protocol4"").val() == 4) {
            $('#graphEndpointOutgoingEdit').val('1').trigger(""change"");
        }
        if ($(this).prop('checked')) {
            $('#tblauth4 input').prop('disabled', '');
            $('#Form2 .togglePasswordMode4').parent().show();
        }
        else {
            $('#tblauth4 input').prop('disabled', 'disabled');
            $('#Form2 .togglePasswordMode4').parent().hide();
        }

    });

    $(document).off('keydown', '#SMTPserver2, #SMTPport2');
    $(document).on('keydown', '#SMTPserver2, #SMTPport2', function (e) {
        if (e.keyCode === 13) {
            e.preventDefault();
            e.stopPropagation();
            $(this).trigger('change');
        }
    });

    $(document).off('change', '#SMTPserver2, #SMTPport2');
    $(document).on('change', '#SMTPserver2, #SMTPport2', function () {
        if ($('#SMTPserver2').val() == 'smtp.gmail.com' && $('#SMTPport2').val() != '587') {
            window.editemailChangeTriggered = false;
            setTimeout(function () {
                if ($('#Form2').length > 0) {
                    $('#DialogLoader').parent().find('.ui-dialog-buttonset').children('#dialogOK').addClass(""ui-state-disabled"");
                    $('#DialogLoader').parent().find('.ui-dialog-buttonset').children('#dialogOK').prop(""disabled"", true);
                    window.editemailChangeTriggered = true;
                    CustomConfirmdialog('Gmail \'s SMTP server is supposed to be configured with port 587, do you want to revert back to this default port number?', function (data) {
                        if (data) {
                            $('#SMTPport2').val('587');
                        }
                        $('#DialogLoader').parent().find('.ui-dialog-buttonset').children('#dialogOK').removeClass(""ui-state-disabled"");
                        $('#DialogLoader').parent().find('.ui-dialog-buttonset').children('#dialogOK').prop(""disabled"", false);
                    });
                }
            }, 500);
        }
        if ($('#SMTPserver2').val() == 'smtp.gmail.com') $('#ssl4').prop('checked', true);
    });

    $(document).off('keydown', '#mailserver2, #serverport2');
    $(document).on('keydown', '#mailserver2, #serverport2', function (e) {
        if (e.keyCode === 13) {
            e.preventDefault();
            e.stopPropagation();
            $(this).trigger('change');
        }
    });

    $(document).off('change', '#mailserver2, #serverport2');
    $(document).on('change', '#mailserver2, #serverport2', function () {
        if ($('#mailserver2').val() == 'imap.gmail.com' && $('#serverport2').val() != '993') {
            window.editemailChangeTriggered = false;
            setTimeout(function () {
                if ($('#Form2').length > 0) {
                    $('#DialogLoader').parent().find('.ui-dialog-buttonset').children('#dialogOK').addClass(""ui-state-disabled"");
                    $('#DialogLoader').parent().find('.ui-dialog-buttonset').children('#dialogOK').prop(""disabled"", true);
                    window.editemailChangeTriggered = true;
                    CustomConfirmdialog('Gmail \'s IMAP server is supposed to be configured with port 993, do you want to revert back to this default port number?', function (data) {
                        if (data) {
                            $('#serverport2').val('993');
                        }
                        $('#DialogLoader').parent().find('.ui-dialog-buttonset').children('#dialogOK').removeClass(""ui-state-disabled"");
                        $('#DialogLoader').parent().find('.ui-dialog-buttonset').children('#dialogOK').prop(""disabled"", false);
                    });
                }
            }, 500);
        }
        if($('#mailserver2').val().indexOf(""gmail"") != -1) {
            $('#gmaillesssecure').show();
            $('#inboxFoldersInfo').show();
        } else {
            $('#gmaillesssecure').hide();
            $('#inboxFoldersInfo').hide();
        }

        if($(this).attr('id') === 'mailserver2' && $('#mailserver2').val().indexOf('gmail') > -1) {
            CustomAlert(""When using Gmail, 2-Step Verification needs to be enabled and you need to use an app password.<br/>Please follow <a href='https://docs.helpdesk-vendor.example/knowledgebase/gmail-configuration' target='_blank'>this link</a> to learn more.<br/><br/><img width='600' alt='' src='" + LS.General.PathPrefix() + @"images/google-app-password.png'/>"", ""Info"", """");;
        }
    });

    $(document).off('click', '#standardconfigparent');
    $(document).on('click', '#standardconfigparent', function (e) {
        e.preventDefault();
        $('#standardconfig').toggle('fast');
    });
    $(document).off('click', '#standardconfigparent2');
    $(document).on('click', '#standardconfigparent2', function (e) {
        e.preventDefault();
        $('#standardconfig2').toggle('fast');
    });

    $(document).on('click', function (e) {
        if (e.target.id != 'standardconfigparent') $('#standardconfig').hide();
        if (e.target.id != 'standardconfigparent2') $('#standardconfig2').hide();
    });

    $(document).off('click', '#standardconfig ul li');
    $(document).on('click', '#standardconfig ul li', function () {
        $('#exchangeIMAPedit').hide();

        switch ($(this).attr('data-id')) {
        case '1':
            $('#protocol3').val('2').trigger(""change"");
            $('#mailserver2').val('imap.gmail.com');
            $('#gmaillesssecure').show();
            $('#inboxFoldersInfo').show();
                CustomAlert(""When using Gmail, 2-Step Verification needs to be enabled and you need to use an app password.<br/>Please follow <a href='https://docs.helpdesk-vendor.example/knowledgebase/gmail-configuration' target='_blank'>this link</a> to learn more.<br/><br/><img width='600' alt='' src='" + LS.General.PathPrefix() + @"images/google-app-password.png'/>"", ""Info"", """");
            break;
        case '3':
            $('#protocol3').val('2').trigger(""change"");
            $('#mailserver2').val('imap.mail.yahoo.com');
            $('#gmaillesssecure').hide();
            $('#inboxFoldersInfo').hide();
            break;
        case '4':
            $('#protocol3').val('4').trigger(""change"");
            $('#mailserver2').val('');
            $('#gmaillesssecure').hide();
            $('#inboxFoldersInfo').show();
            break;
        case '5':
            $('#protocol3').val('3').trigger(""change"");
            $('#mailserver2').val('');
            $('#exchangeIMAPedit').show();
            $('#gmaillesssecure').hide();
            break;
        case '6':
            $('#protocol3').val('2').trigger(""change"");
            $('#mailserver2').val('plus.imap.mail.yahoo.com');
            $('#gmaillesssecure').hide();
            $('#inboxFoldersInfo').hide();
            break;
        }
        $('#ssl3').val(2);
        $('#standardconfig').hide();
        if (!$('#authentication3').prop('checked')) $('#authentication3').trigger('click');
    });

    $(document).off('click', '#standardconfig2 ul li');
    $(document).on('click', '#standardconfig2 ul li', function () {
        $('#exchangeSMTPedit').hide();

        switch ($(this).attr('data-id')) {
        case '1':
            $('#protocol4').val('1').trigger(""change"");
            $('#SMTPserver2').val('smtp.gmail.com');
            $('#SMTPport2').val('587');
                CustomAlert(""When using Gmail, 2-Step Verification needs to be enabled and you need to use an app password.<br/>Please follow <a href='https://docs.helpdesk-vendor.example/knowledgebase/gmail-configuration' target='_blank'>this link</a> to learn more.<br/><br/><img width='600' alt='' src='" + LS.General.PathPrefix() + @"images/google-app-password.png'/>"", ""Info"", """");
            break;
        case '3':
            $('#protocol4').val('1').trigger(""change"");
            $('#SMTPserver2').val('smtp.mail.yahoo.com');
            $('#SMTPport2').val('587');
            break;
        case '4':
            $('#protocol4').val('3').trigger(""change"");
            $('#SMTPserver2').val('');
            break;
        case '5':
            $('#protocol4').val('2').trigger(""change"");
            $('#SMTPserver2').val('');
            $('#exchangeSMTPedit').show();
            break;
        case '6':
            $('#protocol4').val('1').trigger(""change"");
            $('#SMTPserver2').val('plus.smtp.mail.yahoo.com');
            $('#SMTPport2').val('587');
            break;
        }
        $('#ssl4').val(1);
        $('#standardconfig2').hide();
        if (!$('#authentication4').prop('checked')) $('#authentication4').trigger('click');
    });

    $(document).off('change', '#protocol3');
    $(document).on('change', '#protocol3', function () {
        switch ($(this).val()) {
            case ""1"":
                $('.msGraphIncomingRow').hide();
                $('.msGraphEndpointRow').hide();
                $('.extraimapconfig').hide();
                $('#incomingMailServerRow').show();
                $('#securityRow3').show();
                $('#serverport2').show();
                $('.basicAuthenticationIncomingRow').show();
                $('#graphTooltipIncoming').hide();
                switch ($('#mailserver2').val()) {
                case 'imap.gmail.com':
                    $('#mailserver2').val('pop.gmail.com');
                    break;
                case 'imap-mail.outlook.com':
                    $('#mailserver2').val('pop3.live.com');
                    break;
                case 'imap.mail.yahoo.com':
                    $('#mailserver2').val('pop.mail.yahoo.com');
                    break;
                case 'plus.imap.mail.yahoo.com':
                    $('#mailserver2').val('plus.pop.mail.yahoo.com');
                    break;
                }
                $('#serverport2').val('995');
                break;
            case ""2"":
                $('.msGraphIncomingRow').hide();
                $('.msGraphEndpointRow').hide();
                $('#incomingMailServerRow').show();
                $('#securityRow3').show();
                $('#serverport2').show();
                $('.basicAuthenticationIncomingRow').show();
                $('.extraimapconfig').show();
                $('#graphTooltipIncoming').hide();
                switch ($('#mailserver2').val()) {
                case 'pop.gmail.com':
                    $('#mailserver2').val('imap.gmail.com');
                    break;
                case 'pop3.live.com':
                    $('#mailserver2').val('imap-mail.outlook.com');
                    break;
                case 'pop.mail.yahoo.com':
                    $('#mailserver2').val('imap.mail.yahoo.com');
                    break;
                case 'plus.pop.mail.yahoo.com':
                    $('#mailserver2').val('plus.imap.mail.yahoo.com');
                    break;
                }
                $('#serverport2').val('993');
                break;
            case ""3"":
                $('.msGraphIncomingRow').hide();
                $('.msGraphEndpointRow').hide();
                $('#securityRow3').hide();
                $('#serverport2').hide();
                $('#incomingMailServerRow').show();
                $('.extraimapconfig').show();
                $('.basicAuthenticationIncomingRow').show();
                $('#authentication3').prop(""checked"", true).trigger(""change"");
                $('#graphTooltipIncoming').hide();
                break;
            case ""4"":
                $('.extraimapconfig').show();
                $('#serverport2').hide();
                $('#incomingMailServerRow').hide();
                $('#securityRow3').hide();
                $('.basicAuthenticationIncomingRow').hide();
                $('.msGraphIncomingRow').show();
                $('.msGraphEndpointRow').show();
                $('#graphTooltipIncoming').show();
                break;
        }
    });

    $(document).off('change', '#protocol4');
    $(document).on('change', '#protocol4', function () {
        switch ($(this).val()) {
            case ""1"":
                $('.msGraphOutgoingRow').hide();
                $('#smtpServerRow').show();
                $('#securityRow4').show();
                $('#SMTPport2').show();
                $('.basicAuthenticationOutgoingRow').show();
                $('#graphTooltipOutgoing').hide();
                $('.msGraphEndpointOutgoingRow').hide();
                break;
            case ""2"":
                $('.msGraphOutgoingRow').hide();
                $('#securityRow4').hide();
                $('#SMTPport2').hide();
                $('#smtpServerRow').show();
                $('.basicAuthenticationOutgoingRow').show();
                $('#authentication4').prop(""checked"", true).trigger(""change"");
                $('#graphTooltipOutgoing').hide();
                $('.msGraphEndpointOutgoingRow').hide();
                break;
            case ""3"":
                $('.basicAuthenticationOutgoingRow').hide();
                $('#securityRow4').hide();
                $('#smtpServerRow').hide();
                $('#SMTPport2').hide();
                $('.msGraphOutgoingRow').show();
                $('#graphTooltipOutgoing').show();
                $('.msGraphEndpointOutgoingRow').show();
                break;
        }
    });

    $(document).off('click', '#addalias');
    $(document).on('click', '#addalias', function (e) {
        e.preventDefault();
        var aliasteller = parseInt($('#aliasteller').val()) + 1;
        $('#aliasteller').val(aliasteller);
        var clone = $('#aliasestable tbody tr:first-child').clone();
        clone.find('input').val('');
        clone.find('input').removeAttr('value');
        clone.find('input.emaildisplayname').attr('name', 'aliasemailname' + aliasteller).attr('id', 'aliasemailname' + aliasteller);
        clone.find('input.email').attr('name', 'aliasemail' + aliasteller).attr('id', 'aliasemail' + aliasteller);
        clone.append('<td><a href=""#"" class=""delalias""><img alt="""" src=""" + LS.General.PathPrefix() + @"images/minus.png"" align=""absbottom"" width=""10"" height=""10""/></a></td>');
        $('#aliasestable').append(clone);
    });
    $(document).off('keyup', '#aliasestable input');
    $(document).on('keyup', '#aliasestable input', function () {
        if ($(this).val() === '') $(this).removeClass('required');
        else $(this).addClass('required');
    });
    $(document).off('click', '.delalias');
    $(document).on('click', '.delalias', function (e) {
        e.preventDefault();
        $(this).closest('tr').remove();
        $('#aliasesul li:first-child input').trigger('keyup');
    });

    $(""#Form2 .togglePasswordMode3"").change(function (event) {
        var id = ""password3"";
        var text = $(""#"" + id).val().replace(/\'/g, '&#39;').replace(/""/g, '&quot;');
        if ($(""#"" + id).prop(""type"") == ""password"") {
            if (text == ""*****"") text = """";
            $(""#"" + id).after('<input type=""text""  id=""password3"" name=""password3"" value=""' + text + '"" spellcheck=""false"" autocomplete=""off"" required/>');
            $(""#"" + id).remove();
        } else if ($(""#"" + id).prop(""type"") == ""text"") {
            $(""#"" + id).after('<input type=""password""  id=""password3"" name=""password3"" value=""' + text + '"" spellcheck=""false"" autocomplete=""off"" required/>');
            $(""#"" + id).remove();
        } else {
            CustomAlert(""error showing/hiding password"", ""Error"", ""error"");
        }
    });

    $(""#Form2 .togglePasswordMode4"").change(function (event) {
        var id = ""password4"";
        var text = $(""#"" + id).val().replace(/\'/g, '&#39;').replace(/""/g, '&quot;');
        if ($(""#"" + id).prop(""type"") == ""password"") {
            if (text == ""*****"") text = """";
            $(""#"" + id).after('<input type=""text""  id=""password4"" name=""password4"" value=""' + text + '"" spellcheck=""false"" autocomplete=""off"" required/>');
            $(""#"" + id).remove();
        } else if ($(""#"" + id).prop(""type"") == ""text"") {
            $(""#"" + id).after('<input type=""password""  id=""password4"" name=""password4"" value=""' + text + '"" spellcheck=""false"" autocomplete=""off"" required/>');
            $(""#"" + id).remove();
        } else {
            CustomAlert(""error showing/hiding password"", ""Error"", ""error"");
        }
    });

    $(""#Form2 .togglePasswordModeMsGraph"").change(function (event) {
        var id = $(this).attr(""id"") == ""togglepassword"" ? ""clientSecretIncoming"" : ""clientSecretOutgoing"";
        var text = $(""#"" + id).val().replace(/\'/g, '&#39;').replace(/""/g, '&quot;');
        if ($(""#"" + id).prop(""type"") == ""password"") {
            if (text == ""*****"") text = """";
            $(""#"" + id).after('<input type=""text""  id=""' + id + '"" name=""' + id + '"" value=""' + text + '"" spellcheck=""false"" autocomplete=""off"" required/>');
            $(""#"" + id).remove();
        } else if ($(""#"" + id).prop(""type"") == ""text"") {
            $(""#"" + id).after('<input type=""password""  id=""' + id + '"" name=""' + id + '"" value=""' + text + '"" spellcheck=""false"" autocomplete=""off"" required/>');
            $(""#"" + id).remove();
        } else {
            CustomAlert(""error showing/hiding password"", ""Error"", ""error"");
        }
    });

    $(document).on('click', '#Form2 .selectedtab', function (e) {
        e.preventDefault();
    });

    $(document).on('click', '#Form2 .unselectedtab', function (e) {
        e.preventDefault();

        var selectedTab = $('#Form2 div.selectedtab');

        ");
				// Same theme split for the edit form's tab handler. Here selectedTab is looked up
				// inside #Form2 rather than #addemailaccountfrm, so only the edit dialog's tabs
				// are touched.
				if (!LS.User.Current().DarkMode)
				{
					// The light-mode image swap matches the add form's, with each path carrying
					// the server-side prefix; only the scoping of the enclosing handler differs.
					writer.Write(@"
            selectedTab.find('div:first-child img').attr('src', '" + LS.General.PathPrefix() + @"images/tabl.png');
            selectedTab.find('div:nth-child(2)').css({ 'background-image': 'url(" + LS.General.PathPrefix() + @"images/tabback.png)' });
            selectedTab.find('div:nth-child(3) img').attr('src', '" + LS.General.PathPrefix() + @"images/tabr.png');

            $(this).find('div:first-child img').attr('src', '" + LS.General.PathPrefix() + @"images/tablw.png');
            $(this).find('div:nth-child(2)').css({ 'background-image': 'url(" + LS.General.PathPrefix() + @"images/tabbackw.png)' });
            $(this).find('div:nth-child(3) img').attr('src', '" + LS.General.PathPrefix() + @"images/tabrw.png');
        ");
				}
				else
				{
					// The dark-mode class move matches the add form's and touches only direct div
					// children of the two tabs.
					writer.Write(@"
            selectedTab.find('> div').removeClass('active-dark-tab');
            $(this).find('> div').addClass('active-dark-tab');
        ");
				}
				// Closes the tab handler and adds edit-only behaviour. Clicking #emailacctab3
				// re-applies the outgoing layout from #protocol4. Value 1 shows the security row
				// and port. Value 2 hides them and forces #authentication4 on, firing its change
				// handler so its inputs are enabled. #emailacctab2 does the same for #protocol3: 1
				// or 2 show the row and port, 3 hides them. A second ready handler sorts the
				// #tteams rows by label and calls setids(). Example: ticked rows B (tid 4) and A
				// (tid 9) leave '9,4' in #teams. Focusing a secret that holds '*****' empties it.
				writer.Write(@"

        selectedTab.attr('class', 'unselectedtab');
        $(this).attr('class', 'selectedtab');

        $('.emailacctabdiv').css({ 'position': 'absolute', 'left': '-9999px' });
        $('#' + $(this).attr('id') + 'div').css({ 'position': 'relative', 'left': '0px' });
    });

    $(document).off('change', '#noincomingmail');
    $(document).on('change', '#noincomingmail', function () {
        if ($(this).prop('checked')) {
            $('#incomingmaildata').slideUp(300);
            $('#noincomingmailmsg').show();
        }
        else {
            $('#noincomingmailmsg').hide();
            $('#incomingmaildata').slideDown(500);
        }
    });

    $(document).off('change', '#nooutgoingmail');
    $(document).on('change', '#nooutgoingmail', function () {
        if ($(this).prop('checked')) {
            $('#outgoingmaildata').slideUp(300);
            $('#nooutgoingmailmsg').show();
        }
        else {
            $('#nooutgoingmailmsg').hide();
            $('#outgoingmaildata').slideDown(500);
        }
    });

    $(document).ready(function () {
        $('#Form2').parent().css({ 'overflow-x': 'hidden', 'overflow-y': 'auto' });
        var my_options = $('#tteams tr');

        my_options.sort(function (a, b) {
            if ($(a).find('label').html() > $(b).find('label').html()) return 1;
            else if ($(a).find('label').html() < $(b).find('label').html()) return -1;
            else return 0;
        });

        $('#tteams').empty().append(my_options);

        setids();

        
    });

    $(document).on('click', '#emailacctab3', function () {
            if ($('#protocol4').val() == 1) {
                $('#securityRow4').show();
                $('#SMTPport2').show();
            }
            else if ($('#protocol4').val() == 2) {
                $('#securityRow4').hide();
                $('#SMTPport2').hide();
                $('#authentication4').prop(""checked"", true).trigger(""change"");
            }
    });

    $(document).on('click', '#emailacctab2', function () {
        if ($('#protocol3').val() == 1 || $('#protocol3').val() == 2) {
            $('#securityRow3').show();
            $('#serverport2').show();
        }
        else if ($('#protocol3').val() == 3) {
            $('#securityRow3').hide();
            $('#serverport2').hide();
            $('#authentication3').prop(""checked"", true).trigger(""change"");
        }
    });

    $(document).on('focus', '#password3, #password4, #clientSecretIncoming, #clientSecretOutgoing', function () {
        if ($(this).val() == '*****')
            $(this).val('');
    });
</script>

   ");
				// Renders the child at index 1 after the edit script; the add branch uses index 0
				// for the same purpose.
				parameterContainer.Controls[1].RenderControl(writer);
				// The same single-newline separator as the add branch.
				writer.Write("\n");
			}
			else if (Request["action"] == "addtemplate" && !IsPostBack)
			{
				// Template dialog. fillStates() requests action=unfilledstates with art taken from
				// #autoreplyoptions. It builds one checkbox row per AddedRows entry (val[0] id,
				// val[1] label, val[2] colour) and ticks the ids listed in #shownstates.
				// statestosave() writes the ticked ids back and calls fillTypes(); that reply
				// calls typesToSave(), which calls fillPriorities(), whose reply calls
				// prioritiesToSave(). Any change therefore reloads every list below it. The first
				// button in the button set is enabled only when #shownstates, #showntypes and
				// #shownpriorities are all non-empty.
				writer.Write(@"
<style type=""text/css"">
    #tagbtns ul li, #subjecttagbtns ul li
    {
        border: 1px solid #ffffff;
        float: left;
        margin-right: 7px;
        padding: 2px;
    }
    #tagbtns ul li:hover, #subjecttagbtns ul li:hover 
    {
        border-color: highlight;   
    }
    #tagbtns ul li a:hover, #subjecttagbtns ul li a:hover 
    {
        text-decoration: none;
    }
    #tagbtns, #subjecttagbtns
    { 
        width: 500px;
        height: 42px;
        background-color: light-dark(var(--global-white-100), var(--global-dark-30));
        box-shadow: 2px 2px 2px #aaaaaa;
        border: solid 1px #ccc;
        border-radius: 3px;
        padding: 2px;
    }
    .cleditorPopup 
    {
        z-index: 101;   
    }
    #DialogLoader {
        max-height: 600px !important;
    }
</style>
<script type=""text/javascript"">

    $(document).ready(function () {
        fillStates();
        createCLeditor('templatetext', null, null, 890, 300);
        $('#DialogLoader').parent().css('max-height', $(window).height() + 'px');

        $('#dropzonetemplatetext').css('z-index', '1');
    });

    $(document).off('change', '#autoreplyoptions');
    $(document).on('change', '#autoreplyoptions', function () {
        fillStates();
    });

    function fillStates() {
        $('.templateoptionslists').hide();
        $('.templateoptionstypes').hide();
        $.get('" + LS.General.PathPrefix() + @"configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=unfilledstates&art=' + $('#autoreplyoptions').val(), function (data) {
            var dat = JSON.parse(data);
            var options = '';
            var teller = 0;
            var splitted = $('#shownstates').val().split(',');
            $.each(dat.AddedRows, function (key, val) {
                teller++;
                options += '<tr style=""color: ' + val[2] + ';""><td><input type=""checkbox"" class=""tsselect"" data-typeid=""' + val[0] + '"" id=""ts' + teller + '"" ' + ($.inArray(val[0], splitted) > -1 ? 'checked=""checked""' : '') + '></td><td><label for=""ts' + teller + '"">' + val[1] + '</label></td></tr>';
            });
            $('#tstates').html(options);
            if (dat.AddedRows.length > 0) {
                fillTypes();
            }
            statestosave();
        });
    }
    
    function fillTypes() {
        $.get('" + LS.General.PathPrefix() + @"configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=typesnotinstate&stateid=' + $('#shownstates').val() + '&art=' + $('#autoreplyoptions').val(), function (data) {
            dat = JSON.parse(data);
            options = '';
            var teller = 0;
            var splitted = $('#showntypes').val().split(',');
            $.each(dat.AddedRows, function (key, val) {
                teller++;
                options += '<tr><td><input type=""checkbox"" class=""ttselect"" data-typeid=""' + val[0] + '"" id=""tt' + teller + '"" ' + ($.inArray(val[0], splitted) > -1 ? 'checked=""checked""' : '') + '></td><td><label for=""tt' + teller + '""><img alt="""" src=""" + LS.General.PathPrefix() + @"helpdesk/icons/' + val[2] + '"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;' + val[1] + '</label></td></tr>';
            });
            $('#ttypes').html(options);
            typesToSave();
        });
    }

    function fillPriorities() {
        $.get('" + LS.General.PathPrefix() + @"configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=prioritynotused&stateid=' + $('#shownstates').val() + '&typeid=' + $('#showntypes').val() + '&art=' + $('#autoreplyoptions').val() + '&origid=" + HttpUtility.HtmlEncode(Request["id"]) + @"', function (data) {
            var dat = JSON.parse(data);
            var options = '';
            var teller = 0;
            var splitted = $('#shownpriorities').val().split(',');
            $.each(dat.AddedRows, function (key, val) {
                teller++;
                options += '<tr><td><input type=""checkbox"" class=""tpselect"" data-typeid=""' + val[0] + '"" id=""tp' + teller + '"" ' + ($.inArray(val[0], splitted) > -1 ? 'checked=""checked""' : '') + '></td><td><label for=""tp' + teller + '"" style=""color: ' + val[2] + ';"">' + val[1] + '</label></td></tr>';
            });
            $('#tpriorities').html(options);
            if (dat.AddedRows.length == 0) $('#tpriorities').html('<tr><td>&nbsp;</td></tr>');
            prioritiesToSave();
        });
    }

    $(document).off('click', '.ttselect');
    $(document).on('click', '.ttselect', function () {
        typesToSave();
    });

    $(document).off('click', '.tsselect');
    $(document).on('click', '.tsselect', function () {
        statestosave();
    });

    $(document).off('click', '.tpselect');
    $(document).on('click', '.tpselect', function () {
        prioritiesToSave();
    });

    $(document).off('click', '.addtag');
    $(document).on('click', '.addtag', function (e) {
        e.preventDefault();
        $('#addtemplatefrm #templatetext').cleditor()[0].execCommand('inserthtml', $(this).html(), false);
        $('#addtemplatefrm #templatetext').cleditor()[0].updateFrame();
        $('#addtemplatefrm #templatetext').cleditor()[0].focus();
    });
    
    function statestosave() {
        var stateids = '';
        $('.tsselect').each(function () {
            if ($(this).prop('checked')) {
                if (stateids != '') stateids += ',';
                stateids += $(this).data('typeid');
            }
        });
        $('#shownstates').val(stateids);
        fillTypes();
    }
    
    function typesToSave() {
        var typeids = '';
        $('.ttselect').each(function () {
            if ($(this).prop('checked')) {
                if (typeids != '') typeids += ',';
                typeids += $(this).data('typeid');
            }
        });
        $('#showntypes').val(typeids);
        if ($('#tstates tr').length === 0) {
            $('#templateoptions').hide();
            $('#templateoptionserr').show();
        }
        else {
            $('#templateoptions').show();
            $('#templateoptionserr').hide();
        }

        fillPriorities();
    }

    function prioritiesToSave() {
        var priorityids = '';
        $('.tpselect').each(function () {
            if ($(this).prop('checked')) {
                if (priorityids != '') priorityids += ',';
                priorityids += $(this).data('typeid');
            }
        });
        $('#shownpriorities').val(priorityids);
        if ($('#showntypes').val() === '' || $('#shownstates').val() === '' || $('#shownpriorities').val() === '') {
            $("".ui-dialog-buttonset"").children().first().addClass(""ui-state-disabled"");
            $("".ui-dialog-buttonset"").children().first(""button"").prop(""disabled"", true);
        } else {
            $("".ui-dialog-buttonset"").children().first().removeClass(""ui-state-disabled"");
            $("".ui-dialog-buttonset"").children().first(""button"").prop(""disabled"", false);
        }

        if ($('#ttypes input:checked').length === $('#ttypes input').length) {
            $('#selectalltypes').html('Deselect all types');
            $('#selectalltypes').attr('rel', 2);
        }
        else if($('#ttypes input:checked').length === 0) {
            $('#selectalltypes').html('Select all available types');
            $('#selectalltypes').attr('rel', 1);
        }

        if ($('#tstates input:not(:checked)').length === 0) {
            $('#selectallstates').html('Deselect all states');
            $('#selectallstates').attr('rel', 2);
        }
        else if ($('#tstates input:checked').length === 0) {
            $('#selectallstates').html('Select all available states');
            $('#selectallstates').attr('rel', 1);
        }

        if ($('#tpriorities input:not(:checked)').length === 0) {
            $('#selectallpriorities').html('Deselect all priorities');
            $('#selectallpriorities').attr('rel', 2);
        }
        else if ($('#tpriorities input:checked').length === 0) {
            $('#selectallpriorities').html('Select all available priorities');
            $('#selectallpriorities').attr('rel', 1);
        }

        if($('#tstates input:checkbox:checked').length > 0) {
            $('.templateoptionstypes').show();
            if($('#ttypes tr').length === 0) {
                $('.templateoptionstypes').hide();
                $('#templateoptionstypeserr').show();
            } else {
                $('.templateoptionstypes').show();
                $('#templateoptionstypeserr').hide();
            }
        } else {
            $('.templateoptionstypes').hide();
            $('.templateoptionslists').hide();
        }
        if($('#tstates input:checkbox:checked').length > 0 && $('#ttypes input:checkbox:checked').length > 0) {
            $('.templateoptionslists').show();
        } else {
            $('.templateoptionslists').hide();
        }
    }

    $(document).off('click', '#selectalltypes');
    $(document).on('click', '#selectalltypes', function (e) {
        e.preventDefault();
        if ($(this).attr('rel') === '1') {
            $('#ttypes input').each(function () {
                if (!$(this).prop('checked')) $(this).prop('checked', true);
            });
            $(this).html('Deselect all types');
            $(this).attr('rel', 2);
        }
        else {
            $('#ttypes input').each(function () {
                if ($(this).prop('checked')) $(this).prop('checked', false);
            });
            $(this).html('Select all available types');
            $(this).attr('rel', 1);
        }
        typesToSave();
    });

    $(document).off('click', '#selectallstates');
    $(document).on('click', '#selectallstates', function (e) {
        e.preventDefault();
        if ($(this).attr('rel') === '1') {
            $('#tstates input').each(function () {
                if (!$(this).prop('checked')) $(this).prop('checked', true);
            });
            $(this).html('Deselect all states');
            $(this).attr('rel', 2);
        }
        else {
            $('#tstates input').each(function () {
                if ($(this).prop('checked')) $(this).prop('checked', false);
            });
            $(this).html('Select all available states');
            $(this).attr('rel', 1);
        }
        statestosave();
    });

    $(document).off('click', '#selectallpriorities');
    $(document).on('click', '#selectallpriorities', function (e) {
        e.preventDefault();
        if ($(this).attr('rel') === '1') {
            $('#tpriorities input').each(function () {
                if (!$(this).prop('checked')) $(this).prop('checked', true);
            });
            $(this).html('Deselect all priorities');
            $(this).attr('rel', 2);
        }
        else {
            $('#tpriorities input').each(function () {
                if ($(this).prop('checked')) $(this).prop('checked', false);
            });
            $(this).html('Select all available priorities');
            $(this).attr('rel', 1);
        }
        prioritiesToSave();
    });

    $(document).on('click', '#autoreplyoptions', function (e) {
        e.preventDefault();
        if ($(this).val() == 6) {
            $(""#autoreplyinfo"").show();
        } else {
            $(""#autoreplyinfo"").hide();
        }
    });
    
</script>

    ");
				// Renders the child at index 2 after the template script and styles.
				parameterContainer.Controls[2].RenderControl(writer);
				// Writes the usual single newline after the control's output.
				writer.Write("\n");
			}
			else if (Request["action"] == "changetemplatetext" && !IsPostBack)
			{
				// The change-template dialog repeats the template lists with these differences.
				// Every handler request also sends origid: the request's id value, HTML-encoded on
				// the server and spliced into the script's URL literal. On ready, #autoreplyinfo
				// is shown when #autoreplyoptions has value 6. An empty type reply becomes one
				// blank row. The OK button is addressed as #dialogOK. typesToSave() leaves
				// #templateoptions untouched. Tag links insert their HTML into the editor inside
				// #frmchangetemplatetext. Select-all links flip on rel: '1' ticks every box and
				// sets rel 2, and anything else clears them and sets rel 1.
				writer.Write(@"
<style type=""text/css"">
    #tagbtns ul li, #subjecttagbtns ul li
    {
        border: 1px solid #ffffff;
        float: left;
        margin-right: 7px;
        padding: 2px;
    }
    #tagbtns ul li:hover, #subjecttagbtns ul li:hover 
    {
        border-color: highlight;   
    }
    #tagbtns ul li a:hover, #subjecttagbtns ul li a:hover 
    {
        text-decoration: none;
    }
    #tagbtns, #subjecttagbtns
    { 
        width: 500px;
        height: 42px;
        background-color: light-dark(var(--global-white-100), var(--global-dark-30));
        box-shadow: 2px 2px 2px #aaaaaa;
        border: solid 1px #ccc;
        border-radius: 3px;
        padding: 2px;
    }
    .cleditorPopup 
    {
        z-index: 101;   
    }
    #DialogLoader {
        max-height: 500px !important;
    }
</style>
<script type=""text/javascript"">
    $(document).ready(function () {
        fillStates();
        createCLeditor('templatetext', null, null, 890, 300);
        if ($(""#autoreplyoptions"").val() == 6) {
            $(""#autoreplyinfo"").show();
        } else {
            $(""#autoreplyinfo"").hide();
        }
        $('#DialogLoader').parent().css('max-height', $(window).height() + 'px');

        $('#dropzonetemplatetext').css('z-index', '1');
    });

    $(document).off('change', '#autoreplyoptions');
    $(document).on('change', '#autoreplyoptions', function () {
        fillStates();
    });

    $(document).off('change', '#state');
    $(document).on('change', '#state', function () {
        fillTypes();
    });

    function fillStates() {
        $('.templateoptionslists').hide();
        $('.templateoptionstypes').hide();
        $.get('" + LS.General.PathPrefix() + @"configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=unfilledstates&art=' + $('#autoreplyoptions').val() + '&origid=" + HttpUtility.HtmlEncode(Request["id"]) + @"', function (data) {
            var dat = JSON.parse(data);
            var options = '';
            var teller = 0;
            var splitted = $('#shownstates').val().split(',');
            $.each(dat.AddedRows, function (key, val) {
                teller++;
                options += '<tr style=""color: ' + val[2] + ';""><td><input type=""checkbox"" class=""tsselect"" data-typeid=""' + val[0] + '"" id=""ts' + teller + '"" ' + ($.inArray(val[0], splitted) > -1 ? 'checked=""checked""' : '') + '></td><td><label for=""ts' + teller + '"">' + val[1] + '</label></td></tr>';
            });
            $('#tstates').html(options);
            if (dat.AddedRows.length > 0) {
                fillTypes();
            }
            statestosave();
        });
    }

    function fillTypes() {
        $.get('" + LS.General.PathPrefix() + @"configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=typesnotinstate&stateid=' + $('#shownstates').val() + '&art=' + $('#autoreplyoptions').val() + '&origid=" + HttpUtility.HtmlEncode(Request["id"]) + @"', function (data) {
            var dat = JSON.parse(data);
            var options = '';
            var teller = 0;
            var splitted = $('#showntypes').val().split(',');
            $.each(dat.AddedRows, function (key, val) {
                teller++;
                options += '<tr><td><input type=""checkbox"" class=""ttselect"" data-typeid=""' + val[0] + '"" id=""tt' + teller + '"" ' + ($.inArray(val[0], splitted) > -1 ? 'checked=""checked""' : '') + '></td><td><label for=""tt' + teller + '""><img alt="""" src=""" + LS.General.PathPrefix() + @"helpdesk/icons/' + val[2] + '"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;' + val[1] + '</label></td></tr>';
            });
            $('#ttypes').html(options);
            if (dat.AddedRows.length == 0) $('#ttypes').html('<tr><td>&nbsp;</td></tr>');
            typesToSave();
        });
    }

    function fillPriorities() {
        $.get('" + LS.General.PathPrefix() + @"configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=prioritynotused&stateid=' + $('#shownstates').val() + '&typeid=' + $('#showntypes').val() + '&art=' + $('#autoreplyoptions').val() + '&origid=" + HttpUtility.HtmlEncode(Request["id"]) + @"', function (data) {
            var dat = JSON.parse(data);
            var options = '';
            var teller = 0;
            var splitted = $('#shownpriorities').val().split(',');
            $.each(dat.AddedRows, function (key, val) {
                teller++;
                options += '<tr><td><input type=""checkbox"" class=""tpselect"" data-typeid=""' + val[0] + '"" id=""tp' + teller + '"" ' + ($.inArray(val[0], splitted) > -1 ? 'checked=""checked""' : '') + '></td><td><label for=""tp' + teller + '"" style=""color: ' + val[2] + ';"">' + val[1] + '</label></td></tr>';
            });
            $('#tpriorities').html(options);
            if (dat.AddedRows.length == 0) $('#tpriorities').html('<tr><td>&nbsp;</td></tr>');
            prioritiesToSave();
        });
    }

    $(document).off('click', '.ttselect');
    $(document).on('click', '.ttselect', function () {
        typesToSave();
    });

    $(document).off('click', '.tsselect');
    $(document).on('click', '.tsselect', function () {
        statestosave();
    });

    $(document).off('click', '.tpselect');
    $(document).on('click', '.tpselect', function () {
        prioritiesToSave();
    });

    $(document).off('click', '.addtag');
    $(document).on('click', '.addtag', function (e) {
        e.preventDefault();
        $('#frmchangetemplatetext #templatetext').cleditor()[0].execCommand('inserthtml', $(this).html(), false);
        $('#frmchangetemplatetext #templatetext').cleditor()[0].updateFrame();
        $('#frmchangetemplatetext #templatetext').cleditor()[0].focus();
    });

    function statestosave() {
        var stateids = '';
        $('.tsselect').each(function () {
            if ($(this).prop('checked')) {
                if (stateids != '') stateids += ',';
                stateids += $(this).data('typeid');
            }
        });
        $('#shownstates').val(stateids);
        fillTypes();
    }

    function typesToSave() {
        var typeids = '';
        $('.ttselect').each(function () {
            if ($(this).prop('checked')) {
                if (typeids != '') typeids += ',';
                typeids += $(this).data('typeid');
            }
        });
        $('#showntypes').val(typeids);
        fillPriorities();
    }

    function prioritiesToSave() {
        var priorityids = '';
        $('.tpselect').each(function () {
            if ($(this).prop('checked')) {
                if (priorityids != '') priorityids += ',';
                priorityids += $(this).data('typeid');
            }
        });
        $('#shownpriorities').val(priorityids);
        if ($('#showntypes').val() === '' || $('#shownstates').val() === '' || $('#shownpriorities').val() === '') {
            $("".ui-dialog-buttonset"").children('#dialogOK').addClass(""ui-state-disabled"");
            $("".ui-dialog-buttonset"").children('#dialogOK').prop(""disabled"", true);
        } else {
            $("".ui-dialog-buttonset"").children('#dialogOK').removeClass(""ui-state-disabled"");
            $("".ui-dialog-buttonset"").children('#dialogOK').prop(""disabled"", false);
        }

        if ($('#ttypes input:checked').length === $('#ttypes input').length) {
            $('#selectalltypes').html('Deselect all types');
            $('#selectalltypes').attr('rel', 2);
        }
        else if ($('#ttypes input:checked').length === 0) {
            $('#selectalltypes').html('Select all available types');
            $('#selectalltypes').attr('rel', 1);
        }

        if ($('#tstates input:not(:checked)').length === 0) {
            $('#selectallstates').html('Deselect all states');
            $('#selectallstates').attr('rel', 2);
        }
        else if ($('#tstates input:checked').length === 0) {
            $('#selectallstates').html('Select all available states');
            $('#selectallstates').attr('rel', 1);
        }

        if ($('#tpriorities input:not(:checked)').length === 0) {
            $('#selectallpriorities').html('Deselect all priorities');
            $('#selectallpriorities').attr('rel', 2);
        }
        else if ($('#tpriorities input:checked').length === 0) {
            $('#selectallpriorities').html('Select all available priorities');
            $('#selectallpriorities').attr('rel', 1);
        }

        if ($('#tstates input:checkbox:checked').length > 0) {
            $('.templateoptionstypes').show();
            if ($('#ttypes tr').length === 0) {
                $('.templateoptionstypes').hide();
                $('#templateoptionstypeserr').show();
            } else {
                $('.templateoptionstypes').show();
                $('#templateoptionstypeserr').hide();
            }
        } else {
            $('.templateoptionstypes').hide();
            $('.templateoptionslists').hide();
        }
        if ($('#tstates input:checkbox:checked').length > 0 && $('#ttypes input:checkbox:checked').length > 0) {
            $('.templateoptionslists').show();
        } else {
            $('.templateoptionslists').hide();
        }
    }

    $(document).off('click', '#selectalltypes');
    $(document).on('click', '#selectalltypes', function (e) {
        e.preventDefault();
        if ($(this).attr('rel') == '1') {
            $('#ttypes input').each(function () {
                if (!$(this).prop('checked')) $(this).prop('checked', true);
            });
            $(this).html('Deselect all types');
            $(this).attr('rel', 2);
        }
        else {
            $('#ttypes input').each(function () {
                if ($(this).prop('checked')) $(this).prop('checked', false);
            });
            $(this).html('Select all available types');
            $(this).attr('rel', 1);
        }
        typesToSave();
    });

    $(document).off('click', '#selectallstates');
    $(document).on('click', '#selectallstates', function (e) {
        e.preventDefault();
        if ($(this).attr('rel') == '1') {
            $('#tstates input').each(function () {
                if (!$(this).prop('checked')) $(this).prop('checked', true);
            });
            $(this).html('Deselect all states');
            $(this).attr('rel', 2);
        }
        else {
            $('#tstates input').each(function () {
                if ($(this).prop('checked')) $(this).prop('checked', false);
            });
            $(this).html('Select all available states');
            $(this).attr('rel', 1);
        }
        statestosave();
    });

    $(document).off('click', '#selectallpriorities');
    $(document).on('click', '#selectallpriorities', function (e) {
        e.preventDefault();
        if ($(this).attr('rel') == '1') {
            $('#tpriorities input').each(function () {
                if (!$(this).prop('checked')) $(this).prop('checked', true);
            });
            $(this).html('Deselect all priorities');
            $(this).attr('rel', 2);
        }
        else {
            $('#tpriorities input').each(function () {
                if ($(this).prop('checked')) $(this).prop('checked', false);
            });
            $(this).html('Select all available priorities');
            $(this).attr('rel', 1);
        }
        prioritiesToSave();
    });

    $(document).on('click', '#autoreplyoptions', function (e) {
        e.preventDefault();
        if ($(this).val() == 6) {
            $(""#autoreplyinfo"").show();
        } else {
            $(""#autoreplyinfo"").hide();
        }
    });
</script>

    ");
				// Renders the child at index 3 after the change-template script.
				parameterContainer.Controls[3].RenderControl(writer);
				// The same single-newline separator as the other template branch.
				writer.Write("\n");
			}
			else if (Request["action"] == "changetemplatetextin" && !IsPostBack)
			{
				// Unlike every other branch, this action writes no style or script at all. It only
				// renders the child at index 4, so any client behaviour must come from that
				// control's own output.
				parameterContainer.Controls[4].RenderControl(writer);
				writer.Write("\n");
			}
			else if (!IsPostBack && Request["action"] == "addrule")
			{
				// Add-rule script. On ready, dummyRow captures the HTML of #actiontr, and every
				// new action row is built from it. fillActionlist() shows the task block for type
				// 6, the follow-up block for 7 and nothing for 8. Any other type loads getdata for
				// that type into .actionaction, where types 5 and 9 keep only items marked active.
				// setAvailableActions() removes from each type select every value chosen in
				// another row, except 6. #addAction increments #nrofactions and suffixes the
				// names: 2 becomes 3, giving actiontype3 and agents3. Radios checked before the
				// append are clicked again. A .taskrequired value below 15 is raised to 15.
				writer.Write(@"
<style type=""text/css"">
    #actiontr .removeAction
    {
        display: none;
    }
    #DialogLoader
    {
        overflow-x: hidden;
    }
    fieldset 
    {
        margin-top: 7px;
    }
    #DialogLoader 
    {
        min-width: 540px;   
    }
</style>

<script type=""text/javascript"">
    var dummyRow;

    $(document).ready(function () {
        dummyRow = $('#actiontr').html();
        fillActionlist($('.actiontype'));
        $("".number"").numeric();
    });

    $(document).off('change', '.taskrequired');
    $(document).on('change', '.taskrequired', function () {
        if ($(this).val() < 15) {
            $(this).val(15);
        }
    });

    $(document).off('change', '.actiontype');
    $(document).on('change', '.actiontype', function () {
        fillActionlist($(this));
    });

    function fillActionlist(element) {

        element.parent().parent().find('.actionaction').hide();
        element.parent().parent().find('div.dynBlock').hide();
        if (element.val() == '6') {
            element.parent().parent().find('.taskconstruction').show();
        }
        else if(element.val() == '7') {
            element.parent().parent().find('.followupconstruction').show();
        }
        else if (element.val() == '8') {
        }
        else {
            $.ajaxSetup(({ cache: false }));
            $.getJSON('" + LS.General.PathPrefix() + @"configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=getdata&type=' + element.val(), function (data) {
                if (!data.Error) {
                    var options = '';
                    $.each(data.ReturnValues.Items, function (key, val) {
                        if ((element.val() != '5' && element.val() != '9' ) || val.active) {
                            options += '<option value=""' + val.id + '"">' + val.name + '</option>';
                        }
                    });
                    element.parent().parent().find('.actionaction').html(options);
                }
            });
            element.parent().parent().find('.actionaction').show();
        }

        setAvailableActions();
    }

    $(document).off('click', '.removeCondition');
    $(document).on('click', '.removeCondition', function (e) {
        e.preventDefault();
        if ($('#conditionstable tr').length == 1) CustomAlert('Need at least one condition.');
        else {
            if ($(this).parent().parent().attr('id') == 'conditiontr') $(this).parent().parent().next().attr('id', 'conditiontr');
            $(this).parent().parent().remove();
        }
    });

    $(document).off('click', '.removeAction');
    $(document).on('click', '.removeAction', function (e) {
        e.preventDefault();
        $(this).closest('.actiontd').parent().remove();
        setAvailableActions();
    });

    $(document).off('click', '#addCondition');
    $(document).on('click', '#addCondition', function (e) {
        e.preventDefault();
        $('#conditionstable').append('<tr>' + $('#conditiontr').html() + '</tr>');
        $('#conditionstable tbody > tr:last-child').find('.conditiontype').val(1);
        $('#conditionstable tbody > tr:last-child').find('.removeCondition').show();
        $('#nrofconditions').val(parseInt($('#nrofconditions').val()) + 1);
        $('#conditionstable tr:last-child').find('.conditiontype').attr('name', 'conditiontype' + $('#nrofconditions').val());
        $('#conditionstable tr:last-child').find('.conditioncondition').attr('name', 'conditioncondition' + $('#nrofconditions').val());
        $('#conditionstable tr:last-child').find('.conditiontext').attr('name', 'conditiontext' + $('#nrofconditions').val());
        $('#conditionstable tr:last-child').find('.conditiontype').attr('id', 'conditiontype' + $('#nrofconditions').val());
        $('#conditionstable tr:last-child').find('.conditioncondition').attr('id', 'conditioncondition' + $('#nrofconditions').val());
        $('#conditionstable tr:last-child').find('.conditiontext').attr('id', 'conditiontext' + $('#nrofconditions').val());
        $('#conditionstable tr:last-child').find('.errorTd').find("".regexerror"").hide();
    });

    $(document).off('click', '#addAction');
    $(document).on('click', '#addAction', function (e) {
        e.preventDefault();
        var radios = '';
        $('#frmAddRule input:radio:checked').each(function () {
            radios += (radios == '' ? '' : ',') + $(this).attr('id');
        });

        var action = $('<tr>' + dummyRow + '</tr>');

        $('#actionstable .actiontype').each(function () {
            if ($(this).val() != '6') action.find('.actiontype option[value=""' + $(this).val() + '""]').remove();
        });

        $('#actionstable > tbody').append(action);
        action.find('.actiontype').val(1);
        fillActionlist(action.find('.actiontype'));
        $('#nrofactions').val(parseInt($('#nrofactions').val()) + 1);

        action.find('.actiontype').attr('name', 'actiontype' + $('#nrofactions').val()).attr('id', 'actiontype' + $('#nrofactions').val());
        action.find('.actionaction').attr('name', 'actionaction' + $('#nrofactions').val()).attr('id', 'actionaction' + $('#nrofactions').val());
        action.find('.agentsHdn').attr('name', 'agents' + $('#nrofactions').val());
        action.find('.teamsHdn').attr('name', 'teams' + $('#nrofactions').val());
        action.find('.tasktypeselect').attr('name', 'tasktypeselect' + $('#nrofactions').val()).attr('id', 'tasktypeselect' + $('#nrofactions').val());
        action.find('.taskdelay').attr('name', 'taskdelay' + $('#nrofactions').val()).attr('id', 'taskdelay' + $('#nrofactions').val());
        action.find('.taskrequired').attr('name', 'taskrequired' + $('#nrofactions').val()).attr('id', 'taskrequired' + $('#nrofactions').val());
        action.find('.tasktitle').attr('name', 'tasktitle' + $('#nrofactions').val()).attr('id', 'tasktitle' + $('#nrofactions').val());
        action.find('.taskdescription').attr('name', 'taskdescription' + $('#nrofactions').val()).attr('id', 'taskdescription' + $('#nrofactions').val());
        action.find('.followupdays').attr('name', 'followupdays' + $('#nrofactions').val()).attr('id', 'followupdays' + $('#nrofactions').val());
        action.find('.followuptypex').attr('name', 'followuptype' + $('#nrofactions').val()).attr('id', 'followuptypex' + $('#nrofactions').val());
        action.find('.followuptypey').attr('name', 'followuptype' + $('#nrofactions').val()).attr('id', 'followuptypey' + $('#nrofactions').val());
        action.find('.followuptypexlabel').attr('for', 'followuptypex' + $('#nrofactions').val());
        action.find('.followuptypeylabel').attr('for', 'followuptypey' + $('#nrofactions').val());
        action.find('.allday').attr('name', 'allday' + $('#nrofactions').val()).attr('id', 'allday' + $('#nrofactions').val()).parent().prev().find('label').attr('for', 'allday' + $('#nrofactions').val());
        action.find('.showtoteam').attr('name', 'showtoteam' + $('#nrofactions').val()).attr('id', 'showtoteam' + $('#nrofactions').val()).parent().prev().find('label').attr('for', 'showtoteam' + $('#nrofactions').val());

        var arr = radios.split(',');
        $.each(arr, function (key, value) {
            $('#' + value).trigger('click');
        });

        action.find("".agents option:selected"").removeAttr(""selected"");
        action.find('.ms-container').remove();
        $("".number"").numeric();
    });

    function setAvailableActions() {
        var tempDummy = $('<tr>' + dummyRow + '</tr>');
        $('#actionstable .actiontype').each(function () {
            tempDummy.find('.actiontype option[value=""' + $(this).val() + '""]').remove();
        });
        $('#actionstable .actiontype').each(function () {
            var element = $(this);
            element.find('option').each(function () {
                if ($(this).attr('value') != '6' && !$(this).is(':selected') && tempDummy.find('.actiontype option[value=""' + $(this).attr('value') + '""]').html() === undefined) $(this).remove();
            });
            tempDummy.find('.actiontype option').each(function () {
                if (element.find('option[value=""' + $(this).attr('value') + '""]').html() === undefined) element.append('<option value=""' + $(this).attr('value') + '"">' + $(this).html() + '</option>');
            });
            sortSelectOptions($(this));
        });
    }

    $(document).off('change', '.followuptypey');
    $(document).on('change', '.followuptypey', function () {
        if ($(this).prop('checked')) $(this).parent().parent().find('.followupdays').prop('disabled', '');
        else $(this).parent().parent().find('.followupdays').prop('disabled', 'disabled');
    });
    $(document).off('change', '.followuptypex');
    $(document).on('change', '.followuptypex', function () {
        if ($(this).prop('checked')) $(this).parent().parent().parent().find('.followupdays').prop('disabled', 'disabled');
        else $(this).parent().parent().parent().find('.followupdays').prop('disabled', '');
    });

    $(document).on('keyup', '.conditiontext', function () {
        try {
            var regex = new RegExp($(this).val(), 'i');
            $(this).parents().filter(""tr"").find('.errorTd').find("".regexerror"").hide();
        } catch (err) {
            $(this).parents().filter(""tr"").find('.errorTd').find("".regexerror"").show();
        }
    });
    
    
    $(document).off(""click"", "".agents .selectable > tbody > tr"");
    $(document).on(""click"", "".agents .selectable > tbody > tr"", function () {
        if (!$(this).is("".disabled"")) {
            var selectedTable = $(this).parents("".agents"").find("".selecteds"");
            var selectableTable = $(this).parents("".agents"").find("".selectable"");
            var id = $(this).data(""id"");

            $(this).append(""<td><input type='checkbox' class='allowEdit' checked/></td>"");

            selectedTable.find(""tbody"").append($(this));

            var agentRows = selectedTable.find(""tbody tr"");
            agentRows.sort(function (a, b) {
                var aName = $(a).find(""td.name"").html(),
                    bName = $(b).find(""td.name"").html();

                if (aName > bName) {
                    return 1;
                }
                if (aName < bName) {
                    return -1;
                }
                return 0;
            });
            agentRows.detach().appendTo(selectedTable);

            selectableTable.find(""tr[data-id='"" + id + ""']"").remove();
            addAgent(id, undefined, $(this).parents("".agents"").find("".agentsHdn""));
        }
    });

    $(document).off(""click"", "".agents .selecteds > tbody > tr"");
    $(document).on(""click"", "".agents .selecteds > tbody > tr"", function () {
        if (!$(this).is("".disabled"")) {
            var selectableTable = $(this).parents("".agents"").find("".selectable"");
            var row = $(this);
            row.find(""input"").parent().remove();

            selectableTable.append(row.clone());
            var agentRows = selectableTable.find(""tbody tr"");
            agentRows.sort(function (a, b) {
                var aName = $(a).find(""td.name"").html(),
                    bName = $(b).find(""td.name"").html();

                if (aName > bName) {
                    return 1;
                }
                if (aName < bName) {
                    return -1;
                }
                return 0;
            });

            agentRows.detach().appendTo(selectableTable);
            removeAgent($(this).data(""id""), $(this).parents("".agents"").find("".agentsHdn""));
            $(this).remove();
        }
    });

    $(document).on(""click"", "".agents .selecteds > tbody > tr td:last-child"", function (ev) {
        ev.stopPropagation();
    });

    $(document).off(""click"", "".agents .selecteds input.allowEdit"");
    $(document).on(""click"", "".agents .selecteds input.allowEdit"", function (e) {
        e.stopPropagation();
        var row = $(this).parents(""tr"").first();
        allowAgentEdit(row.data(""id""), $(this).is("":checked""), $(this).parents("".agents"").find("".agentsHdn""));
    });
    
    function addAgent(id, editAllowed, hiddenElement) {
        var selectedAgents = new Object();
        if (hiddenElement.val() != """" && hiddenElement.val() != undefined) {
            selectedAgents = JSON.parse(hiddenElement.val());
        }
        if (editAllowed == undefined) editAllowed = true;
        selectedAgents[id] = { id: parseInt(id), editAllowed: editAllowed };
        hiddenElement.val(JSON.stringify(selectedAgents));
    }

    function removeAgent(id, hiddenElement) {
        var selectedAgents = new Object();
        if (hiddenElement.val() != """" && hiddenElement.val() != undefined) {
            selectedAgents = JSON.parse(hiddenElement.val());
        }
        delete selectedAgents[id];
        hiddenElement.val(JSON.stringify(selectedAgents));
    }

    function allowAgentEdit(id, allowed, hiddenElement) {
        var selectedAgents = new Object();
        if (hiddenElement.val() != """" && hiddenElement.val() != undefined) {
            selectedAgents = JSON.parse(hiddenElement.val());
        }
        selectedAgents[id].editAllowed = allowed;
        hiddenElement.val(JSON.stringify(selectedAgents));
    }
    
    $(document).off(""click"", "".teams .selectable > tbody > tr"");
    $(document).on(""click"", "".teams .selectable > tbody > tr"", function () {
        if (!$(this).is("".disabled"")) {
            var row = $(this);
            var id = row.data(""id"");
            var selectedTable = $(this).parents("".teams"").find("".selecteds"");
            var selectableTable = $(this).parents("".teams"").find("".selectable"");
            $(this).append(""<td><input type='checkbox' class='allowEdit'/></td>"");

            selectedTable.find(""tbody"").append(row);

            var teamRows = selectedTable.find(""tbody tr"");

            //sort
            teamRows.sort(function (a, b) {
                var aName = $(a).find(""td.name"").html(),
                    bName = $(b).find(""td.name"").html();

                if (aName > bName) {
                    return 1;
                }
                if (aName < bName) {
                    return -1;
                }
                return 0;
            });
            teamRows.detach().appendTo(selectedTable);

            selectableTable.find(""tr[data-id='"" + id + ""']"").remove();
            addTeam(id, undefined, $(this).parents("".teams"").find("".teamsHdn""));
        }
    });

    $(document).off(""click"", "".teams .selecteds > tbody > tr"");
    $(document).on(""click"", "".teams .selecteds > tbody > tr"", function () {
        if (!$(this).is("".disabled"")) {
            var selectableTable = $(this).parents("".teams"").find("".selectable"");
            var row = $(this);
            row.find(""input"").parent().remove();

            selectableTable.append(row.clone());
            var teamRows = selectableTable.find(""tbody tr"");
            
            //sort
            teamRows.sort(function (a, b) {
                var aName = $(a).find(""td.name"").html(),
                    bName = $(b).find(""td.name"").html();

                if (aName > bName) {
                    return 1;
                }
                if (aName < bName) {
                    return -1;
                }
                return 0;
            });
            teamRows.detach().appendTo(selectableTable);
            removeTeam($(this).data(""id""), $(this).parents("".teams"").find("".teamsHdn""));
            $(this).remove();
        }
    });

    $(document).on(""click"", "".teams .selecteds > tbody > tr td:last-child"", function (ev) {
        ev.stopPropagation();
    });

    $(document).off(""click"", "".teams .selecteds input.allowEdit"");
    $(document).on(""click"", "".teams .selecteds input.allowEdit"", function (e) {
        e.stopPropagation();
        var row = $(this).parents(""tr"").first();
        allowTeamEdit(row.data(""id""), $(this).is("":checked""), $(this).parents("".teams"").find("".teamsHdn""));
    });

    function addTeam(id, editAllowed, hiddenElement) {
        var selectedTeams = new Object();
        if (hiddenElement.val() != """" && hiddenElement.val() != undefined) {
            selectedTeams = JSON.parse(hiddenElement.val());
        }
        if (editAllowed == undefined) editAllowed = false;
        selectedTeams[id] = { id: parseInt(id), editAllowed: editAllowed };
        hiddenElement.val(JSON.stringify(selectedTeams));
    }

    function removeTeam(id, hiddenElement) {
        var selectedTeams = new Object();
        if (hiddenElement.val() != """" && hiddenElement.val() != undefined) {
            selectedTeams = JSON.parse(hiddenElement.val());
        }
        delete selectedTeams[id];
        hiddenElement.val(JSON.stringify(selectedTeams));
    }

    function allowTeamEdit(id, allowed, hiddenElement) {
        var selectedTeams = new Object();
        if (hiddenElement.val() != """" && hiddenElement.val() != undefined) {
            selectedTeams = JSON.parse(hiddenElement.val());
        }
        selectedTeams[id].editAllowed = allowed;
        hiddenElement.val(JSON.stringify(selectedTeams));
    }
</script>

    ");
				// Renders the child at index 5 after the add-rule script.
				parameterContainer.Controls[5].RenderControl(writer);
				// The rule branches write two newlines after the control instead of one.
				writer.Write("\n\n");
			}
			else if (!IsPostBack && Request["action"] == "editrule")
			{
				// Edit-rule script. On ready, each action row whose type is not 6 or 7 refetches
				// getdata and rebuilds its select. For types 5 and 9 it keeps the saved
				// data-selected item even when inactive, greys it and adds a warning.
				// setMemberValues() rebuilds each agents and teams hidden field from the rows
				// already in .selecteds, as JSON keyed by id: agent 12 with its box ticked gives
				// {"12":{"id":12,"editAllowed":true}}. Agents added later default to editAllowed
				// true, teams to false. A select with id actiontypedummy is ignored when
				// collecting used types and is left unchanged.
				writer.Write(@"
<style type=""text/css"">
    #actiontr .removeAction
    {
        display: none;
    }
    #DialogLoader
    {
        overflow-x: hidden;
    }
    fieldset 
    {
        margin-top: 7px;
    }
</style>

<script type=""text/javascript"">
    var selectedAgents = new Object();
    var selectedTeams = new Object();

    $(document).ready(function () {
        $('#actionstable > tbody > tr').each(function () {
            var element = $(this);
            var selected = $(this).find('.actionaction').data('selected');
            var type = $(this).find('.actiontype').val();
            if ((type != '6' && type != '7') || type == undefined) {
                $.ajaxSetup(({ cache: false }));
                $.getJSON('" + LS.General.PathPrefix() + @"configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=getdata&type=' + type, function (data) {
                    if (!data.Error) {
                        var options = '';
                        var inactiveAgentSelected = false;
                        $.each(data.ReturnValues.Items, function (key, val) {
                            if ((type != '5' && type != '9') || val.active || selected == val.id) {
                                var inactive = ((type == '5' || type == '9') && selected == val.id && !val.active);
                                if (inactive) inactiveAgentSelected = true;
                                options += '<option value=""' + val.id + '""' + (selected == val.id ? 'selected=""selected""' : '') + (inactive ? 'data-inactive=""true"" style=""color:gray""' : '') +'>' + val.name + '</option>';
                                
                            }
                        });
                        var inactiveAgentMsg = """";
                        if (inactiveAgentSelected) inactiveAgentMsg = ""<span id='inactiveAgentWarning' style='color: tomato; margin-left: 5px'><img src='" + LS.General.PathPrefix() + @"images/warning.gif'/> An inactive agent is selected</span>"";

                        element.find('.actionaction').html(options).after(inactiveAgentMsg);
                    }
                });
            }
            $.each($('.conditiontext'),
                function() {
                    try {
                        var regex = new RegExp($(this).val(), 'i');
                        $(this).parents().filter(""tr"").find('.errorTd').find("".regexerror"").hide();
                    } catch (err) {
                        $(this).parents().filter(""tr"").find('.errorTd').find("".regexerror"").show();
                    }
                });
        });

        setMemberValues();
        $("".number"").numeric();

        setAvailableActions();
    });

    $(document).off('change', '.taskrequired');
    $(document).on('change', '.taskrequired', function () {
        if ($(this).val() < 15) {
            $(this).val(15);
        }
    });

    $(document).off('change', '.actiontype');
    $(document).on('change', '.actiontype', function () {
        fillActionlist($(this));
    });

    function fillActionlist(element) {
        element.parent().parent().find('.actionaction').hide();
        element.parent().parent().find('div.taskconstruction').hide();
        element.parent().parent().find('div.followupconstruction').hide();
        $(""#inactiveAgentWarning"").remove();
        if (element.val() == '6') {
            element.parent().parent().find('.taskconstruction').show();
        }
        else if (element.val() == '7')
        {
            element.parent().parent().find('.followupconstruction').show();
        }
        else if (element.val() == '8') {
        }
        else {
            $.ajaxSetup(({ cache: false }));
            $.getJSON('" + LS.General.PathPrefix() + @"configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=getdata&type=' + element.val(), function (data) {
                if (!data.Error) {
                    var options = '';

                    $.each(data.ReturnValues.Items, function (key, val) {
                        if ((element.val() != '5' && element.val() != '9') || val.active) {
                            options += '<option value=""' + val.id + '"">' + val.name + '</option>';
                        }
                    });
                    element.parent().parent().find('.actionaction').html(options);
                }
            });
            element.parent().parent().find('.actionaction').show();
        }

        setAvailableActions();
    }

    $(document).off('click', '.removeCondition');
    $(document).on('click', '.removeCondition', function (e) {
        e.preventDefault();
        if ($('#conditionstable tr').length == 1) CustomAlert('Need at least one condition.');
        else {
            if ($(this).parent().parent().attr('id') == 'conditiontr') $(this).parent().parent().next().attr('id', 'conditiontr');
            $(this).parent().parent().remove();
        }
    });

    $(document).off('click', '.removeAction');
    $(document).on('click', '.removeAction', function (e) {
        e.preventDefault();
        $(this).closest('.actiontd').parent().remove();
        setAvailableActions();
    });

    $(document).off('click', '#addCondition');
    $(document).on('click', '#addCondition', function (e) {
        e.preventDefault();
        $('#conditionstable').append('<tr>' + $('#conditiontr').html() + '</tr>');
        $('#conditionstable tr:last-child').find('.conditiontype').val(1);
        $('#conditionstable tbody > tr:last-child').find('.removeCondition').show();
        $('#nrofconditions').val(parseInt($('#nrofconditions').val()) + 1);
        $('#conditionstable tr:last-child').find('.conditiontype').attr('name', 'conditiontype' + $('#nrofconditions').val());
        $('#conditionstable tr:last-child').find('.conditioncondition').attr('name', 'conditioncondition' + $('#nrofconditions').val());
        $('#conditionstable tr:last-child').find('.conditiontext').val("""");
        $('#conditionstable tr:last-child').find('.conditiontext').attr('name', 'conditiontext' + $('#nrofconditions').val());
        $('#conditionstable tr:last-child').find('.conditiontype').attr('id', 'conditiontype' + $('#nrofconditions').val());
        $('#conditionstable tr:last-child').find('.conditioncondition').attr('id', 'conditioncondition' + $('#nrofconditions').val());
        $('#conditionstable tr:last-child').find('.conditiontext').attr('id', 'conditiontext' + $('#nrofconditions').val());
        $('#conditionstable tr:last-child').find('.errorTd').find("".regexerror"").hide();
    });

    $(document).off('click', '#addAction');
    $(document).on('click', '#addAction', function (e) {
        e.preventDefault();
        var radios = '';
        $('#frmAddRule input:radio:checked').each(function () {
            radios += (radios == '' ? '' : ',') + $(this).attr('id');
        });

        var action = $('<tr>' + $('#actiontr').html() + '</tr>');

        $('#actionstable .actiontype').each(function () {
            if ($(this).attr('id') != 'actiontypedummy' && $(this).val() != '6') action.find('.actiontype option[value=""' + $(this).val() + '""]').remove();
        });

        $('#actionstable').append(action);
        action.find('.actiontype').val(1);
        fillActionlist(action.find('.actiontype'));
        $('#nrofactions').val(parseInt($('#nrofactions').val()) + 1);

        action.find('.actiontype').attr('name', 'actiontype' + $('#nrofactions').val()).attr('id', 'actiontype' + $('#nrofactions').val());
        action.find('.actionaction').attr('name', 'actionaction' + $('#nrofactions').val()).attr('id', 'actionaction' + $('#nrofactions').val());
        action.find('.agentsHdn').attr('name', 'agents' + $('#nrofactions').val());
        action.find('.teamsHdn').attr('name', 'teams' + $('#nrofactions').val());
        action.find('.tasktypeselect').attr('name', 'tasktypeselect' + $('#nrofactions').val()).attr('id', 'tasktypeselect' + $('#nrofactions').val());
        action.find('.taskdelay').attr('name', 'taskdelay' + $('#nrofactions').val()).attr('id', 'taskdelay' + $('#nrofactions').val());
        action.find('.taskrequired').attr('name', 'taskrequired' + $('#nrofactions').val()).attr('id', 'taskrequired' + $('#nrofactions').val());
        action.find('.tasktitle').attr('name', 'tasktitle' + $('#nrofactions').val()).attr('id', 'tasktitle' + $('#nrofactions').val());
        action.find('.taskdescription').attr('name', 'taskdescription' + $('#nrofactions').val()).attr('id', 'taskdescription' + $('#nrofactions').val());
        action.find('.followupdays').attr('name', 'followupdays' + $('#nrofactions').val()).attr('id', 'followupdays' + $('#nrofactions').val());
        action.find('.followuptypex').attr('name', 'followuptype' + $('#nrofactions').val()).attr('id', 'followuptypex' + $('#nrofactions').val());
        action.find('.followuptypey').attr('name', 'followuptype' + $('#nrofactions').val()).attr('id', 'followuptypey' + $('#nrofactions').val());
        action.find('.followuptypexlabel').attr('for', 'followuptypex' + $('#nrofactions').val());
        action.find('.followuptypeylabel').attr('for', 'followuptypey' + $('#nrofactions').val());
        action.find('.allday').attr('name', 'allday' + $('#nrofactions').val()).attr('id', 'allday' + $('#nrofactions').val()).parent().prev().find('label').attr('for', 'allday' + $('#nrofactions').val());
        action.find('.showtoteam').attr('name', 'showtoteam' + $('#nrofactions').val()).attr('id', 'showtoteam' + $('#nrofactions').val()).parent().prev().find('label').attr('for', 'showtoteam' + $('#nrofactions').val());

        var arr = radios.split(',');
        $.each(arr, function (key, value) {
            $('#' + value).trigger('click');
        });
        action.find('.agents').find(""option"").attr(""selected"", false);
        action.find('.agents').find(""option"").prop(""disabled"", false);
        action.find('.ms-container').remove();
        $("".number"").numeric();

        setAvailableActions();
    });

    function setAvailableActions() {
        var tempDummy = $('<tr>' + $('#actiontr').html() + '</tr>');
        $('#actionstable .actiontype').each(function () {
            if ($(this).attr('id') != 'actiontypedummy') tempDummy.find('.actiontype option[value=""' + $(this).val() + '""]').remove();
        });
        $('#actionstable .actiontype').each(function () {
            if ($(this).attr('id') != 'actiontypedummy') {
                var element = $(this);
                element.find('option').each(function () {
                    if ($(this).attr('value') != '6' && !$(this).is(':selected') && tempDummy.find('.actiontype option[value=""' + $(this).attr('value') + '""]').html() === undefined) $(this).remove();
                });
                tempDummy.find('.actiontype option').each(function () {
                    if (element.find('option[value=""' + $(this).attr('value') + '""]').html() === undefined) element.append('<option value=""' + $(this).attr('value') + '"">' + $(this).html() + '</option>');
                });
                sortSelectOptions($(this));
            }
        });
    }

    $(document).off('change', '.followuptypey');
    $(document).on('change', '.followuptypey', function () {
        if ($(this).prop('checked')) $(this).parent().parent().find('.followupdays').prop('disabled', '');
        else $(this).parent().parent().find('.followupdays').prop('disabled', 'disabled');
    });
    $(document).off('change', '.followuptypex');
    $(document).on('change', '.followuptypex', function () {
        if ($(this).prop('checked')) $(this).parent().parent().parent().find('.followupdays').prop('disabled', 'disabled');
        else $(this).parent().parent().parent().find('.followupdays').prop('disabled', '');
    });

    $(document).on('keyup', '.conditiontext', function () {
        try {
            var regex = new RegExp($(this).val(), 'i');
            $(this).parents().filter(""tr"").find('.errorTd').find("".regexerror"").hide();
        } catch (err) {
            $(this).parents().filter(""tr"").find('.errorTd').find("".regexerror"").show();
        }
    });

    $(document).off('change', '.actionaction');
    $(document).on('change', '.actionaction', function () {
        if($(this).find("":selected"").data(""inactive"") == true) {
            var inactiveAgentMsg = ""<span id='inactiveAgentWarning' style='color: tomato; margin-left: 5px'><img src='" + LS.General.PathPrefix() + @"images/warning.gif'/> An inactive agent is selected</span>"";
            $(this).after(inactiveAgentMsg);
        }else {
            $(""#inactiveAgentWarning"").remove();
        }
    });

    $(document).off(""click"", "".agents .selectable > tbody > tr"");
    $(document).on(""click"", "".agents .selectable > tbody > tr"", function () {
        if (!$(this).is("".disabled"")) {
            var selectedTable = $(this).parents("".agents"").find("".selecteds"");
            var selectableTable = $(this).parents("".agents"").find("".selectable"");
            var id = $(this).data(""id"");

            $(this).append(""<td><input type='checkbox' class='allowEdit' checked/></td>"");

            selectedTable.find(""tbody"").append($(this));

            var agentRows = selectedTable.find(""tbody tr"");
            agentRows.sort(function (a, b) {
                var aName = $(a).find(""td.name"").html(),
                    bName = $(b).find(""td.name"").html();

                if (aName > bName) {
                    return 1;
                }
                if (aName < bName) {
                    return -1;
                }
                return 0;
            });
            agentRows.detach().appendTo(selectedTable);

            selectableTable.find(""tr[data-id='"" + id + ""']"").remove();
            addAgent(id, undefined, $(this).parents("".agents"").find("".agentsHdn""));
        }
    });

    $(document).off(""click"", "".agents .selecteds > tbody > tr"");
    $(document).on(""click"", "".agents .selecteds > tbody > tr"", function () {
        if (!$(this).is("".disabled"")) {
            var selectableTable = $(this).parents("".agents"").find("".selectable"");
            var row = $(this);
            row.find(""input"").parent().remove();

            selectableTable.append(row.clone());
            var agentRows = selectableTable.find(""tbody tr"");
            agentRows.sort(function (a, b) {
                var aName = $(a).find(""td.name"").html(),
                    bName = $(b).find(""td.name"").html();

                if (aName > bName) {
                    return 1;
                }
                if (aName < bName) {
                    return -1;
                }
                return 0;
            });

            agentRows.detach().appendTo(selectableTable);
            removeAgent($(this).data(""id""), $(this).parents("".agents"").find("".agentsHdn""));
            $(this).remove();
        }
    });

    $(document).on(""click"", "".agents .selecteds > tbody > tr td:last-child"", function (ev) {
        ev.stopPropagation();
    });

    $(document).off(""click"", "".agents .selecteds input.allowEdit"");
    $(document).on(""click"", "".agents .selecteds input.allowEdit"", function (e) {
        e.stopPropagation();
        var row = $(this).parents(""tr"").first();
        allowAgentEdit(row.data(""id""), $(this).is("":checked""), $(this).parents("".agents"").find("".agentsHdn""));
    });

    function addAgent(id, editAllowed, hiddenElement) {
        var selectedAgents = new Object();
        if (hiddenElement.val() != """" && hiddenElement.val() != undefined) {
            selectedAgents = JSON.parse(hiddenElement.val());
        }
        if (editAllowed == undefined) editAllowed = true;
        selectedAgents[id] = { id: parseInt(id), editAllowed: editAllowed };
        hiddenElement.val(JSON.stringify(selectedAgents));
    }

    function removeAgent(id, hiddenElement) {
        var selectedAgents = new Object();
        if (hiddenElement.val() != """" && hiddenElement.val() != undefined) {
            selectedAgents = JSON.parse(hiddenElement.val());
        }
        delete selectedAgents[id];
        hiddenElement.val(JSON.stringify(selectedAgents));
    }

    function allowAgentEdit(id, allowed, hiddenElement) {
        var selectedAgents = new Object();
        if (hiddenElement.val() != """" && hiddenElement.val() != undefined) {
            selectedAgents = JSON.parse(hiddenElement.val());
        }
        selectedAgents[id].editAllowed = allowed;
        hiddenElement.val(JSON.stringify(selectedAgents));
    }

    $(document).off(""click"", "".teams .selectable > tbody > tr"");
    $(document).on(""click"", "".teams .selectable > tbody > tr"", function () {
        if (!$(this).is("".disabled"")) {
            var row = $(this);
            var id = row.data(""id"");
            var selectedTable = $(this).parents("".teams"").find("".selecteds"");
            var selectableTable = $(this).parents("".teams"").find("".selectable"");
            $(this).append(""<td><input type='checkbox' class='allowEdit'/></td>"");

            selectedTable.find(""tbody"").append(row);

            var teamRows = selectedTable.find(""tbody tr"");

            //sort
            teamRows.sort(function (a, b) {
                var aName = $(a).find(""td.name"").html(),
                    bName = $(b).find(""td.name"").html();

                if (aName > bName) {
                    return 1;
                }
                if (aName < bName) {
                    return -1;
                }
                return 0;
            });
            teamRows.detach().appendTo(selectedTable);

            selectableTable.find(""tr[data-id='"" + id + ""']"").remove();
            addTeam(id, undefined, $(this).parents("".teams"").find("".teamsHdn""));
        }
    });

    $(document).off(""click"", "".teams .selecteds > tbody > tr"");
    $(document).on(""click"", "".teams .selecteds > tbody > tr"", function () {
        if (!$(this).is("".disabled"")) {
            var selectableTable = $(this).parents("".teams"").find("".selectable"");
            $(this).find(""input"").parent().remove();

            selectableTable.append($(this).clone());
            var teamRows = selectableTable.find(""tbody tr"");

            //sort
            teamRows.sort(function (a, b) {
                var aName = $(a).find(""td.name"").html(),
                    bName = $(b).find(""td.name"").html();

                if (aName > bName) {
                    return 1;
                }
                if (aName < bName) {
                    return -1;
                }
                return 0;
            });
            teamRows.detach().appendTo(selectableTable);
            removeTeam($(this).data(""id""), $(this).parents("".teams"").find("".teamsHdn""));
            $(this).remove();
        }
    });

    $(document).on(""click"", "".teams .selecteds > tbody > tr td:last-child"", function (ev) {
        ev.stopPropagation();
    });

    $(document).off(""click"", "".teams .selecteds input.allowEdit"");
    $(document).on(""click"", "".teams .selecteds input.allowEdit"", function (e) {
        e.stopPropagation();
        var row = $(this).parents(""tr"").first();
        allowTeamEdit(row.data(""id""), $(this).is("":checked""), $(this).parents("".teams"").find("".teamsHdn""));
    });

    function addTeam(id, editAllowed, hiddenElement) {
        var selectedTeams = new Object();
        if (hiddenElement.val() != """" && hiddenElement.val() != undefined) {
            selectedTeams = JSON.parse(hiddenElement.val());
        }
        if (editAllowed == undefined) editAllowed = false;
        selectedTeams[id] = { id: parseInt(id), editAllowed: editAllowed };
        hiddenElement.val(JSON.stringify(selectedTeams));
    }

    function removeTeam(id, hiddenElement) {
        var selectedTeams = new Object();
        if (hiddenElement.val() != """" && hiddenElement.val() != undefined) {
            selectedTeams = JSON.parse(hiddenElement.val());
        }
        delete selectedTeams[id];
        hiddenElement.val(JSON.stringify(selectedTeams));
    }

    function allowTeamEdit(id, allowed, hiddenElement) {
        var selectedTeams = new Object();
        if (hiddenElement.val() != """" && hiddenElement.val() != undefined) {
            selectedTeams = JSON.parse(hiddenElement.val());
        }
        selectedTeams[id].editAllowed = allowed;
        hiddenElement.val(JSON.stringify(selectedTeams));
    }


    function setMemberValues() {
        var agentSelected = $("".agents .selecteds"");
        var teamSelected = $("".teams .selecteds"");

        $.each(agentSelected, function() {
            $.each($(this).find(""tbody tr""), function () {
                var editAllowed = $(this).find(""input.allowEdit"").is("":checked"");
                var id = $(this).data(""id"");
                var hiddenElement = $(this).parents("".agents"").find("".agentsHdn"");
                addAgent(id, editAllowed, hiddenElement);
            });
        });

        $.each(teamSelected, function () {
            $.each($(this).find(""tbody tr""), function () {
                var editAllowed = $(this).find(""input.allowEdit"").is("":checked"");
                var id = $(this).data(""id"");
                var hiddenElement = $(this).parents("".teams"").find("".teamsHdn"");
                addTeam(id, editAllowed, hiddenElement);
            });
        });

        
    }

</script>

    ");
				// Renders the child at index 6 after the edit-rule script.
				parameterContainer.Controls[6].RenderControl(writer);
				// As in the add-rule branch, two newlines follow the control.
				writer.Write("\n\n");
			}
			else if (!IsPostBack && Request["action"] == "addautomaticclose")
			{
				// Automatic-close script. fillStates() loads acunfilledstates into #tstates.
				// statestosave() joins the ticked state ids into #shownstates. With none ticked,
				// it hides .autoclosetypes and disables #dialogOK instead of loading types;
				// otherwise it requests actypesnotinstate for those ids. typesToSave() enables OK
				// only when at least one type and one state are ticked. Ticking #mail1 or #mail2
				// slides its message box in and hides its placeholder. A .closependingtag link
				// appends its own HTML to the textarea in its grandparent's previous sibling, but
				// only while that textarea is visible.
				writer.Write(@"
<script type=""text/javascript"">
    $(document).ready(function () {
        fillStates();
    });

    $(document).off('change', '#actickettypes input');
    $(document).on('change', '#actickettypes input', function() {
        setSelectedactypes();
    });

    function setSelectedactypes() {
        var typeids = '';
        $('#actickettypes input:checked').each(function () {
            if (typeids != '') typeids += ',';
            typeids += $(this).attr('data-id');
        });
        $('#selectedactypes').val(typeids);
    }

    $(document).off('click', '.closependingtag');
    $(document).on('click', '.closependingtag', function (e) {
        e.preventDefault();
        var id = $(this).parent().parent().prev().find('textarea').attr('id');
        if ($('#' + id).is("":visible"")) $('#' + id).val($('#' + id).val() + $(this).html());
    });

    $(document).off('change', '#mail1');
    $(document).on('change', '#mail1', function () {
        if ($(this).prop('checked')) {
            $('#m1placeholder').hide();
            $('#message1').slideDown();
        }
        else {
            $('#message1').slideUp(function () { $('#m1placeholder').show(); });
        }
    });
    $(document).off('change', '#mail2');
    $(document).on('change', '#mail2', function () {
        if ($(this).prop('checked')) {
            $('#m2placeholder').hide();
            $('#message2').slideDown();
        }
        else {
            $('#message2').slideUp(function () { $('#m2placeholder').show(); });
        }
    });

    function fillStates() {
        $.get('" + LS.General.PathPrefix() + @"configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=acunfilledstates', function (data) {
            var dat = JSON.parse(data);
            var options = '';
            var teller = 0;
            var splitted = $('#shownstates').val().split(',');
            $.each(dat.AddedRows, function (key, val) {
                teller++;
                options += '<tr style=""color: ' + val[2] + ';""><td><input type=""checkbox"" class=""tsselect"" data-typeid=""' + val[0] + '"" id=""ts' + teller + '"" ' + ($.inArray(val[0], splitted) > -1 ? 'checked=""checked""' : '') + '></td><td><label for=""ts' + teller + '"">' + val[1] + '</label></td></tr>';
            });
            $('#tstates').html(options);
            if (dat.AddedRows.length > 0) {
                fillTypes();
            }
            statestosave();
        });
    }

    function fillTypes() {
        $.get('" + LS.General.PathPrefix() + @"configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=actypesnotinstate&stateid=' + $('#shownstates').val(), function (data) {
            dat = JSON.parse(data);
            options = '';
            var teller = 0;
            var splitted = $('#showntypes').val().split(',');
            $.each(dat.AddedRows, function (key, val) {
                teller++;
                options += '<tr><td><input type=""checkbox"" class=""ttselect"" data-typeid=""' + val[0] + '"" id=""tt' + teller + '"" ' + ($.inArray(val[0], splitted) > -1 ? 'checked=""checked""' : '') + '></td><td><label for=""tt' + teller + '""><img alt="""" src=""" + LS.General.PathPrefix() + @"helpdesk/icons/' + val[2] + '"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;' + val[1] + '</label></td></tr>';
            });
            $('#ttypes').html(options);
            if (dat.AddedRows.length == 0) $('#ttypes').html('<tr><td>&nbsp;</td></tr>');
            typesToSave();
        });
    }

    function statestosave() {
        var stateids = '';
        $('.tsselect').each(function () {
            if ($(this).prop('checked')) {
                if (stateids != '') stateids += ',';
                stateids += $(this).data('typeid');
            }
        });
        $('#shownstates').val(stateids);
        if (stateids === '') {
            $('.autoclosetypes').hide();
            $("".ui-dialog-buttonset"").children('#dialogOK').addClass(""ui-state-disabled"");
            $("".ui-dialog-buttonset"").children('#dialogOK').prop(""disabled"", true);
        }
        else {
            $('.autoclosetypes').show();
            fillTypes();
        }
    }

    function typesToSave() {
        var typeids = '';
        $('.ttselect').each(function () {
            if ($(this).prop('checked')) {
                if (typeids != '') typeids += ',';
                typeids += $(this).data('typeid');
            }
        });
        $('#showntypes').val(typeids);
        if (typeids === '' || $('.tsselect:checked').length === 0) {
            $("".ui-dialog-buttonset"").children('#dialogOK').addClass(""ui-state-disabled"");
            $("".ui-dialog-buttonset"").children('#dialogOK').prop(""disabled"", true);
        } else {
            $("".ui-dialog-buttonset"").children('#dialogOK').removeClass(""ui-state-disabled"");
            $("".ui-dialog-buttonset"").children('#dialogOK').prop(""disabled"", false);
        }
    }

    $(document).off('click', '.ttselect');
    $(document).on('click', '.ttselect', function () {
        typesToSave();
    });

    $(document).off('click', '.tsselect');
    $(document).on('click', '.tsselect', function () {
        statestosave();
    });

    $(document).off('click', '#selectalltypes');
    $(document).on('click', '#selectalltypes', function (e) {
        e.preventDefault();
        if ($(this).attr('rel') == '1') {
            $('#ttypes input').each(function () {
                if (!$(this).prop('checked')) $(this).prop('checked', true);
            });
            $(this).html('Deselect all types');
            $(this).attr('rel', 2);
        }
        else {
            $('#ttypes input').each(function () {
                if ($(this).prop('checked')) $(this).prop('checked', false);
            });
            $(this).html('Select all available types');
            $(this).attr('rel', 1);
        }
        typesToSave();
    });

    $(document).off('click', '#selectallstates');
    $(document).on('click', '#selectallstates', function (e) {
        e.preventDefault();
        if ($(this).attr('rel') == '1') {
            $('#tstates input').each(function () {
                if (!$(this).prop('checked')) $(this).prop('checked', true);
            });
            $(this).html('Deselect all states');
            $(this).attr('rel', 2);
        }
        else {
            $('#tstates input').each(function () {
                if ($(this).prop('checked')) $(this).prop('checked', false);
            });
            $(this).html('Select all available states');
            $(this).attr('rel', 1);
        }
        statestosave();
    });
</script>
    ");
				// Renders the child at index 7 after the automatic-close script.
				parameterContainer.Controls[7].RenderControl(writer);
				// Writes the single newline used by the non-rule branches.
				writer.Write("\n");
			}
			else if (!IsPostBack && Request["action"] == "alterautoclosetypes")
			{
				// Variant for changing an existing automatic close's states and types. Both
				// requests carry origid, the HTML-encoded request id. statestosave() reloads the
				// types even when no state is ticked, and the OK rule is the same as in the add
				// dialog's typesToSave(). There are no select-all links, mail toggles or tag
				// insertion here. Example: ticking states 3 and 5 stores '3,5' in #shownstates and
				// requests actypesnotinstate with stateid=3,5.
				writer.Write(@"
<script type=""text/javascript"">
    $(document).ready(function () {
        fillStates();
    });

    function fillStates() {
        $.get('" + LS.General.PathPrefix() + @"configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=acunfilledstates&origid=" + HttpUtility.HtmlEncode(Request["id"]) + @"', function (data) {
            var dat = JSON.parse(data);
            var options = '';
            var teller = 0;
            var splitted = $('#shownstates').val().split(',');
            $.each(dat.AddedRows, function (key, val) {
                teller++;
                options += '<tr style=""color: ' + val[2] + ';""><td><input type=""checkbox"" class=""tsselect"" data-typeid=""' + val[0] + '"" id=""ts' + teller + '"" ' + ($.inArray(val[0], splitted) > -1 ? 'checked=""checked""' : '') + '></td><td><label for=""ts' + teller + '"">' + val[1] + '</label></td></tr>';
            });
            $('#tstates').html(options);
            if (dat.AddedRows.length > 0) {
                fillTypes();
            }
            statestosave();
        });
    }

    function fillTypes() {
        $.get('" + LS.General.PathPrefix() + @"configuration/HelpdeskEmail/HelpdeskEmailActions.aspx?action=actypesnotinstate&stateid=' + $('#shownstates').val() + '&origid=" + HttpUtility.HtmlEncode(Request["id"]) + @"', function (data) {
            dat = JSON.parse(data);
            options = '';
            var teller = 0;
            var splitted = $('#showntypes').val().split(',');
            $.each(dat.AddedRows, function (key, val) {
                teller++;
                options += '<tr><td><input type=""checkbox"" class=""ttselect"" data-typeid=""' + val[0] + '"" id=""tt' + teller + '"" ' + ($.inArray(val[0], splitted) > -1 ? 'checked=""checked""' : '') + '></td><td><label for=""tt' + teller + '""><img alt="""" src=""" + LS.General.PathPrefix() + @"helpdesk/icons/' + val[2] + '"" align=""absbottom"" width=""16"" height=""16""/>&nbsp;' + val[1] + '</label></td></tr>';
            });
            $('#ttypes').html(options);
            if (dat.AddedRows.length == 0) $('#ttypes').html('<tr><td>&nbsp;</td></tr>');
            typesToSave();
        });
    }

    function statestosave() {
        var stateids = '';
        $('.tsselect').each(function () {
            if ($(this).prop('checked')) {
                if (stateids != '') stateids += ',';
                stateids += $(this).data('typeid');
            }
        });
        $('#shownstates').val(stateids);
        fillTypes();
    }

    function typesToSave() {
        var typeids = '';
        $('.ttselect').each(function () {
            if ($(this).prop('checked')) {
                if (typeids != '') typeids += ',';
                typeids += $(this).data('typeid');
            }
        });
        $('#showntypes').val(typeids);
        if (typeids === '' || $('.tsselect:checked').length === 0) {
            $("".ui-dialog-buttonset"").children('#dialogOK').addClass(""ui-state-disabled"");
            $("".ui-dialog-buttonset"").children('#dialogOK').prop(""disabled"", true);
        } else {
            $("".ui-dialog-buttonset"").children('#dialogOK').removeClass(""ui-state-disabled"");
            $("".ui-dialog-buttonset"").children('#dialogOK').prop(""disabled"", false);
        }
    }

    $(document).off('click', '.ttselect');
    $(document).on('click', '.ttselect', function () {
        typesToSave();
    });

    $(document).off('click', '.tsselect');
    $(document).on('click', '.tsselect', function () {
        statestosave();
    });
</script>
    ");
				// Renders the child at index 8, the highest index any branch reads, so this action
				// needs the container to hold nine children.
				parameterContainer.Controls[8].RenderControl(writer);
				// The final single newline; after it the method returns without writing anything
				// else.
				writer.Write("\n");
			}
		}
	}
}
