<%@ Page Language="C#" ContentType="text/javascript" EnableViewState="false" EnableSessionState="False" %>
/* ~/js/WebsiteAccessGroups.js.aspx: the list of the groups that may open the website (~/configuration/WebsiteAccessGroups.aspx),
   which the website access page shows in a wrapper. ReloadWebsiteAccessGroups(wrapper) loads the list anew into it,
   after the page changed who has access. The checked groups are kept in the list's .selectedAccesGroups, and the
   clear buttons are shown while there is something to clear. */
function ReloadWebsiteAccessGroups(wrapper) {
    $(wrapper).load("<%= LS.General.PathPrefix() %>configuration/WebsiteAccessGroups.aspx?includewebsiteaccess=1", function () {
        ShowWebsiteAccessButtons(wrapper);
    });
}

function ShowWebsiteAccessButtons(wrapper) {
    var checked = $(".websiteAccessGroupsCheckbox:checked", wrapper).map(function () { return $(this).val(); }).get();
    $(".selectedAccesGroups", wrapper).val(checked.join(","));
    $("#clearwebsiteaccessselected").toggle(checked.length > 0);
    $("#clearwebsiteaccess").toggle($(".websiteAccessGroupsCheckbox", wrapper).length > 0);
}

$(document).on("change", "#websiteAccessGroupsWrap .websiteAccessGroupsCheckbox", function () {
    ShowWebsiteAccessButtons($("#websiteAccessGroupsWrap"));
});

$(document).ready(function () {
    ShowWebsiteAccessButtons($("#websiteAccessGroupsWrap"));
});
