namespace LS.Enums
{
    /// <summary>How long LS.ObjectCache keeps a value after it was last read.</summary>
    public enum Cacheable
    {
        /// <summary>Five minutes.</summary>
        SlidingMedium = 5,
    }
}
