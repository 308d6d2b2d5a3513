/*
 * Drives the program's Windows Forms screens inside a ScreenHost, which each test disposes at the
 * end of its using block. A test opens screens through host.Open and reaches their inner controls
 * by name with ScreenHost.Find or through the recursive Tool, Item and All searches. It clicks or
 * edits them as a user would, then asserts on the project version, the event aggregator or the
 * controls. House builds the one-room project that several tests share. SimulatedHouse adds a
 * climate and an active building simulation and runs it through Calculate, which clicks the panel
 * and pumps window messages until the run ends. Tests that change process-wide state restore it in
 * finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.Navigation;
using Gardavik.NuoGui.Presenters.Gui.MdiParentView;
using Gardavik.NuoGui.Views.GuiComponents.MainView;
using Gardavik.NuoGui.Views.GuiComponents.TimeScheduleView;
using Gardavik.NuoGui.Views.GuiComponents.VariantsView;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Console;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DataAccess.ModelManager;
using Gardavik.NuoGui.DataAccess.SessionManager;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.Views.GuiComponents.AspectsOperations;
using Gardavik.NuoGui.Views.GuiComponents.CalculationControlPanel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.Views.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;
using Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
using Xunit;

namespace Gardavik.NuoGui.Views.GuiComponents.Tests
{
    /// <summary>
    /// The start page, navigation, calculation panel, time schedule library, template, variant and results screens, each
    /// opened as the main window's child form opens it on the host's small project.
    /// </summary>
    public class ResultsAndLibraryScreenTests
    {
        /// <summary>
        /// Depth-first search for a tool strip item by Name: the tool strips directly under root
        /// are checked before each child is searched in turn, and null comes back when none holds
        /// it.
        /// </summary>
        private static ToolStripItem Tool(Control root, string key)
            => root.Controls.OfType<ToolStrip>().SelectMany(x => x.Items.Cast<ToolStripItem>()).FirstOrDefault(x => x.Name == key)
               ?? root.Controls.Cast<Control>().Select(x => Tool(x, key)).FirstOrDefault(x => x != null);

        /// <summary>
        /// The same search for a Button by its visible text, which on the start page is a project's
        /// file name.
        /// </summary>
        private static Button Item(Control root, string text)
            => root.Controls.OfType<Button>().FirstOrDefault(x => x.Text == text) ?? root.Controls.Cast<Control>().Select(x => Item(x, text)).FirstOrDefault(x => x != null);

        /// <summary>
        /// Every descendant of root in pre-order, each control followed by its own children; root
        /// itself is left out.
        /// </summary>
        private static IEnumerable<Control> All(Control root) => root.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        [Fact]
        public void TheNavigationBarLaunchesTheScreenOfTheSelectedItem()
        {
            using (var host = new ScreenHost(licensed: true))
            {
                host.Activate(CalculationModuleType.BuildingSimulation);
                UserControlInformation launched = null;
                // Selecting the node alone must raise the launch event; if nothing is launched,
                // launched stays null and the assertion below throws.
                host.Events.GetEvent<LaunchNativeItemEvent>().Subscribe(x => launched = x);
                var view = host.Open<NavigationBarUserControl>();

                // Single requires exactly one tree in the bar to hold a node keyed Variants.
                var node = All(view).OfType<UltraTree>().Select(x => x.GetNodeByKey("Variants")).Single(x => x != null);
                node.TreeView.SelectedNode = node;
                Assert.Equal("Variants", launched.Id);
            }
        }

        [Fact]
        public void WithoutALicensedModuleTheCalculationPanelOffersNoCalculationAndGreysOutStartAll()
        {
            using (var host = new ScreenHost())
            {
                var view = host.Open<CalculationControlPanelUserControl>();

                // Without licensed: true no module is licensed, so the panel holds no calculation
                // cell at all.
                Assert.Empty(All(view).OfType<CalculationControlUserControl>());
                var startAll = ScreenHost.Find<StartAllCalculationsControlUserControl>(view);
                // The paler, disabled form of the not-yet-calculated colour.
                Assert.Equal(System.Drawing.Color.FromArgb(230, 230, 230), ScreenHost.Find<UltraPanel>(startAll, "ultraPanelContent").Appearance.BackColor);
            }
        }

        // A PDF that could not be saved (here: its folder is missing) left the report in Preview mode with the smaller
        // save font, which the save had already disposed.
        [Fact]
        public void AReportWhosePdfCouldNotBeSavedKeepsItsDraftViewAndFont()
        {
            using (var host = new ScreenHost())
            {
                var view = host.Open<TextReportOutputUserControl>();
                var text = ScreenHost.Find<TXTextControl.TextControl>(view, "textControl");
                var font = text.Font;

                // The target folder has a freshly generated name and does not exist, so the save
                // fails with an IOException.
                Assert.ThrowsAny<IOException>(() => view.SaveDocumentAsPdf(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Report.pdf")));

                // After the failure the control must be back in Draft view and hold the very font
                // object it had before.
                Assert.Equal(TXTextControl.ViewMode.Draft, text.ViewMode);
                Assert.Same(font, text.Font);
            }
        }

        [Fact]
        public void TheStartPageListsTheSampleAndRecentProjectsAndAsksToOpenTheOneClicked()
        {
            using (var host = new ScreenHost())
            {
                var folder = ServiceLocator.Container.Resolve<ApplicationSettings>().SampleFilesFolder;
                var sample = Path.Combine(folder, "Villa.vp");
                var recent = Path.Combine(folder, "Terraced.vp");
                // Empty files are enough, because the page lists them by file name and the test
                // never reads their content.
                File.WriteAllText(sample, "");
                File.WriteAllText(recent, "");
                var view = host.Open<StartPageUserControl>();
                // Set after the view opens, so the recent list must take effect on assignment; a
                // click must report the full path.
                view.MruProjects = new MruFiles(new[] { recent });
                string opened = null;
                view.OpenProject += (sender, e) => opened = e.File;

                Item(view, "Villa.vp").PerformClick();
                Assert.Equal(sample, opened);
                Item(view, "Terraced.vp").PerformClick();
                Assert.Equal(recent, opened);
            }
        }

        [Fact]
        public void ANewOrganisationScheduleFromTheLibraryScreenTakesThePercentageGivenToTheSelectedHours()
        {
            using (var host = new ScreenHost())
            {
                var library = host.Version.Libraries.FractionScheduleLibrary;
                var before = library.Count;
                var view = host.Open<TimeSchedulePercentageOperationsUserControl>();

                // New adds exactly one schedule to the library and selects it, so the name box
                // shows the new schedule's name.
                Tool(view, "New").PerformClick();
                Assert.Equal(before + 1, library.Count);
                var schedule = library.Last();
                Assert.Equal(schedule.Name, ScreenHost.Find<UltraTextEditor>(view, "txtName").Text);

                // The OK button for a percentage of one's own is whole in view: none of its parents clips it.
                var ok = ScreenHost.Find<UltraButton>(view, "btnPercentageOk");
                // Intersecting the button's screen rectangle with each ancestor's client area
                // leaves only the visible part; any clipping makes it smaller than the client
                // size.
                var shown = ok.RectangleToScreen(ok.ClientRectangle);
                for (var parent = ok.Parent; parent != null; parent = parent.Parent)
                {
                    shown.Intersect(parent.RectangleToScreen(parent.ClientRectangle));
                }
                Assert.Equal(ok.ClientSize, shown.Size);

                var hours = ScreenHost.Find<UltraGrid>(view, "grdTimeSchedule");
                // Clearing first makes the two cells below the only selection that the percentage
                // button applies to.
                hours.ClearSelection();
                hours[13, 2].Selected = true;
                hours[14, 2].Selected = true;
                ScreenHost.Find<UltraButton>(view, "btnPercentage30").PerformClick();

                // Grid positions 13 and 14 appear as entries 12 and 13 of data row 2, one lower,
                // while entry 14 beside them stays 0; the average label must then contain the
                // schedule's Percentage.
                var data = schedule.GetScheduleDataArray();
                Assert.Equal(30, data[2, 12]);
                Assert.Equal(30, data[2, 13]);
                Assert.Equal(0, data[2, 14]);
                Assert.Contains(schedule.Percentage, ScreenHost.Find<UltraLabel>(view, "lblAveragePercentage").Text);
            }
        }

        [Fact]
        public void TheOrganisationTemplatesScreenAddsANumberedTemplateAndMakesTheSelectedOneTheOnlyDefault()
        {
            using (var host = new ScreenHost())
            {
                var templates = host.Version.Templates.OrganisationTemplates;
                var before = templates.ToList();
                // The data type given with the aspect name decides which template list the screen
                // edits.
                var view = host.Open<AspectsOperationsUserControl>("Organisation", typeof(OrganisationData));

                var grid = (Control)view.AspectsGridView;
                Tool(grid, "New").PerformClick();
                var added = templates.Single(x => !before.Contains(x));
                Assert.Equal(new[] { added }, view.SelectedAspectsFromList);
                Assert.False(string.IsNullOrEmpty(added.Name));

                // Making the added template the default must clear the flag on every other
                // template, so the default list holds exactly one.
                Tool(grid, "SetAspectAsDefault").PerformClick();
                Assert.Equal(new[] { added }, templates.Where(x => x.IsDefaultTemplate));
            }
        }

        /// <summary>The forms designer (whose process is devenv) makes the screen without the program's services and disposes it.</summary>
        [Fact]
        public void TheTemplatesScreenMadeInTheFormsDesignerIsDisposedWithoutItsServices()
        {
            // The flag is a private static field, so it is set by reflection, and every test in
            // the process sees it until it is reset.
            var designMode = typeof(OperationInfoBase).GetField("_isInDesignMode", BindingFlags.NonPublic | BindingFlags.Static);
            designMode.SetValue(null, true);
            try
            {
                // Built directly, outside any ScreenHost, so no services are registered; the test
                // passes when construction and Dispose throw nothing.
                new AspectsOperationsUserControl(new UserControlInformation("Organisation", typeof(OrganisationData))).Dispose();
            }
            finally
            {
                // Written back as null in finally, so a failing construction does not leave the
                // flag true for other tests.
                designMode.SetValue(null, null);
            }
        }

        [Fact]
        public void TheVariantsScreenCopiesTheSelectedVariantRenamesTheCopyInItsNameBoxAndRefusesToDeleteTheCurrentVariant()
        {
            using (var host = new ScreenHost())
            {
                var view = host.Open<VariantManagementUserControl>();
                var basic = host.Version.CurrentVariant;
                var name = ScreenHost.Find<UltraTextEditor>(view, "ultraTextEditorName");
                Assert.Equal(basic.Name, name.Text);

                // Copy adds a second variant and selects it, so the name box now edits the copy
                // while the current variant stays the original.
                Tool(view, "Copy").PerformClick();
                var copy = host.Version.Variants.Single(x => x != basic);
                Assert.Equal(copy.Name, name.Text);
                name.Text = "Triple glazing";
                Assert.Equal("Triple glazing", copy.Name);
                Assert.Same(basic, host.Version.CurrentVariant);

                view.VariantsGridView.SetSelectedItems(new[] { basic }.ToList().AsReadOnly());
                // Deleting the selected current variant must throw out of the click and leave both
                // variants in place.
                Assert.Throws<ElementsException>(() => Tool(view, "Delete").PerformClick());
                Assert.Equal(2, host.Version.Variants.Count);
            }
        }

        /// <summary>
        /// The surface chart drawn again after a copy of the variant, whose floor is 30 m², was made current sums that
        /// variant's floor.
        /// </summary>
        [Fact]
        public void TheSurfaceChartDrawnAfterAVariantChangeShowsTheFloorAreaOfTheNewCurrentVariant()
        {
            using (var host = new ScreenHost())
            {
                // In the current variant House gives each part an area of at most 20 m², so a
                // maximum of 30 below can only come from the copy.
                var room = House(host);
                var view = host.Open<ResultsChartsUserControl>();
                var variants = ServiceLocator.Container.Resolve<Gardavik.Elements.Operations.VariantManager>();
                var copy = variants.DuplicateVariant(host.Version.CurrentVariant);
                variants.ChangeCurrentVariant(copy);
                // Done after the copy is current and before the chart is redrawn, so the chart
                // must read the copy's areas.
                room.GetBuildingParts().ToList().ForEach(x => x.SetArea(null, AreaType.InternalDimensionsBelowPlenum, (Area)30, copy));

                // Assigning ResultsInfo is what makes the chart draw again.
                view.ResultsInfo = new Library.Results.ResultsInfo(Library.Results.ChartType.InputUsageSurface);
                var chart = (System.Data.DataTable)ScreenHost.Find<Library.Charts.ChartUserControl>(view).Chart.DataSource;
                Assert.Equal(30.0, chart.Rows[0].ItemArray.OfType<double>().Max());
            }
        }

        /// <summary>
        /// A one-room building whose template gives the floor, roof and walls their constructions and whose room is served
        /// by an AHU, with the face areas and volume of its 5 x 4 x 3 m box set on the building parts and the room.
        /// </summary>
        private static Room House(ScreenHost host)
        {
            var version = host.Version;
            // Local helper that builds a non-layered construction of the given type, gives it the
            // next numbered name in the construction library and adds it there inside one host
            // edit.
            Construction Add(ConstructionType type)
            {
                var construction = new Construction();
                construction.Data.Type = type;
                construction.Data.OpaqueConstructionData.IsLayered = false;
                host.Edit("Add construction", () =>
                {
                    construction.SetNumberedName(typeof(Construction), version.Libraries.ConstructionLibrary);
                    version.Libraries.ConstructionLibrary.Add(construction);
                });
                return construction;
            }
            // The template sets the constructions of floors, flat roofs and simple facades and is
            // added before the building receives its default templates.
            var template = new ArchitecturalTemplate();
            template.Data.Envelope.Floors.Construction = Add(ConstructionType.Floor);
            template.Data.Envelope.FlatRoofs.Construction = Add(ConstructionType.FlatRoof);
            template.Data.Envelope.Facades.Simple.Construction = Add(ConstructionType.Wall);
            version.Templates.ArchitecturalTemplates.Add(template);
            // The AHU is reached only through the emission template that points to it.
            var ahu = new Ahu();
            host.Edit("Add AHU", () =>
            {
                ahu.SetNumberedName(typeof(Ahu), version.Libraries.AhuLibrary);
                version.Libraries.AhuLibrary.Add(ahu);
            });
            var emission = new EmissionTemplate();
            emission.Data.AirHandlingUnit = ahu;
            version.Templates.EmissionTemplates.Add(emission);
            var building = new Building();
            building.SetNumberedName(version.Buildings);
            version.SetDefaultTemplates(building);
            version.Buildings.Add(building);
            building.HasUserDefinedBuildingDimensions = true;
            building.BuildingHeight = (LengthInMeter)3;

            var room = host.AddRoom("Living");
            var variant = version.CurrentVariant;
            // Areas of the 5 x 4 x 3 m box in the order of the room's parts: 5 x 4 = 20 first and
            // last, and 4 x 3 = 12 and 5 x 3 = 15 alternating between. Each area is set for three
            // area types in the current variant.
            var areas = new[] { 20.0, 12, 15, 12, 15, 20 };
            var parts = room.GetBuildingParts().ToList();
            for (var i = 0; i < parts.Count; i++)
            {
                foreach (var type in new[] { AreaType.CentreToCentreDimensions, AreaType.ExternalDimensions, AreaType.InternalDimensionsBelowPlenum })
                {
                    parts[i].SetArea(null, type, (Area)areas[i], variant);
                }
            }
            // 5 x 4 x 3 = 60 m³, set for every volume type so that whichever type a calculation
            // reads gives the same volume.
            foreach (VolumeType type in Enum.GetValues(typeof(VolumeType)))
            {
                room.SetVolume(type, (VolumeInMeter3)60, variant);
            }
            return room;
        }

        /// <summary>
        /// The house with the building simulation licensed and active, calculated from the calculation panel until the
        /// calculation ends: the engine's results imported on the room and the building.
        /// </summary>
        private static Room SimulatedHouse(ScreenHost host)
        {
            // The climate and the activation come before House, so the house is built with the
            // simulation already active.
            host.Climate();
            host.Activate(CalculationModuleType.BuildingSimulation);
            var room = House(host);
            // Only the last change counts; if no change arrived, LastOrDefault gives null and the
            // check fails.
            Assert.Equal(CalculationChangeState.Success, Calculate(host, host.Open<CalculationControlPanelUserControl>()).LastOrDefault()?.ChangeState);
            return room;
        }

        /// <summary>
        /// Clicks the calculation cell of the panel and waits until the calculation ends: the changes it went through.
        /// </summary>
        private static List<CalculationChange> Calculate(ScreenHost host, Control panel)
        {
            var changes = new List<CalculationChange>();
            Action<CalculationChange> changed = changes.Add;
            host.Events.GetEvent<CalculationChangedEvent>().Subscribe(changed);
            // OnClick is protected on Control, so reflection calls it on the panel's calculation
            // cell as a user's click would.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ScreenHost.Find<CalculationControlUserControl>(panel), new object[] { EventArgs.Empty });
            // The run ends asynchronously. DoEvents pumps window messages every 50 ms so the end
            // can arrive; after one minute the loop gives up and returns whatever changes came.
            for (var wait = DateTime.Now.AddMinutes(1); !changes.Any(x => x.ChangeState == CalculationChangeState.Success || x.ChangeState == CalculationChangeState.Error) && DateTime.Now < wait; Thread.Sleep(50))
            {
                Application.DoEvents();
            }
            // Unsubscribed so that a later call does not also add its changes to this list.
            host.Events.GetEvent<CalculationChangedEvent>().Unsubscribe(changed);
            return changes;
        }

        /// <summary>
        /// The building simulation started again from the calculation panel after it succeeded runs again, from a new
        /// start time to its end; the panel opened again shows the cell calculated at that time, not busy.
        /// </summary>
        [Fact]
        public void ACalculationStartedAgainFromThePanelRunsAgainAndTheReopenedPanelShowsItDone()
        {
            using (var host = new ScreenHost(licensed: true))
            {
                host.Climate();
                host.Activate(CalculationModuleType.BuildingSimulation);
                House(host);
                var panel = host.Open<CalculationControlPanelUserControl>();
                var first = Calculate(host, panel);
                // Calculate waits for the first run to end, so the second click starts a fresh run
                // on the same panel.
                var second = Calculate(host, panel);

                // The rerun must report exactly a start and then a success, and it must start
                // later than the first run.
                Assert.Equal(new[] { CalculationChangeState.Started, CalculationChangeState.Success }, second.Select(x => x.ChangeState).ToArray());
                Assert.True(second[0].Time > first[0].Time);
                // A freshly opened panel must show the cell in SuccessColor, with the second run's
                // start time in the short general date format.
                var cell = ScreenHost.Find<CalculationControlUserControl>(host.Open<CalculationControlPanelUserControl>());
                Assert.Equal(CalculationControlBase.SuccessColor, ScreenHost.Find<UltraPanel>(cell, "ultraPanelContent").Appearance.BackColor);
                Assert.Equal(second[0].Time.ToString("g"), ScreenHost.Find<Control>(cell, "ultraLabelCalculationTime").Text);
            }
        }

        [Fact]
        public void TheLoadCurveShowsTheHeatingPeakThatTheBuildingSimulationImportedForTheRoom()
        {
            using (var host = new ScreenHost(licensed: true))
            {
                var room = SimulatedHouse(host);
                var results = new ProjectVersionDataFacade(host.Version, ServiceLocator.Container.Resolve<DataDefinitionFilter>()).GetPluginData<DetailedRoomResults>(room, host.Version.CurrentVariant);
                Assert.NotNull(results);
                // The peak is the largest hourly heat supply from local devices in the results
                // stored on the room for the current variant.
                var peak = results.HourlyResults.Values.Max(x => x.GetLocalDevicesHeatSupply().Value);
                Assert.True(peak > 0);

                // The user's saved load curve settings: the room's heating.
                var settings = ServiceLocator.Container.Resolve<DisplayControlSettings>().ResultsDisplaySettings.LoadCurveDisplaySettings;
                // Set before the view opens, so the view reads them while it is built.
                settings.Level = ResultsLoadCurveLevelType.Room;
                settings.SystemType = ResultsLoadCurveSystemType.Heating;
                settings.Room = room;
                var view = host.Open<ResultsLoadCurveUserControl>();

                // Convert.ToInt32 rounds to the nearest whole number, so a peak of 1234.6 expects
                // a maximum of 1235.
                Assert.Equal(Convert.ToInt32(peak), (int)ScreenHost.Find<UltraNumericEditor>(view, "uneMaximumPowerLimit").MaxValue);
            }
        }
        [Theory]
        [InlineData(typeof(ResultsFrequencyTemperatureUserControl))]
        [InlineData(typeof(ResultsProductivityUserControl))]
        [InlineData(typeof(ResultsAtgUserControl))]
        [InlineData(typeof(ResultsEnergyDemandProfileUserControl))]
        public void AResultsScreenShowsItsChartOfTheResultsTheBuildingSimulationImported(Type screen)
        {
            using (var host = new ScreenHost(licensed: true))
            {
                SimulatedHouse(host);
                // Open is generic, so the screen type known only at run time goes through
                // MakeGenericMethod; its two parameters are passed as null.
                var view = (Control)typeof(ScreenHost).GetMethod(nameof(ScreenHost.Open)).MakeGenericMethod(screen).Invoke(host, new object[] { null, null });

                // A visible chart and a hidden error label mean the screen found the imported
                // results.
                Assert.True(ScreenHost.Find<Control>(view, "egbChart").Visible);
                Assert.False(ScreenHost.Find<Control>(view, "lblError").Visible);
            }
        }

        /// <summary>
        /// The console run on the house saved with the building simulation in use (licensed by the test's own answer, as
        /// the screens' tests run it), the view factor engine that the simulation runs first missing from its folder: the
        /// console's calculation host reads the calculation's failure, and the console reports it and ends with exit code 1.
        /// </summary>
        [Fact]
        public void AConsoleCalculationWhoseEngineIsMissingEndsWithTheConsolesFailureMessageAndExitCode()
        {
            using (var host = new ScreenHost(licensed: true))
            {
                // The saved project is opened again from its file, so a session factory, a model
                // manager and a logging appender are registered in the container first.
                ServiceLocator.Container.Register(new SessionFactoryFactory(new ConfigurationBuilder { ActiveComponentSetting = ActiveComponentSetting.Instance, MappingsAssembly = typeof(Project).Assembly }.Build()));
                var modelManager = new NHibernateModelManager(host.ProjectManager);
                ServiceLocator.Container.Register<IModelManager>(modelManager);
                ServiceLocator.Container.Register(new UserLoggingAppender());
                // A new project as the console's start makes one, using the building simulation only.
                var data = new NewProjectData();
                data.SetDefaultValues();
                data.UsedPluginModules.Clear();
                var project = modelManager.CreateProject(data);
                host.Climate();
                host.Activate(CalculationModuleType.BuildingSimulation);
                House(host);
                var folder = host.Settings["TempLocation"];
                // The engine folder is pointed at the temporary location, which is why the engine
                // is missing for the run.
                host.Settings["GeometryExportCalculationEngineFolder"] = folder;
                var path = Path.Combine(folder, "house.vp");
                // The console's start makes no floor plans: their 3D view would take the console's thread for a window's.
                ((ImageProducerFactory)ServiceLocator.Container.Resolve<IImageProducerFactory>()).Dispose();
                // Saved and closed so that the console opens the project from the file.
                modelManager.SaveProjectAs(project, path, true);
                modelManager.CloseProject();
                var output = new StringWriter();
                var standardOutput = Console.Out;
                var windows = SynchronizationContext.Current;
                Console.SetOut(output);
                // The console's thread has no window's synchronization context, to which the calculation would hand its end.
                SynchronizationContext.SetSynchronizationContext(null);
                try
                {
                    // The run's console output lands in output and must name the saved path in its
                    // failure message.
                    new ConsoleView().Run(path);
                    Assert.Contains("Building simulation failed for project '" + path + "'", output.ToString());
                    Assert.Equal(1, Environment.ExitCode);
                }
                finally
                {
                    // Restored in finally because the console writer, the synchronization context
                    // and the exit code are process-wide; an exit code left at 1 would become the
                    // test process's own.
                    Console.SetOut(standardOutput);
                    SynchronizationContext.SetSynchronizationContext(windows);
                    Environment.ExitCode = 0;
                }
            }
        }
    }
}
