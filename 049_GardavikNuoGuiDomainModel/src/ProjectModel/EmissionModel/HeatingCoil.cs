/*
 * Models the heating coil of an air handling unit: a link to its unit, an owned power object and a
 * chosen distribution net. Whether the power and net count depends on the unit's HasHeatingCoil
 * flag. The power setter and the deep copy keep the power object's HeatingCoil pointing at this
 * coil.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.AhuCalculation | CalculationModuleType.ComfortCalculation | CalculationModuleType.EnergyPerformanceCalculation)]
    public class HeatingCoil : DomainObject
    {
        private readonly DomainProperty<DistributionNet> _distributionNet = new DomainProperty<DistributionNet>("DistributionNet", false);

        private readonly DomainProperty<AhuData> _ahu;

        private readonly DomainProperty<HeatingCoilPower> _heatingCoilPower;
        
        public HeatingCoil():this(null)
        {
        }

        public HeatingCoil(AhuData ahu)
        {
            // The unit is stored as passed; the parameterless constructor leaves it null.
            // IsRelevant dereferences Ahu, so it must be set before those properties are queried.
            _ahu = new DomainProperty<AhuData>("Ahu", false, ahu);
            _heatingCoilPower = new DomainProperty<HeatingCoilPower>("HeatingCoilPower", true, new HeatingCoilPower(this));
        }

        [Persistence(false)]
        public virtual AhuData Ahu
        {
            get {
                return _ahu.Value;
            }
            set {
                _ahu.Value = value;
            }
        }

        [CalculationModuleUsage(CalculationModuleType.ComfortCalculation)]
        public virtual HeatingCoilPower HeatingCoilPower
        {
            get
            {
                return _heatingCoilPower.Value;
            }
            set
            {
                // Assigning the same object does nothing. Otherwise the old power object is
                // detached, and the new one is linked unless it already points here.
                var oldValue = _heatingCoilPower.Value;
                if (oldValue != value)
                {
                    if (oldValue != null)
                        oldValue.HeatingCoil = null;
                    _heatingCoilPower.Value = value;
                    if (value != null && value.HeatingCoil != this)
                        value.HeatingCoil = (HeatingCoil)ThisOrProxy;
                }
            }
        }

        [CalculationModuleUsage(CalculationModuleType.AhuCalculation | CalculationModuleType.ComfortCalculation | CalculationModuleType.EnergyPerformanceCalculation)]
        public virtual DistributionNet DistributionNet
        {
            get { return _distributionNet.Value; }
            set { _distributionNet.Value = value; }
        }

        public virtual bool CheckDistributionNet()
        {
            // A null net returns false without reading Data. Otherwise the net's distribution type
            // must be Heating.
            return DistributionNet != null && CheckDistributionNet(DistributionNet.Data.DistributionType);
        }

        public static bool CheckDistributionNet(DistributionType distributionType)
        {
            return distributionType == DistributionType.Heating;
        }
        
        public virtual bool IsUsed(DistributionNet distributionNet)
        {
            // Rejects a null argument, so an unset DistributionNet never matches a net passed in.
            if (distributionNet == null)
                throw new ArgumentNullException("distributionNet");
            return DistributionNet == distributionNet;
        }

        protected override bool IsRelevant(string propertyName)
        {
            // The power and the net count only while the unit has a heating coil; other properties
            // follow the base rule.
            if (propertyName == "HeatingCoilPower" || propertyName == "DistributionNet")
                return Ahu.HasHeatingCoil;
            return base.IsRelevant(propertyName);
        }

        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            HeatingCoil result = (HeatingCoil)base.DoDomainCopy(container, deepCopy);
            // On a deep copy the copied power object is pointed back at the copied coil.
            if (deepCopy && result.HeatingCoilPower != null)
                result.HeatingCoilPower.HeatingCoil = result;
            return result;
        }
    }
}
