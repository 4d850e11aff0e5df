/*
 * Designer for database-backed data sets that hides their connections and tables in a nested
 * container and drives an external data set editor window. Initialize hooks selection, host and
 * table-collection events, and Dispose removes those hooks. Selection, host activation and the
 * verbs decide when ShowDataSetEditor attaches the editor to this component or clears it. The
 * editor entry point is found through the registry and reflection on every use. The editorShown
 * flag, cleared on each selection change, keeps a reselection from opening the editor twice.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.Win32;

namespace JallaRel.Common.Design
{
    /// <summary>
    /// Concrete designers supply the data set type, the table editor form and a provider prefix.
    /// </summary>
    public abstract class DbDataSetDesigner : CRComponentDesigner
    {
        protected DbDataSetDesigner()
        {
        }

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            // Sets a shared flag on Utils, not per-instance state.
            Utils.DesignMode = true;

            ISelectionService selections = (ISelectionService)GetService(typeof (ISelectionService));
            if (selections != null)
            {
                selections.SelectionChanged += OnSelectionChanged;
                selections.SelectionChanging += new EventHandler(OnSelectionChanging);
            }

            IDesignerHost host = (IDesignerHost)GetService(typeof (IDesignerHost));
            if (host != null)
            {
                host.Deactivated += OnHostDeactivated;
                host.Activated += OnHostActivated;
            }

            // Only subclasses of DataSetType get nested children; other components keep just the
            // event hooks.
            if (Component.GetType().IsSubclassOf(DataSetType))
            {
                DbDataSet dataSet = (DbDataSet)Component;
                INestedContainer container = GetService(typeof (INestedContainer)) as INestedContainer;

                PropertyDescriptor dtvDescriptor;

                // A connection is hidden from the tray and sited in the nested container as
                // "Connection", so it is designed with the data set.
                if (dataSet.Connection != null)
                {
                    // With SetValue() we make sure that any attached property change events are raised
                    dtvDescriptor = TypeDescriptor.GetProperties(dataSet.Connection)["DesignTimeVisible"];
                    if (dtvDescriptor != null)
                        dtvDescriptor.SetValue(dataSet.Connection, false);

                    if (container != null)
                        container.Add(dataSet.Connection, "Connection");
                }

                if (container != null)
                {
                    // Each table is sited under its TableName; a table whose connection differs
                    // from the data set's also gets that connection, so a table "Orders" adds
                    // "Orders" and "Orders_Connection".
                    foreach (DbDataTable t in dataSet.Tables)
                    {
                        t.DesignTimeVisible = false;
                        container.Add(t, t.TableName);

                        if (dataSet.Connection != t.Connection)
                        {
                            // With SetValue() we make sure that any attached property change events are raised
                            dtvDescriptor = TypeDescriptor.GetProperties(t.Connection)["DesignTimeVisible"];
                            if (dtvDescriptor != null)
                                dtvDescriptor.SetValue(t.Connection, false);

                            container.Add(t.Connection, t.TableName + "_Connection");
                        }
                    }

                    // Keeps the nested container in step with later table additions and removals.
                    dataSet.Tables.CollectionChanged += OnTablesCollectionChanged;
                }
            }
        }

        /// <summary>
        /// Must be creatable through a public parameterless constructor, because ShowDataSetEditor
        /// instantiates it with Activator.CreateInstance.
        /// </summary>
        protected abstract Type DataSetType { get; }

        protected abstract string ProviderPrefix { get; }

        protected override void Dispose(bool disposing)
        {
            // Clears the editor before the disposing check, so it runs on either dispose path.
            ShowDataSetEditor(false, false);
            if (disposing)
            {
                ISelectionService selections = (ISelectionService)GetService(typeof (ISelectionService));
                if (selections != null)
                {
                    selections.SelectionChanged -= OnSelectionChanged;
                    selections.SelectionChanging -= OnSelectionChanging;
                }

                IDesignerHost host = (IDesignerHost)GetService(typeof (IDesignerHost));
                if (host != null)
                {
                    host.Deactivated -= OnHostDeactivated;
                    host.Activated -= OnHostActivated;
                }

                DbDataSet dataSet = Component as DbDataSet;
                if (dataSet != null)
                    dataSet.Tables.CollectionChanged -= OnTablesCollectionChanged;
            }
            base.Dispose(disposing);
        }

        #region Model

        /// <summary>
        /// Form shown by OnEditTable for one table; OnEditTable disposes it after the dialog
        /// closes.
        /// </summary>
        protected abstract Form CreateTableEditor(DbDataTable table);

        #endregion

        #region View

        protected override void CreateVerbs(
            DesignerVerbCollection verbs)
        {
            base.CreateVerbs(verbs);

            // "Edit..." is offered only in the VisualStudio designer model; "Preview Data..." is
            // always offered.
            if (Utils.CurrentModel == DesignerModel.VisualStudio)
                verbs.Add(new DesignerVerb("Edit...", new EventHandler(OnEditDataSet)));

            verbs.Add(new DesignerVerb("Preview Data...", new EventHandler(OnPreviewData)));
        }

        public void OnPreviewData(object sender, EventArgs e)
        {
            // Previews a clone, so the designed data set is not handed to the preview dialog.
            using (DataSetPreview viewData = new DataSetPreview(((DbDataSet)Component).Clone()))
                viewData.ShowDialog();
        }

        public void OnEditDataSet(object sender, EventArgs e)
        {
            ISelectionService selectionService = (ISelectionService)GetService(typeof (ISelectionService));
            if (selectionService != null)
            {
                // Activates the host and selects the component before showing the editor, so the
                // editor opens for this data set.
                if (Component.Site != null)
                    ((IDesignerHost)Component.Site.Container).Activate();

                selectionService.SetSelectedComponents(new object[] { Component });
            }

            try
            {
                ShowDataSetEditor(true, true);
                // Set only after the editor opened without throwing; a missing file is ignored
                // silently, other errors go to a message box.
                editorShown = true;
            }
            catch (System.IO.FileNotFoundException)
            { }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "JallaRel DataSet Designer",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public override ICollection AssociatedComponents
        {
            get
            {
                // Returns tables sited in the data set's container plus their child components,
                // falling back to the base list when none are found.
                DbDataSet dataSet = Component as DbDataSet;
                if (dataSet != null)
                {
                    ArrayList list = new ArrayList();

                    IContainer container = dataSet.Container;
                    foreach (DataTable t in dataSet.Tables)
                    {
                        if (Utils.Contains(container.Components, t))
                        {
                            list.Add(t);
                            DataTableHandler.CollectChildComponents(list, t);
                        }
                    }

                    if (list.Count > 0) 
                        return list;
                }
                return base.AssociatedComponents;
            }
        }

        protected void OnEditTable(object sender, EventArgs e)
        {
            // A change is reported for the table only when the dialog returns OK.
            using (Form edit = CreateTableEditor((DbDataTable)sender))
                if (edit.ShowDialog() == DialogResult.OK)
                    ccs.OnComponentChanged(sender, null, null, null);
        }

        protected void OnEditTableGeneric(object sender, EventArgs e)
        {
            DbDataTable toEdit = (DbDataTable)sender;
            // Edits a clone; when the clone has no connection of its own and no select command
            // connection, it borrows the data set's connection.
            DbDataTable editTable = (DbDataTable)toEdit.Clone();

            if (editTable.Connection == null && (editTable.SelectCommand == null ||
                editTable.SelectCommand.Connection == null))
            {
                DbDataSet dataSet = toEdit.DataSet as DbDataSet;
                if (dataSet != null) 
                    editTable.Connection = dataSet.Connection;
            }

            using (DbDataTableEditorForm edit = new DbDataTableEditorForm(editTable, this))
                if (edit.ShowDialog() == DialogResult.OK)
                    ccs.OnComponentChanged(sender, null, null, null);
        }

        protected void OnShowWizard(object sender, EventArgs e)
        {
            // Senders that are not a DbDataTable are ignored.
            DbDataTable table = sender as DbDataTable;
            if (table != null)
                DataTableHandler.ShowDataTableWizard((IDesignerHost)GetService(typeof(IDesignerHost)), table);
        }

        protected override void ComponentRemoved(object sender, ComponentEventArgs e)
        {
            try
            {
                // Clears the editor only when this very component is removed while the editor is
                // flagged as shown.
                if (editorShown && e.Component == Component)
                    ShowDataSetEditor(false, false);
            }
            catch (System.IO.FileNotFoundException)
            { }
            
            base.ComponentRemoved(sender, e);
        }

        /// <summary>
        /// True while the editor is open for this component; OnSelectionChanging resets it before
        /// each selection change.
        /// </summary>
        bool editorShown;

        void OnSelectionChanged(object sender, EventArgs e)
        {
            ISelectionService selectionService = GetService(typeof (ISelectionService)) as ISelectionService;
            object primarySelected = selectionService == null ? null : selectionService.PrimarySelection;
            // A table counts as selected only when it belongs to this data set and the editor is
            // flagged as shown.
            bool hasTableSelected = primarySelected is DataTable && ((DataTable)primarySelected).DataSet == Component;
            hasTableSelected &= editorShown;

            if (selectionService != null)
            {
                try
                {
                    if (hasTableSelected || primarySelected == Component)
                    {
                        // Opening is skipped when the flag is already set, so repeated selection
                        // events open the editor once.
                        if (!editorShown)
                        {
                            editorShown = true;
                            ShowDataSetEditor(true, false);
                        }
                    }
                }
                catch (System.IO.FileNotFoundException)
                { }
            }
        }

        void OnSelectionChanging(object sender, EventArgs e)
        {
            editorShown = false;
        }

        void OnHostActivated(object sender, EventArgs e)
        {
            ISelectionService selectionService = (ISelectionService)GetService(typeof (ISelectionService));
            // On reactivation the editor is reattached only if this component is still selected.
            if (selectionService != null && selectionService.GetComponentSelected(Component))
                ShowDataSetEditor(true, false);
        }

        void OnHostDeactivated(object sender, EventArgs e)
        {
            ShowDataSetEditor(false, false);
        }

        private void ShowDataSetEditor(bool floatWindow, bool showWizard)
        {
            try
            {
                // A throwaway data set instance yields the table type, whose assembly holds the
                // icon resource named after the type's full name plus ".bmp".
                DbDataSet dataSet = (DbDataSet)Activator.CreateInstance(DataSetType);
                Type tableType = dataSet.CreateDataTable().GetType();
                Image image = new Bitmap(tableType.Assembly.GetManifestResourceStream(tableType + ".bmp"));

                // True passes the component, UI service and three table handlers; false passes
                // nulls, which clears the editor.
                if (floatWindow)
                {
                    DataSetEditorInitMethod.Invoke(null, new object[]
                                                             {
                                                                 Component, image,
                                                                 GetService(typeof(IUIService)), new EventHandler(OnEditTable),
                                                                 new EventHandler(OnEditTableGeneric),
                                                                 new EventHandler(OnShowWizard), showWizard
                                                             });
                }
                else
                {
                    DataSetEditorInitMethod.Invoke(null, new object[]
                                                             {
                                                                 null, image, null, null, null, null, false
                                                             });
                }
            }
            catch (TypeLoadException)
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected MethodInfo DataSetEditorInitMethod
        {
            get
            {
                // Each failure step throws TypeLoadException so that ShowDataSetEditor can swallow
                // it; nothing is cached, so every access repeats the lookup.
                if (Utils.IDEVersion < IdeVersion.VisualStudio2005)
                    throw new TypeLoadException("IDE not supported.");

                string editorLocation;
                // OpenSubKey opens the package key read-only, so a missing key or CodeBase value
                // signals an absent editor.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(
                    String.Format(@"SOFTWARE\Microsoft\VisualStudio\{0}\Packages",
                    Utils.IDEVersion == IdeVersion.VisualStudio2008 ? "9.0" : "8.0") + @"\{074D6159-E0E8-46d6-8ACE-E7D3152BF733}"))
                {
                    // The package's CodeBase value gives the editor assembly path; the version key
                    // is "9.0" for VisualStudio2008 and "8.0" otherwise.
                    editorLocation = key == null ? null : (string)key.GetValue("CodeBase", null);
                }

                if (editorLocation == null)
                    throw new TypeLoadException("Can't find assembly path in the registry.");

                Assembly editorAssembly = Assembly.LoadFrom(editorLocation);
                if (editorAssembly == null)
                    throw new TypeLoadException("Can't load assembly.");

                Type editorHandlerType = editorAssembly.GetType("JallaRel.Common.Vs.DataSetEditorHandler");
                if (editorHandlerType == null)
                    throw new TypeLoadException("Can't load type from assembly.");

                // InitializeEditor is found by name only; ShowDataSetEditor always passes it seven
                // arguments.
                MethodInfo editorInitMethod = editorHandlerType.GetMethod("InitializeEditor");
                if (editorInitMethod == null)
                    throw new TypeLoadException("Can't find method.");

                return editorInitMethod;
            }
        }

        private void OnTablesCollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            // Only Add and Remove are mirrored into the nested container; other actions such as
            // Refresh are ignored.
            if (Component.GetType().IsSubclassOf(DataSetType))
            {
                INestedContainer container = GetService(typeof(INestedContainer)) as INestedContainer;
                if (container != null)
                    if (e.Action == CollectionChangeAction.Add)
                        container.Add(e.Element as IComponent, ((DataTable)e.Element).TableName);
                    else if (e.Action == CollectionChangeAction.Remove)
                        container.Remove(e.Element as IComponent);
            }
        }

        #endregion
    }
}
