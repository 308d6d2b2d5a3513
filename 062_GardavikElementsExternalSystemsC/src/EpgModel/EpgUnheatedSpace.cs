using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel
{
    /// <summary>
    /// <see cref="EpgSpace"/> not directly surrounded by heated space. No emission, but heat loss object as zone
    /// with unheated space parameters. No energy use for heating.
    /// </summary>
    public class EpgUnheatedSpace : EpgSpace
    {
        /// <summary>
        /// Carries nothing beyond the base space, so the distinction from a zone rests on the type
        /// alone.
        /// </summary>
        public EpgUnheatedSpace(EpgCalculationSupport calculationSupport, Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel.EpgSpace projectSpace)
            : base(calculationSupport, projectSpace)
        {
        }

        public override string ToString()
        {
            // The prefix tells this space apart from zones and other space kinds when printed in
            // messages.
            return string.Format("Onverwarmde ruimte - {0}", base.ToString());
        }
    }
}
