using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.Diagnostics;

namespace Gardavik.NuoGui.DomainModel.Helpers.Constructions
{
    /// <summary>
    /// Origin: IfcWallStandardCase > IfcWall > IfcBuildingElement > IfcElement;
    /// Validation: Construction;
    /// Creation: Manually, Excel import, Other;
    /// Usage: none;
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
    public abstract class OpaqueConstructionEx : ConstructionEx
    {
        /// <summary>
        /// The U or Rc value is checked in the base constructor before these checks; a failure in
        /// either throws before any property is set.
        /// </summary>
        protected OpaqueConstructionEx(double value, bool isUValue, double thickness, double thermalMass, double specificHeat)
            : base(value, isUValue)
        {
            if (thickness <= 0)
            {
                throw new DiagnosticException(ErrorKey.ConstructionThicknessMustBeGreater0);
            }

            if (thermalMass <= 0)
            {
                throw new DiagnosticException(ErrorKey.ConstructionThermalMassMustBeGreater0);
            }

            if (specificHeat <= 0)
            {
                throw new DiagnosticException(ErrorKey.ConstructionSpecificHeatMustBeGreater0);
            }

            Thickness = thickness;
            ThermalMass = thermalMass;
            SpecificHeat = specificHeat;
        }

        public double Thickness
        {
            get;
            private set;
        }

        /// <summary>
        /// Mass per unit area, which Layer compares against thickness * rho.
        /// </summary>
        public double ThermalMass
        {
            get;
            private set;
        }

        public double SpecificHeat
        {
            get;
            private set;
        }

        /// <summary>
        /// The total heat resistance is a linear function of the thickness (given a particular material with thermal conductivity, lambda).
        /// </summary>
        /// <returns>Thickness of basic material.</returns>
        public static double CalculateThickness(double rcValue, double lambda)
        {
            // See http://nl.wikipedia.org/wiki/R-waarde.
            // R = d / lambda
            // d = R * lambda

            return rcValue * lambda;
        }
    }
}
