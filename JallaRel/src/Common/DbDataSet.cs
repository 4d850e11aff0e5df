using System.ComponentModel;
using System.Data;
using System.Data.Common;

namespace JallaRel.Common
{
    /// <summary>
    /// Data set whose tables fetch and post their rows through the provider; tables without a
    /// connection of their own use the data set's Connection.
    /// </summary>
    public abstract class DbDataSet : DataSet
    {
        private DbConnection connection;

        [DefaultValue(null)]
        public DbConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        /// <summary>
        /// Creates a table of the provider's own type.
        /// </summary>
        public abstract DbDataTable CreateDataTable();

        public override DataSet Clone()
        {
            DbDataSet clone = (DbDataSet)base.Clone();
            clone.Connection = Connection;
            return clone;
        }
    }
}
