// Stand-in for System.Data.OleDb, which Mono does not implement; the Jet engine cannot be had here, so this hands on to SQLite (Mono.Data.Sqlite).
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { CommandType = CommandType.Text; CommandTimeout = 30; UpdatedRowSource = UpdateRowSource.Both; }
        public OleDbCommand(string commandText, OleDbConnection connection) : this() { CommandText = commandText; Connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public new OleDbConnection Connection { get; set; }
        public new OleDbParameterCollection Parameters { get { return parameters; } }

        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (OleDbConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }
        protected override DbTransaction DbTransaction { get; set; }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand c = Build()) return c.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand c = Build()) return OleDbDataReader.JetValue(c.ExecuteScalar());
        }

        public new OleDbDataReader ExecuteReader() { return (OleDbDataReader)ExecuteDbDataReader(CommandBehavior.Default); }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqliteCommand c = Build();
            return new OleDbDataReader(c, c.ExecuteReader(behavior));
        }

        protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }
        /// <summary>
        /// This throws NotSupportedException, unlike .NET's OleDbCommand.Prepare, which prepares a
        /// Text command on an open connection.
        /// </summary>
        public override void Prepare() { throw new NotSupportedException("Prepare"); }
        /// <summary>
        /// This always throws, unlike .NET's OleDbCommand.Cancel, which does not throw when there
        /// is nothing to cancel.
        /// </summary>
        public override void Cancel() { throw new NotSupportedException("Cancel"); }

        // SQLite command for the current text, with the OleDb parameters bound by position.
        SqliteCommand Build()
        {
            // Only Text commands run here, whereas .NET's OleDbCommand also accepts
            // StoredProcedure and TableDirect.
            if (CommandType != CommandType.Text) throw new NotSupportedException("CommandType " + CommandType);
            int markers;
            SqliteCommand c = new SqliteCommand(ToSqlite(CommandText, out markers), Connection.Inner);
            c.CommandTimeout = CommandTimeout;
            c.Transaction = DbTransaction as SqliteTransaction;
            for (int i = 0; i < markers && i < parameters.Count; i++)
            {
                object v = parameters[i].Value;
                if (v == null) v = DBNull.Value;
                else if (v is DateTime) v = ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss");
                c.Parameters.Add(new SqliteParameter("@p" + i, v));
            }
            return c;
        }

        const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        // Rewrites the Jet forms the program sends; now() and dateadd() are SQLite functions
        // registered by OleDbConnection, instr() is built into SQLite.
        internal static string ToSqlite(string sql, out int markers)
        {
            // '?' outside string literals -> @p0, @p1, ...
            StringBuilder sb = new StringBuilder();
            bool inText = false;
            markers = 0;
            foreach (char ch in sql)
            {
                if (ch == '\'') inText = !inText;
                if (ch == '?' && !inText) sb.Append("@p").Append(markers++);
                else sb.Append(ch);
            }
            sql = sb.ToString();

            // select top N ... -> select ... limit N
            Match m = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", Opt);
            if (m.Success) sql = "select " + m.Groups[2].Value + " limit " + m.Groups[1].Value;

            // delete a from t a where ... -> delete from t where ... (a. becomes t.)
            m = Regex.Match(sql, @"^\s*delete\s+(\w+)\s+from\s+(\w+)\s+(?:as\s+)?\1\s+(.*)$", Opt);
            if (m.Success)
            {
                string table = m.Groups[2].Value;
                sql = "delete from " + table + " " + Regex.Replace(m.Groups[3].Value, @"\b" + m.Groups[1].Value + @"\.", table + ".", RegexOptions.IgnoreCase);
            }

            // left(x,n) -> substr(x,1,n)
            sql = Regex.Replace(sql, @"\bleft\s*\(([^(),]+),", "substr($1,1,", RegexOptions.IgnoreCase);
            // text joined with + -> ||
            sql = Regex.Replace(sql, @"\b(fld_f?root)\s*\+\s*(fld_f?sub)\b", "$1||$2", RegexOptions.IgnoreCase);
            return sql;
        }
    }
}
