/// <summary>
/// Exposes rows through GetCursor, which hands back an IRowCursor for iteration.
/// </summary>
internal interface IRowSource
{
    IRowCursor GetCursor();
}
