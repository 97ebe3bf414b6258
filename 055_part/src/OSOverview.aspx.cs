/// <summary>
///     OS overview widget
/// </summary>
public partial class Widgets_OSOverview : System.Web.UI.Page
{
}
