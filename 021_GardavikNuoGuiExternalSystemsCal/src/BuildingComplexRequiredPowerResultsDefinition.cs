/*
 * Declares a result definition for building-complex required-power data that is hidden from
 * display, identified by a fixed type GUID and captioned from resources.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{    
    [Visible(false)]
    public class BuildingComplexRequiredPowerResultsDefinition : ResultDefinition<BuildingComplexRequiredPowerData>
    {        
        public override Guid TypeId { get; } = new Guid("93E4AD5E-9B3B-40C5-8DC3-764BCB9055FC");

        public BuildingComplexRequiredPowerResultsDefinition(ModuleBase module)
        {
            var couplingLevel = module.GetExternalDefinition<BuildingComplexGroupDefinition>();
            // The coupling level comes from the building-complex group definition that the module
            // supplies. The property has only a getter, so the specification is fixed for the life
            // of this instance.
            CouplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(couplingLevel);
        }

        public override string Caption
        {
            get { return Properties.Resources.BuildingComplexDesignPowerResultsCaption; }
        }

        public override CouplingSpecification CouplingSpecification { get; }
    }
}
