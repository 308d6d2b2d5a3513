/*
 * Groups a project's climate settings into three parts, one per calculation module: heat loss,
 * cooling need and building simulation. Each part is its own domain object kept in a
 * DomainProperty. Each public property carries a CalculationModuleUsage tag naming the module it
 * belongs to.
 */
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnviromentModel
{
    public class Climate : DomainObject
    {
        [CalculationModuleUsage(CalculationModuleType.HeatLossCalculation)]
        public virtual ClimateHeatLossCalculation ClimateHeatLossCalculation
        {
            get { return _ClimateHeatLossCalculation.Value; }
            set { _ClimateHeatLossCalculation.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.CoolingNeedCalculation)]
        public virtual ClimateCoolingNeedCalculation ClimateCoolingNeedCalculation
        {
            get { return _ClimateCoolingNeedCalculation.Value; }
            set { _ClimateCoolingNeedCalculation.Value = value; }
        }

        [CalculationModuleUsage(CalculationModuleType.EnergyCalculation)]
        public virtual ClimateBuildingSimulation ClimateBuildingSimulation
        {
            get { return _ClimateBuildingSimulation.Value; }
            set { _ClimateBuildingSimulation.Value = value; }
        }

        /// <summary>
        /// The three fields are built with the same flag and no default value, so each part holds
        /// whatever DomainProperty yields until it is assigned.
        /// </summary>
        protected readonly DomainProperty<ClimateHeatLossCalculation> _ClimateHeatLossCalculation = new DomainProperty<ClimateHeatLossCalculation>(PropertyNames.ClimateHeatLossCalculation, true);
        protected readonly DomainProperty<ClimateCoolingNeedCalculation> _ClimateCoolingNeedCalculation = new DomainProperty<ClimateCoolingNeedCalculation>(PropertyNames.ClimateCoolingNeedCalculation, true);
        protected readonly DomainProperty<ClimateBuildingSimulation> _ClimateBuildingSimulation = new DomainProperty<ClimateBuildingSimulation>(PropertyNames.ClimateBuildingSimulation, true);

        public class PropertyNames : DomainObject.PropertyNames
        {
            public const string ClimateBuildingSimulation = "ClimateBuildingSimulation";
            public const string ClimateCoolingNeedCalculation = "ClimateCoolingNeedCalculation";
            public const string ClimateHeatLossCalculation = "ClimateHeatLossCalculation";
        }

        public Climate()
        {

        }

        /// <summary>
        /// Prints only the inherited ID, as [Id=3] for ID 3, and none of the three parts.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[Id={0}]", ID);
        }
    }
}
