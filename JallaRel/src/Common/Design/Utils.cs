using System.ComponentModel;

namespace JallaRel.Common.Design
{
    public enum DesignerModel
    {
        VisualStudio
    }

    public enum IdeVersion
    {
        /// <summary>
        /// Outside a supported IDE.
        /// </summary>
        None,
        VisualStudio2005,
        VisualStudio2008
    }

    /// <summary>
    /// State of the design-time environment; the IDE integration sets CurrentModel and IDEVersion
    /// when it loads.
    /// </summary>
    public static class Utils
    {
        public static bool DesignMode;

        public static DesignerModel CurrentModel;

        public static IdeVersion IDEVersion;

        public static bool Contains(ComponentCollection components, object component)
        {
            foreach (IComponent c in components)
                if (c == component)
                    return true;
            return false;
        }
    }
}
