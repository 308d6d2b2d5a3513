/*
 * Tests of how the simulation export maps device, generator and glazing kinds to the engine's
 * integer codes. The methods are reached by reflection, by type and method name. The sweeping
 * tests run every value of each enum, so a value without a case fails, either through a thrown
 * exception or through a code outside the allowed range. The remaining tests pin exact codes for
 * chosen kinds.
 */
using System;
using System.Linq;
using System.Reflection;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Xunit;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Tests
{
    /// <summary>
    /// The export turns each device, generator and glazing kind of the model into the engine's integer codes; every kind
    /// the model offers must have its case.
    /// </summary>
    public class EngineCodesTests
    {
        /// <summary>
        /// The type is found by its full name string; a null result makes the first Call fail with
        /// a NullReferenceException.
        /// </summary>
        private static readonly Type Extensions = typeof(BuildingSimulationModule).Assembly.GetType("Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.EmissionDeviceExtensions");

        private static object Call(string method, EmissionDevice device)
        {
            try
            {
                // The target is null because the method is static; the device is its only
                // argument.
                return Extensions.GetMethod(method, BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { device });
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the exception raised inside the mapping itself, so a failing case shows
                // that exception rather than the reflection wrapper.
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Sets the subtype on whichever of the four subtype properties matches the boxed enum's
        /// type.
        /// </summary>
        private static EmissionDevice Device(EmissionDeviceType type, object subtype)
        {
            var device = new EmissionDevice { Type = type };
            // Any other subtype type matches no case, and the device is returned with default
            // subtypes.
            switch (subtype)
            {
                case EmissionDeviceTypeHeating heating: device.SubtypeHeating = heating; break;
                case EmissionDeviceTypeCooling cooling: device.SubtypeCooling = cooling; break;
                case EmissionDeviceTypeHeatingAndCoolingSeparated separated: device.SubtypeHeatingAndCoolingSeparated = separated; break;
                case EmissionDeviceTypeHeatingAndCoolingCombined combined: device.SubtypeHeatingAndCoolingCombined = combined; break;
            }
            return device;
        }

        [Fact]
        public void EverySubtypeOfEveryDeviceTypeIsExported()
        {
            // Pairs each device type with the enum of its subtypes.
            var subtypes = new[]
            {
                Tuple.Create(EmissionDeviceType.Heating, typeof(EmissionDeviceTypeHeating)),
                Tuple.Create(EmissionDeviceType.Cooling, typeof(EmissionDeviceTypeCooling)),
                Tuple.Create(EmissionDeviceType.HeatingAndCoolingSeparated, typeof(EmissionDeviceTypeHeatingAndCoolingSeparated)),
                Tuple.Create(EmissionDeviceType.HeatingAndCoolingCombined, typeof(EmissionDeviceTypeHeatingAndCoolingCombined)),
            };
            foreach (var pair in subtypes)
            {
                // Enum.GetValues yields every declared value, boxed as its enum type, so the
                // switch in Device matches.
                foreach (var subtype in Enum.GetValues(pair.Item2))
                {
                    var device = Device(pair.Item1, subtype);
                    Assert.InRange((int)Call("GetDeviceType", device), 1, 12);
                    Assert.InRange((int)Call("GetDevicePosition", device), 1, 3);
                    Assert.InRange((double)Call("GetConvectionFraction", device), 0.0, 1.0);
                    // The internal heat exchange is one of exactly two values, 50 or 10000.
                    Assert.Contains((double)Call("GetInternalHeatExchange", device), new[] { 50.0, 10000.0 });
                }
            }
        }

        [Fact]
        public void EveryGeneratorAndGlazingKindOfTheModelHasAnEngineCode()
        {
            var assembly = typeof(BuildingSimulationModule).Assembly;
            // Each entry is: exporter type, method name, the enum parameter type, and the highest
            // code allowed.
            var mappings = new[]
            {
                Tuple.Create("GeneratorsExport", "GetBoilerType", typeof(BoilerType), 5),
                Tuple.Create("GeneratorsExport", "GetLocation", typeof(GeneratorLocation), 3),
                Tuple.Create("GeneratorsExport", "GetHeatPumpType", typeof(HeatPumpType), 2),
                Tuple.Create("GeneratorsExport", "GetHeatPumpSource", typeof(HeatPumpSource), 3),
                Tuple.Create("GeneratorsExport", "GetCompressorType", typeof(CompressorType), 7),
                Tuple.Create("GeneratorsExport", "GetColdSource", typeof(ChillerColdSource), 5),
                Tuple.Create("GeneratorsExport", "GetAbsorptionChillerDrivingSource", typeof(DrivingSourceAbsorptionChiller), 3),
                Tuple.Create("GeneratorsExport", "GetGeneratorEnergyCarrier", typeof(EnergyCarrier), 7),
                Tuple.Create("ConstructionsExport", "GetWindowType", typeof(Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.WindowType), 7),
            };
            foreach (var mapping in mappings)
            {
                // Asking for the non-public static method with that one enum parameter selects the
                // overload for that enum.
                var method = assembly.GetType("Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation." + mapping.Item1)
                    .GetMethod(mapping.Item2, BindingFlags.NonPublic | BindingFlags.Static, null, new[] { mapping.Item3 }, null);
                // Unboxing to int fails with an InvalidCastException unless the method returns an
                // int.
                var codes = Enum.GetValues(mapping.Item3).Cast<object>().Select(value => (int)method.Invoke(null, new[] { value })).ToList();
                // Codes start at 1, except the window type, which may also be 0.
                Assert.All(codes, code => Assert.InRange(code, mapping.Item2 == "GetWindowType" ? 0 : 1, mapping.Item4));
            }
        }

        [Fact]
        public void AHeatPumpSourceGetsTheCodeItsLineNames()
        {
            var method = typeof(BuildingSimulationModule).Assembly.GetType("Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.GeneratorsExport")
                .GetMethod("GetHeatPumpSource", BindingFlags.NonPublic | BindingFlags.Static);
            // "1=buitenlucht, 2=retourlucht, 3=brine/bodem"
            var sources = new[] { HeatPumpSource.OutsideAir, HeatPumpSource.ReturnAir, HeatPumpSource.Ground, HeatPumpSource.GroundWater, HeatPumpSource.SurfaceWater };
            // The three ground and water sources all share code 3, as the code comment above
            // lists.
            Assert.Equal(new[] { 1, 2, 3, 3, 3 }, sources.Select(source => (int)method.Invoke(null, new object[] { source })));
        }

        [Fact]
        public void EachDeviceKindGetsTheCodesOfTheEngineDeviceItIs()
        {
            var radiator = Device(EmissionDeviceType.Heating, EmissionDeviceTypeHeating.Radiator);
            // The expected literals are boxed and compared with Equals, so each literal's type
            // must match the return type: an int for 9, a double for 0.7 and 10000.0.
            Assert.Equal(9, Call("GetDeviceType", radiator));
            Assert.Equal(3, Call("GetDevicePosition", radiator));
            Assert.Equal(6, Call("GetDeviceType", Device(EmissionDeviceType.Heating, EmissionDeviceTypeHeating.FloorHeating)));
            // Floor and wall heating map to the same device type, 6.
            Assert.Equal(6, Call("GetDeviceType", Device(EmissionDeviceType.Heating, EmissionDeviceTypeHeating.WallHeating)));
            Assert.Equal(0.7, Call("GetConvectionFraction", Device(EmissionDeviceType.Heating, EmissionDeviceTypeHeating.LocalInfraredHeatingCeiling)));
            Assert.Equal(10000.0, Call("GetInternalHeatExchange", Device(EmissionDeviceType.Heating, EmissionDeviceTypeHeating.LocalGasHeating)));
            Assert.Equal(7, Call("GetDeviceType", Device(EmissionDeviceType.Cooling, EmissionDeviceTypeCooling.ChilledCeiling)));
            Assert.Equal(1, Call("GetDeviceType", Device(EmissionDeviceType.Cooling, EmissionDeviceTypeCooling.SingleSplitUnit)));
            Assert.Equal(2, Call("GetDeviceType", Device(EmissionDeviceType.HeatingAndCoolingCombined, EmissionDeviceTypeHeatingAndCoolingCombined.TwoPipeInductionUnit)));
            Assert.Equal(5, Call("GetDeviceType", Device(EmissionDeviceType.HeatingAndCoolingSeparated, EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeFancoilUnit)));
            // The heating-or-cooling code is 1 for a heating-only radiator and 0 for a combined
            // single split unit.
            Assert.Equal(1, Call("GetHeatingOrCooling", Device(EmissionDeviceType.Heating, EmissionDeviceTypeHeating.Radiator)));
            Assert.Equal(0, Call("GetHeatingOrCooling", Device(EmissionDeviceType.HeatingAndCoolingCombined, EmissionDeviceTypeHeatingAndCoolingCombined.SingleSplitUnit)));
        }
    }
}
