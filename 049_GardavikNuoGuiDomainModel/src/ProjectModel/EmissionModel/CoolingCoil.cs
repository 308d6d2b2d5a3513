/*
 * Models a cooling coil owned by an AhuData, linking it to one CoolingCoilPower and an optional
 * DistributionNet. The CoolingCoilPower setter and DoDomainCopy keep the power object's
 * CoolingCoil back-reference pointing at its owning coil. IsRelevant hides the power and net
 * properties unless the Ahu reports a cooling coil. The parameterless constructor leaves Ahu null,
 * so Ahu must be set before relevance is queried.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel {

  [Serializable]
  [CalculationModuleUsage(CalculationModuleType.MechanicalVentilation)]
  public class CoolingCoil : DomainObject {
    public CoolingCoil() : this(null) { }

    /// <summary>
    /// Every coil starts with its own CoolingCoilPower whose back-reference is already this coil,
    /// so no relinking is needed at construction.
    /// </summary>
    public CoolingCoil(AhuData ahu) {
      _ahu = new DomainProperty<AhuData>("Ahu", false, ahu);
      _coolingCoilPower = new DomainProperty<CoolingCoilPower>("CoolingCoilPower", true, new CoolingCoilPower(this));
    }

    private readonly DomainProperty<AhuData> _ahu;

    [Persistence(false)]
    public virtual AhuData Ahu {
      get { return _ahu.Value; }
      set { _ahu.Value = value; }
    }

    private readonly DomainProperty<CoolingCoilPower> _coolingCoilPower;

    [CalculationModuleUsage(CalculationModuleType.RadiatorNetCalculationModule)]
    public virtual CoolingCoilPower CoolingCoilPower {
      get { return _coolingCoilPower.Value; }
      // Relinks both sides: the previous power object is detached by nulling its CoolingCoil, then
      // the new one is pointed at ThisOrProxy unless it already refers to this coil. Assigning the
      // same object does nothing; assigning null only detaches.
      set {
        CoolingCoilPower oldCoolingCoilPower = _coolingCoilPower.Value;
        if (oldCoolingCoilPower != value) {
          if (oldCoolingCoilPower != null) {
            oldCoolingCoilPower.CoolingCoil = null;
          }
          _coolingCoilPower.Value = value;
          if (value != null && value.CoolingCoil != this) {
            value.CoolingCoil = (CoolingCoil)ThisOrProxy;
          }
        }
      }
    }

    private readonly DomainProperty<DistributionNet> _distributionNet =
      new DomainProperty<DistributionNet>("DistributionNet", false);

    public virtual DistributionNet DistributionNet {
      get { return _distributionNet.Value; }
      set { _distributionNet.Value = value; }
    }

    /// <summary>
    /// False when no net is assigned; otherwise true only for a net whose data has
    /// DistributionType.Cooling.
    /// </summary>
    public virtual bool CheckDistributionNet() {
      return DistributionNet != null && CheckDistributionNet(DistributionNet.Data.DistributionType);
    }

    public static bool CheckDistributionNet(DistributionType distributionType) {
      return distributionType == DistributionType.Cooling;
    }

    /// <summary>
    /// Compares the assigned net with the argument; a null argument throws instead of returning
    /// true for a coil with no net.
    /// </summary>
    public virtual bool IsUsed(DistributionNet distributionNet) {
      if (distributionNet == null) {
        throw new ArgumentNullException("distributionNet");
      }
      return DistributionNet == distributionNet;
    }

    protected override bool IsRelevant(string propertyName) {
      return propertyName == "CoolingCoilPower" || propertyName == "DistributionNet"
        ? Ahu.HasCoolingCoil
        : base.IsRelevant(propertyName);
    }

    public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy) {
      CoolingCoil copy = (CoolingCoil) base.DoDomainCopy(container, deepCopy);
      // After a deep copy, the copied power object is repointed at the copy so the new pair refers
      // to each other.
      if (deepCopy && copy.CoolingCoilPower != null) {
        copy.CoolingCoilPower.CoolingCoil = copy;
      }
      return copy;
    }
  }
}
