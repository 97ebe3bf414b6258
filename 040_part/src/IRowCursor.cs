/// <summary>
/// Cursor contract: MoveNext advances, Current yields an untyped object, and Close ends the cursor.
/// </summary>
internal interface IRowCursor
{
    bool MoveNext();

    object Current();

    void Close();
}
