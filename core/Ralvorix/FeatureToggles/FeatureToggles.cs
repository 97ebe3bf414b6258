namespace Ralvorix.FeatureToggles
{
    /// <summary>The feature switch that the helpdesk users handler (part 023) names under this class name; the other
    /// switches stand in FeatureTogglesProvider.</summary>
    public static class FeatureToggles
    {
        /// <summary>Milestones: while on, changing an agent's teams first looks whether a milestone has started
        /// (tblconfig LASTMILESTONE / MILESTONE).</summary>
        public static bool IsMilestonesEnabled { get; } = true;
    }
}
