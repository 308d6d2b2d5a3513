/*
 * Creates, versions and upgrades project files whose Firebird database is read and changed through
 * one temporary copy. GetSafeConnection has ProjectFileZipper extract the project into
 * TempDatabasePath and returns an embedded connection to that copy. GetVersion reads the row
 * flagged actual. TryUpgrade backs the project up, runs the upgrade scripts between consecutive
 * ReleasedVersions entries, stamps the newest version, and has the zipper write the copy back into
 * the project. After reading or writing back, ClearTmpFiles deletes the copy, and every one of
 * these calls uses the same path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using Gardavik.NuoGui.DataAccess.Helpers.DatabaseScripts;
using log4net;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public static class DatabaseHelper
    {
        /// <summary>
        /// Chunk size for the copy loop in Create: at most 64 KiB is read and written per pass.
        /// </summary>
        private const int BUFFER_SIZE = 65536;
        private static readonly ILog Logger = LogManager.GetLogger(typeof (DatabaseHelper));
        private static readonly Version OldestSupportedVersion = new Version(0, 9, 2);
        /// <summary>
        /// Single working-copy path shared by GetSafeConnection, the zip step in TryUpgrade and
        /// ClearTmpFiles.
        /// </summary>
        private static readonly string TempDatabasePath = Path.GetTempPath() + "elements_copy.tmp";

        /// <summary>
        /// Must stay in ascending order with no duplicates. CurrentVersion takes the last entry,
        /// TryUpgrade walks the list front to back to chain upgrade scripts, and GetVersion falls
        /// back to the first entry. A new release is appended here and needs an upgrade script
        /// named from the previous entry to the new one.
        /// </summary>
        private static readonly List<Version> ReleasedVersions = new List<Version>
        {
            new Version(0, 2, 1, 0),
            new Version(0, 3, 0, 1),
            new Version(0, 3, 1, 0),
            new Version(0, 3, 2, 0),
            new Version(0, 3, 4, 0),
            new Version(0, 3, 5, 0),
            new Version(0, 3, 6, 0),
            new Version(0, 9, 0, 0),
            new Version(0, 9, 0, 1),
            new Version(0, 9, 0, 3),
            new Version(0, 9, 2, 0),
            new Version(0, 9, 7, 0),
            new Version(0, 9, 10, 0),
            new Version(0, 9, 17, 1),
            new Version(0, 9, 18, 2),
            new Version(0, 9, 19, 2),
            new Version(0, 9, 20, 1),
            new Version(0, 9, 20, 3),
            new Version(0, 9, 20, 5),
            new Version(0, 9, 28, 0),
            new Version(0, 9, 30, 0),
            new Version(0, 9, 31, 0),
            new Version(0, 9, 31, 1),
            new Version(0, 9, 31, 2),
            new Version(0, 9, 31, 3),
            new Version(0, 9, 31, 4),
            new Version(0, 9, 31, 5),
            new Version(0, 9, 31, 6),
            new Version(0, 9, 31, 7),
            new Version(0, 9, 31, 8),
            new Version(0, 9, 32, 0),
            new Version(0, 9, 34, 0),
            new Version(0, 9, 36, 0),
            new Version(0, 9, 37, 0),
            new Version(0, 9, 37, 1),
            new Version(0, 9, 37, 2),
            new Version(0, 9, 37, 3),
            new Version(1, 0, 0, 1),
            new Version(1, 0, 0, 2),
            new Version(1, 0, 0, 3),
            new Version(1, 0, 0, 4),
            new Version(1, 0, 0, 5),
            new Version(1, 0, 0, 6),
            new Version(1, 0, 0, 7),
            new Version(1, 0, 0, 8),
            new Version(1, 0, 0, 9),
            new Version(1, 0, 0, 10),
            new Version(1, 0, 0, 11),
            new Version(1, 0, 0, 12),
            new Version(1, 0, 0, 13),
            new Version(1, 0, 0, 14),
            new Version(1, 0, 0, 15),
            new Version(1, 0, 0, 16),
            new Version(1, 0, 0, 17),
            new Version(1, 0, 0, 18),
            new Version(1, 0, 0, 19),
            new Version(1, 0, 0, 20),
            new Version(1, 0, 0, 21),
            new Version(1, 0, 0, 22),
            new Version(1, 0, 0, 23),
            new Version(1, 0, 0, 24),
            new Version(1, 0, 0, 25),
            new Version(1, 0, 0, 26),
            new Version(1, 0, 0, 27),
            new Version(1, 0, 0, 28),
            new Version(1, 0, 0, 29),
            new Version(1, 0, 1, 0),
            new Version(1, 0, 1, 1),
            new Version(1, 0, 1, 2),
            new Version(1, 3, 0, 1),
            new Version(1, 3, 0, 2),
            new Version(1, 3, 0, 3),
            new Version(1, 3, 0, 4),
            new Version(1, 3, 0, 5),
            new Version(1, 3, 0, 6),
            new Version(1, 3, 0, 7),
            new Version(1, 3, 0, 8),
            new Version(1, 3, 0, 9),
            new Version(1, 3, 0, 10),
            new Version(1, 3, 0, 11),
            new Version(1, 3, 0, 12),
            new Version(1, 4, 0, 1),
            new Version(1, 4, 0, 2),
            new Version(1, 4, 0, 3),
            new Version(1, 4, 0, 4),
            new Version(1, 4, 0, 5),
            new Version(1, 4, 0, 6),
            new Version(1, 4, 0, 7),
            new Version(1, 4, 0, 8),
            new Version(1, 4, 0, 9),
            new Version(1, 4, 0, 10),
            new Version(1, 4, 0, 11),
            new Version(1, 4, 0, 12),
            new Version(1, 4, 0, 13),
            new Version(1, 4, 0, 14),
            new Version(1, 4, 0, 15),
            new Version(1, 4, 0, 16),
            new Version(1, 4, 0, 17),
            new Version(1, 4, 0, 18),
            new Version(1, 4, 0, 19),
            new Version(1, 4, 0, 20)
        };

        /// <summary>
        /// Appends .cfg to the given path, giving for example elements_copy.tmp.cfg, which
        /// ClearTmpFiles deletes along with the temp database.
        /// </summary>
        private static string GetConfigFilePath(string projectDatabaseFile)
        {
            return string.Format("{0}.cfg", projectDatabaseFile);
        }

        public static Version CurrentVersion
        {
            get
            {
                return ReleasedVersions[ReleasedVersions.Count - 1];
            }
        }

        /// <summary>
        /// Writes the new-project database held as a binary resource to fileName, replacing any
        /// existing file. The loop counts down the bytes left and reads at most BUFFER_SIZE at a
        /// time, so a 150000-byte resource is copied as 65536, 65536 and 18928 bytes.
        /// </summary>
        public static void Create(string fileName)
        {
            using (var reader = DBScriptHelper.CreateBinaryResourceReader(DBScriptHelper.NewProjectName))
            {
                using (var writer = new BinaryWriter(new FileStream(fileName, FileMode.Create)))
                {
                    long copied = reader.BaseStream.Length;
                    while (copied > 0)
                    {
                        int bufferLength = copied > BUFFER_SIZE ? BUFFER_SIZE : (int)copied;
                        byte[] buffer = reader.ReadBytes(bufferLength);
                        writer.Write(buffer);
                        copied -= bufferLength;
                    }
                }
            }
        }

        /// <summary>
        /// Tries to upgrade the project file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="backupFilePath">The created backup file path.</param>
        /// <exception cref="ProjectSaveException"></exception>
        public static bool TryUpgrade(string filePath, out string backupFilePath)
        {
            // GetVersion works on an extracted temporary copy and deletes it again before
            // returning, so GetSafeConnection below extracts the project afresh.
            Version currentVersion = GetVersion(filePath);

            //File is already up to date
            if (currentVersion == CurrentVersion)
            {
                backupFilePath = null;
                return false;
            }

            if (currentVersion < OldestSupportedVersion)
            {
                throw new ProjectVersionException(currentVersion, OldestSupportedVersion);
            }

            // A file saved by a newer release is refused too, so it is never restamped with an
            // older version.
            if (currentVersion > CurrentVersion)
            {
                throw new ProjectVersionException(currentVersion, CurrentVersion);
            }

            // Checked before the backup and the scripts, so a read-only project fails with
            // ProjectSaveException before any upgrade work is done.
            if (FileIsWriteProtected(filePath))
            {
                throw new ProjectSaveException(filePath, true);
            }

            //Creates the Backup File
            backupFilePath = String.Format("{0}_{1}.backup", filePath, currentVersion);
            // The backup path appends _<old version>.backup, e.g. proj_1.4.0.18.backup for proj.
            // An existing backup with that name is overwritten.
            File.Copy(filePath, backupFilePath, true);

            using (FbConnection conn = GetSafeConnection(filePath))
            {
                Version fromVersion = currentVersion;

                for (int i = 0; i < ReleasedVersions.Count; i++)
                {
                    Version toVersion = ReleasedVersions[i];
                    if (toVersion > fromVersion)
                    {
                        string fileName = DBScriptHelper.UpgradeScriptName(ReleasedVersions[i - 1], ReleasedVersions[i]);
                        // RunScript opens and closes conn itself, so the same connection serves
                        // every step and SetVersion.
                        RunScript(fileName, conn);
                        fromVersion = toVersion;
                    }
                }

                // Reached only after every script succeeded. A failing script throws
                // ProjectUpgradeException from RunScript before the zip below, so the project file
                // is not rewritten.
                SetVersion(conn, CurrentVersion, string.Empty);

                // Writes the upgraded temporary database back into the project file at filePath.
                var zipper = new ProjectFileZipper
                                 {
                                     DatabaseFilePath = TempDatabasePath,
                                     FilePath = filePath
                                 };
                zipper.Zip();
            }
            ClearTmpFiles();
            return true;
        }

        /// <summary>
        /// Opens the given database file directly, not the temporary copy, and runs the helper
        /// script on it.
        /// </summary>
        public static void RunNewProjectHelper(string fileName)
        {
            using (FbConnection conn = (FbConnection)CreateConnection(fileName))
            {
                RunScript(DBScriptHelper.HelperScriptName, conn);
            }
        }

        /// <summary>
        /// Loads the script text from resources, splits it into statements with FbScript, and
        /// executes them as one batch. The connection is opened here and always closed, so the
        /// caller must pass it closed. Any FbException becomes a ProjectUpgradeException naming the
        /// script, and a script with no statements executes nothing.
        /// </summary>
        private static void RunScript(string scriptName, FbConnection connection)
        {
            string fileText = DBScriptHelper.GetResourceText(scriptName);
            FbScript script = new FbScript(fileText);
            script.Parse();

            connection.Open();
            try
            {
                FbBatchExecution fbe = new FbBatchExecution(connection);
                foreach (string result in script.Results)
                {
                    Logger.Debug(result);
                    fbe.SqlStatements.Add(result);
                }

                if (fbe.SqlStatements.Count > 0)
                {
                    fbe.Execute();
                }
            }
            catch (FbException ex)
            {
                throw new ProjectUpgradeException(scriptName, ex);
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Builds a connection string for the embedded server on a local database file. Pooling is
        /// off, so closing a connection ends its attachment instead of keeping it in a pool.
        /// </summary>
        public static string BuildConnectionString(string firebirdDbFileName)
        {
            FbConnectionStringBuilder csb = new FbConnectionStringBuilder
                                                {
                                                    Database = firebirdDbFileName,
                                                    UserID = "SYSDBA",
                                                    Password = "masterkey",
                                                    ServerType = FbServerType.Embedded,
                                                    Pooling = false
                                                };
            return csb.ConnectionString;
        }

        public static Version GetVersion(string fileName)
        {
            Version result;

            //Retreive from db and get version
            using (FbConnection conn = GetSafeConnection(fileName))
            {
                result = GetVersion(conn);
            }

            ClearTmpFiles();

            return result;
        }

        /// <summary>
        /// Returns the version from the first row whose actual flag is 1. With no such row it
        /// returns the first listed release, 0.2.1.0. The connection is opened here, so it must be
        /// closed on entry.
        /// </summary>
        public static Version GetVersion(IDbConnection connection)
        {
            using (IDbCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = "SELECT Major, Minor, Build, Revision FROM Version WHERE actual = 1";
                connection.Open();

                using (IDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        int major = reader.GetInt32(0);
                        int minor = reader.GetInt32(1);
                        int build = reader.GetInt32(2);
                        int revision = reader.GetInt32(3);
                        return new Version(major, minor, build, revision);
                    }
                }
                connection.Close();
            }
            return ReleasedVersions[0];
        }

        /// <summary>
        /// Replaces the current version marker: clears actual on the old row and inserts newVersion
        /// with actual = 1. If description is non-empty, it is stored as ProductID on the new row,
        /// with single quotes doubled so they stay inside the SQL literal. All statements go in one
        /// batch, and the connection is closed even on failure.
        /// </summary>
        public static void SetVersion(IDbConnection connection, Version newVersion, string description)
        {
            connection.Open();
            try
            {
                FbBatchExecution fbe = new FbBatchExecution((FbConnection)connection);
                fbe.SqlStatements.Add("UPDATE version SET actual = 0 WHERE actual = 1");

                string insert = String.Format("INSERT INTO Version (Major, Minor,Build,Revision,Actual) VALUES ({0}, {1}, {2}, {3}, {4});",
                                              newVersion.Major, newVersion.Minor, newVersion.Build, newVersion.Revision, 1);
                fbe.SqlStatements.Add(insert);


                if (!string.IsNullOrEmpty(description))
                {
                    fbe.SqlStatements.Add(string.Format("UPDATE version SET ProductID = '{0}' WHERE actual = 1", description.Replace("'", "''")));    
                }
                
                fbe.Execute(true);
            } finally {
                connection.Close();
            }
            
        }

        #region Private Helpers

        /// <summary>
        /// Extracts the project into TempDatabasePath and returns an unopened connection to that
        /// copy. Callers open it as needed, and ClearTmpFiles removes the copy afterwards.
        /// </summary>
        private static FbConnection GetSafeConnection(string projectFilePath)
        {
            var zipper = new ProjectFileZipper
            {
                FilePath = projectFilePath,
                DatabaseFilePath = TempDatabasePath
            };

            zipper.Extract();
            return (FbConnection)CreateConnection(TempDatabasePath);
        }

        /// <summary>
        /// Deletes the temp database and its .cfg companion, skipping either one that does not
        /// exist.
        /// </summary>
        private static void ClearTmpFiles()
        {
            //remove tmp files
            if (File.Exists(TempDatabasePath))
            {
                File.Delete(TempDatabasePath);
            }
            var configFilePath = GetConfigFilePath(TempDatabasePath);
            if (File.Exists(configFilePath))
            {
                File.Delete(configFilePath);
            }
        }

        private static bool FileIsWriteProtected(string fileName)
        {
            // Masks the file attributes with ReadOnly; any nonzero result converts to true.
            return Convert.ToBoolean(File.GetAttributes(fileName) & FileAttributes.ReadOnly);
        }
        /// <summary>
        /// Returns an unopened connection that the caller owns and disposes.
        /// </summary>
        public static IDbConnection CreateConnection(string firebirdDbFileName)
        {
            var connectionString = BuildConnectionString(firebirdDbFileName);
            return new FbConnection(connectionString);
        }

        #endregion;
    }
}
