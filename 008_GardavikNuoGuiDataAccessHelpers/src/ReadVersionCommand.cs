/*
 * Reads the active version from the Version table. It returns true with the four fields of the
 * first row whose actual flag is 1, or false with a null version when no such row exists. Any
 * further flagged rows are not read.
 */
using System;
using System.Data;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public class ReadVersionCommand : DbCommandBase<IDbConnection>
    {
        public virtual bool TryRead(out Version activeVersion)
        {
            ValidateConnection();

            using (var command = Connection.CreateCommand())
            {
                command.CommandText = @"SELECT Major, Minor, Build, Revision FROM Version WHERE actual = 1"; // cheaper query then using select count(*)

                using (var reader = command.ExecuteReader())
                {
                    if (reader.Read())
                        activeVersion = new Version(reader.GetInt32(0), reader.GetInt32(1), reader.GetInt32(2), reader.GetInt32(3));
                    else
                        activeVersion = null;
                }
            }

            // None version found
            return activeVersion != null;
        }
    }
}
