// Stand-in for Visual Studio: the DataSet Editor window of the package that DbDataSetDesigner
// finds through the registry. It lists the data set's tables and calls the designer's handlers
// for the table picked.
using System;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace JallaRel.Common.Vs
{
    public static class DataSetEditorHandler
    {
        internal static EditorWindow window;

        /// <summary>
        /// Shows the editor for the data set, or hides it when the data set is null.
        /// </summary>
        public static void InitializeEditor(DbDataSet dataSet, Image image, IUIService uiService,
            EventHandler editTable, EventHandler editTableGeneric, EventHandler showWizard, bool wizard)
        {
            if (dataSet == null)
            {
                if (window != null)
                    window.Hide();
                return;
            }
            if (window == null || window.IsDisposed)
                window = new EditorWindow();
            window.Edit(dataSet, image, new EventHandler[] { editTable, editTableGeneric, showWizard });
            window.Show();
        }

        internal class EditorWindow : Form
        {
            internal DbDataSet dataSet;
            internal EventHandler[] handlers;
            internal readonly ListView tables = new ListView();

            public EditorWindow()
            {
                Text = "DataSet Editor";
                Size = new Size(360, 400);
                StartPosition = FormStartPosition.Manual;
                Location = new Point(920, 20);
                tables.View = View.SmallIcon;
                tables.MultiSelect = false;
                tables.HideSelection = false;
                tables.Dock = DockStyle.Fill;
                tables.SmallImageList = new ImageList();
                FlowLayoutPanel buttons = new FlowLayoutPanel();
                buttons.Dock = DockStyle.Bottom;
                buttons.AutoSize = true;
                string[] names = { "Edit Table...", "Edit Rows...", "DataTable Wizard..." };
                for (int i = 0; i < names.Length; i++)
                {
                    int handler = i;
                    Button button = new Button();
                    button.Text = names[i];
                    button.AutoSize = true;
                    button.Click += delegate { Call(handler); };
                    buttons.Controls.Add(button);
                }
                Controls.Add(tables);
                Controls.Add(buttons);
            }

            internal void Edit(DbDataSet dataSet, Image image, EventHandler[] handlers)
            {
                this.dataSet = dataSet;
                this.handlers = handlers;
                Text = "DataSet Editor - " + dataSet.DataSetName;
                tables.SmallImageList.Images.Clear();
                tables.SmallImageList.Images.Add(image);
                tables.Items.Clear();
                foreach (DataTable table in dataSet.Tables)
                    tables.Items.Add(table.TableName, 0).Tag = table;
                if (tables.Items.Count > 0)
                    tables.Items[0].Selected = true;
            }

            void Call(int handler)
            {
                if (tables.SelectedItems.Count == 0)
                    return;
                try
                {
                    handlers[handler](tables.SelectedItems[0].Tag, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
