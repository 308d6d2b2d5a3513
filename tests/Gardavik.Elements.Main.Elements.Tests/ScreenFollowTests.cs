/*
 * Opens screens of a new project through ScreenBindingTests.WithNewProject and checks three
 * things: list selection drives the detail fields, edits reach the selected object, and the
 * generation screen keeps its layout rules. List finds a grid list on a screen by the start of its
 * type name. Tool finds a toolbar item by name, and Press clicks it and pumps messages. Each
 * selection change is followed by a pump, because the checks read controls that update only after
 * the selection has been handled.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.Views.GuiComponents.DistributionView;
using Gardavik.NuoGui.Views.Library.List;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace Gardavik.Elements.Main.Elements.Tests
{
    /// <summary>
    /// List screens whose detail fields follow the item the user selects, and the generation screen with what the user adds
    /// to it, opened in a new project from the program's start.
    /// </summary>
    public class ScreenFollowTests
    {
        /// <summary>
        /// First is used, so when several lists match, the first one met in the control tree is
        /// taken.
        /// </summary>
        private static GridListControlBase List(Control screen, string type) => MainWindow.Find<GridListControlBase>(screen).First(g => g.GetType().Name.StartsWith(type));

        private static ToolStripItem Tool(Control list, string tool) => MainWindow.Find<ToolStrip>(list).SelectMany(s => s.Items.Cast<ToolStripItem>()).First(i => i.Name == tool);

        private static void Press(Control list, string tool)
        {
            Tool(list, tool).PerformClick();
            MainWindow.Pump();
        }

        [Fact]
        public void ATemplatesFieldsShowAndEditTheSelectedTemplate()
        {
            ScreenBindingTests.WithNewProject(window =>
            {
                var screen = window.Navigate("Templates", "Ventilation");
                var list = List(screen, "Aspects");
                // Two templates are added so that selecting one and then the other can be told
                // apart.
                Press(list, "New");
                Press(list, "New");
                var rows = MainWindow.Find<UltraGrid>(list).Single().Rows;
                var purge = MainWindow.Find<UltraCheckEditor>(screen).Single(c => c.Name == "chkUsesMaximumPurgeCapacityForCoolingNeed");

                rows[0].Activate();
                MainWindow.Pump();
                // The checkbox is toggled from whatever it shows, so the check doesn't rest on the
                // default value.
                purge.Checked = !purge.Checked;
                var first = ((VentilationTemplate)rows[0].ListObject).Data.Ventilation;
                Assert.Equal(purge.Checked, first.UsesMaximumPurgeCapacityForCoolingNeed);

                rows[1].Activate();
                MainWindow.Pump();
                // The first template's toggled value must now differ from the checkbox, which must
                // show the second template's value.
                Assert.NotEqual(first.UsesMaximumPurgeCapacityForCoolingNeed, purge.Checked);
                Assert.Equal(((VentilationTemplate)rows[1].ListObject).Data.Ventilation.UsesMaximumPurgeCapacityForCoolingNeed, purge.Checked);
            });
        }

        [Fact]
        public void ANewMaterialsEmptyFieldsBindAndItsFieldsEditIt()
        {
            ScreenBindingTests.WithNewProject(window =>
            {
                var screen = window.Navigate("Tools", "Materials");
                var list = List(screen, "LibraryItems");

                // Its empty phase-change material type binds as null, as Windows Forms binds an empty control.
                Press(list, "New");

                // New gives a single row, whose object is the material that the name field edits.
                var material = (Material)Assert.Single(MainWindow.Find<UltraGrid>(list).Single().Rows).ListObject;
                var name = MainWindow.Find<UltraTextEditor>(screen).Single(c => c.Name == "txtName");
                Assert.Equal(material.Name, name.Text);
                name.Text = "Brick";
                Assert.Equal("Brick", material.Name);

                // Its list showed the conductivity it had until another row was selected: the screen's refresh of its list on a
                // change of the material's data never reached the grid.
                MainWindow.Pump();
                var grid = (DataGridView)MainWindow.Find<UltraGrid>(list).Single();
                var shown = new System.Collections.Generic.List<object>();
                // Row 0's conductivity cell records its formatted value while every other cell
                // adds null, so finding 0.900 shows the grid repainted the new value.
                grid.CellPainting += (sender, e) => shown.Add(e.RowIndex == 0 && e.ColumnIndex == grid.Columns["HeatConductivity"].Index ? e.FormattedValue : null);
                // 0.9 is formatted with three decimals as 0.900.
                MainWindow.Find<UltraNumericEditor>(screen).Single(c => c.Name == "uneThermalConduction").Value = 0.9;
                MainWindow.Pump();
                Assert.Contains("0.900", shown);
            });
        }

        [Fact]
        public void TemperatureCurvesTakeNewPointsOnlyWhileTheirItemHasACurve()
        {
            ScreenBindingTests.WithNewProject(window =>
            {
                // Before any item has a curve, neither the air handling temperature list nor the
                // distribution day list may add points.
                Assert.False(Tool(List(window.Navigate("Tools", "AirHandling"), "TemperatureGridList"), "New").Enabled);
                var screen = window.Navigate("Tools", "Distribution");
                var day = MainWindow.Find<WaterTemperatureGridListUserControl>(screen).Single(l => l.Parent.Parent.Name == "pnlTemperaturePointsDay");
                Assert.False(Tool(day, "New").Enabled);

                Press(List(screen, "LibraryItems"), "New");
                // Points may be added only once the new item's temperature type is Curve; the
                // count is taken after that so the added point shows as + 1.
                MainWindow.Find<UltraComboEditor>(screen).Single(c => c.Name == "cmbTemperatures").Value = DistributionTemperatureType.Curve;
                MainWindow.Pump();
                var points = day.WaterTemperatureCurvePoints;
                var count = points.Count;
                Press(day, "New");

                Assert.Equal(count + 1, points.Count);
                var grid = MainWindow.Find<UltraGrid>(day).Single();
                Assert.Equal(points.Count, grid.Rows.Count);

                // Another item, and back, show each item's curve, though the current point lies beyond the other's.
                grid.Rows[points.Count - 1].Activate();
                var items = MainWindow.Find<UltraGrid>(List(screen, "LibraryItems")).Single().Rows;
                Press(List(screen, "LibraryItems"), "New");
                Assert.Equal(day.WaterTemperatureCurvePoints.Count, grid.Rows.Count);
                items[0].Activate();
                MainWindow.Pump();
                Assert.Equal(points.Count, grid.Rows.Count);
            });
        }

        [Fact]
        public void ANewTemplatesFieldsShowAndItsDeviceListAddsToIt()
        {
            ScreenBindingTests.WithNewProject(window =>
            {
                var screen = window.Navigate("Templates", "BuildingControl");
                // The building-control template's name field must be visible right after New.
                Press(List(screen, "Aspects"), "New");
                Assert.True(MainWindow.Find<UltraTextEditor>(screen).Single(c => c.Name == "txtName").Visible);

                screen = window.Navigate("Templates", "Emission");
                Press(List(screen, "Aspects"), "New");
                var devices = MainWindow.Find<ListUserControl>(screen).Single(c => c.Name == "lstEmissionDevices");
                Assert.True(devices.Visible);
                // New on the devices list must add one device to the project's only emission
                // template.
                Press(devices, "New");

                var template = Assert.Single(window.Resolve<IProjectManager>().CurrentProjectVersion.Templates.EmissionTemplates);
                Assert.Single(template.Data.EmissionDevices);
            });
        }

        [Fact]
        public void AnAddedHeatGeneratorIsListedByItsTypeAndBrandAndItsFieldsFitWhereItsHiddenPartsTakeNoRoom()
        {
            ScreenBindingTests.WithNewProject(window =>
            {
                var screen = window.Navigate("Tools", "Generation");
                Press(List(screen, "LibraryItems"), "New");
                var generators = List(screen, "GeneratorGrid");

                Press(generators, "GeneratorHeat");

                var grid = MainWindow.Find<UltraGrid>(generators).Single();
                var generator = (Generator)Assert.Single(grid.Rows).ListObject;
                Assert.Equal(GeneratorType.HeatGenerator, generator.Type);
                // Every visible column bound to a property must show the generator's value for
                // that property; columns with an empty DataPropertyName are skipped.
                foreach (var column in grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible && c.DataPropertyName != ""))
                {
                    Assert.Equal(TypeDescriptor.GetProperties(generator)[column.DataPropertyName].GetValue(generator), ((DataGridView)grid).Rows[0].Cells[column.Index].Value);
                }
                // The generator's part editors whose group boxes are hidden take no room.
                var editors = MainWindow.Find<UserControl>(MainWindow.Find<Control>(screen).Single(c => c.Name == "tblGeneratorData")).Where(e => e.Visible).ToList();
                Assert.Contains(editors, e => e.Name == "HeatPumpUserControl");
                Assert.All(editors.Where(e => !e.Controls.Cast<Control>().Any(c => c.Visible)), e => Assert.Equal(0, e.Height));
                // Its type fields lie within the generator's pane, and the list's toolbars lie one below the other.
                var pane = MainWindow.Find<Control>(screen).Single(c => c.Name == "pnlGeneratorsData");
                var type = MainWindow.Find<Control>(screen).Single(c => c.Name == "cmbTypeHeatGenerator");
                // In screen coordinates, the type combo's right edge must fall between 0 and the
                // pane's right edge.
                Assert.InRange(type.RectangleToScreen(type.ClientRectangle).Right, 0, pane.RectangleToScreen(pane.ClientRectangle).Right);
                var strips = MainWindow.Find<ToolStrip>(generators).Where(s => s.Visible).ToList();
                Assert.All(strips, a => Assert.DoesNotContain(strips, b => b != a && b.Bounds.IntersectsWith(a.Bounds)));
            });
        }
    }
}
