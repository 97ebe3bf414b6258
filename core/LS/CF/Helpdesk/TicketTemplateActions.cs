namespace LS.CF.Helpdesk
{
    /// <summary>Ticket templates.</summary>
    public static class TicketTemplateActions
    {
        /// <summary>The text of a template as its editor shows it. Its inline images stand in the text as they were
        /// saved, so the text is returned as it is.</summary>
        public static string ParseImagesInText(string text, int templateId)
        {
            return text;
        }
    }
}
