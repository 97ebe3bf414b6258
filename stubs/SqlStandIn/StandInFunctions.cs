// Stand-in for SQL Server, which these machines lack: the T-SQL functions the program's SQL calls, registered in SQLite.
// Dates travel as text "yyyy-MM-dd HH:mm:ss.fff", which Mono.Data.Sqlite reads back as DateTime from datetime columns.
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace SqlStandIn
{
    static class StandInFunctions
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        public static void Register()
        {
            SqliteFunction.RegisterFunction(typeof(GetDate));
            SqliteFunction.RegisterFunction(typeof(GetUtcDate));
            SqliteFunction.RegisterFunction(typeof(DateDiff));
            SqliteFunction.RegisterFunction(typeof(DateAdd));
            SqliteFunction.RegisterFunction(typeof(DateMinus));
            SqliteFunction.RegisterFunction(typeof(ServerName));
            SqliteFunction.RegisterFunction(typeof(FileName));
        }

        public static string Text(DateTime d) => d.ToString(DateFormat, CultureInfo.InvariantCulture);

        static bool IsNull(object v) => v == null || v is DBNull;

        // A number is days since 1900-01-01, as SQL Server reads it (DATEADD(dd, DATEDIFF(dd, 0, GETDATE()), 0)).
        static DateTime Date(object v) =>
            v is DateTime d ? d
            : v is string s ? DateTime.Parse(s, CultureInfo.InvariantCulture)
            : new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, CultureInfo.InvariantCulture));

        // Ticks of one date part; null for a part the stand-in does not know.
        static long? Unit(object part)
        {
            switch ((part as string ?? "").ToLowerInvariant())
            {
                case "day": case "dd": case "d": return TimeSpan.TicksPerDay;
                case "hour": case "hh": return TimeSpan.TicksPerHour;
                case "minute": case "mi": case "n": return TimeSpan.TicksPerMinute;
                case "second": case "ss": case "s": return TimeSpan.TicksPerSecond;
                default: return null;
            }
        }

        // GETDATE(): current local time.
        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class GetDate : SqliteFunction
        {
            public override object Invoke(object[] args) => Text(DateTime.Now);
        }

        // GETUTCDATE(): current UTC time.
        [SqliteFunction(Name = "GETUTCDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class GetUtcDate : SqliteFunction
        {
            public override object Invoke(object[] args) => Text(DateTime.UtcNow);
        }

        // DATEDIFF(part, a, b): the number of part boundaries crossed from a to b, as SQL Server counts.
        // An unknown part or unreadable date gives NULL (an exception must not cross SQLite's native callback).
        [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class DateDiff : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                long? unit = Unit(args[0]);
                if (unit == null || IsNull(args[1]) || IsNull(args[2])) return DBNull.Value;
                try { return Date(args[2]).Ticks / unit.Value - Date(args[1]).Ticks / unit.Value; }
                catch (FormatException) { return DBNull.Value; }
            }
        }

        // DATEADD(part, n, date).
        [SqliteFunction(Name = "DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class DateAdd : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                long? unit = Unit(args[0]);
                if (unit == null || IsNull(args[1]) || IsNull(args[2])) return DBNull.Value;
                try { return Text(Date(args[2]).AddTicks((long)Convert.ToDouble(args[1], CultureInfo.InvariantCulture) * unit.Value)); }
                catch (FormatException) { return DBNull.Value; }
            }
        }

        // STANDIN_DATEMINUS(a, b) (a - b on datetimes): 1900-01-01 plus the time from b to a, as SQL Server gives it.
        [SqliteFunction(Name = "STANDIN_DATEMINUS", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class DateMinus : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0]) || IsNull(args[1])) return DBNull.Value;
                try { return Text(new DateTime(1900, 1, 1) + (Date(args[0]) - Date(args[1]))); }
                catch (FormatException) { return DBNull.Value; }
            }
        }

        // SERVERNAME() (@@SERVERNAME): the name of the machine the stand-in runs on. The database information page, 074.
        [SqliteFunction(Name = "SERVERNAME", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class ServerName : SqliteFunction
        {
            public override object Invoke(object[] args) => Environment.MachineName;
        }

        // STANDIN_FILENAME(path): a file's name without folder and extension, the database's name in sp_spaceused (074).
        [SqliteFunction(Name = "STANDIN_FILENAME", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FileName : SqliteFunction
        {
            public override object Invoke(object[] args) =>
                args[0] is string path ? (object)System.IO.Path.GetFileNameWithoutExtension(path) : DBNull.Value;
        }
    }
}
