public partial class UpgradeInProgress {
    protected System.Web.UI.HtmlControls.HtmlForm form1;
}
