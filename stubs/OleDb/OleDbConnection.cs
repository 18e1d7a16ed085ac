// Stand-in for System.Data.OleDb, which Mono does not implement; the Jet engine cannot be had here, so this hands on to SQLite (Mono.Data.Sqlite).
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        static OleDbConnection()
        {
            // Jet functions SQLite lacks; registered before any connection opens.
            SqliteFunction.RegisterFunction(typeof(JetNow));
            SqliteFunction.RegisterFunction(typeof(JetDateAdd));
        }

        internal SqliteConnection Inner;
        string connectionString, dataSource;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        // Takes "Data Source=..." out of a Jet-style string; Windows '\' becomes '/'.
        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                // Only Data Source is read and every other key is ignored, including Provider,
                // which .NET's OleDbConnection requires. Setting the string on an open connection
                // swaps in a new, unopened SqliteConnection, whereas .NET throws
                // InvalidOperationException.
                connectionString = value;
                dataSource = "";
                foreach (string part in (value ?? "").Split(';'))
                {
                    int i = part.IndexOf('=');
                    if (i > 0 && string.Equals(part.Substring(0, i).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
                        dataSource = part.Substring(i + 1).Trim().Replace('\\', '/');
                }
                Inner = new SqliteConnection("Data Source=" + dataSource + ";Version=3");
            }
        }

        public override string DataSource { get { return dataSource; } }
        public override string Database { get { return ""; } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner == null ? ConnectionState.Closed : Inner.State; } }

        public override void Open() { Inner.Open(); }
        public override void Close() { if (Inner != null) Inner.Close(); }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException("ChangeDatabase"); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return Inner.BeginTransaction(isolationLevel); }
        protected override DbCommand CreateDbCommand() { return new OleDbCommand { Connection = this }; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Inner != null) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    // Jet now(): local time as text 'yyyy-MM-dd HH:mm:ss' (how date columns are stored).
    [SqliteFunction(Name = "now", Arguments = 0, FuncType = FunctionType.Scalar)]
    sealed class JetNow : SqliteFunction
    {
        public override object Invoke(object[] args) { return DateTime.Now.ToString(JetDateAdd.Format); }
    }

    // Jet dateadd(interval, number, date) for intervals 's','n','h','d'.
    [SqliteFunction(Name = "dateadd", Arguments = 3, FuncType = FunctionType.Scalar)]
    sealed class JetDateAdd : SqliteFunction
    {
        internal const string Format = "yyyy-MM-dd HH:mm:ss";

        public override object Invoke(object[] args)
        {
            if (args[2] == null || args[2] is DBNull) return DBNull.Value;
            DateTime d = DateTime.Parse(args[2].ToString(), CultureInfo.InvariantCulture);
            double k = Convert.ToDouble(args[1], CultureInfo.InvariantCulture);
            switch (args[0].ToString().ToLowerInvariant())
            {
                case "s": d = d.AddSeconds(k); break;
                case "n": d = d.AddMinutes(k); break;
                case "h": d = d.AddHours(k); break;
                case "d": d = d.AddDays(k); break;
                default: throw new NotSupportedException("dateadd interval " + args[0]);
            }
            return d.ToString(Format);
        }
    }
}
