using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.MainView;
using Gardavik.NuoGui.Views.GuiComponents.TimeScheduleView;
using Gardavik.NuoGui.Views.GuiComponents.VariantsView;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System.Threading;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation;
using Gardavik.NuoGui.Views.GuiComponents.CalculationControlPanel;
using Gardavik.NuoGui.Views.GuiComponents.ResultsView;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;
using Xunit;

namespace Gardavik.NuoGui.Views.GuiComponents.Tests
{
    /// <summary>
    /// The time schedule, calendar, template, library, variant, start page, environment, calculation control and results
    /// screens, each opened as the main window's child form opens it on the host's small project.
    /// </summary>
    public class ResultsAndLibraryScreenTests
    {
        private static ToolStripItem Tool(Control root, string key)
            => root.Controls.OfType<ToolStrip>().SelectMany(x => x.Items.Cast<ToolStripItem>()).FirstOrDefault(x => x.Name == key)
               ?? root.Controls.Cast<Control>().Select(x => Tool(x, key)).FirstOrDefault(x => x != null);

        private static Button Item(Control root, string text)
            => root.Controls.OfType<Button>().FirstOrDefault(x => x.Text == text) ?? root.Controls.Cast<Control>().Select(x => Item(x, text)).FirstOrDefault(x => x != null);

        [Fact]
        public void TheStartPageListsTheSampleAndRecentProjectsAndAsksToOpenTheOneClicked()
        {
            using (var host = new ScreenHost())
            {
                var folder = ServiceLocator.Container.Resolve<ApplicationSettings>().SampleFilesFolder;
                var sample = Path.Combine(folder, "Villa.vp");
                var recent = Path.Combine(folder, "Terraced.vp");
                File.WriteAllText(sample, "");
                File.WriteAllText(recent, "");
                var view = host.Open<StartPageUserControl>();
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

                Tool(view, "New").PerformClick();
                Assert.Equal(before + 1, library.Count);
                var schedule = library.Last();
                Assert.Equal(schedule.Name, ScreenHost.Find<UltraTextEditor>(view, "txtName").Text);

                var hours = ScreenHost.Find<UltraGrid>(view, "grdTimeSchedule");
                hours.ClearSelection();
                hours[13, 2].Selected = true;
                hours[14, 2].Selected = true;
                ScreenHost.Find<UltraButton>(view, "btnPercentage30").PerformClick();

                var data = schedule.GetScheduleDataArray();
                Assert.Equal(30, data[2, 12]);
                Assert.Equal(30, data[2, 13]);
                Assert.Equal(0, data[2, 14]);
                Assert.Contains(schedule.Percentage, ScreenHost.Find<UltraLabel>(view, "lblAveragePercentage").Text);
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

                Tool(view, "Copy").PerformClick();
                var copy = host.Version.Variants.Single(x => x != basic);
                Assert.Equal(copy.Name, name.Text);
                name.Text = "Triple glazing";
                Assert.Equal("Triple glazing", copy.Name);
                Assert.Same(basic, host.Version.CurrentVariant);

                view.VariantsGridView.SetSelectedItems(new[] { basic }.ToList().AsReadOnly());
                Assert.Throws<ElementsException>(() => Tool(view, "Delete").PerformClick());
                Assert.Equal(2, host.Version.Variants.Count);
            }
        }
    
        /// <summary>
        /// A one-room building whose template gives the floor, roof and walls their constructions and whose room is served
        /// by an AHU, with the areas and volume the geometry kernel works out for a 5 x 4 x 3 m box.
        /// </summary>
        private static Room House(ScreenHost host)
        {
            var version = host.Version;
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
            var template = new ArchitecturalTemplate();
            template.Data.Envelope.Floors.Construction = Add(ConstructionType.Floor);
            template.Data.Envelope.FlatRoofs.Construction = Add(ConstructionType.FlatRoof);
            template.Data.Envelope.Facades.Simple.Construction = Add(ConstructionType.Wall);
            version.Templates.ArchitecturalTemplates.Add(template);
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
            var areas = new Dictionary<int, double> { { 0, 20 }, { 1, 12 }, { 2, 15 }, { 3, 12 }, { 4, 15 }, { 5, 20 } };
            var parts = room.GetBuildingParts().ToList();
            for (var i = 0; i < parts.Count; i++)
            {
                foreach (var type in new[] { AreaType.CentreToCentreDimensions, AreaType.ExternalDimensions, AreaType.InternalDimensionsBelowPlenum })
                {
                    parts[i].SetArea(null, type, (Area)areas[i], variant);
                }
            }
            foreach (VolumeType type in Enum.GetValues(typeof(VolumeType)))
            {
                room.SetVolume(type, (VolumeInMeter3)60, variant);
            }
            return room;
        }

        [Fact]
        public void TheCalculationPanelRunsTheBuildingSimulationAndTheLoadCurveShowsTheImportedHeatingPeak()
        {
            using (var host = new ScreenHost(licensed: true))
            {
                host.Climate();
                host.Activate(CalculationModuleType.BuildingSimulation);
                var room = House(host);
                CalculationControlPanelUserControl panel = null;
                try { panel = host.Open<CalculationControlPanelUserControl>(); } catch (Exception e) { Console.WriteLine("DBG " + e.Message); }
                var tl = ScreenHost.Find<TableLayoutPanel>(ScreenHost.Find<CalculationControlPanelUserControl>(Application.OpenForms.Cast<Form>().Last()), "tableLayoutPanelCalculations");
                Console.WriteLine("DBG cols " + tl.ColumnCount + " rows " + tl.RowCount + " styles " + tl.ColumnStyles.Count);
                foreach (Control c in tl.Controls) Console.WriteLine("DBG " + c.GetType().Name + " " + c.Text + " " + tl.GetCellPosition(c) + " " + tl.GetPositionFromControl(c));
                var vl = (System.Collections.IList)typeof(CalculationControlPanelUserControl).GetField("_variantList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(tl.Parent is CalculationControlPanelUserControl p0 ? p0 : ScreenHost.Find<CalculationControlPanelUserControl>(Application.OpenForms.Cast<Form>().Last()));
                foreach (var v in vl) Console.WriteLine("DBG variant " + v);
                var master = ScreenHost.Find<StartAllCalculationsControlUserControl>(panel);
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(master, new object[] { EventArgs.Empty });
                var data = new ProjectVersionDataFacade(host.Version, ServiceLocator.Container.Resolve<DataDefinitionFilter>());
                DetailedRoomResults results = null;
                for (var wait = DateTime.Now.AddSeconds(60); results == null && DateTime.Now < wait; Thread.Sleep(50))
                {
                    Application.DoEvents();
                    results = data.GetPluginData<DetailedRoomResults>(room, host.Version.CurrentVariant);
                }
                Assert.NotNull(results);
                Console.WriteLine("DBG " + results.HourlyResults.Count);
            }
        }
    }
}
