/*
 * Tests the design-time support on a design surface that holds the CRM dataset together with an
 * adapter and a command, all created from their type names. The constructor loads the schema plus
 * one company row, builds the surface and takes its single CrmDemoDataSet; Dispose removes every
 * dataset from the container before the base class deletes the database file. Tests cover the
 * nested container of connection and tables, designer verbs, preview, table editors, the wizard,
 * the command drop-down editor and the Edit verb's window. These tests change static state such as
 * Utils.IDEVersion and the editor window and write to the machine registry; the assembly attribute
 * runs every test in the assembly one at a time.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using CrmDemo;
using JallaRel.Common;
using JallaRel.Common.Design;
using JallaRel.Common.Vs;
using JallaRel.SqlDirect;
using JallaRel.SqlDirect.Design;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class DesignerTests : DatabaseTest
    {
        readonly IDesignerHost host;
        readonly CrmDemoDataSet crm;

        public DesignerTests()
        {
            // The one company row is what the preview and the generic editor read.
            Scalar(CrmSchema + "INSERT INTO company (CompanyID, CompanyName) VALUES (1, 'Jalla')");
            DesignSurface surface = Program.CreateSurface("Data Source=" + file, new[] { "CrmDemo.CrmDemoDataSet, CrmDemo",
                "JallaRel.SqlDirect.SqlDataAdapter, JallaRel", "JallaRel.SqlDirect.SqlCommand, JallaRel" }, 0);
            host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
            // Single requires exactly one CrmDemoDataSet among the components created on the
            // surface.
            crm = host.Container.Components.OfType<CrmDemoDataSet>().Single();
        }

        public override void Dispose()
        {
            // Closes the dataset's own connection, which is separate from the base class
            // connection.
            crm.Connection.Dispose();
            // Designers left to the finalizer would hide the editor window from its thread.
            foreach (DbDataSet dataSet in host.Container.Components.OfType<DbDataSet>().ToArray())
                host.Container.Remove(dataSet);
            base.Dispose();
        }

        /// <summary>
        /// Site names in the order the container enumerates its components.
        /// </summary>
        static string[] Names(IContainer container)
        {
            return container.Components.Cast<IComponent>().Select(c => c.Site.Name).ToArray();
        }

        [Fact]
        public void DataSetGetsItsConnectionAndTablesNestedAndKeptInStep()
        {
            INestedContainer nested = (INestedContainer)crm.Site.GetService(typeof(INestedContainer));
            // The connection comes first, then the tables in the dataset's order.
            Assert.Equal(new[] { "Connection", "Company", "PersonContact", "Products", "Orders" }, Names(nested));
            Assert.IsType<SqlDataSetDesigner>(host.GetDesigner(crm));

            crm.Tables.Add(new SqlDataTable { TableName = "Extra" });
            crm.Tables.Remove("Company");
            // Adding and removing tables keeps the nested container in step: Company is gone and
            // Extra is appended last.
            Assert.Equal(new[] { "Connection", "PersonContact", "Products", "Orders", "Extra" }, Names(nested));

            // A table with a connection of its own gets it nested too.
            CrmDemoDataSet other = new CrmDemoDataSet();
            other.Connection = connection;
            ((SqlDataTable)other.Tables["Orders"]).Connection = new SqlConnection();
            host.Container.Add(other, "other");
            // The nested name is the table name followed by "_Connection".
            Assert.Contains("Orders_Connection", Names((INestedContainer)other.Site.GetService(typeof(INestedContainer))));

            // With no nested container the designer still loads.
            using (SqlDataSetDesigner alone = new SqlDataSetDesigner())
                alone.Initialize(new CrmDemoDataSet { Connection = connection });
        }

        [Fact]
        public void DesignerOffersItsVerbsAndTheTablesSitedBesideTheDataSet()
        {
            IDesigner designer = host.GetDesigner(crm);
            // The verbs come in this order, and the Edit test picks its verb by this text.
            Assert.Equal(new[] { "Edit...", "Preview Data..." }, designer.Verbs.Cast<DesignerVerb>().Select(v => v.Text));

            ComponentDesigner componentDesigner = (ComponentDesigner)designer;
            // Nothing is associated until a table and its select command are sited in the same
            // container; then they appear in the order they were added.
            Assert.Empty(componentDesigner.AssociatedComponents);
            DbDataTable products = (DbDataTable)crm.Tables["Products"];
            host.Container.Add(products, "products");
            host.Container.Add(products.SelectCommand, "productsSelect");
            Assert.Equal(new object[] { products, products.SelectCommand }, componentDesigner.AssociatedComponents.Cast<object>());
        }

        [Fact]
        public void PreviewFetchesTheRowsOfAClone()
        {
            // The preview works on a clone; the final assertion shows that the fetch filled only
            // the clone and left the dataset's Company table empty.
            DataSetPreview preview = new DataSetPreview(crm.Clone());
            // The grid first shows the first table, Company.
            DataTable shown = (DataTable)preview.grid.DataSource;
            Assert.Equal("Company", shown.TableName);
            Assert.Equal("Jalla", shown.Rows[0]["CompanyName"]);
            Assert.Empty(crm.Tables["Company"].Rows);
        }

        [Fact]
        public void TableEditorIsReadOnlyForATableOfASqlDataSet()
        {
            // A table owned by a SqlDataSet opens read-only, while a null table or a table on its
            // own stays editable.
            Assert.True(new SqlDataTableEditorForm((SqlDataTable)crm.Tables["Company"]).ReadOnly);
            Assert.False(new SqlDataTableEditorForm(null).ReadOnly);

            SqlDataTable alone = new SqlDataTable();
            alone.SelectCommand = new SqlCommand("SELECT 1", null);
            SqlDataTableEditorForm editor = new SqlDataTableEditorForm(alone);
            Assert.False(editor.ReadOnly);
            // texts[0] holds the select statement, and WriteBack copies it into the command.
            editor.texts[0].Text = "SELECT * FROM company";
            editor.WriteBack();
            Assert.Equal("SELECT * FROM company", alone.SelectCommand.CommandText);
        }

        [Fact]
        public void GenericEditorPostsTheEditedRowsOfTheClone()
        {
            // The dataset's Company table holds no rows, so the row edited below is one the editor
            // fetched into the clone through the connection given to it.
            DbDataTable clone = (DbDataTable)crm.Tables["Company"].Clone();
            clone.Connection = crm.Connection;
            DbDataTableEditorForm editor = new DbDataTableEditorForm(clone, (DbDataSetDesigner)host.GetDesigner(crm));
            clone.Rows[0]["Web"] = "jalla.example";
            // Post writes the clone's changed row to the database, where the follow-up query sees
            // it.
            editor.Post();
            Assert.Equal("jalla.example", Scalar("SELECT Web FROM company"));
        }

        [Fact]
        public void WizardRebuildsTheColumnsAndKeepsThemWhenTheStatementFails()
        {
            DbDataTable company = (DbDataTable)crm.Tables["Company"];
            DataTableHandler.DataTableWizard wizard = new DataTableHandler.DataTableWizard(host, company);
            // The wizard starts from the table's current select statement.
            Assert.Equal("SELECT * FROM company", wizard.select.Text);

            wizard.select.Text = "SELECT CompanyID, CompanyName FROM company";
            // Finish runs the statement and rebuilds the columns from its result, leaving exactly
            // the two selected columns.
            wizard.Finish();
            Assert.Equal(new[] { "CompanyID", "CompanyName" }, company.Columns.Cast<DataColumn>().Select(c => c.ColumnName));

            wizard.select.Text = "SELECT * FROM missing";
            // A failing statement throws, and both the command text and the columns from the last
            // good Finish stay in place.
            Assert.ThrowsAny<Exception>(() => wizard.Finish());
            Assert.Equal("SELECT CompanyID, CompanyName FROM company", company.SelectCommand.CommandText);
            Assert.Equal(2, company.Columns.Count);
        }

        /// <summary>
        /// Serves as both the descriptor context and the editor service: GetService hands out
        /// itself only for IWindowsFormsEditorService, ShowDialog always cancels, and
        /// DropDownControl records the offered items and selects index Pick as a user would.
        /// </summary>
        class EditorContext : ITypeDescriptorContext, IWindowsFormsEditorService
        {
            public IContainer Container { get; set; }
            public object[] Offered;
            public int Pick;
            public object Instance { get { return null; } }
            public PropertyDescriptor PropertyDescriptor { get { return null; } }
            public bool OnComponentChanging() { return true; }
            public void OnComponentChanged() { }
            public object GetService(Type serviceType) { return serviceType == typeof(IWindowsFormsEditorService) ? this : null; }
            public void CloseDropDown() { }
            public DialogResult ShowDialog(Form dialog) { return DialogResult.Cancel; }

            public void DropDownControl(Control control)
            {
                ListBox list = (ListBox)control;
                Offered = list.Items.Cast<object>().ToArray();
                list.SelectedIndex = Pick;
            }
        }

        [Fact]
        public void CommandEditorOffersTheSqlCommandsOfTheContainer()
        {
            // The single SqlCommand is the one created from its type name in the constructor.
            SqlCommand command = host.Container.Components.OfType<SqlCommand>().Single();
            EditorContext context = new EditorContext { Container = host.Container, Pick = 1 };
            SqlDataAdapterSqlCommandEditor editor = new SqlDataAdapterSqlCommandEditor();

            // The list offers "(none)" first and then the commands' site names, so Pick 1 returns
            // the command.
            Assert.Same(command, editor.EditValue(context, context, null));
            Assert.Equal(new object[] { "(none)", command.Site.Name }, context.Offered);
            context.Pick = 0;
            // Picking "(none)" yields null even when the current value is the command.
            Assert.Null(editor.EditValue(context, context, command));
        }

        [Fact]
        public void EditVerbOpensTheDataSetEditorWithItsHandlers()
        {
            DbDataSetDesigner designer = (DbDataSetDesigner)host.GetDesigner(crm);
            DesignerVerb edit = designer.Verbs.Cast<DesignerVerb>().First(v => v.Text == "Edit...");
            try
            {
                // With no editor registered the designer only reads the machine's registry.
                Registry.LocalMachine.DeleteSubKeyTree(Program.PackageKey, false);
                // Utils.IDEVersion is static, and the finally block sets it back to None for the
                // other tests.
                Utils.IDEVersion = IdeVersion.VisualStudio2008;
                edit.Invoke();
                // With the package key deleted, invoking the verb must not create that key again.
                Assert.Null(Registry.LocalMachine.OpenSubKey(Program.PackageKey));

                // Once the integration is loaded, the same verb opens the editor window held in
                // the static DataSetEditorHandler.window.
                Program.LoadIntegration();
                edit.Invoke();

                DataSetEditorHandler.EditorWindow window = DataSetEditorHandler.window;
                Assert.Same(crm, window.dataSet);
                // The three handlers come in this order, and every one of them is bound to this
                // dataset's designer.
                Assert.Equal(new[] { "OnEditTable", "OnEditTableGeneric", "OnShowWizard" }, window.handlers.Select(h => h.Method.Name));
                Assert.All(window.handlers, h => Assert.Same(designer, h.Target));
                Assert.Equal(new[] { "Company", "PersonContact", "Products", "Orders" }, window.tables.Items.Cast<ListViewItem>().Select(i => i.Text));

                host.Container.Remove(crm);
                // Removing the dataset from the container hides its editor window.
                Assert.False(window.Visible);
            }
            finally
            {
                Utils.IDEVersion = IdeVersion.None;
            }
        }
    }
}
