namespace LS.Enums
{
    /// <summary>What a calendar notification tells: a reminder of an event, or that it was deleted or its agent uninvited.</summary>
    public enum EventInfoType
    {
        Reminder = 1,
        Deleted = 2,
        Uninvited = 3,
    }
}
