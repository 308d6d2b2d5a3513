/*
 * Hidden cluster definition that passes its four principal parts (logo image, general values,
 * visit address and contact person) straight to its base class and adds only a fixed type
 * identifier.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    using System;

    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.Elements.PluginHost.HostPluginModule;

    [Gardavik.ComponentModel.DataAnnotations.Visible(false)]
    public class PrincipalClusterDefinition : PrincipalClusterDefinitionBase
    {
        public override Guid TypeId => new Guid("C6846448-C725-4D4C-BC13-83D4118E2AC2");

        /// <summary>
        /// The arguments go to the base constructor in the same order it declares them.
        /// </summary>
        public PrincipalClusterDefinition(PrincipalLogoImageDefinition principalLogoImageDefinition, PrincipalValueListDefinition principalValueListDefinition,
            PrincipalVisitAddressValueListDefinition principalVisitAddressValueListDefinition, PrincipalContactPersonValueListDefinition principalContactPersonValueListDefinition)
            : base(principalLogoImageDefinition, principalValueListDefinition, principalVisitAddressValueListDefinition, principalContactPersonValueListDefinition)
        {
        }
    }
}
