/*
 * Builds the "Building" XML element of an EPG export from the calculated building, its design
 * conditions for the current variant, the project settings and the zones, unheated spaces and
 * sunspaces collected by the calculation support. The constructor caches all of these, reaching
 * them through the parent export chain. GetBuildingSection first classifies the building as
 * residential, non-residential or both by scanning the rooms. It then writes general fields and
 * mapped enum codes, and appends child sections built by per-item exporters, each of which
 * receives this instance. BuildingType and the apartment, fan-power and shading flags stay at
 * their defaults (0, false, null) until GetBuildingSection assigns them, and it does so before any
 * child exporter is created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
  /// <summary>
  /// EPG building exporter.
  /// </summary>
  internal class BuildingExport
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="BuildingExport"/> class.
    /// </summary>
    /// <param name="parentExport">The parent export.</param>
    public BuildingExport(EpgExport parentExport)
    {
      // Keep the parent export first, because the next line reaches the calculation through it.
      ParentExport = parentExport;

      // The calculation sits two levels up, on the parent of the parent export; every other cached
      // value below is read from it.
      Calculation = ParentExport.ParentExport.Calculation;
      CurrentProject = Calculation.CurrentProject;
      Building = Calculation.CalculatedBuilding;
      // Design conditions are taken from the building requirements of the project's current
      // variant, so switching variants needs a new BuildingExport instance.
      BuildingDesignConditions = Building.GetActualBuildingRequirements(Calculation.CurrentProject.CurrentVariant).Conditions;
      ProjectSettings = CurrentProject.Settings;
      // Rooms is stored without ToList, so the support sequence is only enumerated when
      // GetAggregatedRoomOrganisationData walks it; zones, unheated spaces and sunspaces are
      // materialised into lists here.
      Rooms = Calculation.Support.CalculatedRooms;
      Zones = Calculation.Support.CalculatedZones.ToList();
      UnheatedSpaces = Calculation.Support.CalculatedUnheatedSpaces.ToList();
      Sunspaces = Calculation.Support.CalculatedSunspaces.ToList();
    }

    /// <summary>
    /// Gets the parent export.
    /// </summary>
    /// <value>
    /// The parent export.
    /// </value>
    public EpgExport ParentExport { get; private set; }

    /// <summary>
    /// Gets the calculation.
    /// </summary>
    /// <value>
    /// The calculation.
    /// </value>
    public EpgCalculation Calculation { get; private set; }

    /// <summary>
    /// Gets the current project.
    /// </summary>
    /// <value>
    /// The current project.
    /// </value>
    public ProjectVersion CurrentProject { get; private set; }

    /// <summary>
    /// Gets the building.
    /// </summary>
    /// <value>
    /// The calculated building.
    /// </value>
    public Building Building { get; private set; }

    /// <summary>
    /// Gets the rooms.
    /// </summary>
    /// <value>
    /// The calculated rooms.
    /// </value>
    public IEnumerable<Room> Rooms { get; private set; }

    /// <summary>
    /// Gets the zones.
    /// </summary>
    /// <value>
    /// The zones.
    /// </value>
    public IList<EpgZone> Zones { get; private set; }

    /// <summary>
    /// Gets the unheated spaces.
    /// </summary>
    /// <value>
    /// The unheated spaces.
    /// </value>
    public IList<EpgUnheatedSpace> UnheatedSpaces { get; private set; }

    /// <summary>
    /// Gets the sunspaces.
    /// </summary>
    /// <value>
    /// The sunspaces.
    /// </value>
    public IList<EpgSunspace> Sunspaces { get; private set; }

    /// <summary>
    /// Gets the building design conditions.
    /// </summary>
    /// <value>
    /// The building design conditions.
    /// </value>
    public BuildingDesignConditions BuildingDesignConditions { get; private set; }

    /// <summary>
    /// Gets the project settings.
    /// </summary>
    /// <value>
    /// The project settings.
    /// </value>
    public ProjectSettings ProjectSettings { get; private set; }

    /// <summary>
    /// Gets the type of the building. EPG values.
    /// </summary>
    /// <value>
    /// The type of the building.
    /// </value>
    public int BuildingType { get; private set; }

    /// <summary>
    /// Gets a value indicating whether this instance is residential.
    /// </summary>
    /// <value>
    /// <c>True</c> if this instance is residential; otherwise, <c>false</c>.
    /// </value>
    public bool IsResidential
    {
      // Type 3 (mixed) counts as residential, so a mixed building gets both the residential and
      // the non-residential fields.
      get { return BuildingType == 1 ||
                   BuildingType == 3; }
    }
    
    /// <summary>
    /// Gets a value indicating whether this instance is non residential.
    /// </summary>
    /// <value>
    /// <c>True</c> if this instance is non residential; otherwise, <c>false</c>.
    /// </value>
    public bool IsNonResidential
    {
      // Like IsResidential, this is false while BuildingType is still 0, so it is only meaningful
      // after GetBuildingSection has run.
      get { return BuildingType == 2 || 
                   BuildingType == 3; }
    }

    /// <summary>
    /// Gets a value indicating whether this instance is apartment building.
    /// </summary>
    /// <value>
    /// <c>True</c> if this instance is apartment building; otherwise, <c>false</c>.
    /// </value>
    public bool IsApartmentBuilding { get; private set; }
    /// <summary>
    /// Gets a value indicating whether this instance is apartment.
    /// </summary>
    /// <value>
    /// <c>True</c> if this instance is apartment; otherwise, <c>false</c>.
    /// </value>
    public bool IsApartment { get; private set; }

    /// <summary>
    /// Gets a value indicating whether [ventilation fan power based on flate rate].
    /// </summary>
    /// <value>
    /// <c>true</c> if [ventilation fan power based on flate rate]; otherwise, <c>false</c>.
    /// </value>
    public bool VentilationFanPowerBasedOnFlateRate { get; private set; }

    /// <summary>
    /// Gets a value indicating whether [shading based on flate rate].
    /// </summary>
    /// <value>
    /// <c>true</c> if [shading based on flate rate]; otherwise, <c>false</c>.
    /// </value>
    public bool ShadingBasedOnFlateRate { get; private set; }

    /// <summary>
    /// Gets a value indicating whether [shading obstruction according to geometry].
    /// </summary>
    /// <value>
    ///   <c>true</c> if [shading obstruction according to geometry]; otherwise, <c>false</c>.
    /// </value>
    public bool? ShadingObstructionAccordingToGeometry { get; private set; }

    /// <summary>
    /// Gets the building section.
    /// </summary>
    /// <returns>The building section.</returns>
    public XElement GetBuildingSection()
    {
      // The element order in the output follows the order of the Add calls below, and the child
      // sections come last.
      XElement buildingSection = new XElement("Building");
      int buildingType;
      // This must run before anything that reads IsResidential or IsNonResidential, because both
      // depend on BuildingType, which is 0 until it is assigned here.
      GetAggregatedRoomOrganisationData(out buildingType);
      BuildingType = buildingType;
      buildingSection.Add(new XElement("Type", BuildingType));

      bool isExistingBuilding = BuildingDesignConditions.IsExistingBuilding;
      // Booleans are written as 1 or 0 throughout, not as true or false.
      buildingSection.Add(new XElement("ExistingBuilding", (isExistingBuilding ? 1 : 0)));

      // YearManufacture is only emitted for existing buildings; new buildings omit the element
      // entirely.
      if (isExistingBuilding)
      {
        int yearOfBuild = BuildingDesignConditions.YearOfBuild;
        buildingSection.Add(new XElement("YearManufacture", yearOfBuild));
      }

      // Reset the flags on every call so a second call cannot keep values from an earlier building
      // classification.
      IsApartmentBuilding = false;
      IsApartment = false;
      if (IsResidential)
      {
        // The code depends only on BuildingStyle, for example RowHouse gives 1 and
        // ApartmentBuilding gives 3.
        int residentialType = GetResidentialType(BuildingDesignConditions.BuildingStyle);
        IsApartmentBuilding = BuildingDesignConditions.BuildingStyle == BuildingStyle.ApartmentBuilding;
        buildingSection.Add(new XElement("TypeWoning", residentialType));

        // NumberOfResidence is only written for the ApartmentBuilding style, using the apartment
        // count of the current variant.
        if (IsApartmentBuilding)
        {
          // apartment building
          int numberOfApartments = Building.NumberOfApartments(Calculation.CurrentProject.CurrentVariant);
          buildingSection.Add(new XElement("NumberOfResidence", numberOfApartments));
        }

        // BouwType, like TypeWoning, only appears for residential or mixed buildings.
        int buildType = GetBuildType(BuildingDesignConditions.BuildType);
        buildingSection.Add(new XElement("BouwType", buildType));
      }

      double buildingLenth = (double) Building.BuildingLength;
      buildingSection.Add(new XElement("LengteGebouw", buildingLenth));

      double buildingWidth = (double) Building.BuildingWidth;
      buildingSection.Add(new XElement("BreedteGebouw", buildingWidth));

      double buildingHeight = (double) Building.BuildingHeight;
      buildingSection.Add(new XElement("HoogteGebouw", buildingHeight));

      // Gebouwtype carries the shape code, and exactly one shape-specific element follows it:
      // TypeGebouwKap, TypeGebouwPlat or GevelType.
      BuildingShapeType buildingShapeType = BuildingDesignConditions.BuildingShapeType;
      buildingSection.Add(new XElement("Gebouwtype", GetBuildingShapeType(buildingShapeType)));
      switch (buildingShapeType)
      {
        case BuildingShapeType.BuildingWithHood:
          {
            int buildingWithHoodType = GetBuildingWithHoodType(BuildingDesignConditions.BuildingWithHoodType);
            buildingSection.Add(new XElement("TypeGebouwKap", buildingWithHoodType));
            break;
          }
        case BuildingShapeType.BuildingWithoutHood:
          {
            int buildingWithoutHoodType = GetBuildingWithoutHoodType(BuildingDesignConditions.BuildingWithoutHoodType);
            buildingSection.Add(new XElement("TypeGebouwPlat", buildingWithoutHoodType));
            break;
          }
        case BuildingShapeType.MultiStoreyBuilding:
          {
            int facadeType = GetFacadeType(BuildingDesignConditions.FacadeType);
            buildingSection.Add(new XElement("GevelType", facadeType));
            break;
          }
        // GetBuildingShapeType has already thrown for any other shape, so the export stops there
        // before reaching this branch.
        default:
          throw new ArgumentOutOfRangeException();
      }

      // The flat-rate U-value setting only takes effect for existing buildings; for a new building
      // with the setting on, 0 is written.
      bool uValueOnFlatRateBasis = isExistingBuilding && ProjectSettings.EpgCalculationSettings.UValueBasedOnFlatRate;
      buildingSection.Add(new XElement("UValueOnFlatRateBasis", (uValueOnFlatRateBasis ? 1 : 0)));

      bool psiValueOnFlatRateBasis = ProjectSettings.EpgCalculationSettings.PsiValueBasedOnFlatRate;
      buildingSection.Add(new XElement("PsiValueOnFlatRateBasis", (psiValueOnFlatRateBasis ? 1 : 0)));

      // UraamForfaitair is 0 for the detailed window U-value calculation and 1 for flat rate.
      buildingSection.Add(new XElement("UraamForfaitair", GetUValueWindowCalculationType(ProjectSettings.EpgCalculationSettings.UValueWindowCalculationType)));
      // LightingOnFlatRateBasis is written for non-residential and mixed buildings only.
      if (IsNonResidential)
      {
        bool lightingPowerBasedOnFlatRate = ProjectSettings.EpgCalculationSettings.LightingPowerBasedOnFlatRate;
        buildingSection.Add(new XElement("LightingOnFlatRateBasis", (lightingPowerBasedOnFlatRate ? 1 : 0)));
      }
      // Stored on the instance as well as written, so child exporters created later in this method
      // can read it.
      VentilationFanPowerBasedOnFlateRate = ProjectSettings.EpgCalculationSettings.FanPowerBasedOnFlatRate;
      buildingSection.Add(new XElement("VentilatorVermogenForfaitair", (VentilationFanPowerBasedOnFlateRate ? 1 : 0)));

      ShadingBasedOnFlateRate = ProjectSettings.EpgCalculationSettings.ShadingBasedOnFlatRate;
      ShadingObstructionTypeForFlatRate shadingObstructionType = ProjectSettings.EpgCalculationSettings.ShadingObstructionTypeForFlatRate;
      // ShadingObstructionAccordingToGeometry stays null when shading is not flat-rate; otherwise
      // it is true only for the AccordingToGeometry obstruction type.
      ShadingObstructionAccordingToGeometry = null;
      if (ShadingBasedOnFlateRate)
      {
        ShadingObstructionAccordingToGeometry = shadingObstructionType == ShadingObstructionTypeForFlatRate.AccordingToGeometry;
      }
      // See GetShadingType: flat-rate shading maps the obstruction type to 1, 2, 3, 4 or 6, and
      // non-flat-rate shading gives 5.
      buildingSection.Add(new XElement("OpgaveBeschaduwing", GetShadingType(ShadingBasedOnFlateRate, shadingObstructionType)));

      // The floor mass and open-ceiling elements are only written for non-residential or mixed
      // buildings.
      if (IsNonResidential)
      {
        // floor construction
        FloorConstructionMassType floorConstructionMassType = BuildingDesignConditions.FloorConstructionMassType;
        int massType;
        bool hasOpenCeiling;
        DetermineFloorConstructionMassType(floorConstructionMassType, out massType, out hasOpenCeiling);
        buildingSection.Add(new XElement("MassaVloerConstructie", massType));
        buildingSection.Add(new XElement("OpenPlafond", (hasOpenCeiling ? 1 : 0)));
      }

      // Each child section below is an element that can be empty when the matching collection has
      // no items; they are appended in this fixed order.
      XElement heatingSystemsSection = GetHeatingSystemsSection();
      buildingSection.Add(heatingSystemsSection);

      XElement coolingSystemsSection = GetCoolingSystemsSection();
      buildingSection.Add(coolingSystemsSection);

      XElement dhwSystemsSection = GetDhwSystemsSection();
      buildingSection.Add(dhwSystemsSection);

      XElement ventilationSystemsSection = GetVentilationSystemsSection();
      buildingSection.Add(ventilationSystemsSection);

      XElement solarSystemsSection = GetSolarSystemsSection();
      buildingSection.Add(solarSystemsSection);

      XElement energyBuildingSection = GetEnergyBuildingSection();
      buildingSection.Add(energyBuildingSection);

      XElement unheatedSpacesSection = GetUnheatedSpacesSection();
      buildingSection.Add(unheatedSpacesSection);

      XElement sunspacesSection = GetSunspacesSection();
      buildingSection.Add(sunspacesSection);

      // Constructions are gathered last, from the building parts of all zones, unheated spaces and
      // sunspaces.
      XElement constructionsSection = GetConstructionsSection();
      buildingSection.Add(constructionsSection);

      return buildingSection;
    }

    /// <summary>
    /// Turns the shading choice into the export code. With flat-rate shading the obstruction type
    /// picks the code, for example ConservativeObstruction gives 3. Without flat-rate shading the
    /// result is always 5, and the obstruction type is not checked, so an unlisted value only
    /// throws when flat rate is on.
    /// </summary>
    private static int GetShadingType(bool shadingBasedOnFlateRate, ShadingObstructionTypeForFlatRate shadingObstructionType)
    {
      int shadingType;
      if (shadingBasedOnFlateRate)
      {
        switch ( shadingObstructionType )
        {
          case ShadingObstructionTypeForFlatRate.AccordingToGeometry:
            shadingType = 4;
            break;
          case ShadingObstructionTypeForFlatRate.MinimalObstruction:
            shadingType = 1;
            break;
          case ShadingObstructionTypeForFlatRate.FullObstruction:
            shadingType = 2;
            break;
          case ShadingObstructionTypeForFlatRate.ConservativeObstruction:
            shadingType = 3;
            break;
          case ShadingObstructionTypeForFlatRate.UserDefinedShadingReductionFactors:
            shadingType = 6;
            break;
          default:
            throw new ArgumentOutOfRangeException("shadingObstructionType");
        }
      }
      else
      {
        shadingType = 5;
      }
      return shadingType;
    }

    /// <summary>
    /// Maps the building shape to 1 for BuildingWithHood, 2 for BuildingWithoutHood and 3 for
    /// MultiStoreyBuilding. Any other value throws.
    /// </summary>
    private static int GetBuildingShapeType(BuildingShapeType buildingShapeType)
    {
      int buildingShape;
      switch (buildingShapeType)
      {
        case BuildingShapeType.BuildingWithHood:
          buildingShape = 1;
          break;
        case BuildingShapeType.BuildingWithoutHood:
          buildingShape = 2;
          break;
        case BuildingShapeType.MultiStoreyBuilding:
          buildingShape = 3;
          break;
        default:
          throw new ArgumentOutOfRangeException("buildingShapeType");
      }
      return buildingShape;
    }

    /// <summary>
    /// Creates one CoolingSystemExport per cooling system in the calculation support and adds its
    /// element, keeping the support order.
    /// </summary>
    private XElement GetCoolingSystemsSection()
    {
      XElement coolingSystemsSection = new XElement("CoolingSystems");

      foreach (EpgCoolingSystem epgCoolingSystem in Calculation.Support.CoolingSystems)
      {
        CoolingSystemExport coolingSystemExport = new CoolingSystemExport(this, epgCoolingSystem);
        XElement coolingSystemSection = coolingSystemExport.GetCoolingSystemSection();
        coolingSystemsSection.Add(coolingSystemSection);
      }

      return coolingSystemsSection;
    }

    /// <summary>
    /// Solar collectors and photovoltaic systems share the one ZonneEnergieSystemen element, with
    /// all collectors added before all PV systems.
    /// </summary>
    private XElement GetSolarSystemsSection()
    {
      XElement solarSystemsSection = new XElement("ZonneEnergieSystemen");

      // solarcollectors
      foreach (EpgSolarSystem epgSolarSystem in Calculation.Support.SolarSystems)
      {
        SolarSystemExport solarSystemExport = new SolarSystemExport(this, epgSolarSystem);
        XElement solarSystemSection = solarSystemExport.GetSolarSystemSection();
        solarSystemsSection.Add(solarSystemSection);
      }

      // photovoltaic systems
      foreach (EpgPvSystem epgPvSystem in Calculation.Support.PvSystems)
      {
        PvSystemExport pvSystemExport = new PvSystemExport(this, epgPvSystem);
        XElement pvSystemSection = pvSystemExport.GetPvSystemSection();
        solarSystemsSection.Add(pvSystemSection);
      }

      return solarSystemsSection;
    }

    /// <summary>
    /// Builds one element per ventilation system of the calculation support; with none, the section
    /// is written empty.
    /// </summary>
    private XElement GetVentilationSystemsSection()
    {
      XElement ventilationSystemsSection = new XElement("VentilationSystems");

      foreach (EpgVentilationSystem epgVentilationSystem in Calculation.Support.VentilationSystems)
      {
        VentilationSystemExport dhwSystemExport = new VentilationSystemExport(this, epgVentilationSystem);
        XElement ventilationSystemSection = dhwSystemExport.GetVentilationSystemSection();
        ventilationSystemsSection.Add(ventilationSystemSection);
      }

      return ventilationSystemsSection;
    }

    /// <summary>
    /// Builds the TapwaterSystemen section, with one child per domestic hot water system of the
    /// calculation support, in that order.
    /// </summary>
    private XElement GetDhwSystemsSection()
    {
      XElement dhwSystemsSection = new XElement("TapwaterSystemen");

      foreach (EpgDhwSystem epgDhwSystem in Calculation.Support.DhwSystems)
      {
        DhwSystemExport dhwSystemExport = new DhwSystemExport(this, epgDhwSystem);
        XElement dhwSystemSection = dhwSystemExport.GetDhwSystemSection();
        dhwSystemsSection.Add(dhwSystemSection);
      }

      return dhwSystemsSection;
    }

    /// <summary>
    /// Builds the HeatingSystems section, with one child per heating system, each produced by a
    /// HeatingSystemExport that gets this instance.
    /// </summary>
    private XElement GetHeatingSystemsSection()
    {
      XElement heatingSystemsSection = new XElement("HeatingSystems");

      foreach (EpgHeatingSystem epgHeatingSystem in Calculation.Support.HeatingSystems)
      {
        HeatingSystemExport heatingSystemExport = new HeatingSystemExport(this, epgHeatingSystem);
        XElement heatingSystemSection = heatingSystemExport.GetHeatingSystemSection();
        heatingSystemsSection.Add(heatingSystemSection);
      }

      return heatingSystemsSection;
    }

    /// <summary>
    /// Splits the combined enum into a mass class from 1 to 4 and an open-ceiling flag. For
    /// example, HeavyMassOpenCeiling gives mass type 3 with an open ceiling. Thermal mass only
    /// appears with an open ceiling. Any value not listed throws.
    /// </summary>
    private static void DetermineFloorConstructionMassType(FloorConstructionMassType floorConstructionMassType, out int massType, out bool hasOpenCeiling)
    {
      switch (floorConstructionMassType)
      {
        case FloorConstructionMassType.LightMassClosedCeiling:
          {
            massType = 1;
            hasOpenCeiling = false;
            break;
          }
        case FloorConstructionMassType.LightMassOpenCeiling:
          {
            massType = 1;
            hasOpenCeiling = true;
            break;
          }
        case FloorConstructionMassType.MediumMassClosedCeiling:
          {
            massType = 2;
            hasOpenCeiling = false;
            break;
          }
        case FloorConstructionMassType.MediumMassOpenCeiling:
          {
            massType = 2;
            hasOpenCeiling = true;
            break;
          }
        case FloorConstructionMassType.HeavyMassClosedCeiling:
          {
            massType = 3;
            hasOpenCeiling = false;
            break;
          }
        case FloorConstructionMassType.HeavyMassOpenCeiling:
          {
            massType = 3;
            hasOpenCeiling = true;
            break;
          }
        case FloorConstructionMassType.ThermalMassOpenCeiling:
          {
            massType = 4;
            hasOpenCeiling = true;
            break;
          }
        default:
          throw new ArgumentOutOfRangeException("floorConstructionMassType");
      }
    }

    /// <summary>
    /// Maps the facade type to 1 to 4 in declaration order, from StandardFacade to
    /// DoubleSkinFacadeWithContinuousGap; any other value throws.
    /// </summary>
    private static int GetFacadeType(FacadeType facadeType)
    {
      switch (facadeType)
      {
          case FacadeType.StandardFacade:
              return 1;
          case FacadeType.InternalGallery:
              return 2;
          case FacadeType.DoubleSkinFacadeWithInterruptedGap:
              return 3;
          case FacadeType.DoubleSkinFacadeWithContinuousGap:
              return 4;
          default:
              throw new ArgumentOutOfRangeException("facadeType");
      }
  }

    /// <summary>
    /// Unknown is exported with the same code as MixedHeavy (1); MixedLight gives 2 and WoodFramed
    /// gives 3.
    /// </summary>
    private static int GetBuildType(BuildType buildType)
    {
      switch (buildType)
      {
          case BuildType.MixedHeavy:
          case BuildType.Unknown:
              return 1;
          case BuildType.MixedLight:
              return 2;
          case BuildType.WoodFramed:
              return 3;
          default:
              throw new ArgumentOutOfRangeException("buildType");
      }
  }

    /// <summary>
    /// Maps buildings with a pitched roof: MiddleRow 1, CornerRow 2, DetachedWithPointedRoof 3,
    /// DetachedWithSemiFlatRoof 4; any other value throws.
    /// </summary>
    private static int GetBuildingWithHoodType(BuildingWithHoodType buildingType)
    {
      switch (buildingType)
      {
          case BuildingWithHoodType.MiddleRow:
              return 1;
          case BuildingWithHoodType.CornerRow:
              return 2;
          case BuildingWithHoodType.DetachedWithPointedRoof:
              return 3;
          case BuildingWithHoodType.DetachedWithSemiFlatRoof:
              return 4;
          default:
              throw new ArgumentOutOfRangeException("buildingType");
      }
  }

    /// <summary>
    /// Maps buildings without a hood: MiddleRow 1, CornerRow 2, Detached 3; any other value throws.
    /// </summary>
    private static int GetBuildingWithoutHoodType(BuildingWithoutHoodType buildingType)
    {
      switch (buildingType)
      {
          case BuildingWithoutHoodType.MiddleRow:
              return 1;
          case BuildingWithoutHoodType.CornerRow:
              return 2;
          case BuildingWithoutHoodType.Detached:
              return 3;
          default:
              throw new ArgumentOutOfRangeException("buildingType");
      }
  }

    /// <summary>
    /// Groups the styles into three codes: single houses (detached, semi-detached, row) give 1,
    /// apartments with two to four or more neighbours give 2, and a whole apartment building gives
    /// 3.
    /// </summary>
    private static int GetResidentialType(BuildingStyle residentialType)
    {
      switch (residentialType)
      {
          case BuildingStyle.Detached:
          case BuildingStyle.SemiDetached:
          case BuildingStyle.RowHouse:
              return 1;
          case BuildingStyle.ApartmentTwoNeighbors:
          case BuildingStyle.ApartmentThreeNeighbors:
          case BuildingStyle.ApartmentFourOrMoreNeighbors:
              return 2;
          case BuildingStyle.ApartmentBuilding:
              return 3;
          default:
              throw new ArgumentOutOfRangeException("residentialType");
      }
  }

    /// <summary>
    /// Window U-value calculation: Detailed gives 0 and FlatRate gives 1; any other value throws.
    /// </summary>
    private static int GetUValueWindowCalculationType(UValueWindowCalculationType uValueWindowCalculationType)
    {
      switch (uValueWindowCalculationType)
      {
          case UValueWindowCalculationType.Detailed:
              return 0;
          case UValueWindowCalculationType.FlatRate:
              return 1;
          default:
              throw new ArgumentOutOfRangeException("uValueWindowCalculationType");
      }
  }

    /// <summary>
    /// Uses the sunspace list cached in the constructor, one SunspaceExport per entry.
    /// </summary>
    private XElement GetSunspacesSection()
    {
      XElement sunspacesSection = new XElement("SunSpaces");
      foreach (EpgSunspace epgSunspace in Sunspaces)
      {
        SunspaceExport sunspaceExport = new SunspaceExport(this, epgSunspace);
        XElement sunspaceSection = sunspaceExport.GetSunspaceSection();
        sunspacesSection.Add(sunspaceSection);
      }
      return sunspacesSection;
    }

    /// <summary>
    /// Uses the unheated-space list cached in the constructor, one UnheatedSpaceExport per entry.
    /// </summary>
    private XElement GetUnheatedSpacesSection()
    {
      XElement unheatedSpacesSection = new XElement("UnheatedSpaces");
      foreach (EpgUnheatedSpace epgUnheatedSpace in UnheatedSpaces)
      {
        UnheatedSpaceExport unheatedSpaceExport = new UnheatedSpaceExport(this, epgUnheatedSpace);
        XElement unheatedSpaceSection = unheatedSpaceExport.GetUnheatedSpaceSection();
        unheatedSpacesSection.Add(unheatedSpaceSection);
      }
      return unheatedSpacesSection;
    }

    private XElement GetEnergyBuildingSection()
    {
      XElement energyBuildingSection = new XElement("EnergyBuilding");
      XElement calculationZonesSection = new XElement("CalculationZones");
      // The zones element has no parent yet, so it is attached itself rather than copied, and
      // zones added to it below still appear under EnergyBuilding.
      energyBuildingSection.Add(calculationZonesSection);

      foreach (EpgZone zone in Zones)
      {
        ZoneExport zoneExport = new ZoneExport(this, zone);
        XElement zoneSection = zoneExport.GetZoneSection();
        calculationZonesSection.Add(zoneSection);
      }

      return energyBuildingSection;
    }

    private XElement GetConstructionsSection()
    {
      XElement constructionsSection = new XElement("Constructions");
      // Collects the building parts of every zone, unheated space and sunspace in that order; a
      // part reached from more than one of them appears more than once here.
      IEnumerable<BuildingPart> allBuildingParts =
        Zones.SelectMany(zone => zone.GetBuildingParts()).
          Concat(UnheatedSpaces.SelectMany(space => space.GetBuildingParts())).
            Concat(Sunspaces.SelectMany(space => space.GetBuildingParts()));
      // The query is lazy: each part is only resolved when the foreach below enumerates it, so a
      // part without a construction throws during that loop.
      IEnumerable<LibraryItem<ConstructionData>> constructions =
        allBuildingParts.Select(part =>
          {
            LibraryItem<ConstructionData> construction = part.GetActualConstruction(Calculation.CurrentProject.CurrentVariant);
            if ( construction == null )
            {
              // A building part with no construction in the current variant stops the whole export
              // with an EpgCalculationException that names the part.
              throw new EpgCalculationException(string.Format(EpgCalculationResources.BuildingPartWithoutConstruction, part), this);
            }
            return construction;
          }).Distinct();
      foreach (LibraryItem<ConstructionData> construction in constructions)
      {
        if ( construction != null )
        {
          ConstructionExport constructionExport = new ConstructionExport(this, construction);
          XElement layeredConstructionProfileSection;
          XElement constructionSection = constructionExport.GetConstructionSection(out layeredConstructionProfileSection);
          constructionsSection.Add(constructionSection);
          // When a construction also yields a layered profile, that profile is added right after
          // its construction element.
          if ( layeredConstructionProfileSection != null )
          {
            constructionsSection.Add(layeredConstructionProfileSection);
          }
        }
      }
      return constructionsSection;
    }

    /// <summary>
    /// Walks the rooms as a small state machine: 0 means no room seen yet, 1 means residential
    /// only, 2 means non-residential only and 3 means both. Null rooms are skipped. Residency is
    /// judged per room for the current variant. For example, rooms residential, residential,
    /// non-residential give 1, 1 and then 3, and the loop stops at 3.
    /// </summary>
    private void GetAggregatedRoomOrganisationData(out int buildingType)
    {
      buildingType = 0;
      foreach (Room room in Rooms)
      {
        // We don't use the Zone-Room relation; instead we determine the room organization for the building as a whole
        if (room != null)
        {
          switch (buildingType)
          {
            case 0:
              {
                // The first non-null room fixes the start state: 1 if it is residential, otherwise
                // 2.
                buildingType = room.IsResidential(Calculation.CurrentProject.CurrentVariant) ? 1 : 2;
                break;
              }
            case 1:
              {
                // A residential-only building turns mixed as soon as a non-residential room
                // appears.
                if (!room.IsResidential(Calculation.CurrentProject.CurrentVariant))
                {
                  buildingType = 3;
                }
                break;
              }
            case 2:
              {
                // A non-residential-only building turns mixed as soon as a residential room
                // appears.
                if (room.IsResidential(Calculation.CurrentProject.CurrentVariant))
                {
                  buildingType = 3;
                }
                break;
              }
          }
          if (buildingType == 3)
          {
            break; // the building has both residential and non residential rooms: no need to look further
          }
        }
      }

      // Edge case: building without rooms - treat the building as both residential and non residential
      if (buildingType == 0)
      {
        // No rooms, or only null rooms, gives type 3, so both the residential and the
        // non-residential elements are written.
        buildingType = 3;
      }
    }
  }
}
