/*
 * Parameter that keeps its settings in plain fields and auto-properties, without checks on the
 * values. Reading DbType when none was set gives String, and HasDbType lets code in the assembly
 * tell an explicit String apart from that default. Name and source column are never null: a null
 * assignment becomes the empty string.
 */
using System.ComponentModel;
using System.Data;
using System.Data.Common;

namespace JallaRel.SqlDirect
{
    public class SqlParameter : DbParameter
    {
        /// <summary>
        /// Null means that no type was set; ResetDbType returns to this state.
        /// </summary>
        private DbType? dbType;
        private ParameterDirection direction = ParameterDirection.Input;
        private string parameterName = "";
        private string sourceColumn = "";
        private DataRowVersion sourceVersion = DataRowVersion.Current;

        public SqlParameter()
        {
        }

        /// <summary>
        /// Goes through the property setters, so a null name is stored as the empty string.
        /// </summary>
        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        /// <summary>
        /// Without a DbType of its own, the parameter's type follows its value.
        /// </summary>
        public override DbType DbType
        {
            get { return dbType ?? DbType.String; }
            set { dbType = value; }
        }

        /// <summary>
        /// True only after DbType was assigned and not reset since.
        /// </summary>
        internal bool HasDbType
        {
            get { return dbType.HasValue; }
        }

        [DefaultValue(ParameterDirection.Input)]
        public override ParameterDirection Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        public override bool IsNullable { get; set; }

        [DefaultValue("")]
        public override string ParameterName
        {
            get { return parameterName; }
            // Because of this, the getter never returns null, which the name lookups in
            // SqlParameterCollection rely on when they compare ParameterName.
            set { parameterName = value ?? ""; }
        }

        public override int Size { get; set; }

        [DefaultValue("")]
        public override string SourceColumn
        {
            get { return sourceColumn; }
            set { sourceColumn = value ?? ""; }
        }

        public override bool SourceColumnNullMapping { get; set; }

        [DefaultValue(DataRowVersion.Current)]
        public override DataRowVersion SourceVersion
        {
            get { return sourceVersion; }
            set { sourceVersion = value; }
        }

        public override object Value { get; set; }

        public override void ResetDbType()
        {
            dbType = null;
        }
    }
}
