using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel
{
    /// <summary>
    /// Represents the infiltration of a object (e.g. a room).
    /// </summary>
    [Serializable]
    public class Infiltration : DomainObject
    {
        /// <summary>
        /// One separate flow rate per calculation module, so each module can hold different
        /// infiltration values.
        /// </summary>
        private readonly DomainProperty<InfiltrationFlowRateBuildingSimulation> _flowRateBuildingSimulation =
            new DomainProperty<InfiltrationFlowRateBuildingSimulation>(nameof(FlowRateBuildingSimulation),
                true);

        private readonly DomainProperty<InfiltrationFlowRateCoolingNeed> _flowRateCoolingNeed =
            new DomainProperty<InfiltrationFlowRateCoolingNeed>(nameof(FlowRateCoolingNeed), true);

        private readonly DomainProperty<InfiltrationFlowRateEpg> _flowRateEpg =
            new DomainProperty<InfiltrationFlowRateEpg>(nameof(FlowRateEpg), true);

        private readonly DomainProperty<InfiltrationFlowRateHeatLoss> _flowRateHeatLoss =
            new DomainProperty<InfiltrationFlowRateHeatLoss>(nameof(FlowRateHeatLoss), true);

        #region Public

        /// <summary>
        /// A flow rate that should be used in the heat loss.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.HeatLoss)]
        public virtual InfiltrationFlowRateHeatLoss FlowRateHeatLoss
        {
            get => _flowRateHeatLoss.Value;
            set => _flowRateHeatLoss.Value = value;
        }

        /// <summary>
        /// A flow rate that should be used in the cooling need.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.CoolingNeed)]
        public virtual InfiltrationFlowRateCoolingNeed FlowRateCoolingNeed
        {
            get => _flowRateCoolingNeed.Value;
            set => _flowRateCoolingNeed.Value = value;
        }

        /// <summary>
        /// A flow rate that should be used in the building simulation.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual InfiltrationFlowRateBuildingSimulation FlowRateBuildingSimulation
        {
            get => _flowRateBuildingSimulation.Value;
            set => _flowRateBuildingSimulation.Value = value;
        }

        /// <summary>
        /// A flow rate that should be used in the EPG.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.Epg)]
        public virtual InfiltrationFlowRateEpg FlowRateEpg
        {
            get => _flowRateEpg.Value;
            set => _flowRateEpg.Value = value;
        }

        #endregion
    }
}
