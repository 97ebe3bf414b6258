<%@ Page Language="C#" Inherits="Scanning_ScanningMethods_ScanningServerActions" EnableViewState="false" %>
<%@ Register TagPrefix="ls" Namespace="LS.CustomControls" Assembly="WebConsole" %>
<form id="scanTargetAwsForm" class="frmConfigPopup" runat="server">
    <table cellspacing="0" cellpadding="2">
        <tr><td><asp:RadioButton ID="editExistingAwsCredential" GroupName="awsCredential" Text="Stored credential" runat="server" Checked="true" /></td>
            <td><ls:CustomDropDownList ID="ddlStoredAwsCredentials" runat="server" /></td></tr>
        <tr><td colspan="2"><asp:RadioButton ID="editNewAwsCredential" GroupName="awsCredential" Text="New credential" runat="server" /></td></tr>
        <tr><td><label>Cloud:</label></td><td><asp:DropDownList ID="ddlAwsClouds" runat="server" /></td></tr>
    </table>
</form>
