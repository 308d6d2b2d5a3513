/*
 * Builds the XML "VentilationSystem" element that describes one ventilation system of the building
 * being exported to the EPG calculation. The constructor reaches the calculation through the chain
 * of parent exports, takes a number for the system from the calculation support, and caches
 * whether the calculated building is residential, non-residential or existing for the project's
 * current variant. GetVentilationSystemSection then reads the air handling unit's data and appends
 * child elements in a fixed order, adding whole groups only when flags such as mechanical air
 * distribution, air ducts, system type D or X, or heat recovery are set. Small static switch
 * methods turn domain enums into the integer codes written to the XML, and they throw on any value
 * they do not list.
 */
using System;
using System.Xml.Linq;

using log4net;

using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation {
  /// <summary>
  /// The ventilation system export.
  /// </summary>
  internal class VentilationSystemExport {    
      /// <summary>
    /// Initializes a new instance of the <see cref="VentilationSystemExport" /> class. 
    /// </summary>
    /// <param name="parentExport">The parent building export.</param>
    /// <param name="ventilationSystem">The epg ventilation system calculation support.</param>
    public VentilationSystemExport(BuildingExport parentExport, EpgVentilationSystem ventilationSystem) {      
      ParentExport = parentExport;
      // The calculation is reached through three levels of ParentExport, so the whole parent chain
      // must be built before this constructor runs; a null link anywhere in it throws a
      // NullReferenceException here.
      Calculation = ParentExport.ParentExport.ParentExport.Calculation;  
        
      VentilationSystem = ventilationSystem;

      // The number is fetched once, during construction, and every later call to
      // GetVentilationSystemSection writes this same value as the Number element.
      VentilationSystemNumber = Calculation.Support.GetUniqueEpgVentilationSystemNumber(VentilationSystem);

      Building = Calculation.Support.CalculatedBuilding;
      // The building type flags are evaluated only once, for the variant that is current at
      // construction; if the project's current variant changes afterwards, the section still
      // follows the variant this object was created with.
      IsResidential = Building.IsResidential(Calculation.CurrentProject.CurrentVariant);
      IsNonResidential = Building.IsNonResidential(Calculation.CurrentProject.CurrentVariant);
      IsExistingBuilding = Building.IsExisting(Calculation.CurrentProject.CurrentVariant);
    }

    /// <summary>
    /// Gets or sets the parent building export.
    /// </summary>
    public BuildingExport ParentExport { get; private set; }

    /// <summary>
    /// Gets or sets the EPG calculation that is currently being exported.
    /// </summary>
    public EpgCalculation Calculation { get; private set; }

    /// <summary>
    /// Gets the ventilation system calculation support.
    /// </summary>
    public EpgVentilationSystem VentilationSystem { get; private set; }

    /// <summary>
    /// Gets the unique ventilation system number.
    /// </summary>
    public int VentilationSystemNumber { get; private set; }

    /// <summary>
    /// Shared by all instances; GetFanSection uses it to warn when a fan power has been raised to
    /// the minimum.
    /// </summary>
    private static readonly ILog Logger = LogManager.GetLogger(typeof(VentilationSystemExport));

    public Building Building { get; private set; }
    /// <summary>
    /// IsResidential and IsNonResidential are two separate flags rather than one being the negation
    /// of the other, and the section method tests each on its own, so an element guarded by one
    /// flag is left out whenever that flag is false, whatever the other says.
    /// </summary>
    public bool IsResidential { get; private set; }
    public bool IsNonResidential { get; private set; }
    public bool IsExistingBuilding { get; private set; }
    /// <summary>
    /// The ventilation system section method.
    /// </summary>
    /// <returns>The xml element for the ventilation system section.</returns>
    public XElement GetVentilationSystemSection() {
      // Child elements end up in the document in the order the Add calls below run, so moving a
      // block also moves its elements in the output.
      var ventilationSystemSection = new XElement("VentilationSystem");

      // Add xml element VentilationSystem.Number
      ventilationSystemSection.Add(new XElement(
        "Number",
        VentilationSystemNumber
        ));

      // The library item itself is kept, not just its data, because GetVentilationControlType
      // formats it into its error message.
      var ahu = VentilationSystem.Ahu;
      var ahuData = ahu.Data;
      
      var ventilationData = VentilationSystem.VentilationData;

      var ventilationSystemType = ahuData.VentilationSystemType;
      // aspectD and aspectX decide later which groups are written: heat recovery for type D or X,
      // recirculation for type D only.
      var aspectD = ventilationSystemType == VentilationSystemType.D;
      var aspectX = ventilationSystemType == VentilationSystemType.X;

      // Add xml element VentilationSystem.VentilationSystemType
      var epgVentilationSystemType = GetVentilationSystemType(ventilationSystemType);

      // The system type code runs from 1 for A to 5 for X; an unlisted type throws before any
      // further element is added.
      ventilationSystemSection.Add(new XElement(
        "VentilationSystemType",
        epgVentilationSystemType
        ));

      // Add xml element VentilationSystem.IndividueelVentilatieSysteem
      var isIndividualSystem = VentilationSystem.IsIndividualSystem;
      // Every boolean in this section is written as 1 or 0 rather than as true or false.
      ventilationSystemSection.Add(new XElement(
        "IndividueelVentilatieSysteem",
        isIndividualSystem ? 1 : 0
        ));

      // Add xml element VentilationSystem.VentilationControlSystem.
      var epgVentilationControlType = GetVentilationControlType(ahu);

      // The code depends on both the system type and that type's own control enum; for example,
      // system C with control C2b gives 10.
      ventilationSystemSection.Add(new XElement(
        "VentilationControlSystem",
        epgVentilationControlType
        ));

      // Add xml element VentilationSystem.BenuttingVentilatie.
      var usesMaximumSystemCapacityForCoolingNeed = ventilationData.UsesMaximumSystemCapacityForCoolingNeed;

      ventilationSystemSection.Add(new XElement(
        "BenuttingVentilatie",
        usesMaximumSystemCapacityForCoolingNeed ? 1 : 0
        ));

      // Add xml element VentilationSystem.SpuiVoorziening.
      var purgeVentilationProvision = ventilationData.PurgeVentilationProvision;

      // The purge provision is read before this check because the condition that follows also uses
      // it, even when the building is residential.
      if (IsNonResidential) {
        // None maps to 1, VentilationGrille to 2 and OpenableWindows to 3.
        var epgPurgeVentilationProvision = GetPurgeVentilationProvision(purgeVentilationProvision);

        ventilationSystemSection.Add(new XElement(
          "SpuiVoorziening",
          epgPurgeVentilationProvision
          ));
      }

      // Add xml element VentilationSystem.BenuttingSpuiVentilatie.
      if(IsResidential || (IsNonResidential && purgeVentilationProvision != PurgeVentilationProvision.None)) {
        // This reads the purge capacity flag; BenuttingVentilatie reads the system capacity flag.
        var usesMaximumPurgeCapacityForNeedingToBePurged = ventilationData.UsesMaximumPurgeCapacityForCoolingNeed;
        // Written for every residential building, but for a non-residential building only when
        // some purge provision other than None is set; a building flagged as neither gets no
        // BenuttingSpuiVentilatie at all.
        ventilationSystemSection.Add(new XElement(
          "BenuttingSpuiVentilatie",
          usesMaximumPurgeCapacityForNeedingToBePurged ? 1 : 0
          ));
      }


      // Some elements in TractieSysteem are only defined if a mechanical source of power is present (in EPG speak: MechanicalAirDistribution).

      if (ahuData.HasMechanicalAirDistribution) {
        // Add xml element VentilationSystem.TractieSysteem.HogereVentilatieCapaciteit.
        var hasHigherInstalledVentilationCapacityThanPositivelistSaysCorrect = 
          ventilationData.InstalledVentilationCapacityHigherThanBuildingDecree;

        // This is the first element of the mechanical distribution group; when
        // HasMechanicalAirDistribution is false, the section holds only Number, the system type,
        // the control system, the two usage flags and, for non-residential buildings,
        // SpuiVoorziening, and neither the Fans nor the Bevochtiging section is added.
        ventilationSystemSection.Add(new XElement(
          "HogereVentilatieCapaciteit",
          hasHigherInstalledVentilationCapacityThanPositivelistSaysCorrect ? 1 : 0
          ));

        // The number of setting modes and the motor type are written for residential buildings
        // only.
        if (IsResidential) {
          // Add xml element VentilationSystem.TractieSysteem.AantalRegelstanden
          var numberOfControlStates = ahuData.FansSystem.NumSettingModes;
          ventilationSystemSection.Add(new XElement(
            "AantalRegelstanden",
            numberOfControlStates));

          // Add xml element VentilationSystem.TractieSysteem.TypeMotorVentilatorWoning
          var motorType = GetMotorType(ahuData.FansSystem.MotorType);
          // An alternating current motor maps to 1 and a direct current motor to 2; any other
          // motor type throws.
          ventilationSystemSection.Add(new XElement(
            "TypeMotorVentilatorWoning",
            motorType));
        }

        // HighLowControl and FanSpeedControl both map to 4, so the XML cannot tell these two
        // apart.
        var epgFanControlType = GetFanControlType(ahuData.FansSystem.ControlType);

        // Add xml element VentilationSystem.TractieSysteem.VentilatorRegeling.
        ventilationSystemSection.Add(new XElement(
          "VentilatorRegeling",
          epgFanControlType
          ));

        // Add xml element VentilationSystem.TractieSysteem.AandeelDebietRegeling 
        // (only for VAV-systems).
        if (ahuData.IsVavSystem) {
          // For example, flow reduction control with a percentage of 30 gives 30 / 100 = 0.3,
          // while without flow reduction control 1.0 is written whatever the percentage; the cast
          // to double makes the division floating point.
          var flowReductionFraction = ahuData.FansSystem.HasFlowReductionControl
            ? (double)ahuData.FansSystem.AirFlowReductionPercentage/100.0
            : 1.0;

          ventilationSystemSection.Add(new XElement(
            "AandeelDebietRegeling",
            flowReductionFraction
            ));
        }

        // Add xml element VentilationSystem.TractieSysteem.MetLuchtkanalen.
        var hasAirDucts = ahuData.AirDistribution.HasAirDucts;

        // MetLuchtkanalen is always written inside this group, and the air tightness and
        // supply-side elements below depend on it.
        ventilationSystemSection.Add(new XElement(
          "MetLuchtkanalen",
          hasAirDucts ? 1 : 0
          ));

        if (hasAirDucts) {
          // Add xml element VentilationSystem.TractieSysteem.AirTightness.
          var airTightnessClass = ahuData.AirDistribution.AirTightnessClass;

          // Unknown maps to 0 and classes A to D map to 1 to 4.
          var epgAirTightnessClass = GetAirTightnessClass(airTightnessClass);

          ventilationSystemSection.Add(new XElement(
            "AirTightness",
            epgAirTightnessClass
            ));

          // PreHeatedAir, PreCooledAir and KanalenGeisoleerd need both air ducts and a mechanical
          // air supply.
          if (ahuData.HasMechanicalAirSupply) {
            // Add xml element VentilationSystem.TractieSysteem.PreHeatedAir.

            var hasHeatingCoil = ahuData.HasHeatingCoil;

            ventilationSystemSection.Add(new XElement(
              "PreHeatedAir",
              hasHeatingCoil ? 1 : 0
              ));

            // Add xml element VentilationSystem.TractieSysteem.PreCooledAir.
            var hasCoolingCoil = ahuData.HasCoolingCoil;
            ventilationSystemSection.Add(new XElement(
              "PreCooledAir",
              hasCoolingCoil ? 1 : 0
              ));

            // Duct insulation is reported only when a heating coil is present and the building is
            // non-residential.
            if (hasHeatingCoil && IsNonResidential) {
              // Add xml element VentilationSystem.TractieSysteem.KanalenGeisoleerd.
              var areAirDuctsInsulated = ahuData.AirDistribution.IsInsulated;

              ventilationSystemSection.Add(new XElement(
                "KanalenGeisoleerd",
                areAirDuctsInsulated ? 1 : 0
                ));
            }
          }
        }

        if (aspectD || aspectX) {
          // Add xml element VentilationSystem.TractieSysteem.WTW.
          var heatRecovery = ahuData.HeatRecovery;
          // Whether heat recovery is present comes from the flag on ahuData, not from the
          // heatRecovery object; the object's fields are read only once that flag is true.
          var hasHeatRecovery = ahuData.HasHeatRecovery;
          ventilationSystemSection.Add(new XElement(
            "WTW",
            hasHeatRecovery ? 1 : 0
            ));

          if (hasHeatRecovery) {
            var heatRecoveryType = heatRecovery.Type;
            var epgHeatRecoveryType = GetHeatRecoveryType(heatRecoveryType);
            var differentEfficiency = epgHeatRecoveryType == 0; // Geen WTW-systeem in keuzelijst
            ventilationSystemSection.Add(new XElement(
              "AfwijkendRendement",
              differentEfficiency ? 1 : 0
              ));

            // Exactly one of Rendement or WTWSysteem follows AfwijkendRendement, and the choice is
            // made by the same flag.
            if (differentEfficiency) {
              // The efficiency is written unchanged, with no division by 100, unlike the
              // percentage fields elsewhere in this method.
              var efficiency = (double)heatRecovery.Efficiency;
              ventilationSystemSection.Add(new XElement(
                "Rendement",
                efficiency
                ));
            }
            else
              ventilationSystemSection.Add(new XElement(
                "WTWSysteem",
                epgHeatRecoveryType
                ));
            // CorrectieFactor follows only when the user has defined an own correction; otherwise
            // AfwijkendeCorrectieFactor is written as 0 and nothing more.
            var differentEfficiencyCorrection = heatRecovery.HasUserDefinedEfficiencyCorrection;
            ventilationSystemSection.Add(new XElement(
              "AfwijkendeCorrectieFactor",
              differentEfficiencyCorrection ? 1 : 0
              ));

            if (differentEfficiencyCorrection) {
              var efficiencyCorrection = (double)heatRecovery.EfficiencyCorrection;
              ventilationSystemSection.Add(new XElement(
                "CorrectieFactor",
                efficiencyCorrection
                ));
            }

            var efficiencyContainsFanDissipation = heatRecovery.EfficiencyContainsFanDissipation;
            ventilationSystemSection.Add(new XElement(
              "DissipatieInRendement",
              efficiencyContainsFanDissipation ? 1 : 0
              ));

            var bypassType = heatRecovery.BypassType;
            // NoBypass maps to 1, PartialBypass to 2 and FullBypass to 3.
            var epgHeatRecoveryBypassType = GetBypassType(bypassType);
            ventilationSystemSection.Add(new XElement(
              "Bypass",
              epgHeatRecoveryBypassType
              ));

            // The test uses the domain enum rather than the mapped code, so BypassFactorKoeling
            // appears only with a partial bypass.
            if (bypassType == HeatRecoveryBypassType.PartialBypass) {
              var bypassFactorCooling = (double)heatRecovery.BypassFactorCooling;
              ventilationSystemSection.Add(new XElement(
                "BypassFactorKoeling",
                bypassFactorCooling
                ));
            }
          }
        }

        if (aspectD) {
          var hasRecirculation = ahuData.HasRecirculation;
          ventilationSystemSection.Add(new XElement(
            "Recirculatie",
            hasRecirculation ? 1 : 0
            ));

          if(hasRecirculation) {
            // For example, 25 percent of recirculated air becomes 25 / 100 = 0.25; percentage is
            // declared as double, so the division keeps its fraction.
            double percentage = ahuData.Recirculation.RecirculatedAirPercentage;
            double fraction = percentage / 100;

            ventilationSystemSection.Add(new XElement(
              "AandeelRetourlucht",
              fraction
              ));
          }
        }

        // Add the fan section, but only if EPG has to calculate the needed performance for the fans.
        // If the user supplied this information, there is no need to calculate it.

        if (!ParentExport.VentilationFanPowerBasedOnFlateRate) {
          // The fans are left out when the parent export's flag says fan power is based on a flat
          // rate; otherwise GetFansSection adds the supply and return fan powers.
          ventilationSystemSection.Add(GetFansSection(ahuData));
        }

        if (IsNonResidential) {
          // Bevochtiging comes after Fans and always contains at least BevochtigingAanwezig, even
          // when no humidification is present.
          ventilationSystemSection.Add(GetHumidificationSection(ahuData));
        }
      }
      return ventilationSystemSection;
    }

    /// <summary>
    /// Maps the fan control enum to its code; any value that is not listed throws an
    /// ArgumentOutOfRangeException naming the parameter.
    /// </summary>
    private static int GetFanControlType(FanControlType fanControlType) {
      switch (fanControlType)
      {
          case FanControlType.NoControl:
              return 0;
          case FanControlType.ThrottlingControl:
              return 1;
          case FanControlType.InletVaneDamperControl:
              return 2;
          case FanControlType.BladeAdjustmentControl:
              return 3;
          case FanControlType.HighLowControl:
          case FanControlType.FanSpeedControl:
              return 4;
          default:
              throw new ArgumentOutOfRangeException("fanControlType");
      }
  }

    private static XElement GetHumidificationSection(AhuData ahuData) {
      var humidificationSection = new XElement("Bevochtiging");
      // Humidification counts as present only together with a mechanical air supply, so a unit
      // that has humidification but no mechanical supply is written as 0.
      var hasHumidification = ahuData.HasMechanicalAirSupply && ahuData.HasHumidification;

      // Add xml element VentilationSystem.TractieSysteem.Bevochtiging.BevochtigingAanwezig.
      humidificationSection.Add(new XElement(
        "BevochtigingAanwezig",
        hasHumidification ? 1 : 0
        ));

      // Type and VochtTerugwinning are written only when humidification is present.
      if (hasHumidification) {
        // Add xml element VentilationSystem.TractieSysteem.Bevochtiging.Type.
        humidificationSection.Add(new XElement(
          "Type",
          GetHumidificationType(ahuData.Humidification.Type)
          ));

        // Add xml element VentilationSystem.TractieSysteem.Bevochtiging.VochtTerugwinning.
        var hasHumidityRecovery = ahuData.HeatRecovery.HasHumidityRecovery;

        // The humidity recovery flag is read from the unit's HeatRecovery data, not from its
        // Humidification data.
        humidificationSection.Add(new XElement(
          "VochtTerugwinning",
          hasHumidityRecovery ? 1 : 0
          ));
      }
      return humidificationSection;
    }

    /// <summary>
    /// Adds one Fan element for the supply fans when there is a mechanical supply and one for the
    /// return fans when there is a mechanical exhaust, supply first; with neither, an empty Fans
    /// element is returned.
    /// </summary>
    private XElement GetFansSection(AhuData ahuData) {
      var fansSection = new XElement("Fans");

      if (ahuData.HasMechanicalAirSupply) {
        // Add xml element VentilationSystem.Fans.Fan.
        fansSection.Add(GetFanSection(ahuData.FansSystem.SupplyFans));
      }

      if (ahuData.HasMechanicalAirExhaust) {
        // Add xml element VentilationSystem.Fans.Fan.
        fansSection.Add(GetFanSection(ahuData.FansSystem.ReturnFans));
      }

      return fansSection;
    }

    private XElement GetFanSection(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.Fans fans) {
      var fan = new XElement("Fan");

      // The fan count times the power per fan is scaled by 1000 into the watt value noted on the
      // line; for example, 2 fans at 0.15 give 2 × 0.15 × 1000 = 300.
      var power = fans.NumberOfFans * (double)fans.Power * 1000; // W
      // A total below Fans.MinimumPower is raised to that minimum, so the value written is never
      // less than it.
      if (power < (double)Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.Fans.MinimumPower) {
        power = (double)Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.Fans.MinimumPower;
        // The warning is logged after power has been overwritten, so the message reports the
        // minimum that is used, together with the ventilation system.
        Logger.Warn(string.Format("{0} heeft ventilatoren met een te laag ventilatorvermogen; de berekening gaat uit van een minimum vermogen van {1} Watt", 
          VentilationSystem, power));
      }

      // Add xml element VentilationSystem.Fans.Fan.NominaalVermogen.
      fan.Add(new XElement(
        "NominaalVermogen",
        power
        ));

      // Each Fan element holds only NominaalVermogen, the combined power of that group of fans.
      return fan;
    }

    /// <summary>
    /// Maps the bypass enum to a code from 1 to 3; any other value throws.
    /// </summary>
    private static int GetBypassType(HeatRecoveryBypassType heatRecoveryBypassType) {
      switch (heatRecoveryBypassType)
      {
          case HeatRecoveryBypassType.NoBypass:
              return 1;
          case HeatRecoveryBypassType.PartialBypass:
              return 2;
          case HeatRecoveryBypassType.FullBypass:
              return 3;
          default:
              throw new ArgumentOutOfRangeException("heatRecoveryBypassType");
      }
  }

    /// <summary>
    /// Plate and tube heat exchangers share code 2, while each other listed type has its own code;
    /// any unlisted type throws.
    /// </summary>
    private static int GetHeatRecoveryType(HeatRecoveryType heatRecoveryType) {
      switch (heatRecoveryType)
      {
          case HeatRecoveryType.HeatPump:
              return 1;
          case HeatRecoveryType.PlateHeatExchanger:
          case HeatRecoveryType.TubeHeatExchanger:
              return 2;
          case HeatRecoveryType.CrossFlowHeatExchanger:
              return 3;
          case HeatRecoveryType.TwinCoilHeatExchanger:
              return 4;
          case HeatRecoveryType.HeatPipe:
              return 5;
          case HeatRecoveryType.RotatingHeatExchanger:
              return 6;
          case HeatRecoveryType.EnthalpyHeatExchanger:
              return 7;
          case HeatRecoveryType.CounterFlowHeatExchangerAluminium:
              return 8;
          case HeatRecoveryType.CounterFlowHeatExchangerPlastic:
              return 9;
          default:
              throw new ArgumentOutOfRangeException("heatRecoveryType");
      }
  }

    /// <summary>
    /// Unknown tightness maps to 0 and classes A to D map to 1 to 4; any other value throws.
    /// </summary>
    private static int GetAirTightnessClass(DuctAirTightnessClass ductAirTightnessClass) {
      switch (ductAirTightnessClass) {
        case DuctAirTightnessClass.Unknown:
          return 0;
        case DuctAirTightnessClass.ClassA:
          return 1;
        case DuctAirTightnessClass.ClassB:
          return 2;
        case DuctAirTightnessClass.ClassC:
          return 3;
        case DuctAirTightnessClass.ClassD:
          return 4;
        default:
          throw new ArgumentOutOfRangeException("ductAirTightnessClass");
      }
    }

    /// <summary>
    /// Maps the purge provision to a code from 1 to 3; any other value throws.
    /// </summary>
    private static int GetPurgeVentilationProvision(PurgeVentilationProvision purgeVentilationProvision) {
      switch (purgeVentilationProvision) {
        case PurgeVentilationProvision.None:
          return 1;

        case PurgeVentilationProvision.VentilationGrille:
          return 2;

        case PurgeVentilationProvision.OpenableWindows:
          return 3;

        default:
          throw new ArgumentOutOfRangeException("purgeVentilationProvision");
      }
    }

    /// <summary>
    /// Gets the ventilation control type epg value.
    /// </summary>
    /// <param name="ahu">The ahu.</param>
    /// <returns>The epg value of the ventilation control type.</returns>
    private static int GetVentilationControlType(LibraryItem<AhuData> ahu) {
      var ahuData = ahu.Data;
      // The outer switch picks the control enum that belongs to the system type, and the inner
      // switch maps that enum to a code; the codes run on without overlap across the families, 1
      // to 4 for A, 5 to 7 for B, 8 to 17 for C, 18 to 26 for D and 27 for X.
      switch (ahuData.VentilationSystemType) {
        case VentilationSystemType.A:
          switch (ahuData.VentilationControlTypeSystemA) {
            case VentilationControlTypeSystemA.Undefined:
              // Undefined in any family throws an EpgCalculationException whose message includes
              // the unit, whereas an unlisted value throws an ArgumentOutOfRangeException without
              // a parameter name.
              throw new EpgCalculationException(string.Format("Ventilatieregelingstype van '{0}' komt niet voor in NEN 8088", ahu));
            case VentilationControlTypeSystemA.A1:
              return 1;
            case VentilationControlTypeSystemA.A2a:
              return 2;
            case VentilationControlTypeSystemA.A2b:
              return 3;
            case VentilationControlTypeSystemA.A2c:
              return 4;
            default:
              throw new ArgumentOutOfRangeException();
          }

        case VentilationSystemType.B:
          switch (ahuData.VentilationControlTypeSystemB) {
            case VentilationControlTypeSystemB.Undefined:
              throw new EpgCalculationException(string.Format("Ventilatieregelingstype van '{0}' komt niet voor in NEN 8088", ahu));
            case VentilationControlTypeSystemB.B1:
              return 5;
            case VentilationControlTypeSystemB.B2:
              return 6;
            case VentilationControlTypeSystemB.B3:
              return 7;
            default:
              throw new ArgumentOutOfRangeException();
          }

        case VentilationSystemType.C:
          switch (ahuData.VentilationControlTypeSystemC) {
            case VentilationControlTypeSystemC.Undefined:
              throw new EpgCalculationException(string.Format("Ventilatieregelingstype van '{0}' komt niet voor in NEN 8088", ahu));
            case VentilationControlTypeSystemC.C1:
              return 8;
            case VentilationControlTypeSystemC.C2a:
              return 9;
            case VentilationControlTypeSystemC.C2b:
              return 10;
            case VentilationControlTypeSystemC.C2c:
              return 11;
            case VentilationControlTypeSystemC.C3a:
              return 12;
            case VentilationControlTypeSystemC.C3b:
              return 13;
            case VentilationControlTypeSystemC.C3c:
              return 14;
            case VentilationControlTypeSystemC.C4a:
              return 15;
            case VentilationControlTypeSystemC.C4b:
              return 16;
            case VentilationControlTypeSystemC.C4c:
              return 17;
            default:
              throw new ArgumentOutOfRangeException();
          }
        case VentilationSystemType.D:
          switch (ahuData.VentilationControlTypeSystemD) {
            case VentilationControlTypeSystemD.Undefined:
              throw new EpgCalculationException(string.Format("Ventilatieregelingstype van '{0}' komt niet voor in NEN 8088", ahu));
            case VentilationControlTypeSystemD.D1:
              return 18;
            case VentilationControlTypeSystemD.D2a:
              return 19;
            // D2b1 and D2b2 keep separate codes, 20 and 21.
            case VentilationControlTypeSystemD.D2b1:
              return 20;
            case VentilationControlTypeSystemD.D2b2:
              return 21;
            case VentilationControlTypeSystemD.D3:
              return 22;
            case VentilationControlTypeSystemD.D4a:
              return 23;
            case VentilationControlTypeSystemD.D4b:
              return 24;
            case VentilationControlTypeSystemD.D5a:
              return 25;
            case VentilationControlTypeSystemD.D5b:
              return 26;
            default:
              throw new ArgumentOutOfRangeException();
          }
        case VentilationSystemType.X:
          switch (ahuData.VentilationControlTypeSystemX) {
            case VentilationControlTypeSystemX.Undefined:
              throw new EpgCalculationException(string.Format("Ventilatieregelingstype van '{0}' komt niet voor in NEN 8088", ahu));
            case VentilationControlTypeSystemX.X1:
              return 27;
            default:
              throw new ArgumentOutOfRangeException();
          }
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// Maps the system types A, B, C, D and X to codes 1 to 5 in that order; any other value
    /// throws.
    /// </summary>
    private static int GetVentilationSystemType(VentilationSystemType ventilationSystemType) {
      switch (ventilationSystemType) {
        case VentilationSystemType.A:
          return 1;
        case VentilationSystemType.B:
          return 2;
        case VentilationSystemType.C:
          return 3;
        case VentilationSystemType.D:
          return 4;
        case VentilationSystemType.X:
          return 5;
        default:
          throw new ArgumentOutOfRangeException("ventilationSystemType");
      }
    }

    /// <summary>
    /// Only the two listed motor types have codes; any other value throws.
    /// </summary>
    private static int GetMotorType(FanMotorType fanMotorType) {
      switch (fanMotorType)
      {
          case FanMotorType.AlternatingCurrentMotor:
              return 1;
          case FanMotorType.DirectCurrentMotor:
              return 2;
          default:
              throw new ArgumentOutOfRangeException("fanMotorType");
      }
  }

    /// <summary>
    /// Maps the four listed humidifier types to codes 1 to 4; any other value throws.
    /// </summary>
    private static int GetHumidificationType(HumidificationType humidificationType) {
      switch (humidificationType)
      {
          case HumidificationType.GasDrivenSteamVaporizer:
              return 1;
          case HumidificationType.ElectricityDrivenSteamVaporizer:
              return 2;
          case HumidificationType.UltrasonicHumidifier:
              return 3;
          case HumidificationType.AdiabaticHumidifier:
              return 4;
          default:
              throw new ArgumentOutOfRangeException("humidificationType");
      }
  }
  }
}
