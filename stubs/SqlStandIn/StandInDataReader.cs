// Stand-in for SQL Server, which these machines lack: reads SQLite results with the types SQL Server would give.
// Mono.Data.Sqlite gives Int64 for INTEGER columns (the rewritten identity columns) and for expressions
// (COUNT(*), CAST(... AS int)); SQL Server gives Int32 there, and the pages cast with (int). Only columns
// declared bigint stay Int64. smalldatetime columns, which Mono.Data.Sqlite leaves as text (or untyped when NULL),
// come back as DateTime. An expression (no declared type) whose text is a date as the stand-in's functions write
// it (GETDATE(), DATEADD, a - GETDATE()) is a datetime too, as SQL Server gives it: such columns are untyped, and
// their dates come back as DateTime (the ticket edit dialog's SLA time left, part 044).
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace SqlStandIn
{
    public sealed class StandInDataReader : DbDataReader
    {
        readonly DbDataReader r;

        public StandInDataReader(DbDataReader reader) { r = reader; }

        public override Type GetFieldType(int i)
        {
            Type t = r.GetFieldType(i);
            string declared = r.GetDataTypeName(i) ?? "";
            if (t == typeof(long) && !declared.Equals("bigint", StringComparison.OrdinalIgnoreCase)) return typeof(int);
            if ((t == typeof(string) || t == typeof(object)) && declared.IndexOf("date", StringComparison.OrdinalIgnoreCase) >= 0) return typeof(DateTime);
            if (t == typeof(string) && declared == "") return typeof(object);
            return t;
        }

        public override object GetValue(int i)
        {
            object v = r.GetValue(i);
            if (v is long l && GetFieldType(i) == typeof(int)) return checked((int)l);
            if (v is string s && GetFieldType(i) == typeof(DateTime)) return DateTime.Parse(s, CultureInfo.InvariantCulture);
            if (v is string e && (r.GetDataTypeName(i) ?? "") == "" && e.Length == StandInFunctions.DateFormat.Length
                && DateTime.TryParseExact(e, StandInFunctions.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date)) return date;
            return v;
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override object this[int i] => GetValue(i);
        public override object this[string name] => GetValue(GetOrdinal(name));

        object Value(int i) => GetValue(i);
        public override bool GetBoolean(int i) => Convert.ToBoolean(Value(i), CultureInfo.InvariantCulture);
        public override byte GetByte(int i) => Convert.ToByte(Value(i), CultureInfo.InvariantCulture);
        public override short GetInt16(int i) => Convert.ToInt16(Value(i), CultureInfo.InvariantCulture);
        public override int GetInt32(int i) => Convert.ToInt32(Value(i), CultureInfo.InvariantCulture);
        public override long GetInt64(int i) => Convert.ToInt64(Value(i), CultureInfo.InvariantCulture);
        public override decimal GetDecimal(int i) => Convert.ToDecimal(Value(i), CultureInfo.InvariantCulture);
        public override double GetDouble(int i) => Convert.ToDouble(Value(i), CultureInfo.InvariantCulture);
        public override float GetFloat(int i) => Convert.ToSingle(Value(i), CultureInfo.InvariantCulture);
        public override DateTime GetDateTime(int i) => Convert.ToDateTime(Value(i), CultureInfo.InvariantCulture);
        public override string GetString(int i) => r.GetString(i);
        public override Guid GetGuid(int i) => r.GetGuid(i);
        public override char GetChar(int i) => r.GetChar(i);
        public override long GetBytes(int i, long offset, byte[] buffer, int bufferOffset, int length) => r.GetBytes(i, offset, buffer, bufferOffset, length);
        public override long GetChars(int i, long offset, char[] buffer, int bufferOffset, int length) => r.GetChars(i, offset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int i) => r.GetDataTypeName(i);
        public override string GetName(int i) => r.GetName(i);
        public override int GetOrdinal(string name) => r.GetOrdinal(name);
        public override bool IsDBNull(int i) => r.IsDBNull(i);
        public override DataTable GetSchemaTable() => r.GetSchemaTable();

        public override int FieldCount => r.FieldCount;
        public override bool HasRows => r.HasRows;
        public override bool IsClosed => r.IsClosed;
        public override int RecordsAffected => r.RecordsAffected;
        public override int Depth => r.Depth;
        public override bool Read() => r.Read();
        public override bool NextResult() => r.NextResult();
        public override void Close() => r.Close();
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        protected override void Dispose(bool disposing)
        {
            if (disposing) r.Dispose();
            base.Dispose(disposing);
        }
    }
}
