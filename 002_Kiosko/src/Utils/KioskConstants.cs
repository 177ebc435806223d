using System.IO;
using SQLite;

namespace Kiosko.Utils
{
    /// <summary>
    /// Settings for the local SQLite file that holds the kiosk configuration.
    /// </summary>
    public static class KioskConstants
    {
        public const string DatabaseFilename = "KioskSQLite.db3";

        public const SQLiteOpenFlags Flags =
            // open the database in read/write mode
            SQLiteOpenFlags.ReadWrite |
            // create the database if it doesn't exist
            SQLiteOpenFlags.Create |
            // allow database to be shared between multiple connections
            SQLiteOpenFlags.SharedCache;

        /// <summary>
        /// Resolved on each access from the app's private data directory, so the file lives with
        /// the installed app.
        /// </summary>
        public static string DatabasePath =>
            Path.Combine(Microsoft.Maui.Storage.FileSystem.AppDataDirectory, DatabaseFilename);
    }
}
