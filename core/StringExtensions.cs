/// <summary>
/// Wraps string.IsNullOrEmpty as an extension method, which can be called on a null string.
/// </summary>
public static class StringExtensions
{
    public static bool IsNullOrEmpty(this string value)
    {
        return string.IsNullOrEmpty(value);
    }
}
