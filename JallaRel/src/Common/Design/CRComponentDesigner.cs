/*
 * Base designer that builds its verb list lazily through the CreateVerbs hook and passes the
 * designer host's ComponentRemoved event to an overridable handler. Initialize subscribes when the
 * host offers IComponentChangeService. Dispose unsubscribes from that same service, so the handler
 * stops firing once the designer is disposed.
 */
using System.ComponentModel;
using System.ComponentModel.Design;

namespace JallaRel.Common.Design
{
    /// <summary>
    /// Component designer whose verbs are built once through CreateVerbs and which hears of
    /// components removed from the designer host.
    /// </summary>
    public class CRComponentDesigner : ComponentDesigner
    {
        /// <summary>
        /// Kept so Dispose can detach from the service that Initialize attached to. It is null when
        /// the host lacks the service.
        /// </summary>
        protected IComponentChangeService ccs;
        private DesignerVerbCollection verbs;

        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

            ccs = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            if (ccs != null)
                ccs.ComponentRemoved += ComponentRemoved;
        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                // The list is built on first access only. Later calls return the same collection,
                // so CreateVerbs runs at most once per designer.
                if (verbs == null)
                {
                    verbs = new DesignerVerbCollection();
                    CreateVerbs(verbs);
                }
                return verbs;
            }
        }

        protected virtual void CreateVerbs(DesignerVerbCollection verbs)
        {
        }

        protected virtual void ComponentRemoved(object sender, ComponentEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && ccs != null)
                ccs.ComponentRemoved -= ComponentRemoved;
            base.Dispose(disposing);
        }
    }
}
