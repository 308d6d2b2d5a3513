/*
 * Runs the module's reverberation calculation for one room, then checks the absorption and
 * reverberation results, the charts report and the layout of the aspect controls. The room, its
 * building parts and the host are built with Moq, with CallBase on, and return fixed areas,
 * volumes and templates. Results that the calculation writes through SetResultData are kept in
 * _results and read back through GetResultData. One test calls the calculation directly to check
 * which finish side each construction contributes. Two others test the material editor with data
 * bound before and after the control loads.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using Gardavik.Plugin.ReverberationTime;
using Gardavik.Plugin.ReverberationTime.Model;
using Gardavik.Plugin.ReverberationTime.ViewControl;
using Moq;
using Xunit;

namespace Gardavik.Plugin.Tests
{
    public class ReverberationTimeTests
    {
        /// <summary>
        /// Filled by the room's SetResultData callback and keyed by result type. GetResultData
        /// reads from it too, so a result written by one step is visible to the next.
        /// </summary>
        private readonly Dictionary<Type, object> _results = new Dictionary<Type, object>();

        [Fact]
        public void CalculatesAbsorptionAndReverberationTimeOfEachRoom()
        {
            CalculateOneRoom();

            // 500 Hz: walls 0.1 x 100 + floor 0.05 x 50 + the floor above, seen as ceiling, 0.7 x 50 + air 4 x 0.0006 x 200 m3 = 47.98 m2.
            var absorption = (AbsorptionResultData)_results[typeof(AbsorptionResultData)];
            Assert.Equal(47.98, absorption.Absorptions[FrequencyType.F500Hz], 6);
            // The absorption requirement comes out as 25 m2, and the chart test finds the same
            // value at every frequency.
            Assert.Equal(25, absorption.Requirement, 6);
            var reverberation = (ReverberationTimeResultData)_results[typeof(ReverberationTimeResultData)];
            // 0.16 x 200 / 47.98 gives about 0.667 s, which is above the user-defined 0.6 s, so
            // the room does not comply.
            Assert.Equal(0.16 * 200 / 47.98, reverberation.ReverberationTimes[FrequencyType.F500Hz], 3);
            Assert.False(reverberation.Comply);
        }

        [Fact]
        public void ChartsReportDrawsTheCalculatedRoom()
        {
            var module = CalculateOneRoom();
            // The report definition must exist exactly once; its control is docked, populated
            // inside a form and drawn.
            var view = module.ReportDefinitions.OfType<ReverberationTimeChartsReportDefinition>().Single().CreateControl();
            var control = (Control)view;
            control.Dock = DockStyle.Fill;
            using (var form = new Form { Size = new Size(900, 600) })
            using (var bitmap = new Bitmap(900, 600))
            {
                form.Controls.Add(control);
                view.Populate();
                var chart = (Chart)control.Controls.Find("chart", true).Single();
                chart.DrawToBitmap(bitmap, chart.ClientRectangle);

                // Absorption and its requirement on the left axis, reverberation time and its requirement on the right one.
                Assert.Equal(new[] { false, false, true, true }, chart.Series.Select(s => s.YAxisType == AxisType.Secondary));
                // Points are found by using the frequency's short name as the axis label.
                var absorption = chart.Series[0].Points.Single(p => p.AxisLabel == FrequencyType.F500Hz.GetShortName());
                Assert.Equal(47.98, absorption.YValues[0], 6);
                // The requirement series is flat at 25 across all frequencies.
                Assert.All(chart.Series[1].Points, p => Assert.Equal(25, p.YValues[0], 6));
            }
        }

        [Fact]
        public void TemplateAndConstructionsToolKeepTheirFieldsWithinTheWindowWidth()
        {
            // The control of every aspect definition of the calculated module is shown in its own
            // window with an 820 px wide client area.
            foreach (var definition in CalculateOneRoom().AspectDefinitions)
            {
                using (var form = new Form { ClientSize = new Size(820, 600) })
                {
                    var control = (Control)definition.CreateControl();
                    control.Dock = DockStyle.Fill;
                    form.Controls.Add(control);
                    form.Show();
                    // Lets the shown form lay out before the sizes are measured.
                    Application.DoEvents();

                    // Compares each visible control's right edge, in form client coordinates, with
                    // the client width. A failure lists the names of the controls that stick out.
                    Assert.Empty(All(control).Where(c => c.Visible && form.RectangleToClient(c.RectangleToScreen(c.ClientRectangle)).Right > form.ClientSize.Width).Select(c => c.Name));

                    // Mono drops a span set before its table's settings: a material's combo boxes kept one narrow column.
                    foreach (var material in All(control).Where(c => c.Name == "tblMaterial" && c.Visible))
                    {
                        var coefficients = All(material).Single(c => c.Name == "tblAbsorptionCoefficients");
                        // The type and input choice combos must be exactly as wide as the
                        // coefficients table inside the same material table.
                        Assert.All(All(material).Where(c => c.Visible && (c.Name == "cmbType" || c.Name == "cmbMaterialInputChoice")), c => Assert.Equal(coefficients.Width, c.Width));
                    }
                }
            }
        }

        [Fact]
        public void MaterialEditorBoundBeforeItLoadsShowsTheEditorsOfItsChoice()
        {
            var tool = new ConstructionsTool();
            // The own-material choice is set before the control is created and bound, so the
            // editor must apply it while it loads.
            tool.FinishOutsideUpMaterial.MaterialInputChoice = MaterialInputChoiceType.OwnMaterial;
            using (var form = new Form { ClientSize = new Size(820, 600) })
            {
                // DataItem is set in the initializer, before the control is added to the form and
                // shown.
                var control = new ConstructionsToolControl { DataItem = tool, Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                Application.DoEvents();

                var material = All(control).Single(c => c.Name == "ctrFinishOutsideUpMaterial");
                // An own material hides the type combo and shows the per-frequency coefficient
                // editors, such as the one for 125 Hz.
                Assert.False(All(material).Single(c => c.Name == "cmbType").Visible);
                Assert.True(All(material).Single(c => c.Name == "num125Hz").Visible);
            }
        }

        [Fact]
        public void MaterialEditorKeepsTheTypeOfAnOwnMaterial()
        {
            using (var form = new Form { ClientSize = new Size(820, 600) })
            {
                var control = new ConstructionsToolControl { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                Application.DoEvents();

                var tool = new ConstructionsTool();
                tool.FinishOutsideUpMaterial.MaterialInputChoice = MaterialInputChoiceType.OwnMaterial;
                // Bound only after the control has loaded; binding must not write a type or
                // predefined coefficients into the own material.
                control.DataItem = tool;

                // Type stays null and the predefined 125 Hz coefficient stays 0 after binding.
                Assert.Null(tool.FinishOutsideUpMaterial.Type);
                Assert.Equal(0, tool.FinishOutsideUpMaterial.PreDefinedAbsorptionCoefficients125Hz);
            }
        }

        /// <summary>
        /// Walks the whole tree in preorder, each control before its children.
        /// </summary>
        private static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        private Module CalculateOneRoom()
        {
            // A user-defined requirement of 0.6 s, against which the room's reverberation time is
            // judged.
            var template = new ReverberationTemplate { ReverberationTimeRequirement = ReverberationTimeRequirementType.UserDefined, ReverberationTimeRequirementValue = 0.6 };
            // Going by the 500 Hz sum, index 0 counts for the floor above seen as ceiling, index 1
            // for walls and index 3 for floors; index 2 is left at its default.
            SetCoefficient(template.InteriorFinishMaterials[0], 0.7);
            SetCoefficient(template.InteriorFinishMaterials[1], 0.1);
            SetCoefficient(template.InteriorFinishMaterials[3], 0.05);
            var room = new Mock<RoomBase> { CallBase = true };
            room.Setup(r => r.Calculated).Returns(true);
            // The volume is set up only for internal dimensions below plenum; any other volume
            // type runs the base class code.
            room.Setup(r => r.GetVolume(VolumeType.InternalDimensionsBelowPlenum, It.IsAny<CalculationProcessBase>())).Returns(200);
            room.Setup(r => r.GetAspectData(typeof(ReverberationTemplate), It.IsAny<CalculationProcessBase>())).Returns(template);
            // There are two floors of 50 m2. The one whose construction starts from the room
            // counts as floor, and the other as the ceiling seen from below.
            room.Setup(r => r.GetBuildingParts()).Returns(new[]
            {
                CreateBuildingPart(BuildingPartType.Wall, 100, room.Object, true),
                CreateBuildingPart(BuildingPartType.Floor, 50, room.Object, true),
                CreateBuildingPart(BuildingPartType.Floor, 50, room.Object, false)
            });
            // Results that the calculation writes land in _results by type, whatever process is
            // passed.
            room.Setup(r => r.SetResultData(It.IsAny<Type>(), It.IsAny<CalculationProcessBase>(), It.IsAny<object>()))
                .Callback<Type, CalculationProcessBase, object>((type, process, data) => _results[type] = data);
            room.Setup(r => r.GetResultData(It.IsAny<Type>())).Returns<Type>(type => _results.TryGetValue(type, out var data) ? data : null);
            var buildingGroupDefinition = new BuildingGroupDefinition();
            var module = new Module { Host = CreateHost(room.Object, buildingGroupDefinition) };
            // The same definition object goes to Init and to CreateHost, whose building group
            // reports its TypeId, so the module can match that group to the definition.
            module.Init(new ReadOnlyObservableCollection<DefinitionBase>(new ObservableCollection<DefinitionBase> { buildingGroupDefinition }));
            module.Validate();

            // A new process object is passed; the room's setups accept any process.
            module.CalculationDefinition.Calculate(new Mock<CalculationProcessBase>().Object);
            return module;
        }

        [Fact]
        public void DetailedFinishTakesTheSideOfEachConstructionThatFacesTheRoom()
        {
            var tool = new ConstructionsTool();
            // Only the two finish sides get coefficients: 0.9 for the inside below finish and 0.02
            // for the outside up finish.
            SetCoefficient(tool.FinishInsideBelowMaterial, 0.9);
            SetCoefficient(tool.FinishOutsideUpMaterial, 0.02);
            var room = new Mock<RoomBase> { CallBase = true };
            var ownWall = Mock.Get(CreateBuildingPart(BuildingPartType.Wall, 10, room.Object, true));
            var otherWall = Mock.Get(CreateBuildingPart(BuildingPartType.Wall, 20, room.Object, false));
            foreach (var wall in new[] { ownWall, otherWall })
            {
                // Both walls return the same tool, so the side used follows only from
                // ConstructionStartsFrom. The wall that starts from the room takes the inside
                // finish, and the other takes the outside finish.
                wall.Setup(b => b.GetAspectData(typeof(ConstructionsTool), It.IsAny<CalculationProcessBase>())).Returns(tool);
            }
            room.Setup(r => r.GetVolume(VolumeType.InternalDimensionsBelowPlenum, It.IsAny<CalculationProcessBase>())).Returns(100);
            room.Setup(r => r.GetAspectData(typeof(ReverberationTemplate), It.IsAny<CalculationProcessBase>()))
                .Returns(new ReverberationTemplate { InteriorFinish = InteriorFinishType.DetailedAccordingFinishBuildingPart });
            room.Setup(r => r.GetBuildingParts()).Returns(new[] { ownWall.Object, otherWall.Object });

            // Called directly, without the module, and with a null process; Item1 holds the
            // absorption data.
            var results = ReverberationTimeCalculation.GetCalculationData(room.Object, null);

            // 1000 Hz: inside finish 0.9 x 10 + outside finish 0.02 x 20 + air 4 x 0.001 x 100 m3.
            Assert.Equal(9.8, results.Item1.Absorptions[FrequencyType.F1000Hz], 6);
        }

        private static void SetCoefficient(Material material, double coefficient)
        {
            // Only the 500 and 1000 Hz bands are set, so the tests assert only those bands.
            material.PreDefinedAbsorptionCoefficients500Hz = coefficient;
            material.PreDefinedAbsorptionCoefficients1000Hz = coefficient;
        }

        private static BuildingPartBase CreateBuildingPart(BuildingPartType type, double area, RoomBase room, bool startsFromRoom)
        {
            var buildingPart = new Mock<BuildingPartBase> { CallBase = true };
            buildingPart.Setup(b => b.BuildingPartType).Returns(type);
            // ConstructionStartsFrom answers for this room object only, so the room must exist
            // before its parts are created.
            buildingPart.Setup(b => b.ConstructionStartsFrom(room)).Returns(startsFromRoom);
            // The area is set up only for internal dimensions below plenum with the last argument
            // true.
            buildingPart.Setup(b => b.GetArea(AreaType.InternalDimensionsBelowPlenum, It.IsAny<CalculationProcessBase>(), true)).Returns(area);
            return buildingPart.Object;
        }

        private static HostBase CreateHost(RoomBase room, GroupDefinitionBase buildingGroupDefinition)
        {
            var building = new Mock<GroupBase> { CallBase = true };
            // The group reports the building group definition's TypeId and holds the room as its
            // only data container.
            building.Setup(g => g.GroupDefinitionId).Returns(buildingGroupDefinition.TypeId);
            building.Setup(g => g.GetDataContainers()).Returns(new DataContainerBase[] { room });
            building.Setup(g => g.Calculated).Returns(true);
            var host = new Mock<HostBase> { CallBase = true };
            host.Setup(h => h.Project).Returns(new Mock<ProjectBase> { CallBase = true }.Object);
            host.Setup(h => h.Rooms).Returns(new ReadOnlyObservableCollection<RoomBase>(new ObservableCollection<RoomBase> { room }));
            host.Setup(h => h.Groups).Returns(new ReadOnlyObservableCollection<GroupBase>(new ObservableCollection<GroupBase> { building.Object }));
            // Building parts, constructions and construction layers are empty collections; the
            // room's parts come from its own GetBuildingParts.
            host.Setup(h => h.BuildingParts).Returns(new ReadOnlyObservableCollection<BuildingPartBase>(new ObservableCollection<BuildingPartBase>()));
            host.Setup(h => h.Constructions).Returns(new ReadOnlyObservableCollection<ConstructionBase>(new ObservableCollection<ConstructionBase>()));
            host.Setup(h => h.ConstructionLayers).Returns(new ReadOnlyObservableCollection<ConstructionLayerBase>(new ObservableCollection<ConstructionLayerBase>()));
            return host.Object;
        }
    }
}
