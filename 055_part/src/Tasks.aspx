<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Tasks.aspx.cs" Inherits="Widgets_Tasks" ResponseEncoding="utf-8" EnableViewState="false" EnableEventValidation="false" %><% Response.CacheControl = "no-cache"; Response.AddHeader("Pragma", "no-cache"); Response.Expires = -1; %>

<script type="text/javascript">
    $(document).ready(function () {
        $('#WTitle<%= TabControlID %>', window.top.document).text('<%= LS.Tr.Do("Calendar events", LS.Tr.TranslationEncoding.JavaScript) %>');
    });

    $(document).on('click', '#widgettasksdiv<%= TabControlID %> > div > table > tbody > tr', function (e) {
        if (!$(this).hasClass('removedevent')) {
            if (e.which == 2) window.open('<%= LS.General.PathPrefix() %>Calendar/Default.aspx?reid=' + $(this).attr('data-id') + '&edit=1');
            else if (e.which == 1) window.location = '<%= LS.General.PathPrefix() %>Calendar/Default.aspx?reid=' + $(this).attr('data-id') + '&edit=1';
        }
    });
    
    $(document).on('click', '.taskstbl<%= TabControlID %> tr td', function (e) {
        if ($(this).parent().attr('data-id') != undefined) {
            if (e.which == 2) window.open('<%= LS.General.PathPrefix() %>Calendar/Default.aspx?reid=' + $(this).parent().attr('data-id'));
            else if (e.which == 1) window.location = '<%= LS.General.PathPrefix() %>Calendar/Default.aspx?reid=' + $(this).parent().attr('data-id');
        }
        else {
            if (e.which == 2) window.open('<%= LS.General.PathPrefix() %>Calendar/Default.aspx?new=1');
            else if (e.which == 1) window.location = '<%= LS.General.PathPrefix() %>Calendar/Default.aspx?new=1';
        }
    });


    $(document).on('click', '#widgettasksdiv<%= TabControlID %> .snoozeevent', function (e) {
        e.preventDefault();
        e.stopPropagation();
        var id = $(this).attr('rel');
        var min = $(this).prev().val();
        $('.snoozeevent[rel="' + id + '"]').closest('tr').remove();
        $('#load').hide();              //remove hover info
        setEventsAmount();
        $.post('<%= LS.General.PathPrefix() %>helpdesk/HelpdeskActions2.aspx?action=snoozeevent', { eid: id, min: min });
        return false;
    });
    $(document).on('click', '#widgettasksdiv<%= TabControlID %> .dismissevent', function (e) {
        e.preventDefault();
        e.stopPropagation();
        var id = $(this).attr('rel');
        $('.dismissevent[rel="' + id + '"]').closest('tr').remove();
        $('#load').hide();              //remove hover info
        $.post('<%= LS.General.PathPrefix() %>helpdesk/HelpdeskActions.aspx?action=dismissevent', { eid: id });
        setEventsAmount();
        return false;
    });
    $(document).on('click', '#widgettasksdiv<%= TabControlID %> select, #widgettasksdiv<%= TabControlID %> a', function (e) {
        e.stopPropagation();
    });
    $(document).on('click', '#widgettasksdiv<%= TabControlID %> .checkevent', function (e) {
        e.preventDefault();
        e.stopPropagation();
        var id = $(this).attr('data-id');
        var info = $(this).attr('data-info');
        $.post('<%= LS.General.PathPrefix() %>helpdesk/HelpdeskActions2.aspx?action=checkevent', { eid: id, iid: info });
        $('.checkevent[data-id="' + id + '"]').parents(".eventRow").remove();
        $('#hvr').remove();
        $('#load').hide();              //remove hover info
        setEventsAmount();
    });
    $(document).on('click', '#widgettasksdiv<%= TabControlID %> > table > tbody > tr', function (e) {
        if (!$(this).hasClass('removedevent')) {
            if ($(this).attr('data-id') != undefined) {
                if (e.which == 2) window.open('<%= LS.General.PathPrefix() %>Calendar/Default.aspx?reid=' + $(this).attr('data-id'));
                else if (e.which == 1) window.location = '<%= LS.General.PathPrefix() %>Calendar/Default.aspx?reid=' + $(this).attr('data-id');
            }
            else {
                if (e.which == 2) window.open('<%= LS.General.PathPrefix() %>Calendar/Default.aspx?new=1');
                else if (e.which == 1) window.location = '<%= LS.General.PathPrefix() %>Calendar/Default.aspx?new=1';
            }
        }
    });
</script>

<div class="dragbox-content">
    <div class="widgettasksdiv" id="widgettasksdiv<%= TabControlID %>">
        <% if (LS.User.Current().IsInRole(LS.Enums.Permission.Calendar)) { %>
            <table cellpadding="0" style="width: 100%;">
                <tbody>
                    <% foreach (LS.Models.Helpdesk.EventNotification i in hdcache.EventReminders) { %>
	                <tr title="<%= HttpUtility.HtmlAttributeEncode(i.Event.Title) %>" <% if (!i.ReminderTypes.Contains(LS.Enums.EventInfoType.Deleted) && !i.ReminderTypes.Contains(LS.Enums.EventInfoType.Uninvited)) { %>class="popup eventRow" data-id="<%= i.Event.EventID %>" rel="cal||<%= i.Event.EventID %>"<% } else { %>class="removedevent eventRow" style="cursor: default; background-color: #ffffff;"<% } %>>
                        <td valign="top"><img src="<%= LS.General.PathPrefix() %>images/date<%= !i.ReminderTypes.Contains(LS.Enums.EventInfoType.Reminder) ? (i.ReminderTypes.Contains(LS.Enums.EventInfoType.Deleted) ? "_delete" : "_edit") : (i.Event.IsRepeating ? "_repeat" : "") %>.png" align="absbottom" width="16" height="16" style="padding-top: 1px;"/></td>
                        <td>
                            <% if (!i.ReminderTypes.Contains(LS.Enums.EventInfoType.Reminder)) { %>
                                <table>
                                    <tr <% if (i.ReminderTypes.Contains(LS.Enums.EventInfoType.Deleted) || i.ReminderTypes.Contains(LS.Enums.EventInfoType.Uninvited)) { %>class="removedevent" style="cursor: default; background-color: #ffffff;"<% } %>>
                                        <td style="padding: 0px; width: 100%; border: none;max-width: 326px;">
                                            <div>
                                                <b style="white-space: nowrap;text-overflow: ellipsis;max-width: 360px;overflow: hidden;display: inline-block;"><%: i.Event.Title %></b>
                                            </div>
                                            <div>
                                                <b style="color: #334499; font-weight: normal;">
                                                    <% i.TranslateReminderTypes(); %><%: i.ReminderTypeString %> <%= LS.Tr.Do("by", LS.Tr.TranslationEncoding.Html) %> <%: i.User != null ? i.User.Name : LS.Tr.Do("unknown", LS.Tr.TranslationEncoding.Html) %>.       
                                                </b>
                                                <br/>
                                                <b style="color: #334499; font-weight: normal; font-size: 11px;">
                                                    @<%= i.Event.Start.ToString(LS.User.Current().DateTimeFormat) %>
                                                </b>
                                            </div>
                                        </td>
                                        <td style="padding: 0px; width: 100px; border: none; vertical-align: middle">
                                                <b class="btn checkevent" style="float: right; margin-right: 15px;" data-id="<%= i.Event.EventID %>" data-info="<%= i.ReminderID %>" title="clear"><img alt="" src="<%= LS.General.PathPrefix() %>images/tick.png"/></b>
                                        </td>
                                    </tr>
                                </table>
                            <% } else { %>
                                <div>
                                    <a class="stoppropagation" href="<%= LS.General.PathPrefix() %>Calendar/Default.aspx?reid=<%= i.Event.EventID %>&edit=1"><b style="white-space: nowrap;text-overflow: ellipsis;max-width: 360px;overflow: hidden;display: inline-block;"><%: i.Event.Title %></b></a>
                                </div>
                                <div><%= (i.Event.IsAllDay ? i.Event.Start.ToString(LS.User.Current().DateFormat) + " (" + LS.Tr.Do("all day", LS.Tr.TranslationEncoding.Html) + ")" : i.Event.Start.ToString(LS.User.Current().DateTimeFormat)) + (i.Event.IsRepeating ? ", " + i.Event.GetRepeatSummary() : "") %> </div>
                                    <div <% if (i.Event.Start < DateTime.Now) { %>style="color: light-dark(var(--global-red-100), var(--global-red-90));"<% } %>><%= i.DueString %></div>
                                    <div>
                                        <select class="snoozeselect stylish" style="margin-top: -1px; width: 175px;">
                                            <% if (i.Event.Start > DateTime.Now) { %>
                                                <optgroup class="removableoptgroup">
                                                    <option value="-5">5 <%= LS.Tr.Do("minutes", LS.Tr.TranslationEncoding.Html).ToLower() %> <%= LS.Tr.Do("before start", LS.Tr.TranslationEncoding.Html) %></option>
                                                    <option value="-10">10 <%= LS.Tr.Do("minutes", LS.Tr.TranslationEncoding.Html).ToLower() %> <%= LS.Tr.Do("before start", LS.Tr.TranslationEncoding.Html) %></option>
                                                </optgroup>
                                            <% } %>
                                            <optgroup label="--------------------">
                                                <option value="5">5 <%= LS.Tr.Do("minutes", LS.Tr.TranslationEncoding.Html).ToLower() %></option>
                                                <option value="10">10 <%= LS.Tr.Do("minutes", LS.Tr.TranslationEncoding.Html).ToLower() %></option>
                                                <option value="15">15 <%= LS.Tr.Do("minutes", LS.Tr.TranslationEncoding.Html).ToLower() %></option>
                                                <option value="30">30 <%= LS.Tr.Do("minutes", LS.Tr.TranslationEncoding.Html).ToLower() %></option>
                                            </optgroup>
                                            <optgroup label="--------------------">
                                                <% for (int hours = 1; hours < 9; hours += hours) { %>
                                                    <option value="<%= hours * 60 %>"><%= hours %> <%= LS.Tr.Do("hours", LS.Tr.TranslationEncoding.Html).ToLower() %></option>    
                                                <% } %>
                                                <option value="720">0.5 <%= LS.Tr.Do("days", LS.Tr.TranslationEncoding.Html).ToLower() %></option>
                                            </optgroup>
                                            <optgroup label="--------------------">
                                                <option value="1440">1 <%= LS.Tr.Do("day", LS.Tr.TranslationEncoding.Html).ToLower() %></option>
                                                <option value="2880">2 <%= LS.Tr.Do("days", LS.Tr.TranslationEncoding.Html).ToLower() %></option>
                                                <option value="4320">3 <%= LS.Tr.Do("days", LS.Tr.TranslationEncoding.Html).ToLower() %></option>
                                                <option value="5760">4 <%= LS.Tr.Do("days", LS.Tr.TranslationEncoding.Html).ToLower() %></option>
                                            </optgroup>
                                            <optgroup label="--------------------">
                                                <option value="10080">1 <%= LS.Tr.Do("week", LS.Tr.TranslationEncoding.Html).ToLower() %></option>
                                                <option value="20160">2 <%= LS.Tr.Do("weeks", LS.Tr.TranslationEncoding.Html).ToLower() %></option>
                                            </optgroup>
                                        </select>
                                        <a style="margin-left: 2px;" href="#" rel="<%= i.Event.EventID %>" class="snoozeevent btn"><b style="font-weight: normal;"><%= LS.Tr.Do("Snooze", LS.Tr.TranslationEncoding.Html) %></b></a>
                                        <a style="margin: 0 2px;" href="#" rel="<%= i.Event.EventID %>" class="dismissevent btn">
                                            <b style="font-weight: normal;"><%= LS.Tr.Do("Dismiss", LS.Tr.TranslationEncoding.Html) %></b>
                                        </a>
                                    </div>
                            <% } %><% if (i.ReminderTypes.Contains(LS.Enums.EventInfoType.Reminder)) { %>
                                <br/><div>&nbsp;</div>
                            <% } %>
                            
                        </td>
                    </tr>
                <% } %><% if (hdcache.EventReminders.Count == 0) { %>
                    <tr><td><%= LS.Tr.Do("No events", LS.Tr.TranslationEncoding.Html) %>. <%= LS.Tr.Do("Click here to add a new event", LS.Tr.TranslationEncoding.Html) %>.</td></tr>  
                <% } %>
                </tbody>
            </table>
        <% } else { %>
            <div style="display: inline-block;margin-top: 8px; margin-right: 11px; width: 20px; visibility: hidden;" id="eventreminders"></div>
        <% } %>
    </div>

    <%= AutoRefresh(50) %>
</div>
