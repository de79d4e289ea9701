using System;
using Database.Tests;

namespace ProductDatabase
{
    /// <summary>
    /// Creates a database the way the program does (Create, then the version check that stamps it) and
    /// prints its connection string; the database is left for the caller.
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            var db = new TestDatabase();
            if (!db.Created || !db.Provider.GetVersionDatabase())
                return 1;
            Console.WriteLine($"Host=127.0.0.1;Username={db.Model.DatabaseLogin};Password={db.Model.DatabasePassword};Database={db.Name}");
            return 0;
        }
    }
}
