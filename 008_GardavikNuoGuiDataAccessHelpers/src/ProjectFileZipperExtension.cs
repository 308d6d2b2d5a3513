/*
 * Opens a connection to the single database a ProjectFileZipper has on disk, choosing Firebird or
 * SQLite by which derived file exists. Both existing or neither raises InvalidOperationException.
 * The returned connection is already open and is the caller's to close and dispose.
 */
using System;
using System.Data;
using System.IO;
using Gardavik.NuoGui.DataAccess.Helpers.Properties;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public static class ProjectFileZipperExtension
    {
        public static IDbConnection OpenDbConnection(this ProjectFileZipper zipper)
        {
            if (zipper == null)
            {
                throw new ArgumentNullException("zipper");
            }

            IDbConnection connection;
            var fbDbExists = File.Exists(zipper.FirebirdDbFilePath);
            var sqliteDbExists = File.Exists(zipper.SQLiteDbFilePath);
            if (fbDbExists && !sqliteDbExists)
            {
                connection = FbFactory.CreateConnection(zipper.FirebirdDbFilePath);
            }
            else if (!fbDbExists && sqliteDbExists)
            {
                connection = SQLiteFactory.CreateConnection(zipper.SQLiteDbFilePath);
            }
            else
            {
                throw new InvalidOperationException(Resources.Exception_UnknownPersistence);
            }

            connection.Open();
            return connection;
        }
    }
}
