/*
 * Describes the SqlLoader sample to the demo framework. It hands its name, descriptions and bitmap
 * resource path to the base Demo, builds its UI control from the host's connection, and supplies
 * the DDL that creates and drops the sql_loader table.
 */
namespace Samples
{ 
	public class LoaderDemo : Demo
	{	
		const string descriptionShort = "This sample project demonstrates working with the SqlLoader component. SqlLoader's work is based on generation of INSERT statements that insert data by several rows at once.";
		/// <summary>
		/// Appends HTML-style paragraph and bold markup to the short text; both strings go to the
		/// base constructor.
		/// </summary>
		const string descriptionFull = descriptionShort + " <P></P> <P></P> <B>Note:</B> the script to create the table is located in the DDL tab.";
		
		public LoaderDemo()
			: base("Loader", descriptionShort, descriptionFull, "Samples.Loader.Loader.bmp")
		{
		}
		
		protected override BaseDemoControl CreateDemoControl(System.Data.IDbConnection connection)
		{
			// The cast throws InvalidCastException unless the host passes a
			// JallaRel.SqlDirect.SqlConnection, because the control needs the provider-specific
			// connection.
			return new LoaderDemoControl((JallaRel.SqlDirect.SqlConnection)connection);
		}
		
		public override string CreateSql
		{
			get
			{
				// The columns cover string, integer, floating-point, decimal and date types; this
				// statement has no trailing semicolon, unlike DropSql.
				return
					"CREATE TABLE sql_loader\r\n" +
					"(\r\n" +
					" id int,\r\n" +
					" str_t varchar(20),\r\n" +
					" int_t int,\r\n" +
					" double_t real,\r\n" +
					" number_t decimal,\r\n" +
					" date_t datetime\r\n" +
					")";
			}			
		}
		
		public override string DropSql
		{
			get
			{
				return "DROP TABLE sql_loader;";
			}
		} 		
	}
}
