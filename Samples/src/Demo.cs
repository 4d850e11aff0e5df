using System.Data;
using System.Drawing;

namespace Samples
{
	/// <summary>
	/// A demo of the browser: its name, descriptions and image, the control that it shows, and the
	/// DDL that creates and drops what the control works on.
	/// </summary>
	public abstract class Demo
	{
		readonly string name;
		readonly string descriptionShort;
		readonly string descriptionFull;
		readonly string imageName;
		Image image;

		protected Demo(string name, string descriptionShort, string descriptionFull, string imageName)
		{
			this.name = name;
			this.descriptionShort = descriptionShort;
			this.descriptionFull = descriptionFull;
			this.imageName = imageName;
		}

		public string Name
		{
			get { return name; }
		}

		public string DescriptionShort
		{
			get { return descriptionShort; }
		}

		/// <summary>
		/// HTML text with &lt;P&gt; and &lt;B&gt; tags.
		/// </summary>
		public string DescriptionFull
		{
			get { return descriptionFull; }
		}

		/// <summary>
		/// The image from the manifest resource of the demo's assembly.
		/// </summary>
		public Image Image
		{
			get
			{
				if (image == null)
					image = new Bitmap(GetType().Assembly.GetManifestResourceStream(imageName));
				return image;
			}
		}

		protected abstract BaseDemoControl CreateDemoControl(IDbConnection connection);

		public BaseDemoControl GetDemoControl(IDbConnection connection)
		{
			return CreateDemoControl(connection);
		}

		public abstract string CreateSql { get; }

		public abstract string DropSql { get; }
	}
}
