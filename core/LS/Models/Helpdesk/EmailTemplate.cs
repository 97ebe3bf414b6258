namespace LS.Models.Helpdesk
{
    /// <summary>A helpdesk e-mail template (htblemailtemplates), as ~/Cache/EmailTemplate.aspx shows it.</summary>
    public class EmailTemplate : CacheModel<EmailTemplate>
    {
        public int TemplateID { get; set; }
        public string Name { get; set; }
        public int ReplyType { get; set; }
    }
}
