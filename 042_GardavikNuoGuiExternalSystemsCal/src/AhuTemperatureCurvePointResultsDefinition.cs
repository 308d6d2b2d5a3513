/*
 * Declares a hidden temporary result definition whose records are AhuTemperatureCurvePointData. It
 * has a fixed type id and takes its caption from resources.
 */
using System;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using Visible = Gardavik.ComponentModel.DataAnnotations.VisibleAttribute;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(isVisible: false)]
    public class AhuTemperatureCurvePointResultsDefinition : TemporaryResultDefinition<AhuTemperatureCurvePointData>
    {
        public override Guid TypeId { get; } = new Guid("F0062BD4-F499-4784-98BD-3B6DD020DF8D");


        /// <summary>
        /// The coupling is built from the AhuTemperatureCurvePointGroupDefinition that the module
        /// gets through GetOrCreateGroupDefinition, so these results attach to that group.
        /// </summary>
        public AhuTemperatureCurvePointResultsDefinition(ModuleBase module)
        {
            var groupDefinition = module.GetOrCreateGroupDefinition<AhuTemperatureCurvePointGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
        }

        public override string Caption => Properties.Resources.TemperatureCurvePointResultsCaption;
        public override CouplingSpecification CouplingSpecification { get; }
    }
}
