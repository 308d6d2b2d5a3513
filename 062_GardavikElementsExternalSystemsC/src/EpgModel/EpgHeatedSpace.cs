/*
 * Heated-space variant of EpgSpace that adds nothing to the base construction and only prefixes
 * the base ToString text with its own label.
 */
using System;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
	public class EpgHeatedSpace : EpgSpace
	{
		public EpgHeatedSpace(EpgCalculationSupport calculationSupport, NuoGui.DomainModel.ProjectModel.EpgModel.EpgSpace projectSpace) : base(calculationSupport, projectSpace)
		{
		}

		#region Overrides of system.Object

		public override string ToString()
		{
			return String.Format("Verwarmde ruimte - {0}", base.ToString());
		}

		#endregion
	}
}
