using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Collections;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    internal class ReadForeignKeyCommand : DbCommandBase<SQLiteConnection>
    {
        internal virtual IList<ForeignKeyReference> Read(string tableName)
        {
            ValidateConnection();

            var foreignKeyReferences = new List<ForeignKeyReference>();

            using (var command = Connection.CreateCommand())
            {
                // The name is wrapped in double quotes with inner quotes doubled, e.g. a"b becomes
                // "a""b"; a null name is queried as an empty name.
                command.CommandText = string.Format(CultureInfo.InvariantCulture, "PRAGMA foreign_key_list(\"{0}\")",
                    (tableName ?? string.Empty).Replace("\"", "\"\""));

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var foreignKeyReference = new ForeignKeyReference
                                                  {
                                                      TableName = tableName,
                                                      ReferencedTableName = reader.GetString(2),
                                                      ColumnName = reader.GetString(3)
                                                  };
                        foreignKeyReferences.Add(foreignKeyReference);
                    }
                }
            }

            return foreignKeyReferences;
        }
    }
}
