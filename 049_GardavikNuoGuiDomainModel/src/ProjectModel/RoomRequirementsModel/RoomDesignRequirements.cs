/*
 * Groups a room's design requirements: a requirements schedule, optional summer, winter and
 * humidity requirement objects each switched by a boolean flag, and a ventilation flag. IsRelevant
 * turns each flag into the relevance of its matching object, so setting a flag false hides the
 * object without clearing it here. IsUsed lets callers check whether a given schedule is the one
 * this room requires.
 */
using System;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    [Serializable]
    public class RoomDesignRequirements : DomainObject
    {
        private readonly DomainProperty<StateSchedule> _requirementsSchedule = new DomainProperty<StateSchedule>("RequirementsSchedule", false);
        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual StateSchedule RequirementsSchedule { get => _requirementsSchedule.Value; set => _requirementsSchedule.Value = value; }

        /// <summary>
        /// Defaults the ventilation flag to true; it is the only one of the four boolean flags
        /// given an explicit default here.
        /// </summary>
        public static readonly bool DefaultVentilationAirFlowIsAccordingToBuildingDecree = true;
        private readonly DomainProperty<bool> _hasSummerComfortRequirement = new DomainProperty<bool>("HasSummerComfortRequirement", false);
        public virtual bool HasSummerComfortRequirement { get => _hasSummerComfortRequirement.Value; set => _hasSummerComfortRequirement.Value = value; }

        private readonly DomainProperty<SummerComfortRequirement> _summerComfortRequirement = new DomainProperty<SummerComfortRequirement>("SummerComfortRequirement", true);
        public virtual SummerComfortRequirement SummerComfortRequirement { get => _summerComfortRequirement.Value; set => _summerComfortRequirement.Value = value; }

        private readonly DomainProperty<bool> _hasWinterComfortRequirement = new DomainProperty<bool>("HasWinterComfortRequirement", false);
        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual bool HasWinterComfortRequirement { get => _hasWinterComfortRequirement.Value; set => _hasWinterComfortRequirement.Value = value; }

        private readonly DomainProperty<WinterComfortRequirement> _winterComfortRequirement = new DomainProperty<WinterComfortRequirement>("WinterComfortRequirement", true);
        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual WinterComfortRequirement WinterComfortRequirement { get => _winterComfortRequirement.Value; set => _winterComfortRequirement.Value = value; }

        private readonly DomainProperty<bool> _hasHumidityRequirement = new DomainProperty<bool>("HasHumidityRequirement", false);
        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual bool HasHumidityRequirement { get => _hasHumidityRequirement.Value; set => _hasHumidityRequirement.Value = value; }

        private readonly DomainProperty<HumidityRequirement> _humidityRequirement = new DomainProperty<HumidityRequirement>("HumidityRequirement", true);
        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual HumidityRequirement HumidityRequirement { get => _humidityRequirement.Value; set => _humidityRequirement.Value = value; }

        private readonly DomainProperty<bool> _ventilationAirFlowIsAccordingToBuildingDecree = new DomainProperty<bool>("VentilationAirFlowIsAccordingToBuildingDecree", false, DefaultVentilationAirFlowIsAccordingToBuildingDecree);
        [CalculationModuleUsage(CalculationModuleType.BuildingSimulation)]
        public virtual bool VentilationAirFlowIsAccordingToBuildingDecree { get => _ventilationAirFlowIsAccordingToBuildingDecree.Value; set => _ventilationAirFlowIsAccordingToBuildingDecree.Value = value; }

        /// <summary>
        /// Each requirement object is relevant exactly when its flag is set, and the schedule is
        /// relevant unconditionally. The ventilation flag and the Has flags themselves defer to the
        /// base class.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(SummerComfortRequirement):
                    return HasSummerComfortRequirement;

                case nameof(WinterComfortRequirement):
                    return HasWinterComfortRequirement;

                // The schedule is relevant independent of any flag, so it is reported even when no
                // comfort or humidity requirement is active.
                case nameof(RequirementsSchedule):
                    return true;

                case nameof(HumidityRequirement):
                    return HasHumidityRequirement;

                default:
                    return base.IsRelevant(propertyName);
            }
        }

        /// <summary>
        /// Tells whether the passed schedule is this room's requirements schedule. A null argument
        /// throws ArgumentNullException rather than matching an unset schedule.
        /// </summary>
        public virtual bool IsUsed(StateSchedule schedule)
        {
            if (schedule == null)
            {
                throw new ArgumentNullException(nameof(schedule));
            }

            // Uses == on StateSchedule, so unless that operator is overloaded this is reference
            // identity: an equal-looking copy of the schedule does not count as used.
            return RequirementsSchedule == schedule;
        }
    }
}
