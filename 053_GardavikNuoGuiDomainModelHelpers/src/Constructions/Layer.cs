/*
 * Describes one material layer by thickness, conductivity and density. Its heat resistance
 * (Thickness / Lambda) and thermal mass (Thickness × Rho) are recomputed on every read.
 */
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.Diagnostics;

namespace Gardavik.NuoGui.DomainModel.Helpers.Constructions
{
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
    public struct Layer
    {
        public string Name
        {
            get;
            set;
        }

        public double Thickness
        {
            get;
            set;
        }

        public double Lambda
        {
            get;
            set;
        }

        public double Rho
        {
            get;
            set;
        }

        public double SpecificHeat
        {
            get;
            set;
        }

        /// <summary>
        /// This throws when Lambda is zero or negative, which includes a default-initialised Layer;
        /// for example, 0.1 / 0.04 gives 2.5.
        /// </summary>
        public double HeatResistance => CalculateRc(Thickness, Lambda);

        public double ThermalMass => CalculateThermalMass(Thickness, Rho);

        private static double CalculateRc(double thickness, double lambda)
        {
            if (lambda <= 0)
            {
                throw new DiagnosticException(ErrorKey.LambdaShouldBeGreaterThanZero);
            }

            return thickness / lambda;
        }

        private static double CalculateThermalMass(double thickness, double rho)
        {
            // Example: 0.1 × 50 = 5.
            return thickness * rho;
        }
    }
}
