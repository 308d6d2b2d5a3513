/*
 * Runs a caller-supplied SQL script on the set, open SQLite connection through the shared command
 * runner.
 */
using System.Data.SQLite;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public class SQLiteScriptCommand : DbCommandBase<SQLiteConnection>
    {
        internal virtual void Execute(string script)
        {
            RunCommand(script);
        }
    }
}
