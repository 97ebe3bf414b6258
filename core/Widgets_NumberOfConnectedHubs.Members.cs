/// <summary>The connected-hubs widget's (~/Widgets/NumberOfConnectedHubs.aspx, part 055) number and its caption.</summary>
public partial class Widgets_NumberOfConnectedHubs
{
    protected int Count;
    protected string Text = "Connected hubs";
}
