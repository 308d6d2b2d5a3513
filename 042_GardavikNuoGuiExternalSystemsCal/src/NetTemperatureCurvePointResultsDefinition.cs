/*
 * Declares a hidden temporary result definition whose records are NetTemperatureCurvePointData. It
 * has a fixed type id and the same resource caption as AhuTemperatureCurvePointResultsDefinition.
 */
using System;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using Visible = Gardavik.ComponentModel.DataAnnotations.VisibleAttribute;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(isVisible: false)]
    public class NetTemperatureCurvePointResultsDefinition : TemporaryResultDefinition<NetTemperatureCurvePointData>
    {
        public override Guid TypeId { get; } = new Guid("4646DEBE-BE11-4701-9881-B048DC9CC899");


        /// <summary>
        /// The coupling comes from the NetTemperatureCurvePointGroupDefinition that the module gets
        /// through GetOrCreateGroupDefinition, so these results attach to that group.
        /// </summary>
        public NetTemperatureCurvePointResultsDefinition(ModuleBase module)
        {
            var groupDefinition = module.GetOrCreateGroupDefinition<NetTemperatureCurvePointGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
        }

        public override string Caption => Properties.Resources.TemperatureCurvePointResultsCaption;
        public override CouplingSpecification CouplingSpecification { get; }
    }
}
