<%@ Page Language="C#" Inherits="UpgradeInProgress" %><head runat="server"></head><form id="form1" runat="server"></form>
