/*
 * Models one emission device in a project model. It covers the device's kind and subtype, its
 * links to up to two distribution nets, its heating and cooling power objects, and its
 * user-tunable parameters, each held in a named DomainProperty with a default. Many read-only
 * properties classify the device from Type and the subtype that matches it. The IsRelevant
 * override uses those classifications to decide which stored properties apply. The net checks,
 * GetNets and the TryGet methods use the same classifications to pick which stored nets count. The
 * local-generation methods map the same subtypes to energy carriers and generator kinds, and they
 * throw when the device has no local generation. The power setters, the constructor and
 * DoDomainCopy together keep each power object's EmissionDevice back-reference pointing at the
 * device that holds it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;


namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    #region EmissionDevice

    /// <summary>
    /// Every persisted value sits in a DomainProperty field that is built with the property's name,
    /// a flag and usually a default. The public virtual property then just reads or writes that
    /// field's Value. Derived flags are computed on each read, so they always reflect the current
    /// Type and subtypes.
    /// </summary>
    [Serializable]
    public class EmissionDevice : NamedDomainObject
    {
        /// <summary>
        /// Cost has no default value. It is built with the same true flag that the set-point and
        /// power properties use.
        /// </summary>
        private readonly DomainProperty<Gardavik.NuoGui.DomainModel.ProjectModel.CostModel.EmissionDeviceCost> _cost = new DomainProperty<Gardavik.NuoGui.DomainModel.ProjectModel.CostModel.EmissionDeviceCost>("Cost", true);

        public virtual Gardavik.NuoGui.DomainModel.ProjectModel.CostModel.EmissionDeviceCost Cost
        {
            get { return _cost.Value; }
            set { _cost.Value = value; }
        }

        /// <summary>
        /// Used only by GetNets, to notify the user about a device whose distribution net fails its
        /// check.
        /// </summary>
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(EmissionDevice));

        /// <summary>
        /// A new device starts as a Heating device, so IsHeatingDevice is true until Type is
        /// changed.
        /// </summary>
        private readonly DomainProperty<EmissionDeviceType> _type =
            new DomainProperty<EmissionDeviceType>("Type", false,
                EmissionDeviceType.Heating);

        public virtual EmissionDeviceType Type
        {
            get { return _type.Value; }
            set { _type.Value = value; }
        }

        /// <summary>
        /// Public so that other code can compare against the same default that _isLowTemperature is
        /// given.
        /// </summary>
        public const bool DefaultIsLowTemperature = false;

        private readonly DomainProperty<bool> _isLowTemperature =
            new DomainProperty<bool>("IsLowTemperature", false, DefaultIsLowTemperature);

        /// <summary>
        /// Shares its relevance with DistributionNet1 in IsRelevant, because the flag is only
        /// compared against net 1 and net 2 temperatures in the net checks.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.IsLikeCel | CalculationModuleType.IsLikeSteam)]
        public virtual bool IsLowTemperature
        {
            get { return _isLowTemperature.Value; }
            set { _isLowTemperature.Value = value; }
        }

        /// <summary>
        /// Each family of subtype is stored separately and keeps its value when Type changes.
        /// Classification properties read only the subtype that belongs to the current Type, so a
        /// stale subtype of another family has no effect.
        /// </summary>
        private readonly DomainProperty<EmissionDeviceTypeHeating>
            _subtypeHeating = new DomainProperty<EmissionDeviceTypeHeating>("SubtypeHeating",
                false, EmissionDeviceTypeHeating.Radiator);

        public virtual EmissionDeviceTypeHeating SubtypeHeating
        {
            get { return _subtypeHeating.Value; }
            set { _subtypeHeating.Value = value; }
        }

        private readonly DomainProperty<RadiantHeaterForHighSpacesType>
            _radiantHeaterForHighSpacesType =
                new DomainProperty<RadiantHeaterForHighSpacesType>("RadiantHeaterForHighSpacesType",
                    false, RadiantHeaterForHighSpacesType.OpenRadiantHeater);

        public virtual RadiantHeaterForHighSpacesType RadiantHeaterForHighSpacesType
        {
            get { return _radiantHeaterForHighSpacesType.Value; }
            set { _radiantHeaterForHighSpacesType.Value = value; }
        }

        private readonly DomainProperty<EmissionDeviceTypeCooling>
            _subtypeCooling = new DomainProperty<EmissionDeviceTypeCooling>("SubtypeCooling",
                false, EmissionDeviceTypeCooling.TwoPipeFancoilUnit);

        public virtual EmissionDeviceTypeCooling SubtypeCooling
        {
            get { return _subtypeCooling.Value; }
            set { _subtypeCooling.Value = value; }
        }

        private readonly DomainProperty<EmissionDeviceTypeHeatingAndCoolingSeparated>
            _subtypeHeatingAndCoolingSeparated =
                new DomainProperty<EmissionDeviceTypeHeatingAndCoolingSeparated>(
                    "SubtypeHeatingAndCoolingSeparated", false,
                    EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeFancoilUnit);

        public virtual EmissionDeviceTypeHeatingAndCoolingSeparated SubtypeHeatingAndCoolingSeparated
        {
            get { return _subtypeHeatingAndCoolingSeparated.Value; }
            set { _subtypeHeatingAndCoolingSeparated.Value = value; }
        }

        private readonly DomainProperty<EmissionDeviceTypeHeatingAndCoolingCombined>
            _subtypeHeatingAndCoolingCombined =
                new DomainProperty<EmissionDeviceTypeHeatingAndCoolingCombined>(
                    "SubtypeHeatingAndCoolingCombined", false,
                    EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveFloor);

        public virtual EmissionDeviceTypeHeatingAndCoolingCombined SubtypeHeatingAndCoolingCombined
        {
            get { return _subtypeHeatingAndCoolingCombined.Value; }
            set { _subtypeHeatingAndCoolingCombined.Value = value; }
        }

        /// <summary>
        /// Net 1 is the heating net for heating, separated and combined devices, and the cooling
        /// net for cooling devices. It is ignored for VAV devices and for devices with local
        /// generation.
        /// </summary>
        private readonly DomainProperty<DistributionNet> _distributionNet1 =
            new DomainProperty<DistributionNet>("DistributionNet1", false);

        [CalculationModuleUsage(
            CalculationModuleType.IsLikeCel | CalculationModuleType.IsLikeSteam)]
        public virtual DistributionNet DistributionNet1
        {
            get { return _distributionNet1.Value; }
            set { _distributionNet1.Value = value; }
        }

        /// <summary>
        /// Net 2 is only consulted for HeatingAndCoolingSeparated devices, where it serves as the
        /// cooling net.
        /// </summary>
        private readonly DomainProperty<DistributionNet> _distributionNet2 =
            new DomainProperty<DistributionNet>("DistributionNet2", false);

        [CalculationModuleUsage(
            CalculationModuleType.IsLikeCel | CalculationModuleType.IsLikeSteam)]
        public virtual DistributionNet DistributionNet2
        {
            get { return _distributionNet2.Value; }
            set { _distributionNet2.Value = value; }
        }

        /// <summary>
        /// The default comes from a static factory because a field initializer cannot call instance
        /// members. Each device's initializer calls it afresh, so devices never start out sharing
        /// one default set-point object.
        /// </summary>
        private readonly DomainProperty<SetPointTemperatures>
            _setPointTemperaturesHeating = new DomainProperty<SetPointTemperatures>(
                "SetPointTemperaturesHeating", true,
                CreateDefaultSetPointTemperaturesHeating());

        [CalculationModuleUsage(CalculationModuleType.IsLikeL2Thermal)]
        public virtual SetPointTemperatures SetPointTemperaturesHeating
        {
            get { return _setPointTemperaturesHeating.Value; }
            set { _setPointTemperaturesHeating.Value = value; }
        }

        private readonly DomainProperty<SetPointTemperatures>
            _setPointTemperaturesCooling = new DomainProperty<SetPointTemperatures>(
                "SetPointTemperaturesCooling", true,
                CreateDefaultSetPointTemperaturesCooling());

        [CalculationModuleUsage(CalculationModuleType.IsLikeL2Thermal)]
        public virtual SetPointTemperatures SetPointTemperaturesCooling
        {
            get { return _setPointTemperaturesCooling.Value; }
            set { _setPointTemperaturesCooling.Value = value; }
        }

        /// <summary>
        /// Assigned in the constructor rather than here, because the default power object needs a
        /// reference to this device and a C# field initializer cannot use this.
        /// </summary>
        private readonly DomainProperty<EmissionPowerHeating> _powerHeating;

        [CalculationModuleUsage(CalculationModuleType.IsLikeL2Thermal)]
        public virtual EmissionPowerHeating PowerHeating
        {
            get { return _powerHeating.Value; }
            // Keeps the link two-way: the previous power object is released, the new one is
            // stored, and then the new one is pointed back at this device.
            set
            {
                var powerHeating = _powerHeating.Value;

                // Assigning the object already held is a no-op, so it does not detach and then
                // reattach the same object.
                if (powerHeating == value)
                {
                    return;
                }

                // Clears the old object's back-reference before replacing it, so it no longer
                // claims this device.
                if (powerHeating != null)
                {
                    powerHeating.EmissionDevice = null;
                }

                _powerHeating.Value = value;

                // Null clears the slot with nothing to link. If the new object already refers to
                // this instance, its back-reference is left alone.
                if (value == null || value.EmissionDevice == this)
                {
                    return;
                }

                // The back-reference is set to ThisOrProxy, cast to EmissionDevice, rather than to
                // this.
                value.EmissionDevice = (EmissionDevice)ThisOrProxy;
            }
        }

        /// <summary>
        /// Set up in the constructor for the same reason as _powerHeating, and managed by the same
        /// detach, store and relink sequence in its setter.
        /// </summary>
        private readonly DomainProperty<EmissionPowerCooling> _powerCooling;

        [CalculationModuleUsage(CalculationModuleType.IsLikeL2Thermal)]
        public virtual EmissionPowerCooling PowerCooling
        {
            get { return _powerCooling.Value; }
            // Mirrors the PowerHeating setter: no-op on the same object, detach the old object,
            // store the new one, then link the new object unless it is null or already refers to
            // this instance.
            set
            {
                var powerCooling = _powerCooling.Value;

                if (powerCooling == value)
                {
                    return;
                }

                if (powerCooling != null)
                {
                    powerCooling.EmissionDevice = null;
                }

                _powerCooling.Value = value;

                if (value == null || value.EmissionDevice == this)
                {
                    return;
                }

                value.EmissionDevice = (EmissionDevice)ThisOrProxy;
            }
        }

        /// <summary>
        /// Relevant only for heating devices that do not offer a user-defined generation
        /// efficiency, so a device offers at most one of the two user-defined heating efficiencies.
        /// </summary>
        private readonly DomainProperty<bool>
            _hasUserDefinedEmissionEfficiencyHeating =
                new DomainProperty<bool>("HasUserDefinedEmissionEfficiencyHeating", false, false);

        [CalculationModuleUsage(CalculationModuleType.IsLikeSteam)]
        public virtual bool HasUserDefinedEmissionEfficiencyHeating
        {
            get { return _hasUserDefinedEmissionEfficiencyHeating.Value; }
            set { _hasUserDefinedEmissionEfficiencyHeating.Value = value; }
        }

        /// <summary>
        /// The default of 1.0 only comes into play once HasUserDefinedEmissionEfficiencyHeating is
        /// set and relevant.
        /// </summary>
        private readonly DomainProperty<Efficiency>
            _userDefinedEmissionEfficiencyHeating = new DomainProperty<Efficiency>(
                "UserDefinedEmissionEfficiencyHeating", false, (Efficiency)1.0);

        [CalculationModuleUsage(CalculationModuleType.IsLikeSteam)]
        public virtual Efficiency UserDefinedEmissionEfficiencyHeating
        {
            get { return _userDefinedEmissionEfficiencyHeating.Value; }
            set { _userDefinedEmissionEfficiencyHeating.Value = value; }
        }

        private readonly DomainProperty<RadiatorLocation> _radiatorLocation =
            new DomainProperty<RadiatorLocation>("RadiatorLocation", false,
                RadiatorLocation.InFrontOfInternalPart);

        [CalculationModuleUsage(CalculationModuleType.IsLikeSteam)]
        public virtual RadiatorLocation RadiatorLocation
        {
            get { return _radiatorLocation.Value; }
            set { _radiatorLocation.Value = value; }
        }

        private readonly DomainProperty<ThermalActiveDeviceLocation> _thermalActiveDeviceLocation =
            new DomainProperty<ThermalActiveDeviceLocation>(
                "ThermalActiveDeviceLocation", false,
                ThermalActiveDeviceLocation.InInternalPart);

        [CalculationModuleUsage(CalculationModuleType.IsLikeSteam)]
        public virtual ThermalActiveDeviceLocation ThermalActiveDeviceLocation
        {
            get { return _thermalActiveDeviceLocation.Value; }
            set { _thermalActiveDeviceLocation.Value = value; }
        }

        /// <summary>
        /// Defaults to temperature control. With that default, VAV devices have their set-point
        /// temperatures marked relevant and CarbonDioxideSetPointUpper marked irrelevant.
        /// </summary>
        private readonly DomainProperty<VavControl> _vavControl =
            new DomainProperty<VavControl>("VavControl", false,
                EmissionModel.VavControl.Temperature);

        [CalculationModuleUsage(CalculationModuleType.IsLikeL2Thermal)]
        public virtual VavControl VavControl
        {
            get { return _vavControl.Value; }
            set { _vavControl.Value = value; }
        }

        /// <summary>
        /// Has no default value. It is relevant only for VAV devices whose VavControl includes
        /// carbon dioxide.
        /// </summary>
        private readonly DomainProperty<CarbonDioxideSetPoint> _carbonDioxideSetPointUpper =
            new DomainProperty<CarbonDioxideSetPoint>(
                "CarbonDioxideSetPointUpper", true);

        [CalculationModuleUsage(CalculationModuleType.IsLikeL2Thermal)]
        public virtual CarbonDioxideSetPoint CarbonDioxideSetPointUpper
        {
            get { return _carbonDioxideSetPointUpper.Value; }
            set { _carbonDioxideSetPointUpper.Value = value; }
        }

        private readonly DomainProperty<bool> _radiatorIsFanDriven =
            new DomainProperty<bool>("RadiatorIsFanDriven", false, false);

        [CalculationModuleUsage(CalculationModuleType.IsLikeProjectInfoSteam4)]
        public virtual bool RadiatorIsFanDriven
        {
            get { return _radiatorIsFanDriven.Value; }
            set { _radiatorIsFanDriven.Value = value; }
        }

        /// <summary>
        /// VAV devices fall outside both this and IsCoolingDevice. Separated and combined devices
        /// count as both heating and cooling devices.
        /// </summary>
        public virtual bool IsHeatingDevice
        {
            get
            {
                return
                    Type == EmissionDeviceType.Heating ||
                    Type == EmissionDeviceType.HeatingAndCoolingSeparated ||
                    Type == EmissionDeviceType.HeatingAndCoolingCombined;
            }
        }

        /// <summary>
        /// Counterpart of IsHeatingDevice: true for Cooling, HeatingAndCoolingSeparated and
        /// HeatingAndCoolingCombined.
        /// </summary>
        public virtual bool IsCoolingDevice
        {
            get
            {
                return
                    Type == EmissionDeviceType.Cooling ||
                    Type == EmissionDeviceType.HeatingAndCoolingSeparated ||
                    Type == EmissionDeviceType.HeatingAndCoolingCombined;
            }
        }

        /// <summary>
        /// Only the VariableAirVolume type counts, regardless of any stored subtype.
        /// </summary>
        public virtual bool IsVavDevice
        {
            get { return Type == EmissionDeviceType.VariableAirVolume; }
        }

        /// <summary>
        /// TemperatureAndCarbonDioxide makes both this and VavDeviceIsControlledByCarbonDioxide
        /// true. These two flags do not check IsVavDevice themselves; IsRelevant combines them with
        /// it.
        /// </summary>
        public virtual bool VavDeviceIsControlledByTemperature
        {
            get
            {
                return VavControl == EmissionModel.VavControl.Temperature ||
                       VavControl == EmissionModel.VavControl.TemperatureAndCarbonDioxide;
            }
        }

        public virtual bool VavDeviceIsControlledByCarbonDioxide
        {
            get
            {
                return VavControl == EmissionModel.VavControl.CarbonDioxide ||
                       VavControl == EmissionModel.VavControl.TemperatureAndCarbonDioxide;
            }
        }

        /// <summary>
        /// Any local generation, heat or cold, removes net 1 and the heating and cooling nets from
        /// use.
        /// </summary>
        public virtual bool HasLocalGeneration
        {
            get { return HasLocalHeatGeneration || HasLocalColdGeneration; }
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this reads as "Heating with one of the listed
        /// subtypes, or a combined split unit". For example, a HeatingAndCoolingCombined device
        /// with subtype SingleSplitUnit yields true here and also in HasLocalColdGeneration.
        /// </summary>
        public virtual bool HasLocalHeatGeneration
        {
            get
            {
                return
                    Type == EmissionDeviceType.Heating && (
                        SubtypeHeating == EmissionDeviceTypeHeating.LocalGasHeating ||
                        SubtypeHeating == EmissionDeviceTypeHeating.LocalOilHeating ||
                        SubtypeHeating == EmissionDeviceTypeHeating.LocalElectricHeating ||
                        SubtypeHeating == EmissionDeviceTypeHeating.LocalAirHeating ||
                        SubtypeHeating == EmissionDeviceTypeHeating.RadiantHeaterForHighSpaces ||
                        SubtypeHeating == EmissionDeviceTypeHeating.SingleSplitUnit ||
                        SubtypeHeating == EmissionDeviceTypeHeating.MultiSplitUnit ||
                        SubtypeHeating == EmissionDeviceTypeHeating.LocalBiomassDevice ||
                        SubtypeHeating == EmissionDeviceTypeHeating.LocalInfraredHeatingWall ||
                        SubtypeHeating == EmissionDeviceTypeHeating.LocalInfraredHeatingCeiling
                    ) ||
                    IsSplitUnitHeatingAndCoolingCombined;
            }
        }

        /// <summary>
        /// True for a Cooling device whose subtype is DxCooling or a single or multi split unit,
        /// and also for a combined split unit, as in HasLocalHeatGeneration.
        /// </summary>
        public virtual bool HasLocalColdGeneration
        {
            get
            {
                return
                    (Type == EmissionDeviceType.Cooling) && (
                        SubtypeCooling == EmissionDeviceTypeCooling.DxCooling ||
                        SubtypeCooling == EmissionDeviceTypeCooling.SingleSplitUnit ||
                        SubtypeCooling == EmissionDeviceTypeCooling.MultiSplitUnit
                    ) ||
                    IsSplitUnitHeatingAndCoolingCombined;
            }
        }

        /// <summary>
        /// For example, a Heating Radiator device needs net 1, while a Heating LocalGasHeating
        /// device or any VAV device does not.
        /// </summary>
        private bool Net1IsRelevant
        {
            get { return !IsVavDevice && !HasLocalGeneration; }
        }

        /// <summary>
        /// Depends on Type alone. By the local-generation rules above, a separated device never has
        /// local generation, so the two conditions never clash.
        /// </summary>
        private bool Net2IsRelevant
        {
            get { return (Type == EmissionDeviceType.HeatingAndCoolingSeparated); }
        }

        /// <summary>
        /// Used by TryGetHeatingNet. It is false for cooling-only and VAV devices, and for any
        /// device with local generation.
        /// </summary>
        private bool HeatingNetIsRelevant
        {
            get { return IsHeatingDevice && !HasLocalGeneration; }
        }

        /// <summary>
        /// Used by TryGetCoolingNet with the same local-generation exclusion as the heating net.
        /// </summary>
        private bool CoolingNetIsRelevant
        {
            get { return IsCoolingDevice && !HasLocalGeneration; }
        }

        /// <summary>
        /// Covers the same heating subtypes as HasLocalHeatGeneration except the two infrared
        /// subtypes, plus combined split units.
        /// </summary>
        public virtual bool UserDefinedGenerationEfficiencyHeatingIsRelevant
        {
            get
            {
                return (
                    (Type == EmissionDeviceType.Heating) && (
                        SubtypeHeating == EmissionDeviceTypeHeating.LocalGasHeating ||
                        SubtypeHeating == EmissionDeviceTypeHeating.LocalOilHeating ||
                        SubtypeHeating == EmissionDeviceTypeHeating.LocalElectricHeating ||
                        SubtypeHeating == EmissionDeviceTypeHeating.LocalAirHeating ||
                        SubtypeHeating == EmissionDeviceTypeHeating.RadiantHeaterForHighSpaces ||
                        SubtypeHeating == EmissionDeviceTypeHeating.SingleSplitUnit ||
                        SubtypeHeating == EmissionDeviceTypeHeating.MultiSplitUnit ||
                        SubtypeHeating == EmissionDeviceTypeHeating.LocalBiomassDevice
                    )
                ) || IsSplitUnitHeatingAndCoolingCombined;
            }
        }

        /// <summary>
        /// Covers exactly the cases that make HasLocalColdGeneration true.
        /// </summary>
        public virtual bool UserDefinedGenerationEfficiencyCoolingIsRelevant
        {
            get
            {
                return (
                    (Type == EmissionDeviceType.Cooling) && (
                        SubtypeCooling == EmissionDeviceTypeCooling.SingleSplitUnit ||
                        SubtypeCooling == EmissionDeviceTypeCooling.MultiSplitUnit ||
                        SubtypeCooling == EmissionDeviceTypeCooling.DxCooling
                    )
                ) || IsSplitUnitHeatingAndCoolingCombined;
            }
        }

        /// <summary>
        /// IsThermalActive returns this same value, so both flags change together when a floor,
        /// ceiling or wall subtype is chosen.
        /// </summary>
        public virtual bool IsInConstruction
        {
            get { return IsInFloor || IsInCeiling || IsInWall; }
        }

        public virtual bool IsThermalActive
        {
            get { return IsInConstruction; }
        }

        /// <summary>
        /// Checks the subtype family of the current Type. For example, a Cooling device with
        /// FloorCooling is in the floor, but a Heating device whose stale SubtypeCooling is
        /// FloorCooling is not.
        /// </summary>
        public virtual bool IsInFloor
        {
            get
            {
                return
                    (Type == EmissionDeviceType.Heating) && (
                        SubtypeHeating == EmissionDeviceTypeHeating.FloorHeating ||
                        SubtypeHeating == EmissionDeviceTypeHeating.FloorHeatingBelow27 ||
                        SubtypeHeating == EmissionDeviceTypeHeating.ThermalActiveFloor
                    ) ||
                    (Type == EmissionDeviceType.Cooling) && (
                        SubtypeCooling == EmissionDeviceTypeCooling.FloorCooling ||
                        SubtypeCooling == EmissionDeviceTypeCooling.ThermalActiveFloor
                    ) ||
                    (Type == EmissionDeviceType.HeatingAndCoolingCombined) &&
                    (SubtypeHeatingAndCoolingCombined ==
                     EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveFloor);
            }
        }

        /// <summary>
        /// Includes the combined HeatedAndChilledCeiling subtype as well as thermally active
        /// ceilings of each family. No separated subtype is counted.
        /// </summary>
        public virtual bool IsInCeiling
        {
            get
            {
                return
                    (Type == EmissionDeviceType.Heating) && (
                        SubtypeHeating == EmissionDeviceTypeHeating.HeatedCeiling ||
                        SubtypeHeating == EmissionDeviceTypeHeating.ThermalActiveCeiling
                    ) ||
                    (Type == EmissionDeviceType.Cooling) && (
                        SubtypeCooling == EmissionDeviceTypeCooling.ChilledCeiling ||
                        SubtypeCooling == EmissionDeviceTypeCooling.ThermalActiveCeiling
                    ) ||
                    (Type == EmissionDeviceType.HeatingAndCoolingCombined) && (
                        SubtypeHeatingAndCoolingCombined ==
                        EmissionDeviceTypeHeatingAndCoolingCombined.ThermalActiveCeiling ||
                        SubtypeHeatingAndCoolingCombined ==
                        EmissionDeviceTypeHeatingAndCoolingCombined.HeatedAndChilledCeiling
                    );
            }
        }

        /// <summary>
        /// Only the heating WallHeating subtype places a device in a wall; no cooling or combined
        /// subtype does.
        /// </summary>
        public virtual bool IsInWall
        {
            get
            {
                return (Type == EmissionDeviceType.Heating) &&
                       (SubtypeHeating == EmissionDeviceTypeHeating.WallHeating);
            }
        }

        /// <summary>
        /// Two-pipe induction units count for the heating, cooling and combined families, and the
        /// four-pipe induction unit counts for the separated family.
        /// </summary>
        public virtual bool IsInductionDevice
        {
            get
            {
                return
                    (Type == EmissionDeviceType.Heating) &&
                    (SubtypeHeating == EmissionDeviceTypeHeating.TwoPipeInductionUnit) ||
                    (Type == EmissionDeviceType.Cooling) &&
                    (SubtypeCooling == EmissionDeviceTypeCooling.TwoPipeInductionUnit) ||
                    (Type == EmissionDeviceType.HeatingAndCoolingCombined) &&
                    (SubtypeHeatingAndCoolingCombined ==
                     EmissionDeviceTypeHeatingAndCoolingCombined.TwoPipeInductionUnit) ||
                    (Type == EmissionDeviceType.HeatingAndCoolingSeparated) &&
                    (SubtypeHeatingAndCoolingSeparated ==
                     EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeInductionUnit);
            }
        }

        /// <summary>
        /// Drives RadiatorLocation and RadiatorIsFanDriven relevance and the 0.7 default convection
        /// fraction.
        /// </summary>
        public virtual bool IsRadiator
        {
            get
            {
                return
                    (Type == EmissionDeviceType.Heating) && (
                        SubtypeHeating == EmissionDeviceTypeHeating.Radiator
                    );
            }
        }

        /// <summary>
        /// Dereferences PowerHeating and/or PowerCooling for the current Type, so those power
        /// objects must be set whenever this is read. For separated and combined devices both
        /// powers must be unlimited. VAV devices yield false.
        /// </summary>
        private bool PowerIsUnlimited
        {
            get
            {
                return
                    (Type == EmissionDeviceType.Heating) && PowerHeating.PowerIsUnlimited ||
                    (Type == EmissionDeviceType.Cooling) && PowerCooling.PowerIsUnlimited ||
                    (Type == EmissionDeviceType.HeatingAndCoolingCombined) &&
                    PowerHeating.PowerIsUnlimited && PowerCooling.PowerIsUnlimited ||
                    (Type == EmissionDeviceType.HeatingAndCoolingSeparated) &&
                    PowerHeating.PowerIsUnlimited && PowerCooling.PowerIsUnlimited;
            }
        }

        /// <summary>
        /// Selects the 0.5 default convection fraction for this subtype. It is also one of the
        /// three cases that allow a user-defined convection fraction.
        /// </summary>
        private bool IsFourPipeClimateCeiling
        {
            get
            {
                return (Type == EmissionDeviceType.HeatingAndCoolingSeparated) &&
                       (SubtypeHeatingAndCoolingSeparated ==
                        EmissionDeviceTypeHeatingAndCoolingSeparated.FourPipeClimateCeiling);
            }
        }

        /// <summary>
        /// Groups plain local electric heating with both infrared heating subtypes. All three share
        /// the 0.5 default convection fraction.
        /// </summary>
        public virtual bool IsLocalElectricHeating
        {
            get
            {
                return
                    (Type == EmissionDeviceType.Heating) && (
                        SubtypeHeating == EmissionDeviceTypeHeating.LocalElectricHeating ||
                        SubtypeHeating == EmissionDeviceTypeHeating.LocalInfraredHeatingWall ||
                        SubtypeHeating == EmissionDeviceTypeHeating.LocalInfraredHeatingCeiling
                    );
            }
        }

        public virtual bool IsDxCooling
        {
            get
            {
                return
                    Type == EmissionDeviceType.Cooling &&
                    SubtypeCooling == EmissionDeviceTypeCooling.DxCooling;
            }
        }

        /// <summary>
        /// Reused by the local-generation, generation-efficiency and split-unit checks, so a
        /// combined split unit counts in every one of them.
        /// </summary>
        public virtual bool IsSplitUnitHeatingAndCoolingCombined
        {
            get
            {
                return
                    Type == EmissionDeviceType.HeatingAndCoolingCombined && (
                        SubtypeHeatingAndCoolingCombined ==
                        EmissionDeviceTypeHeatingAndCoolingCombined.SingleSplitUnit ||
                        SubtypeHeatingAndCoolingCombined ==
                        EmissionDeviceTypeHeatingAndCoolingCombined.MultiSplitUnit
                    );
            }
        }

        /// <summary>
        /// Also feeds ShaftPower relevance together with IsCoolingDevice. For a Heating split unit
        /// IsCoolingDevice is false, so ShaftPower stays irrelevant for it.
        /// </summary>
        public virtual bool IsSplitUnit
        {
            get
            {
                return
                    (Type == EmissionDeviceType.Heating) && (
                        SubtypeHeating == EmissionDeviceTypeHeating.SingleSplitUnit ||
                        SubtypeHeating == EmissionDeviceTypeHeating.MultiSplitUnit
                    ) ||
                    (Type == EmissionDeviceType.Cooling) && (
                        SubtypeCooling == EmissionDeviceTypeCooling.SingleSplitUnit ||
                        SubtypeCooling == EmissionDeviceTypeCooling.MultiSplitUnit
                    ) ||
                    IsSplitUnitHeatingAndCoolingCombined;
            }
        }

        /// <summary>
        /// Defaults to true. The value is only relevant for devices with local heat generation
        /// whose energy carrier burns fuel.
        /// </summary>
        private readonly DomainProperty<bool>
            _hasCombustionGasExhaust =
                new DomainProperty<bool>("HasCombustionGasExhaust", false, true);

        [CalculationModuleUsage(CalculationModuleType.IsLikeSteam)]
        public virtual bool HasCombustionGasExhaust
        {
            get { return _hasCombustionGasExhaust.Value; }
            set { _hasCombustionGasExhaust.Value = value; }
        }

        private readonly DomainProperty<bool>
            _hasPilotFlame = new DomainProperty<bool>("HasPilotFlame", false, true);

        [CalculationModuleUsage(CalculationModuleType.IsLikeSteam)]
        public virtual bool HasPilotFlame
        {
            get { return _hasPilotFlame.Value; }
            set { _hasPilotFlame.Value = value; }
        }

        /// <summary>
        /// Relevant, together with HasPilotFlame, only for Heating devices of subtype
        /// LocalAirHeating.
        /// </summary>
        private readonly DomainProperty<AirHeaterType>
            _airHeaterType = new DomainProperty<AirHeaterType>("AirHeaterType", false,
                AirHeaterType.HighEfficiency100);

        [CalculationModuleUsage(CalculationModuleType.IsLikeSteam)]
        public virtual AirHeaterType AirHeaterType
        {
            get { return _airHeaterType.Value; }
            set { _airHeaterType.Value = value; }
        }

        /// <summary>
        /// GetEnergyCarrierLocalDevice reads this for radiant heaters for high spaces. It maps only
        /// Gas and Oil; any other value throws.
        /// </summary>
        private readonly DomainProperty<EnergyCarrierRadiantHeaterForHighSpaces>
            _energyCarrierRadiantHeaterForHighSpaces =
                new DomainProperty<EnergyCarrierRadiantHeaterForHighSpaces>(
                    "EnergyCarrierRadiantHeaterForHighSpaces", false,
                    EnergyCarrierRadiantHeaterForHighSpaces.Gas);

        [CalculationModuleUsage(CalculationModuleType.IsLikeVentilationProductionRooms |
                                CalculationModuleType.IsLikeVentilation2)]
        public virtual EnergyCarrierRadiantHeaterForHighSpaces
            EnergyCarrierRadiantHeaterForHighSpaces
        {
            get { return _energyCarrierRadiantHeaterForHighSpaces.Value; }
            set { _energyCarrierRadiantHeaterForHighSpaces.Value = value; }
        }

        private readonly DomainProperty<bool>
            _hasUserDefinedGenerationEfficiencyHeating =
                new DomainProperty<bool>("HasUserDefinedGenerationEfficiencyHeating", false,
                    false);

        [CalculationModuleUsage(CalculationModuleType.IsLikeVentilationProductionRooms |
                                CalculationModuleType.IsLikeVentilation2)]
        public virtual bool HasUserDefinedGenerationEfficiencyHeating
        {
            get { return _hasUserDefinedGenerationEfficiencyHeating.Value; }
            set { _hasUserDefinedGenerationEfficiencyHeating.Value = value; }
        }

        /// <summary>
        /// The default of 4.0 is used only once HasUserDefinedGenerationEfficiencyHeating is set
        /// and relevant. The cooling counterpart uses the same default.
        /// </summary>
        private readonly DomainProperty<Efficiency>
            _userDefinedGenerationEfficiencyHeating = new DomainProperty<Efficiency>(
                "UserDefinedGenerationEfficiencyHeating", false, (Efficiency)4.0);

        [CalculationModuleUsage(CalculationModuleType.IsLikeVentilationProductionRooms |
                                CalculationModuleType.IsLikeVentilation2)]
        public virtual Efficiency UserDefinedGenerationEfficiencyHeating
        {
            get { return _userDefinedGenerationEfficiencyHeating.Value; }
            set { _userDefinedGenerationEfficiencyHeating.Value = value; }
        }

        private readonly DomainProperty<bool>
            _hasUserDefinedGenerationEfficiencyCooling =
                new DomainProperty<bool>("HasUserDefinedGenerationEfficiencyCooling", false,
                    false);

        [CalculationModuleUsage(CalculationModuleType.IsLikeVentilationProductionRooms |
                                CalculationModuleType.IsLikeVentilation2)]
        public virtual bool HasUserDefinedGenerationEfficiencyCooling
        {
            get { return _hasUserDefinedGenerationEfficiencyCooling.Value; }
            set { _hasUserDefinedGenerationEfficiencyCooling.Value = value; }
        }

        private readonly DomainProperty<Efficiency>
            _userDefinedGenerationEfficiencyCooling = new DomainProperty<Efficiency>(
                "UserDefinedGenerationEfficiencyCooling", false, (Efficiency)4.0);

        [CalculationModuleUsage(CalculationModuleType.IsLikeVentilationProductionRooms |
                                CalculationModuleType.IsLikeVentilation2)]
        public virtual Efficiency UserDefinedGenerationEfficiencyCooling
        {
            get { return _userDefinedGenerationEfficiencyCooling.Value; }
            set { _userDefinedGenerationEfficiencyCooling.Value = value; }
        }

        /// <summary>
        /// The default of 10 applies until set. The value is relevant only for cooling split units
        /// and DX cooling.
        /// </summary>
        private readonly DomainProperty<PowerInKiloWatt>
            _shaftPower = new DomainProperty<PowerInKiloWatt>("ShaftPower", false, 10);

        [CalculationModuleUsage(CalculationModuleType.IsLikeSteam)]
        public virtual PowerInKiloWatt ShaftPower
        {
            get { return _shaftPower.Value; }
            set { _shaftPower.Value = value; }
        }

        /// <summary>
        /// ConvectionFractionDefault returns one of these three values, and the stored convection
        /// fraction starts at the radiator value.
        /// </summary>
        public static readonly Fraction DefaultConvectionFractionRadiator = 0.7;
        public static readonly Fraction DefaultConvectionFractionFourPipeClimateCeiling = 0.5;
        public static readonly Fraction DefaultConvectionFractionLocalElectricHeating = 0.5;

        private readonly DomainProperty<bool> _hasUserDefinedConvectionFraction =
            new DomainProperty<bool>("HasUserDefinedConvectionFraction", false, false);

        /// <summary>
        /// Nonzero subtypes aside, this property masks its stored value with its own relevance
        /// rather than just exposing the field.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.IsLikeL2Thermal)]
        public virtual bool HasUserDefinedConvectionFraction
        {
            // If the device stops being a radiator, four-pipe climate ceiling or local electric
            // heater, or its power becomes unlimited, this reads false even though true is stored.
            // ConvectionFraction then falls back to its default.
            get
            {
                return
                    IsRelevant(nameof(HasUserDefinedConvectionFraction)) &&
                    _hasUserDefinedConvectionFraction.Value;
            }
            set { _hasUserDefinedConvectionFraction.Value = value; }
        }

        private readonly DomainProperty<Fraction> _convectionFraction =
            new DomainProperty<Fraction>("ConvectionFraction", false,
                DefaultConvectionFractionRadiator);

        [CalculationModuleUsage(CalculationModuleType.IsLikeL2Thermal)]
        public virtual Fraction ConvectionFraction
        {
            // For example, a radiator with no user-defined fraction yields 0.7. A four-pipe
            // climate ceiling with a user-defined 0.3 yields 0.3. The setter always stores the
            // value, whatever the flag.
            get
            {
                return HasUserDefinedConvectionFraction
                    ? _convectionFraction.Value
                    : ConvectionFractionDefault;
            }
            set { _convectionFraction.Value = value; }
        }

        private readonly DomainProperty<BiomassDeviceType>
            _biomassDeviceType =
                new DomainProperty<BiomassDeviceType>("BiomassDeviceType", false,
                    BiomassDeviceType.PelletStove);

        [CalculationModuleUsage(CalculationModuleType.IsLikeSteam)]
        public virtual BiomassDeviceType BiomassDeviceType
        {
            get { return _biomassDeviceType.Value; }
            set { _biomassDeviceType.Value = value; }
        }

        private readonly DomainProperty<BiomassPositionType>
            _biomassDevicePosition =
                new DomainProperty<BiomassPositionType>("BiomassPositionType", false,
                    BiomassPositionType.Inside);

        [CalculationModuleUsage(CalculationModuleType.IsLikeSteam)]
        public virtual BiomassPositionType BiomassDevicePosition
        {
            get { return _biomassDevicePosition.Value; }
            set { _biomassDevicePosition.Value = value; }
        }

        private readonly DomainProperty<BiomassRating>
            _biomassRating =
                new DomainProperty<BiomassRating>("BiomassRating", false,
                    BiomassRating.AccordingToActivityDecree);

        [CalculationModuleUsage(CalculationModuleType.IsLikeSteam)]
        public virtual BiomassRating BiomassRating
        {
            get { return _biomassRating.Value; }
            set { _biomassRating.Value = value; }
        }

        /// <summary>
        /// Gates the three biomass properties and picks the biomass branch in
        /// GetEnergyCarrierLocalDevice.
        /// </summary>
        public virtual bool IsBiomassDevice
        {
            get
            {
                return Type == EmissionDeviceType.Heating &&
                       SubtypeHeating == EmissionDeviceTypeHeating.LocalBiomassDevice;
            }
        }

        /// <summary>
        /// Any device that is neither a radiator nor a four-pipe climate ceiling gets the local
        /// electric heating value of 0.5, whatever its subtype.
        /// </summary>
        public virtual Fraction ConvectionFractionDefault
        {
            get
            {
                return IsRadiator ? DefaultConvectionFractionRadiator :
                    IsFourPipeClimateCeiling ? DefaultConvectionFractionFourPipeClimateCeiling :
                    DefaultConvectionFractionLocalElectricHeating;
            }
        }

        /// <summary>
        /// The base class receives a fixed string; the constructor then creates the default power
        /// objects, each handed this device.
        /// </summary>
        public EmissionDevice()
            : base("[afgifteapparaat]")
        {
            // Each new device gets its own heating and cooling power objects, built with this
            // device, so PowerIsUnlimited has objects to read straight away.
            _powerHeating = new DomainProperty<EmissionPowerHeating>("PowerHeating", true,
                new EmissionPowerHeating(this));

            _powerCooling = new DomainProperty<EmissionPowerCooling>("PowerCooling", true,
                new EmissionPowerCooling(this));
        }

        /// <summary>
        /// Static so it can be called from a field initializer. It passes true and the winter day,
        /// night and temperature-rise defaults of SetPointTemperatures.
        /// </summary>
        private static SetPointTemperatures CreateDefaultSetPointTemperaturesHeating()
        {
            return new SetPointTemperatures(
                true,
                SetPointTemperatures.DefaultTemperatureDayWinter,
                SetPointTemperatures.DefaultTemperatureNightWinter,
                SetPointTemperatures.DefaultTemperatureRiseDayWinter,
                SetPointTemperatures.DefaultTemperatureRiseNightWinter
            );
        }

        /// <summary>
        /// Same as the heating factory, but with the summer defaults.
        /// </summary>
        private static SetPointTemperatures CreateDefaultSetPointTemperaturesCooling()
        {
            return new SetPointTemperatures(
                true,
                SetPointTemperatures.DefaultTemperatureDaySummer,
                SetPointTemperatures.DefaultTemperatureNightSummer,
                SetPointTemperatures.DefaultTemperatureRiseDaySummer,
                SetPointTemperatures.DefaultTemperatureRiseNightSummer
            );
        }

        /// <summary>
        /// Returns net 1 only when the device needs a heating net. It returns false when the slot
        /// is irrelevant or empty. It does not run CheckDistributionNet1, so a net of the wrong
        /// distribution type can still come back.
        /// </summary>
        public virtual bool TryGetHeatingNet(out DistributionNet net)
        {
            net = HeatingNetIsRelevant
                ? DistributionNet1
                : null;

            return net != null;
        }

        /// <summary>
        /// A separated device takes its cooling net from net 2; cooling and combined devices take
        /// it from net 1. Like TryGetHeatingNet, this does not validate the net.
        /// </summary>
        public virtual bool TryGetCoolingNet(out DistributionNet net)
        {
            net = CoolingNetIsRelevant
                ? (Type == EmissionDeviceType.HeatingAndCoolingSeparated
                    ? DistributionNet2
                    : DistributionNet1)
                : null;

            return net != null;
        }

        /// <summary>
        /// Maps the current Type and subtype to the energy carrier of the device's own generator.
        /// It throws a DiagnosticException when there is no local generation, and a
        /// value-not-handled exception for an unmapped type or subtype.
        /// </summary>
        public virtual EnergyCarrier GetEnergyCarrierLocalDevice()
        {
            // This guard makes the switches below run only for Type and subtype pairs that
            // HasLocalGeneration accepts.
            if (!HasLocalGeneration)
            {
                throw new DiagnosticException(ErrorKey.GetEnergyCarrierLocalDevice_DoesNotHaveLocalGeneration,
                    new DomainObject[] { ThisOrProxy }, ThisOrProxy);
            }

            switch (Type)
            {
                case EmissionDeviceType.Heating:
                    switch (SubtypeHeating)
                    {
                        // A radiant heater's carrier is not fixed by its subtype; it depends on
                        // the separate EnergyCarrierRadiantHeaterForHighSpaces setting.
                        case EmissionDeviceTypeHeating.RadiantHeaterForHighSpaces:
                            return GetEnergyCarrier(EnergyCarrierRadiantHeaterForHighSpaces);
                        case EmissionDeviceTypeHeating.LocalElectricHeating:
                        case EmissionDeviceTypeHeating.SingleSplitUnit:
                        case EmissionDeviceTypeHeating.MultiSplitUnit:
                        case EmissionDeviceTypeHeating.LocalInfraredHeatingWall:
                        case EmissionDeviceTypeHeating.LocalInfraredHeatingCeiling:
                            return EnergyCarrier.Electricity;
                        case EmissionDeviceTypeHeating.LocalGasHeating:
                            return EnergyCarrier.Gas;
                        case EmissionDeviceTypeHeating.LocalOilHeating:
                            return EnergyCarrier.Oil;
                        // Local air heating is mapped to gas, the same carrier as local gas
                        // heating.
                        case EmissionDeviceTypeHeating.LocalAirHeating:
                            return EnergyCarrier.Gas;
                        case EmissionDeviceTypeHeating.LocalBiomassDevice:
                            // The carrier depends on BiomassRating; the mapping is done in
                            // GetEnergyCarrierBiomassDevice.
                            return GetEnergyCarrierBiomassDevice(BiomassRating);
                        default:
                            throw CreateValueNotHandledException(SubtypeHeating);
                    }
                case EmissionDeviceType.Cooling:
                    switch (SubtypeCooling)
                    {
                        case EmissionDeviceTypeCooling.DxCooling:
                        case EmissionDeviceTypeCooling.SingleSplitUnit:
                        case EmissionDeviceTypeCooling.MultiSplitUnit:
                            return EnergyCarrier.Electricity;
                        default:
                            throw CreateValueNotHandledException(SubtypeCooling);
                    }
                // Only the split-unit subtypes of a combined device have local generation, and
                // both map to electricity.
                case EmissionDeviceType.HeatingAndCoolingCombined:
                    switch (SubtypeHeatingAndCoolingCombined)
                    {
                        case EmissionDeviceTypeHeatingAndCoolingCombined.MultiSplitUnit:
                        case EmissionDeviceTypeHeatingAndCoolingCombined.SingleSplitUnit:
                            return EnergyCarrier.Electricity;
                        default:
                            throw CreateValueNotHandledException(
                                SubtypeHeatingAndCoolingCombined);
                    }
                default:
                    throw CreateValueNotHandledException(Type);
            }
        }

        /// <summary>
        /// Accepts only Gas and Oil. Any other enum value throws ArgumentOutOfRangeException with
        /// the resource message for unhandled values.
        /// </summary>
        private static EnergyCarrier GetEnergyCarrier(EnergyCarrierRadiantHeaterForHighSpaces energyCarrierRadiantHeaterForHighSpaces)
        {
            switch (energyCarrierRadiantHeaterForHighSpaces)
            {
                case EnergyCarrierRadiantHeaterForHighSpaces.Gas:
                    return EnergyCarrier.Gas;
                case EnergyCarrierRadiantHeaterForHighSpaces.Oil:
                    return EnergyCarrier.Oil;
                default:
                    throw new ArgumentOutOfRangeException("energyCarrierRadiantHeaterForHighSpaces", energyCarrierRadiantHeaterForHighSpaces, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
            }
        }

        /// <summary>
        /// Each of the three ratings has its own biomass carrier. An unknown value throws
        /// ArgumentOutOfRangeException with no message.
        /// </summary>
        private static EnergyCarrier GetEnergyCarrierBiomassDevice(BiomassRating biomassRating)
        {
            switch (biomassRating)
            {
                case BiomassRating.AccordingToActivityDecree:
                    return EnergyCarrier.BiomassActivityDecree;
                case BiomassRating.AccordingToMinimumQualityAnnexO:
                    return EnergyCarrier.BiomassAnnexO;
                case BiomassRating.Other:
                    return EnergyCarrier.BiomassOther;
                default:
                    throw new ArgumentOutOfRangeException("biomassRating", biomassRating, null);
            }
        }

        /// <summary>
        /// Throws through GetEnergyCarrierLocalDevice when the device has no local generation.
        /// IsRelevant therefore checks HasLocalHeatGeneration before calling this.
        /// </summary>
        public virtual bool HasCombustion()
        {
            return HasCombustion(GetEnergyCarrierLocalDevice());
        }

        /// <summary>
        /// Gas, oil and all three biomass carriers count as combustion. Electricity, heat, cold,
        /// solar and wind do not. Any other carrier value throws.
        /// </summary>
        public static bool HasCombustion(EnergyCarrier energyCarrier)
        {
            switch (energyCarrier)
            {
                case EnergyCarrier.Gas:
                case EnergyCarrier.Oil:
                case EnergyCarrier.BiomassActivityDecree:
                case EnergyCarrier.BiomassAnnexO:
                case EnergyCarrier.BiomassOther:
                    return true;
                case EnergyCarrier.Electricity:
                case EnergyCarrier.Heat:
                case EnergyCarrier.Cold:
                case EnergyCarrier.Solar:
                case EnergyCarrier.Wind:
                    return false;
                default:
                    throw new ArgumentOutOfRangeException("energyCarrier", energyCarrier, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
            }
        }

        /// <summary>
        /// Gas, oil, radiant and biomass heaters all map to LocalHeater, and split units map to
        /// SplitUnit. Only Heating and HeatingAndCoolingCombined types have a mapping; any other
        /// type throws after the guard.
        /// </summary>
        public virtual LocalHeatGeneratorType GetLocalHeatGeneratorType()
        {
            if (!HasLocalGeneration)
            {
                throw new DiagnosticException(ErrorKey.GetLocalGeneratorType_DoesNotHaveLocalGeneration,
                    new EmissionDevice[] { this }, ThisOrProxy);
            }

            switch (Type)
            {
                case EmissionDeviceType.Heating:
                    switch (SubtypeHeating)
                    {
                        case EmissionDeviceTypeHeating.LocalGasHeating:
                        case EmissionDeviceTypeHeating.LocalOilHeating:
                        case EmissionDeviceTypeHeating.RadiantHeaterForHighSpaces:
                        case EmissionDeviceTypeHeating.LocalBiomassDevice:
                            return LocalHeatGeneratorType.LocalHeater;
                        case EmissionDeviceTypeHeating.LocalAirHeating:
                            return LocalHeatGeneratorType.AirHeater;
                        case EmissionDeviceTypeHeating.LocalElectricHeating:
                            return LocalHeatGeneratorType.ElectricalHeater;
                        case EmissionDeviceTypeHeating.SingleSplitUnit:
                        case EmissionDeviceTypeHeating.MultiSplitUnit:
                            return LocalHeatGeneratorType.SplitUnit;
                        default:
                            throw CreateValueNotHandledException(SubtypeHeating);
                    }
                case EmissionDeviceType.HeatingAndCoolingCombined:
                    switch (SubtypeHeatingAndCoolingCombined)
                    {
                        case EmissionDeviceTypeHeatingAndCoolingCombined.SingleSplitUnit:
                        case EmissionDeviceTypeHeatingAndCoolingCombined.MultiSplitUnit:
                            return LocalHeatGeneratorType.SplitUnit;
                        default:
                            throw CreateValueNotHandledException(SubtypeHeatingAndCoolingCombined);
                    }
                default:
                    throw CreateValueNotHandledException(Type);
            }
        }

        /// <summary>
        /// Uses the same error key as GetLocalHeatGeneratorType for the missing-generation case. DX
        /// cooling maps to DxCooling, and split units of the cooling and combined families map to
        /// SplitUnit.
        /// </summary>
        public virtual LocalColdGeneratorType GetColdGeneratorType()
        {
            if (!HasLocalGeneration)
            {
                throw new DiagnosticException(ErrorKey.GetLocalGeneratorType_DoesNotHaveLocalGeneration,
                    new EmissionDevice[] { this }, ThisOrProxy);
            }

            switch (Type)
            {
                case EmissionDeviceType.Cooling:
                    switch (SubtypeCooling)
                    {
                        case EmissionDeviceTypeCooling.DxCooling:
                            return LocalColdGeneratorType.DxCooling;
                        case EmissionDeviceTypeCooling.SingleSplitUnit:
                        case EmissionDeviceTypeCooling.MultiSplitUnit:
                            return LocalColdGeneratorType.SplitUnit;
                        default:
                            throw CreateValueNotHandledException(SubtypeCooling);
                    }
                case EmissionDeviceType.HeatingAndCoolingCombined:
                    switch (SubtypeHeatingAndCoolingCombined)
                    {
                        case EmissionDeviceTypeHeatingAndCoolingCombined.SingleSplitUnit:
                        case EmissionDeviceTypeHeatingAndCoolingCombined.MultiSplitUnit:
                            return LocalColdGeneratorType.SplitUnit;
                        default:
                            throw CreateValueNotHandledException(SubtypeHeatingAndCoolingCombined);
                    }
                default:
                    throw CreateValueNotHandledException(Type);
            }
        }

        /// <summary>
        /// True only when both slots pass. A slot that does not apply to the current Type always
        /// passes.
        /// </summary>
        public virtual bool CheckDistributionNets()
        {
            return CheckDistributionNet1() && CheckDistributionNet2();
        }

        /// <summary>
        /// A relevant net 1 must be set and must pass the static rules; an empty relevant slot
        /// fails.
        /// </summary>
        private bool CheckDistributionNet1()
        {
            if (!Net1IsRelevant)
            {
                return true;
            }

            // The device's own IsLowTemperature flag is compared with the net's Data flag, and the
            // net's DistributionType must fit the device type.
            return DistributionNet1 != null && CheckDistributionNet1(
                Type,
                IsLowTemperature,
                DistributionNet1.Data.DistributionType,
                DistributionNet1.Data.IsLowTemperature);
        }

        /// <summary>
        /// Static so callers can test a combination before assigning a net. The VariableAirVolume
        /// case accepts anything, even though the instance check never reaches it because net 1 is
        /// irrelevant for VAV devices.
        /// </summary>
        public static bool CheckDistributionNet1(EmissionDeviceType emissionDeviceType, bool emissionDeviceIsLowTemperature, DistributionType distributionType, bool distributionIsLowTemperature)
        {
            switch (emissionDeviceType)
            {
                case EmissionDeviceType.Heating:
                case EmissionDeviceType.HeatingAndCoolingSeparated:
                    // A low-temperature net is accepted only by a low-temperature heating device.
                    // For example, device false and net true gives (false || false), so it fails.
                    // Device true and net false passes when the net's type is Heating.
                    return (emissionDeviceIsLowTemperature || !distributionIsLowTemperature) &&
                           distributionType == DistributionType.Heating;
                case EmissionDeviceType.Cooling:
                    // The temperature rule is reversed for cooling: a low-temperature cooling
                    // device needs a low-temperature net. Device true and net false gives (false
                    // || false) and fails; device false accepts either net.
                    return (!emissionDeviceIsLowTemperature || distributionIsLowTemperature) &&
                           distributionType == DistributionType.Cooling;
                case EmissionDeviceType.HeatingAndCoolingCombined:
                    return (emissionDeviceIsLowTemperature || !distributionIsLowTemperature) &&
                           distributionType == DistributionType.HeatingAndCoolingCombined;
                // Any distribution type and temperature combination is accepted for VAV devices.
                case EmissionDeviceType.VariableAirVolume:
                    return true;
                default:
                    throw new ArgumentOutOfRangeException("emissionDeviceType", emissionDeviceType, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
            }
        }

        /// <summary>
        /// Only separated devices need net 2. For them an empty slot fails, like an empty relevant
        /// net 1.
        /// </summary>
        private bool CheckDistributionNet2()
        {
            if (!Net2IsRelevant)
            {
                return true;
            }

            return DistributionNet2 != null && CheckDistributionNet2(Type, IsLowTemperature,
                DistributionNet2.Data.DistributionType,
                DistributionNet2.Data.IsLowTemperature);
        }

        /// <summary>
        /// Returns true for every type except HeatingAndCoolingSeparated. For that type the net
        /// must be a Cooling net and follow the cooling temperature rule: a low-temperature device
        /// with a net that is not low temperature fails.
        /// </summary>
        public static bool CheckDistributionNet2(EmissionDeviceType emissionDeviceType, bool emissionDeviceIsLowTemperature, DistributionType distributionType, bool distributionIsLowTemperature)
        {
            return emissionDeviceType != EmissionDeviceType.HeatingAndCoolingSeparated ||
                   (!emissionDeviceIsLowTemperature || distributionIsLowTemperature) &&
                   distributionType == DistributionType.Cooling;
        }

        /// <summary>
        /// Collects the relevant, valid nets in slot order and filters them by system type. An
        /// invalid slot is reported to the user and skipped rather than thrown, so a device with a
        /// bad net 1 can still return its net 2.
        /// </summary>
        public virtual IEnumerable<DistributionNet> GetNets(SystemType systemType)
        {
            var nets = new List<DistributionNet>();

            // A slot that is not relevant always passes its check. Its stored net, if any, is
            // not added, so only nets the device uses reach the system type filter below.
            if (!CheckDistributionNet1())
            {
                // The message is formatted with the device Name, so each failing slot produces one
                // notification naming the device.
                Logger.NotifyUserFormat(ErrorKey.EmissionDeviceWithInvalidDistributionNet, Name);
            }
            else if (Net1IsRelevant && DistributionNet1 != null)
            {
                nets.Add(DistributionNet1);
            }

            if (!CheckDistributionNet2())
            {
                Logger.NotifyUserFormat(ErrorKey.EmissionDeviceWithInvalidDistributionNet, Name);
            }
            else if (Net2IsRelevant && DistributionNet2 != null)
            {
                nets.Add(DistributionNet2);
            }

            IEnumerable<DistributionNet> selection;

            // Heating and Cooling keep nets whose Data reports that role. HeatingOrAndCooling
            // keeps every collected net, and any other value throws.
            switch (systemType)
            {
                case SystemType.Heating:
                    selection = nets.Where(net => net.Data.IsHeatingNet);
                    break;
                case SystemType.Cooling:
                    selection = nets.Where(net => net.Data.IsCoolingNet);
                    break;
                case SystemType.HeatingOrAndCooling:
                    selection = nets;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("systemType", systemType, Properties.Resources.Exception_ValueNotHandledFormat);
            }

            // Distinct keeps each net at most once in the result. The query is deferred, so the
            // filter runs when the caller enumerates it.
            return selection.Distinct();
        }

        /// <summary>
        /// Decides per property name whether a property applies to this device's current
        /// configuration. Some cases call back into this method for another name, forming chains
        /// that must not loop. Names not listed fall through to the base class.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(SubtypeHeating):
                    return Type == EmissionDeviceType.Heating;

                case nameof(SubtypeCooling):
                    return Type == EmissionDeviceType.Cooling;

                case nameof(SubtypeHeatingAndCoolingSeparated):
                    return Type == EmissionDeviceType.HeatingAndCoolingSeparated;

                case nameof(SubtypeHeatingAndCoolingCombined):
                    return Type == EmissionDeviceType.HeatingAndCoolingCombined;

                case nameof(PowerHeating):
                    return IsHeatingDevice;

                // Excludes every device that offers a user-defined generation efficiency for
                // heating. For example, a Heating LocalGasHeating device offers the generation
                // efficiency instead.
                case nameof(HasUserDefinedEmissionEfficiencyHeating):
                    return IsHeatingDevice &&
                           !IsRelevant(nameof(HasUserDefinedGenerationEfficiencyHeating));

                case nameof(UserDefinedEmissionEfficiencyHeating):
                    return IsRelevant(nameof(HasUserDefinedEmissionEfficiencyHeating)) &&
                           HasUserDefinedEmissionEfficiencyHeating;

                // VAV devices controlled by temperature use both the heating and the cooling set
                // points, even though they are neither heating nor cooling devices.
                case nameof(SetPointTemperaturesHeating):
                    return IsHeatingDevice ||
                           (IsVavDevice && VavDeviceIsControlledByTemperature);

                case nameof(PowerCooling):
                    return IsCoolingDevice;

                case nameof(SetPointTemperaturesCooling):
                    return IsCoolingDevice ||
                           (IsVavDevice && VavDeviceIsControlledByTemperature);

                // IsLowTemperature shares net 1's relevance because it is only compared against
                // net 1 and net 2 temperatures in the net checks.
                case nameof(DistributionNet1):
                case nameof(IsLowTemperature):
                    return Net1IsRelevant;

                case nameof(DistributionNet2):
                    return Net2IsRelevant;

                case nameof(RadiatorLocation):
                    return IsRadiator;

                case nameof(ThermalActiveDeviceLocation):
                    return IsHeatingDevice && IsInConstruction;

                case nameof(HasPilotFlame):
                case nameof(AirHeaterType):
                    return Type == EmissionDeviceType.Heating &&
                           SubtypeHeating == EmissionDeviceTypeHeating.LocalAirHeating;

                // The && order matters: HasCombustion throws without local generation, so the flag
                // is only evaluated after HasLocalHeatGeneration has passed.
                case nameof(HasCombustionGasExhaust):
                    return HasLocalHeatGeneration && HasCombustion();

                case nameof(EnergyCarrierRadiantHeaterForHighSpaces):
                case nameof(RadiantHeaterForHighSpacesType):
                    return Type == EmissionDeviceType.Heating &&
                           SubtypeHeating == EmissionDeviceTypeHeating.RadiantHeaterForHighSpaces;

                case nameof(HasUserDefinedGenerationEfficiencyHeating):
                    return UserDefinedGenerationEfficiencyHeatingIsRelevant;

                case nameof(UserDefinedGenerationEfficiencyHeating):
                    return IsRelevant(nameof(HasUserDefinedGenerationEfficiencyHeating)) &&
                           HasUserDefinedGenerationEfficiencyHeating;

                case nameof(HasUserDefinedGenerationEfficiencyCooling):
                    return UserDefinedGenerationEfficiencyCoolingIsRelevant;

                case nameof(UserDefinedGenerationEfficiencyCooling):
                    return IsRelevant(nameof(HasUserDefinedGenerationEfficiencyCooling)) &&
                           HasUserDefinedGenerationEfficiencyCooling;

                // True for cooling devices that are split units or DX cooling, including combined
                // split units.
                case nameof(ShaftPower):
                    return IsCoolingDevice && (IsSplitUnit || IsDxCooling);

                // Reads PowerHeating or PowerCooling through PowerIsUnlimited, but only after one
                // of the three device checks passes, because && stops evaluation first.
                case nameof(HasUserDefinedConvectionFraction):
                    return (IsRadiator || IsFourPipeClimateCeiling ||
                            IsLocalElectricHeating) && !PowerIsUnlimited;

                case nameof(ConvectionFraction):
                    return IsRelevant(nameof(HasUserDefinedConvectionFraction)) &&
                           HasUserDefinedConvectionFraction;

                case nameof(VavControl):
                    return IsVavDevice;

                case nameof(CarbonDioxideSetPointUpper):
                    return IsVavDevice && VavDeviceIsControlledByCarbonDioxide;

                case nameof(RadiatorIsFanDriven):
                    return IsRadiator;

                case nameof(BiomassRating):
                case nameof(BiomassDeviceType):
                case nameof(BiomassDevicePosition):
                    return IsBiomassDevice;

                // Every name not listed here, including Cost, Type, SetPoint-independent ones and
                // any base property, takes the base class's answer.
                default:
                    return base.IsRelevant(propertyName);
            }
        }

        /// <summary>
        /// On a deep copy, points the back-references of the power objects held by the copy at the
        /// copy itself. A shallow copy is returned exactly as the base produced it.
        /// </summary>
        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            var copy = (EmissionDevice)base.DoDomainCopy(container, deepCopy);

            // This runs after the base copy, so the copy's power properties already hold their
            // final objects when they are re-pointed.
            if (deepCopy && copy.PowerHeating != null)
            {
                copy.PowerHeating.EmissionDevice = copy;
            }

            if (deepCopy && copy.PowerCooling != null)
            {
                copy.PowerCooling.EmissionDevice = copy;
            }

            return copy;
        }

        /// <summary>
        /// Throws ArgumentNullException for null, and otherwise reports whether either slot holds
        /// the given net. This ignores whether that slot is currently relevant.
        /// </summary>
        public virtual bool IsUsed(DistributionNet distributionNet)
        {
            if (distributionNet == null) throw new ArgumentNullException("distributionNet");

            return DistributionNet1 == distributionNet || DistributionNet2 == distributionNet;
        }
    }

    #endregion
}
