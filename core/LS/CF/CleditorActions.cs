namespace LS.CF
{
    /// <summary>~/cleditor/CleditorActions.aspx, the rich-text editor's helper page, runs this on every request. The
    /// page's markup renders the image picker (action=imgupload) itself; no first-commit file says what else this
    /// does, nor what becomes of the picker's post, so it does nothing.</summary>
    public static class CleditorActions
    {
        public static void Load()
        {
        }
    }
}
