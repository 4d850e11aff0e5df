using System.ComponentModel;
using System.Data.Common;
using JallaRel.Common;

namespace JallaRel.SqlDirect
{
    /// <summary>
    /// Table that fetches and posts its rows through a SqlDataAdapter.
    /// </summary>
    public class SqlDataTable : DbDataTable
    {
        [DefaultValue(null)]
        public new SqlConnection Connection
        {
            get { return (SqlConnection)base.Connection; }
            set { base.Connection = value; }
        }

        protected override DbDataAdapter CreateDataAdapter()
        {
            return new SqlDataAdapter();
        }
    }
}
