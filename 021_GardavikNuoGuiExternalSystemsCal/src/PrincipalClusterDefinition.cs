/*
 * Declares a hidden principal cluster with its own fixed type identifier. It adds no behaviour of
 * its own and passes the four principal parts (logo image, value list, visit address and contact
 * person) straight to PrincipalClusterDefinitionBase. The aliases tie each part type to the
 * HostPluginModule namespace.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using PrincipalLogoImageDefinition =
	Gardavik.Elements.PluginHost.HostPluginModule.PrincipalLogoImageDefinition;
using PrincipalValueListDefinition =
	Gardavik.Elements.PluginHost.HostPluginModule.PrincipalValueListDefinition;
using PrincipalVisitAddressValueListDefinition =
	Gardavik.Elements.PluginHost.HostPluginModule.PrincipalVisitAddressValueListDefinition;
using PrincipalContactPersonValueListDefinition =
	Gardavik.Elements.PluginHost.HostPluginModule.PrincipalContactPersonValueListDefinition;
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[Visible(false)]
	public class PrincipalClusterDefinition : PrincipalClusterDefinitionBase
	{
		public sealed override Guid TypeId { get; } = new Guid("8744DAAB-6666-4CE2-94B5-E14F449C0CBD");

		/// <summary>
		/// No checking or wrapping happens here; the caller's arguments reach the base constructor
		/// as they are, in the same order.
		/// </summary>
		public PrincipalClusterDefinition(
			PrincipalLogoImageDefinition principalLogoImageDefinition,
			PrincipalValueListDefinition principalValueListDefinition,
			PrincipalVisitAddressValueListDefinition principalVisitAddressValueListDefinition,
			PrincipalContactPersonValueListDefinition principalContactPersonValueListDefinition)
			: base(principalLogoImageDefinition,
				principalValueListDefinition,
				principalVisitAddressValueListDefinition,
				principalContactPersonValueListDefinition)
		{
		}
	}
}
