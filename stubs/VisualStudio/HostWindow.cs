// Stand-in for Visual Studio: the designer host's window. It lists the surface's components and
// those nested in them; the one picked is selected, shown in a property grid and offers the verbs
// of its designer as buttons.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace JallaRel.Common.Vs
{
    public class HostWindow : Form
    {
        readonly DesignSurface surface;
        readonly IDesignerHost host;
        readonly TreeView components = new TreeView();
        readonly PropertyGrid properties = new PropertyGrid();
        readonly FlowLayoutPanel verbs = new FlowLayoutPanel();

        public HostWindow(DesignSurface surface)
        {
            this.surface = surface;
            host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
            Text = "Design Host";
            Size = new Size(900, 600);

            components.Dock = DockStyle.Left;
            components.Width = 260;
            components.HideSelection = false;
            components.AfterSelect += delegate(object sender, TreeViewEventArgs e) { Pick((IComponent)e.Node.Tag); };
            properties.Dock = DockStyle.Fill;
            verbs.Dock = DockStyle.Top;
            verbs.AutoSize = true;
            Controls.Add(properties);
            Controls.Add(new Splitter());
            Controls.Add(components);
            Controls.Add(verbs);

            IComponentChangeService changes = (IComponentChangeService)surface.GetService(typeof(IComponentChangeService));
            changes.ComponentAdded += delegate { ListComponents(); };
            changes.ComponentRemoved += delegate { ListComponents(); };
            ListComponents();
        }

        void ListComponents()
        {
            components.BeginUpdate();
            components.Nodes.Clear();
            foreach (IComponent component in host.Container.Components)
            {
                if (component == host.RootComponent)
                    continue;
                TreeNode node = components.Nodes.Add(component.Site.Name);
                node.Tag = component;
                INestedContainer nested = (INestedContainer)component.Site.GetService(typeof(INestedContainer));
                if (nested != null)
                    foreach (IComponent child in nested.Components)
                        node.Nodes.Add(child.Site.Name).Tag = child;
            }
            components.ExpandAll();
            components.EndUpdate();
        }

        void Pick(IComponent component)
        {
            ISelectionService selection = (ISelectionService)surface.GetService(typeof(ISelectionService));
            selection.SetSelectedComponents(new object[] { component });
            properties.SelectedObject = component;

            verbs.Controls.Clear();
            IDesigner designer = host.GetDesigner(component);
            if (designer == null || designer.Verbs == null)
                return;
            foreach (DesignerVerb verb in designer.Verbs)
            {
                DesignerVerb invoked = verb;
                Button button = new Button();
                button.Text = verb.Text;
                button.AutoSize = true;
                button.Click += delegate
                {
                    try
                    {
                        invoked.Invoke();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                };
                verbs.Controls.Add(button);
            }
        }
    }
}
