using System.ComponentModel;

namespace LS.Enums
{
    /// <summary>The ticket fields that the ticket list can show as columns (the custom-fields picker lists them, value
    /// "1" + the number); the description is the column's title.</summary>
    public enum FilterType
    {
        [Description("ID")] ID = 1,
        [Description("Title")] Title = 2,
        [Description("Description")] Description = 3,
        [Description("Type")] Type = 4,
        [Description("State")] State = 5,
        [Description("Priority")] Priority = 6,
        [Description("Team")] Team = 7,
        [Description("Agent")] Agent = 8,
        [Description("User")] User = 9,
        [Description("Date")] Date = 10,
        [Description("Updated by")] UpdatedBy = 11,
        [Description("Updated on")] UpdatedOn = 12,
    }
}
