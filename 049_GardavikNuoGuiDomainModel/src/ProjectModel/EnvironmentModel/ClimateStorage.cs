/*
 * Holds one climate set, either as a time series or as a single constant ClimateData, alongside a
 * ClimateType value. Both data members are composite relations owned by this storage. Nothing in
 * the class clears one member when the other is set or when Type changes, so readers must check
 * Type and the matching member themselves.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel
{
    [Serializable]
    public class ClimateStorage : DomainObject
    {
        private readonly DomainProperty<ClimateType> _type = new DomainProperty<ClimateType>("Type", false);
        /// <summary>
        /// Both data members can be non-null at the same time; setting one leaves the other
        /// untouched.
        /// </summary>
        private readonly DomainProperty<TimeDependentClimateData> _timeDependentClimateData = new DomainProperty<TimeDependentClimateData>("TimeDependentClimateData", isCompositeRelation: true);
        private readonly DomainProperty<ClimateData> _constantClimateData = new DomainProperty<ClimateData>("ConstantClimateData", isCompositeRelation: true);

        public virtual ClimateType Type
        {
            get => _type.Value;
            set => _type.Value = value;
        }

        public virtual TimeDependentClimateData TimeDependentClimateData
        {
            get => _timeDependentClimateData.Value;
            set => _timeDependentClimateData.Value = value;
        }

        public virtual ClimateData ConstantClimateData
        {
            get => _constantClimateData.Value;
            set => _constantClimateData.Value = value;
        }
    }
}
