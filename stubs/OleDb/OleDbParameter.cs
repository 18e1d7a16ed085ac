// Stand-in for System.Data.OleDb, which Mono does not implement; the Jet engine cannot be had here, so this hands on to SQLite (Mono.Data.Sqlite).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace System.Data.OleDb
{
    // Values as in .NET's OleDbType.
    public enum OleDbType
    {
        Empty = 0, SmallInt = 2, Integer = 3, Single = 4, Double = 5, Currency = 6, Date = 7, BSTR = 8,
        Boolean = 11, Decimal = 14, TinyInt = 16, UnsignedTinyInt = 17, BigInt = 20, Guid = 72,
        Binary = 128, Char = 129, WChar = 130, Numeric = 131, DBTimeStamp = 135,
        VarChar = 200, LongVarChar = 201, VarWChar = 202, LongVarWChar = 203, VarBinary = 204
    }

    public sealed class OleDbParameter : DbParameter
    {
        static readonly OleDbType[] oleTypes = { OleDbType.SmallInt, OleDbType.Integer, OleDbType.BigInt, OleDbType.TinyInt, OleDbType.UnsignedTinyInt, OleDbType.Single, OleDbType.Double, OleDbType.Currency, OleDbType.Decimal, OleDbType.Boolean, OleDbType.Date, OleDbType.Guid, OleDbType.VarBinary, OleDbType.VarChar, OleDbType.VarWChar };
        static readonly DbType[] dbTypes = { DbType.Int16, DbType.Int32, DbType.Int64, DbType.SByte, DbType.Byte, DbType.Single, DbType.Double, DbType.Currency, DbType.Decimal, DbType.Boolean, DbType.DateTime, DbType.Guid, DbType.Binary, DbType.AnsiString, DbType.String };

        public OleDbParameter() { ResetDbType(); Direction = ParameterDirection.Input; SourceVersion = DataRowVersion.Current; }
        public OleDbParameter(string name, OleDbType type, int size, string sourceColumn) : this()
        {
            ParameterName = name; OleDbType = type; Size = size; SourceColumn = sourceColumn;
        }

        public OleDbType OleDbType { get; set; }
        public override DbType DbType
        {
            get { int i = Array.IndexOf(oleTypes, OleDbType); return i < 0 ? DbType.String : dbTypes[i]; }
            set { int i = Array.IndexOf(dbTypes, value); OleDbType = i < 0 ? OleDbType.VarWChar : oleTypes[i]; }
        }
        public override void ResetDbType() { OleDbType = OleDbType.VarWChar; }

        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        /// <summary>
        /// Setting Value leaves OleDbType unchanged, whereas .NET's OleDbParameter infers its type
        /// from the value when none was set.
        /// </summary>
        public override object Value { get; set; }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public OleDbParameter Add(string name, OleDbType type) { return Add(new OleDbParameter(name, type, 0, null)); }
        public OleDbParameter Add(string name, OleDbType type, int size) { return Add(new OleDbParameter(name, type, size, null)); }
        public OleDbParameter Add(string name, OleDbType type, int size, string sourceColumn) { return Add(new OleDbParameter(name, type, size, sourceColumn)); }
        public OleDbParameter Add(OleDbParameter p) { items.Add(p); return p; }
        public new OleDbParameter this[int index] { get { return items[index]; } }

        /// <summary>
        /// A null value is accepted here, as is a parameter already held by another collection,
        /// where .NET's collection throws ArgumentNullException or ArgumentException.
        /// </summary>
        public override int Add(object value) { items.Add((OleDbParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains(value as OleDbParameter); }
        public override bool Contains(string name) { return IndexOf(name) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override int Count { get { return items.Count; } }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf(value as OleDbParameter); }
        public override int IndexOf(string name) { return items.FindIndex(p => p.ParameterName == name); }
        public override void Insert(int index, object value) { items.Insert(index, (OleDbParameter)value); }
        public override void Remove(object value) { items.Remove(value as OleDbParameter); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string name) { items.RemoveAt(IndexOf(name)); }
        public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        /// <summary>
        /// An unknown name gives index -1, so List throws ArgumentOutOfRangeException here; .NET's
        /// collection throws IndexOutOfRangeException.
        /// </summary>
        protected override DbParameter GetParameter(string name) { return items[IndexOf(name)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (OleDbParameter)value; }
        protected override void SetParameter(string name, DbParameter value) { items[IndexOf(name)] = (OleDbParameter)value; }
    }
}
