// SQL Server can't be had here: this connection hands its SQL to an embedded SQLite database
// through Mono.Data.Sqlite, and its connection string is SQLite's ("Data Source=FILE").
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace JallaRel.SqlDirect
{
    /// <summary>
    /// Wraps one SqliteConnection for its whole life and forwards the connection string, state,
    /// open, close, database change and transaction calls to it. As a result, this connection
    /// always reports the engine connection's state.
    /// </summary>
    public class SqlConnection : DbConnection
    {
        /// <summary>
        /// Created together with the wrapper, exposed to SqlCommand as Engine, and disposed only
        /// together with the wrapper.
        /// </summary>
        private readonly SqliteConnection connection = new SqliteConnection();

        public SqlConnection()
        {
            // Raises the engine's state changes again as this connection's own StateChange, so
            // listeners on the wrapper see each Open and Close.
            connection.StateChange += delegate(object sender, StateChangeEventArgs e) { OnStateChange(e); };
        }

        public SqlConnection(string connectionString)
            : this()
        {
            ConnectionString = connectionString;
        }

        [DefaultValue("")]
        public override string ConnectionString
        {
            get { return connection.ConnectionString; }
            set { connection.ConnectionString = value; }
        }

        public override string Database
        {
            get { return connection.Database; }
        }

        public override string DataSource
        {
            get { return connection.DataSource; }
        }

        public override string ServerVersion
        {
            get { return connection.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return connection.State; }
        }

        internal SqliteConnection Engine
        {
            get { return connection; }
        }

        public override void Open()
        {
            connection.Open();
        }

        public override void Close()
        {
            connection.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            connection.ChangeDatabase(databaseName);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // Returns the engine's own transaction, which SqlCommand casts back before handing it
            // to the engine command.
            return connection.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            // The null text becomes an empty string inside the command, which is already bound to
            // this connection.
            return new SqlCommand(null, this);
        }

        protected override void Dispose(bool disposing)
        {
            // The engine connection is disposed only on explicit disposal, not when called from a
            // finalizer.
            if (disposing)
                connection.Dispose();
            base.Dispose(disposing);
        }
    }
}
