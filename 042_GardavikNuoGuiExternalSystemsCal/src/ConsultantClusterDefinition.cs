/*
 * Hidden cluster definition that passes its four consultant parts (logo image, general values,
 * visit address and contact person) unchanged to its base class and adds only a fixed type
 * identifier.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;

    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.Elements.PluginHost.HostPluginModule;

    [Gardavik.ComponentModel.DataAnnotations.Visible(false)]
    public class ConsultantClusterDefinition : ConsultantClusterDefinitionBase
    {
        public override Guid TypeId => new Guid("209612B1-E103-400B-8FF1-BA4E7F6A7EA1");

        /// <summary>
        /// Arguments are forwarded in the same order the base constructor declares them; the base
        /// class assembles the cluster from them.
        /// </summary>
        public ConsultantClusterDefinition(ConsultantLogoImageDefinition consultantLogoImageDefinition, ConsultantValueListDefinition consultantValueListDefinition,
            ConsultantVisitAddressValueListDefinition consultantVisitAddressValueListDefinition, ConsultantContactPersonValueListDefinition consultantContactPersonValueListDefinition)
            : base(consultantLogoImageDefinition, consultantValueListDefinition, consultantVisitAddressValueListDefinition, consultantContactPersonValueListDefinition)
        {
        }
    }
}
