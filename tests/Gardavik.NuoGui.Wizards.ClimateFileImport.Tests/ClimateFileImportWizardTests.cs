/*
 * Drives the climate file import wizard end to end and asserts on its steps, its data object and
 * the climate file it produces, using the tools found through the app.config settings. Each test
 * gets a new wizard, and the constructor first empties the temp and climate folders under the base
 * directory and registers ApplicationSettings read from the app settings. Find locates step
 * controls in the wizard's control tree, and Input gives the path of an input file, writing the
 * file when text is given. The full run plays its steps from the Shown handler because the wizard
 * is shown modally through FormWizardFacade.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Wizards.Interface;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.Wizards.ClimateFileImport.View;
using Xunit;

namespace Gardavik.NuoGui.Wizards.ClimateFileImport.Tests
{
    /// <summary>
    /// The wizard as the environment view opens it, with the engine stand-ins from the folder the app.config names.
    /// </summary>
    public class ClimateFileImportWizardTests : IDisposable
    {
        private static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// The converted .kln files are expected in this folder, and the tests read them from here.
        /// </summary>
        private readonly string _climateFolder = Path.Combine(BaseDir, "climate");
        private readonly WizardClimateFileImportForm _wizard;

        public ClimateFileImportWizardTests()
        {
            // Each test starts with both folders empty, so a single summary in the scenario test
            // and an empty climate folder after a refused conversion can't be thrown off by an
            // earlier test's output.
            foreach (var folder in new[] { Path.Combine(BaseDir, "temp"), _climateFolder })
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
                Directory.CreateDirectory(folder);
            }
            ServiceLocator.Container.Register(new ApplicationSettings(ConfigurationManager.AppSettings));
            // The wizard is created after the settings are registered, so they are in the
            // container whenever the wizard looks them up.
            _wizard = new WizardClimateFileImportForm(null);
        }

        public void Dispose() => _wizard.Dispose();

        /// <summary>
        /// Results such as Message and the analysis and conversion tools are read from this data
        /// object once the steps have run.
        /// </summary>
        private ClimateFileImportData Data => (ClimateFileImportData)_wizard.WizardDataObject;
        private UctrlWizardStep1SelectFile SelectStep => Find<UctrlWizardStep1SelectFile>(_wizard);
        private UctrlWizardStep2Properties PropertiesStep => Find<UctrlWizardStep2Properties>(_wizard);

        /// <summary>
        /// The search is depth-first: a direct child of type T wins, otherwise each child's subtree
        /// is searched in order and the first hit is returned, or null if there is none.
        /// </summary>
        private static T Find<T>(Control parent) where T : Control =>
            parent.Controls.OfType<T>().FirstOrDefault() ?? parent.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);

        /// <summary>
        /// Without text, the returned path is for a file that is either already beside the tests,
        /// such as knmi.txt, or absent, such as missing.txt.
        /// </summary>
        private static string Input(string name, string text = null)
        {
            var path = Path.Combine(BaseDir, name);
            if (text != null) File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void AKnmiFileBecomesTheClimateFileTheProjectUses()
        {
            string stationName = null;
            DateTime? start = null, end = null;
            int resultStep = 0;
            Exception failure = null;
            // ShowDialog blocks until the wizard closes, so the steps run from Shown, and
            // exceptions are stored to be asserted after it returns.
            _wizard.Shown += (sender, e) =>
            {
                try
                {
                    SelectStep.ClimateFileName = Input("knmi.txt");
                    _wizard.ProceedToNextStep();
                    stationName = PropertiesStep.StationName;
                    start = PropertiesStep.StartPeriod;
                    end = PropertiesStep.EndPeriod;
                    // Moving the start from the analysed 1 January to 2 January, with the end on 3
                    // January, gives the period 2023010220230103 in the generated name.
                    PropertiesStep.StartPeriod = new DateTime(2023, 1, 2);
                    PropertiesStep.StationName = "De Bilt, test";
                    _wizard.ProceedToNextStep();
                    resultStep = _wizard.CurrentStep;
                    _wizard.FinishWizard();
                }
                catch (Exception exception)
                {
                    failure = exception;
                }
                finally
                {
                    // If finishing didn't end the dialog with OK, closing here still ends
                    // ShowDialog so the test returns.
                    if (_wizard.DialogResult != DialogResult.OK) _wizard.Close();
                }
            };

            // As the environment view opens it.
            var result = new FormWizardFacade(_wizard).ShowDialog();

            Assert.Null(failure);
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("De Bilt", stationName);
            Assert.Equal(new DateTime(2023, 1, 1), start);
            Assert.Equal(new DateTime(2023, 1, 3), end);
            // Step 3 is the result step, after the file step (1) and the properties step (2).
            Assert.Equal(3, resultStep);
            Assert.Equal("The wizard has successfully completed.", Data.Message);
            var generated = Data.ConversionTool.GeneratedClimateFileName;
            Assert.Equal("knmi_2023010220230103.kln", generated);
            // A new ClimateBuildingSimulation lists the summaries it finds, and exactly one of
            // them must carry the generated file name.
            var summary = new ClimateBuildingSimulation().AvailableClimateSummaries.Single(s => s.BaseFileName == generated);
            Assert.Equal(generated, summary.BaseFileName);
            Assert.Equal("De Bilt, test", summary.Name);
            Assert.Equal(new DateTime(2023, 1, 2), summary.PeriodStart);
            // The file must hold 48 non-comment lines, which is 24 hourly rows for each of 2 and 3
            // January.
            Assert.Equal(48, File.ReadLines(Path.Combine(_climateFolder, generated)).Count(line => !line.StartsWith("#")));
        }

        [Fact]
        public void TheFileStepGoesOnOnlyWithAKnownExistingFile()
        {
            Assert.Equal("Climate file import wizard", _wizard.Text);
            // With no file chosen, Next is disabled and ProceedToNextStep leaves the wizard on
            // step 1.
            Assert.False(_wizard.CanProceed);
            _wizard.ProceedToNextStep();
            Assert.Equal(1, _wizard.CurrentStep);

            // The step clears a .dat name, leaving an empty file name, and a missing .txt file
            // still can't proceed.
            SelectStep.ClimateFileName = Input("knmi.dat", "x");
            Assert.Equal(string.Empty, SelectStep.ClimateFileName);
            SelectStep.ClimateFileName = Input("missing.txt");
            Assert.False(_wizard.CanProceed);

            SelectStep.ClimateFileName = Input("knmi.txt");
            Assert.True(_wizard.CanProceed);
        }

        [Fact]
        public void AFileWithoutDataSkipsThePropertiesAndShowsTheAnalysisError()
        {
            // The file has only a header comment line and no data rows.
            SelectStep.ClimateFileName = Input("empty.txt", "# STN,YYYYMMDD,   HH,    T\n");
            _wizard.ProceedToNextStep();

            // The failed analysis sends the wizard straight to result step 3, with the tool's exit
            // code 11 in the message.
            Assert.Equal(3, _wizard.CurrentStep);
            Assert.Contains("exitcode 11", Data.Message);

            // Going back and choosing a valid file reaches step 2, so a failed analysis doesn't
            // block a later valid one.
            _wizard.ReturnToPreviousStep();
            SelectStep.ClimateFileName = Input("knmi.txt");
            _wizard.ProceedToNextStep();
            Assert.Equal(2, _wizard.CurrentStep);
        }

        [Fact]
        public void AnAnalysisWithoutAStationTypeGivesAnUnknownStation()
        {
            var tool = Data.AnalysisTool;
            // ProcessAnalysisResult is private, so reflection calls it with a result that names a
            // station but gives no station type.
            tool.GetType().GetMethod("ProcessAnalysisResult", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tool, new object[] { XDocument.Parse("<ClimateFileData><Station>De Bilt</Station></ClimateFileData>") });

            Assert.Equal(StationType.Unknown, tool.TypeOfStation);
            Assert.Equal("De Bilt", tool.StationName);
        }

        [Fact]
        public void APeriodEndingBeforeItStartsIsRefusedByTheConversion()
        {
            SelectStep.ClimateFileName = Input("knmi.txt");
            _wizard.ProceedToNextStep();
            PropertiesStep.StartPeriod = new DateTime(2023, 1, 3);
            // The end date is before the start, so the conversion reports exit code 2, the wizard
            // still reaches step 3, and no file is written.
            PropertiesStep.EndPeriod = new DateTime(2023, 1, 2);
            _wizard.ProceedToNextStep();

            Assert.Equal(3, _wizard.CurrentStep);
            Assert.Contains("exitcode 2", Data.Message);
            Assert.Empty(Directory.GetFiles(_climateFolder));
        }

        [Fact]
        public void AScenarioIsNamedByItsScenarioAndKeepsItsFileName()
        {
            var knmi = File.ReadAllText(Input("knmi.txt"));
            // A scenario header line goes before the KNMI data. The generated name then follows
            // the input name (scenario.kln) with no period, and the summary takes StationScenario
            // as its name.
            SelectStep.ClimateFileName = Input("scenario.txt", "# Climate scenario W+ 2050\n" + knmi);
            _wizard.ProceedToNextStep();
            PropertiesStep.StationScenario = "W+ 2050, test";
            _wizard.ProceedToNextStep();

            Assert.Equal("scenario.kln", Data.ConversionTool.GeneratedClimateFileName);
            Assert.Equal("W+ 2050, test", new ClimateBuildingSimulation().AvailableClimateSummaries.Single().Name);
        }
    }
}
