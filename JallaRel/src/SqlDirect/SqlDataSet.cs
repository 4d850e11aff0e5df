/*
 * Data set whose CreateDataTable hands out SqlDataTable, whose tables in turn create a
 * SqlDataAdapter.
 */
using System.ComponentModel;
using JallaRel.Common;

namespace JallaRel.SqlDirect
{
    [Designer("JallaRel.SqlDirect.Design.SqlDataSetDesigner, JallaRel.Design")]
    public class SqlDataSet : DbDataSet
    {
        public override DbDataTable CreateDataTable()
        {
            return new SqlDataTable();
        }
    }
}
