/*
 * Checks that a non-layered standard construction keeps its Rc and U when it is turned into an
 * equivalent layered construction and the construction is switched to layered. The expected U uses
 * the same surface resistances: 1 / (0.0435 + 2.5 + 0.1250) ≈ 0.375 W/m2K.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Xunit;

namespace Gardavik.NuoGui.DomainModel.Tests
{
    public class ConstructionTests
    {
        // Surface resistances for emission 0.9, radiation 5.556 W/m2K, convection 18 outside and 3 inside.
        private const double Rse = 1 / (5.556 * 0.9 + 18);
        private const double Rsi = 1 / (5.556 * 0.9 + 3);

        [Fact]
        public void StandardConstructionTurnedIntoLayersKeepsItsRcAndU()
        {
            var construction = new OpaqueConstructionData { IsLayered = false };
            construction.StandardConstruction.RcValue = (HeatResistance)2.5;
            construction.StandardConstruction.Thickness = (LengthInMilliMeter)300.0;
            Assert.Equal(1 / (Rse + 2.5 + Rsi), (double)construction.U, 6);

            // The equivalent layers are assigned first and IsLayered is switched after that, so Rc
            // and U are read from the layers from then on.
            construction.LayeredConstruction = construction.StandardConstruction.GetEquivalentLayeredConstruction(false);
            construction.IsLayered = true;

            // Rc must still be 2.5 once it is summed from the three layers.
            Assert.Equal(3, construction.LayeredConstruction.Layers.Count);
            Assert.Equal(2.5, (double)construction.Rc, 6);
            Assert.Equal(1 / (Rse + 2.5 + Rsi), (double)construction.U, 6);
        }
    }
}
