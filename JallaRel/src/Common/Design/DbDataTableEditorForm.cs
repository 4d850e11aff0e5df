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
            Controls.Add(grid);
            DialogButtons.Add(DialogButtons.Create(this), "OK", Post, DialogResult.OK);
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
