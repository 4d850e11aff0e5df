/*
 * Configures the inherited parent type editor with SqlCommand as its parent component type.
 */
using JallaRel.Common.Design;

namespace JallaRel.SqlDirect.Design
{
    public class SqlDataAdapterSqlCommandEditor : ParentTypeEditor
    {
        public SqlDataAdapterSqlCommandEditor()
        {
            parentComponentType = typeof(SqlCommand);
        }
    }
}
