using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;

namespace JallaRel.Common
{
    /// <summary>
    /// Table that fetches its rows through SelectCommand and posts its cached changes through
    /// InsertCommand, UpdateCommand and DeleteCommand. A command runs on its own connection, else
    /// on the table's, else on its data set's.
    /// </summary>
    public abstract class DbDataTable : DataTable
    {
        private DbConnection connection;
        private DbCommand selectCommand;
        private DbCommand insertCommand;
        private DbCommand updateCommand;
        private DbCommand deleteCommand;
        private DataTableMapping tableMapping = new DataTableMapping();
        private bool designTimeVisible = true;

        /// <summary>
        /// The table's own connection, else its data set's.
        /// </summary>
        [DefaultValue(null)]
        public DbConnection Connection
        {
            get { return connection ?? (DataSet is DbDataSet ? ((DbDataSet)DataSet).Connection : null); }
            set { connection = value; }
        }

        [DefaultValue(null)]
        public DbCommand SelectCommand
        {
            get { return selectCommand; }
            set { selectCommand = value; }
        }

        [DefaultValue(null)]
        public DbCommand InsertCommand
        {
            get { return insertCommand; }
            set { insertCommand = value; }
        }

        [DefaultValue(null)]
        public DbCommand UpdateCommand
        {
            get { return updateCommand; }
            set { updateCommand = value; }
        }

        [DefaultValue(null)]
        public DbCommand DeleteCommand
        {
            get { return deleteCommand; }
            set { deleteCommand = value; }
        }

        [Browsable(false)]
        public DataTableMapping TableMapping
        {
            get { return tableMapping; }
        }

        [Browsable(false), DefaultValue(true)]
        public bool DesignTimeVisible
        {
            get { return designTimeVisible; }
            set { designTimeVisible = value; }
        }

        public bool CachedUpdates { get; set; }

        public bool FetchAll { get; set; }

        /// <summary>
        /// The most rows one fetch reads; 0 reads all.
        /// </summary>
        public int MaxRecords { get; set; }

        public bool NonBlocking { get; set; }

        public bool QueryRecordCount { get; set; }

        public bool Quoted { get; set; }

        public bool ReturnProviderSpecificTypes { get; set; }

        /// <summary>
        /// The zero-based row at which a fetch starts.
        /// </summary>
        public int StartRecord { get; set; }

        public string UpdatingTable { get; set; }

        protected abstract DbDataAdapter CreateDataAdapter();

        /// <summary>
        /// Fetches the rows through SelectCommand.
        /// </summary>
        public int Fill()
        {
            return Run(delegate(DbDataAdapter adapter) { return adapter.Fill(StartRecord, MaxRecords, this); });
        }

        /// <summary>
        /// Replaces the columns with the schema that SelectCommand answers with; a statement that
        /// fails leaves them as they are.
        /// </summary>
        public void FillSchema()
        {
            Run(delegate(DbDataAdapter adapter)
            {
                adapter.FillSchema(new DataTable(), SchemaType.Source);
                Reset();
                adapter.FillSchema(this, SchemaType.Mapped);
                return 0;
            });
        }

        /// <summary>
        /// Posts the cached inserts, changes and deletions; a row changed underneath throws
        /// DBConcurrencyException.
        /// </summary>
        public int Update()
        {
            return Run(delegate(DbDataAdapter adapter) { return adapter.Update(this); });
        }

        private int Run(Func<DbDataAdapter, int> work)
        {
            // Commands without a connection borrow it for this call only, so a later change of
            // the table's or data set's connection still reaches them.
            List<DbCommand> borrowed = new List<DbCommand>();
            foreach (DbCommand command in new DbCommand[] { SelectCommand, InsertCommand, UpdateCommand, DeleteCommand })
            {
                if (command != null && command.Connection == null && !borrowed.Contains(command))
                {
                    command.Connection = Connection;
                    borrowed.Add(command);
                }
            }

            try
            {
                using (DbDataAdapter adapter = CreateDataAdapter())
                {
                    adapter.SelectCommand = SelectCommand;
                    adapter.InsertCommand = InsertCommand;
                    adapter.UpdateCommand = UpdateCommand;
                    adapter.DeleteCommand = DeleteCommand;
                    adapter.ReturnProviderSpecificTypes = ReturnProviderSpecificTypes;
                    if (!String.IsNullOrEmpty(TableMapping.DataSetTable))
                        adapter.TableMappings.Add(((ICloneable)TableMapping).Clone());
                    return work(adapter);
                }
            }
            finally
            {
                foreach (DbCommand command in borrowed)
                    command.Connection = null;
            }
        }

        protected override DataTable CreateInstance()
        {
            // Clone() and DataSet.Clone() both create the copy here, so it keeps the commands,
            // the connection and the settings.
            DbDataTable clone = (DbDataTable)base.CreateInstance();
            clone.connection = connection;
            clone.SelectCommand = SelectCommand;
            clone.InsertCommand = InsertCommand;
            clone.UpdateCommand = UpdateCommand;
            clone.DeleteCommand = DeleteCommand;
            clone.tableMapping = (DataTableMapping)((ICloneable)TableMapping).Clone();
            clone.DesignTimeVisible = DesignTimeVisible;
            clone.CachedUpdates = CachedUpdates;
            clone.FetchAll = FetchAll;
            clone.MaxRecords = MaxRecords;
            clone.NonBlocking = NonBlocking;
            clone.QueryRecordCount = QueryRecordCount;
            clone.Quoted = Quoted;
            clone.ReturnProviderSpecificTypes = ReturnProviderSpecificTypes;
            clone.StartRecord = StartRecord;
            clone.UpdatingTable = UpdatingTable;
            return clone;
        }
    }
}
