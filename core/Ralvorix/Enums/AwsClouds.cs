namespace Ralvorix.Enums
{
    /// <summary>The AWS partition that an AWS scan target's credential belongs to.</summary>
    public enum AwsClouds
    {
        Commercial = 0,
        GovCloud = 1,
        China = 2,
    }
}
