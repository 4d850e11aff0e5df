/*
 * The constructor builds the layout once and keeps the demo on display in current. ShowDemo swaps
 * in a new demo control and new DDL text. The Create and Drop buttons run the current demo's SQL
 * on the shared connection through RunSql, which shows errors in a message box instead of letting
 * them propagate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using JallaRel.SqlDirect;

namespace Samples
{
	/// <summary>
	/// Lists the demos; for the one selected it shows its description, its control in the Demo tab
	/// and its DDL in the DDL tab.
	/// </summary>
	public class MainForm : Form
	{
		readonly SqlConnection connection;
		/// <summary>
		/// Kept in the same order as the list items, because the selection handler maps a selected
		/// index straight into this array.
		/// </summary>
		readonly Demo[] demos;
		readonly ListView list = new ListView();
		readonly RichTextBox description = new RichTextBox();
		internal readonly TabPage demoTab = new TabPage("Demo");
		readonly TextBox ddl = new TextBox();
		internal Demo current;

		public MainForm(SqlConnection connection, Demo[] demos)
		{
			this.connection = connection;
			this.demos = demos;
			Text = "Samples";
			Size = new Size(900, 600);

			ImageList images = new ImageList();
			images.ImageSize = new Size(32, 32);
			list.LargeImageList = images;
			list.MultiSelect = false;
			list.HideSelection = false;
			list.ShowItemToolTips = true;
			list.Dock = DockStyle.Fill;
			foreach (Demo demo in demos)
			{
				images.Images.Add(demo.Image);
				// The new image is the last one in the list, so item i gets image i as long as
				// each demo adds exactly one image.
				ListViewItem item = list.Items.Add(demo.Name, images.Images.Count - 1);
				item.ToolTipText = demo.DescriptionShort;
			}
			list.SelectedIndexChanged += delegate
			{
				// The count check covers a selection being cleared. Comparing with current keeps
				// the control from being rebuilt when the shown demo is picked again.
				if (list.SelectedIndices.Count > 0 && this.demos[list.SelectedIndices[0]] != current)
					ShowDemo(this.demos[list.SelectedIndices[0]]);
			};

			description.ReadOnly = true;
			description.Dock = DockStyle.Top;
			description.Height = 120;

			ddl.Multiline = true;
			ddl.ReadOnly = true;
			ddl.ScrollBars = ScrollBars.Both;
			ddl.Dock = DockStyle.Fill;
			Button create = new Button();
			create.Text = "Create";
			create.Click += delegate { RunSql(current.CreateSql); };
			Button drop = new Button();
			drop.Text = "Drop";
			drop.Click += delegate { RunSql(current.DropSql); };
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.AutoSize = true;
			buttons.Controls.AddRange(new Control[] { create, drop });
			TabPage ddlTab = new TabPage("DDL");
			ddlTab.Controls.Add(ddl);
			ddlTab.Controls.Add(buttons);

			TabControl tabs = new TabControl();
			tabs.Dock = DockStyle.Fill;
			tabs.TabPages.Add(demoTab);
			tabs.TabPages.Add(ddlTab);

			SplitContainer split = new SplitContainer();
			split.Dock = DockStyle.Fill;
			split.FixedPanel = FixedPanel.Panel1;
			split.Panel1.Controls.Add(list);
			split.Panel2.Controls.Add(tabs);
			// Added after the tabs, so the Top-docked description is laid out first and the Fill
			// tabs take the rest.
			split.Panel2.Controls.Add(description);
			Controls.Add(split);
			split.SplitterDistance = 200;

			if (demos.Length > 0)
			{
				list.Items[0].Selected = true;
				ShowDemo(demos[0]);
			}
		}

		void ShowDemo(Demo demo)
		{
			current = demo;
			description.Rtf = ToRtf(demo.DescriptionFull);
			demoTab.Controls.Clear();
			// GetDemoControl builds a new control on each call, so going back to a demo starts it
			// afresh.
			demoTab.Controls.Add(demo.GetDemoControl(connection));
			// The DDL tab shows only CreateSql; DropSql is run by the Drop button but never
			// displayed.
			ddl.Text = demo.CreateSql;
		}

		internal bool RunSql(string sql)
		{
			try
			{
				// Runs the whole text as one command. The bool result tells callers whether it
				// succeeded or whether an error was shown.
				new SqlCommand(sql, connection).ExecuteNonQuery();
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Samples", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Renders the &lt;P&gt; and &lt;B&gt; tags of a description as RTF.
		/// </summary>
		static string ToRtf(string html)
		{
			// Backslashes are escaped first; escaping the braces first would double the
			// backslashes they add. For example, "a{b" becomes "a\{b".
			string text = html.Replace("\\", "\\\\").Replace("{", "\\{").Replace("}", "\\}");
			// Only these exact upper-case tags are translated; other tags stay as literal text.
			// For example, "<P><B>Hi</B>" becomes "\par \b Hi\b0 ".
			text = text.Replace("<P>", "\\par ").Replace("</P>", "").Replace("<B>", "\\b ").Replace("</B>", "\\b0 ");
			return "{\\rtf1\\ansi " + text + "}";
		}
	}
}
