using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    using System.Diagnostics.CodeAnalysis;

    using Gardavik.NuoGui.DomainModel.Components.PluginFramework;

    /// <summary />
    [Serializable]
    [ExposedDataUsage(ExposedDataType.Emission)]
    [CalculationModuleUsage(CalculationModuleType.Emissions)]
    public class EmissionData : DomainObject, ILibraryItemUser
    {
        #region Properties

        /// <summary>
        ///   Determines what type of control, if any, should be used for the emission system.
        /// </summary>
        [ExposedDataUsage(ExposedDataType.Emission)]
        [CalculationModuleUsage(CalculationModuleType.EmissionController)]
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1500:CurlyBracketsForMultiLineStatementsMustNotShareLine", Justification = "Reviewed. Suppression is OK here.")]
        public virtual EmissionControlType EmissionControlType { get { return _emissionControlType.Value; } set { _emissionControlType.Value = value; } }

        /// <summary>
        ///   Determines the operation mode schedule used with controlled emission systems.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.EmissionController)]
        public virtual OperationModeSchedule OperationSchedule { get { return _operationSchedule.Value; } set { _operationSchedule.Value = value; } }

        /// <summary>
        ///   Flag indicating whether or not the system should support cooling.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.AirExchangeEnergy)]
        public virtual bool HasCooling { get { return _hasCooling.Value; } set { _hasCooling.Value = value; } }

        /// <summary />
        [CalculationModuleUsage(CalculationModuleType.ConnectEmission)]
        public virtual IAssociationCollection<EmissionDevice> EmissionDevices { get { return _emissionDevices.Value; } set { _emissionDevices.Value = value; } }

        /// <summary>
        ///   Air handling unit used for for mechanical ventilation.
        /// </summary>
        [ExposedDataUsage(ExposedDataType.Emission)]
        [CalculationModuleUsage(CalculationModuleType.ConnectEmission)]
        public virtual Ahu AirHandlingUnit { get { return _airHandlingUnit.Value; } set { _airHandlingUnit.Value = value; } }

        /// <summary>
        ///   Flag indicating whether or not the system has decentral heat recovery.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.AirExchangeEnergy)]
        public virtual bool HasDecentralHeatRecovery { get { return _hasDecentralHeatRecovery.Value; } set { _hasDecentralHeatRecovery.Value = value; } }

        /// <summary>
        ///   Flag indicating whether or not the system has individual metering.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.EnergyCalculation)]
        public virtual bool HasIndividualMetering { get { return _hasIndividualMetering.Value; } set { _hasIndividualMetering.Value = value; } }

        /// <summary>
        ///   Flag indicating wether or not the system has local control.
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.AirDistributionSystem)]
        public virtual bool HasLocalControl { get { return _hasLocalControl.Value; } set { _hasLocalControl.Value = value; } }

        /// <summary>
        ///   Flag indicating whether or not the system has mechanical air supply.
        /// </summary>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1500:CurlyBracketsForMultiLineStatementsMustNotShareLine", Justification = "Reviewed. Suppression is OK here.")]
        public virtual bool HasMechanicalAirSupply { get { return AirHandlingUnit != null && AirHandlingUnit.Data.HasMechanicalAirSupply; } }

        /// <summary>
        ///   Flag indicating whether or not the system has mechanical air exhaust.
        /// </summary>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1500:CurlyBracketsForMultiLineStatementsMustNotShareLine", Justification = "Reviewed. Suppression is OK here.")]
        public virtual bool HasMechanicalAirExhaust { get { return AirHandlingUnit != null && AirHandlingUnit.Data.HasMechanicalAirExhaust; } }

        /// <summary>
        ///   Type of ventilation system used.
        /// </summary>
        /// <remarks>
        ///   Return <see cref="VentilationSystemType.A" /> in case no system is associated.
        /// </remarks>
        [ExposedDataUsage(ExposedDataType.Emission)]
        [CalculationModuleUsage(CalculationModuleType.Ventilation)]
        public virtual VentilationSystemType VentilationSystemType { get { return AirHandlingUnit?.Data.VentilationSystemType ?? VentilationSystemType.A; } }

        /// <summary>
        ///   Flag indicating whether or not the system mechanical air exhaust is per room.
        /// </summary>
        [SuppressMessage("StyleCop.CSharp.ReadabilityRules", "SA1500:CurlyBracketsForMultiLineStatementsMustNotShareLine", Justification = "Reviewed. Suppression is OK here.")]
        [CalculationModuleUsage(CalculationModuleType.AirExchangeConsumption)]
        public virtual bool MechanicalAirExhaustIsPerRoom { get { return AirHandlingUnit != null && AirHandlingUnit.Data.HasLocalExhaust; } }

        /// <summary>
        ///   Type of ventilation system used.
        /// </summary>
        [ExposedDataUsage(ExposedDataType.Emission)]
        [CalculationModuleUsage(CalculationModuleType.Ventilation)]
        public virtual string VentilationSystemTypeAsString { get { return AhuData.GetVentilationSystemTypeAsString(VentilationSystemType, MechanicalAirExhaustIsPerRoom); } }

        /// <summary>
        ///   Indicates that the emission (heating or cooling) shall be adapted to the outdoor temperature.
        /// </summary>
        public virtual bool HasAdaptiveTemperatureLimitsControl { get { return HasAtgControl(EmissionControlType); } }
        
        /// <summary>
        ///   Indicates that the local emission (heating) is done by the emission devices.
        /// </summary>
        public virtual bool HasLocalHeatEmission { get { return EmissionDevices.Any(dev => dev.IsHeatingDevice); } }

        /// <summary>
        ///   Indicates that the central emission (heating) is done within an AHU.
        /// </summary>
        public virtual bool HasCentralHeatEmission { get { return HasMechanicalAirSupply && AirHandlingUnit.Data.HasHeatingCoil; } }

        /// <summary>
        ///   Indicates that either the local or the central emission (heating) takes place.
        /// </summary>
        public virtual bool HasHeatEmission { get { return HasLocalHeatEmission || HasCentralHeatEmission; } }

        /// <summary>
        ///   Indicates that the local emission (cooling) is done by the emission devices.
        /// </summary>
        public virtual bool HasLocalColdEmission { get { return EmissionDevices.Any(dev => dev.IsCoolingDevice); } }

        /// <summary>
        ///   Indicates that the central emission (cooling) is done within an AHU.
        /// </summary>
        public virtual bool HasCentralColdEmission { get { return HasMechanicalAirSupply && AirHandlingUnit.Data.HasCoolingCoil; } }

        /// <summary>
        ///   Indicates that either the local or the central emission (cooling) takes place.
        /// </summary>
        public virtual bool HasColdEmission { get { return HasLocalColdEmission || HasCentralColdEmission; } }

        /// <summary>
        ///   Indicates that local heat generation is taking place.
        /// </summary>
        public virtual bool HasLocalHeatGeneration { get { return EmissionDevices.Any(dev => dev.HasLocalHeatGeneration); } }

        /// <summary>
        ///   Indicates that local cold generation is taking place.
        /// </summary>
        public virtual bool HasLocalColdGeneration { get { return EmissionDevices.Any(dev => dev.HasLocalColdGeneration); } }

        #endregion // Properties

        #region IsRelevant

        /// <inheritdoc />
        protected override bool IsRelevant(string propertyName)
        {
            if (propertyName == "HasDecentralHeatRecovery")
            {
                // Decentral heat recovery counts as relevant only with an air handling unit whose
                // ventilation type is X. With no unit it is not relevant, whatever value the flag
                // holds.
                return this.AirHandlingUnit != null && this.AirHandlingUnit.Data.VentilationSystemType == VentilationSystemType.X;
            }

            // All other properties fall back to the base relevance rules.
            return base.IsRelevant(propertyName);
        }
        #endregion // IsRelevant

        #region Methods

        /// <summary>
        ///   Determines whether the specified control type adapts the emission to the outdoor temperature.
        /// </summary>
        /// <remarks>
        ///   The first two control types do not, the following six do; any other value is rejected.
        /// </remarks>
        private static bool HasAtgControl(EmissionControlType controlType)
        {
            // Converts through the underlying integer so the ranges below test declared positions,
            // not names. The values 0 and 1 mean no outdoor-temperature adaptation, and 2 through
            // 7 mean it applies. Any other value, such as 8 or -1, throws, and so does
            // HasAdaptiveTemperatureLimitsControl, which reads this.
            var controlValue = Convert.ToInt32(controlType, CultureInfo.InvariantCulture);

            if (controlValue == 0 || controlValue == 1)
            {
                return false;
            }

            if (controlValue >= 2 && controlValue <= 7)
            {
                return true;
            }

            // Reached only for values outside 0..7. A member added to EmissionControlType must be
            // given a range above, or reading HasAdaptiveTemperatureLimitsControl will throw.
            throw new ArgumentOutOfRangeException("controlType");
        }

        /// <summary>
        ///   Returns all the distribution networks existing in all the network systems.
        /// </summary>
        public virtual IEnumerable<DistributionNet> GetAllNets(SystemType systemType)
        {
            // Device nets come first and unit nets follow. Distinct drops a net that both reach,
            // so each net appears once in the order it was first met.
            var ahuNets = GetAhuNets(systemType);
            return GetEmissionDeviceNets(systemType).Concat(ahuNets).Distinct();
        }

        private IEnumerable<DistributionNet> GetAhuNets(SystemType systemType)
        {
            // With no air handling unit this returns an empty list rather than null, so Concat and
            // the fallback in GetGenerationSystems need no null check.
            return AirHandlingUnit == null ? new List<DistributionNet>() : AirHandlingUnit.Data.GetNets(systemType, AirHandlingUnit.Name);
        }

        /// <summary>
        ///   Returns the distribution networks for all emission devices.
        /// </summary>
        public virtual IEnumerable<DistributionNet> GetEmissionDeviceNets(SystemType systemType)
        {
            IEnumerable<EmissionDevice> emissionDevices;

            // HeatingOrAndCooling keeps every device, and the system type is still passed to each
            // device's GetNets. Any other enum value throws.
            switch (systemType)
            {
                case SystemType.Heating:
                    emissionDevices = EmissionDevices.Where(device => device.IsHeatingDevice);
                    break;
                case SystemType.Cooling:
                    emissionDevices = EmissionDevices.Where(device => device.IsCoolingDevice);
                    break;
                case SystemType.HeatingOrAndCooling:
                    emissionDevices = EmissionDevices;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("systemType");
            }

            // Nets are not deduplicated here. Two devices on the same net yield it twice, and the
            // callers apply Distinct.
            return emissionDevices.SelectMany(device => device.GetNets(systemType));
        }

        /// <summary>
        ///   Returns the <see cref="Generation" /> systems that are connected to the associated emission devices.
        /// </summary>
        /// <param name="systemType">The type of the system to retrieve the emission systems for.</param>
        /// <seealso cref="GetEmissionDeviceNets" />
        public virtual IEnumerable<Generation> GetGenerationSystems(SystemType systemType)
        {
            // ToList forces the query once, so the Any check below and the caller's enumeration do
            // not run GetGeneration twice. That keeps the missing-generation notice from being
            // raised twice for the same net.
            IEnumerable<Generation> systems =
                GetEmissionDeviceNets(systemType)
                    .Select(GetGeneration)
                    .Where(x => x != null)
                    .Distinct()
                    .ToList();

            // Generation systems reached through the air handling unit are used only when the
            // emission devices yield none. When devices and the unit both have systems, only the
            // device systems are returned.
            if (!systems.Any())
            {
                // This fallback stays lazy, so GetGeneration and its user notice run each time the
                // caller enumerates the result.
                systems = GetAhuNets(systemType)
                    .Select(this.GetGeneration)
                    .Where(x => x != null)
                    .Distinct();
            }

            return systems;
        }

        private Generation GetGeneration(DistributionNet net)
        {
            // A net without a generation is reported to the user but not thrown. The caller
            // filters out the null it returns.
            if (net.Data.Generation == null)
            {
                Logger.NotifyUserFormat(Elements.Diagnostics.ErrorKey.GenerationNotConnectedToDistributionNet, net.Name);
            }

            return net.Data.Generation;
        }

        /// <inheritdoc />
        public virtual bool IsUsed<TDataContainer>(LibraryItem<TDataContainer> resource)
            where TDataContainer : DataContainerBase
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            // Tests the three supported resource kinds in turn and dispatches to the matching
            // overload. Any other library item type throws ArgumentException rather than returning
            // false.
            var schedule = resource as OperationModeSchedule;
            if (schedule != null)
            {
                return IsUsed(schedule);
            }

            var distributionNet = resource as DistributionNet;
            if (distributionNet != null)
            {
                return IsUsed(distributionNet);
            }

            var ahu = resource as Ahu;
            if (ahu != null)
            {
                return IsUsed(ahu);
            }

            // ProxyAwareType is used in the message, so the reported type is taken from that
            // member.
            throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.UnexpectedResourceTypeFormat, resource.ProxyAwareType), "resource");
        }

        /// <summary>
        /// Determines whether or not the specified schedule is used by this instance.
        /// </summary>
        protected virtual bool IsUsed(OperationModeSchedule schedule)
        {
            if (schedule == null)
            {
                throw new ArgumentNullException("schedule");
            }

            // Compares by reference with ==, unless OperationModeSchedule overloads the operator.
            return OperationSchedule == schedule;
        }

        /// <summary>
        /// Determines whether or not the specified distribution net is used by this instance.
        /// </summary>
        protected virtual bool IsUsed(DistributionNet distributionNet)
        {
            if (distributionNet == null)
            {
                throw new ArgumentNullException("distributionNet");
            }

            // A net counts as used when any emission device uses it. Nets reached only through the
            // air handling unit are not checked here.
            return EmissionDevices.Any(device => device.IsUsed(distributionNet));
        }

        /// <summary>
        /// Determines whether or not the specified ahu is used by this instance.
        /// </summary>
        protected virtual bool IsUsed(Ahu ahu)
        {
            if (ahu == null)
            {
                throw new ArgumentNullException("ahu");
            }

            // Compares by reference with ==, unless Ahu overloads the operator.
            return AirHandlingUnit == ahu;
        }

        #endregion // Methods

        #region Fields

        private readonly DomainProperty<EmissionControlType> _emissionControlType = new DomainProperty<EmissionControlType>("EmissionControlType", false);
        private readonly DomainProperty<OperationModeSchedule> _operationSchedule = new DomainProperty<OperationModeSchedule>("OperationSchedule", false);
        /// <summary>
        /// The defaults for HasCooling, HasIndividualMetering and HasLocalControl come from the
        /// public constants below. HasDecentralHeatRecovery defaults to false.
        /// </summary>
        private readonly DomainProperty<bool> _hasCooling = new DomainProperty<bool>("HasCooling", false, EmissionData.DefaultHasCooling);
        /// <summary>
        /// EmissionDevices is the only property declared with true as the second argument. Callers
        /// such as HasLocalHeatEmission and GetEmissionDeviceNets enumerate it without a null
        /// check.
        /// </summary>
        private readonly DomainProperty<IAssociationCollection<EmissionDevice>> _emissionDevices = new DomainProperty<IAssociationCollection<EmissionDevice>>("EmissionDevices", true);
        private readonly DomainProperty<Ahu> _airHandlingUnit = new DomainProperty<Ahu>("AirHandlingUnit", false);
        private readonly DomainProperty<bool> _hasDecentralHeatRecovery = new DomainProperty<bool>("HasDecentralHeatRecovery", false, false);
        private readonly DomainProperty<bool> _hasIndividualMetering = new DomainProperty<bool>("HasIndividualMetering", false, EmissionData.DefaultHasIndividualMetering);
        private readonly DomainProperty<bool> _hasLocalControl = new DomainProperty<bool>("HasLocalControl", false, EmissionData.DefaultHasLocalControl);
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EmissionData));

        #endregion // Fields
     
        #region Constants
    
        /// <summary>
        /// Default value of <see cref="HasCooling"/> property.
        /// </summary>
        public const bool DefaultHasCooling = true;

        /// <summary>
        /// Default value of <see cref="HasIndividualMetering"/> property.
        /// </summary>
        public const bool DefaultHasIndividualMetering = true;

        /// <summary>
        /// Default value of <see cref="HasLocalControl"/> property.
        /// </summary>
        public const bool DefaultHasLocalControl = true;
        #endregion
    }
}
