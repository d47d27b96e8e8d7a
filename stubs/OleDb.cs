// Stand-in for the Windows-only ACE OLE DB provider: serves the one query form that
// FormImportazioneXls sends ("SELECT * from [Sheet$] where fX is not null and fY is not null")
// on the .xlsx named by "Data Source", read through MiniExcel with HDR=no (columns F1..Fn, the
// header row comes as data).
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using MiniExcelLibs;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        public string DataSource { get; private set; }

        public OleDbConnection(string connectionString)
        {
            // This stub reads only Data Source from the string and gives "" when it is absent; the
            // real class parses the whole connection string.
            DataSource = Regex.Match(connectionString, @"Data Source=([^;]+)").Groups[1].Value;
        }

        /// <summary>
        /// This stub does nothing here, while the real Open connects through the OLE DB provider
        /// and throws if the provider or the file cannot be opened.
        /// </summary>
        public void Open()
        {
        }

        public void Dispose()
        {
        }
    }

    public class OleDbCommand : IDisposable
    {
        private readonly string sql;
        private readonly OleDbConnection conn;

        public OleDbCommand(string sql, OleDbConnection conn)
        {
            this.sql = sql;
            this.conn = conn;
        }

        public OleDbDataReader ExecuteReader()
        {
            // This stub reads only the [Sheet$] name and the "X is not null" columns from the SQL
            // and ignores every other clause, while the real command hands the whole text to the
            // provider.
            string sheet = Regex.Match(sql, @"\[(.+?)\$\]").Groups[1].Value;
            List<string> notNull = Regex.Matches(sql, @"(\w+) is not null", RegexOptions.IgnoreCase).Cast<Match>().Select(m => m.Groups[1].Value.ToUpper()).ToList();
            List<IDictionary<string, object>> rows = MiniExcel.Query(conn.DataSource, false, sheet).Cast<IDictionary<string, object>>().ToList();
            DataTable dt = new DataTable();
            int columns = rows.Count == 0 ? 0 : rows.Max(r => r.Count);
            for (int i = 1; i <= columns; i++) dt.Columns.Add("F" + i, typeof(object));
            foreach (IDictionary<string, object> row in rows)
            {
                object[] values = row.Values.Select(v => v == null || v as string == "" ? DBNull.Value : v).Concat(Enumerable.Repeat((object)DBNull.Value, columns)).Take(columns).ToArray();
                if (notNull.All(c => dt.Columns.Contains(c) && !(values[dt.Columns[c].Ordinal] is DBNull))) dt.Rows.Add(values);
            }
            return new OleDbDataReader(dt.CreateDataReader());
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The rows of the sheet, read through a DataTableReader.</summary>
    public class OleDbDataReader : System.Data.Common.DbDataReader
    {
        private readonly DataTableReader r;

        public OleDbDataReader(DataTableReader reader) { r = reader; }

        public override int Depth => r.Depth;
        public override int FieldCount => r.FieldCount;
        public override bool HasRows => r.HasRows;
        public override bool IsClosed => r.IsClosed;
        public override int RecordsAffected => r.RecordsAffected;
        public override object this[int ordinal] => r[ordinal];
        public override object this[string name] => r[name];
        public override void Close() => r.Close();
        public override DataTable GetSchemaTable() => r.GetSchemaTable();
        public override bool GetBoolean(int ordinal) => r.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => r.GetByte(ordinal);
        public override long GetBytes(int ordinal, long offset, byte[] buffer, int bufferOffset, int length) => r.GetBytes(ordinal, offset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => r.GetChar(ordinal);
        public override long GetChars(int ordinal, long offset, char[] buffer, int bufferOffset, int length) => r.GetChars(ordinal, offset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => r.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => r.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => r.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => r.GetDouble(ordinal);
        public override System.Collections.IEnumerator GetEnumerator() => r.GetEnumerator();
        public override Type GetFieldType(int ordinal) => r.GetFieldType(ordinal);
        public override float GetFloat(int ordinal) => r.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => r.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => r.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => r.GetInt32(ordinal);
        public override long GetInt64(int ordinal) => r.GetInt64(ordinal);
        public override string GetName(int ordinal) => r.GetName(ordinal);
        public override int GetOrdinal(string name) => r.GetOrdinal(name);
        public override string GetString(int ordinal) => r.GetString(ordinal);
        public override object GetValue(int ordinal) => r.GetValue(ordinal);
        public override int GetValues(object[] values) => r.GetValues(values);
        public override bool IsDBNull(int ordinal) => r.IsDBNull(ordinal);
        public override bool NextResult() => r.NextResult();
        public override bool Read() => r.Read();
    }
}
