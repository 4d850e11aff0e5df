// Stand-in for Visual Studio: the root component of the designer host's surface. Its designer
// is a root designer, so Mono's DesignSurface selects and nests components that are no controls.
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace JallaRel.Common.Vs
{
    [Designer(typeof(HostRootDesigner), typeof(IRootDesigner))]
    public class HostRoot : Component
    {
    }

    public class HostRootDesigner : ComponentDesigner, IRootDesigner
    {
        public ViewTechnology[] SupportedTechnologies
        {
            get { return new ViewTechnology[] { ViewTechnology.Default }; }
        }

        public object GetView(ViewTechnology technology)
        {
            return new Control();
        }
    }
}
