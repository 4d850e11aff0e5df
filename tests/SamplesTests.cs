/*
 * Tests the sample bulk loader and the loader demo window against the test database. The loader
 * gathers rows set by column name or index and sends them in multi-row statements, with Close
 * sending whatever is left. The demo test runs the demo's create statement, loads rows through its
 * control and checks that the drop statement removes the table again.
 */
using System;
using System.Data;
using JallaRel.SqlDirect;
using Samples;
using Xunit;

namespace Tests
{
    public class SamplesTests : DatabaseTest
    {
        [Fact]
        public void LoaderSendsEveryRowWhenTheCountIsNoMultipleOfTheStatement()
        {
            Scalar("CREATE TABLE t (a int, b varchar(10), c decimal)");
            SqlLoader loader = new SqlLoader();
            loader.Connection = connection;
            loader.TableName = "t";
            // With three rows per statement, seven rows make two full statements during the loop
            // and one leftover row that only Close sends.
            loader.RowsPerStatement = 3;
            loader.Open();
            for (int i = 1; i <= 7; i++)
            {
                // Columns can be set by name regardless of case ("A" is column a) or by index (1
                // is column b).
                loader.SetValue("A", i);
                loader.SetValue(1, "s" + i);
                // Row 5 never sets c, so that row stores a null.
                if (i != 5)
                    loader.SetValue("c", i + 0.5m);
                loader.NextRow();
            }
            Assert.Equal(6L, Scalar("SELECT count(*) FROM t"));
            loader.Close();

            Assert.Equal(7L, Scalar("SELECT count(*) FROM t"));
            // 1 + 2 + ... + 7 = 28, so each row arrived exactly once.
            Assert.Equal(28L, Scalar("SELECT sum(a) FROM t"));
            Assert.Equal("s7", Scalar("SELECT b FROM t WHERE a = 7"));
            Assert.Equal(7.5m, Convert.ToDecimal(Scalar("SELECT c FROM t WHERE a = 7")));
            Assert.Equal(DBNull.Value, Scalar("SELECT c FROM t WHERE a = 5"));
            // After reopening, an unknown column name throws ArgumentException.
            Assert.Throws<ArgumentException>(() => { loader.Open(); loader.SetValue("missing", 1); });
        }

        [Fact]
        public void LoaderDemoCreatesLoadsAndDropsItsTable()
        {
            MainForm window = new MainForm(connection, new Demo[] { new LoaderDemo() });
            Assert.NotNull(window.current.Image);
            // RunSql reports success, here for creating the demo's table.
            Assert.True(window.RunSql(window.current.CreateSql));

            LoaderDemoControl control = (LoaderDemoControl)window.demoTab.Controls[0];
            control.LoadRows(150);
            DataTable shown = (DataTable)control.grid.DataSource;
            Assert.Equal(150, shown.Rows.Count);
            DataRow last = shown.Select("id = 150")[0];
            // Row 150 holds 150, "String 150", 1500, 37.5, 225 and today plus 150 minutes.
            Assert.Equal(new object[] { 150, "String 150", 1500, 37.5f, 225m, DateTime.Today.AddMinutes(150) }, last.ItemArray);

            Assert.True(window.RunSql(window.current.DropSql));
            // After the drop statement, sqlite_master has no entry named sql_loader.
            Assert.Equal(0L, Scalar("SELECT count(*) FROM sqlite_master WHERE name = 'sql_loader'"));
        }
    }
}
