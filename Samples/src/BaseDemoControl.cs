using System.Windows.Forms;

namespace Samples
{
	/// <summary>
	/// The control that a demo shows in the Demo tab.
	/// </summary>
	public class BaseDemoControl : UserControl
	{
		public BaseDemoControl()
		{
			Dock = DockStyle.Fill;
		}
	}
}
