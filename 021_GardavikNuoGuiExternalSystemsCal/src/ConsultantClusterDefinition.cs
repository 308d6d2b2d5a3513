/*
 * Declares a hidden consultant cluster with its own fixed type identifier. It adds no behaviour of
 * its own and passes the four consultant parts (logo image, value list, visit address and contact
 * person) straight to ConsultantClusterDefinitionBase. The aliases tie each part type to the
 * HostPluginModule namespace.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using ConsultantLogoImageDefinition =
	Gardavik.Elements.PluginHost.HostPluginModule.ConsultantLogoImageDefinition;
using ConsultantValueListDefinition =
	Gardavik.Elements.PluginHost.HostPluginModule.ConsultantValueListDefinition;
using ConsultantVisitAddressValueListDefinition =
	Gardavik.Elements.PluginHost.HostPluginModule.ConsultantVisitAddressValueListDefinition;
using ConsultantContactPersonValueListDefinition =
	Gardavik.Elements.PluginHost.HostPluginModule.ConsultantContactPersonValueListDefinition;
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	[Visible(false)]
	public class ConsultantClusterDefinition : ConsultantClusterDefinitionBase
	{
		public sealed override Guid TypeId { get; } = new Guid("E9EC719E-794F-479B-99B6-6E133F3F1D41");

		/// <summary>
		/// No checking or wrapping happens here; the caller's arguments reach the base constructor
		/// as they are, in the same order.
		/// </summary>
		public ConsultantClusterDefinition(
			ConsultantLogoImageDefinition consultantLogoImageDefinition,
			ConsultantValueListDefinition consultantValueListDefinition,
			ConsultantVisitAddressValueListDefinition consultantVisitAddressValueListDefinition,
			ConsultantContactPersonValueListDefinition consultantContactPersonValueListDefinition)
			: base(consultantLogoImageDefinition,
			consultantValueListDefinition,
			consultantVisitAddressValueListDefinition,
			consultantContactPersonValueListDefinition)
		{
		}
	}
}
