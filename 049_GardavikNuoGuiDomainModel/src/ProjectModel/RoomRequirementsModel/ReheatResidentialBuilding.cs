/*
 * Looks up the reheat factor of a residential room in a fixed table, with the reheat time as the
 * row and the night setback as the column. Both inputs are domain properties with defaults, and
 * the factor is recomputed on every read.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    [Serializable]
    public class ReheatResidentialBuilding : DomainObject
    {
        /// <summary>
        /// Four rows by five columns, indexed by the enums' integer values. A row value outside 0
        /// to 3 or a column value outside 0 to 4 throws IndexOutOfRangeException.
        /// </summary>
        private static readonly ReheatFactor[,] ReheatFactors = {
                { (ReheatFactor)2.5, (ReheatFactor)3.7, (ReheatFactor)5.0, (ReheatFactor)7.5, (ReheatFactor)10d },
                { (ReheatFactor)1.2, (ReheatFactor)1.7, (ReheatFactor)2.5, (ReheatFactor)3.7, (ReheatFactor)5.0 },
                { (ReheatFactor)1.0, (ReheatFactor)1.5, (ReheatFactor)2.0, (ReheatFactor)3.0, (ReheatFactor)3.5 },
                { (ReheatFactor)0.5, (ReheatFactor)1.0, (ReheatFactor)1.5, (ReheatFactor)2.3, (ReheatFactor)3.0 }
        };

        public static readonly ReheatTimeResidentialBuilding DefaultReheatTime = ReheatTimeResidentialBuilding.TwoHours;
        private readonly DomainProperty<ReheatTimeResidentialBuilding> _reheatTime = new DomainProperty<ReheatTimeResidentialBuilding>("ReheatTime", false, DefaultReheatTime);
        public virtual ReheatTimeResidentialBuilding ReheatTime { get => _reheatTime.Value; set => _reheatTime.Value = value; }

        public static readonly NightSetbackResidentialBuilding DefaultNightSetback = NightSetbackResidentialBuilding.ThreeDegeeCelsiusAndBeyond;
        private readonly DomainProperty<NightSetbackResidentialBuilding> _nightSetback = new DomainProperty<NightSetbackResidentialBuilding>("NightSetback", false, DefaultNightSetback);
        public virtual NightSetbackResidentialBuilding NightSetback { get => _nightSetback.Value; set => _nightSetback.Value = value; }

        /// <summary>
        /// For example, ReheatTime with integer value 1 and NightSetback with integer value 3
        /// select 3.7.
        /// </summary>
        public virtual ReheatFactor ReheatFactor =>
            ReheatFactors[(int)ReheatTime, (int)NightSetback];
    }
}
