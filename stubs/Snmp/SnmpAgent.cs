// Stand-in for an SNMP device (a network printer), which these machines lack: an SNMP v2c agent on 127.0.0.1 that
// answers get and get-next requests from an OID table file, one "OID type value" a line (types: i integer, s string,
// o OID, c counter32, g gauge32, t timeticks; # starts a comment). Run: mono Stubs.exe snmp-agent PORT FILE
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SnmpSharpNet
{
    public sealed class SnmpAgent : IDisposable
    {
        private readonly UdpClient udp;
        private readonly List<KeyValuePair<Oid, AsnType>> table;

        public SnmpAgent(int port, string tableFile)
        {
            table = File.ReadAllLines(tableFile).Select(l => l.Trim()).Where(l => l != "" && !l.StartsWith("#"))
                .Select(Parse).OrderBy(p => p.Key, Comparer<Oid>.Create((a, b) => a.CompareTo(b))).ToList();
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            Port = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
            new Thread(Serve) { IsBackground = true, Name = "SnmpAgent" }.Start();
        }

        public int Port { get; }

        private static KeyValuePair<Oid, AsnType> Parse(string line)
        {
            string[] parts = line.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
            string value = parts.Length > 2 ? parts[2].Trim().Trim('"') : "";
            AsnType v;
            switch (parts[1])
            {
                case "i": v = new Integer32(int.Parse(value)); break;
                case "o": v = new Oid(value); break;
                case "c": v = new Counter32(uint.Parse(value)); break;
                case "g": v = new Gauge32(uint.Parse(value)); break;
                case "t": v = new TimeTicks(uint.Parse(value)); break;
                default: v = new OctetString(value); break;
            }
            return new KeyValuePair<Oid, AsnType>(new Oid(parts[0]), v);
        }

        private void Serve()
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] data;
                try { data = udp.Receive(ref from); }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { return; }
                SnmpMessage request;
                try { request = SnmpMessage.Decode(data); }
                catch (Exception) { continue; }
                var response = new SnmpMessage { Community = request.Community, PduType = 0xA2, RequestId = request.RequestId };
                foreach (var binding in request.Bindings)
                {
                    // Any PDU type other than get-next is answered as a get here, including
                    // get-bulk (0xA5) and set (0xA3). A real SNMP v2c agent answers get-bulk with
                    // repeated get-next results and treats set as a write.
                    if (request.PduType == 0xA1)
                    {
                        var next = table.FirstOrDefault(p => p.Key.CompareTo(binding.Key) > 0);
                        response.Bindings.Add(next.Key == null ? new KeyValuePair<Oid, AsnType>(binding.Key, new EndOfMibView()) : next);
                    }
                    else
                    {
                        var found = table.FirstOrDefault(p => p.Key.Equals(binding.Key));
                        response.Bindings.Add(new KeyValuePair<Oid, AsnType>(binding.Key, found.Key == null ? new NoSuchObject() : found.Value));
                    }
                }
                byte[] bytes = response.Encode();
                udp.Send(bytes, bytes.Length, from);
            }
        }

        public void Dispose() => udp.Close();
    }
}
