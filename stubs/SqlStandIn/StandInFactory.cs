// Stand-in for SQL Server, which these machines lack: an ADO.NET provider that hands the program's SQL to SQLite.
// web.config registers it under the invariant name SqlStandIn (type="SqlStandIn.StandInFactory, Stubs").
using System.Data.Common;

namespace SqlStandIn
{
    public sealed class StandInFactory : DbProviderFactory
    {
        // DbProviderFactories looks for this field.
        public static readonly StandInFactory Instance = new StandInFactory();

        public override DbConnection CreateConnection() => new StandInConnection();
        public override DbCommand CreateCommand() => new StandInCommand();
        public override DbParameter CreateParameter() => new StandInParameter();
        public override DbDataAdapter CreateDataAdapter() => new StandInDataAdapter();
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() => new DbConnectionStringBuilder();
    }

    // DbDataAdapter.Fill runs ExecuteReader on the stand-in SelectCommand; nothing more is needed.
    public sealed class StandInDataAdapter : DbDataAdapter
    {
        public StandInDataAdapter() { }
        public StandInDataAdapter(DbCommand selectCommand) { SelectCommand = selectCommand; }
    }

    // Errors the stand-in raises itself, where SQL Server would raise a SqlException.
    public sealed class StandInException : DbException
    {
        public StandInException(string message) : base(message) { }
    }
}
