/*
 * Holds the reheat settings of a room as domain properties and decides which of them apply. The
 * mass factor is derived rather than stored unless its type is user-defined: the getter falls back
 * to a fixed per-type table, so the stored value only counts in that one case. IsRelevant ties the
 * properties together. It gates the specific reheat methods and the equipment data on
 * night-setback mode, and gates the mass-factor pair further on the 2012 method's type, so the
 * relevance chain mirrors the getter's own branching.
 */
using System;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel
{
    [Serializable]
    public class Reheat : DomainObject
    {
        /// <summary>
        /// Used as the initial operation mode. It is also the only mode in which IsRelevant lets
        /// the other reheat inputs apply, so they start out relevant.
        /// </summary>
        public static readonly ReheatOperationMode DefaultReheatOperationMode = ReheatOperationMode.NightSetback;
        private readonly DomainProperty<ReheatOperationMode> _operationMode = new DomainProperty<ReheatOperationMode>("OperationMode", false, DefaultReheatOperationMode);
        public virtual ReheatOperationMode OperationMode { get => _operationMode.Value; set => _operationMode.Value = value; }

        private readonly DomainProperty<SpecificReheatMethod2012> _specificReheatMethod2012 = new DomainProperty<SpecificReheatMethod2012>("SpecificReheatMethod2012", true);
        public virtual SpecificReheatMethod2012 SpecificReheatMethod2012 { get => _specificReheatMethod2012.Value; set => _specificReheatMethod2012.Value = value; }

        private readonly DomainProperty<SpecificReheatMethod2017> _specificReheatMethod2017 = new DomainProperty<SpecificReheatMethod2017>("SpecificReheatMethod2017", true);
        public virtual SpecificReheatMethod2017 SpecificReheatMethod2017 { get => _specificReheatMethod2017.Value; set => _specificReheatMethod2017.Value = value; }

        public static readonly MassFactorType DefaultMassFactorType = MassFactorType.NoInternalMass;
        private readonly DomainProperty<MassFactorType> _massFactorType = new DomainProperty<MassFactorType>("MassFactorType", false, DefaultMassFactorType);
        public virtual MassFactorType MassFactorType { get => _massFactorType.Value; set => _massFactorType.Value = value; }

        private readonly DomainProperty<MassFactor> _massFactor = new DomainProperty<MassFactor>("MassFactor", false);
        public virtual MassFactor MassFactor
        {
            // Only UserDefined returns the stored value; any other type reads the table, so
            // Library yields 0.5 even if 2.0 was stored. The setter always stores, so a value set
            // under another type stays dormant and comes back if the type later becomes
            // UserDefined.
            get => MassFactorType == MassFactorType.UserDefined ? _massFactor.Value : GetDefaultMassFactor(MassFactorType);
            set => _massFactor.Value = value;
        }

        /// <summary>
        /// Maps a mass factor type to its fixed factor. UserDefined throws a DiagnosticException
        /// because it has no table value, though the MassFactor getter never passes it. An enum
        /// value outside the listed cases throws ArgumentOutOfRangeException.
        /// </summary>
        private static MassFactor GetDefaultMassFactor(MassFactorType massFactorType)
        {
            switch (massFactorType)
            {
                case MassFactorType.UserDefined:
                    throw new DiagnosticException(ErrorKey.UserDefinedMassFactorHasNoDefaultValue);
                case MassFactorType.NoInternalMass:
                    return (MassFactor)0d;
                case MassFactorType.TextileShop:
                    return (MassFactor)0d;
                case MassFactorType.Supermarket:
                    return (MassFactor)1d;
                case MassFactorType.ToolsShop:
                    return (MassFactor)1d;
                case MassFactorType.Library:
                    return (MassFactor)0.5;
                case MassFactorType.OtherShops:
                    return (MassFactor)0.25;
                case MassFactorType.Archives:
                    return (MassFactor)1.5;
                default:
                    throw new ArgumentOutOfRangeException(nameof(massFactorType));
            }
        }

        public static readonly PowerInWatt DefaultExtraPowerDueToColdSurfaces = (PowerInWatt)0d;
        private readonly DomainProperty<PowerInWatt> _extraPowerDueToColdSurfaces = new DomainProperty<PowerInWatt>("ExtraPowerDueToColdSurfaces", false, DefaultExtraPowerDueToColdSurfaces);
        public virtual PowerInWatt ExtraPowerDueToColdSurfaces { get => _extraPowerDueToColdSurfaces.Value; set => _extraPowerDueToColdSurfaces.Value = value; }

        private readonly DomainProperty<Mass> _massOfEquipment = new DomainProperty<Mass>("MassOfEquipment", false);
        public virtual Mass MassOfEquipment { get => _massOfEquipment.Value; set => _massOfEquipment.Value = value; }

        private readonly DomainProperty<SpecificHeat> _specificHeatOfEquipment = new DomainProperty<SpecificHeat>("SpecificHeatOfEquipment", false);
        public virtual SpecificHeat SpecificHeatOfEquipment { get => _specificHeatOfEquipment.Value; set => _specificHeatOfEquipment.Value = value; }

        /// <summary>
        /// Reports whether a named property applies in the current state; names not listed here
        /// defer to the base class.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "SpecificReheatMethod2012":
                case "SpecificReheatMethod2017":
                case "MassOfEquipment":
                case "SpecificHeatOfEquipment":
                    // These four apply only in night-setback mode.
                    return OperationMode == ReheatOperationMode.NightSetback;
                // Beyond night setback, the mass factor type applies only when the 2012 method's
                // type is unset (the enum's default value) or UserDefined. && short-circuits, so
                // SpecificReheatMethod2012 is read only in night-setback mode.
                case nameof(MassFactorType):
                    return OperationMode == ReheatOperationMode.NightSetback
                        && (SpecificReheatMethod2012.Type == default(ReheatType)
                            || SpecificReheatMethod2012.Type == ReheatType.UserDefined);
                // Adds the MassFactorType == UserDefined condition, matching the getter, which
                // ignores the stored factor for every other type.
                case nameof(MassFactor):
                    return OperationMode == ReheatOperationMode.NightSetback
                        && (SpecificReheatMethod2012.Type == default(ReheatType)
                            || SpecificReheatMethod2012.Type == ReheatType.UserDefined)
                        && MassFactorType == MassFactorType.UserDefined;
                default:
                    return base.IsRelevant(propertyName);
            }
        }
    }
}
