namespace LS.Models.Helpdesk
{
    /// <summary>A helpdesk e-mail template (htblemailtemplates), as ~/configuration/Cache/EmailTemplate.aspx shows it.</summary>
    public class HDEmailTemplate : CacheModel<HDEmailTemplate>
    {
        public int TemplateID { get; set; }
        public string Name { get; set; }
        public int ReplyType { get; set; }
    }
}
