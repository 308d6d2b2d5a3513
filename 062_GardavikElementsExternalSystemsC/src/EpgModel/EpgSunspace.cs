using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
    /// <summary>
    /// <see cref="EpgSpace"/> that can be used for sun energy gain in the heat loss balance. This can be office space
    /// with an exterior sun shielding wall, or a greenhouse.
    /// </summary>
    public class EpgSunspace : EpgSpace
    {
        /// <summary>
        /// Only the type differs from the base space; any sun gain handling has to key off this
        /// type.
        /// </summary>
        public EpgSunspace(EpgCalculationSupport calculationSupport, Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel.EpgSpace projectSpace)
            : base(calculationSupport, projectSpace)
        {
        }

        public override string ToString()
        {
            // Prefix marks the space kind in messages built from ToString, ahead of the base
            // description.
            return string.Format("Serre - {0}", base.ToString());
        }
    }
}
