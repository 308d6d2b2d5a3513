/*
 * Combines the daily and multiple-day reheat components of a non-residential room into one reheat
 * factor. Both components are asked for their factor with the same building mass type, and the
 * larger one is kept, with NaN treated as having no value.
 */
using System;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    [Serializable]
    public class ReheatNonResidentialBuilding : DomainObject
    {
        public static readonly BuildingMassType DefaultBuildingMassType = BuildingMassType.Medium;
        private readonly DomainProperty<BuildingMassType> _buildingMassType = new DomainProperty<BuildingMassType>("BuildingMassType", false, DefaultBuildingMassType);
        public virtual BuildingMassType BuildingMassType { get => _buildingMassType.Value; set => _buildingMassType.Value = value; }

        private readonly DomainProperty<MultipleDayReheatNonResidentialBuilding> _multipleDayReheat = new DomainProperty<MultipleDayReheatNonResidentialBuilding>("MultipleDayReheat", true);
        public virtual MultipleDayReheatNonResidentialBuilding MultipleDayReheat { get => _multipleDayReheat.Value; set => _multipleDayReheat.Value = value; }

        private readonly DomainProperty<DailyReheatNonResidentialBuilding> _dailyReheat = new DomainProperty<DailyReheatNonResidentialBuilding>("DailyReheat", true);
        public virtual DailyReheatNonResidentialBuilding DailyReheat { get => _dailyReheat.Value; set => _dailyReheat.Value = value; }

        public virtual ReheatFactor GetReheatFactor()
        {
            // Both components must be present; a missing one raises a diagnostic error instead of
            // giving a partial result.
            if (DailyReheat == null || MultipleDayReheat == null)
            {
                throw new DiagnosticException(ErrorKey.CannotCalculateReheatFactor, ThisOrProxy);
            }
            var dailyReheatFactor = DailyReheat.GetReheatFactor(BuildingMassType);
            var multipleDayReheatFactor = MultipleDayReheat.GetReheatFactor(BuildingMassType);
            // NaN-aware maximum: a NaN side yields the other side (NaN only if both are NaN);
            // otherwise the larger wins, and ties go to the multiple-day factor. For example,
            // daily 12 and multiple-day 15 give 15, and daily NaN with multiple-day 9 gives 9.
            return double.IsNaN(dailyReheatFactor.Value)
                ? multipleDayReheatFactor
                : (double.IsNaN(multipleDayReheatFactor.Value)
                    ? dailyReheatFactor
                    : ((double)dailyReheatFactor > (double)multipleDayReheatFactor ? dailyReheatFactor : multipleDayReheatFactor));
        }
    }
}
