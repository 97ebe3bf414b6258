namespace LS.Enums
{
    /// <summary>What Prerequisites/PrerequisitesCheck.aspx?type=N checks the remote-execution prerequisites for; N is the value.</summary>
    public enum RemoteExecutionPrereqsPageType
    {
        EnableOrDisableAssetRecognitionPerformerServer = 1,
    }
}
