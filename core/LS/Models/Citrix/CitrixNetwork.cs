/*
 * Holds one pool network as plain settable properties with no logic; Tags is a single string, not
 * a list.
 */
namespace LS.Models.Citrix
{
    /// <summary>A network of a XenServer pool (tblCitrixNetwork).</summary>
    public class CitrixNetwork
    {
        public int NetworkId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Bridge { get; set; }
        public string Tags { get; set; }
        public int Mtu { get; set; }
    }
}
