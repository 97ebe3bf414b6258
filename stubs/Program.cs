// Stand-in tool: creates the SQLite database that stands in for SQL Server, from db/schema.sql.
// Usage: mono Stubs.exe <schema.sql> <database file>   (an existing database file is replaced)
// Also the scanning service's stand-ins, until standard input ends:
//   mono Stubs.exe snmp-agent <port> <OID table file>   (an SNMP device, stubs/Snmp/SnmpAgent.cs)
//   mono Stubs.exe web <port> <data file>               (the warranty sites, stubs/WebStandIn/WebStandIn.cs)
public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length == 3 && (args[0] == "snmp-agent" || args[0] == "web"))
        {
            using (System.IDisposable server = args[0] == "web" ? new WebStandIn.WebServer(int.Parse(args[1]), args[2]) : new SnmpSharpNet.SnmpAgent(int.Parse(args[1]), args[2]))
            {
                System.Console.WriteLine(args[0] + " listening on 127.0.0.1:" + args[1]);
                System.Console.In.ReadToEnd();
            }
            return 0;
        }
        if (args.Length != 2)
        {
            System.Console.Error.WriteLine("Usage: mono Stubs.exe <schema.sql> <database file>");
            return 2;
        }
        SqlStandIn.StandInDatabase.Create(args[0], args[1]);
        return 0;
    }
}
