using System;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.IO;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace BugTracker.Tests
{
    // Makes a fresh SQLite file from the shipped schema (BugTracker.DataAccess.Data's BugTracker.sql, copied beside the test dll)
    // and returns the entity connection string for new BugTrackerEntities(...).
    public static class TestDatabase
    {
        // Under Mono, once a test touches HttpRuntime the App.config sections are no longer read, so the
        // EF provider is registered in code before any test runs.
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void RegisterProvider() => DbConfiguration.SetConfiguration(new SQLiteConfiguration());

        class SQLiteConfiguration : DbConfiguration
        {
            public SQLiteConfiguration()
            {
                SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
                SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
                SetProviderServices("System.Data.SQLite.EF6", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            }
        }

        public static string Create()
        {
            var store = "Data Source=" + Path.Combine(Path.GetTempPath(), "bt-" + Guid.NewGuid().ToString("N") + ".db") + ";BinaryGUID=False;Foreign Keys=True";
            using (var connection = new SQLiteConnection(store))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BugTracker.sql"));
                command.ExecuteNonQuery();
            }
            return "metadata=res://*/BugTrackerModel.csdl|res://*/BugTrackerModel.ssdl|res://*/BugTrackerModel.msl;provider=System.Data.SQLite.EF6;provider connection string=\"" + store + "\"";
        }
    }
}
