/*
 * Tests the generated CRM dataset against a database built from the CRM schema script: each table
 * is filled, written back through its own insert, update and delete commands, and compared with a
 * fresh read. The constructor runs the schema on the connection that the base class opens for
 * every test instance. Fetch builds a new dataset on that connection and fills every table, so
 * each call gives an independent snapshot of what the database holds.
 */
using System;
using System.Data;
using System.Linq;
using CrmDemo;
using JallaRel.Common;
using JallaRel.SqlDirect;
using Xunit;

namespace Tests
{
    public class CrmDemoTests : DatabaseTest
    {
        public CrmDemoTests()
        {
            Scalar(CrmSchema);
        }

        CrmDemoDataSet Fetch()
        {
            CrmDemoDataSet crm = new CrmDemoDataSet();
            crm.Connection = connection;
            foreach (DbDataTable table in crm.Tables)
                table.Fill();
            return crm;
        }

        /// <summary>
        /// Derives a value of the column's type from a seed, for example seed 2 gives
        /// "CompanyName2" for a string column, 2.25 for a decimal and 2 January 2020 10:30 for a
        /// date; other types get the int seed itself, and the seed must stay a valid day of
        /// January.
        /// </summary>
        static object Value(DataColumn column, int seed)
        {
            if (column.DataType == typeof(string)) return column.ColumnName + seed;
            if (column.DataType == typeof(decimal)) return seed + 0.25m;
            if (column.DataType == typeof(DateTime)) return new DateTime(2020, 1, seed, 10, 30, 0);
            return seed;
        }

        [Fact]
        public void EveryTableRoundTripsThroughItsGeneratedCommands()
        {
            string[] required = { "CompanyName", "ProductName", "OrderDate" };
            CrmDemoDataSet crm = Fetch();
            foreach (DataTable table in crm.Tables)
            {
                // Inserted with nulls, so the change compares through the IsNull branches.
                DataRow row = table.NewRow();
                // Only the first column and the required ones are set, so the other columns go in
                // as nulls.
                foreach (DataColumn column in table.Columns)
                    if (column.Ordinal == 0 || required.Contains(column.ColumnName))
                        row[column] = Value(column, 1);
                table.Rows.Add(row);
            }
            foreach (DbDataTable table in crm.Tables)
                Assert.Equal(1, table.Update());

            // Skip(1) leaves the first column as inserted, so each update still finds its row.
            foreach (DataTable table in crm.Tables)
                foreach (DataColumn column in table.Columns.Cast<DataColumn>().Skip(1))
                    table.Rows[0][column] = Value(column, 2);
            foreach (DbDataTable table in crm.Tables)
                Assert.Equal(1, table.Update());

            CrmDemoDataSet fetched = Fetch();
            // Assert.Single requires exactly one row per table in the fresh read, and its values
            // must equal the edited ones.
            foreach (DataTable table in crm.Tables)
                Assert.Equal(table.Rows[0].ItemArray, Assert.Single(fetched.Tables[table.TableName].Rows.Cast<DataRow>()).ItemArray);

            foreach (DbDataTable table in fetched.Tables)
            {
                table.Rows[0].Delete();
                Assert.Equal(1, table.Update());
            }
            Assert.All(Fetch().Tables.Cast<DataTable>(), t => Assert.Empty(t.Rows));
        }

        [Fact]
        public void UpdateOfARowChangedUnderneathFails()
        {
            Scalar("INSERT INTO products (ProductID, ProductName, Price) VALUES (1, 'Tea', 3.5)");
            DbDataTable products = (DbDataTable)Fetch().Tables["Products"];
            // The price changes behind the fetched copy, so the update's comparison with the
            // original values matches no row and the update fails.
            Scalar("UPDATE products SET Price = 4 WHERE ProductID = 1");
            products.Rows[0]["Price"] = 5m;
            Assert.Throws<DBConcurrencyException>(() => products.Update());
        }
    }
}
