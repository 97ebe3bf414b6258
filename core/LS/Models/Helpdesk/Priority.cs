namespace LS.Models.Helpdesk
{
    /// <summary>A ticket priority (htblpriorities), as the cache viewers show it.</summary>
    public partial class Priority : CacheModel<Priority>
    {
        public int PriorityID { get; set; }
        public string Name { get; set; }
    }
}
