/*
 * Tests the shared helpers the calculation engines use to write input and read output. These cover
 * the input checksum, fixed-width data lines and macro templates, progress spread over weighted
 * steps, XML value readers, reflection-based creation of error loggers, and binary round trips of
 * report results. Each test builds only small local files or streams, and cleans up any temp file
 * in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Linq;
using Xunit;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared.Tests
{
    public class EngineFilesTests
    {
        [Fact]
        public void TheInputChecksumCountsEachLineAsTwentyCharactersAndFoldsAtTheBound()
        {
            var file = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(file, new[] { "ab", "0123456789ABCDEFGHIJKLMN" });
                // The expected sum traces the rule: "ab" is padded with 18 spaces to 20
                // characters, so it gives 97 + 98 + 18 x 32. The 24-character line is cut to 20,
                // so it gives digits 48..57 = 525 plus A..J = 65..74 = 695.
                Assert.Equal(97 + 98 + 18 * 32 + 525 + 695, Engine.Cfc(file));
                // A running total of 900000000 plus 5 gives back just 5, so a total this large is
                // folded rather than carried on.
                Assert.Equal(5, Engine.CCs(900000000, 5));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void EngineInputLinesAreTabSeparatedFixedWidthNumbersAndMacrosAreFilledTheSameWay()
        {
            var stream = new MemoryStream();
            string newLine;
            using (var writer = new FormattedWriter(stream))
            {
                newLine = writer.NewLine;
                writer.WriteDataLine(1.5, 42, "x", new[] { 2.0, 3.0 });
                writer.WriteDataLine(true, 7, 1);
            }
            // Doubles are written 9 wide with five decimals and integers 9 wide, with text as is
            // and arrays expanded into elements, all separated by tabs. With true first, the line
            // starts with "!", writes the last value, and records the middle value in the REMARK
            // text.
            Assert.Equal("  1.50000\t       42\tx\t  2.00000\t  3.00000" + newLine + "!\t        1\tREMARK: Hard-coded value: 7" + newLine,
                new System.Text.UTF8Encoding(false).GetString(stream.ToArray()).TrimStart('\uFEFF'));
            // The accent is dropped and both parentheses become underscores, while the space is
            // kept.
            Assert.Equal("Cafe _1_", FormattedWriter.CleanText("Café (1)"));

            var template = Path.GetTempFileName();
            try
            {
                File.WriteAllText(template, "{StartDate} {NumDays} {NumDays}");
                var replacer = new FormattedReplacer(template);
                replacer.ReplaceMacro(MacroNames.StartDate, "0101");
                replacer.ReplaceMacro(MacroNames.NumDays, 365);
                replacer.Save();
                // Every occurrence of a macro is replaced. Text goes in unchanged, while the
                // number 365 is right-aligned 9 wide, just like a data line.
                Assert.Equal("0101       365       365", File.ReadAllText(template));
            }
            finally
            {
                File.Delete(template);
            }
        }

        [Fact]
        public void ProgressIsSpreadOverTheStepsByTheirLengthsAndReportedWithTheirPath()
        {
            var first = new ProcessProgress("Export");
            var second = new ProcessProgress("Engine");
            var run = new ProcessProgress("Run", new[] { first, second }, new[] { 1.0, 3.0 });
            ProgressUpdatedEventArgs last = null;
            run.ProgressUpdated += (s, e) => last = e;

            // The lengths 1 and 3 add up to 4, so 0.5 overall is 2 units. That fills the first
            // step (1 of 1) and a third of the second (1 of 3), and the event names the step now
            // running.
            run.UpdateProgress(0.5);

            Assert.Equal(1.0, first.Progress);
            Assert.Equal(1.0 / 3, second.Progress, 6);
            Assert.Equal("Run - Engine", last.ProcessProgressPathText);
            Assert.Equal(0.5, last.Progress, 6);
            Assert.False(run.HasFinished);

            second.UpdateProgress(1, "done");

            Assert.Equal("Engine - done", last.Status);
            Assert.True(run.HasFinished);
            // A list with one length does not fit a process made of two steps.
            Assert.Throws<CalculationEngineException>(() => run.ChangeRelativeLengths(new[] { 1.0 }));
        }

        [Fact]
        public void EngineOutputValuesAreReadFromElementsOrAttributesAndAMissingRequiredValueFails()
        {
            var room = XElement.Parse("<Room Number=\"3\"><Temperature>20.5</Temperature><Heated>1</Heated><Cooled>2</Cooled></Room>");

            // A leading @ reads an attribute rather than a child element.
            Assert.Equal(3, room.GetInt("@Number"));
            Assert.Equal(20.5, room.GetDouble("Temperature"));
            Assert.True(room.GetBool("Heated"));
            Assert.False(room.GetBool("Cooled"));
            // GetBool treats 1 as true by default, and the second argument changes which value
            // counts as true.
            Assert.True(room.GetBool("Cooled", 2));
            Assert.False(room.GetBoolOrFalse("Ventilated"));
            Assert.Null(room.GetNullableDouble("Area"));
            Assert.Throws<InvalidOperationException>(() => room.GetDouble("Area"));
        }

        [Fact]
        public void TheFactoryCreatesEveryConcreteEngineErrorLoggerWithAParameterlessConstructor()
        {
            // Only FirstLogger and SecondLogger qualify, even though SecondLogger's constructor is
            // internal. The abstract base, the logger that needs an argument and the open generic
            // are skipped.
            var ids = new LoggersFactory().Create().Select(x => x.EngineErrorId).OrderBy(x => x);

            Assert.Equal(new[] { 1, 2 }, ids);
        }

        [Fact]
        public void ReportsSurviveSavingAndReportsSavedByTheFirstVersionStillLoad()
        {
            var saved = RoundTrip(new Report { Report = "text", XmlReport = "<r/>" }, null);
            Assert.Equal("text", saved.Report);
            Assert.Equal("<r/>", saved.XmlReport);

            var old = RoundTrip(new V1.Report { Report = "old", XmlReport = "<old/>" }, new V1Binder());
            Assert.Equal("old", old.Report);
            Assert.Equal("<old/>", old.XmlReport);
        }

        private static Report RoundTrip(object report, SerializationBinder binder)
        {
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, report);
            stream.Position = 0;
            return (Report)new BinaryFormatter { Binder = binder }.Deserialize(stream);
        }

        private class V1Binder : SerializationBinder
        {
            /// <summary>
            /// Redirects V1.Report to Report by its full name, so a stream written from the V1
            /// classes deserializes into the current type. Every other type resolves as written.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName) =>
                typeName == typeof(V1.Report).FullName ? typeof(Report) : Type.GetType($"{typeName}, {assemblyName}");
        }

        public abstract class LoggerBase : ErrorLoggerBase
        {
        }

        public class FirstLogger : LoggerBase
        {
            public override int EngineErrorId => 1;
        }

        internal class SecondLogger : LoggerBase
        {
            internal SecondLogger()
            {
            }

            public override int EngineErrorId => 2;
        }

        public class LoggerWithArgument : LoggerBase
        {
            public LoggerWithArgument(int id)
            {
            }

            public override int EngineErrorId => 3;
        }

        public class GenericLogger<T> : LoggerBase
        {
            public override int EngineErrorId => 4;
        }

        public class LoggersFactory : ErrorLoggersFactoryBase<LoggerBase>
        {
        }
    }

    [Serializable]
    public class Report : ReportResultsBase
    {
        public Report()
        {
        }

        /// <summary>
        /// Hands the serialization data to the base class, which has to read both string values for
        /// the round trip to keep them.
        /// </summary>
        protected Report(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}

namespace V1
{
    [Serializable]
    public abstract class ReportResultsBase
    {
        public string Report { get; set; }

        public string XmlReport { get; set; }
    }

    [Serializable]
    public class Report : ReportResultsBase
    {
    }
}
