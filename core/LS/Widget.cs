namespace LS
{
    /// <summary>Base page of the AWS overview widget (~/Widgets/AwsOverview.aspx): a dashboard widget page, loaded with
    /// ?TabControlID=N, whose settings PageBase keeps.</summary>
    public class Widget : PageBase
    {
    }
}
