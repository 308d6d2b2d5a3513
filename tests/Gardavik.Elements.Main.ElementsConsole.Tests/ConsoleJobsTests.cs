/*
 * Runs the built console program as a child process for each job and checks what it writes to
 * standard output and standard error, its exit code, and the rooms stored in any project it
 * writes. Every run gets a fresh folder under one temporary root, with both drawings copied in, so
 * the relative paths resolve against that folder. The class fixture runs the CAD import once, and
 * its project file is copied into new folders for the jobs that read a project. Rooms opens a
 * written project, queries its database and then removes the extracted files.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Gardavik.NuoGui.DataAccess.Helpers;
using Gardavik.Elements.Presenters.Console;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardavik.Elements.Main.ElementsConsole.Tests
{
    /// <summary>
    /// The console's jobs, each run as a user runs them: the built program under Mono, in a folder of its own, with
    /// relative paths. drawing.dxf is 009's plan: rooms "1.01:Woonkamer" (with a door) and "1.02:Keuken" on layer
    /// Verdieping1. The fixture runs the CAD import once; its project is the input of the other project jobs.
    /// </summary>
    public class ConsoleJobsTests : IClassFixture<ConsoleJobsTests.CadImport>
    {
        /// <summary>
        /// The usage block is recognised by this text. Tests check that it appears on standard
        /// output, and also that it is absent where the program must not print usage.
        /// </summary>
        private const string Usage = "parameter usage:";
        /// <summary>
        /// One root per test run. Because it is static, every test's folders and the fixture's
        /// folder share it, and the fixture's Dispose removes all of them at once after the class
        /// has finished.
        /// </summary>
        private static readonly string Root = Path.Combine(Path.GetTempPath(), "elc" + Guid.NewGuid().ToString("N"));
        private readonly CadImport _cadImport;

        public ConsoleJobsTests(CadImport cadImport)
        {
            _cadImport = cadImport;
        }

        /// <summary>
        /// xUnit creates this once for the whole class and disposes it after the class's last test.
        /// </summary>
        public class CadImport : IDisposable
        {
            /// <summary>
            /// As a field initializer, the import runs when the fixture is created, before any
            /// test. Kelder is listed although the drawing has no such layer, so the run's output
            /// carries a warning.
            /// </summary>
            public readonly Run Run = Start(NewFolder(), "-import", "drawing.dxf", "-names", "1", "-doors", "1", "-layers", "Verdieping1|Kelder", "-export", "new.vp");
            public string Project => Path.Combine(Run.Folder, "new.vp");

            /// <summary>
            /// Deletes the shared root recursively, including every test's folder, so this must
            /// stay the last use of Root.
            /// </summary>
            public void Dispose() => Directory.Delete(Root, true);
        }

        public class Run
        {
            /// <summary>
            /// Output and Errors each hold the whole stream, read up to its end.
            /// </summary>
            public string Folder, Output, Errors;
            public int ExitCode;
        }

        private static string NewFolder()
        {
            // A random subfolder per run keeps runs from seeing each other's files. Both drawings
            // are copied from the test output folder, so they must be deployed there.
            var folder = Directory.CreateDirectory(Path.Combine(Root, Guid.NewGuid().ToString("N"))).FullName;
            foreach (var drawing in new[] { "drawing.dxf", "house.dxf" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, drawing), Path.Combine(folder, drawing));
            }
            return folder;
        }

        private static Run Start(string folder, params string[] args)
        {
            // The executable is found by walking four folders up from the test output folder into
            // bin. Moving either folder breaks every test.
            var program = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin", "Gardavik.Elements.Main.ElementsConsole.exe"));
            // Each argument is wrapped in double quotes, so a value that contains spaces reaches
            // the program as one argument.
            var start = new ProcessStartInfo("mono", "\"" + program + "\" " + string.Join(" ", args.Select(arg => "\"" + arg + "\"")))
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (var process = Process.Start(start))
            {
                // Standard error is drained asynchronously while standard output is read
                // synchronously. Reading them one after the other could block if the child fills
                // the unread pipe and waits.
                var errors = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd();
                // WaitForExit comes after both reads, so ExitCode is available and both streams
                // have already reached their end.
                process.WaitForExit();
                return new Run { Folder = folder, Output = output, Errors = errors.Result, ExitCode = process.ExitCode };
            }
        }

        private static Run StartOnProject(string project, params string[] args)
        {
            var folder = NewFolder();
            // The project is always copied in as project.vp, the name that the jobs run on it
            // pass.
            File.Copy(project, Path.Combine(folder, "project.vp"));
            return Start(folder, args);
        }

        /// <summary>
        /// Splits only on '\n' and drops empty entries, so the trailing newline adds no line. A
        /// '\r' before a '\n' would stay on its line.
        /// </summary>
        private static string[] Lines(string text) => text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

        /// <summary>
        /// Each row's first column is read as a string. The default query yields "number:name" in
        /// room-number order, for example "1.01:Woonkamer".
        /// </summary>
        private static List<string> Rooms(string project, string query = "SELECT RoomNumber || ':' || Name FROM Room ORDER BY RoomNumber")
        {
            var zipper = new ProjectFileZipper { FilePath = project };
            // The project is an archive, so it is extracted into an "open" folder beside it before
            // its database can be opened.
            zipper.Extract(Path.Combine(Path.GetDirectoryName(project), "open"));
            var rooms = new List<string>();
            using (var connection = (SQLiteConnection)zipper.OpenDbConnection())
            using (var command = new SQLiteCommand(query, connection))
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    rooms.Add(reader.GetString(0));
                }
            }
            // Runs after the using blocks have closed the reader, command and connection, so the
            // extracted database is no longer held open.
            zipper.RemoveExtractedFiles();
            return rooms;
        }

        [Fact]
        public void WithoutArgumentsTheUsageIsShownWithItsExitCode()
        {
            var run = Start(NewFolder());

            Assert.Contains("No arguments to parse!", run.Errors);
            Assert.Contains(Usage, run.Output);
            // Each failure kind has its own exit code in these tests: 2 here, 3 for an unknown
            // switch, 4 for a missing import file, 1 for an import that fails, and 0 on success.
            Assert.Equal(2, run.ExitCode);
        }

        [Fact]
        public void AnUnknownSwitchIsNamedAndTheUsageShownWithItsExitCode()
        {
            var run = Start(NewFolder(), "-import", "drawing.dxf", "-scale", "2");

            Assert.Contains("Unrecognized argument: -scale value: 2", run.Errors);
            Assert.Contains(Usage, run.Output);
            Assert.Equal(3, run.ExitCode);
        }

        [Fact]
        public void AMissingImportFileIsReportedWithItsExitCode()
        {
            var run = Start(NewFolder(), "-import", "missing.vp");

            Assert.Contains("Warning: import file missing.vp doesn't exist!", run.Errors);
            // A missing file is reported without the usage text, unlike the argument errors above.
            Assert.DoesNotContain(Usage, run.Output);
            Assert.Equal(4, run.ExitCode);
        }

        [Fact]
        public void ADrawingBecomesANewProjectWithTheRoomsOfItsLayers()
        {
            var run = _cadImport.Run;

            // The absent Kelder layer only produces a warning and the import still succeeds. The
            // export line shows the full path of the written file.
            Assert.Equal(new[] { "Importing project: drawing.dxf", "Warning: layer Kelder not found", "...succes", "Exporting project " + _cadImport.Project, "...succes" }, Lines(run.Output));
            Assert.Equal(0, run.ExitCode);
            Assert.Equal(new[] { "1.01:Woonkamer", "1.02:Keuken" }, Rooms(_cadImport.Project));
        }

        /// <summary>
        /// house.dxf: a hall 6 x 5 m (0.01) and a storage room 4 x 5 m (0.02) on layer BG, an attic 10 x 5 m (1.01) over
        /// both on V1. The attic's floor is split over the two ceilings and each part linked to its room below.
        /// </summary>
        [Fact]
        public void RoomsOfADrawingAreLinkedWhereTheyTouchAlsoInPart()
        {
            var run = Start(NewFolder(), "-import", "house.dxf", "-names", "1", "-layers", "BG|V1", "-export", "house.vp");

            Assert.Equal(0, run.ExitCode);
            // Joins each stitched cell face to the room that owns the face it is stitched to. The
            // condition o.RoomNumber > r.RoomNumber keeps one row per pair, with the lower number
            // first. The floors are the hall's 6 x 5 = 30 and the store's 4 x 5 = 20, which
            // together make the attic's 10 x 5 = 50.
            Assert.Equal(new[] { "0.01-0.02:Wall:16.25", "0.01-1.01:Floor:30.0", "0.02-1.01:Floor:20.0" }, Rooms(Path.Combine(run.Folder, "house.vp"),
                "SELECT r.RoomNumber || '-' || o.RoomNumber || ':' || p.BuildingPartType || ':' || t.AreaPriority FROM CellFace f " +
                "JOIN Room r ON r.CellID = f.CellID JOIN CellFace s ON s.ID = f.StitchID JOIN Room o ON o.CellID = s.CellID AND o.RoomNumber > r.RoomNumber " +
                "JOIN BuildingPart p ON p.ID = f.BuildingPartID JOIN VariantAreaInfo v ON v.AreaInfoID = p.AreaInfoID " +
                "JOIN TypedAreaData t ON t.VariantAreaInfoID = v.ID AND t.Type = 'CentreToCentreDimensions' ORDER BY r.RoomNumber, o.RoomNumber"));
        }

        [Fact]
        public void AProjectIsOpenedAndSavedUnderAnotherName()
        {
            // The fixture's project is read and saved under another name in a fresh folder, so the
            // fixture's own file is left untouched.
            var run = StartOnProject(_cadImport.Project, "-import", "project.vp", "-export", "copy.vp");

            var copy = Path.Combine(run.Folder, "copy.vp");
            Assert.Equal(new[] { "Importing project: project.vp", "...succes", "Exporting project " + copy, "...succes" }, Lines(run.Output));
            Assert.Equal(0, run.ExitCode);
            Assert.Equal(new[] { "1.01:Woonkamer", "1.02:Keuken" }, Rooms(copy));
        }

        [Fact]
        public void AProjectExportedToTestDataIsImportedIntoANewProjectWithItsRoomsAndAnUnreadableFileFails()
        {
            var export = StartOnProject(_cadImport.Project, "-import", "project.vp", "-export", "house.tst");
            // The import runs in the export's folder, where house.tst was written.
            var import = Start(export.Folder, "-import", "house.tst", "-export", "back.vp");

            Assert.Equal(new[] { "Importing project: house.tst", "...succes", "Exporting project " + Path.Combine(export.Folder, "back.vp"), "...succes" }, Lines(import.Output));
            // A zero sum stands for both runs returning 0, as long as neither exit code is
            // negative.
            Assert.Equal(0, export.ExitCode + import.ExitCode);
            // Sums the CentreToCentreDimensions area of each room's floor faces, grouped per room.
            // This gives 20.0 for Woonkamer and 16.0 for Keuken.
            Assert.Equal(new[] { "1.01:Woonkamer:20.0", "1.02:Keuken:16.0" }, Rooms(Path.Combine(export.Folder, "back.vp"),
                "SELECT r.RoomNumber || ':' || r.Name || ':' || SUM(t.AreaPriority) FROM Room r JOIN CellFace f ON f.CellID = r.CellID " +
                "JOIN BuildingPart p ON p.ID = f.BuildingPartID AND p.BuildingPartType = 'Floor' JOIN VariantAreaInfo v ON v.AreaInfoID = p.AreaInfoID " +
                "JOIN TypedAreaData t ON t.VariantAreaInfoID = v.ID AND t.Type = 'CentreToCentreDimensions' GROUP BY r.ID ORDER BY r.RoomNumber"));

            // A .tst file whose contents are not export data. Its import prints "...failed", exits
            // with 1 and writes no export line.
            File.WriteAllText(Path.Combine(export.Folder, "sketch.tst"), "a drawing from another program");
            var unreadable = Start(export.Folder, "-import", "sketch.tst");

            Assert.Equal(new[] { "Importing project: sketch.tst", "...failed" }, Lines(unreadable.Output));
            Assert.Equal(1, unreadable.ExitCode);
        }

        [Fact]
        public void OneProjectIsOpenedAndWithoutALicenceNoCalculationRuns()
        {
            // A project path given with no switch runs the project instead of importing it.
            var run = StartOnProject(_cadImport.Project, "project.vp");

            Assert.Equal(new[] { "Running project 'project.vp'", "End of running project 'project.vp'" }, Lines(run.Output));
            Assert.Equal("", run.Errors);
            Assert.Equal(0, run.ExitCode);
            // The test takes the absence of any folder matching v*c_project as proof that no
            // calculation ran.
            Assert.Empty(Directory.GetDirectories(run.Folder, "v*c_project"));
        }

        [Fact]
        public void AValueRunsOverSpacesToTheNextSwitchAndAPathStartingWithASlashLosesIt()
        {
            var parameters = new InputParameters();
            // "Begane" and "grond|Dak" are joined with a space up to the next switch and then
            // split on '|'.
            parameters.ParseArguments(new[] { "-layers", "Begane", "grond|Dak", "-names", "1" });
            Assert.Equal(new[] { "Begane grond", "Dak" }, parameters.Layers);
            Assert.True(parameters.ImportNames);

            // Parsing runs in process and starts no program. An absolute export path throws
            // ArgumentException, and an absolute import path throws FileNotFoundException.
            Assert.Throws<ArgumentException>(() => new InputParameters().ParseArguments(new[] { "-export", Path.Combine(Path.GetTempPath(), "new.vp") }));
            var import = Assert.Throws<FileNotFoundException>(() => new InputParameters().ParseArguments(new[] { "-import", typeof(InputParameters).Assembly.Location }));
            // The two spaces show that the file name came out empty in the message.
            Assert.Contains("import file  doesn't exist", import.Message);
        }
    }
}
