<%@ Page Language="C#" ContentType="text/javascript" EnableViewState="false" EnableSessionState="False" %>
/* ~/js/WebsiteAccessGroups.js.aspx: the list of who has access to the website (~/configuration/WebsiteAccessGroups.aspx),
   which the website access page shows in a wrapper. ReloadWebsiteAccessGroups(wrapper) loads the list anew into it,
   after the page changed who has access. */
function ReloadWebsiteAccessGroups(wrapper) {
    $(wrapper).load("<%= LS.General.PathPrefix() %>configuration/WebsiteAccessGroups.aspx?includewebsiteaccess=1");
}
