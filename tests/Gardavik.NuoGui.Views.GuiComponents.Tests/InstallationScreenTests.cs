/*
 * Opens each installation screen and template screen the way the main window does, after adding
 * one library entry or template through host.Edit. Each test reads the entry's name from txtName,
 * then sets editor or combo values and reads the domain data back. This shows which values are
 * taken, which are clamped to the editor's range, and which are ignored until a mode combo allows
 * them. Template screens are opened as an AspectsOperationsUserControl for their data type, and
 * the specific user control is then found inside it. The Button and Flatten helpers search the
 * whole control tree.
 */
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.Views.GuiComponents.AirHandlingView;
using Gardavik.NuoGui.Views.GuiComponents.AspectsOperations;
using Gardavik.NuoGui.Views.GuiComponents.BuildingControlView;
using Gardavik.NuoGui.Views.GuiComponents.ControlRoomView;
using Gardavik.NuoGui.Views.GuiComponents.DistributionDhwView;
using Gardavik.NuoGui.Views.GuiComponents.DistributionView;
using Gardavik.NuoGui.Views.GuiComponents.GenerationView;
using Gardavik.NuoGui.Views.GuiComponents.IhgView;
using Gardavik.NuoGui.Views.GuiComponents.OrganizationView;
using Gardavik.NuoGui.Views.GuiComponents.PhotoVoltaicView;
using Gardavik.NuoGui.Views.GuiComponents.SolarCollectorView;
using Gardavik.NuoGui.Views.GuiComponents.VentilationView;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Gardavik.NuoGui.Views.GuiComponents.Tests
{
    /// <summary>
    /// The installation screens (tools and templates of the main window's navigation), each opened as the main window
    /// opens it on a small project: a value shown, an edit reaching the model, a value the screen refuses or the model ignores.
    /// </summary>
    public class InstallationScreenTests
    {
        /// <summary>
        /// Looks for a tool item by its displayed Text. It checks the ToolStrips directly under a
        /// parent first and then recurses into the children. When nothing matches it returns null,
        /// so a caller's PerformClick throws a NullReferenceException.
        /// </summary>
        private static ToolStripItem Button(Control parent, string text) =>
            parent.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).FirstOrDefault(i => i.Text == text)
            ?? parent.Controls.Cast<Control>().Select(c => Button(c, text)).FirstOrDefault(i => i != null);

        [Fact]
        public void GenerationScreenAddsAHeatGeneratorAndOnlyThenOffersToMakeItPreferred()
        {
            using (var host = new ScreenHost())
            {
                var generation = new Generation { Name = "Boiler room" };
                // The generation has to be in the library before the screen opens, because the
                // screen shows the library's entry.
                host.Edit("Add", () => host.Version.Libraries.GenerationLibrary.Add(generation));

                var view = host.Open<GenerationOperationsUserControl>("Generation");
                Assert.Equal("Boiler room", ScreenHost.Find<UltraTextEditor>(view, "txtName").Text);
                // With no generators yet, there is nothing to mark as preferred, so the button is
                // disabled.
                Assert.False(Button(view, "Set as preferred generator").Enabled);

                Button(view, "Add heat generator").PerformClick();

                // A single click adds exactly one generator of the heat generator type, and the
                // preferred button is then enabled.
                Assert.Equal(GeneratorType.HeatGenerator, Assert.Single(generation.Data.Generators).Type);
                Assert.True(Button(view, "Set as preferred generator").Enabled);
            }
        }

        [Fact]
        public void SolarCollectorScreenTakesTheSlopeUpToVertical()
        {
            using (var host = new ScreenHost())
            {
                var collector = new SolarCollector { Name = "Roof collector" };
                host.Edit("Add", () => host.Version.Libraries.SolarCollectorLibrary.Add(collector));

                var view = host.Open<SolarCollectorOperationsUserControl>("SolarCollector");
                Assert.Equal("Roof collector", ScreenHost.Find<UltraTextEditor>(view, "txtName").Text);
                var slope = ScreenHost.Find<UltraNumericEditor>(view, "uneSlopeFromVertical");
                // A new collector shows a slope of 36.
                Assert.Equal(36.0, (double)slope.Value);

                slope.Value = 45.0;
                Assert.Equal(45.0, (double)collector.Data.Geometry.SlopeFromVertical);

                slope.Value = 120.0;
                // 120 is beyond vertical, so the model stores 90, the largest slope it takes.
                Assert.Equal(90.0, (double)collector.Data.Geometry.SlopeFromVertical);
            }
        }

        [Fact]
        public void PhotoVoltaicScreenTakesThePeakPowerWithinItsRange()
        {
            using (var host = new ScreenHost())
            {
                var panels = new PhotoVoltaicOnly { Name = "Roof panels" };
                host.Edit("Add", () => host.Version.Libraries.PhotoVoltaicLibrary.Add(panels));

                var view = host.Open<PhotoVoltaicOperationsUserControl>("PhotoVoltaic");
                Assert.Equal("Roof panels", ScreenHost.Find<UltraTextEditor>(view, "txtName").Text);
                var peak = ScreenHost.Find<UltraNumericEditor>(view, "unePeakPower");

                // 300 lies within the range and is stored as given. 1500 is above it and becomes
                // 999.
                peak.Value = 300.0;
                Assert.Equal(300.0, (double)panels.Data.PeakPower);

                peak.Value = 1500.0;
                Assert.Equal(999.0, (double)panels.Data.PeakPower);
            }
        }

        [Fact]
        public void DistributionScreenKeepsTheDefaultWaterTemperatureUntilAConstantOneIsChosen()
        {
            using (var host = new ScreenHost())
            {
                var net = new DistributionNet { Name = "Floor heating" };
                host.Edit("Add", () => host.Version.Libraries.DistributionNetLibrary.Add(net));

                var view = host.Open<DistributionOperationsUserControl>("Distribution");
                Assert.Equal("Floor heating", ScreenHost.Find<UltraTextEditor>(view, "txtName").Text);
                var day = ScreenHost.Find<UltraNumericEditor>(view, "uneDayOperation");
                // A new net shows 18 for the day operation.
                Assert.Equal(18.0, (double)day.Value);

                day.Value = 45.0;
                // While the temperature type is not Constant, the typed 45 does not reach the
                // model, which keeps 18.
                Assert.Equal(18.0, (double)net.Data.DistributionTemperature.ConstantWaterTemperatureDay);

                // After the type is switched to Constant, the same value is set again, and this
                // time it reaches the model.
                ScreenHost.Find<UltraComboEditor>(view, "cmbTemperatures").Value = DistributionTemperatureType.Constant;
                day.Value = 45.0;
                Assert.Equal(DistributionTemperatureType.Constant, net.Data.DistributionTemperature.TemperatureType);
                Assert.Equal(45.0, (double)net.Data.DistributionTemperature.ConstantWaterTemperatureDay);
            }
        }

        [Fact]
        public void AirHandlingScreenShowsTheStandardFanHeatUntilTheUserGivesOneWithinItsRange()
        {
            using (var host = new ScreenHost())
            {
                var ahu = new Ahu { Name = "Roof unit" };
                host.Edit("Add", () => host.Version.Libraries.AhuLibrary.Add(ahu));

                var view = host.Open<AirHandlingOperationsUserControl>("AirHandling");
                Assert.Equal("Roof unit", ScreenHost.Find<UltraTextEditor>(view, "txtName").Text);
                var rise = ScreenHost.Find<UltraNumericEditor>(view, "uneExhaustAirTemperatureRise");
                // While the default temperature rise is in use, the editor shows 1.5.
                Assert.Equal(1.5, (double)rise.Value);

                // Turning off the default lets typed values reach the return fans.
                ScreenHost.Find<UltraComboEditor>(view, "cmbExhaustHasDefaultAirTemperatureRise").Value = false;
                rise.Value = 3.0;
                Assert.Equal(3.0, (double)ahu.Data.FansSystem.ReturnFans.AirTemperatureRise);

                rise.Value = 6.0;
                // 6 is above the range, so the model stores 4.0, its upper bound.
                Assert.Equal(4.0, (double)ahu.Data.FansSystem.ReturnFans.AirTemperatureRise);
            }
        }

        // The air flow factor and correction factor editors were put in their labels' cells, so the table moved one of
        // each pair out of its row.
        [Fact]
        public void AirHandlingScreenShowsTheResidentialFactorsBesideTheirLabels()
        {
            using (var host = new ScreenHost())
            {
                host.Edit("Add", () => host.Version.Libraries.AhuLibrary.Add(new Ahu { Name = "Roof unit" }));

                var view = host.Open<AirHandlingOperationsUserControl>("AirHandling");
                var table = ScreenHost.Find<TableLayoutPanel>(view, "tblMethodologyResidential");
                // Forces a layout so that the cell positions read below are current.
                table.PerformLayout();

                // TableLayoutPanelCellPosition takes the column first: each editor sits in column
                // 2, in the same row as its label in column 1 (rows 2 and 3).
                Assert.Equal(new TableLayoutPanelCellPosition(2, 2), table.GetPositionFromControl(ScreenHost.Find<Control>(view, "uneAirFlowFactor")));
                Assert.Equal(new TableLayoutPanelCellPosition(1, 2), table.GetPositionFromControl(ScreenHost.Find<Control>(view, "lblAirFlowFactor")));
                Assert.Equal(new TableLayoutPanelCellPosition(2, 3), table.GetPositionFromControl(ScreenHost.Find<Control>(view, "uneControlSystemCorrectionFactor")));
                Assert.Equal(new TableLayoutPanelCellPosition(1, 3), table.GetPositionFromControl(ScreenHost.Find<Control>(view, "lblControlSystemCorrectionFactor")));
            }
        }

        [Fact]
        public void PersonsHeatGainScreenTakesThePowerAndRefusesANegativeOne()
        {
            using (var host = new ScreenHost())
            {
                var persons = new IhgPersons { Name = "Office workers" };
                host.Edit("Add", () => host.Version.Libraries.IhgPersonsLibrary.Add(persons));

                var view = host.Open<IhgPersonsOperationsUserControl>("IhgPersons");
                Assert.Equal("Office workers", ScreenHost.Find<UltraTextEditor>(view, "txtName").Text);
                var power = ScreenHost.Find<UltraNumericEditor>(view, "unePower");

                power.Value = 120.0;
                // 120 is stored as given, and the negative -5 is stored as 0.
                Assert.Equal(120.0, (double)persons.Data.Ihg.Power);

                power.Value = -5.0;
                Assert.Equal(0.0, (double)persons.Data.Ihg.Power);
            }
        }

        [Fact]
        public void BuildingControlTemplateKeepsTheFixedBlindsLevelUntilIrradianceControlsThem()
        {
            using (var host = new ScreenHost())
            {
                var template = new BuildingControlTemplate { Name = "Office blinds" };
                host.Edit("Add", () => host.Version.Templates.BuildingControlTemplates.Add(template));

                // The template screen hosts BuildingControlUserControl, and the test works on that
                // inner control.
                var view = ScreenHost.Find<BuildingControlUserControl>(host.Open<AspectsOperationsUserControl>("BuildingControl", typeof(BuildingControlData)));
                Assert.Equal("Office blinds", ScreenHost.Find<UltraTextEditor>(view, "txtName").Text);
                var level = ScreenHost.Find<UltraNumericEditor>(view, "uneDayOpeningModeManualSwitchLevel");
                // The manual switch level starts at 1200.
                Assert.Equal(1200.0, (double)level.Value);

                level.Value = 250.0;
                // In the manual opening mode the typed 250 is ignored and 1200 remains.
                Assert.Equal(1200.0, (double)template.Data.BlindsControl.ControlDay.SwitchLevelForManualControl);

                // Once the opening mode is irradiance controlled, setting 250 again is taken into
                // the template.
                ScreenHost.Find<UltraComboEditor>(view, "cmbDayOpeningModeManual").Value = BlindsOpeningMode.IrradianceControlled;
                level.Value = 250.0;
                Assert.Equal(BlindsOpeningMode.IrradianceControlled, template.Data.BlindsControl.ControlDay.OpeningModeForManualControl);
                Assert.Equal(250.0, (double)template.Data.BlindsControl.ControlDay.SwitchLevelForManualControl);
            }
        }

        [Fact]
        public void OrganisationTemplateOffersPersonsAddedToTheLibraryAndTakesItsNewName()
        {
            using (var host = new ScreenHost())
            {
                var template = new OrganizationTemplate { Name = "Office" };
                host.Edit("Add", () => host.Version.Templates.OrganisationTemplates.Add(template));

                var view = ScreenHost.Find<OrganizationUserControl>(host.Open<AspectsOperationsUserControl>("Organisation", typeof(OrganisationData)));
                var name = ScreenHost.Find<UltraTextEditor>(view, "txtName");
                Assert.Equal("Office", name.Text);

                // The persons entry is added after the screen is already open. The combo is
                // expected to pick it up without the screen being reopened.
                host.Edit("Add", () => host.Version.Libraries.IhgPersonsLibrary.Add(new IhgPersons { Name = "Staff" }));
                // Several combos share the name cmbObjectItems. Flatten walks every descendant,
                // and the test keeps the one whose binding field is IhgPersons.
                var persons = view.Controls.Cast<Control>().SelectMany(Flatten).OfType<UltraComboEditor>().First(c => c.Name == "cmbObjectItems" && c.DataBindings.Cast<Binding>().Any(b => b.BindingMemberInfo.BindingField == "IhgPersons"));
                // The new entry is the only one offered, which shows the combo's data source is
                // the library's current content.
                Assert.Equal("Staff", Assert.Single(((System.Collections.IEnumerable)persons.DataSource).Cast<IhgPersons>()).Name);

                name.Value = "Office hours";
                // The name typed into the box renames the template object.
                Assert.Equal("Office hours", template.Name);
            }
        }

        [Fact]
        public void VentilationTemplateTakesAUserReductionFactorUpToOne()
        {
            using (var host = new ScreenHost())
            {
                var template = new VentilationTemplate { Name = "Mechanical" };
                host.Edit("Add", () => host.Version.Templates.VentilationTemplates.Add(template));

                var view = ScreenHost.Find<VentilationUserControl>(host.Open<AspectsOperationsUserControl>("Ventilation", typeof(VentilationData)));
                Assert.Equal("Mechanical", ScreenHost.Find<UltraTextEditor>(view, "txtName").Text);
                var factor = ScreenHost.Find<UltraNumericEditor>(view, "uneCirculationRateCustom");

                // The custom factor takes effect only after the user-defined reduction factor is
                // chosen, so that choice comes first.
                ScreenHost.Find<UltraComboEditor>(view, "cmbCirculationRate").Value = CirculationRate.UserDefinedReductionFactor;
                factor.Value = 0.5;
                Assert.Equal(0.5, (double)template.Data.Ventilation.AirCirculationReductionFactor);

                factor.Value = 1.5;
                // 0.5 is stored as given, and 1.5 is capped at 1.0.
                Assert.Equal(1.0, (double)template.Data.Ventilation.AirCirculationReductionFactor);
            }
        }

        [Fact]
        public void RoomThermostatScreenListsOnlyHeatingNetsControlledByARoomThermostat()
        {
            using (var host = new ScreenHost())
            {
                var radiators = new DistributionNet { Name = "Radiators" };
                var floor = new DistributionNet { Name = "Floor heating" };
                host.Edit("Add", () =>
                {
                    host.Version.Libraries.DistributionNetLibrary.Add(radiators);
                    host.Version.Libraries.DistributionNetLibrary.Add(floor);
                    // Both nets heat, but only the radiators are controlled by a room thermostat.
                    radiators.Data.DistributionType = floor.Data.DistributionType = DistributionType.Heating;
                    radiators.Data.ControlMode = ControlMode.RoomThermostat;
                });

                var view = host.Open<ControlRoomUserControl>("RoomThermostat");

                // The version lists a control room only for the thermostat-controlled net, and the
                // screen's grid shows that same single entry.
                Assert.Same(radiators, Assert.Single(host.Version.DistributionNetControlRooms).DistributionNet);
                var grid = ScreenHost.Find<UltraGrid>(ScreenHost.Find<DistributionGridListUserControl>(view), "grdList");
                Assert.True(grid.Visible);
                Assert.Same(radiators, ((DistributionNetControlRoom)Assert.Single(grid.Rows).ListObject).DistributionNet);
            }
        }

        [Fact]
        public void HotWaterDistributionOffersOnlyGenerationsThatMakeHotWater()
        {
            using (var host = new ScreenHost())
            {
                var pipes = new DistributionDhw { Name = "Kitchen pipes" };
                var boiler = new Generation { Name = "Combi boiler" };
                var heating = new Generation { Name = "Heat pump" };
                host.Edit("Add", () =>
                {
                    host.Version.Libraries.DistributionDhwLibrary.Add(pipes);
                    host.Version.Libraries.GenerationLibrary.Add(boiler);
                    host.Version.Libraries.GenerationLibrary.Add(heating);
                    // Only the combi heat generator makes hot water, so the boiler is the only
                    // generation offered to the hot water distribution.
                    boiler.Data.CreateGenerator(GeneratorType.CombiHeatGenerator);
                    heating.Data.CreateGenerator(GeneratorType.HeatGenerator);
                });

                var view = host.Open<DistributionDhwOperationsUserControl>("DistributionDhw");
                Assert.Equal("Kitchen pipes", ScreenHost.Find<UltraTextEditor>(view, "txtName").Text);
                var generations = ScreenHost.Find<UltraComboEditor>(view, "cmbObjectItems");
                Assert.Same(boiler, Assert.Single(((System.Collections.IEnumerable)generations.DataSource).Cast<Generation>()));

                // Choosing the boiler in the combo sets it as the distribution's generation.
                generations.Value = boiler;
                Assert.Same(boiler, pipes.Data.Generation);
            }
        }

        /// <summary>
        /// Returns the control followed by all of its descendants, depth first. Unlike a search of
        /// children only, the root is included.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Flatten(Control control) =>
            new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Flatten));
    }
}
