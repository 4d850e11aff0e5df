/*
 * Property editor that opens a drop-down list below the property grid. The list holds a (none)
 * entry followed by the site name of each component in the container that is of
 * parentComponentType. A click closes the drop-down, and the chosen name is looked up in the
 * container again; (none) gives null. Without an editor service or a container, the value comes
 * back unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace JallaRel.Common.Design
{
    /// <summary>
    /// Drop-down that offers the components of type parentComponentType in the context's container,
    /// and none, and returns the one picked.
    /// </summary>
    public class ParentTypeEditor : UITypeEditor
    {
        /// <summary>
        /// Set by derived editors. EditValue tests each component in the container against it.
        /// </summary>
        protected Type parentComponentType;

        private const string None = "(none)";

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService editorService = provider == null ? null :
                (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
            if (editorService == null || context == null || context.Container == null)
                return value;

            ListBox list = new ListBox();
            list.BorderStyle = BorderStyle.None;
            list.Items.Add(None);
            foreach (IComponent component in context.Container.Components)
                if (parentComponentType.IsInstanceOfType(component))
                    list.Items.Add(component.Site.Name);
            IComponent current = value as IComponent;
            // A null value preselects (none), and a value without a site preselects nothing. A
            // sited value preselects its name, or nothing when that name is not in the list.
            list.SelectedIndex = current == null ? 0 : current.Site == null ? -1 : list.Items.IndexOf(current.Site.Name);
            list.Click += delegate { editorService.CloseDropDown(); };

            editorService.DropDownControl(list);

            // When nothing is selected, as when an unsited value was shown and no item was
            // clicked, the old value is kept.
            if (list.SelectedIndex < 0)
                return value;
            return list.SelectedIndex == 0 ? null : context.Container.Components[(string)list.SelectedItem];
        }
    }
}
