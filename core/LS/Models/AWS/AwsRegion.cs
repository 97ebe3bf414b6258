namespace LS.Models.AWS
{
    /// <summary>An AWS region (tblAwsRegion): Code is the region code that its VPC containers carry
    /// (tblAwsContainer.RegionCode), Region the region as the reports filter on it, Name the name shown, Icon an image
    /// under ~/images/.</summary>
    public class AwsRegion
    {
        public string Code { get; set; }
        public string Region { get; set; }
        public string Name { get; set; }
        public string Icon { get; set; }
    }
}
