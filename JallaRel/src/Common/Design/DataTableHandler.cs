/*
 * Design-time helpers for DbDataTable. One gathers the table's sited command components for the
 * designer. The other runs a modal wizard that edits the SELECT text. The wizard's Finish puts in
 * the new text, rebuilds the columns with FillSchema, and reports both property changes inside one
 * designer transaction, so the edit is undone as a unit. If FillSchema throws, the old text is
 * restored and the exception reaches the dialog button, which shows it and keeps the wizard open.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JallaRel.Common.Design
{
    public static class DataTableHandler
    {
        /// <summary>
        /// Adds the table's sited child components, its commands, to the list.
        /// </summary>
        public static void CollectChildComponents(ArrayList list, DataTable table)
        {
            // A plain DataTable has no commands, so nothing is added.
            DbDataTable dbTable = table as DbDataTable;
            if (dbTable == null)
                return;
            // Commands without a site are not designer components and are skipped. A command used
            // in several roles is added only once.
            foreach (IComponent child in new IComponent[] { dbTable.SelectCommand, dbTable.InsertCommand, dbTable.UpdateCommand, dbTable.DeleteCommand })
                if (child != null && child.Site != null && !list.Contains(child))
                    list.Add(child);
        }

        /// <summary>
        /// The DataTable wizard: asks for the table's SELECT statement and on Finish sets it and
        /// rebuilds the columns from the database's answer.
        /// </summary>
        public static void ShowDataTableWizard(IDesignerHost host, DbDataTable table)
        {
            using (DataTableWizard wizard = new DataTableWizard(host, table))
                wizard.ShowDialog();
        }

        internal class DataTableWizard : Form
        {
            readonly IDesignerHost host;
            readonly DbDataTable table;
            internal readonly TextBox select = new TextBox();

            public DataTableWizard(IDesignerHost host, DbDataTable table)
            {
                this.host = host;
                this.table = table;
                Text = "DataTable Wizard - " + table.TableName;
                Size = new Size(500, 300);

                Label prompt = new Label();
                prompt.Text = "SELECT statement of the table:";
                prompt.Dock = DockStyle.Top;
                select.Multiline = true;
                select.Dock = DockStyle.Fill;
                if (table.SelectCommand != null)
                    select.Text = table.SelectCommand.CommandText;
                Controls.Add(select);
                Controls.Add(prompt);
                // Finish also runs on Enter. It closes the wizard with OK only when it returns
                // without throwing.
                AcceptButton = DialogButtons.Add(DialogButtons.Create(this), "Finish", Finish, DialogResult.OK);
            }

            internal void Finish()
            {
                // Changing notices go out before any edit and Changed notices after it, so undo
                // and serialization record both properties. A host without the service simply gets
                // the edit.
                IComponentChangeService changes = (IComponentChangeService)host.GetService(typeof(IComponentChangeService));
                PropertyDescriptor selectProperty = TypeDescriptor.GetProperties(table)["SelectCommand"];
                PropertyDescriptor columnsProperty = TypeDescriptor.GetProperties(table)["Columns"];
                using (DesignerTransaction transaction = host.CreateTransaction("DataTable Wizard"))
                {
                    if (changes != null)
                    {
                        changes.OnComponentChanging(table, selectProperty);
                        changes.OnComponentChanging(table, columnsProperty);
                    }

                    // Keeps the old text so that a statement FillSchema rejects leaves the command
                    // as it was.
                    string previous = table.SelectCommand.CommandText;
                    table.SelectCommand.CommandText = select.Text;
                    try
                    {
                        table.FillSchema();
                    }
                    catch
                    {
                        // Restores the text and rethrows. The uncommitted transaction is cancelled
                        // when the using block disposes it.
                        table.SelectCommand.CommandText = previous;
                        throw;
                    }

                    if (changes != null)
                    {
                        changes.OnComponentChanged(table, selectProperty, null, table.SelectCommand);
                        changes.OnComponentChanged(table, columnsProperty, null, table.Columns);
                    }
                    transaction.Commit();
                }
            }
        }
    }
}
