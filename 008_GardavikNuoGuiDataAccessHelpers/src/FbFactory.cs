/*
 * Builds connections to an embedded Firebird database file with fixed credentials and pooling
 * switched off. CreateConnection only constructs the connection, leaving opening, closing and
 * disposal to the caller.
 */
using FirebirdSql.Data.FirebirdClient;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public static class FbFactory
    {
        public static FbConnection CreateConnection(string firebirdDbFileName)
        {
            return new FbConnection(CreateConnectionString(firebirdDbFileName));
        }

        public static string CreateConnectionString(string firebirdDbFileName)
        {
            // With pooling off, closing a connection ends it instead of handing it back to a pool.
            var connectionStringBuilder = new FbConnectionStringBuilder
                                          {
                                              Database = firebirdDbFileName,
                                              UserID = "SYSDBA",
                                              Password = "masterkey",
                                              ServerType = FbServerType.Embedded,
                                              Pooling = false
                                          };

            return connectionStringBuilder.ConnectionString;
        }
    }
}
