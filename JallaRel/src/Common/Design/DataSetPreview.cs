/*
 * Preview window for a data set. The constructor fills every DbDataTable at once through its
 * SelectCommand and lists all tables by name in a drop-down. Plain DataTables are listed too, but
 * they show only the rows they already hold. The read-only grid is bound to whichever table is
 * picked.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JallaRel.Common.Design
{
    /// <summary>
    /// Fetches every table of the data set it is given and shows the rows of one table at a time.
    /// </summary>
    public class DataSetPreview : Form
    {
        internal readonly ComboBox tables = new ComboBox();
        internal readonly DataGridView grid = new DataGridView();

        public DataSetPreview(DataSet dataSet)
        {
            foreach (DataTable table in dataSet.Tables)
            {
                DbDataTable dbTable = table as DbDataTable;
                if (dbTable != null)
                    dbTable.Fill();
                tables.Items.Add(table);
            }

            Text = "Preview Data - " + dataSet.DataSetName;
            Size = new Size(700, 450);
            tables.DisplayMember = "TableName";
            tables.DropDownStyle = ComboBoxStyle.DropDownList;
            tables.Dock = DockStyle.Top;
            tables.SelectedIndexChanged += delegate { grid.DataSource = tables.SelectedItem; };
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            // The grid is added before the combo box so the top-docked box claims its strip first
            // and the fill-docked grid takes the rest.
            Controls.Add(grid);
            Controls.Add(tables);
            // Selecting the first table raises SelectedIndexChanged, which binds the grid. With no
            // tables the grid stays empty.
            if (tables.Items.Count > 0)
                tables.SelectedIndex = 0;
        }
    }
}
