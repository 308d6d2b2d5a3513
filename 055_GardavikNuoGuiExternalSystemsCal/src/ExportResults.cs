/*
 * Declares three result definitions, each tying a result type to a fixed GUID, a coupling level
 * and a resource caption. Room results couple at room level, while building results and report
 * results both couple at project level.
 */
using System;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation.Properties;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
    public class CoolingNeedRoomResultsDefinition : ResultDefinition<CoolingNeedRoomResults>
    {
        /// <summary>
        /// Each definition reports its fixed GUID through this getter, so the same result type is
        /// always identified by the same value.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("21CC5EAD-E543-4F88-9954-3291282DCB10");
        /// <summary>
        /// A get-only property with an initializer builds the coupling specification once per
        /// definition instance and returns that same object on every read.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Room);
        public override string Caption => Resources.Caption_CoolingNeedRoomLevel;
    }
    public class CoolingNeedBuildingResultsDefinition : ResultDefinition<CoolingNeedBuildingResults>
    {
        public override Guid TypeId { get; } = new Guid("9CCE6E0E-D75F-40AB-BCD8-32267A41C831");
        /// <summary>
        /// Building results use project-level coupling, the same as the report definition below,
        /// rather than a level of their own.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);
        public override string Caption => Resources.Caption_CoolingNeedBuildingLevel;
    }
    public class CoolingNeedReportResultsDefinition : ResultDefinition<CoolingNeedReportResults>
    {
        public override Guid TypeId { get; } = new Guid("62F170C9-09A0-49A1-9E54-868BB9E46DB0");
        public override CouplingSpecification CouplingSpecification { get; } = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Project);
        public override string Caption => Resources.Caption_CoolingNeedReports;
    }
}
