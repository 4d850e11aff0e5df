/*
 * The Load button generates the chosen number of rows, writes them through SqlLoader, then reads
 * the whole table back through SqlDataAdapter and binds it to the grid. Exceptions from either
 * step reach OnLoadClick and are shown in a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using JallaRel.SqlDirect;

namespace Samples
{
	/// <summary>
	/// Loads the given number of generated rows into sql_loader with SqlLoader and shows the table.
	/// </summary>
	public class LoaderDemoControl : BaseDemoControl
	{
		readonly SqlConnection connection;
		readonly NumericUpDown rowCount = new NumericUpDown();
		internal readonly DataGridView grid = new DataGridView();

		public LoaderDemoControl(SqlConnection connection)
		{
			this.connection = connection;

			rowCount.Minimum = 1;
			rowCount.Maximum = 1000000;
			rowCount.Value = 1000;
			Button load = new Button();
			load.Text = "Load";
			load.Click += OnLoadClick;
			FlowLayoutPanel top = new FlowLayoutPanel();
			top.Dock = DockStyle.Top;
			top.AutoSize = true;
			Label label = new Label();
			label.Text = "Rows:";
			label.AutoSize = true;
			label.Anchor = AnchorStyles.Left;
			top.Controls.AddRange(new Control[] { label, rowCount, load });

			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			Controls.Add(grid);
			// Added after the grid, so the Top-docked panel is laid out first and the Fill grid
			// takes the space that is left.
			Controls.Add(top);
		}

		void OnLoadClick(object sender, EventArgs e)
		{
			try
			{
				// The range of rowCount, 1 to 1000000, keeps the count positive.
				LoadRows((int)rowCount.Value);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Loader", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		internal void LoadRows(int count)
		{
			SqlLoader loader = new SqlLoader();
			loader.Connection = connection;
			loader.TableName = "sql_loader";
			loader.Open();
			// Today at midnight, so date_t advances one minute per row: row 1 at 00:01, row 1440
			// at the next midnight.
			DateTime start = DateTime.Today;
			for (int i = 1; i <= count; i++)
			{
				// These names must match the table's columns, case aside, or SetValue throws
				// ArgumentException.
				loader.SetValue("id", i);
				loader.SetValue("str_t", "String " + i);
				loader.SetValue("int_t", i * 10);
				loader.SetValue("double_t", i / 4.0);
				loader.SetValue("number_t", i * 1.5m);
				loader.SetValue("date_t", start.AddMinutes(i));
				loader.NextRow();
			}
			// Sends the last partial batch. With the default of 100 rows per statement, 1000 rows
			// make ten INSERTs during NextRow, and Close has nothing left to send.
			loader.Close();

			DataTable table = new DataTable("sql_loader");
			new SqlDataAdapter(new SqlCommand("SELECT * FROM sql_loader", connection)).Fill(table);
			grid.DataSource = table;
		}
	}
}
