/*
 * Runs a demo against an embedded database. It opens the connection named by the first argument,
 * or crm.db, and runs the schema script. It then works on a freshly fetched data set: it adds
 * rows, posts them, changes one row, deletes another, posts again, and prints every table from a
 * second fetch. Fetch has to come before NextId, because the new keys are computed from the rows
 * in memory. Post has to follow each batch of changes, because the tables send their pending rows
 * only when updated.
 */
using System;
using System.Data;
using System.IO;
using JallaRel.Common;
using JallaRel.SqlDirect;

namespace CrmDemo
{
    /// <summary>
    /// Creates the CRM schema where missing, adds a company, a contact, a product and an order,
    /// changes the product's price, deletes the order, and prints what the database then holds.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string connectionString = args.Length > 0 ? args[0] : "Data Source=crm.db";
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                // The script is read from the executable's folder rather than the working
                // directory, so the demo finds it wherever it is started from.
                new SqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CrmDemo.sql")), connection).ExecuteNonQuery();

                // Keys are taken from the rows just fetched. A table that fetched no rows makes
                // NextId start at 1.
                CrmDemoDataSet crm = Fetch(connection);
                int companyId = NextId(crm.Tables["Company"], "CompanyID");
                int contactId = NextId(crm.Tables["PersonContact"], "ContactID");
                int productId = NextId(crm.Tables["Products"], "ProductID");
                int orderId = NextId(crm.Tables["Orders"], "OrderID");

                // Rows.Add with a value list fills the columns in the table's column order, so
                // these values must follow that order. The contact row below sets its columns by
                // name instead.
                crm.Tables["Company"].Rows.Add(companyId, "Jalla Trading", contactId, "www.jalla.example", "sales@jalla.example");
                DataRow contact = crm.Tables["PersonContact"].NewRow();
                contact["ContactID"] = contactId;
                contact["FirstName"] = "Ada";
                contact["LastName"] = "Lovelace";
                contact["CompanyID"] = companyId;
                crm.Tables["PersonContact"].Rows.Add(contact);
                DataRow product = crm.Tables["Products"].Rows.Add(productId, "Analytical Engine", 1, "pcs", 1, 3, 1000.50m);
                DataRow order = crm.Tables["Orders"].Rows.Add(orderId, companyId, contactId, DateTime.Today, 12.25m);
                // After each table's Update the adapter accepts the posted rows, so the second
                // Post sends only the price change and the deletion.
                Post(crm);

                product["Price"] = 950.25m;
                // Delete only marks the row. The row leaves the table when the next Post sends the
                // deletion.
                order.Delete();
                Post(crm);

                // Fetches into a new data set, so the output shows what the database holds rather
                // than the rows kept in memory.
                foreach (DataTable table in Fetch(connection).Tables)
                {
                    Console.WriteLine("{0}: {1} row(s)", table.TableName, table.Rows.Count);
                    foreach (DataRow row in table.Rows)
                        Console.WriteLine("  " + String.Join(" | ", Array.ConvertAll(row.ItemArray, Convert.ToString)));
                }
            }
        }

        /// <summary>
        /// Each table reads its rows through its own SelectCommand, using the data set's connection
        /// where neither the table nor the command sets one.
        /// </summary>
        static CrmDemoDataSet Fetch(SqlConnection connection)
        {
            CrmDemoDataSet crm = new CrmDemoDataSet();
            crm.Connection = connection;
            foreach (DbDataTable table in crm.Tables)
                table.Fill();
            return crm;
        }

        static void Post(CrmDemoDataSet crm)
        {
            foreach (DbDataTable table in crm.Tables)
                table.Update();
        }

        /// <summary>
        /// Takes MAX over the fetched rows. With keys 1, 2 and 5 it returns 6. With no rows Compute
        /// returns DBNull and the first key is 1. The unboxing cast needs the column to hold Int32
        /// values.
        /// </summary>
        static int NextId(DataTable table, string column)
        {
            object max = table.Compute("MAX(" + column + ")", null);
            return max is DBNull ? 1 : (int)max + 1;
        }
    }
}
