/*
 * Holds shower heat recovery settings: how the recovery unit is connected, and an optional
 * user-defined efficiency that takes part only while HasUserDefinedEfficiency is on. Each value
 * lives in a named DomainProperty seeded from a public static default, so callers can read the
 * defaults without an instance.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    public class ShowerHeatRecovery : DomainObject
    {
        public static readonly ShowerHeatRecoveryConnectionType DefaultConnectionType = ShowerHeatRecoveryConnectionType.ToShower;
        public static readonly bool DefaultHasUserDefinedEfficiency = false;
        /// <summary>
        /// A new object starts with an efficiency of 1.0, and MinUserDefinedEfficiency marks 0.0 as
        /// the lowest value.
        /// </summary>
        public static readonly Efficiency DefaultUserDefinedEfficiency = 1.0;
        public static readonly Efficiency MinUserDefinedEfficiency = 0.0;
        private readonly DomainProperty<ShowerHeatRecoveryConnectionType> _connectionType = new DomainProperty<ShowerHeatRecoveryConnectionType>("ConnectionType", false, DefaultConnectionType);
        private readonly DomainProperty<bool> _hasUserDefinedEfficiency = new DomainProperty<bool>("HasUserDefinedEfficiency", false, DefaultHasUserDefinedEfficiency);
        private readonly DomainProperty<Efficiency> _userDefinedEfficiency = new DomainProperty<Efficiency>("UserDefinedEfficiency", false, DefaultUserDefinedEfficiency);

        public virtual ShowerHeatRecoveryConnectionType ConnectionType
        {
            get => _connectionType.Value;
            set => _connectionType.Value = value;
        }

        public virtual bool HasUserDefinedEfficiency
        {
            get => _hasUserDefinedEfficiency.Value;
            set => _hasUserDefinedEfficiency.Value = value;
        }

        public virtual Efficiency UserDefinedEfficiency
        {
            get => _userDefinedEfficiency.Value;
            set => _userDefinedEfficiency.Value = value;
        }

        protected override bool IsRelevant(string propertyName)
        {
            // Only UserDefinedEfficiency depends on the flag. Turning the flag off marks the value
            // as not relevant but leaves the stored number untouched, so it comes back when the
            // flag is turned on again. Every other name goes to the base class.
            if (propertyName == "UserDefinedEfficiency")
                return HasUserDefinedEfficiency;
            return base.IsRelevant(propertyName);
        }
    }
}
