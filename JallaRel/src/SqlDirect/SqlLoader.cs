/*
 * The loader's state lives in three fields: columns, fixed by Open; current, the row being filled,
 * whose null value marks the loader as closed; and rows, the finished rows not yet sent. Each
 * value travels as a SqlParameter named after its row and column within the batch, so no value
 * text enters the SQL. Table and column names, by contrast, go into the SQL inside brackets
 * exactly as given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Text;

namespace JallaRel.SqlDirect
{
    /// <summary>
    /// Loads rows into a table with INSERT statements that each insert several rows at once.
    /// Open learns the table's columns, SetValue fills the current row, NextRow ends it, and each
    /// statement is executed once RowsPerStatement rows fill it; Close sends the rest.
    /// </summary>
    public class SqlLoader : Component
    {
        private string[] columns;
        private object[] current;
        private readonly List<object[]> rows = new List<object[]>();
        /// <summary>
        /// Each statement carries RowsPerStatement times the column count parameters: 100 rows of 6
        /// columns give 600.
        /// </summary>
        private int rowsPerStatement = 100;

        [DefaultValue(null)]
        public SqlConnection Connection { get; set; }

        [DefaultValue(null)]
        public string TableName { get; set; }

        [DefaultValue(100)]
        public int RowsPerStatement
        {
            get { return rowsPerStatement; }
            set
            {
                if (value < 1)
                    throw new ArgumentOutOfRangeException("value", "A statement carries at least one row.");
                rowsPerStatement = value;
            }
        }

        public void Open()
        {
            // SchemaOnly asks only for column metadata, so no rows are read. The order of GetName
            // here fixes the column order of every INSERT and the meaning of index-based SetValue.
            using (SqlCommand command = new SqlCommand("SELECT * FROM [" + TableName + "]", Connection))
            using (DbDataReader reader = command.ExecuteReader(CommandBehavior.SchemaOnly))
            {
                columns = new string[reader.FieldCount];
                for (int i = 0; i < columns.Length; i++)
                    columns[i] = reader.GetName(i);
            }
            // Calling Open again drops any buffered rows that were not yet flushed.
            rows.Clear();
            // CheckOpen tests for a non-null current, so the loader counts as open only from here
            // on; if the schema query throws, current keeps its earlier value.
            current = new object[columns.Length];
        }

        public void SetValue(int index, object value)
        {
            CheckOpen();
            // The index must lie between 0 and the column count minus one, or the array throws
            // IndexOutOfRangeException.
            current[index] = value;
        }

        public void SetValue(string columnName, object value)
        {
            CheckOpen();
            // Names match without regard to case; if two columns differ only in case, the first
            // one in table order wins.
            int index = Array.FindIndex(columns, delegate(string c) { return String.Equals(c, columnName, StringComparison.OrdinalIgnoreCase); });
            if (index < 0)
                throw new ArgumentException("The table has no column " + columnName + ".", "columnName");
            current[index] = value;
        }

        public void NextRow()
        {
            CheckOpen();
            // A column never set keeps null in the stored row, and Flush passes that null as the
            // parameter's Value.
            rows.Add(current);
            // A fresh array is needed because the old one now belongs to rows.
            current = new object[columns.Length];
            // With RowsPerStatement 100, the 100th NextRow sends rows 1 to 100, and the 101st row
            // starts the next batch.
            if (rows.Count == RowsPerStatement)
                Flush();
        }

        public void Close()
        {
            // A row begun with SetValue but not ended by NextRow is not in rows, so it is not
            // sent. Close on a loader that is already closed does nothing.
            if (current != null)
                Flush();
            current = null;
        }

        private void Flush()
        {
            // Covers Close after an exact multiple of RowsPerStatement, when NextRow has already
            // sent every row.
            if (rows.Count == 0)
                return;

            StringBuilder sql = new StringBuilder("INSERT INTO [" + TableName + "] ([" + String.Join("], [", columns) + "]) VALUES ");
            using (SqlCommand command = new SqlCommand(null, Connection))
            {
                for (int r = 0; r < rows.Count; r++)
                {
                    sql.Append(r == 0 ? "(" : ", (");
                    for (int c = 0; c < columns.Length; c++)
                    {
                        // Row 2, column 3 gives @p2_3, so every name is unique within one
                        // statement.
                        string name = "@p" + r + "_" + c;
                        sql.Append(c == 0 ? name : ", " + name);
                        command.Parameters.Add(new SqlParameter(name, rows[r][c]));
                    }
                    sql.Append(")");
                }
                command.CommandText = sql.ToString();
                command.ExecuteNonQuery();
            }
            // Reached only after ExecuteNonQuery returns. If it throws, the batch stays buffered,
            // and a later Flush sends it again together with newer rows.
            rows.Clear();
        }

        private void CheckOpen()
        {
            if (current == null)
                throw new InvalidOperationException("The loader is not open.");
        }
    }
}
