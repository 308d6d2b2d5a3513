/*
 * Classifies a residential category value by testing whether any of two bits per side is set, so a
 * value carrying bits from both sides satisfies both checks and a value with none satisfies
 * neither.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	internal static class ResidentialOrNonResidentialExtensions
	{
		public static bool IsResidential(this ResidentialOrNonResidential value)
		{
			return (value & (ResidentialOrNonResidential.Residential | ResidentialOrNonResidential.ResidentialRemarkableSituations)) != 0;
		}

		public static bool IsNonResidential(this ResidentialOrNonResidential value)
		{
			return (value & (ResidentialOrNonResidential.NonResidential | ResidentialOrNonResidential.NonResidentialExceptionalMeasures)) != 0;
		}
	}
}
