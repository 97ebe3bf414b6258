public partial class Widgets_ChromeOsOUOverview
{
}
