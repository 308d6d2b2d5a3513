/*
 * Declares a hidden result definition for the project conditions data, coupled at project level
 * and identified by a fixed type GUID.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{    
    [Visible(false)]
    public class ProjectConditionsResultsDefinition2023 : ResultDefinition<ProjectConditionsData2023>
    {                
        public override string Caption => Properties.Resources.Caption_HeatLossConditions;

        public override Guid TypeId { get; } = new Guid("C4D0C67F-BD73-4FD2-8900-3B6B0F27DAD9");

        /// <summary>
        /// Built once per instance from the fixed project level, with no module needed to derive
        /// it.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } =
            CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);
    }
}
