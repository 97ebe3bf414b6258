// SNMP reads of one device for the scans: a get of several OIDs at once, a get of one, and a walk of a subtree.
using System.Collections.Generic;
using System.Linq;
using SnmpSharpNet;

namespace PrineMex.Utilities.BaseClasses
{
    /// <summary>The OIDs of one get request.</summary>
    public class FixedPdu
    {
        public List<Oid> VbList { get; } = new List<Oid>();
    }

    public class SnmpProvider
    {
        private readonly string host;
        private readonly int port;
        private readonly string community;

        public SnmpProvider(string host, int port, string community)
        {
            this.host = host;
            this.port = port;
            this.community = community;
        }

        private SimpleSnmp Client(string otherCommunity = null) =>
            new SimpleSnmp(host, port, string.IsNullOrEmpty(otherCommunity) ? community : otherCommunity);

        /// <summary>Each OID of the request with its value (NoSuchObject when the device has none); null when the
        /// device does not answer, empty for an empty request.</summary>
        public Dictionary<Oid, AsnType> Get(FixedPdu pdu)
        {
            if (pdu.VbList.Count == 0)
            {
                return new Dictionary<Oid, AsnType>();
            }
            var answer = Client().Get(pdu.VbList);
            return answer?.GroupBy(b => b.Key).ToDictionary(g => g.Key, g => g.First().Value);
        }

        /// <summary>The value of one OID; null when the device does not answer.</summary>
        public AsnType Get(string oid) => Client().Get(new[] { new Oid(oid) })?.FirstOrDefault().Value;

        /// <summary>The OIDs under the root and their values, at most maxResults of them; the community, when given,
        /// replaces the provider's.</summary>
        public Dictionary<Oid, AsnType> Walk(string rootOid, string otherCommunity, int maxResults)
        {
            var found = new Dictionary<Oid, AsnType>();
            var root = new Oid(rootOid);
            var client = Client(otherCommunity);
            Oid current = root;
            while (found.Count < maxResults)
            {
                var next = client.GetNext(current);
                if (next == null || next.Value.Key == null || !root.IsRootOf(next.Value.Key) || next.Value.Value is EndOfMibView || found.ContainsKey(next.Value.Key))
                {
                    break;
                }
                found.Add(next.Value.Key, next.Value.Value);
                current = next.Value.Key;
            }
            return found;
        }
    }
}
