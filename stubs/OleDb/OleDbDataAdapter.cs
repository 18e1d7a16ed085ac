// Stand-in for System.Data.OleDb, which Mono does not implement; the Jet engine cannot be had here, so this hands on to SQLite (Mono.Data.Sqlite).
using System.Data.Common;

namespace System.Data.OleDb
{
    // DbDataAdapter.Update binds each parameter from its SourceColumn and runs InsertCommand per Added row.
    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public new OleDbCommand InsertCommand
        {
            get { return (OleDbCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }
    }
}
