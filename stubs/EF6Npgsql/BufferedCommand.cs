// Stands in for an Entity Framework 6 provider for PostgreSQL: no served package provides one.
// The program was written for SQL Server with multiple active result sets (EF's database-first connection
// strings turn them on): it runs queries, lazy loads and SaveChanges while it still reads another query of the
// same context. A PostgreSQL connection runs one command at a time, so the commands EF makes through this
// provider read their whole result at once and hand it on from memory; the connection is free again at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace EF6Npgsql
{
    internal class BufferedCommand : DbCommand, ICloneable
    {
        private readonly NpgsqlCommand cmd;

        public BufferedCommand(NpgsqlCommand cmd)
        {
            this.cmd = cmd;
        }

        public object Clone()
        {
            return new BufferedCommand(cmd.Clone());
        }

        public override string CommandText { get { return cmd.CommandText; } set { cmd.CommandText = value; } }
        public override int CommandTimeout { get { return cmd.CommandTimeout; } set { cmd.CommandTimeout = value; } }
        public override CommandType CommandType { get { return cmd.CommandType; } set { cmd.CommandType = value; } }
        public override UpdateRowSource UpdatedRowSource { get { return cmd.UpdatedRowSource; } set { cmd.UpdatedRowSource = value; } }
        public override bool DesignTimeVisible { get { return cmd.DesignTimeVisible; } set { cmd.DesignTimeVisible = value; } }
        protected override DbConnection DbConnection { get { return cmd.Connection; } set { cmd.Connection = (NpgsqlConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return cmd.Parameters; } }
        protected override DbTransaction DbTransaction { get { return cmd.Transaction; } set { cmd.Transaction = (NpgsqlTransaction)value; } }

        public override void Cancel() { cmd.Cancel(); }
        public override void Prepare() { cmd.Prepare(); }
        public override int ExecuteNonQuery() { return cmd.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return cmd.ExecuteScalar(); }
        protected override DbParameter CreateDbParameter() { return cmd.CreateParameter(); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // SequentialAccess is stripped and the whole result is read before returning, whereas
            // a reader from NpgsqlCommand hands rows on as they come from the server.
            using (var r = cmd.ExecuteReader(behavior & ~CommandBehavior.SequentialAccess))
                return new BufferedReader(r);
        }
    }

    internal class BufferedReader : DbDataReader
    {
        private readonly string[] names;
        private readonly Type[] types;
        private readonly string[] typeNames;
        private readonly List<object[]> rows = new List<object[]>();
        private readonly int affected;
        private int pos = -1;
        private bool closed;

        public BufferedReader(DbDataReader r)
        {
            names = new string[r.FieldCount];
            types = new Type[r.FieldCount];
            typeNames = new string[r.FieldCount];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = r.GetName(i);
                types[i] = r.GetFieldType(i);
                typeNames[i] = r.GetDataTypeName(i);
            }
            while (r.Read())
            {
                var row = new object[names.Length];
                r.GetValues(row);
                rows.Add(row);
            }
            while (r.NextResult())
            {
            }
            r.Close();
            affected = r.RecordsAffected;
        }

        private object[] Row
        {
            get { return rows[pos]; }
        }

        public override bool Read() { return ++pos < rows.Count; }
        /// <summary>
        /// Only the first result set is kept, because the constructor reads past any later ones and
        /// drops them; NextResult always gives false here, where NpgsqlDataReader moves on to each
        /// following result set.
        /// </summary>
        public override bool NextResult() { pos = rows.Count; return false; }
        public override void Close() { closed = true; }
        public override bool IsClosed { get { return closed; } }
        public override bool HasRows { get { return rows.Count > 0; } }
        public override int RecordsAffected { get { return affected; } }
        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return names.Length; } }
        public override string GetName(int i) { return names[i]; }
        public override Type GetFieldType(int i) { return types[i]; }
        public override string GetDataTypeName(int i) { return typeNames[i]; }
        /// <summary>
        /// GetSchemaTable throws in this stub, whereas NpgsqlDataReader returns a table that
        /// describes the result's columns.
        /// </summary>
        public override DataTable GetSchemaTable() { throw new NotSupportedException(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override int GetOrdinal(string name)
        {
            int i = Array.IndexOf(names, name);
            if (i < 0)
                i = Array.FindIndex(names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0)
                throw new IndexOutOfRangeException(name);
            return i;
        }

        public override object this[int i] { get { return GetValue(i); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override object GetValue(int i) { return Row[i]; }
        public override bool IsDBNull(int i) { return Row[i] is DBNull; }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, names.Length);
            Array.Copy(Row, values, n);
            return n;
        }

        public override bool GetBoolean(int i) { return Convert.ToBoolean(Row[i]); }
        public override byte GetByte(int i) { return Convert.ToByte(Row[i]); }
        public override char GetChar(int i) { return Convert.ToChar(Row[i]); }
        public override DateTime GetDateTime(int i) { return Convert.ToDateTime(Row[i]); }
        public override decimal GetDecimal(int i) { return Convert.ToDecimal(Row[i]); }
        public override double GetDouble(int i) { return Convert.ToDouble(Row[i]); }
        public override float GetFloat(int i) { return Convert.ToSingle(Row[i]); }
        public override Guid GetGuid(int i) { return (Guid)Row[i]; }
        public override short GetInt16(int i) { return Convert.ToInt16(Row[i]); }
        public override int GetInt32(int i) { return Convert.ToInt32(Row[i]); }
        public override long GetInt64(int i) { return Convert.ToInt64(Row[i]); }
        public override string GetString(int i) { return (string)Row[i]; }

        public override long GetBytes(int i, long offset, byte[] buffer, int bufferOffset, int length)
        {
            var b = (byte[])Row[i];
            if (buffer == null)
                return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - offset));
            Array.Copy(b, offset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int i, long offset, char[] buffer, int bufferOffset, int length)
        {
            var s = (string)Row[i];
            if (buffer == null)
                return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - offset));
            s.CopyTo((int)offset, buffer, bufferOffset, n);
            return n;
        }
    }
}
