/*
 * Editor dialog for a SqlDataTable that shows four text boxes, for Select, Insert, Update and
 * Delete, above a read-only preview grid. Each box is paired by index with the table's command. A
 * box whose command is null is disabled and its text is never written back; every box is disabled
 * when no table is given. OK copies each enabled box's text into its command. Preview fills a
 * clone of the table and leaves the edited table's rows alone. Setting ReadOnly after construction
 * locks the boxes and the OK button.
 */
using System;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using JallaRel.Common.Design;

namespace JallaRel.SqlDirect.Design
{
    /// <summary>
    /// Shows the four command texts of a table and a preview of its rows; on OK writes the texts
    /// back. ReadOnly makes it view-only.
    /// </summary>
    public class SqlDataAdapterEditorForm : Form
    {
        readonly SqlDataTable table;
        /// <summary>
        /// Index i matches Commands[i] and names[i]: 0 is select, 1 insert, 2 update and 3 delete.
        /// </summary>
        internal readonly TextBox[] texts = new TextBox[4];
        internal readonly DataGridView preview = new DataGridView();
        readonly Button ok;
        bool readOnly;

        public SqlDataAdapterEditorForm(SqlDataTable table)
        {
            this.table = table;
            Text = "Table Editor" + (table == null ? "" : " - " + table.TableName);
            Size = new Size(700, 550);

            TableLayoutPanel layout = new TableLayoutPanel();
            layout.Dock = DockStyle.Fill;
            layout.ColumnCount = 2;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            string[] names = { "Select", "Insert", "Update", "Delete" };
            DbCommand[] commands = Commands;
            for (int i = 0; i < texts.Length; i++)
            {
                Label label = new Label();
                label.Text = names[i];
                label.AutoSize = true;
                texts[i] = new TextBox();
                texts[i].Multiline = true;
                texts[i].ScrollBars = ScrollBars.Vertical;
                texts[i].Height = 60;
                texts[i].Dock = DockStyle.Fill;
                // A missing command has nowhere to store its text, so its box is disabled.
                texts[i].Enabled = commands[i] != null;
                if (commands[i] != null)
                    texts[i].Text = commands[i].CommandText;
                layout.Controls.Add(label, 0, i);
                layout.Controls.Add(texts[i], 1, i);
                layout.RowStyles.Add(new RowStyle(SizeType.Absolute, 66));
            }
            preview.Dock = DockStyle.Fill;
            preview.ReadOnly = true;
            preview.AllowUserToAddRows = false;
            layout.Controls.Add(preview, 0, 4);
            layout.SetColumnSpan(preview, 2);
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            Controls.Add(layout);
            FlowLayoutPanel buttons = DialogButtons.Create(this);
            ok = DialogButtons.Add(buttons, "OK", WriteBack, DialogResult.OK);
            // Preview needs a table to clone, so it stays disabled when none was given.
            DialogButtons.Add(buttons, "Preview", ShowPreview, DialogResult.None).Enabled = table != null;
        }

        /// <summary>
        /// Returns a new array on each call. Without a table the array is all null, so the loops
        /// need no separate check on the table.
        /// </summary>
        DbCommand[] Commands
        {
            get
            {
                if (table == null)
                    return new DbCommand[4];
                return new DbCommand[] { table.SelectCommand, table.InsertCommand, table.UpdateCommand, table.DeleteCommand };
            }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                foreach (TextBox text in texts)
                    text.ReadOnly = value;
                // Disabling OK keeps the texts from ever being written back while the form is
                // view-only.
                ok.Enabled = !value;
            }
        }

        /// <summary>
        /// Fetches the rows into a clone, so the edited table keeps none of them.
        /// </summary>
        internal void ShowPreview()
        {
            // The preview runs the table's stored SELECT text, not the text in the box, until OK
            // writes it back. The clone is not part of the source's data set, so it is given the
            // source's connection, which may come from that data set.
            SqlDataTable rows = (SqlDataTable)table.Clone();
            if (rows.Connection == null)
                rows.Connection = table.Connection;
            rows.Fill();
            preview.DataSource = rows;
        }

        internal void WriteBack()
        {
            DbCommand[] commands = Commands;
            for (int i = 0; i < commands.Length; i++)
                if (commands[i] != null)
                    commands[i].CommandText = texts[i].Text;
        }
    }
}
