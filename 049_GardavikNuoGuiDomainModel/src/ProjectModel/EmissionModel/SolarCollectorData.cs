/*
 * Describes a solar thermal collector: its type, cover, spectral selectivity, geometry and an
 * optional linked PVT record. An evacuated tube overrides the stored cover and selectivity in the
 * getters. The GetFlatRate methods pick fixed coefficients from type, cover, selectivity and solar
 * label compliance, and the heat exchanger coefficient is derived from two of them and the
 * geometry area. The PvtSystem setter and DoDomainCopy keep the collector and its PVT record
 * pointing at each other.
 */
using System;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    [Serializable]
    [CalculationModuleUsage(CalculationModuleType.QKlima)]
    public class SolarCollectorData : DataContainerBase
    {
        private readonly DomainProperty<PhotoVoltaicThermalData> _pvtSystem;
        private readonly DomainProperty<SolarCollectorCover> _cover = new DomainProperty<SolarCollectorCover>("Cover", false, SolarCollectorCover.None);
        private readonly DomainProperty<SolarEnergySystemGeometry> _geometry = new DomainProperty<SolarEnergySystemGeometry>("Geometry", true);
        private readonly DomainProperty<bool> _isPvtSystem = new DomainProperty<bool>("IsPvtSystem", false, false);
        private readonly DomainProperty<bool> _isSpectrallySelective = new DomainProperty<bool>("IsSpectrallySelective", false);
        private readonly DomainProperty<SolarCollectorType> _type = new DomainProperty<SolarCollectorType>("Type", false, SolarCollectorType.FlatPlate);

        public SolarCollectorData()
        {
            // This is set in the constructor rather than in a field initializer because the new
            // PhotoVoltaicThermalData needs this instance, and C# field initializers cannot use
            // this.
            _pvtSystem = new DomainProperty<PhotoVoltaicThermalData>("PvtSystem", true, new PhotoVoltaicThermalData(this));
        }

        public virtual SolarCollectorType Type
        {
            get => _type.Value;
            set => _type.Value = value;
        }

        public virtual SolarCollectorCover Cover
        {
            get
            {
                // An evacuated tube always reports Glass, whatever is stored. The stored cover is
                // kept and is returned again if Type changes back to FlatPlate.
                return Type == SolarCollectorType.EvacuatedTube ? SolarCollectorCover.Glass : _cover.Value;
            }
            set => _cover.Value = value;
        }

        public virtual bool IsSpectrallySelective
        {
            // Always true for an evacuated tube; for other types the stored flag is returned.
            get => Type == SolarCollectorType.EvacuatedTube || _isSpectrallySelective.Value;
            set => _isSpectrallySelective.Value = value;
        }

        public virtual SolarEnergySystemGeometry Geometry
        {
            get => _geometry.Value;
            set => _geometry.Value = value;
        }

        public virtual bool IsPvtSystem
        {
            get => _isPvtSystem.Value;
            set => _isPvtSystem.Value = value;
        }

        public virtual PhotoVoltaicThermalData PvtSystem
        {
            get => _pvtSystem.Value;
            set
            {
                // Keeps the link two-way. The old PVT record is detached by clearing its
                // SolarCollectorData, the new one is stored, and it is pointed back at ThisOrProxy
                // unless it already references this object. Assigning the same instance again does
                // nothing.
                PhotoVoltaicThermalData pvtSystem = _pvtSystem.Value;
                if (pvtSystem != value)
                {
                    if (pvtSystem != null)
                        pvtSystem.SolarCollectorData = null;
                    _pvtSystem.Value = value;
                    if (value != null && value.SolarCollectorData != this)
                        value.SolarCollectorData = (SolarCollectorData) ThisOrProxy;
                }
            }
        }

        /// <summary>
        /// Treats PanelPercentage as a percent of the collector area: 20 m² at 40 gives 20 × 40 ×
        /// 0.01 = 8 m². Geometry and PvtSystem must both be non-null.
        /// </summary>
        public virtual Area PvtArea => (double) Geometry.Area * (double) PvtSystem.PanelPercentage * 0.01;

        public virtual Efficiency GetFlatRateEfficiency(
          bool compliesToSolarLabel)
        {
            // An uncovered flat plate gives 0.75. A glass- or plastic-covered flat plate gives
            // 0.65, or 0.72 with label compliance and 0.7 without if it is spectrally selective.
            // An evacuated tube gives 0.41 or 0.4, with its cover ignored. Any other enum value
            // throws.
            switch (Type)
            {
                case SolarCollectorType.FlatPlate:
                    switch (Cover)
                    {
                        case SolarCollectorCover.None:
                            return 0.75;
                        case SolarCollectorCover.Glass:
                        case SolarCollectorCover.Plastic:
                            return IsSpectrallySelective ? (compliesToSolarLabel ? (Efficiency) 0.72 : (Efficiency) 0.7) : (Efficiency) 0.65;
                        default:
                            throw CreateValueNotHandledException(Cover);
                    }
                case SolarCollectorType.EvacuatedTube:
                    return compliesToSolarLabel ? (Efficiency) 0.41 : (Efficiency) 0.4;
                default:
                    throw CreateValueNotHandledException(Type);
            }
        }

        public virtual HeatConduction GetFlatRateHeatLossCoefficient(
          bool compliesToSolarLabel)
        {
            // Uses the same decision tree as GetFlatRateEfficiency, giving loss coefficients of
            // 12.0 uncovered, 8.0 covered, 4.0 or 4.5 covered and selective, and 1.5 or 2.0 for
            // evacuated tubes.
            switch (Type)
            {
                case SolarCollectorType.FlatPlate:
                    switch (Cover)
                    {
                        case SolarCollectorCover.None:
                            return 12.0;
                        case SolarCollectorCover.Glass:
                        case SolarCollectorCover.Plastic:
                            return IsSpectrallySelective ? (compliesToSolarLabel ? 4.0 : 4.5) : 8.0;
                        default:
                            throw CreateValueNotHandledException(Cover);
                    }
                case SolarCollectorType.EvacuatedTube:
                    return compliesToSolarLabel ? (HeatConduction) 1.5 : (HeatConduction) 2.0;
                default:
                    throw CreateValueNotHandledException(Type);
            }
        }

        public virtual TemperatureDependentHeatConduction GetFlatRateTemperatureDependentHeatLossCoefficient(
          bool compliesToSolarLabel)
        {
            // Returns 0.0 for every collector, and the label flag has no effect.
            return 0.0;
        }

        public virtual Fraction GetFlatRateAngleDependencyCoefficient(
          bool compliesToSolarLabel)
        {
            // Depends only on type and cover, not on label compliance: 0.95 for an uncovered flat
            // plate, 0.85 for a covered one, and 0.9 for an evacuated tube.
            switch (Type)
            {
                case SolarCollectorType.FlatPlate:
                    switch (Cover)
                    {
                        case SolarCollectorCover.None:
                            return 0.95;
                        case SolarCollectorCover.Glass:
                        case SolarCollectorCover.Plastic:
                            return 0.85;
                        default:
                            throw CreateValueNotHandledException(Cover);
                    }
                case SolarCollectorType.EvacuatedTube:
                    return 0.9;
                default:
                    throw CreateValueNotHandledException(Type);
            }
        }

        public virtual TemperatureDependentHeatConduction GetFlatRateHeatExchangerHeatTransferCoefficient(
          bool compliesToSolarLabel)
        {
            Efficiency fraction = 0.85;
            Efficiency rateEfficiency = GetFlatRateEfficiency(compliesToSolarLabel);
            HeatConduction lossCoefficient = GetFlatRateHeatLossCoefficient(compliesToSolarLabel);
            // Computes efficiency × area / ((1 − 0.85) × loss coefficient). For example, a
            // selective, glass-covered, label-compliant flat plate of 10 m² gives 0.72 × 10 /
            // (0.15 × 4.0) = 7.2 / 0.6 = 12. An area of 0 gives 0.
            return ((double) rateEfficiency * (double) Geometry.Area / ((1.0 - (double) fraction) * (double) lossCoefficient));
        }

        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "Cover":
                case "IsSpectrallySelective":
                    // Cover and selectivity are fixed by an evacuated tube, so they count only for
                    // other types. PvtSystem counts only while IsPvtSystem is set.
                    return Type != SolarCollectorType.EvacuatedTube;
                case "PvtSystem":
                    return IsPvtSystem;
                default:
                    return base.IsRelevant(propertyName);
            }
        }

        public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
        {
            var solarCollectorData = (SolarCollectorData) base.DoDomainCopy(container, deepCopy);
            // When a deep copy carries a PVT record, that record's back-reference is set to the
            // copy so the pair stays linked within the copy.
            if (deepCopy && solarCollectorData.PvtSystem != null)
                solarCollectorData.PvtSystem.SolarCollectorData = solarCollectorData;
            return solarCollectorData;
        }
    }
}
