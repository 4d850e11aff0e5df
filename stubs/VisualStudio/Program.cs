// Stand-in for Visual Studio: starts a designer host with the components named on the command
// line, as the IDE and its package integration would.
//   DesignHost.exe "Data Source=crm.db" "CrmDemo.CrmDemoDataSet, CrmDemo" ...
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using JallaRel.Common.Design;
using JallaRel.SqlDirect;
using Microsoft.Win32;

namespace JallaRel.Common.Vs
{
    static class Program
    {
        internal const string PackageKey = @"SOFTWARE\Microsoft\VisualStudio\9.0\Packages\{074D6159-E0E8-46d6-8ACE-E7D3152BF733}";

        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: DesignHost.exe CONNECTION-STRING [TYPE-NAME ...]");
                return;
            }
            LoadIntegration();
            Application.Run(new HostWindow(CreateSurface(args[0], args, 1)));
        }

        /// <summary>
        /// What the IDE integration does when it loads: sets the designer model and IDE version and
        /// registers the package that holds the DataSet Editor, this assembly.
        /// </summary>
        internal static void LoadIntegration()
        {
            Utils.CurrentModel = DesignerModel.VisualStudio;
            Utils.IDEVersion = IdeVersion.VisualStudio2008;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(PackageKey))
                key.SetValue("CodeBase", typeof(Program).Assembly.Location);
        }

        /// <summary>
        /// A design surface with a root of the host's own and the components of the types named
        /// from typeNames[first] on; a data set gets a connection with the connection string.
        /// </summary>
        internal static DesignSurface CreateSurface(string connectionString, string[] typeNames, int first)
        {
            DesignSurface surface = new DesignSurface();
            surface.BeginLoad(typeof(HostRoot));
            IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
            for (int i = first; i < typeNames.Length; i++)
            {
                Type type = Type.GetType(typeNames[i], true);
                IComponent component = (IComponent)Activator.CreateInstance(type);
                DbDataSet dataSet = component as DbDataSet;
                if (dataSet != null)
                    dataSet.Connection = new SqlConnection(connectionString);
                host.Container.Add(component, type.Name + i);
            }
            return surface;
        }
    }
}
