/*
 * Builds SQLite connection strings and unopened connections, either for a database file or for a
 * private in-memory database, and creates a new project database file from an embedded resource.
 */
using System.Data.SQLite;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public static class SQLiteFactory
    {
        public static SQLiteConnection CreateConnection(string sqLiteDbFileName)
        {
            return new SQLiteConnection(CreateConnectionString(sqLiteDbFileName));
        }

        public static SQLiteConnection CreateConnectionToDatabaseInMemory()
        {
            return new SQLiteConnection(CreateConnectionStringToDatabaseInMemory());
        }

        public static string CreateConnectionString(string sqLiteDbFileName)
        {
            // Foreign key enforcement is switched on in the string because SQLite applies it per
            // connection; pooling is off so closing a connection ends it.
            var connectionStringBuilder = new SQLiteConnectionStringBuilder
                                          {
                                              DataSource = sqLiteDbFileName,
                                              Version = 3,
                                              ForeignKeys = true,
                                              Pooling = false
                                          };

            return connectionStringBuilder.ConnectionString;
        }

        public static string CreateConnectionStringToDatabaseInMemory()
        {
            var connectionStringBuilder = new SQLiteConnectionStringBuilder();

            // Each :memory: connection gets its own empty database that disappears when the
            // connection closes; pooling is left at the builder default here.
            connectionStringBuilder.DataSource = ":memory:";
            connectionStringBuilder.Version = 3;
            connectionStringBuilder.ForeignKeys = true;
            connectionStringBuilder.Add("New", true);

            return connectionStringBuilder.ConnectionString;
        }

        public static void CreateElementsDatabase(string sqLiteDbFileName)
        {
            // Writes the resource bytes as the whole file, replacing any existing file at that
            // path.
            System.IO.File.WriteAllBytes(sqLiteDbFileName, Properties.Resources.NewProject);
        }
    }
}
