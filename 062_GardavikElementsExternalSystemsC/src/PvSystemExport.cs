namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
    using System;
    using System.Xml.Linq;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
    using Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel;
    using EpgResources = Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.Properties.Resources;

    /// <summary>
    /// Exports one PV system to Epg.
    /// </summary>
    internal class PvSystemExport
    {
        /// <summary>
        /// Creates a solar exporter instance for the PV system added.
        /// </summary>
        /// <param name="parentExport">Parent export component.</param>
        /// <param name="pvSystem">The PV system.</param>
        public PvSystemExport(BuildingExport parentExport, EpgPvSystem pvSystem)
        {
            // Takes the calculation from three parent levels up, so the exporter only works inside
            // a full building, organisation and calculation chain; a null parent anywhere throws
            // here.
            ParentExport = parentExport;
            Calculation = ParentExport.ParentExport.ParentExport.Calculation;
            PvSystem = pvSystem;
            // The number comes from the shared support object, so exporters that share one
            // calculation also share one numbering for PV systems.
            PvSystemNumber = Calculation.Support.GetUniqueEpgPvSystemNumber(PvSystem);

            // Initialize EPG household flags - Epg can handle mixed projects
            IsResidential = Calculation.Support.CalculatedBuilding.IsResidential(Calculation.CurrentProject.CurrentVariant);
            IsNonResidential = Calculation.Support.CalculatedBuilding.IsNonResidential(Calculation.CurrentProject.CurrentVariant);
            IsExistingBuilding = Calculation.Support.CalculatedBuilding.IsExisting(Calculation.CurrentProject.CurrentVariant);
        }

        /// <summary>
        /// Gets the Parent export component.
        /// </summary>
        public BuildingExport ParentExport { get; private set; }

        /// <summary>
        /// Gets the EPG calculation component.
        /// </summary>
        public EpgCalculation Calculation { get; private set; }

        /// <summary>
        /// Gets the PV system being exported.
        /// </summary>
        public EpgPvSystem PvSystem { get; private set; }

        /// <summary>
        /// Gets the PV system number.
        /// </summary>
        public int PvSystemNumber { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the building is residential.
        /// </summary>
        public bool IsResidential { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the building is non-residential.
        /// </summary>
        public bool IsNonResidential { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the building is existing.
        /// </summary>
        public bool IsExistingBuilding { get; private set; }

        /// <summary>
        /// Get the EPG solar system section.
        /// </summary>
        /// <returns>Returns the EPG Solar system section</returns>
        public XElement GetPvSystemSection()
        {
            var calculationXml = PvSystem.PvSystem.PvPanel;
            if (calculationXml == null)
            {
                // A missing panel is reported with the "expected one panel" message and this
                // exporter as context, before any element is built, so no partial section is
                // returned.
                throw new EpgCalculationException(EpgResources.PvSystemExport_IncorrectPvPanels, this);
            }

            var calc = calculationXml.Data;
            var pvSystemElement = new XElement("ZonneEnergieSysteem");
            pvSystemElement.Add(new XElement("Number", PvSystemNumber));

            // Bepalen van type
            pvSystemElement.Add(new XElement("Type", 4));  // 4 = PV systeem

            // Algemeen
            double orientatie = (double)calc.Geometry.OrientationFromNorth;
            pvSystemElement.Add(new XElement("Orientatie", orientatie));
            var hellingshoek = (double)calc.Geometry.SlopeFromVertical;
            pvSystemElement.Add(new XElement("Hellingshoek", hellingshoek));

            // Schaduwhoek, opbrengstfactor, bouwintegratie, type cel, piekvermogen
            AddShadingElements(pvSystemElement);

            // Specifiek voor zonnepaneel
            pvSystemElement.Add(GetPvSection(PvSystem));

            return pvSystemElement;
        }

        private void AddShadingElements(XElement pvSystemElement)
        {
            EpgCalculationSettings settings = ParentExport.ProjectSettings.EpgCalculationSettings;
            if (!settings.ShadingBasedOnFlatRate
                || settings.ShadingObstructionTypeForFlatRate == ShadingObstructionTypeForFlatRate.AccordingToGeometry)
            {
                // A reduction factor of 1.0 means no reduction. It is written whenever shading is
                // not flat-rate, or is flat-rate but taken from the local situation.
                pvSystemElement.Add(new XElement("SchaduwReductieFactor", 1.0));
            }
            else
            {
                // Flat-rate shading of any other obstruction type writes no shading element at
                // all, so the calculation falls back to its own default.
                if (settings.ShadingObstructionTypeForFlatRate == ShadingObstructionTypeForFlatRate.MinimalObstruction)
                {
                    // Beetje magic, maar dit is conform de oude gebruikersinterface.
                    pvSystemElement.Add(new XElement("TypeBelemmering", 1));
                }
            }
        }

        private static XElement GetPvSection(EpgPvSystem pvSystem)
        {
            // Assume a correct pv system has been added by the export.
            var libraryItem = pvSystem.PvSystem.PvPanel;
            if (libraryItem == null)
            {
                // The same check is repeated because this method is static and can be called
                // without the instance check; it has no exporter to pass as context.
                throw new EpgCalculationException(EpgResources.PvSystemExport_IncorrectPvPanels, null);
            }

            var data = libraryItem.Data;
            var section = new XElement("Zonnepaneel");
            bool useReductionFraction = data.HasUserDefinedReductionFraction;
            // The 1/0 flag must come before the value it selects. Only one of OpbrengstFactor or
            // BouwIntegratie is ever written.
            section.Add(new XElement("AfwijkendeOpbrengstFactor", useReductionFraction ? 1 : 0));
            if (useReductionFraction)
            {
                var fraction = (double)data.UserDefinedReductionFraction;
                section.Add(new XElement("OpbrengstFactor", fraction));
            }
            else
            {
                int vType = SolarSystemExport.GetPvtVentilationType(data.VentilationType);
                section.Add(new XElement("BouwIntegratie", vType));
            }

            bool useUserDefinedPeakPower = data.HasUserDefinedPeakPower;
            // Uses the same pattern: with a known peak power TypeCel is left out, and without one
            // the cell type is written instead of PiekVermogen.
            section.Add(new XElement("PiekVermogenBekend", useUserDefinedPeakPower ? 1 : 0));
            if (useUserDefinedPeakPower)
            {
                var peakPower = (double)data.UserDefinedPeakPower;
                section.Add(new XElement("PiekVermogen", peakPower));
            }
            else
            {
                int cellType = SolarSystemExport.GetPvtCellType(data.PhotoVoltaicType);
                section.Add(new XElement("TypeCel", cellType));
            }

            var area = pvSystem.Area;
            // The area is taken from the EPG wrapper, not from the library panel data, so it can
            // differ for each system that uses the same panel.
            section.Add(new XElement("OppervlaktePanelen", area));

            return section;
        }
    }
}
