// Stand-in for System.Data.OleDb, which Mono does not implement; the Jet engine cannot be had here, so this hands on to SQLite (Mono.Data.Sqlite).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        readonly string[] names, typeNames;
        readonly Type[] types;
        readonly List<object[]> rows = new List<object[]>();
        readonly int records;
        int current = -1;
        bool closed;

        // Reads the whole result at once and lets go of the statement, so SQLite's read lock is not held while the
        // caller loops: Jet lets another connection change a table that a reader is still on (DEL_FILE deletes the
        // rows it reads), SQLite would answer "database is locked".
        internal OleDbDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            names = new string[reader.FieldCount];
            typeNames = new string[reader.FieldCount];
            types = new Type[reader.FieldCount];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = reader.GetName(i);
                typeNames[i] = reader.GetDataTypeName(i);
                types[i] = reader.GetFieldType(i) == typeof(long) ? typeof(int) : reader.GetFieldType(i);
            }
            while (reader.Read())
            {
                object[] row = new object[names.Length];
                for (int i = 0; i < row.Length; i++) row[i] = JetValue(reader.GetValue(i));
                rows.Add(row);
            }
            records = reader.RecordsAffected;
            reader.Close();
            command.Dispose();
        }

        // SQLite integers come back as Int32 when they fit, as Jet's Long Integer does.
        internal static object JetValue(object v)
        {
            if (v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue) return (int)(long)v;
            return v;
        }

        /// <summary>
        /// With no current row (before the first Read or after the last), this throws
        /// ArgumentOutOfRangeException from the list. Values also stay readable after Close. .NET's
        /// OleDbDataReader throws InvalidOperationException in both cases.
        /// </summary>
        public override object GetValue(int ordinal) { return rows[current][ordinal]; }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override bool Read() { return ++current < rows.Count; }
        public override bool NextResult() { return false; }
        public override void Close() { closed = true; }

        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return names.Length; } }
        public override bool HasRows { get { return rows.Count > 0; } }
        public override bool IsClosed { get { return closed; } }
        public override int RecordsAffected { get { return records; } }
        public override string GetName(int ordinal) { return names[ordinal]; }
        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < names.Length; i++)
                if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }
        public override string GetDataTypeName(int ordinal) { return typeNames[ordinal]; }
        public override Type GetFieldType(int ordinal) { return types[ordinal]; }
        public override bool IsDBNull(int ordinal) { return GetValue(ordinal) is DBNull; }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        /// <summary>
        /// These typed getters convert through Convert, so GetInt32 on the text "12" returns 12 and
        /// GetGuid parses text. .NET's OleDbDataReader does no conversion and throws
        /// InvalidCastException when the stored type differs.
        /// </summary>
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { object v = GetValue(ordinal); return v is Guid ? (Guid)v : new Guid(v.ToString()); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            byte[] b = (byte[])GetValue(ordinal);
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - dataOffset));
            Array.Copy(b, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string t = GetString(ordinal);
            if (buffer == null) return t.Length;
            int n = (int)Math.Max(0, Math.Min(length, t.Length - dataOffset));
            t.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }
    }
}
