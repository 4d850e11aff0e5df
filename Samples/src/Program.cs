using System;
using System.Windows.Forms;
using JallaRel.SqlDirect;

namespace Samples
{
	static class Program
	{
		/// <summary>
		/// Starts the demo browser on the database of the connection string given, by default
		/// samples.db.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			using (SqlConnection connection = new SqlConnection(args.Length > 0 ? args[0] : "Data Source=samples.db"))
			{
				connection.Open();
				Application.EnableVisualStyles();
				Application.Run(new MainForm(connection, new Demo[] { new LoaderDemo() }));
			}
		}
	}
}
