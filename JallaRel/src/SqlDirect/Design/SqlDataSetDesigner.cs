/*
 * Connects the Sql provider to the generic data set designer: it supplies the data set type to
 * create, the Sql name prefix, and the table editor, which requires a SqlDataTable.
 */
using System;
using System.Windows.Forms;
using JallaRel.Common;
using JallaRel.Common.Design;

namespace JallaRel.SqlDirect.Design
{
    public class SqlDataSetDesigner : DbDataSetDesigner
    {
        protected override Type DataSetType
        {
            get { return typeof(SqlDataSet); }
        }

        protected override string ProviderPrefix
        {
            get { return "Sql"; }
        }

        protected override Form CreateTableEditor(DbDataTable table)
        {
            return new SqlDataTableEditorForm((SqlDataTable)table);
        }
    }
}
