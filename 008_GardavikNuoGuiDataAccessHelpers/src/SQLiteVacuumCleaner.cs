/*
 * Compacts a SQLite database by running VACUUM, either on a file through a connection it opens and
 * disposes itself or on a connection the caller supplies and keeps.
 */
using System.Data;
using System.Data.SQLite;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public class SQLiteVacuumCleaner
    {
        private readonly VacuumCommand _vacuumCommand;

        public SQLiteVacuumCleaner()
            : this(new VacuumCommand())
        {
        }

        internal SQLiteVacuumCleaner(VacuumCommand vacuumCommand)
        {
            _vacuumCommand = vacuumCommand;
        }

        public virtual void Clean(string sqliteFile)
        {
            using (var connection = SQLiteFactory.CreateConnection(sqliteFile))
            {
                connection.Open();
                Clean(connection);
            }
        }

        public virtual void Clean(IDbConnection connection)
        {
            // One VacuumCommand is reused, so its connection is replaced on every call; a
            // connection of another provider fails the cast.
            _vacuumCommand.Connection = (SQLiteConnection) connection;
            _vacuumCommand.Vacuum();
        }
    }
}
