/*
 * Returns the names of the user tables in the connected SQLite database, sorted by name, with
 * trailing spaces trimmed.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public class ReadTableNamesCommand : DbCommandBase<SQLiteConnection>
    {
        public virtual IList<string> Read()
        {
            ValidateConnection();

            var tableNames = new List<string>();

            using (var command = Connection.CreateCommand())
            {
                // The type filter drops views, indexes and triggers, and the seven-character
                // prefix test drops SQLite's internal tables such as sqlite_sequence.
                command.CommandText = "SELECT name " +
                                      " FROM sqlite_master " +
                                      " WHERE type='table' AND substr(name, 1, 7) <> 'sqlite_' " +
                                      " ORDER BY name;";

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        tableNames.Add(reader.GetString(0).TrimEnd(' '));
                    }
                }
            }

            return tableNames;
        }
    }
}
