namespace LS.Models.Helpdesk
{
    /// <summary>A helpdesk user (htblusers): its id and name.</summary>
    public class Client
    {
        public int ClientID;
        public string Name;

        public override string ToString()
        {
            return CacheModelText.Describe(this);
        }
    }
}
