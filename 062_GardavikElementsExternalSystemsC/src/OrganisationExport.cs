/*
 * Builds the lighting part of a zone's XML export: it adds an IHP element with a Lighting child,
 * fills that with zone-wide flags and a control code, and adds one Armature element per luminaire
 * unless the project setting for flat-rate lighting power is on. The zone-wide values come from
 * adding up the luminaires room by room into total power and area shares, then testing each share
 * against 70% of the whole. When an amount is above 0.10 but misses the threshold, a warning is
 * logged. The constructor reads the zone, unique numbers and project settings through the chain of
 * parent exports, so that chain must be fully set up.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using log4net;
using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel;
using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.Properties;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
  internal class OrganisationExport
  {
    private static readonly ILog Logger = LogManager.GetLogger(typeof(OrganisationExport));

    /// <summary>
    /// Leaves every property null, so any member that reads Zone or ProjectSettings needs the other
    /// constructor.
    /// </summary>
    internal OrganisationExport()
    {
    }

    public OrganisationExport(ZoneExport parentExport)
    {
      ParentExport = parentExport;
      // Reached four parent levels up, at the export that holds the Calculation; the same chain
      // supplies ProjectSettings below.
      UniqueNumbers = ParentExport.ParentExport.ParentExport.ParentExport.Calculation.UniqueNumbers;

      Zone = ParentExport.Zone;
      ProjectSettings = ParentExport.ParentExport.ParentExport.ParentExport.Calculation.CurrentProject.Settings;
    }

    public ZoneExport ParentExport { get; private set; }
    public EpgUniqueNumbers UniqueNumbers { get; private set; }

    public EpgZone Zone { get; private set; }
    public ProjectSettings ProjectSettings { get; private set; }

    /// <summary>
    /// The Lighting element is filled with the global flags before the Armatures element is
    /// appended, so the flags come first in document order.
    /// </summary>
    public void AddOrganisationSections(XElement zoneElement)
    {
      XElement ihpElement = new XElement("IHP");
      zoneElement.Add(ihpElement);

      XElement lightingElement = new XElement("Lighting");
      ihpElement.Add(lightingElement);

      // Turned into an array because the sequence is read twice, once for the global flags and
      // once for the per-luminaire elements.
      var roomsAndLuminaires = Zone.GetRoomsAndLuminaires().ToArray();

      AddGlobalLightingSections(roomsAndLuminaires, lightingElement);

      if (!LightingPowerBasedOnFlatRate)
      {
        XElement luminairesElement = new XElement("Armatures");
        lightingElement.Add(luminairesElement);

        AddLuminaireSections(roomsAndLuminaires, luminairesElement);
      }
    }

    /// <summary>
    /// Writes zone-level flags as 0/1 and, when the zone counts as controlled, a switching-system
    /// code. The detailed code, from 1 to 6, is used when the flat-rate setting is off, and the
    /// flat-rate code, from 1 to 3, when it is on.
    /// </summary>
    private void AddGlobalLightingSections(IEnumerable<EpgZone.RoomAndLuminaires> roomsAndLuminaires, XElement lightingElement)
    {
      bool hasLightingPowerExhaust;
      bool hasLightingPresenceDetection;
      LightingControlType controlType;
      DetermineLightingData(roomsAndLuminaires, out hasLightingPowerExhaust, out hasLightingPresenceDetection, out controlType);

      // DetermineLightingData returns ManualControl whenever the controlled share misses 70%, so
      // this flag and the returned type always agree.
      bool hasLightingControl = controlType != LightingControlType.ManualControl;

      if (!LightingPowerBasedOnFlatRate)
      {
        lightingElement.Add(
          new XElement("VerlichtingsArmaturenAfgezogen", hasLightingPowerExhaust ? 1 : 0)
        );
      }

      lightingElement.Add(
        new XElement("AanwezigheidsDetectie", hasLightingPresenceDetection ? 1 : 0),
        new XElement("AansturingRegeling", hasLightingControl ? 1 : 0)
        );

      if (hasLightingControl)
      {
        if (!LightingPowerBasedOnFlatRate)
        {
          lightingElement.Add(new XElement("SchakelSysteem", GetLightingControlType(controlType)));

          // For daylight types the sector and area elements are written with fixed zero values.
          bool isDaylightControl = IhgLightingData.IsDayLightControl(controlType);
          if (isDaylightControl)
          {
            lightingElement.Add(
              new XElement("DaglichtSector", 0),
              new XElement("DaglichtOppervlakte", 0.0)
              );
          }
        }
        else
        {
          lightingElement.Add(new XElement("SchakelSysteemForfaitair", GetLightingControlTypeForfaitair(controlType)));
        }
      }
    }

    private void AddLuminaireSections(IEnumerable<EpgZone.RoomAndLuminaires> roomsAndLuminaires, XElement luminairesElement)
    {
      foreach (var roomAndLuminaires in roomsAndLuminaires)
      {
        AddLuminaireSections(roomAndLuminaires, luminairesElement);
      }
    }

    /// <summary>
    /// The usage area is scaled by the zone's correction factor for the current variant, for
    /// example 40 m² × 0.9 = 36 m², and every luminaire in the room gets the same value. The
    /// aggregation in DetermineLightingData uses the uncorrected area instead.
    /// </summary>
    private void AddLuminaireSections(EpgZone.RoomAndLuminaires roomAndLuminaires, XElement luminairesElement)
    {
      foreach (var luminaire in roomAndLuminaires.Luminaires)
      {
        Area correctedUsageArea = (Area)((double)roomAndLuminaires.Room.GetUsageArea(Zone.CalculationSupport.Calculation.CurrentProject.CurrentVariant) * (double)Zone.ProjectSpace.ZoneData.UsageAreaCorrectionFactor(Zone.CalculationSupport.Calculation.CurrentProject.CurrentVariant));

        luminairesElement.Add(GetLuminaireSection(luminaire.Data, correctedUsageArea));
      }
    }

    /// <summary>
    /// Accumulates totals over all rooms through ref parameters and a shared dictionary, then turns
    /// those totals into the three zone-level results.
    /// </summary>
    private void DetermineLightingData(
      IEnumerable<EpgZone.RoomAndLuminaires> roomsAndLuminaires,
      out bool hasLightingPowerExhaust,
      out bool hasLightingPresenceDetection,
      out LightingControlType lightingControlType
      )
    {
      double zoneLightingPower = 0;
      double zoneLightingPowerWithExhaust = 0;

      double zoneArea = 0;
      double zoneAreaWithPresenceDetection = 0;

      Dictionary<LightingControlType, double> zoneAreasPerControlType = new Dictionary<LightingControlType, double>();

      // Collect data over all rooms
      foreach (var roomAndLuminaires in roomsAndLuminaires)
      {
        AggregateLuminaireData(roomAndLuminaires,
          ref zoneArea,
          ref zoneAreaWithPresenceDetection,
          ref zoneLightingPower,
          ref zoneLightingPowerWithExhaust,
          zoneAreasPerControlType);
      }

      // Check the percentages
      hasLightingPowerExhaust = HasLightingPowerExhaust(zoneLightingPower, zoneLightingPowerWithExhaust);
      hasLightingPresenceDetection = HasLightingPresenceDetection(zoneArea, zoneAreaWithPresenceDetection);
      lightingControlType = GetLightingControlType(zoneArea, zoneAreasPerControlType);
    }

    /// <summary>
    /// Exhaust is true when the power of luminaires with exhaust is at least 70% of the zone's
    /// total power. For example, with 1000 W in total, 700 W gives true; 650 W gives false and logs
    /// a warning, because 650 &gt; 0.10. A zone with zero power always gives false.
    /// </summary>
    private bool HasLightingPowerExhaust(double zoneLightingPower, double zoneLightingPowerWithExhaust)
    {
      bool hasLightingPowerExhaust = (zoneLightingPower > 0) && (zoneLightingPowerWithExhaust >= (0.70 * zoneLightingPower));

      // Check the 10% rule
      if (!hasLightingPowerExhaust && (zoneLightingPowerWithExhaust > 0.10))
      {
        Logger.WarnFormat(CultureInfo.CurrentCulture, Resources.OrganisationExport_LightingPowerExhaustBelowThresholdFormat, Zone);
      }

      return hasLightingPowerExhaust;
    }

    /// <summary>
    /// Uses a strict comparison, unlike the power and control checks: 70 m² with detection out of
    /// 100 m² gives false.
    /// </summary>
    private bool HasLightingPresenceDetection(double zoneArea, double zoneAreaWithPresenceDetection)
    {
      bool hasPresenceDetection = (zoneArea > 0) && (zoneAreaWithPresenceDetection > (0.70 * zoneArea));

      // Check the 10% rule
      if (!hasPresenceDetection && (zoneAreaWithPresenceDetection > 0.10))
      {
        Logger.WarnFormat(CultureInfo.CurrentCulture, Resources.OrganisationExport_LightingPresenceDetectionBelowThresholdFormat, Zone);
      }

      return hasPresenceDetection;
    }

    /// <summary>
    /// Sums the area of every non-manual type and needs at least 70% of the zone area for the zone
    /// to count as controlled. If so, it prefers the daylight types when they cover 70% on their
    /// own; otherwise it takes the worst of the other non-manual types. Example: with 100 m² and
    /// areas {ManualControl 20, DaylightControl 50, RoomControl 30}, the controlled area is 80,
    /// which passes. The daylight area is 50, which fails and logs a warning, so the result is
    /// RoomControl.
    /// </summary>
    internal LightingControlType GetLightingControlType(double zoneArea, Dictionary<LightingControlType, double> zoneAreasPerControlType)
    {
      LightingControlType lightingControlType;

      var totalAreaWithLightingControl = zoneAreasPerControlType.Where(kvp => kvp.Key != LightingControlType.ManualControl).Sum(kvp => kvp.Value);
      var hasLightingControl = (zoneArea > 0) && totalAreaWithLightingControl >= (0.70 * zoneArea);

      // Check the 10% rule
      if (!hasLightingControl && (totalAreaWithLightingControl > 0.10))
      {
        Logger.WarnFormat(CultureInfo.CurrentCulture, Resources.OrganisationExport_LightingControlBelowThresholdFormat, Zone);
      }

      if (hasLightingControl)
      {
        var zoneAreasPerLightingControlTypeOfDayLightControls = zoneAreasPerControlType
          .Where(kvp => IhgLightingData.IsDayLightControl(kvp.Key))
          .ToArray();

        var totalAreaWithDaylightControl = zoneAreasPerLightingControlTypeOfDayLightControls.Sum(kvp => kvp.Value);

        bool hasDayLightingControl = (zoneArea > 0) && (totalAreaWithDaylightControl >= (0.70 * zoneArea));

        // Check the 10% rule
        if (!hasDayLightingControl && (totalAreaWithDaylightControl > 0.10))
        {
          Logger.WarnFormat(CultureInfo.CurrentCulture, Resources.OrganisationExport_DayLightLightingControlBelowThresholdFormat, Zone);
        }

        if (hasDayLightingControl)
        {
          lightingControlType = DetermineWorstLightingControlType(zoneAreasPerLightingControlTypeOfDayLightControls);
        }
        else
        {
          var zoneAreasPerLightingControlTypeOfNonDayLightControls = zoneAreasPerControlType
            .Where(kvp => (kvp.Key != LightingControlType.ManualControl) && (!IhgLightingData.IsDayLightControl(kvp.Key)))
            .ToArray();

          lightingControlType = DetermineWorstLightingControlType(zoneAreasPerLightingControlTypeOfNonDayLightControls);
        }
      }
      else
      {
        lightingControlType = LightingControlType.ManualControl;
      }

      return lightingControlType;
    }

    /// <summary>
    /// Needs a non-empty array, because First() throws InvalidOperationException on an empty
    /// sequence. It starts from the first key and swaps in each key that LightingControlTypeIsWorse
    /// ranks lower, so the result does not depend on the order of the entries.
    /// </summary>
    private static LightingControlType DetermineWorstLightingControlType(KeyValuePair<LightingControlType, double>[] zoneAreasPerControlType)
    {
      var worstControlType = zoneAreasPerControlType.First().Key;
      foreach (var kvp in zoneAreasPerControlType)
      {
        if (LightingControlTypeIsWorse(kvp.Key, worstControlType))
        {
          worstControlType = kvp.Key;
        }
      }

      return worstControlType;
    }

    /// <summary>
    /// ManualControl is worse than any other type, and two manual types tie. Between non-manual
    /// types the higher detailed code counts as worse, so RoomControl (4) is worse than
    /// DaylightControl (2). Manual is handled first because the code mapping throws for it.
    /// </summary>
    private static bool LightingControlTypeIsWorse(LightingControlType type1, LightingControlType type2)
    {
      bool type1IsWorse;

      if ((type1 == LightingControlType.ManualControl) || (type2 == LightingControlType.ManualControl))
      {
        type1IsWorse = (type1 == LightingControlType.ManualControl) && (type2 != LightingControlType.ManualControl);
      }
      else
      {
        type1IsWorse = GetLightingControlType(type1) > GetLightingControlType(type2);
      }

      return type1IsWorse;
    }

    /// <summary>
    /// Rooms with a usage area of zero or less are skipped entirely, power included. A room with
    /// area but no luminaires still adds to zoneArea, which lowers every share.
    /// </summary>
    private void AggregateLuminaireData(
      EpgZone.RoomAndLuminaires roomAndLuminaires,
      ref double zoneArea,
      ref double zoneAreaWithPresenceDetection,
      ref double zoneLightingPower,
      ref double zoneLightingPowerWithExhaust,
      Dictionary<LightingControlType, double> zoneAreasPerControlType
      )
    {
      Room room = roomAndLuminaires.Room;
      double roomUsageArea = (double)room.GetUsageArea(Zone.CalculationSupport.Calculation.CurrentProject.CurrentVariant);

      // Only collect data for the Room with an area bigger then 0
      if (roomUsageArea > 0)
      {
        zoneArea += roomUsageArea;

        int numRoomLuminaires = 0;
        int numRoomLuminairesWithPresenceDetection = 0;

        Dictionary<LightingControlType, int> numRoomLuminairesPerControlType = new Dictionary<LightingControlType, int>();

        // Collect data over all luminaires
        foreach (LibraryItem<IhgLightingData> luminaire in roomAndLuminaires.Luminaires)
        {
          CollectLuminaireData(
            roomUsageArea,
            luminaire,
            ref zoneLightingPower,
            ref zoneLightingPowerWithExhaust,
            ref numRoomLuminaires,
            ref numRoomLuminairesWithPresenceDetection,
            numRoomLuminairesPerControlType);
        }

        // Only determine presence detections and luminaire exhaust when there was at least one luminaire
        if (numRoomLuminaires > 0)
        {
          // Area is credited in proportion to the luminaire count: a 30 m² room with 3 luminaires,
          // 2 of them with presence detection, adds 20 m².
          zoneAreaWithPresenceDetection += roomUsageArea * numRoomLuminairesWithPresenceDetection / numRoomLuminaires;

          foreach (var kvp in numRoomLuminairesPerControlType)
          {
            var type = kvp.Key;
            // Despite its name, this holds an area: the room area multiplied by this type's
            // fraction of the room's luminaires, for example 30 m² × 1/3 = 10 m².
            var numRoomLuminairesOfControlType = roomUsageArea * kvp.Value / numRoomLuminaires;

            if (zoneAreasPerControlType.ContainsKey(type))
            {
              zoneAreasPerControlType[type] += numRoomLuminairesOfControlType;
            }
            else
            {
              zoneAreasPerControlType[kvp.Key] = numRoomLuminairesOfControlType;
            }
          }
        }
      }
    }

    /// <summary>
    /// Each luminaire adds its power to the zone total, and also to the exhaust total when it is
    /// flagged. It is counted once in the room's totals and once under its own control type.
    /// </summary>
    private static void CollectLuminaireData(
      double roomArea,
      LibraryItem<IhgLightingData> luminaire,
      ref double zoneLightingPower, // in Watt
      ref double zoneLightingPowerWithExhaust, // in Watt
      ref int numRoomLuminaires,
      ref int numRoomLuminairesWithPresenceDetection,
      Dictionary<LightingControlType, int> numRoomLuminairesPerControlType
      )
    {
      double lightingPower;
      bool hasLightingPowerExhaust;
      bool hasLightingPresenceDetection;
      LightingControlType lightingControlType;
      DetermineLuminaireData(
        roomArea,
        luminaire.Data,
        out lightingPower,
        out hasLightingPowerExhaust,
        out hasLightingPresenceDetection,
        out lightingControlType);

      // Aggregate all data
      zoneLightingPower += lightingPower;

      if (hasLightingPowerExhaust)
      {
        zoneLightingPowerWithExhaust += lightingPower;
      }

      numRoomLuminaires++;
      if (hasLightingPresenceDetection)
      {
        numRoomLuminairesWithPresenceDetection++;
      }

      if (numRoomLuminairesPerControlType.ContainsKey(lightingControlType))
      {
        numRoomLuminairesPerControlType[lightingControlType]++;
      }
      else
      {
        numRoomLuminairesPerControlType[lightingControlType] = 1;
      }
    }

    /// <summary>
    /// A per-area power is turned into watts by multiplying by the room usage area passed in, for
    /// example 10 W/m² in a 25 m² room gives 250 W; an absolute value is used as it is.
    /// </summary>
    private static void DetermineLuminaireData(
      double usageArea,
      IhgLightingData luminaireData,
      out double lightingPower, // in Watt
      out bool hasLightingPowerExhaust,
      out bool hasLightingPresenceDetection,
      out LightingControlType lightingControlType
      )
    {
      // The Lightning IS NOT per square meter. It is either absolute (in Watt) or per usage area!!
      // So base the lightning power on the room and not on the zone!
      lightingPower = luminaireData.Ihg.Power; // in Watt
      if (luminaireData.Ihg.Unit == IhgPowerUnit.WattPerMeter2)
      {
        // Calculate the power of of all luminaries in this room.
        lightingPower *= usageArea; // in Watts
      }

      hasLightingPowerExhaust = luminaireData.HasLightingEquipmentExhaust;

      lightingControlType = luminaireData.LightingControlType;

      hasLightingPresenceDetection = luminaireData.PresenceDetectionPresent;
    }

    /// <summary>
    /// Writes the power value as stored together with its unit code. The area element is added only
    /// for per-area power, and it uses the corrected area the caller passes in.
    /// </summary>
    private static XElement GetLuminaireSection(IhgLightingData luminaireData, Area usageArea)
    {
      XElement luminaireElement = new XElement("Armature");

      luminaireElement.Add(new XElement("GeinstalleerdVermogen", luminaireData.Ihg.Power));  // in Watt if power unit is 'W'

      int powerUnit = GetPowerUnit(luminaireData.Ihg.Unit);
      luminaireElement.Add(new XElement("GeinstalleerdVermogenEenheid", powerUnit));

      if (luminaireData.Ihg.Unit == IhgPowerUnit.WattPerMeter2)
      {
        luminaireElement.Add(new XElement("GebruiksOppervlakte", usageArea.Value));
      }

      return luminaireElement;
    }

    /// <summary>
    /// Every type except the ones listed throws, ManualControl among them. Callers only reach this
    /// code for a controlled zone or after LightingControlTypeIsWorse has handled manual, and the
    /// ranking depends on this order.
    /// </summary>
    private static int GetLightingControlType(LightingControlType lightingControlType)
    {
      switch (lightingControlType)
      {
          case LightingControlType.SweepPulseAndDaylightControl:
              return 1;
          case LightingControlType.DaylightControl:
              return 2;
          case LightingControlType.SweepPulse:
              return 3;
          case LightingControlType.RoomControl:
              return 4;
          case LightingControlType.RoomAndFacadeControl:
              return 5;
          case LightingControlType.CentralControl:
              return 6;
          default:
              throw new ArgumentOutOfRangeException("lightingControlType");
      }
  }

    /// <summary>
    /// Collapses the six detailed types into three flat-rate codes: both daylight types and
    /// SweepPulse give 1, the room-based types give 2 and central control gives 3.
    /// </summary>
    private static int GetLightingControlTypeForfaitair(LightingControlType lightingControlType)
    {
      switch (lightingControlType)
      {
          case LightingControlType.SweepPulseAndDaylightControl:
          case LightingControlType.DaylightControl:
          case LightingControlType.SweepPulse:
              return 1;
          case LightingControlType.RoomControl:
          case LightingControlType.RoomAndFacadeControl:
              return 2;
          case LightingControlType.CentralControl:
              return 3;
          default:
              throw new ArgumentOutOfRangeException("lightingControlType");
      }
  }

    /// <summary>
    /// Maps the absolute unit to 1 and the per-area unit to 2; any other unit throws.
    /// </summary>
    private static int GetPowerUnit(IhgPowerUnit powerUnit)
    {
      switch (powerUnit)
      {
        case IhgPowerUnit.Watt:
          return 1;

        case IhgPowerUnit.WattPerMeter2:
          return 2;

        default:
          throw new ArgumentOutOfRangeException("powerUnit");
      }
    }

    /// <summary>
    /// Read from the project settings on every access, so a change to the setting takes effect on
    /// the next read.
    /// </summary>
    private bool LightingPowerBasedOnFlatRate { get { return ProjectSettings.EpgCalculationSettings.LightingPowerBasedOnFlatRate; } }
  }
}
