// Stand-in for the SnmpSharpNet library, which no registry here serves: the members the scanning service uses (Oid,
// AsnType and its value types, Integer32) and an SNMP v2c client (get, get-next) speaking real SNMP over UDP, with
// the BER encoding both the client and the stand-in agent (SnmpAgent.cs) use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SnmpSharpNet
{
    public abstract class AsnType
    {
        internal abstract byte Tag { get; }
        internal abstract byte[] Content();
    }

    public sealed class Oid : AsnType, IEnumerable<uint>
    {
        private readonly uint[] ids;

        public Oid(uint[] ids) { this.ids = (uint[])ids.Clone(); }

        public Oid(string text) { ids = text.Trim('.').Split('.').Where(x => x != "").Select(uint.Parse).ToArray(); }

        internal override byte Tag => 0x06;

        internal override byte[] Content()
        {
            var bytes = new List<byte> { (byte)(ids[0] * 40 + (ids.Length > 1 ? ids[1] : 0)) };
            foreach (uint id in ids.Skip(2))
            {
                var part = new List<byte> { (byte)(id & 0x7F) };
                for (uint v = id >> 7; v > 0; v >>= 7) part.Insert(0, (byte)(0x80 | (v & 0x7F)));
                bytes.AddRange(part);
            }
            return bytes.ToArray();
        }

        internal static Oid Decode(byte[] content)
        {
            var list = new List<uint> { (uint)content[0] / 40, (uint)content[0] % 40 };
            uint v = 0;
            foreach (byte b in content.Skip(1))
            {
                v = (v << 7) | (uint)(b & 0x7F);
                if ((b & 0x80) == 0) { list.Add(v); v = 0; }
            }
            return new Oid(list.ToArray());
        }

        /// <summary>True when this OID lies under the root (or is it).</summary>
        public bool IsRootOf(Oid other) => other.ids.Length >= ids.Length && ids.SequenceEqual(other.ids.Take(ids.Length));

        public int CompareTo(Oid other)
        {
            for (int i = 0; i < Math.Min(ids.Length, other.ids.Length); i++)
                if (ids[i] != other.ids[i]) return ids[i].CompareTo(other.ids[i]);
            return ids.Length.CompareTo(other.ids.Length);
        }

        public IEnumerator<uint> GetEnumerator() => ((IEnumerable<uint>)ids).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        public override bool Equals(object obj) => obj is Oid o && ids.SequenceEqual(o.ids);
        public override int GetHashCode() => ids.Aggregate(17, (h, x) => h * 31 + (int)x);
        public override string ToString() => string.Join(".", ids);
    }

    public class Integer32 : AsnType
    {
        public Integer32(int value) { Value = value; }
        public int Value { get; }
        internal override byte Tag => 0x02;
        internal override byte[] Content() => Ber.IntegerBytes(Value);
        public static explicit operator int(Integer32 value) => value.Value;
        public override string ToString() => Value.ToString();
    }

    public class UInteger32 : AsnType
    {
        private readonly byte tag;
        public UInteger32(byte tag, uint value) { this.tag = tag; Value = value; }
        public uint Value { get; }
        internal override byte Tag => tag;
        internal override byte[] Content() => Ber.IntegerBytes(Value);
        public override string ToString() => Value.ToString();
    }

    public sealed class Counter32 : UInteger32 { public Counter32(uint value) : base(0x41, value) { } }
    public sealed class Gauge32 : UInteger32 { public Gauge32(uint value) : base(0x42, value) { } }
    public sealed class TimeTicks : UInteger32 { public TimeTicks(uint value) : base(0x43, value) { } }

    public sealed class OctetString : AsnType
    {
        private readonly byte[] bytes;
        public OctetString(byte[] bytes) { this.bytes = bytes; }
        public OctetString(string text) { bytes = Encoding.UTF8.GetBytes(text); }
        internal override byte Tag => 0x04;
        internal override byte[] Content() => bytes;
        /// <summary>
        /// ToString always decodes the bytes as UTF-8. SnmpSharpNet's OctetString gives a hex dump
        /// instead when the bytes are not printable, so binary values such as MAC addresses read
        /// differently here.
        /// </summary>
        public override string ToString() => Encoding.UTF8.GetString(bytes);
    }

    public sealed class IpAddress : AsnType
    {
        private readonly byte[] bytes;
        public IpAddress(byte[] bytes) { this.bytes = bytes; }
        internal override byte Tag => 0x40;
        internal override byte[] Content() => bytes;
        public override string ToString() => string.Join(".", bytes);
    }

    public sealed class Null : AsnType { internal override byte Tag => 0x05; internal override byte[] Content() => new byte[0]; public override string ToString() => "Null"; }
    public sealed class NoSuchObject : AsnType { internal override byte Tag => 0x80; internal override byte[] Content() => new byte[0]; public override string ToString() => "SNMP No-Such-Object"; }
    public sealed class NoSuchInstance : AsnType { internal override byte Tag => 0x81; internal override byte[] Content() => new byte[0]; public override string ToString() => "SNMP No-Such-Instance"; }
    public sealed class EndOfMibView : AsnType { internal override byte Tag => 0x82; internal override byte[] Content() => new byte[0]; public override string ToString() => "SNMP End-of-MIB-View"; }

    /// <summary>An SNMP message: version 2c, community, PDU type (0xA0 get, 0xA1 get-next, 0xA2 response), request id,
    /// error status and the variable bindings.</summary>
    public sealed class SnmpMessage
    {
        public string Community = "public";
        public byte PduType;
        public int RequestId;
        public int ErrorStatus;
        public int ErrorIndex;
        public List<KeyValuePair<Oid, AsnType>> Bindings = new List<KeyValuePair<Oid, AsnType>>();

        public byte[] Encode()
        {
            var bindings = Bindings.Select(b => Ber.Tlv(0x30, Ber.Tlv(b.Key).Concat(Ber.Tlv(b.Value ?? new Null())).ToArray())).SelectMany(x => x).ToArray();
            byte[] pdu = Ber.Tlv(PduType, new Integer32(RequestId).Tlv().Concat(new Integer32(ErrorStatus).Tlv()).Concat(new Integer32(ErrorIndex).Tlv())
                .Concat(Ber.Tlv(0x30, bindings)).ToArray());
            return Ber.Tlv(0x30, new Integer32(1).Tlv().Concat(new OctetString(Community).Tlv()).Concat(pdu).ToArray());
        }

        public static SnmpMessage Decode(byte[] data)
        {
            var message = new Ber.Reader(data).Read(0x30);
            var m = new SnmpMessage();
            message.ReadValue();
            m.Community = message.ReadValue().ToString();
            var pdu = message.Read(out m.PduType);
            m.RequestId = (int)(Integer32)pdu.ReadValue();
            m.ErrorStatus = (int)(Integer32)pdu.ReadValue();
            m.ErrorIndex = (int)(Integer32)pdu.ReadValue();
            var list = pdu.Read(0x30);
            while (!list.AtEnd)
            {
                var binding = list.Read(0x30);
                m.Bindings.Add(new KeyValuePair<Oid, AsnType>((Oid)binding.ReadValue(), binding.ReadValue()));
            }
            return m;
        }
    }

    /// <summary>An SNMP v2c client of one agent.</summary>
    public sealed class SimpleSnmp
    {
        private static int nextId = Environment.TickCount & 0xFFFF;
        private readonly IPEndPoint agent;
        private readonly string community;
        private readonly int timeout;

        public SimpleSnmp(string host, int port, string community, int timeout = 2000)
        {
            agent = new IPEndPoint(IPAddress.Parse(host), port);
            this.community = community;
            this.timeout = timeout;
        }

        /// <summary>The values of the OIDs in one get request, in order; null when the agent does not answer.</summary>
        public List<KeyValuePair<Oid, AsnType>> Get(IEnumerable<Oid> oids) => Request(0xA0, oids);

        /// <summary>The binding that follows the OID; null when the agent does not answer.</summary>
        public KeyValuePair<Oid, AsnType>? GetNext(Oid oid) => Request(0xA1, new[] { oid })?.FirstOrDefault();

        private List<KeyValuePair<Oid, AsnType>> Request(byte type, IEnumerable<Oid> oids)
        {
            var request = new SnmpMessage { Community = community, PduType = type, RequestId = System.Threading.Interlocked.Increment(ref nextId) };
            request.Bindings.AddRange(oids.Select(o => new KeyValuePair<Oid, AsnType>(o, new Null())));
            using (var udp = new UdpClient(agent.AddressFamily))
            {
                udp.Client.ReceiveTimeout = timeout;
                byte[] bytes = request.Encode();
                udp.Send(bytes, bytes.Length, agent);
                try
                {
                    while (true)
                    {
                        IPEndPoint from = null;
                        SnmpMessage response = SnmpMessage.Decode(udp.Receive(ref from));
                        if (response.RequestId == request.RequestId) return response.Bindings;
                    }
                }
                catch (SocketException)
                {
                    return null;
                }
            }
        }
    }

    internal static class Ber
    {
        public static byte[] IntegerBytes(long value)
        {
            var bytes = new List<byte>();
            do { bytes.Insert(0, (byte)(value & 0xFF)); value >>= 8; }
            while (!(value == 0 && (bytes[0] & 0x80) == 0) && !(value == -1 && (bytes[0] & 0x80) != 0));
            return bytes.ToArray();
        }

        public static byte[] Tlv(this AsnType value) => Tlv(value.Tag, value.Content());

        public static byte[] Tlv(byte tag, byte[] content)
        {
            var bytes = new List<byte> { tag };
            if (content.Length < 0x80) bytes.Add((byte)content.Length);
            else if (content.Length < 0x100) bytes.AddRange(new byte[] { 0x81, (byte)content.Length });
            else bytes.AddRange(new byte[] { 0x82, (byte)(content.Length >> 8), (byte)content.Length });
            bytes.AddRange(content);
            return bytes.ToArray();
        }

        internal sealed class Reader
        {
            private readonly byte[] data;
            private int position;
            private readonly int end;

            public Reader(byte[] data, int start = 0, int end = -1) { this.data = data; position = start; this.end = end < 0 ? data.Length : end; }

            public bool AtEnd => position >= end;

            public Reader Read(byte expected)
            {
                var inner = Read(out byte tag);
                if (tag != expected) throw new InvalidDataException($"BER tag {tag:X2} where {expected:X2} was expected.");
                return inner;
            }

            public Reader Read(out byte tag)
            {
                int length = Header(out tag);
                var inner = new Reader(data, position, position + length);
                position += length;
                return inner;
            }

            public AsnType ReadValue()
            {
                int length = Header(out byte tag);
                byte[] c = new byte[length];
                Array.Copy(data, position, c, 0, length);
                position += length;
                long n = c.Length > 0 && (c[0] & 0x80) != 0 && tag == 0x02 ? -1 : 0;
                foreach (byte b in c) n = (n << 8) | b;
                switch (tag)
                {
                    case 0x02: return new Integer32((int)n);
                    case 0x04: return new OctetString(c);
                    case 0x05: return new Null();
                    case 0x06: return Oid.Decode(c);
                    case 0x40: return new IpAddress(c);
                    case 0x41: return new Counter32((uint)n);
                    case 0x42: return new Gauge32((uint)n);
                    case 0x43: return new TimeTicks((uint)n);
                    case 0x80: return new NoSuchObject();
                    case 0x81: return new NoSuchInstance();
                    case 0x82: return new EndOfMibView();
                    // SnmpSharpNet also decodes Counter64 (0x46), but here that tag and any other
                    // tag not listed throw InvalidDataException. The exception escapes
                    // SnmpMessage.Decode, so SimpleSnmp.Request passes it to its caller rather
                    // than returning null.
                    default: throw new InvalidDataException($"BER tag {tag:X2} is not an SNMP value.");
                }
            }

            private int Header(out byte tag)
            {
                tag = data[position++];
                int length = data[position++];
                if ((length & 0x80) != 0)
                {
                    int count = length & 0x7F;
                    length = 0;
                    for (int i = 0; i < count; i++) length = (length << 8) | data[position++];
                }
                return length;
            }
        }
    }
}
