/*
 * Turns a stored multiple-day reheat time and night setback, plus a building mass type passed by
 * the caller, into a reheat factor for a non-residential building by reading a fixed table. It
 * works like the daily variant but with eleven reheat time rows, and most of the table's cells are
 * NaN.
 */
#region Namespaces

using System;

using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

#endregion

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    #region Using Directives

    using QuantityTypeModel;

    #endregion

    #region Classes

    [Serializable]
    public class MultipleDayReheatNonResidentialBuilding : DomainObject
    {
        private const double NaN = Double.NaN;
        private readonly DomainProperty<MultipleDayReheatTimeNonResidentialBuilding> _reheatTime = new DomainProperty<MultipleDayReheatTimeNonResidentialBuilding>("ReheatTime", false);
        private readonly DomainProperty<NightSetbackNonResidentialBuilding> _nightSetback = new DomainProperty<NightSetbackNonResidentialBuilding>("NightSetback", false);
        /// <summary>
        /// Laid out as [reheat time, building mass type, night setback] with sizes 11, 3 and 2; a
        /// NaN cell has no tabulated factor.
        /// </summary>
        private readonly ReheatFactor[,,] _multipleDayReheatFactors = new ReheatFactor[11, 3, 2]
        {
                {{5.0, NaN}, {NaN, NaN}, {NaN, NaN}},
                {{3.5, NaN}, {7.5, NaN}, {NaN, NaN}},
                {{2.7, 6.3}, {NaN, NaN}, {NaN, NaN}},
                {{NaN, 5.0}, {4.2, 8.5}, {6.0, NaN}}, 
                {{NaN, 4.2}, {NaN, NaN}, {NaN, NaN}},
                {{NaN, 3.5}, {NaN, NaN}, {NaN, NaN}}, 
                {{NaN, NaN}, {2.8, 6.2}, {4.2, NaN}}, 
                {{NaN, NaN}, {2.3, 4.7}, {3.4, NaN}}, 
                {{NaN, NaN}, {2.0, 3.6}, {3.0, 5.5}},
                {{NaN, NaN}, {NaN, 3.0}, {NaN, 4.2}},
                {{NaN, NaN}, {NaN, NaN}, {NaN, 3.7}}
        };

        #region Properties

        public virtual MultipleDayReheatTimeNonResidentialBuilding ReheatTime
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
            // Enum values are cast straight to indices, which must lie within 0–10, 0–2 and 0–1 or
            // the array access throws; indices 3, 1, 1 give 8.5, while 4, 1, 1 gives NaN.
            return _multipleDayReheatFactors[(int)ReheatTime, (int)buildingMassType, (int)NightSetback];
        }

        #endregion
    }

    #endregion Classes

}
