/*
 * Turns a stored reheat time and night setback, plus a building mass type passed by the caller,
 * into a reheat factor for daily reheat of a non-residential building by reading a fixed table.
 * Both settings are domain properties, read afresh on every GetReheatFactor call.
 */
#region Namespaces

using System;

using Gardavik.NuoGui.DomainModel.Library.DomainObject;

#endregion

using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    #region Using Directives

    using QuantityTypeModel;

    #endregion

    #region Classes

    [Serializable]
    public class DailyReheatNonResidentialBuilding : DomainObject
    {
        private const double NaN = Double.NaN;
        private readonly DomainProperty<DailyReheatTimeNonResidentialBuilding> _reheatTime = new DomainProperty<DailyReheatTimeNonResidentialBuilding>("ReheatTime", false);
        private readonly DomainProperty<NightSetbackNonResidentialBuilding> _nightSetback = new DomainProperty<NightSetbackNonResidentialBuilding>("NightSetback", false);
        /// <summary>
        /// Laid out as [reheat time, building mass type, night setback] with sizes 5, 3 and 2; NaN
        /// cells hold no tabulated factor.
        /// </summary>
        private readonly ReheatFactor[,,] _dailyReheatFactors = new ReheatFactor[5, 3, 2]
        {
                {{6.0, NaN}, {7.2, 7.2}, {NaN, NaN}}, 
                {{3.7, NaN}, {5.0, 5.0}, {5.2, 5.8}}, 
                {{NaN, 5.2}, {3.8, 3.8}, {4.2, 4.5}}, 
                {{NaN, 4.0}, {3.2, 3.2}, {3.5, 3.5}},
                {{NaN, 3.0}, {2.7, 2.7}, {NaN, NaN}}
        };


        #region Properties

        public virtual DailyReheatTimeNonResidentialBuilding ReheatTime
        {
            get { return _reheatTime.Value; }
            set { _reheatTime.Value = value; }
        }

        public virtual NightSetbackNonResidentialBuilding NightSetback
        {
            get { return _nightSetback.Value; }
            set { _nightSetback.Value = value; }
        }

        #endregion


        #region Methods

        public virtual ReheatFactor GetReheatFactor(BuildingMassType buildingMassType)
        {
            // Enum values are cast straight to indices, which must lie within 0–4, 0–2 and 0–1 or
            // the array access throws; indices 1, 2, 1 give 5.8, while 0, 0, 1 gives NaN.
            return _dailyReheatFactors[(int)ReheatTime, (int)buildingMassType, (int)NightSetback];
        }

        #endregion
    }

    #endregion Classes

}
