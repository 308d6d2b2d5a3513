/*
 * Checks InputParameters.ParseArguments on several inputs: empty input, an unknown switch, a full
 * CAD import with names, doors, layers and an export file, switch values given after = or :, the
 * single-argument shortcut, and not-found errors for a missing import file or export folder. Each
 * instance makes its own temporary folder the process's current directory and writes drawing.dxf
 * there, so relative paths resolve as a user types them. Because the current directory is
 * process-wide, the assembly turns off test parallelization.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardavik.Elements.Presenters.Console.Tests
{
    /// <summary>
    /// The console's argument rules, run in a folder of their own with relative paths as a user types them.
    /// </summary>
    public class InputParametersTests : IDisposable
    {
        /// <summary>
        /// Saved at construction so that Dispose can restore the working directory before deleting
        /// the folder it points into.
        /// </summary>
        private readonly string _previousFolder = Environment.CurrentDirectory;
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "arg" + Guid.NewGuid().ToString("N"));

        public InputParametersTests()
        {
            Directory.CreateDirectory(_folder);
            Environment.CurrentDirectory = _folder;
            // The import file must exist, because a missing import file is reported as not found.
            File.WriteAllText("drawing.dxf", "0\nEOF\n");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _previousFolder;
            Directory.Delete(_folder, true);
        }

        private static InputParameters Parse(params string[] args)
        {
            var parameters = new InputParameters();
            parameters.ParseArguments(args);
            return parameters;
        }

        [Fact]
        public void NoArgumentsOrAnUnknownSwitchAreRejectedWithTheirOwnExceptions()
        {
            // IsType demands exactly ArgumentException, so the ArgumentOutOfRangeException used
            // for unknown switches would not pass here. That exception's message names the unknown
            // switch.
            Assert.IsType<ArgumentException>(Record.Exception(() => Parse()));
            var unknown = Assert.Throws<ArgumentOutOfRangeException>(() => Parse("-import", "drawing.dxf", "-scale", "2"));
            Assert.Contains("-scale", unknown.Message);
        }

        [Fact]
        public void ACadImportTakesItsNamesDoorsLayersAndExportFile()
        {
            var parameters = Parse("-import", "drawing.dxf", "-names", "1", "-doors", "1", "-layers", "A|B", "-export", "new.vp");

            Assert.Equal("drawing.dxf", parameters.ImportFilename);
            Assert.True(parameters.ImportNames);
            Assert.True(parameters.ImportDoors);
            // The layer value is split on the vertical bar, so "A|B" gives A and B.
            Assert.Equal(new[] { "A", "B" }, parameters.Layers);
            Assert.Equal("new.vp", parameters.ExportFilename);
            Assert.False(parameters.DoCalculate);
        }

        [Fact]
        public void ASwitchTakesItsValueAfterAnEqualsSignOrAColon()
        {
            var parameters = Parse("-import=drawing.dxf", "-calculate:1");

            Assert.Equal("drawing.dxf", parameters.ImportFilename);
            Assert.True(parameters.DoCalculate);
        }

        [Fact]
        public void OneArgumentIsImportedAndCalculatedAndOnlyOneTurnsAFlagOn()
        {
            // A lone argument is taken as the import file and also turns calculation on.
            var single = Parse("drawing.dxf");
            Assert.Equal("drawing.dxf", single.ImportFilename);
            Assert.True(single.DoCalculate);

            // Repeating -calculate with a later "yes" leaves DoCalculate false, and "0" leaves
            // ImportNames false.
            var off = Parse("-import", "drawing.dxf", "-calculate", "1", "-calculate", "yes", "-names", "0");
            Assert.False(off.DoCalculate);
            Assert.False(off.ImportNames);
        }

        [Fact]
        public void AMissingImportFileOrExportFolderIsReportedAsNotFound()
        {
            var import = Assert.Throws<FileNotFoundException>(() => Parse("-import", "missing.vp"));
            Assert.Contains("missing.vp", import.Message);
            // An export path inside a folder that does not exist is also reported as a
            // FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => Parse("-import", "drawing.dxf", "-export", Path.Combine("nowhere", "new.vp")));
        }
    }
}
