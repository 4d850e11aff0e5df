/*
 * Opens the inherited adapter editor on a SQL table, locked read-only when the table belongs to a
 * SqlDataSet.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace JallaRel.SqlDirect.Design
{
    public class SqlDataTableEditorForm : SqlDataAdapterEditorForm
    {
        public SqlDataTableEditorForm(SqlDataTable dbTable)
            : base(dbTable)
        {
            if (dbTable != null && dbTable.DataSet is SqlDataSet)
                ReadOnly = true;
        }
    }
}
