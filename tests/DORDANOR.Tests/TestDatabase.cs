using System;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DORDANOR.Tests
{
    /// <summary>
    /// Fresh equipment and change-log databases, made from the domain's schema scripts in a folder
    /// of their own that |DataDirectory| points at, with "tester" as the current principal.
    /// </summary>
    public class TestDatabase : IDisposable
    {
        public readonly string Folder;

        /// <summary>
        /// Under Mono, System.Web puts its own configuration system in place when it starts, which
        /// outside a web host reads no App.config: start it here and put the test's back.
        /// </summary>
        static TestDatabase()
        {
            var field = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            var appConfig = field.GetValue(null);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(System.Web.HttpRuntime).TypeHandle);
            field.SetValue(null, appConfig);
        }

        public TestDatabase()
        {
            Folder = Path.Combine(Path.GetTempPath(), "dordanor-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            AppDomain.CurrentDomain.SetData("DataDirectory", Folder);
            create("DORDANOR.db", "DORDANOR.sql");
            create("DORDANORLog.db", "DORDANORLog.sql");
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity("tester"), new string[0]);
        }

        private void create(string database, string script)
        {
            Execute(database, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, script)));
        }

        /// <summary>Runs SQL on one of the databases and returns the first value of its result.</summary>
        public object Execute(string database, string sql)
        {
            using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(Folder, database) + ";Foreign Keys=True"))
            {
                connection.Open();
                using (var command = new SQLiteCommand(sql, connection))
                    return command.ExecuteScalar();
            }
        }

        public long Count(string database, string sql)
        {
            return Convert.ToInt64(Execute(database, sql));
        }

        public void Dispose()
        {
            SQLiteConnection.ClearAllPools();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
