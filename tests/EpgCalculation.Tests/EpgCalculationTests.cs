/*
 * Runs the EPG calculation for a project with one heated room through the calculation wrapper and
 * checks what comes back. It checks the event that ends each run, the XML and text reports stored
 * in the project's results, and the values the engine read from the exported room and systems. Run
 * subscribes to the end event, starts the calculation and blocks until the event fires or a minute
 * passes. Other tests change one ventilation setting before running, run again after a kill, or
 * point the engine folder at a place without the program.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ResultsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using log4net.Appender;
using Xunit;
using Calculation = Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgCalculation;

namespace EpgCalculation.Tests
{
    public class EpgCalculationTests
    {
        /// <summary>
        /// A 10 x 6 x 3 m room with a local electric heater and an electric boiler for its hot water, ventilated by the
        /// project's air handling unit.
        /// </summary>
        private static void AddHeatedRoom(OpenProject program)
        {
            // A 10 x 6 x 3 box; its 10 x 6 floor gives the usage area of 60 checked in the first
            // test.
            var room = program.AddBox(10, 6, 3);
            var variant = program.Version.CurrentVariant;
            var dhw = room.GetActualEmissionDhw(variant);
            // The hot water serves both the kitchen and the bathroom, and uses the project's own
            // distribution.
            dhw.UsedForKitchen = dhw.UsedForBathroom = true;
            dhw.Distribution = program.DhwDistribution;
            room.GetActualEmission(variant).EmissionDevices.Add(new EmissionDevice { Type = EmissionDeviceType.Heating, SubtypeHeating = EmissionDeviceTypeHeating.LocalElectricHeating });
        }

        /// <summary>Runs the calculation as the program's calculate command does and waits for its end.</summary>
        private static CalculationHasEndedEventArgs Run(Calculation calculation)
        {
            // Stays null unless the end event fires.
            CalculationHasEndedEventArgs ended = null;
            using (var done = new ManualResetEventSlim())
            {
                // Subscribed before Calculate, so an end raised at any point of the run is caught.
                calculation.CalculationHasExited += (sender, e) => { ended = e; done.Set(); };
                calculation.Calculate();
                // Wait returns false when the minute runs out; ended is then still null and the
                // assertion below fails instead of hanging the test.
                done.Wait(TimeSpan.FromMinutes(1));
            }
            Assert.NotNull(ended);
            return ended;
        }

        [Fact]
        public void AHeatedRoomIsExportedCalculatedByTheEpgEngineAndItsResultsImported()
        {
            using (var program = new OpenProject())
            {
                AddHeatedRoom(program);
                // The culture name is passed with the project version.
                var calculation = new Calculation(program.Version, "nl-NL");

                var ended = Run(calculation);

                Assert.True(ended.HasSucceeded);
                // The results are stored on the project version; the same object is exposed as
                // calculation.Results.
                var results = (EpgResults)program.Version.Results.EpgResults;
                Assert.Same(results, calculation.Results);
                // Single requires exactly one building element in the XML report.
                var building = XDocument.Parse(results.XmlReport).Descendants("EnergyBuilding").Single();
                // The usage area is the room's 10 x 6 m floor, and the one zone is the room's EPG space.
                Assert.Equal(60, (double)building.Element("Ag"), 6);
                Assert.Equal("EPG Space 00001", building.Descendants("CalculationZone").Single().Element("Name").Value);
                // The engine read the heater, the boiler and the hot water system as the codes 062 wrote mean them.
                Assert.Contains("elektrische verwarming, elektriciteit", results.Report);
                Assert.Contains("elektroboiler, elektriciteit", results.Report);
                Assert.Contains("individueel compleet toestel", results.Report);
                // The Dutch report text shows how the engine named the heater, the boiler, the hot
                // water system and the ventilation system.
                Assert.Contains("C natuurlijke toevoer en mechanische afvoer", results.Report);
            }
        }

        [Fact]
        public void ADwellingsShareOfLocalHeatRecoveryReachesTheEngineAsAFraction()
        {
            using (var program = new OpenProject())
            {
                AddHeatedRoom(program);
                var room = program.Building.Rooms.Single();
                // The room becomes residential, which the test's subject, a dwelling's share of
                // heat recovery, is about.
                room.GetActualOrganization(program.Version.CurrentVariant).UsageFunction = UsageFunction.ResidentialFunction;
                // System X: mechanical supply and exhaust with local heat recovery beside natural supply.
                var ahu = room.GetActualEmission(program.Version.CurrentVariant).AirHandlingUnit.Data;
                ahu.HasMechanicalAirSupply = ahu.HasHeatRecovery = true;
                // Decentralised heat recovery together with natural supply, on top of the
                // mechanical supply set above.
                ahu.HeatRecovery.IsDecentralized = ahu.HeatRecovery.InCombinationWithNaturalSupply = true;
                var calculation = new Calculation(program.Version, "nl-NL");

                var ended = Run(calculation);

                Assert.True(ended.HasSucceeded);
                // The room's share of local heat recovery is the default fraction 0.5.
                var zone = XDocument.Parse(((EpgResults)calculation.Results).XmlReport).Descendants("VentilationSystem").Descendants("Rekenzone").Single();
                // The ?. turns a missing FractieWTW element into null, which fails the comparison
                // rather than throwing.
                Assert.Equal("0.5", zone.Element("FractieWTW")?.Value);
            }
        }

        [Fact]
        public void TheSystemCapacitySettingForCoolingReachesTheEngineApartFromThePurgeCapacitySetting()
        {
            using (var program = new OpenProject())
            {
                AddHeatedRoom(program);
                // Only the system-capacity setting for cooling is switched off; the purge-capacity
                // setting keeps its default.
                program.Building.Rooms.Single().GetActualVentilation(program.Version.CurrentVariant).Ventilation.UsesMaximumSystemCapacityForCoolingNeed = false;
                var calculation = new Calculation(program.Version, "nl-NL");

                Assert.True(Run(calculation).HasSucceeded);
                // The purge capacity setting stays on: the engine reads the system capacity setting, off.
                var system = XDocument.Parse(((EpgResults)calculation.Results).XmlReport).Descendants("VentilationSystem").First();
                Assert.Equal("0", system.Element("BenuttingVentilatie")?.Value);
            }
        }

        [Fact]
        public void ARunAfterAKilledRunIsNotReportedAsKilled()
        {
            using (var program = new OpenProject())
            {
                AddHeatedRoom(program);
                var calculation = new Calculation(program.Version, "nl-NL");
                // Keeps one subscription across both runs and queues each end event in order, so
                // the kill's event can't be mistaken for the second run's.
                var ends = new BlockingCollection<CalculationHasEndedEventArgs>();
                calculation.CalculationHasExited += (sender, e) => ends.Add(e);

                calculation.Calculate();
                // The kill follows Calculate at once; the first event taken must be the killed
                // one.
                calculation.Kill();
                Assert.True(ends.TryTake(out var killed, TimeSpan.FromMinutes(1)));
                // The same calculation object runs again; the assertions check that its kill flag
                // is not carried into this run.
                calculation.Calculate();
                Assert.True(ends.TryTake(out var ended, TimeSpan.FromMinutes(1)));

                Assert.True(killed.IsKilled);
                Assert.False(ended.IsKilled);
                Assert.True(ended.HasSucceeded);
            }
        }

        [Fact]
        public void AMissingEngineProgramEndsTheRunUnsuccessfullyAndImportsNothing()
        {
            // Routes log4net's root logger to an in-memory appender, so the failure message can be
            // searched afterwards.
            var log = new MemoryAppender();
            log4net.Config.BasicConfigurator.Configure(log);
            using (var program = new OpenProject())
            {
                AddHeatedRoom(program);
                // Points both the engine folder and the temp location at the project's folder, so
                // the engine program is looked for there.
                ServiceLocator.Container.Register(new ApplicationSettings(new NameValueCollection { { "EpgCalculationEngineFolder", program.Folder }, { "TempLocation", program.Folder } }));
                var calculation = new Calculation(program.Version, "nl-NL");

                var ended = Run(calculation);

                Assert.False(ended.HasSucceeded);
                Assert.False(ended.IsKilled);
                // A failed run leaves the XML report null: nothing was imported.
                Assert.Null(((EpgResults)calculation.Results).XmlReport);
                // The logged message names both the folder searched and the EPG.exe program.
                Assert.Contains(log.GetEvents(), e => e.RenderedMessage.Contains(program.Folder) && e.RenderedMessage.Contains("EPG.exe"));
            }
        }
    }
}
