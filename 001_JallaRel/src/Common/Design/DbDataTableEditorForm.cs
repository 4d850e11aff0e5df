using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JallaRel.Common.Design
{
    /// <summary>
    /// The generic table editor: fetches the rows of the table it is given, lets them be edited in a
    /// grid and on OK posts them through the table's commands.
    /// </summary>
    public class DbDataTableEditorForm : Form
    {
        readonly DbDataTable table;
        internal readonly DataGridView grid = new DataGridView();

        public DbDataTableEditorForm(DbDataTable table, DbDataSetDesigner designer)
        {
            this.table = table;
            table.Fill();

            Text = "Edit " + table.TableName;
            Size = new Size(700, 450);
            grid.Dock = DockStyle.Fill;
            grid.DataSource = table;
            Button ok = new Button();
            ok.Text = "OK";
            ok.Click += delegate
            {
                try
                {
                    Post();
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            Controls.Add(grid);
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        internal void Post()
        {
            // Commits the rows still being edited, not the grid's blank row for new entries.
            grid.EndEdit();
            foreach (DataRow row in table.Rows)
                row.EndEdit();
            table.Update();
        }
    }
}
