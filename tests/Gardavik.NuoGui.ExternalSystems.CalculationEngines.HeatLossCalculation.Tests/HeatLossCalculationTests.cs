/*
 * Runs the heat loss calculation module end to end and checks what it imports, writes or reports.
 * Each test opens a project with non-layered constructions and calls Run. Run adds a 5 x 4 x 3 m
 * box, applies the test's optional setup to it, gives every area type and volume type the same
 * values and runs one process synchronously. Tests then read the room's results for that process,
 * HeatLossInput.xml from the mapping folder, or the captured log and calculation events.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using log4net.Appender;
using Xunit;
using AreaType = Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel.AreaType;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Tests
{
    public class HeatLossCalculationTests
    {
        /// <summary>
        /// Builds a construction of the given type marked as not layered.
        /// </summary>
        private static Construction Opaque(ConstructionType type)
        {
            var construction = new Construction();
            construction.Data.Type = type;
            construction.Data.OpaqueConstructionData.IsLayered = false;
            return construction;
        }

        /// <summary>Adds a 5 x 4 x 3 m room, sets what the test gives on it and runs the heat loss job on it as the program's calculate command does.</summary>
        private static CalculationProcess Run(HeatLossCalculationModule module, OpenProject program, Action<Room> set = null)
        {
            // The box is placed at the origin, so a test that adds its own room must put it
            // elsewhere, as the x = 10 neighbour does.
            var box = program.AddBox(0, 0, 5, 4, 3);
            // The setup runs after the box exists and before its areas, volumes and the run, so it
            // can change the room's requirements, ventilation or emission.
            set?.Invoke(box);
            var variant = program.Version.CurrentVariant;
            // Each building part's centre-to-centre area is copied onto the external and both
            // internal area types. A 5 x 3 wall then counts as 15 m2 whichever dimensions the
            // export uses.
            foreach (var part in box.GetBuildingParts())
            {
                var area = part.GetArea(box, AreaType.CentreToCentreDimensions, variant);
                part.SetArea(null, AreaType.ExternalDimensions, area, variant);
                part.SetArea(null, AreaType.InternalDimensionsIncludingPlenum, area, variant);
                part.SetArea(null, AreaType.InternalDimensionsBelowPlenum, area, variant);
            }
            // Every volume type gets 5 x 4 x 3 = 60 m3.
            foreach (VolumeType type in Enum.GetValues(typeof(VolumeType)))
            {
                box.SetVolume(type, (VolumeInMeter3)60, variant);
            }
            // The process is returned because results are read per process.
            var process = new CalculationProcess(module.CalculationDefinition, variant, program.Events, program.Version);
            process.Init();
            process.StartCalculationAsync().GetAwaiter().GetResult();
            return process;
        }

        [Fact]
        public void ABoxRoomIsExportedRunThroughTheEngineAndItsHeatLossImported()
        {
            var module = new HeatLossCalculationModule();
            using (var program = new OpenProject(Opaque(ConstructionType.Floor), Opaque(ConstructionType.FlatRoof), Opaque(ConstructionType.Wall), module))
            {
                // The default winter outside temperature is switched off so that -7 C applies.
                var climate = program.Version.Environment.Climate.ClimateHeatLossCalculation;
                climate.HasDefaultDesignOutsideTemperatureWinter = false;
                climate.DesignOutsideTemperatureWinter = (AirTemperature)(-7);
                var process = Run(module, program, room =>
                {
                    // The default is switched off so the room's 21 C day temperature is used.
                    var winter = room.GetActualRoomRequirements(program.Version.CurrentVariant).Conditions.DesignTemperaturesWinter;
                    winter.HasDefaultTemperature = false;
                    winter.TemperatureDay = (AirTemperature)21;
                    room.GetActualVentilation(program.Version.CurrentVariant).Infiltration.FlowRateHeatLoss.Qv10 = (Qv10)0.5;
                });

                // The export must have written its input file to the mapping folder.
                Assert.True(File.Exists(Path.Combine(((HeatLossCalculationDefinition)module.CalculationDefinition).MappingDirPath, "HeatLossInput.xml")));
                var results = module.Host.Rooms.Single().GetResultData<HeatLossRoomResults>(process);
                Assert.NotNull(results);
                // Walls and roof (2 x 15 + 2 x 12 + 20 m2) at the default Rc 2.5 to outside air, the room's 21 C inside and the project's -7 C outside.
                var transmission = 74 / (2.5 + 0.17) * 28;
                // Infiltration by the room's Qv10 of 0.5 dm3/s per m2 and the building decree's 0.9 dm3/s per m2 of the 20 m2 floor, 1.2 W s/(dm3 K).
                var ventilation = 1.2 * 28 * (0.5 * 20 + 0.9 * 20);
                Assert.Equal(21, (double)results.DesignTemperature, 6);
                Assert.Equal(20, (double)results.Area, 6);
                // 74 / 2.67 is about 27.72 W/K, times the 28 K of 21 - (-7), about 776.0 W.
                Assert.Equal(transmission, (double)results.HeatLossTransmission, 6);
                // 1.2 x 28 x 28 dm3/s gives 940.8 W, so the total is about 1716.8 W.
                Assert.Equal(ventilation, (double)results.HeatLossVentilation, 6);
                Assert.Equal(transmission + ventilation, (double)results.HeatLossTotal, 6);
            }
        }

        [Fact]
        public void AnExhaustOnlyRoomExportsItsUserDefinedSupplyAsNaturalAirFromOutside()
        {
            var module = new HeatLossCalculationModule();
            using (var program = new OpenProject(Opaque(ConstructionType.Floor), Opaque(ConstructionType.FlatRoof), Opaque(ConstructionType.Wall), module))
            {
                Run(module, program, room =>
                {
                    // The project's AHU, as a new one, extracts only: system C.
                    Assert.Equal(VentilationSystemType.C, room.GetActualEmission(program.Version.CurrentVariant).VentilationSystemType);
                    // The supply is given by the user as 100 m3/h for the heat loss calculation,
                    // with the supply flow specified.
                    var ventilation = room.GetActualVentilation(program.Version.CurrentVariant).Ventilation;
                    ventilation.SupplySource = VentilationSupplySource.UserDefined;
                    ventilation.SpecifiesSupplyFlow = true;
                    ventilation.FlowRatesHeatLoss.TypeForHeatLoss = VentilationAmountTypeHeatLoss.UserDefined;
                    ventilation.FlowRatesHeatLoss.FlowRate = new AirFlowRate(100, FlowRateUnit.Meter3PerHour);
                });

                var input = XDocument.Load(Path.Combine(((HeatLossCalculationDefinition)module.CalculationDefinition).MappingDirPath, "HeatLossInput.xml"));
                // Single requires exactly one exported Ventilation element.
                var supply = input.Descendants("Ventilation").Single();
                // The 100 m3/h enters naturally from outside (origin 1), not as mechanical supply (origin 2).
                Assert.Equal(100, (double)supply.Element("FlowRate"), 6);
                Assert.Equal(1, (int)supply.Element("Origin"));
            }
        }

        [Fact]
        public void AZoneHoldingOnlyARoomOfAnotherBuildingIsNotExportedWithThisBuilding()
        {
            var module = new HeatLossCalculationModule();
            using (var program = new OpenProject(Opaque(ConstructionType.Floor), Opaque(ConstructionType.FlatRoof), Opaque(ConstructionType.Wall), module))
            {
                // The neighbour at x = 10 is clear of the box Run adds at the origin.
                var neighbour = program.AddBox(10, 0, 5, 4, 3);
                // All moves happen inside one started area that is committed before it is
                // disposed.
                using (program.Area.Start("Other building"))
                {
                    var other = new Building();
                    other.SetNumberedName(program.Version.Buildings);
                    program.Version.Buildings.Add(other);
                    program.Building.DeassociateRoom(neighbour);
                    other.AssociateRoom(neighbour);
                    // The neighbour is taken from the first zone into a new one, so that zone
                    // holds only a room of the other building.
                    var zone = new EpgSpace();
                    zone.SetNumberedName(program.Version.EpgSpaces);
                    program.Version.EpgSpaces.Add(zone);
                    program.Version.EpgSpaces.First().DeassociateRoom(neighbour);
                    zone.AssociateRoom(neighbour);
                    program.Area.Commit();
                }
                Run(module, program);

                var input = XDocument.Load(Path.Combine(((HeatLossCalculationDefinition)module.CalculationDefinition).MappingDirPath, "HeatLossInput.xml"));
                // Only the zone of this building's own room may be exported.
                Assert.Single(input.Descendants("CalculationZone"));
            }
        }

        [Fact]
        public void AMissingEngineProgramIsReportedAndNothingIsImported()
        {
            var module = new HeatLossCalculationModule();
            using (var program = new OpenProject(Opaque(ConstructionType.Floor), Opaque(ConstructionType.FlatRoof), Opaque(ConstructionType.Wall), module))
            {
                // Engine and temp folders point at the project's folder, where this test expects
                // no engine program to be found.
                ServiceLocator.Container.Register(new ApplicationSettings(new NameValueCollection { { "HeatLossCalculationEngineFolder", program.Folder }, { "TempLocation", program.Folder } }));
                // A memory appender keeps the logged events so the test can read them after the
                // run.
                var log = new MemoryAppender();
                log4net.Config.BasicConfigurator.Configure(log);
                // Each calculation change overwrites this value, so after the run it holds the
                // last state reported.
                var ended = CalculationChangeState.Started;
                program.Events.GetEvent<CalculationChangedEvent>().Subscribe(change => ended = change.ChangeState);

                var process = Run(module, program);

                // Exactly one logged event may carry an exception, and it must be a
                // DiagnosticException.
                var error = Assert.IsType<DiagnosticException>(log.GetEvents().Select(e => e.ExceptionObject).Single(e => e != null));
                Assert.Equal(ErrorKey.Error_CalculationEngineNotFound, error.LogEvent.Id);
                // No results are imported for the room.
                Assert.Null(module.Host.Rooms.Single().GetResultData<HeatLossRoomResults>(process));
                // The run ends as failed, not as a finished calculation without results.
                Assert.Equal(CalculationChangeState.Error, ended);
            }
        }
    }
}
