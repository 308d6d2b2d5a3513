/*
 * Runs SQLite's VACUUM on the set, open connection to rebuild the database file.
 */
using System.Data.SQLite;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public class VacuumCommand : DbCommandBase<SQLiteConnection>
    {
        public virtual void Vacuum()
        {
            RunCommand("VACUUM");
        }
    }
}
