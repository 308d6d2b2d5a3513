/*
 * Checks how an engine run is driven. This covers when a process counts as running, that the
 * engine call leaves its input file unchanged and throws on failure, and when a cancel request
 * counts as pending. It also checks how mapping directories are created and cleaned up under the
 * configured temp location. The last test registers its own TempLocation before it builds the
 * manager and deletes the whole folder afterwards. A small process stub lets the cancel test set
 * the two flags the token reads on its own.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Plugin.Framework;
using Xunit;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared.Tests
{
    public class EngineRunTests
    {
        [Fact]
        public void AnEngineProcessCountsAsRunningOnlyBetweenItsStartAndItsEnd()
        {
            Assert.False(new Process().IsRunning());

            // Needs a sleep command on the path, and shell execute has to be off for redirect-free
            // direct starting. The 30 s gives the test time to check the process while it is
            // alive.
            using (var engine = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false, CreateNoWindow = true }))
            {
                Assert.True(engine.IsRunning());
                engine.Kill();
                engine.WaitForExit();
                Assert.False(engine.IsRunning());
            }
        }

        [Fact]
        public void TheEngineCallKeepsTheExportedInputAndFailsWhenTheEngineAnswersNonZero()
        {
            var input = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            new XDocument(new XDeclaration("1.0", "utf-8", "true"), new XElement("HeatLoss", new XElement("Building"))).Save(input);
            var exported = File.ReadAllText(input);
            try
            {
                // The input is left byte for byte as it was exported, and it still loads as XML
                // with its Building element.
                Engine.Do(input, false);
                Assert.Equal(exported, File.ReadAllText(input));
                Assert.NotNull(XDocument.Load(input).Root.Element("Building"));
            }
            finally
            {
                File.Delete(input);
            }

            // The input file has been deleted by now, so the engine fails and the call throws a
            // plain Exception with this message.
            Assert.Equal("Engine error!", Assert.Throws<Exception>(() => Engine.Do(input, false)).Message);
        }

        [Fact]
        public void CancelationIsPendingOnlyWhenRequestedAndTheProcessAgreesItIsCanceled()
        {
            var process = new Process_ { CancellationPendingValue = true, IsCanceledValue = false };
            var token = new CancelationToken(process);
            // A cancel request alone is not enough, because the process must also report
            // IsCanceled. Turning off either flag clears the pending state.
            Assert.False(token.IsCancelationPending());

            process.IsCanceledValue = true;
            Assert.True(token.IsCancelationPending());

            process.CancellationPendingValue = false;
            Assert.False(token.IsCancelationPending());
        }

        [Fact]
        public void MappingDirsAreUniquePerRunAndOnlyThoseOlderThanADayAreCleanedUp()
        {
            var temp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(temp);
            ServiceLocator.Container.Register(new ApplicationSettings(new NameValueCollection { { "TempLocation", temp } }));
            try
            {
                // The prefix given to the manager is the start of each directory name, and the
                // directories are created directly under TempLocation.
                var manager = new MappingDirsManager("vhlc");
                Assert.True(manager.TryCreateMappingDir(out var first));
                Assert.True(manager.TryCreateMappingDir(out var old));
                Assert.NotEqual(first, old);
                Assert.Equal(temp, Path.GetDirectoryName(first));
                Assert.StartsWith("vhlc", Path.GetFileName(first));
                var other = Directory.CreateDirectory(Path.Combine(temp, "vcnc-old")).FullName;
                foreach (var dir in new[] { old, other })
                {
                    // Both the creation time and the last write time are set two days back, so the
                    // directory looks old whichever time the cleanup checks.
                    Directory.SetCreationTime(dir, DateTime.Now.AddDays(-2));
                    Directory.SetLastWriteTime(dir, DateTime.Now.AddDays(-2));
                }

                // Cleanup removes only the manager's own prefixed directories older than a day. It
                // keeps the fresh one and leaves the directory with the other prefix alone.
                Assert.True(manager.TryDeleteMappingDirs(out List<string> notDeleted));

                Assert.Empty(notDeleted);
                Assert.True(Directory.Exists(first));
                Assert.False(Directory.Exists(old));
                Assert.True(Directory.Exists(other));
            }
            finally
            {
                Directory.Delete(temp, true);
            }
        }

        /// <summary>
        /// A stub process whose cancel flags the test sets directly. It reports busy at all times
        /// and ignores progress and errors.
        /// </summary>
        private class Process_ : CalculationProcessBase
        {
            public bool CancellationPendingValue { get; set; }
            public bool IsCanceledValue { get; set; }
            public override Guid ProcessId { get; } = Guid.NewGuid();
            public override bool CancellationPending => CancellationPendingValue;
            public override bool IsBusy => true;
            public override bool IsCanceled() => IsCanceledValue;
            public override void ReportProgress(int percentProgress) { }
            public override void ReportProgress(int percentProgress, string stateProgress) { }
            public override void ReportError() { }
        }
    }
}
