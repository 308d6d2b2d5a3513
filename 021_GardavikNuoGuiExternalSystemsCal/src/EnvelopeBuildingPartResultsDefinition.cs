/*
 * Declares a hidden, temporary result definition for EnvelopeBuildingPartData. Its coupling is
 * built from the EnvelopeBuildingPartGroupDefinition that the constructor obtains through
 * GetOrCreateGroupDefinition on the module. The coupling has only a getter, so it stays fixed for
 * the life of this definition.
 */
using System;
using JetBrains.Annotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    public class EnvelopeBuildingPartResultsDefinition : TemporaryResultDefinition<EnvelopeBuildingPartData>
    {
        public override Guid TypeId { get; } = new Guid("F4A4A2DC-41CC-4EFC-AF23-7F938122C149");

        public override string Caption
        {
            get
            {
                return Resources.EnvelopeBuildingPartResultsCaption;
            }
        }

        public override CouplingSpecification CouplingSpecification { get; }

        public EnvelopeBuildingPartResultsDefinition([NotNull] ModuleBase module)
            : base()
        {
            // Unlike the AHU definition, this uses the module's GetOrCreateGroupDefinition rather
            // than GetExternalDefinition to obtain the group definition.
            var groupDefinition = module.GetOrCreateGroupDefinition<EnvelopeBuildingPartGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
        }
    }
}
