/*
 * Declares a hidden result definition for AhuData. Its caption comes from the ventilation system
 * resource. Its coupling is built in the constructor from the AhuGroupDefinition that the module
 * supplies, instead of from a fixed coupling level.
 */
using System;
using JetBrains.Annotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [Visible(false)]
    public class AhuResultsDefinition : ResultDefinition<AhuData>
    {
        public override Guid TypeId { get; } = new Guid("E7B0E14F-E996-4613-8C3D-1B235FADD37C");

        public override string Caption
        {
            get
            {
                return Resources.VentilationSystemCaption;
            }
        }

        public override CouplingSpecification CouplingSpecification { get; }

        public AhuResultsDefinition([NotNull] ModuleBase module)
            : base()
        {
            // The coupling depends on a definition held by the module passed in, so it can only be
            // set once that module is known in the constructor.
            var groupDefinition = module.GetExternalDefinition<AhuGroupDefinition>();
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(groupDefinition);
        }
    }
}
