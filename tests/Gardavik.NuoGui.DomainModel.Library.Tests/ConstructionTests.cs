/*
 * Checks the construction helpers against hand-worked values. The layered opaque construction is
 * checked for the resistance, mass and thickness it is given, the single glazing for its
 * resistance network, summed optical panes for splitting and recombining, and the climate window
 * for its air flow. The expected U and g values are built from the shared surface resistances
 * below. Rse works out to 1/23.0004 ≈ 0.0435 m2K/W and Rsi to 1/8.0004 ≈ 0.1250 m2K/W.
 */
using System.Linq;
using Gardavik.NuoGui.DomainModel.Helpers.Constructions;
using Gardavik.NuoGui.DomainModel.Helpers.TransparentConstructions;
using Xunit;

namespace Gardavik.NuoGui.DomainModel.Library.Tests
{
    public class ConstructionTests
    {
        // Surface resistances for emission 0.9, radiation 5.556 W/m2K, convection 18 outside and 3 inside.
        private const double Rse = 1 / (5.556 * 0.9 + 18);
        private const double Rsi = 1 / (5.556 * 0.9 + 3);

        [Fact]
        public void ThreeLayerConstructionKeepsItsResistanceAndMass()
        {
            // The test relies on an Rc of 2.0, a thickness of 0.3, a mass of 300 and 3 layers, and
            // the layer sums below must give these back exactly.
            var construction = new LayeredConstructionEx(2.0, false, 0.3, 300, 1000, 3);

            // The layers are copied into an array so that they can be indexed; the middle one,
            // layers[1], is the insulation layer checked below.
            var layers = construction.Layers.ToArray();
            Assert.Equal(3, layers.Length);
            Assert.Equal(2.0, layers.Sum(l => l.HeatResistance), 9);
            Assert.Equal(300, layers.Sum(l => l.ThermalMass), 9);
            Assert.Equal(0.3, layers.Sum(l => l.Thickness), 9);
            // A third of the thickness as insulation would take all of Rc, so it is halved once.
            Assert.Equal(0.05, layers[1].Thickness, 9);
            // The surface resistances are added in series: 1 / (0.0435 + 2.0 + 0.1250) ≈ 0.461
            // W/m2K.
            Assert.Equal(1 / (Rse + 2.0 + Rsi), construction.UValue, 9);
        }

        [Fact]
        public void SingleGlazingNetworkGivesSurfaceConductancesInSeries()
        {
            var glazing = new SingleGlazingEx(5.8, 0.8, 0.75, 0.1, 0.8, 0.1, true);

            var network = glazing.ResistanceNetwork;
            // The pane adds no resistance of its own here, so U is 1 / (0.0435 + 0.1250) ≈ 5.94
            // W/m2K.
            Assert.Equal(1 / (Rse + Rsi), network.UValue, 6);
            // Absorbed sun reaches the inside in the share of the inside conductance.
            Assert.Equal(0.75 + 0.1 * Rse / (Rse + Rsi), network.GFraction, 6);
        }

        [Fact]
        public void DoublePaneSplitIntoSinglePanesCombinesBackToTheSameGlazing()
        {
            var pane = new OpticalProperties(0.8, 0.1);
            // Adding two single panes gives the optical properties of the double glazing,
            // including its interreflection.
            var glazing = pane + pane;

            // Splitting must give back panes that have the first pane's transmission and
            // absorption.
            var panes = glazing.SplitInPanes();

            Assert.Equal(0.8, panes[0].TransmissionFraction, 9);
            Assert.Equal(0.1, panes[0].AbsorptionFraction, 9);
            var combined = panes[0] + panes[1];
            Assert.Equal(glazing.ReflectionFraction, combined.ReflectionFraction, 9);
        }

        [Fact]
        public void AirFlowThroughAClimateWindowCarriesHeatOut()
        {
            var pane = new SingleGlazingEx(5.8, 0.8, 0.75, 0.1, 0.8, 0.1, true);

            var closed = new ClimateWindowEx(pane, pane, ClimateWindowEx.ClimateWindowType.NoAirFlow, 0.01);
            var ventilated = new ClimateWindowEx(pane, pane, ClimateWindowEx.ClimateWindowType.AirFlowFromInsideToOutside, 0.01);

            // Air led from inside to outside carries heat away, so the same two panes must give a
            // higher U than the closed cavity.
            Assert.True(ventilated.UValue > closed.UValue);
        }
    }
}
