using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
    /// <summary>
    /// <see cref="EpgSpace"/> directly surrounded by heated space, but sufficient heat loss to outside due to strong ventilation construction placements. 
    /// For heat loss calculation, is as heated space. No energy use for heating.
    /// </summary>
    public class EpgStronglyVentilatedSpace : EpgSpace
    {
        /// <summary>
        /// Adds no members of its own; the kind of space is carried by the type, so callers tell
        /// spaces apart by type rather than by a flag.
        /// </summary>
        public EpgStronglyVentilatedSpace(EpgCalculationSupport calculationSupport, Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel.EpgSpace projectSpace)
            : base(calculationSupport, projectSpace)
        {
        }

        public override string ToString()
        {
            // The Dutch prefix ends up in user visible messages, so keep it in the language of the
            // other messages.
            return string.Format("Sterk geventileerde ruimte - {0}", base.ToString());
        }
    }
}
