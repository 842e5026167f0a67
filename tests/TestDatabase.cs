using System;
using System.Data.Entity;
using System.Data.SQLite;
using System.IO;
using System.Security;
using PribeZa;

namespace PribeZa.Tests
{
    /// <summary>
    /// Plays the host's part for the tests that open a database: activates the provider settings
    /// and makes new SQLite files with the library's script.
    /// </summary>
    internal static class TestDatabase
    {
        public const string Category = "Database";

        /// <summary>
        /// The database file that the named connection string of the host's config points at.
        /// </summary>
        public static readonly string ConfiguredFile = NewFile();

        static TestDatabase()
        {
            // The test host reads no App.config, so the host's config is written here, before
            // anything reads configuration.
            string config = Path.ChangeExtension(ConfiguredFile, ".config");
            File.WriteAllText(config, "<configuration><connectionStrings><add name=\"FENLEREL_OperationEntities\" providerName=\"System.Data.EntityClient\" connectionString=\""
                + SecurityElement.Escape(ConnectionString(ConfiguredFile)) + "\" /></connectionStrings></configuration>");
            AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", config);
            DbConfiguration.SetConfiguration(new SQLiteDbConfiguration());
        }

        public static string ConnectionString(string file)
        {
            return "metadata=res://PribeZa/PribeZa.csdl|res://PribeZa/PribeZa.ssdl|res://PribeZa/PribeZa.msl;provider=" + SQLiteDbConfiguration.ProviderInvariantName + ";provider connection string=\"data source=" + file + "\"";
        }

        /// <summary>
        /// A new database file with the 22 tables, made by the library's script.
        /// </summary>
        public static string NewDatabase()
        {
            string file = NewFile();
            MakeTables(file);
            return file;
        }

        public static void MakeTables(string file)
        {
            using (var script = new StreamReader(typeof(FENLEREL_OperationEntities).Assembly.GetManifestResourceStream("PribeZa.sql")))
            using (var connection = new SQLiteConnection("data source=" + file))
            {
                connection.Open();
                new SQLiteCommand(script.ReadToEnd(), connection).ExecuteNonQuery();
            }
        }

        private static string NewFile()
        {
            return Path.Combine(Path.GetTempPath(), "pribeza-" + Guid.NewGuid().ToString("N") + ".db");
        }
    }
}
