namespace LS.Enums
{
    /// <summary>The kind of mail an e-mail template answers (htblemailtemplates.replytype). The first commit names only
    /// NONE; the other kinds (it uses the numbers 3, 6, 7, 8 and 10) are not named anywhere, so none is listed.</summary>
    public enum ReplyType
    {
        NONE = 0
    }
}
