/*
 * Represents one heating supply system, built either from an emission device or from an AHU
 * heating coil. Each constructor sets exactly one of EmissionDevice and Ahu, and
 * UsesAirDistribution tells which one is set. The properties read the device or AHU data on first
 * access and cache it in nullable fields.
 */
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel {

    // 'voorstelling' van de afgifte voor één verwarmingssysteem (air distribution of centrale afgifte)

    public class EpgHeatingSupplySystem {
        /// <summary>
        /// Each bool? flag records that its property has been evaluated; the paired value field
        /// stays null when the feature does not apply.
        /// </summary>
        private bool? _isLowTemperature;
        private bool? _hasUserDefinedEmissionEfficiencyHeating;
        private Efficiency? _userDefinedEmissionEfficiencyHeating;
        private bool? _isRadiator;
        private RadiatorLocation? _radiatorLocation;
        private bool? _isThermalActiveDevice;
        private ThermalActiveDeviceLocation? _thermalActiveDeviceLocation;

        /// <summary>
        /// A device-based system; it serves zones through a water net or generates its own heat.
        /// </summary>
        public EpgHeatingSupplySystem(EpgHeatingSupply heatingSupply, EmissionDevice emissionDevice) {
            ParentSupply = heatingSupply;
            EmissionDevice = emissionDevice;
            Ahu = null;
        }

        /// <summary>
        /// An AHU-based system; zones that share this AHU share this instance.
        /// </summary>
        public EpgHeatingSupplySystem(EpgHeatingSupply heatingSupply, LibraryItem<AhuData> ahu) {
            ParentSupply = heatingSupply;
            EmissionDevice = null;
            Ahu = ahu;
        }

        public EpgHeatingSupply ParentSupply { get; private set; }

        public EmissionDevice EmissionDevice { get; private set; }

        public LibraryItem<AhuData> Ahu { get; private set; }

        public bool UsesAirDistribution {
            get { return Ahu != null; }
        }

        public bool IsLowTemperature {
            get {
                if (_isLowTemperature == null) {
                    // Reads the AHU's data for air systems and the device's data otherwise, then
                    // caches the value.
                    _isLowTemperature = UsesAirDistribution ? Ahu.Data.IsLowTemperature : EmissionDevice.IsLowTemperature;
                }
                return (bool)_isLowTemperature;
            }
        }

        /// Only supported for:
        /// a) Heating systems without air distribution
        /// Only needed for these systems (supply efficiency = emission efficiency)
        public Efficiency? UserDefinedEmissionEfficiencyHeating {
            get {
                if (_hasUserDefinedEmissionEfficiencyHeating == null) {
                    // Air-based systems never report a user-defined efficiency, so this returns
                    // null for them.
                    _hasUserDefinedEmissionEfficiencyHeating = !UsesAirDistribution && EmissionDevice.HasUserDefinedEmissionEfficiencyHeating;
                    if (_hasUserDefinedEmissionEfficiencyHeating == true) {
                        _userDefinedEmissionEfficiencyHeating = EmissionDevice.UserDefinedEmissionEfficiencyHeating;
                    }
                }
                return _userDefinedEmissionEfficiencyHeating;
            }
        }

        public RadiatorLocation? RadiatorLocation {
            get {
                if (_isRadiator == null) {
                    // Returns null for air systems and for devices that are not radiators; the
                    // lookup runs only once either way.
                    _isRadiator = !UsesAirDistribution && EmissionDevice.IsRadiator;
                    if (_isRadiator == true) {
                        _radiatorLocation = EmissionDevice.RadiatorLocation;
                    }
                }
                return _radiatorLocation;
            }
        }

        public ThermalActiveDeviceLocation? ThermalActiveDeviceLocation {
            get {
                if (_isThermalActiveDevice == null) {
                    // A device counts as thermally active when it is a heating device built into
                    // the construction; in every other case this returns null.
                    _isThermalActiveDevice = !UsesAirDistribution && EmissionDevice.IsHeatingDevice && EmissionDevice.IsInConstruction;
                    if (_isThermalActiveDevice == true) {
                        _thermalActiveDeviceLocation = EmissionDevice.ThermalActiveDeviceLocation;
                    }
                }
                return _thermalActiveDeviceLocation;
            }
        }
    }
}
