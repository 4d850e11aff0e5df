using System;
using System.Data;
using System.IO;
using System.Linq;
using CrmDemo;
using JallaRel.Common;
using JallaRel.SqlDirect;
using Xunit;

namespace Tests
{
    public class CrmDemoTests : IDisposable
    {
        readonly string file = Path.GetTempFileName();
        readonly SqlConnection connection;

        public CrmDemoTests()
        {
            connection = new SqlConnection("Data Source=" + file);
            connection.Open();
            new SqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CrmDemo.sql")), connection).ExecuteNonQuery();
        }

        public void Dispose()
        {
            connection.Dispose();
            File.Delete(file);
        }

        CrmDemoDataSet Fetch()
        {
            CrmDemoDataSet crm = new CrmDemoDataSet();
            crm.Connection = connection;
            foreach (DbDataTable table in crm.Tables)
                table.Fill();
            return crm;
        }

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
                foreach (DataColumn column in table.Columns)
                    if (column.Ordinal == 0 || required.Contains(column.ColumnName))
                        row[column] = Value(column, 1);
                table.Rows.Add(row);
            }
            foreach (DbDataTable table in crm.Tables)
                Assert.Equal(1, table.Update());

            foreach (DataTable table in crm.Tables)
                foreach (DataColumn column in table.Columns.Cast<DataColumn>().Skip(1))
                    table.Rows[0][column] = Value(column, 2);
            foreach (DbDataTable table in crm.Tables)
                Assert.Equal(1, table.Update());

            CrmDemoDataSet fetched = Fetch();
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
            new SqlCommand("INSERT INTO products (ProductID, ProductName, Price) VALUES (1, 'Tea', 3.5)", connection).ExecuteNonQuery();
            DbDataTable products = (DbDataTable)Fetch().Tables["Products"];
            new SqlCommand("UPDATE products SET Price = 4 WHERE ProductID = 1", connection).ExecuteNonQuery();
            products.Rows[0]["Price"] = 5m;
            Assert.Throws<DBConcurrencyException>(() => products.Update());
        }
    }
}
