<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ChromeOsOUOverview.aspx.cs"
    Inherits="Widgets_ChromeOsOUOverview" EnableViewState="false" %>
<%@ Import Namespace="LS" %>
<% LS.User.Current().CheckRoleRedirect(LS.Enums.Permission.general_LsOnline); %>

<style type="text/css">
    #chromeosou<%=TabControlID %> a {
        color: light-dark(#333333, var(--global-white-80));
    }
</style>

<script type="text/javascript">
    $(document).off('click', '#chromeosou<%=TabControlID %> .collapseRegion');
    $(document).on('click', '#chromeosou<%=TabControlID %> .collapseRegion', function (e) {
        var collapsed = $(this).data('collapsed') === true;
        if (collapsed) {
            $(this).parent().find('> div').show();
            $(this).data('collapsed', false);
            $(this).attr('src', '<%=General.PathPrefix() %>images/collapse.gif');
        } else {
            $(this).parent().find('> div').hide();
            $(this).data('collapsed', true);
            $(this).attr('src', '<%=General.PathPrefix() %>images/expand.gif');
        }
    });

    $(document).off('click', '#toggleAll<%=TabControlID %>');
    $(document).on('click', '#toggleAll<%=TabControlID %>', function (e) {
        e.preventDefault();
        var parent = $(this).next();
        if ($(this).data("expanded") === true) {
            parent.find('> div div').hide();
            $(this).data("expanded", false);
            parent.find('.collapseRegion').data('collapsed', true).attr('src', '<%=General.PathPrefix() %>images/expand.gif');
            $(this).html('Show all');
        } else {
            parent.find('> div div').show();
            $(this).data("expanded", true);
            parent.find('.collapseRegion').data('collapsed', false).attr('src', '<%=General.PathPrefix() %>images/collapse.gif');
            $(this).html('Hide all');
        }
    });
</script>

<% if (!Licence.HasAccessToFeatures())
   { %>
    <div style="margin: 8px 0px 5px 8px;">
        <% Server.Execute(General.PathPrefix() + "FeatureError.aspx?feature=" + (int)Products.chromeos); %>
    </div>
<% }
   else
   { %>
    <a href="#" id="toggleAll<%=TabControlID %>" style="float: right; margin-right: 10px; margin-top: 5px;" data-expanded="false">Show all</a>
    <div style="margin: 20px 0px 15px 5px;" id="chromeosou<%=TabControlID %>">
        <% Response.Write(WidgetBuilder.RenderDisplayPrintItems(Ous, 0)); %>
    </div>
<% } %>
