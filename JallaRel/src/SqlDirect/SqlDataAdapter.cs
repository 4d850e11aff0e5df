/*
 * Data adapter whose four commands are typed as SqlCommand. The typed properties hide the base
 * class's properties with new. The explicit IDbDataAdapter properties read and write the same four
 * fields. Because the class implements IDbDataAdapter itself, base-class code that reaches the
 * commands through that interface gets these fields, so both views always share one set of
 * commands.
 */
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing.Design;

namespace JallaRel.SqlDirect
{
    public class SqlDataAdapter : DbDataAdapter, IDbDataAdapter
    {
        /// <summary>
        /// Assembly-qualified type name given as a string, so the editor type is only looked up by
        /// name when a designer asks for it.
        /// </summary>
        private const string CommandEditor = "JallaRel.SqlDirect.Design.SqlDataAdapterSqlCommandEditor, JallaRel.Design";

        private SqlCommand selectCommand;
        private SqlCommand insertCommand;
        private SqlCommand updateCommand;
        private SqlCommand deleteCommand;

        public SqlDataAdapter()
        {
        }

        /// <summary>
        /// Only the select command is set; insert, update and delete stay null until assigned.
        /// </summary>
        public SqlDataAdapter(SqlCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        [DefaultValue(null), Editor(CommandEditor, typeof(UITypeEditor))]
        public new SqlCommand SelectCommand
        {
            get { return selectCommand; }
            set { selectCommand = value; }
        }

        [DefaultValue(null), Editor(CommandEditor, typeof(UITypeEditor))]
        public new SqlCommand InsertCommand
        {
            get { return insertCommand; }
            set { insertCommand = value; }
        }

        [DefaultValue(null), Editor(CommandEditor, typeof(UITypeEditor))]
        public new SqlCommand UpdateCommand
        {
            get { return updateCommand; }
            set { updateCommand = value; }
        }

        [DefaultValue(null), Editor(CommandEditor, typeof(UITypeEditor))]
        public new SqlCommand DeleteCommand
        {
            get { return deleteCommand; }
            set { deleteCommand = value; }
        }

        IDbCommand IDbDataAdapter.SelectCommand
        {
            get { return selectCommand; }
            // The cast throws InvalidCastException for a command of any other type; null passes
            // the cast and clears the command.
            set { selectCommand = (SqlCommand)value; }
        }

        IDbCommand IDbDataAdapter.InsertCommand
        {
            get { return insertCommand; }
            set { insertCommand = (SqlCommand)value; }
        }

        IDbCommand IDbDataAdapter.UpdateCommand
        {
            get { return updateCommand; }
            set { updateCommand = (SqlCommand)value; }
        }

        IDbCommand IDbDataAdapter.DeleteCommand
        {
            get { return deleteCommand; }
            set { deleteCommand = (SqlCommand)value; }
        }
    }
}
