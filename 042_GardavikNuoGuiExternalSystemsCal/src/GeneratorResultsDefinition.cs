/*
 * Declares a hidden temporary result definition whose records are GeneratorData. It has a fixed
 * type id and takes its caption from resources.
 */
using System;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.Framework;
using Visible = Gardavik.ComponentModel.DataAnnotations.VisibleAttribute;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [Visible(isVisible: false)]
    public class GeneratorResultsDefinition : TemporaryResultDefinition<GeneratorData>
    {
        public override Guid TypeId { get; } = new Guid("802D8C6F-4A16-4455-8A3F-9E855807FD01");


        /// <summary>
        /// The coupling comes from the GeneratorGroupDefinition that the module gets through
        /// GetOrCreateGroupDefinition, and it is fixed once the constructor ends.
        /// </summary>
        public GeneratorResultsDefinition(ModuleBase module)
        {
            var groupDefinition = module.GetOrCreateGroupDefinition<GeneratorGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
        }

        public override string Caption => Properties.Resources.GeneratorCaption;
        public override CouplingSpecification CouplingSpecification { get; }
    }
}
