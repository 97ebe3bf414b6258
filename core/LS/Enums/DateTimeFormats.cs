namespace LS.Enums
{
    /// <summary>Which of the user's formats a date is written in.</summary>
    public enum DateTimeFormats
    {
        Date = 0,
        Time = 1,
        DateTime = 2,
    }
}
