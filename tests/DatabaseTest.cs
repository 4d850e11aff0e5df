/*
 * Gives each test a fresh database file, opened once in the constructor and closed and deleted
 * again in Dispose.
 */
using System;
using System.IO;
using JallaRel.SqlDirect;

namespace Tests
{
    /// <summary>
    /// A test on an open connection to a database in a temporary file.
    /// </summary>
    public abstract class DatabaseTest : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file, which becomes the data source.
        /// </summary>
        protected readonly string file = Path.GetTempFileName();
        protected readonly SqlConnection connection;

        protected DatabaseTest()
        {
            connection = new SqlConnection("Data Source=" + file);
            connection.Open();
        }

        /// <summary>
        /// Disposes the connection first and only then deletes its file.
        /// </summary>
        public virtual void Dispose()
        {
            connection.Dispose();
            File.Delete(file);
        }

        /// <summary>
        /// Returns the first value of the first result row; the tests also use it for DDL and DML,
        /// ignoring the result.
        /// </summary>
        protected object Scalar(string sql, params SqlParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(sql, connection);
            foreach (SqlParameter p in parameters)
                command.Parameters.Add(p);
            return command.ExecuteScalar();
        }

        protected static string CrmSchema
        {
            // Reads CrmDemo.sql from the directory the tests run from.
            get { return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CrmDemo.sql")); }
        }
    }
}
