/// <summary>
/// Declares a single parameterless Flush operation for implementing types.
/// </summary>
internal interface IFlushable
{
    void Flush();
}
