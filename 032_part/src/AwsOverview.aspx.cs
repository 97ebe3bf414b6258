using LS;

public partial class Widgets_AwsOverview : Widget
{
}
