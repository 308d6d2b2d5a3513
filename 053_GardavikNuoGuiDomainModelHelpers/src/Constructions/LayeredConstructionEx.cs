/*
 * Splits an opaque construction into one or three layers whose thicknesses, heat resistances and
 * thermal masses add up to the totals held by the base class. The base constructor validates and
 * sets Thickness, ThermalMass, SpecificHeat and the U or Rc value before the layer count selects a
 * builder. The three-layer builder starts from a fixed insulation layer and shrinks it until the
 * outer and inner layers can take positive values.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Helpers.Properties;

namespace Gardavik.NuoGui.DomainModel.Helpers.Constructions
{
    /// <summary>
    /// Origin: IfcWallStandardCase > IfcWall > IfcBuildingElement > IfcElement;
    /// Validation: Construction;
    /// Creation: Manually, Excel import, Other;
    /// Usage: none;
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    public class LayeredConstructionEx : OpaqueConstructionEx
    {
        public LayeredConstructionEx(double value, bool isUValue, double thickness, double thermalMass, double specificHeat, int numLayers)
            : base(value, isUValue, thickness, thermalMass, specificHeat)
        {
            DetermineLayers(numLayers);
        }

        public IEnumerable<Layer> Layers
        {
            get;
            private set;
        }

        /// <summary>
        /// Only 1 and 3 are accepted; any other count makes the constructor throw, with the count
        /// included in the error.
        /// </summary>
        private void DetermineLayers(int numLayers)
        {
            switch (numLayers)
            {
                case 1:
                    DetermineConstructionWithOneLayer();
                    break;
                case 3:
                    DetermineConstructionWithThreeLayers();
                    break;
                default:
                    throw new DiagnosticException(ErrorKey.ConstructionNumberOfLayersNotSupported, new[] { numLayers });
            }
        }

        /// <summary>
        /// Lambda and Rho are back-solved so that the single layer's HeatResistance equals RcValue
        /// and its ThermalMass equals ThermalMass.
        /// </summary>
        private void DetermineConstructionWithOneLayer()
        {
            // define frame layer
            Layers = new Layer[]
            {
                new Layer
                {
                    Name = Resources.FrameLayerName,
                    Thickness = Thickness,
                    Lambda = Thickness / RcValue,
                    Rho = ThermalMass / Thickness,
                    SpecificHeat = SpecificHeat
                }
            };
        }

        private void DetermineConstructionWithThreeLayers()
        {
            // The insulation starts at a third of the total thickness and is halved as needed by
            // the overload below.
            double thicknessInsulation = Thickness / 3.0;
            DetermineConstructionWithThreeLayers(thicknessInsulation);
        }

        private void DetermineConstructionWithThreeLayers(double thicknessInsulation)
        {
            // define insulation layer
            Layer insulation = new Layer
            {
                Name = Resources.InsulationLayerName,
                Thickness = thicknessInsulation,
                Lambda = 0.04,
                Rho = 50.0,
                SpecificHeat = 840.0
            };
            // The outer and inner layers split equally whatever thickness, resistance and mass the
            // insulation leaves. Their specific heat is set so the thickness-weighted sum still
            // equals SpecificHeat × Thickness. Example: thickness 0.3, Rc 3.0, mass 100 and
            // specific heat 1000, with insulation 0.1 (R 2.5, mass 5), give 0.1, 0.25, 47.5 and
            // 1080 per side.
            double thickness = (Thickness - thicknessInsulation) / 2.0;
            double heatResistance = (RcValue - insulation.HeatResistance) / 2.0;
            double thermalMass = (ThermalMass - insulation.ThermalMass) / 2.0;
            double specificHeat = (SpecificHeat * Thickness - insulation.SpecificHeat * thicknessInsulation) / (2.0 * thickness);
            // When the insulation takes too much, the insulation thickness is halved and the split
            // is redone. For example, Rc 2.0 against an insulation R of 2.5 gives a negative
            // share, but at 0.05 the insulation R is 1.25 and each side gets 0.375.
            if (thickness <= 0 || heatResistance <= 0 || thermalMass <= 0 || specificHeat <= 0)
            {
                thicknessInsulation /= 2.0;
                DetermineConstructionWithThreeLayers(thicknessInsulation);
                return;
            }

            // define inner and outer layer 
            Layer outer = new Layer
            {
                Name = Resources.OutsideLayerName,
                Thickness = thickness,
                Lambda = thickness / heatResistance,
                Rho = thermalMass / thickness,
                SpecificHeat = specificHeat
            };
            // The inner layer copies the outer one, so the result is symmetric and Layers lists
            // outer, insulation, inner.
            Layer inner = new Layer
            {
                Name = Resources.InsideLayerName,
                Thickness = outer.Thickness,
                Lambda = outer.Lambda,
                Rho = outer.Rho,
                SpecificHeat = outer.SpecificHeat
            };
            Layers = new Layer[]
            {
                // create layers for constructing
                outer,
                insulation,
                inner
            };
        }
    }
}
