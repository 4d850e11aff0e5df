/*
 * Tests the SQL provider's command, parameter, table and dataset types against a small item table
 * created for each test. ItemTable builds a table whose commands have no connection of their own,
 * adds it to a dataset and gives the dataset the test connection; the table then fetches and posts
 * through that connection. Command gives every write command the same parameters, mapped to
 * columns by source column and row version.
 */
using System;
using System.Data;
using System.Linq;
using JallaRel.SqlDirect;
using Xunit;

namespace Tests
{
    public class ProviderTests : DatabaseTest
    {
        public ProviderTests()
        {
            Scalar("CREATE TABLE item (id int PRIMARY KEY, name varchar(20) NOT NULL, price decimal, made datetime)");
            // The second row has a null price and date, so reading and writing nulls is covered
            // too.
            Scalar("INSERT INTO item VALUES (1, 'one', 1.5, '2020-01-02 03:04:05'), (2, 'two', NULL, NULL)");
        }

        [Fact]
        public void CommandRunsSqlWithParameters()
        {
            Assert.Equal("two", Scalar("SELECT name FROM item WHERE id = @id", new SqlParameter("@id", 2)));
        }

        /// <summary>
        /// The select command is created without a connection, and a later test shows it keeps none
        /// even after a fetch.
        /// </summary>
        SqlDataTable ItemTable(SqlDataSet dataSet)
        {
            SqlDataTable table = new SqlDataTable { TableName = "item" };
            table.SelectCommand = new SqlCommand("SELECT * FROM item", null);
            table.InsertCommand = Command("INSERT INTO item (id, name, price, made) VALUES (@id, @name, @price, @made)", DataRowVersion.Current);
            // @Original_name takes the row's original name, so the update and delete match only
            // while the name in the database is still the one that was fetched.
            table.UpdateCommand = Command("UPDATE item SET name = @name WHERE id = @id AND name = @Original_name", DataRowVersion.Original);
            table.DeleteCommand = Command("DELETE FROM item WHERE id = @id AND name = @Original_name", DataRowVersion.Original);
            dataSet.Tables.Add(table);
            dataSet.Connection = connection;
            return table;
        }

        static SqlCommand Command(string sql, DataRowVersion version)
        {
            SqlCommand command = new SqlCommand(sql, null);
            foreach (string column in new[] { "id", "name", "price", "made" })
                command.Parameters.Add(new SqlParameter { ParameterName = "@" + column, SourceColumn = column });
            command.Parameters.Add(new SqlParameter { ParameterName = "@Original_name", SourceColumn = "name", SourceVersion = version });
            return command;
        }

        [Fact]
        public void TableFetchesThroughTheDataSetsConnection()
        {
            SqlDataTable table = ItemTable(new SqlDataSet());
            // Fill returns the number of rows it fetched, here both rows.
            Assert.Equal(2, table.Fill());
            DataRow one = table.Select("id = 1")[0];
            Assert.Equal(1.5m, one["price"]);
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), one["made"]);
            Assert.Null(table.SelectCommand.Connection);
        }

        [Fact]
        public void TableBoundsTheFetchWithStartAndMaxRecords()
        {
            SqlDataTable table = ItemTable(new SqlDataSet());
            table.SelectCommand.CommandText = "SELECT * FROM item ORDER BY id";
            // StartRecord counts from zero, so 1 skips the first row and MaxRecords 1 keeps a
            // single row; with ORDER BY id only id 2 is left.
            table.StartRecord = 1;
            table.MaxRecords = 1;
            table.Fill();
            Assert.Equal(2, Assert.Single(table.Rows.Cast<DataRow>())["id"]);
        }

        [Fact]
        public void TablePostsInsertsChangesAndDeletions()
        {
            SqlDataTable table = ItemTable(new SqlDataSet());
            table.Fill();
            table.Rows.Add(3, "three", 2.25m, new DateTime(2021, 5, 6));
            table.Select("id = 1")[0]["name"] = "uno";
            table.Select("id = 2")[0].Delete();
            // Three rows are affected: one insert, one update and one delete.
            Assert.Equal(3, table.Update());

            Assert.Equal("uno", Scalar("SELECT name FROM item WHERE id = 1"));
            Assert.Equal(2.25m, Convert.ToDecimal(Scalar("SELECT price FROM item WHERE id = 3")));
            // count(*) comes back as a long, hence 0L.
            Assert.Equal(0L, Scalar("SELECT count(*) FROM item WHERE id = 2"));
        }

        [Fact]
        public void RowChangedUnderneathFailsTheUpdate()
        {
            SqlDataTable table = ItemTable(new SqlDataSet());
            table.Fill();
            // Renaming the row behind the fetched copy makes @Original_name 'one' match no row, so
            // the update fails.
            Scalar("UPDATE item SET name = 'changed' WHERE id = 1");
            table.Select("id = 1")[0]["name"] = "mine";
            Assert.Throws<DBConcurrencyException>(() => table.Update());
        }

        [Fact]
        public void CloneKeepsCommandsConnectionAndSettings()
        {
            SqlDataTable table = ItemTable(new SqlDataSet());
            table.Connection = connection;
            table.MaxRecords = 1;
            SqlDataTable clone = (SqlDataTable)table.Clone();
            // The clone shares the same command instance rather than a copy.
            Assert.Same(table.SelectCommand, clone.SelectCommand);
            // The clone fetches through the carried connection and is limited to one row by the
            // copied MaxRecords.
            Assert.Equal(1, clone.Fill());
        }
    }
}
