/*
 * Holds the fan settings of an air handling unit as domain properties, each stored in a
 * DomainProperty field, most of them starting from the public defaults. The constructor links the
 * object to its AhuData owner and creates its own SupplyFans and ReturnFans children with itself
 * as parent. The SupplyFans and ReturnFans setters keep the parent link consistent on both sides,
 * detaching the old child before attaching the new one. IsRelevant decides which settings apply
 * from the owner's ventilation flags and the control settings. DoDomainCopy points copied children
 * at the copy.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

/// <summary>
///     General fan properties.
/// </summary>
[Serializable]
public class FansSystem : DomainObject
{
    public const int DefaultNumSettingModes = 2;
    public const FanControlType DefaultControlType = FanControlType.NoControl;
    public const bool DefaultHasFlowReductionControl = false;
    public const FanMotorType DefaultFanMotorType = FanMotorType.AlternatingCurrentMotor;

    public static readonly Percentage DefaultAirFlowReductionPercentage = (Percentage)80.0;
    public static readonly Percentage DefaultMinimumRoomFlowReductionPercentage = (Percentage)80.0;

    /// <summary>
    /// The name strings given to these fields match the property names that IsRelevant switches on,
    /// so renaming one side means renaming the other.
    /// </summary>
    private readonly DomainProperty<Percentage> _airFlowReductionPercentage = new("AirFlowReductionPercentage", false, DefaultAirFlowReductionPercentage);
    private readonly DomainProperty<FanControlType> _controlType = new("ControlType", false, DefaultControlType);
    private readonly DomainProperty<bool> _hasFlowReductionControl = new("HasFlowReductionControl", false, DefaultHasFlowReductionControl);
    private readonly DomainProperty<Percentage> _minimumRoomFlowReductionPercentage = new("MinimumRoomFlowReductionPercentage", false, DefaultMinimumRoomFlowReductionPercentage);
    private readonly DomainProperty<FanMotorType> _motorType = new("MotorType", false, DefaultFanMotorType);
    private readonly DomainProperty<int> _numSettingModes = new("NumSettingModes", false, DefaultNumSettingModes);
    private readonly DomainProperty<AhuData> _ahu;
    private readonly DomainProperty<ReturnFans> _returnFans;
    private readonly DomainProperty<SupplyFans> _supplyFans;

    /// <summary>
    /// The cast to AhuData selects the other constructor, so the object starts without an owner;
    /// IsRelevant reads Ahu for every name it lists except NumSettingModes, so Ahu must be set
    /// before those names are checked.
    /// </summary>
    public FansSystem() : this((AhuData)null)
    {
    }

    public FansSystem(AhuData ahu)
    {
        _ahu = new DomainProperty<AhuData>("Ahu", false, ahu);
        // These fields are created here rather than in field initializers because they pass this
        // to the child constructors, which a field initializer cannot do.
        _supplyFans = new DomainProperty<SupplyFans>("SupplyFans", true, new SupplyFans(this));
        _returnFans = new DomainProperty<ReturnFans>("ReturnFans", true, new ReturnFans(this));
    }

    [Persistence(false)]
    public virtual AhuData Ahu
    {
        get => _ahu.Value;
        set => _ahu.Value = value;
    }

    /// <summary>
    ///     Number of fan setting modes (speed steps).
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.BudPov)]
    public virtual int NumSettingModes
    {
        get => _numSettingModes.Value;
        set => _numSettingModes.Value = value;
    }

    /// <summary>
    ///     Fan control type (cvt, high low, vav).
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.BudOsa |
                            CalculationModuleType.BudPov)]
    public virtual FanControlType ControlType
    {
        get => _controlType.Value;
        set => _controlType.Value = value;
    }

    /// <summary>
    ///     Does the system have manual, push button decrement of flow controls?
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.BudOsa |
                            CalculationModuleType.BudPov)]
    public virtual bool HasFlowReductionControl
    {
        get => _hasFlowReductionControl.Value;
        set => _hasFlowReductionControl.Value = value;
    }

    /// <summary>
    ///     If No/HL/VAV with manual push button decrement of flow
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.BudOsa)]
    public virtual Percentage AirFlowReductionPercentage
    {
        get => _airFlowReductionPercentage.Value;
        set => _airFlowReductionPercentage.Value = value;
    }

    /// <summary>
    ///     Used for Budget calculations, not Epe
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.BudOsa |
                            CalculationModuleType.BudPov)]
    public virtual Percentage MinimumRoomFlowReductionPercentage
    {
        get => _minimumRoomFlowReductionPercentage.Value;
        set => _minimumRoomFlowReductionPercentage.Value = value;
    }

    /// <summary>
    ///     Direct current or Alternating current
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.BudPov)]
    public virtual FanMotorType MotorType
    {
        get => _motorType.Value;
        set => _motorType.Value = value;
    }

    /// <summary>
    ///     Supply fans data.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.GroupPpd |
                            CalculationModuleType.BudOsa |
                            CalculationModuleType.BudPov)]
    public virtual SupplyFans SupplyFans
    {
        get => _supplyFans.Value;
        set
        {
            // Returning early when the same instance is assigned again stops the current child
            // from being detached from this object.
            SupplyFans oldValue = _supplyFans.Value;
            if (oldValue == value)
                return;

            // The outgoing child has its parent link cleared before it is replaced, so it does not
            // keep pointing at a system that no longer holds it.
            if (oldValue != null)
                oldValue.FansSystem = null;

            _supplyFans.Value = value;

            // The new child is linked to ThisOrProxy, not this, and only when it does not already
            // point here, so a child built by the constructor is not reassigned.
            if (value != null && value.FansSystem != this)
                value.FansSystem = (FansSystem)(object)ThisOrProxy;
        }
    }

    /// <summary>
    ///     Return fans data.
    /// </summary>
    [CalculationModuleUsage(CalculationModuleType.BudOsa |
                            CalculationModuleType.BudPov)]
    public virtual ReturnFans ReturnFans
    {
        get => _returnFans.Value;
        set
        {
            // Same detach-then-attach order as the SupplyFans setter, applied to the return fans.
            ReturnFans oldValue = _returnFans.Value;
            if (oldValue == value)
                return;

            if (oldValue != null)
                oldValue.FansSystem = null;

            _returnFans.Value = value;

            if (value != null && value.FansSystem != this)
                value.FansSystem = (FansSystem)(object)ThisOrProxy;
        }
    }

    /// <summary>
    /// Any control type other than NoControl counts, so HighLowControl also returns true here.
    /// </summary>
    public virtual bool IsVavSystem => ControlType != FanControlType.NoControl;

    /// <summary>
    /// For example, with mechanical ventilation and ControlType set to HighLowControl, ControlType,
    /// HasFlowReductionControl and AirFlowReductionPercentage are relevant.
    /// MinimumRoomFlowReductionPercentage is relevant only once HasFlowReductionControl is true.
    /// NumSettingModes is never relevant here, and unlisted names fall through to the base class.
    /// </summary>
    protected override bool IsRelevant(string propertyName)
    {
        switch (propertyName)
        {
            case "MotorType":
            case "ControlType":
                return Ahu.HasMechanicalVentilation;
            case "HasFlowReductionControl":
                return Ahu.HasMechanicalVentilation && IsVavSystem;
            case "AirFlowReductionPercentage":
                return Ahu.HasMechanicalVentilation && ControlType == FanControlType.HighLowControl;
            case "MinimumRoomFlowReductionPercentage":
                return Ahu.HasMechanicalVentilation && IsVavSystem && HasFlowReductionControl;
            case "NumSettingModes":
                return false;
            // Return and supply fans are checked against separate owner flags, so a unit may have
            // one without the other.
            case "ReturnFans":
                return Ahu.HasMechanicalAirExhaust;
            case "SupplyFans":
                return Ahu.HasMechanicalAirSupply;
            default:
                return base.IsRelevant(propertyName);
        }
    }

    public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
    {
        FansSystem domainCopy = (FansSystem)base.DoDomainCopy(container, deepCopy);

        // For a deep copy, each copied child gets its parent link set to the new copy. A shallow
        // copy leaves the children's links as the base copy produced them.
        if (deepCopy)
        {
            if (domainCopy.SupplyFans != null)
                domainCopy.SupplyFans.FansSystem = domainCopy;

            if (domainCopy.ReturnFans != null)
                domainCopy.ReturnFans.FansSystem = domainCopy;
        }

        return domainCopy;
    }
}
