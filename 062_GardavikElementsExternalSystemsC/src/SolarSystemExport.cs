/*
 * Serializes one solar energy system into the XML tree of an EPG calculation input. It builds a
 * "ZonneEnergieSysteem" element with a "Zonnecollector" child and, for PVT systems only, a
 * "Zonnepaneel" child. Model enums are turned into the integer codes written to the XML by private
 * switch helpers. Most helpers throw ArgumentOutOfRangeException on a value they do not map, so
 * one unexpected enum value stops the whole export. Shading elements depend on the project's EPG
 * calculation settings, which are reached through the parent building export. LINQ to XML keeps
 * children in the order they are added, so the order of Add calls is the element order in the
 * output.
 */
using System;
using System.Xml.Linq;
using log4net;
using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
  internal class SolarSystemExport
  {
    /// <summary>
    /// One logger shared by all instances, used only for the invalid PVT type warning in
    /// GetSolarSystemSection.
    /// </summary>
    private static readonly ILog Logger = LogManager.GetLogger(typeof (SolarSystemExport));

        #region constructors

    /// <summary>
    /// Everything the export needs is resolved here, once, from the parent chain and the
    /// calculation support, so GetSolarSystemSection can be called without further setup.
    /// </summary>
    public SolarSystemExport(BuildingExport parentExport, EpgSolarSystem solarSystem)
    {
      ParentExport = parentExport;
      // The calculation sits three ParentExport levels above this export, and the project, variant
      // and numbering support are all reached through it.
      Calculation = ParentExport.ParentExport.ParentExport.Calculation;
      SolarSystem = solarSystem;
      // The support object supplies the number written as "Number", so the same EpgSolarSystem
      // gets the same number wherever it is referenced.
      SolarSystemNumber = Calculation.Support.GetUniqueEpgSolarSystemNumber(SolarSystem);

      // These three flags are evaluated against the project's current variant at construction
      // time, so a later change of variant is not reflected in them.
      IsResidential = Calculation.Support.CalculatedBuilding.IsResidential(Calculation.CurrentProject.CurrentVariant);
      IsNonResidential = Calculation.Support.CalculatedBuilding.IsNonResidential(Calculation.CurrentProject.CurrentVariant);
      IsExistingBuilding = Calculation.Support.CalculatedBuilding.IsExisting(Calculation.CurrentProject.CurrentVariant);
    }

        #endregion

        #region properties

    public BuildingExport ParentExport { get; private set; }

    public EpgCalculation Calculation { get; private set; }

    public EpgSolarSystem SolarSystem { get; private set; }

    public int SolarSystemNumber { get; private set; }

    public bool IsResidential { get; private set; }
    public bool IsNonResidential { get; private set; }
    public bool IsExistingBuilding { get; private set; }

        #endregion

    /// <summary>
    /// Builds the complete system element in a fixed order: number and type codes, the PVT flag and
    /// PVT type, orientation and slope, shading, the collector section, and finally the PV section
    /// when the system is PVT. Mapping helpers throw on unmapped enum values, so no partial element
    /// is returned in that case.
    /// </summary>
    public XElement GetSolarSystemSection()
    {
      var solarSystemElement = new XElement("ZonneEnergieSysteem");

      solarSystemElement.Add(new XElement("Number", SolarSystemNumber));

            // Boiler use maps DhwBoiler to 1, RoomHeatingBoiler to 2 and CombiBoiler to 3.
            int systemType = GetSolarSystemUse(SolarSystem.SolarBoilerUse);
            solarSystemElement.Add(new XElement("Type", systemType));

            // Reheating maps External to 1, IntegratedGas to 2 and IntegratedElectrical to 3. Note
            // that GetReheatingOperationMode uses a different numbering for the same enum.
            int reheatingType = GetSolarSystemReheatingType(SolarSystem.ReheatingType);
            solarSystemElement.Add(new XElement("TypeZonneboiler", reheatingType));

            bool isPvtSystem = SolarSystem.IsPvtSystem;
            // Booleans are written as 1 or 0 throughout this export rather than as XML true or
            // false.
            solarSystemElement.Add(new XElement("PVTSysteem", isPvtSystem ? 1 : 0));

            SolarCollectorType collectorType = SolarSystem.CollectorType;
            SolarCollectorCover coverType = SolarSystem.CollectorCover;

            // TypePVT is written for every system, PVT or not, and is derived from collector type
            // and cover. For example, FlatPlate with Glass gives 1, and FlatPlate with None gives
            // 2.
            int pvtType = GetPvtType(collectorType, coverType);
            // GetPvtType returns 0 for combinations it does not support, such as EvacuatedTube or
            // a Plastic cover. Those combinations are logged and replaced by 1, the glass-covered
            // flat plate code, so the export continues instead of failing.
            if (pvtType == 0)
            {
                Logger.Warn(string.Format("{0} heeft een ongeldig PVT-type; de berekening gaat uit van een met enkel glas afgedekt systeem", SolarSystem));
                pvtType = 1;
            }
            solarSystemElement.Add(new XElement("TypePVT", pvtType));

            double collectorOrientation = SolarSystem.CollectorOrientation;
            solarSystemElement.Add(new XElement("Orientatie", collectorOrientation));

            double collectorSlope = SolarSystem.CollectorSlope;
            solarSystemElement.Add(new XElement("Hellingshoek", collectorSlope));

            // May add nothing at all, depending on the shading settings, so the element after the
            // slope is not always a shading element.
            AddShadingElements(solarSystemElement);

            // Solar collector stuff
            solarSystemElement.Add(GetSolarCollectorSection(SolarSystem));

            // The PV panel section is only meaningful for combined PV-thermal systems, so plain
            // thermal systems get only the collector section.
            if (isPvtSystem)
            {
                solarSystemElement.Add(GetPvSection(SolarSystem));
            }

            return solarSystemElement;
        }

        #region getting emission type depedent elements

        /// <summary>
        /// When shading is not flat rate, or the flat-rate obstruction type is AccordingToGeometry,
        /// a fixed reduction factor of 1.0 is written and the method returns. MinimalObstruction
        /// instead writes obstruction type 1. Any other flat-rate obstruction type adds no shading
        /// element.
        /// </summary>
        private void AddShadingElements(XElement solarSystemElement)
        {
            EpgCalculationSettings calculationSettings = ParentExport.ProjectSettings.EpgCalculationSettings;

            bool shadingBasedOnFlatRate = calculationSettings.ShadingBasedOnFlatRate;

            ShadingObstructionTypeForFlatRate shadingObstructionType = calculationSettings.ShadingObstructionTypeForFlatRate;

            if (!shadingBasedOnFlatRate || shadingObstructionType == ShadingObstructionTypeForFlatRate.AccordingToGeometry)
            {
                var xElement = new XElement("SchaduwReductieFactor", 1.0);
                solarSystemElement.Add(xElement);
                return;
            }

            if (shadingObstructionType == ShadingObstructionTypeForFlatRate.MinimalObstruction)
            {
                solarSystemElement.Add(new XElement("TypeBelemmering", 1));
            }
        }

        #endregion

        #region writing PV

        /// <summary>
        /// Each of the two optional inputs is written as a flag followed by either the user value
        /// or a derived code, never both. For example, a user-defined peak power writes
        /// PiekVermogenBekend 1 and PiekVermogen, and omits TypeCel.
        /// </summary>
        private static XElement GetPvSection(EpgSolarSystem solarSystem)
        {
            var pvSectie = new XElement("Zonnepaneel");

            bool hasUserDefinedReductionFraction = solarSystem.PvtHasUserDefinedReductionFraction;
            // A user-defined reduction fraction replaces the building-integration code. The
            // ventilation type is therefore only mapped, and only able to throw, when no fraction
            // is given.
            pvSectie.Add(new XElement("AfwijkendeOpbrengstFactor", hasUserDefinedReductionFraction ? 1 : 0));
            if (hasUserDefinedReductionFraction)
            {
                double userDefinedReductionFraction = solarSystem.PvtUserDefinedReductionFraction;
                pvSectie.Add(new XElement("OpbrengstFactor", userDefinedReductionFraction));
            }
            else
            {
                int ventilationType = GetPvtVentilationType(solarSystem.PvtVentilationType);
                pvSectie.Add(new XElement("BouwIntegratie", ventilationType));
            }

            bool hasUserDefinedPeakPower = solarSystem.PvtHasUserDefinedPeakPower;
            // The cell type is only needed to derive the peak power, so it is skipped when the
            // user supplies the peak power directly.
            pvSectie.Add(new XElement("PiekVermogenBekend", hasUserDefinedPeakPower ? 1 : 0));
            if (hasUserDefinedPeakPower)
            {
                double peakPower = solarSystem.PvtUserDefinedPeakPower;
                pvSectie.Add(new XElement("PiekVermogen", peakPower));
            }
            else
            {
                int cellType = GetPvtCellType(solarSystem.PvtType);
                pvSectie.Add(new XElement("TypeCel", cellType));
            }

            double pvtArea = solarSystem.PvtArea;
            // Panel area is written in every case, because neither flag replaces it.
            pvSectie.Add(new XElement("OppervlaktePanelen", pvtArea));

            return pvSectie;
        }

        /// <summary>
        /// Internal rather than private, so other code in this assembly can reuse the same cell
        /// type numbering of 1 to 6. Any other PhotoVoltaicType throws.
        /// </summary>
        internal static int GetPvtCellType(PhotoVoltaicType photoVoltaicType)
        {
            switch (photoVoltaicType)
            {
                case PhotoVoltaicType.MonoCrystallineSilicon:
                    return 1;
                case PhotoVoltaicType.MultiCrystallineSilicon:
                    return 2;
                case PhotoVoltaicType.AmorphousSiliconWithSingleJunction:
                    return 3;
                case PhotoVoltaicType.AmorphousSiliconWithMultipleJunctions:
                    return 4;
                case PhotoVoltaicType.CopperIndiumGalliumDiselenide:
                    return 5;
                case PhotoVoltaicType.CadmiumTelluride:
                    return 6;
                default:
                    throw new ArgumentOutOfRangeException("photoVoltaicType");
            }
        }

        /// <summary>
        /// Maps ventilation from NotVentilated as 1 to StronglyVentilated as 3. Used only when no
        /// user-defined reduction fraction is present.
        /// </summary>
        internal static int GetPvtVentilationType(PhotoVoltaicVentilationType pvtVentilationType)
        {
            switch (pvtVentilationType)
            {
                case PhotoVoltaicVentilationType.NotVentilated:
                    return 1;
                case PhotoVoltaicVentilationType.ModeratelyVentilated:
                    return 2;
                case PhotoVoltaicVentilationType.StronglyVentilated:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException("pvtVentilationType");
            }
        }

        #endregion

        #region writing Solar Collector

        /// <summary>
        /// The element set depends on the calculation method and the auxiliary-energy flags. Any
        /// method other than MethodA or MethodB throws.
        /// </summary>
        private static XElement GetSolarCollectorSection(EpgSolarSystem solarSystem)
        {
            var collectorSectie = new XElement("Zonnecollector");

            double collectorArea = solarSystem.CollectorArea;
            // Area, label flag and both storage volumes are written before the method split, so
            // they appear for method A and method B alike.
            collectorSectie.Add(new XElement("CollectorOppervlakte", collectorArea));

            bool compliesToSolarLabel = solarSystem.CompliesToSolarLabel;
            collectorSectie.Add(new XElement("ZonnekeurLabel", compliesToSolarLabel ? 1 : 0));

            double storageTankVolume = solarSystem.StorageTankVolume;
            collectorSectie.Add(new XElement("VolumeOpslagvat", storageTankVolume));

            double storageTankVolumeUsedForReheating = solarSystem.StorageTankVolumeUsedForReheating;
            collectorSectie.Add(new XElement("VolumeOpslagvatNaverwarmer", storageTankVolumeUsedForReheating));

            SolarBoilerCalculationMethod calculationMethod = solarSystem.CalculationMethod;
            // GetCalculationMethod throws for any method other than A or B, so an unknown method
            // is rejected here before the switch below is reached.
            collectorSectie.Add(new XElement("Methode", GetCalculationMethod(calculationMethod)));

            switch (calculationMethod)
            {
                case SolarBoilerCalculationMethod.MethodA:
                    // The flag is inverted: a flat-rate energy emission writes 0, and a declared
                    // annual solar contribution writes 1.
                    collectorSectie.Add(new XElement("OpgaveJaarlijkseZonbijdrage", solarSystem.EnergyEmissionBasedOnFlatRate ? 0 : 1));
                    // Without integrated reheating, method A omits the storage tank location.
                    // Method B always writes it.
                    if (solarSystem.ReheatingType != SolarBoilerReheatingType.External)
                    {
                        collectorSectie.Add(new XElement("PlaatsOpslagvat", GetStorageTankLocation(solarSystem.StorageTankLocation)));
                    }

                    // Method A writes the emission and heat storage contribution values only when
                    // the model marks them relevant. Either element can be absent even though the
                    // method is A.
                    if (solarSystem.EnergyEmissionIsRelevant)
                    {
                        collectorSectie.Add(new XElement("EnergieafgifteUitgang", solarSystem.EnergyEmission));
                    }

                    if (solarSystem.EnergyContributionHeatStorageIsRelevant)
                    {
                        collectorSectie.Add(new XElement("NaverwarmerBijdrage", solarSystem.EnergyContributionHeatStorage));
                    }
                    break;
                case SolarBoilerCalculationMethod.MethodB:
                    //Collector stuff

                    int collectorType = GetCollectorType(solarSystem.CollectorType);
                    collectorSectie.Add(new XElement("TypeCollector", collectorType));

                    // The cover is coded with 0 for None, unlike most other mappings here, which
                    // start at 1.
                    int cover = GetCover(solarSystem.CollectorCover);
                    collectorSectie.Add(new XElement("Afdekking", cover));

                    bool collectorIsSpectrallySelective = solarSystem.CollectorIsSpectrallySelective;
                    collectorSectie.Add(new XElement("SpectraalSelectief", collectorIsSpectrallySelective ? 1 : 0));

                    bool pipesAreInsulated = solarSystem.PipesAreInsulated;
                    collectorSectie.Add(new XElement("LeidingenGeisoleerd", pipesAreInsulated ? 1 : 0));

                    // For method B with external reheating the TypeNaverwarming element is omitted
                    // rather than written with a default.
                    if (solarSystem.ReheatingType != SolarBoilerReheatingType.External)
                    {
                        // Only reached with integrated reheating, because GetReheatingOperationMode
                        // throws for external reheating.
                        int esType = GetReheatingOperationMode(solarSystem.ReheatingType, solarSystem.ReheatingOperationMode);
                        collectorSectie.Add(new XElement("TypeNaverwarming", esType));
                    }

                    //Storage stuff

                    int storageTankLocation = GetStorageTankLocation(solarSystem.StorageTankLocation);
                    // Method B writes the storage tank location unconditionally, so an unmapped
                    // location throws even for external reheating.
                    collectorSectie.Add(new XElement("PlaatsOpslagvat", storageTankLocation));

                    bool energyContributionBasedOnFlatRate = solarSystem.EnergyContributionBasedOnFlatRate;
                    collectorSectie.Add(new XElement("RekenwaardenForfaitair",
                                                     energyContributionBasedOnFlatRate ? 1 : 0));

                    bool storageTankHasUserDefinedHeatTransferCoefficient =
                      solarSystem.StorageTankHasUserDefinedHeatTransferCoefficient;
                    collectorSectie.Add(new XElement("OpgaveWarmteoverdrachtWarmteopslag",
                                                     storageTankHasUserDefinedHeatTransferCoefficient ? 1 : 0));

                    // A user-defined heat transfer coefficient takes precedence. Without one, the
                    // insulation and collector parameters are written only when contributions are
                    // not flat rate. Flat rate without a user coefficient writes neither branch.
                    if (storageTankHasUserDefinedHeatTransferCoefficient)
                    {
                        double userDefinedHeatTransferCoefficient = solarSystem.StorageTankUserDefinedHeatTransferCoefficient;
                        collectorSectie.Add(new XElement("WarmteoverdrachtWarmteopslag", userDefinedHeatTransferCoefficient));
                    }
                    else if (!energyContributionBasedOnFlatRate)
                    {
                        double storageTankInsulationLambda = solarSystem.StorageTankInsulationLambda;
                        collectorSectie.Add(new XElement("WarmtegeleidingIsolatie", storageTankInsulationLambda));

                        double storageTankInsulationThickness = solarSystem.StorageTankInsulationThickness;
                        collectorSectie.Add(new XElement("DikteIsolatie", storageTankInsulationThickness));

                        double storageTankAreaWithoutInsulation = solarSystem.StorageTankAreaWithoutInsulation;
                        collectorSectie.Add(new XElement("OppervlakteOpslagvat", storageTankAreaWithoutInsulation));

                        // The collector coefficients are explicitly cast to double before being
                        // written, and all five follow the three storage tank insulation values in
                        // a fixed order.
                        var collectorEfficiency = (double)solarSystem.CollectorEfficiency;
                        collectorSectie.Add(new XElement("RendementZonnecollector", collectorEfficiency));

                        var collectorHeatLossCoefficient = (double)solarSystem.CollectorHeatLossCoefficient;
                        collectorSectie.Add(new XElement("WarmteverliesZonnecollector", collectorHeatLossCoefficient));

                        var collectorTemperatureDependentHeatLossCoefficient = (double)solarSystem.CollectorTemperatureDependentHeatLossCoefficient;
                        collectorSectie.Add(new XElement("TemperatuurWarmteverliesZonnecollector", collectorTemperatureDependentHeatLossCoefficient));

                        var collectorAngleDependencyCoefficient = (double)solarSystem.CollectorAngleDependencyCoefficient;
                        collectorSectie.Add(new XElement("HoekafhankelijkheidsCoefficient", collectorAngleDependencyCoefficient));

                        var collectorHeatExchangerHeatTransferCoefficient = (double)solarSystem.CollectorHeatExchangerHeatTransferCoefficient;
                        collectorSectie.Add(new XElement("WarmteoverdrachtWarmtewisselaar", collectorHeatExchangerHeatTransferCoefficient));
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            //Auxiliary stuff

            bool auxiliaryEnergyCalculationBasedOnFlatRate = solarSystem.AuxiliaryEnergyCalculationBasedOnFlatRate;
            // The auxiliary energy part below is written for both calculation methods.
            var hasCollectorPump = solarSystem.HasCollectorPump;
            bool hasFrostProtection = solarSystem.HasFrostProtection;

            // Auxiliary energy method is coded 1 for flat rate and 2 otherwise. This choice
            // decides whether pump and frost protection are described by powers or by auxiliary
            // energy values.
            collectorSectie.Add(new XElement("RekenmethodeHulpenergie", auxiliaryEnergyCalculationBasedOnFlatRate ? 1 : 2));

            collectorSectie.Add(new XElement("WarmtetransportMetPomp", hasCollectorPump ? 1 : 0));

            // With flat rate, a pump writes RekenwaardenCollectorpomp as 1 for flat-rate values or
            // 2 for custom values. Only the custom case adds the pump and control powers. Without
            // flat rate, a pump writes its auxiliary energy directly. Without a pump, no further
            // pump element is written in either case.
            if (auxiliaryEnergyCalculationBasedOnFlatRate)
            {
                if (hasCollectorPump)
                {
                    bool calculationValueCollectorPumpBasedOnFlatRate = solarSystem.CalculationValueCollectorPumpBasedOnFlatRate;
                    collectorSectie.Add(new XElement("RekenwaardenCollectorpomp", calculationValueCollectorPumpBasedOnFlatRate ? 1 : 2));
                    if (!calculationValueCollectorPumpBasedOnFlatRate)
                    {
                        collectorSectie.Add(new XElement("VermogenCollectorpomp", solarSystem.CollectorPumpPower));
                        collectorSectie.Add(new XElement("VermogenPompRegeling", solarSystem.CollectorPumpControlPower));
                    }
                }
            }
            else if (hasCollectorPump)
            {
                collectorSectie.Add(new XElement("HulpenergieCollectorpomp", solarSystem.AuxiliaryEnergyCollectorPump));
            }

            // The frost protection flag is always written. The value that follows follows the same
            // split as the pump: a power under flat rate, auxiliary energy otherwise, and nothing
            // when there is no frost protection.
            collectorSectie.Add(new XElement("Vorstbeveiliging", hasFrostProtection ? 1 : 0));

            if (auxiliaryEnergyCalculationBasedOnFlatRate)
            {
                if (hasFrostProtection)
                {
                    collectorSectie.Add(new XElement("VermogenVorstbeveiliging", solarSystem.FrostProtectionPower));
                }
            }
            else if (hasFrostProtection)
            {
                collectorSectie.Add(new XElement("HulpenergieVorstbeveiliging", solarSystem.AuxiliaryEnergyFrostProtection));
            }

            return collectorSectie;
        }

        /// <summary>
        /// Location codes run from HeatedSpace as 1 to Outside as 3. Used by both methods, so an
        /// unmapped location throws during method A and method B export alike.
        /// </summary>
        private static int GetStorageTankLocation(StorageTankLocation storageTankLocation)
        {
            switch (storageTankLocation)
            {
                case StorageTankLocation.HeatedSpace:
                    return 1;
                case StorageTankLocation.UnheatedSpace:
                    return 2;
                case StorageTankLocation.Outside:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException("storageTankLocation");
            }
        }

        /// <summary>
        /// Only integrated electrical reheating looks at the operation mode. Integrated gas reheating
        /// is always 1.
        /// </summary>
        private static int GetReheatingOperationMode(SolarBoilerReheatingType reheatingType, SolarBoilerReheatingOperationMode reheatingOperationMode)
        {
            switch (reheatingType)
            {
                case SolarBoilerReheatingType.IntegratedGas:
                    return 1;
                case SolarBoilerReheatingType.IntegratedElectrical:
                    // Electrical reheating is coded 2 for Continuous and 3 for OnlyAtNight. Any
                    // other operation mode throws.
                    switch (reheatingOperationMode)
                    {
                        case SolarBoilerReheatingOperationMode.Continuous:
                            return 2;
                        case SolarBoilerReheatingOperationMode.OnlyAtNight:
                            return 3;
                        default:
                            throw new ArgumentOutOfRangeException("reheatingOperationMode");
                    }
                    
                case SolarBoilerReheatingType.External:
                default:
                    throw new ArgumentOutOfRangeException("reheatingType");
            }
        }

        /// <summary>
        /// Cover codes are None as 0, Glass as 1 and Plastic as 2. Used only for method B.
        /// </summary>
        private static int GetCover(SolarCollectorCover collectorCover)
        {
            switch (collectorCover)
            {
                case SolarCollectorCover.None:
                    return 0;
                case SolarCollectorCover.Glass:
                    return 1;
                case SolarCollectorCover.Plastic:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException("collectorCover");
            }
        }

        /// <summary>
        /// Collector type codes are FlatPlate as 1 and EvacuatedTube as 2. Used only for method B.
        /// </summary>
        private static int GetCollectorType(SolarCollectorType collectorType)
        {
            switch (collectorType)
            {
                case SolarCollectorType.FlatPlate:
                    return 1;
                case SolarCollectorType.EvacuatedTube:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException("collectorType");
            }
        }

        /// <summary>
        /// Written as "Methode" and also the gatekeeper for the method switch in
        /// GetSolarCollectorSection.
        /// </summary>
        private static int GetCalculationMethod(SolarBoilerCalculationMethod calculationMethod)
        {
            switch (calculationMethod)
            {
                case SolarBoilerCalculationMethod.MethodA:
                    return 1;
                case SolarBoilerCalculationMethod.MethodB:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException("calculationMethod");
            }
        }
        #endregion
        /// <summary>
        /// A return value of 0 means there is no valid PVT type and is handled by the caller, not
        /// by an exception. FlatPlate with Plastic and every EvacuatedTube return 0. Only a
        /// collector type that is neither listed type, or an unmapped flat-plate cover, reaches a
        /// throw.
        /// </summary>
        private static int GetPvtType(SolarCollectorType solarCollectorType, SolarCollectorCover solarCollectorCover)
        {
            switch (solarCollectorType)
            {
                case SolarCollectorType.FlatPlate:
                    {
                        switch (solarCollectorCover)
                        {
                            case SolarCollectorCover.None:
                                return 2;
                            case SolarCollectorCover.Glass:
                                return 1;
                            case SolarCollectorCover.Plastic:
                                return 0;
                            default:
                                throw new ArgumentOutOfRangeException("solarCollectorCover");
                        }
                    }
                case SolarCollectorType.EvacuatedTube:
                    return 0;
            }
            // should never happen
            throw new ArgumentOutOfRangeException("solarCollectorType");
        }

        /// <summary>
        /// Values not listed fall out of the switch and reach the throw after it.
        /// </summary>
        private static int GetSolarSystemReheatingType(SolarBoilerReheatingType solarBoilerReheatingType)
        {
            switch (solarBoilerReheatingType)
            {
                case SolarBoilerReheatingType.External:
                    return 1;
                case SolarBoilerReheatingType.IntegratedGas:
                    return 2;
                case SolarBoilerReheatingType.IntegratedElectrical:
                    return 3;
            }
            // should never happen
            throw new ArgumentOutOfRangeException("solarBoilerReheatingType");
        }

        /// <summary>
        /// Values not listed fall out of the switch and reach the throw after it. The result is
        /// written as the system "Type".
        /// </summary>
        private static int GetSolarSystemUse(SolarBoilerUse solarBoilerUse)
        {
            switch (solarBoilerUse)
            {
                case SolarBoilerUse.DhwBoiler:
                    return 1;
                case SolarBoilerUse.RoomHeatingBoiler:
                    return 2;
                case SolarBoilerUse.CombiBoiler:
                    return 3;
            }
            // should never happen
            throw new ArgumentOutOfRangeException("solarBoilerUse");
        }

    }
}
