/*
 * Exercises the project-file layer directly. Helpers write databases in the older SQLite or
 * Firebird layout and zip them into .vp files; the tests then extract, inspect, update and reopen
 * them. Each test instance gets its own temp folder and registers ApplicationSettings with
 * TempLocation inside it, so files the updater leaves behind can be counted. The updater is
 * expected to read the active Version row, refuse versions it cannot handle, run its steps,
 * rewrite the .vp in place and clean up extracted and temporary files.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Ionic.Zip;
using Xunit;

namespace Gardavik.NuoGui.DataAccess.Helpers.Tests
{
    public class ProjectFileTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test works under a fresh folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "pft" + Guid.NewGuid().ToString("N"));

        public ProjectFileTests()
        {
            Directory.CreateDirectory(_folder);
            // Registered before any zipper or updater runs, because they take their temp location
            // from these settings; the folder is created next so it exists when first used.
            ServiceLocator.Container.Register(new ApplicationSettings(new NameValueCollection { { "TempLocation", Path.Combine(_folder, "temp") } }));
            Directory.CreateDirectory(Path.Combine(_folder, "temp"));
        }

        public void Dispose()
        {
            // One test marks a file read-only, and Directory.Delete cannot remove read-only files,
            // so attributes are cleared first.
            foreach (var file in Directory.GetFiles(_folder, "*", SearchOption.AllDirectories))
            {
                File.SetAttributes(file, FileAttributes.Normal);
            }
            Directory.Delete(_folder, true);
        }

        // A project as an older program saved it: a Version table with its active row, one table
        // with a foreign key and the index that the updater drops.
        private string SaveProject(string name, Version version)
        {
            var database = Path.Combine(_folder, "work", name + ".sqlite3");
            Directory.CreateDirectory(Path.GetDirectoryName(database));
            using (var connection = SQLiteFactory.CreateConnection(database))
            {
                connection.Open();
                Execute(connection, "CREATE TABLE Version(Major INT not null, Minor INT not null, Build INT not null, Revision INT not null, ProductID VARCHAR(50), Actual INT not null)");
                Execute(connection, string.Format("INSERT INTO Version VALUES ({0}, {1}, {2}, {3}, NULL, 1)", version.Major, version.Minor, version.Build, version.Revision));
                Execute(connection, "CREATE TABLE Building(Id INT PRIMARY KEY, Name TEXT)");
                Execute(connection, "CREATE TABLE Room(Id INT PRIMARY KEY, BuildingId INT REFERENCES Building(Id))");
                Execute(connection, "CREATE INDEX IX_FK_Room_BuildingId ON Room (BuildingId)");
                // Two statements in one command; SQLite runs both.
                Execute(connection, "INSERT INTO Building VALUES (1, 'School'); INSERT INTO Room VALUES (7, 1)");
            }
            // Settings file with the database's base name; the zipper stores it as the cfg entry
            // and restores it on extraction.
            File.WriteAllText(Path.ChangeExtension(database, ".cfg"), "settings");

            var zipper = new ProjectFileZipper { FilePath = Path.Combine(_folder, name + ".vp"), SQLiteDbFilePath = database };
            zipper.Zip();
            // Deletes the working database and settings after zipping, so only the copy inside the
            // .vp remains.
            zipper.RemoveExtractedFiles();
            return zipper.FilePath;
        }

        private static void Execute(SQLiteConnection connection, string sql)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        private static List<string> Query(SQLiteConnection connection, string sql)
        {
            var rows = new List<string>();
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Joins a row's values with single spaces; a NULL becomes an empty string,
                        // so a NULL column shows as a double space, as in "3 12 0 9  1".
                        rows.Add(string.Join(" ", Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue)));
                    }
                }
            }
            return rows;
        }

        // A project of the last Firebird version: the database zipped under its old entry name.
        private string SaveFirebirdProject(string name)
        {
            var database = Path.Combine(_folder, "work", name + ".fdb");
            Directory.CreateDirectory(Path.GetDirectoryName(database));
            FbConnection.CreateDatabase(FbFactory.CreateConnectionString(database));
            using (var connection = FbFactory.CreateConnection(database))
            {
                connection.Open();
                foreach (var sql in new[]
                {
                    "CREATE TABLE Version(Major INT not null, Minor INT not null, Build INT not null, Revision INT not null, ProductID VARCHAR(50), Actual INT not null)",
                    "INSERT INTO Version VALUES (1, 6, 0, 15, NULL, 0)",
                    "INSERT INTO Version VALUES (1, 6, 0, 16, 'fb', 1)"
                })
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = sql;
                        command.ExecuteNonQuery();
                    }
                }
            }

            var zipper = new ProjectFileZipper { FilePath = Path.Combine(_folder, name + ".vp"), FirebirdDbFilePath = database };
            zipper.Zip();
            // Removed by hand so the archive is the only copy.
            File.Delete(database);
            return zipper.FilePath;
        }

        [Fact]
        public void ProjectFileZipsAndExtractsItsDatabaseAndSettings()
        {
            var filePath = SaveProject("house", new Version(3, 12, 0, 9));
            using (var zip = ZipFile.Read(filePath))
            {
                // Entry names are fixed rather than taken from the project name "house"; ordinal
                // order puts uppercase E before c.
                Assert.Equal(new[] { "Elements.sqlite3", "cfg" }, zip.Entries.Select(x => x.FileName).OrderBy(x => x, StringComparer.Ordinal).ToArray());
            }
            Assert.False(File.Exists(Path.Combine(_folder, "work", "house.sqlite3")));

            var zipper = new ProjectFileZipper { FilePath = filePath };
            var extractFolder = Path.Combine(_folder, "open");
            zipper.Extract(extractFolder);
            // On extraction the entries are renamed after the .vp file: house.sqlite3 and
            // house.cfg.
            Assert.Equal(Path.Combine(extractFolder, "house.sqlite3"), zipper.SQLiteDbFilePath);
            Assert.Equal("settings", File.ReadAllText(Path.Combine(extractFolder, "house.cfg")));
            using (var connection = (SQLiteConnection)zipper.OpenDbConnection())
            {
                Assert.Equal(new[] { "1 School" }, Query(connection, "SELECT Id, Name FROM Building"));
            }
            Assert.True(new ProjectFileInfo().IsCurrentVersion(zipper));

            zipper.RemoveExtractedFiles();
            // Removing the extracted files takes the whole extract folder with them.
            Assert.False(Directory.Exists(extractFolder));
        }

        [Fact]
        public void ANewProjectDatabaseIsOfTheCurrentVersionAndVacuumShrinksIt()
        {
            var zipper = new ProjectFileZipper { FilePath = Path.Combine(_folder, "new.vp"), SQLiteDbFilePath = Path.Combine(_folder, "new.sqlite3") };
            // A newly created database already carries the current version, so it needs no update.
            SQLiteFactory.CreateElementsDatabase(zipper.SQLiteDbFilePath);
            Assert.True(new ProjectFileInfo().IsCurrentVersion(zipper));
            var empty = new FileInfo(zipper.SQLiteDbFilePath).Length;

            using (var connection = SQLiteFactory.CreateConnection(zipper.SQLiteDbFilePath))
            {
                connection.Open();
                // Writes 2000 rows of 500 characters each, about 1 MB, and then deletes them;
                // SQLite keeps the freed pages, so the file stays large until it is vacuumed.
                Execute(connection, "CREATE TABLE Note(Text TEXT); WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 2000) INSERT INTO Note SELECT printf('%0500d', i) FROM n; DELETE FROM Note");
            }
            var size = new FileInfo(zipper.SQLiteDbFilePath).Length;
            new SQLiteVacuumCleaner().Clean(zipper.SQLiteDbFilePath);
            // Vacuum must undo at least 90% of the growth: if the rows grew the file by 1,000,000
            // bytes, less than 100,000 may remain.
            Assert.True(new FileInfo(zipper.SQLiteDbFilePath).Length - empty < (size - empty) / 10);
        }

        [Fact]
        public void ZipRefusesNoDatabaseOrTwoDatabases()
        {
            var work = Path.Combine(_folder, "work");
            Directory.CreateDirectory(work);
            var zipper = new ProjectFileZipper { FilePath = Path.Combine(_folder, "p.vp"), SQLiteDbFilePath = Path.Combine(work, "p.sqlite3") };
            // Neither database file exists yet, so Zip refuses.
            Assert.Throws<InvalidOperationException>(() => zipper.Zip());

            File.WriteAllText(zipper.SQLiteDbFilePath, "x");
            File.WriteAllText(zipper.FirebirdDbFilePath, "x");
            // The Firebird path is derived from the SQLite path by swapping the extension for
            // .fdb.
            Assert.Equal(Path.Combine(work, "p.fdb"), zipper.FirebirdDbFilePath);
            Assert.Throws<InvalidOperationException>(() => zipper.Zip());
            // With both databases present, Zip throws before writing any archive.
            Assert.False(File.Exists(zipper.FilePath));
        }

        [Fact]
        public void OpeningAnOlderFileRunsTheUpdateStepsUpToTheCurrentVersion()
        {
            var filePath = SaveProject("old", new Version(3, 12, 0, 7));
            var zipper = new ProjectFileZipper { FilePath = filePath };
            Assert.Equal(new Version(3, 12, 0, 7), new ProjectFileInfo().GetVersion(zipper));

            ProjectFileUpdaterFactory.Create().Update(zipper);

            // Update cleans up after itself: nothing stays extracted and the temp folder is empty.
            Assert.False(zipper.HasExtracted);
            Assert.Empty(Directory.GetFiles(Path.Combine(_folder, "temp")));
            var reopened = new ProjectFileZipper { FilePath = filePath };
            reopened.Extract(Path.Combine(_folder, "open"));
            using (var connection = (SQLiteConnection)reopened.OpenDbConnection())
            {
                Assert.Equal(new[] { "3 12 0 7 0", "3 12 0 8 0", "3 12 0 9 1" },
                    Query(connection, "SELECT Major, Minor, Build, Revision, Actual FROM Version ORDER BY Revision"));
                // One step drops the IX_FK_ indexes, while the room rows and their foreign key
                // values survive.
                Assert.Empty(Query(connection, "SELECT name FROM sqlite_master WHERE type = 'index' AND name LIKE 'IX_FK_%'"));
                Assert.Equal(new[] { "7 1" }, Query(connection, "SELECT Id, BuildingId FROM Room"));
            }
            Assert.Equal("settings", File.ReadAllText(reopened.ConfigurationFilePath));
            Assert.Equal(ProjectFileUpdaterFactory.CurrentVersion, new ProjectFileInfo().GetVersion(reopened));
            reopened.RemoveExtractedFiles();
        }

        [Fact]
        public void UpdateRefusesNewerAndTooOldVersions()
        {
            var updater = ProjectFileUpdaterFactory.Create();

            var newer = Assert.Throws<ProjectVersionException>(() => updater.Update(new ProjectFileZipper { FilePath = SaveProject("newer", new Version(3, 13, 0, 0)) }));
            Assert.Equal(VersionValidationResult.NewerThanCurrent, newer.ComparisonResult);
            Assert.Equal(ProjectFileUpdaterFactory.CurrentVersion, newer.ReferenceVersion);

            var old = Assert.Throws<ProjectVersionException>(() => updater.Update(new ProjectFileZipper { FilePath = SaveProject("ancient", new Version(0, 9, 0, 3)) }));
            Assert.Equal(VersionValidationResult.NoLongerSupported, old.ComparisonResult);
            Assert.Equal(new Version(0, 9, 2, 0), old.ReferenceVersion);
            // No copy of a refused file is left in the temp folder.
            Assert.Empty(Directory.GetFiles(Path.Combine(_folder, "temp")).Where(x => x.EndsWith(".vp")));
        }

        [Fact]
        public void UpdateRefusesReadOnlyFilesAndFilesThatAreNoProject()
        {
            var updater = ProjectFileUpdaterFactory.Create();
            var readOnly = SaveProject("locked", new Version(3, 12, 0, 8));
            File.SetAttributes(readOnly, FileAttributes.ReadOnly);
            // A read-only file cannot be rewritten, so the updater refuses it with a diagnostic
            // key.
            var locked = Assert.Throws<DiagnosticException>(() => updater.Update(new ProjectFileZipper { FilePath = readOnly }));
            Assert.Equal(ErrorKey.Core_FileOperationNotPermitted, locked.LogEvent.Id);

            var text = Path.Combine(_folder, "notes.txt");
            File.WriteAllText(text, "no project");
            // The setter itself rejects this file; the same text under a .vp name passes the
            // setter and only fails during the update, as the last test shows.
            Assert.Throws<ArgumentException>(() => new ProjectFileZipper { FilePath = text });

            var emptyZip = Path.Combine(_folder, "empty.vp");
            using (var zip = new ZipFile())
            {
                zip.AddEntry("readme", "no database");
                zip.Save(emptyZip);
            }
            // A valid zip with no database entry is refused during the update.
            Assert.Throws<InvalidOperationException>(() => updater.Update(new ProjectFileZipper { FilePath = emptyZip }));
        }
        [Fact]
        public void OpeningAFirebirdFileMovesItToSQLite()
        {
            var filePath = SaveFirebirdProject("firebird");
            var zipper = new ProjectFileZipper { FilePath = filePath };
            Assert.Equal(new Version(1, 6, 0, 16), new ProjectFileInfo().GetVersion(zipper));

            // The Firebird database is converted to SQLite and the archive is rewritten.
            ProjectFileUpdaterFactory.Create().Update(zipper);

            using (var zip = ZipFile.Read(filePath))
            {
                // Only the SQLite entry remains; the Firebird entry is gone.
                Assert.Equal(new[] { "Elements.sqlite3" }, zip.Entries.Select(x => x.FileName).ToArray());
            }
            var reopened = new ProjectFileZipper { FilePath = filePath };
            reopened.Extract(Path.Combine(_folder, "open"));
            Assert.False(File.Exists(reopened.FirebirdDbFilePath));
            using (var connection = (SQLiteConnection)reopened.OpenDbConnection())
            {
                var versions = Query(connection, "SELECT Major, Minor, Build, Revision, ProductID, Actual FROM Version");
                Assert.Equal(new[] { "1 6 0 15  0", "1 6 0 16 fb 0", "1 6 0 100  0" }, versions.Take(3).ToArray());
                // After the further SQLite steps, the last row, and the only active one, is
                // 3.12.0.9.
                Assert.Equal("3 12 0 9  1", versions.Last());
            }
            reopened.RemoveExtractedFiles();
        }

        [Fact]
        public void AFileThatIsNeitherZipNorDatabaseIsRefused()
        {
            var filePath = Path.Combine(_folder, "text.vp");
            File.WriteAllText(filePath, "no project");
            // The file is not a zip, so the update reaches the Firebird client, and that client's
            // exception comes through unchanged.
            Assert.Throws<FbException>(() => ProjectFileUpdaterFactory.Create().Update(new ProjectFileZipper { FilePath = filePath }));
        }
    }
}
