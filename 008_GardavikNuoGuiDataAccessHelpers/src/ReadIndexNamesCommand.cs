using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    /// <summary>
    /// Lists the names of all indexes that SQLite reports for one table.
    /// </summary>
    public class ReadIndexNamesCommand : DbCommandBase<SQLiteConnection>
    {
        public virtual IList<string> Read(string tableName)
        {
            ValidateConnection();

            var indexNames = new List<string>();

            using (var command = Connection.CreateCommand())
            {
                command.CommandText = string.Format(CultureInfo.InvariantCulture, "PRAGMA index_list(\"{0}\")",
                    (tableName ?? string.Empty).Replace("\"", "\"\""));

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Column 1 of index_list is the index name. Trailing spaces are trimmed so
                        // names compare equal to generated ones.
                        indexNames.Add(reader.GetString(1).TrimEnd(' '));
                    }
                }
            }

            return indexNames;
        }
    }
}
