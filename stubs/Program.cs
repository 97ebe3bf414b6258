// Stand-in tool: creates the SQLite database that stands in for SQL Server, from db/schema.sql.
// Usage: mono Stubs.exe <schema.sql> <database file>   (an existing database file is replaced)
public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            System.Console.Error.WriteLine("Usage: mono Stubs.exe <schema.sql> <database file>");
            return 2;
        }
        SqlStandIn.StandInDatabase.Create(args[0], args[1]);
        return 0;
    }
}
