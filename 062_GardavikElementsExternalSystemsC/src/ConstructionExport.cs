/*
 * Builds the XML "Construction" element that describes one library construction for an EPG
 * calculation export. The constructor reaches up the parent export chain to a shared
 * EpgUniqueNumbers registry and fixes the construction's number and cleaned name there.
 * GetConstructionSection writes the number, description and a numeric type code, then hands off by
 * that code to opaque, transparent or door/panel filling. Layered opaque data becomes a Materials
 * list built by GetMaterialSection in the order given by GetSortedLayers. Missing required data
 * raises EpgCalculationException, while a null layer or layer material is only logged and skipped.
 */
using System;
using System.Xml.Linq;

using log4net;

using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
    internal class ConstructionExport
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConstructionExport));

        /// <summary>
        /// Number and name are resolved once here, so a later change to Construction does not
        /// update them.
        /// </summary>
        public ConstructionExport(BuildingExport parentExport, LibraryItem<ConstructionData> construction)
        {
            ParentExport = parentExport;
            // The registry is taken from the calculation three parent levels up, so numbers and
            // names stay unique across every construction exported in that calculation, not just
            // within one building.
            UniqueNumbers = ParentExport.ParentExport.ParentExport.Calculation.UniqueNumbers;
            CurrentProject = ParentExport.CurrentProject;
            Construction = construction; 
            // The number and name both come from the shared registry keyed by the construction, so
            // repeated exports of the same library item should resolve through it consistently.
            ConstructionNumber = UniqueNumbers.GetUniqueConstructionNumber(Construction);
            ConstructionName = FormattedWriter.CleanText(UniqueNumbers.GetUniqueConstructionName(Construction), false);
        }

        public EpgUniqueNumbers UniqueNumbers { get; private set; }
        public BuildingExport ParentExport { get; private set; }
        public ProjectVersion CurrentProject { get; private set; }

        public LibraryItem<ConstructionData> Construction { get; set; }
        public int ConstructionNumber { get; set; }
        public string ConstructionName { get; set; }

        /// <summary>
        /// The element gets Number, Description and Type first, then the children for its category;
        /// the out element is set to null before filling and is passed to the fill methods for
        /// transparent, door and panel types.
        /// </summary>
        public XElement GetConstructionSection(out XElement frameConstructionElement)
        {
            var constructionElement = new XElement("Construction");
            frameConstructionElement = null;

            constructionElement.Add(new XElement("Number", ConstructionNumber));
            constructionElement.Add(new XElement("Description", ConstructionName));

            var constructionType = GetConstructionType(Construction);
            constructionElement.Add(new XElement("Type", constructionType));

            // The code from GetConstructionType chooses the filling: 1 is opaque with thickness
            // and foil data, 2 is glazing, and 3 and 4 share the door/panel filling, which omits
            // Thickness and Folie.
            switch (constructionType)
            {
                case 1:
                    FillOpaqueProperties(constructionElement);
                    break;
                case 2:
                    FillTransparentProperties(constructionElement, out frameConstructionElement);
                    break;
                case 3:
                case 4:
                    FillDoorPanelProperties(constructionElement, out frameConstructionElement);
                    break;
                // GetConstructionType returns only 1 to 4 or throws itself, so this branch is
                // reached only if the two switches fall out of step.
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return constructionElement;
        }

        /// <summary>
        /// Walls, floors and roofs map to 1, windows to 2, doors to 3 and panels to 4. Any other
        /// construction type throws.
        /// </summary>
        private static int GetConstructionType(LibraryItem<ConstructionData> construction)
        {
            switch (construction.Data.Type)
            {
                case ConstructionType.Wall:
                case ConstructionType.Floor:
                case ConstructionType.FlatRoof:
                case ConstructionType.SlopingRoof:
                    return 1;
                case ConstructionType.Panel:
                    return 4;
                case ConstructionType.Window:
                    return 2;
                case ConstructionType.Door:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Requires OpaqueConstructionData; a layered construction must also carry
        /// LayeredConstruction, otherwise EpgCalculationException is thrown naming the cleaned
        /// construction name.
        /// </summary>
        private void FillOpaqueProperties(XContainer constructionElement)
        {
            var opaqueData = Construction.Data.OpaqueConstructionData;
            if (opaqueData == null)
            {
                throw new EpgCalculationException(string.Format("Opaque construction '{0}' has no data", ConstructionName), this);
            }

            // WithMaterials tells the reader which form follows: 1 means a Materials list, 0 means
            // a single RcValue and Thickness pair.
            constructionElement.Add(new XElement("WithMaterials", opaqueData.IsLayered ? 1 : 0));

            if (opaqueData.IsLayered)
            {
                if (opaqueData.LayeredConstruction == null)
                {
                    throw new EpgCalculationException(string.Format("Layered construction '{0}' does not contain layer information", ConstructionName), this);
                }

                var materialsElement = new XElement("Materials");
                constructionElement.Add(materialsElement);

                // The Materials element is already attached before the loop, so a construction
                // whose layers are all undefined still exports an empty Materials list.
                var sortedLayers = opaqueData.LayeredConstruction.GetSortedLayers(Construction.Name);
                foreach (var layer in sortedLayers)
                {
                    // An undefined layer is not fatal: it is logged as a warning and left out, so
                    // the exported layer list can be shorter than the stored one.
                    if (layer != null && layer.Material != null)
                    {
                        var materialSection = GetMaterialSection(layer.Material, layer.Thickness, layer.SortNumber);
                        if (materialSection != null)
                        {
                            materialsElement.Add(materialSection);
                        }
                    }
                    else
                    {
                        Logger.Warn(
                            string.Format(
                                "Layered construction '{0}' has an undefined layer",
                                ConstructionName));
                    }
                }
            }
            else
            {
                // Without layers, the construction's resistance is exported directly as Rc
                // together with the thickness from GetThickness.
                constructionElement.Add(new XElement("RcValue", opaqueData.Rc.Value));
                constructionElement.Add(new XElement("Thickness", opaqueData.GetThickness().Value));
            }

            constructionElement.Add(new XElement("Folie", opaqueData.HasReflectingFoil ? 1 : 0));
            // CorrectionA is always written as 0 for opaque constructions.
            constructionElement.Add(new XElement("CorrectionA", 0));
        }

        /// <summary>
        /// Emits one Material element whose order attribute carries the layer's sort number; a null
        /// material throws EpgCalculationException instead of producing an element.
        /// </summary>
        private XElement GetMaterialSection(LibraryItem<MaterialData> material, Gardavik.NuoGui.DomainModel.QuantityTypeModel.LengthInMilliMeter layerThickness, double sortNumber)
        {
            XElement materialElement;
            if (material != null)
            {
                var materialData = material.Data;
                materialElement = new XElement("Material");
                materialElement.SetAttributeValue("order", sortNumber);
                materialElement.Add(new XElement("Description", FormattedWriter.CleanText(material.Name, false)));
                bool hasLambda = materialData.HasHeatConductivity;
                // Type 2 marks a material described by heat conductivity (Lambda child), type 1
                // one described by heat resistance (Resistance child); exactly one of the two is
                // written.
                materialElement.Add(new XElement("Type", hasLambda ? 2 : 1));
                // Thickness is rounded to whole millimetres with midpoint away from zero, so 12.5
                // mm becomes 13, where default banker's rounding would give 12.
                materialElement.Add(new XElement("Thickness", Math.Round(layerThickness.Value, 0, MidpointRounding.AwayFromZero)));
                materialElement.Add(hasLambda ? new XElement("Lambda", materialData.HeatConductivity.Value) : new XElement("Resistance", materialData.HeatResistance.Value));
            }
            else
            {
                throw new EpgCalculationException(string.Format("Layered construction '{0}' has a layer with unknown material", ConstructionName), this);
            }

            return materialElement;
        }

        /// <summary>
        /// Writes the glazing U, frame U and Psi values, then the dispersive flag, blinds code,
        /// g-values and, for external blinds, their control type.
        /// </summary>
        private void FillTransparentProperties(XElement constructionElement, out XElement frameConstructionElement)
        {
            var transparentData = Construction.Data.TransparentConstructionData;
            if (transparentData == null)
            {
                throw new EpgCalculationException(string.Format("Transparent construction '{0}' has no data", ConstructionName), this);
            }

            double uGlazing = transparentData.UGlazing;
            constructionElement.Add(new XElement("UValueGlass", uGlazing));

            frameConstructionElement = null;
            double uFrame = transparentData.UFrame;
            constructionElement.Add(new XElement("UValueFrame", uFrame));

            double psi = transparentData.Psi;
            constructionElement.Add(new XElement("PsiGlas", psi));

            bool isDispersive = transparentData.GlazingIsDispersive;
            bool hasFixedExternalBlinds = transparentData.HasFixedExternalBlinds;
            // The flag is 1 when the glazing is dispersive or has fixed external blinds; both
            // cases are exported the same way.
            constructionElement.Add(new XElement("VerstrooiendeBeglazing", isDispersive || hasFixedExternalBlinds ? 1 : 0));

            // Only blinds positioned externally count here; internal blinds leave the Blinds code
            // at 0 and add no HandBediening element.
            bool hasBlinds = transparentData.HasBlinds && transparentData.Blinds.BlindsPosition == BlindsPosition.ExternalBlinds;
            var inUseExternalBlinds = 0;
            if (hasBlinds)
            {
                inUseExternalBlinds = 2;
            }

            // Fixed external blinds win over movable ones: with both set the code is 1, with only
            // movable external blinds it is 2, with neither it is 0.
            if (hasFixedExternalBlinds)
            {
                inUseExternalBlinds = 1;
            }

            constructionElement.Add(new XElement("Blinds", inUseExternalBlinds));

            // Dispersive glazing or fixed external blinds take separate altitude and diffuse
            // g-values; every other glazing gets one GwaardeN value instead.
            if (isDispersive || hasFixedExternalBlinds)
            {
                double gValueAltitude = transparentData.GFractionGlazingAltitude;
                constructionElement.Add(new XElement("GwaardeAlt", gValueAltitude));
                double gValueDiffuse = transparentData.GFractionGlazingDiffuse;
                constructionElement.Add(new XElement("GwaardeDif", gValueDiffuse));
            }
            else
            {
                // The result of TryGetGFraction is not checked, so whatever it leaves in gValueN
                // is exported as GwaardeN.
                Fraction gValueN;
                transparentData.TryGetGFraction(out gValueN);
                constructionElement.Add(new XElement("GwaardeN", (double)gValueN));
            }

            if (hasBlinds)
            {
                var blinds = transparentData.Blinds;
                if (blinds == null)
                {
                    throw new EpgCalculationException(string.Format("Transparent construction '{0}' has no blinds data", ConstructionName), this);
                }

                // The control type is only added when external blinds are present, as a 1 or 0
                // flag.
                var control = GetBlindsControlType(blinds);
                constructionElement.Add(new XElement("HandBediening", control));
            }
        }

        /// <summary>
        /// Shares the layered/Rc handling with the opaque case but writes no Thickness or Folie,
        /// and also ends with CorrectionA 0.
        /// </summary>
        private void FillDoorPanelProperties(XElement constructionElement, out XElement frameConstructionElement)
        {
            var opaqueData = Construction.Data.OpaqueConstructionData;
            if (opaqueData == null)
            {
                throw new EpgCalculationException(string.Format("Door or panel construction '{0}' has no data", ConstructionName), this);
            }

            constructionElement.Add(new XElement("WithMaterials", opaqueData.IsLayered ? 1 : 0));

            if (opaqueData.IsLayered)
            {
                if (opaqueData.LayeredConstruction == null)
                {
                    throw new EpgCalculationException(string.Format("Layered construction '{0}' does not contain layer information", ConstructionName), this);
                }

                var materialsElement = new XElement("Materials");
                constructionElement.Add(materialsElement);

                var sortedLayers = opaqueData.LayeredConstruction.GetSortedLayers(Construction.Name);
                foreach (var layer in sortedLayers)
                {
                    if (layer != null && layer.Material != null)
                    {
                        var materialSection = GetMaterialSection(layer.Material, layer.Thickness, layer.SortNumber);
                        if (materialSection != null)
                        {
                            materialsElement.Add(materialSection);
                        }
                    }
                    else
                    {
                        Logger.Warn(
                            string.Format(
                                "Layered construction '{0}' has an undefined layer",
                                ConstructionName));
                    }
                }
            }
            else
            {
                // Non-layered doors and panels export only the Rc value.
                constructionElement.Add(new XElement("RcValue", opaqueData.Rc.Value));
            }

            constructionElement.Add(new XElement("CorrectionA", 0));
            frameConstructionElement = null;
        }

        /// <summary>
        /// Automatic control maps to 1 and manual control to 0; any other control type throws
        /// ArgumentOutOfRangeException, which aborts the whole construction export.
        /// </summary>
        private static int GetBlindsControlType(Blinds blinds)
        {
            switch (blinds.BlindsControlType)
            {
                case BlindsControlType.AutomaticControl:
                    return 1;
                case BlindsControlType.ManualControl:
                    return 0;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
