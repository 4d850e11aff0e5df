/*
 * DbCommand for the Sql provider that stores its text, timeout, parameters and transaction and
 * runs nothing until executed. Each Execute call builds a new SqliteCommand on the connection's
 * engine connection, copies those settings into it, and runs it. Parameters are copied by name
 * with their values, and with their DbType only where one was set. A connection is required at
 * execution time; DbDataTable lends one for the duration of a Fill or Update when the command has
 * none.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace JallaRel.SqlDirect
{
    /// <summary>
    /// Runs its T-SQL as given on the connection's database, with the values of its parameters.
    /// </summary>
    public class SqlCommand : DbCommand
    {
        private SqlConnection connection;
        private readonly SqlParameterCollection parameters = new SqlParameterCollection();
        /// <summary>
        /// Never null: the setter turns null into an empty string, which
        /// SqlConnection.CreateDbCommand relies on when it passes null.
        /// </summary>
        private string commandText = "";
        /// <summary>
        /// Timeout in seconds, copied to the engine command on each execution.
        /// </summary>
        private int commandTimeout = 30;
        private CommandType commandType = CommandType.Text;
        private bool designTimeVisible = true;
        private UpdateRowSource updatedRowSource = UpdateRowSource.None;

        public SqlCommand()
        {
        }

        public SqlCommand(string commandText, SqlConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
        }

        [DefaultValue("")]
        public override string CommandText
        {
            get { return commandText; }
            set { commandText = value ?? ""; }
        }

        [DefaultValue(30)]
        public override int CommandTimeout
        {
            get { return commandTimeout; }
            set { commandTimeout = value; }
        }

        [DefaultValue(CommandType.Text)]
        public override CommandType CommandType
        {
            get { return commandType; }
            set { commandType = value; }
        }

        [DefaultValue(null)]
        public new SqlConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            // The cast throws for a connection from another provider, so only a SqlConnection can
            // be assigned through the base class.
            set { connection = (SqlConnection)value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new SqlParameterCollection Parameters
        {
            get { return parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        /// <summary>
        /// Stored here and handed to each engine command. It has to be the SqliteTransaction that
        /// SqlConnection's BeginTransaction returns.
        /// </summary>
        protected override DbTransaction DbTransaction { get; set; }

        [Browsable(false), DefaultValue(true)]
        public override bool DesignTimeVisible
        {
            get { return designTimeVisible; }
            set { designTimeVisible = value; }
        }

        [DefaultValue(UpdateRowSource.None)]
        public override UpdateRowSource UpdatedRowSource
        {
            get { return updatedRowSource; }
            set { updatedRowSource = value; }
        }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlParameter();
        }

        public override int ExecuteNonQuery()
        {
            // The engine command is disposed once it has run; the affected-row count comes from
            // the engine.
            using (SqliteCommand command = CreateEngineCommand())
                return command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand command = CreateEngineCommand())
                return command.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // The behavior flags are passed to the engine unchanged, and the engine's own reader
            // is returned.
            return CreateEngineCommand().ExecuteReader(behavior);
        }

        private SqliteCommand CreateEngineCommand()
        {
            // The check happens at each execution, so a command can be built first and given its
            // connection later.
            if (connection == null)
                throw new InvalidOperationException("The command has no connection.");

            SqliteCommand command = connection.Engine.CreateCommand();
            command.CommandText = CommandText;
            command.CommandTimeout = CommandTimeout;
            // A null transaction stays null. Any other transaction must be the engine's own type
            // for this cast to succeed.
            command.Transaction = (SqliteTransaction)Transaction;
            foreach (SqlParameter parameter in parameters)
            {
                SqliteParameter engineParameter = new SqliteParameter(parameter.ParameterName);
                if (parameter.HasDbType)
                    engineParameter.DbType = parameter.DbType;
                // A null value is sent as DBNull so the engine binds SQL NULL.
                engineParameter.Value = parameter.Value ?? DBNull.Value;
                command.Parameters.Add(engineParameter);
            }
            return command;
        }
    }
}
