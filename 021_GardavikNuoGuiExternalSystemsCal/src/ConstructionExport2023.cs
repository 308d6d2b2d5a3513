/*
 * Builds the Construction XML element for one construction in a heat-loss export. It takes the Id
 * and Description from UniqueNumbers and turns domain enums into the integer codes of the export
 * format. The constructor fetches the construction's native aspect data for the calculation
 * process. GetConstructionSection then writes Id, Description and Type and branches on
 * transparency. Opaque constructions get Rc method, heating flag, coverings and either a Materials
 * list or a single Rc value with plane data, while transparent ones get window values followed by
 * glazing, frame and Psi. Missing required data raises DiagnosticException, while some gaps only
 * notify the user and the export continues.
 */
using System;
using System.Xml.Linq;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.Plugin.Framework;
using ConstructionType = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionType;
using ConstructionData = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionData;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    internal class ConstructionExport2023
    {
        /// <summary>
        /// Supplies both the Id and the Description, so they match whatever else reads the same
        /// instance.
        /// </summary>
        private readonly UniqueNumbers _uniqueNumbers;
        private readonly ConstructionBase _construction;
        private readonly ConstructionData _constructionData;

        public ConstructionExport2023(UniqueNumbers uniqueNumbers, ConstructionBase construction,
            CalculationProcessBase calculationProcess)
        {
            _uniqueNumbers = uniqueNumbers;
            _construction = construction;
            // Aspect data is fetched once here for the given calculation process and reused by
            // every method below.
            _constructionData = construction.GetAspectData<NativeConstructionData>(calculationProcess).Data;
        }

        public XElement GetConstructionSection()
        {
            var constructionElement = new XElement("Construction");

            var constructionNumber = _uniqueNumbers.GetUniqueConstructionNumber(_construction);
            constructionElement.Add(new XElement("Id", constructionNumber));

            var constructionName = FormattedWriter.CleanText(_uniqueNumbers.GetUniqueConstructionName(_construction));
            constructionElement.Add(new XElement("Description", constructionName));

            // True only for transparent data whose TransparentConstructionData exists and is
            // flagged as a climate window. A null transparent part yields false through the ?. and
            // == true comparison instead of throwing.
            var isClimateWindow = _constructionData.IsTransparent &&
                                  _constructionData.TransparentConstructionData?.IsClimateWindow == true;
            var constructionType = _constructionData.Type;
            var constructionTypeForExport = GetConstructionType(constructionType, isClimateWindow);
            constructionElement.Add(new XElement("Type", constructionTypeForExport));

            // Exactly one branch runs: opaque constructions get construction and layer data,
            // transparent ones get window data.
            if (!_constructionData.IsTransparent)
            {
                FillOpaqueProperties(constructionElement, constructionType);
            }
            else
            {
                FillTransparentProperties(constructionElement);
            }

            return constructionElement;
        }

        /// <summary>
        /// isClimateWindow matters only for Window, where (Window, true) gives 5 and (Window,
        /// false) gives 2. For every other type it is ignored, and enum values outside the listed
        /// cases throw.
        /// </summary>
        public static int GetConstructionType(ConstructionType constructionType, bool isClimateWindow)
        {
            var exportType = constructionType switch
            {
                ConstructionType.Wall => 1,
                ConstructionType.FlatRoof => 1,
                ConstructionType.SlopingRoof => 1,
                ConstructionType.Floor => 1,
                ConstructionType.Door or ConstructionType.Panel => 4,
                ConstructionType.Window => isClimateWindow ? 5 : 2,
                _ => throw new ArgumentOutOfRangeException(nameof(constructionType), constructionType,
                    Resources.ArgumentOutOfRangeException_UnhandledValue)
            };

            return exportType;
        }

        private void FillOpaqueProperties(XContainer constructionElement, ConstructionType constructionType)
        {
            // Opaque data is required once IsTransparent is false, and its absence is reported as
            // a diagnostic tied to this construction.
            var opaqueConstructionData =
                _constructionData.OpaqueConstructionData ??
                throw new DiagnosticException((ErrorKey) 158, _construction);

            // MethodRcValue is 1 for layered and 0 for a single Rc value, matching the branch
            // taken further down.
            constructionElement.Add(new XElement("MethodRcValue", GetMethodRcValue(opaqueConstructionData.IsLayered)));

            constructionElement.Add(new XElement("HeatingInConstruction",
                GetIntFromBool(opaqueConstructionData.IsThermalActive)));

            // Doors and panels get no covering elements. For the rest, a covering type GetCovering
            // does not list makes it throw.
            if (!_constructionData.IsDoorOrPanel)
            {
                var coveringTypeOutside = _constructionData.GetCoveringTypeOutside();
                constructionElement.Add(new XElement("CoveringOutside", GetCovering(coveringTypeOutside)));

                var coveringTypeInside = _constructionData.GetCoveringTypeInside();
                constructionElement.Add(new XElement("CoveringInside", GetCovering(coveringTypeInside)));
            }

            // The Materials element is added before it is filled, so it appears even when no layer
            // qualifies.
            if (opaqueConstructionData.IsLayered)
            {
                if (opaqueConstructionData.LayeredConstruction == null)
                {
                    throw new DiagnosticException((ErrorKey) 159, _construction);
                }

                var materialsSection = new XElement("Materials");
                constructionElement.Add(materialsSection);
                // Layers are written in GetSortedLayers order, and each Material also carries its
                // sort number in the order attribute.
                var sortedLayers = opaqueConstructionData.LayeredConstruction.GetSortedLayers(_construction.Name);
                foreach (var layer in sortedLayers)
                {
                    // A missing layer or material does not stop the export: the user is notified
                    // and that layer is left out.
                    if (layer != null && layer.Material != null)
                    {
                        var materialSection = GetMaterialSection(layer.Material, layer.Thickness, layer.SortNumber,
                            layer.IsPartOfPlenum);
                        if (materialSection != null)
                        {
                            materialsSection.Add(materialSection);
                        }
                    }
                    else
                    {
                        Logger.NotifyUserFormat((ErrorKey) 160, new object[] { _construction }, _construction);
                    }
                }
            }
            else
            {
                // Non-layered constructions write the stored Rc directly, and TryGetPlaneType
                // decides whether plane data follows.
                constructionElement.Add(new XElement("RcValue", opaqueConstructionData.Rc.Value));
                if (TryGetPlaneType(constructionType, out var planeType))
                {
                    constructionElement.Add(new XElement("TypePlane", planeType));
                    // Only the two roof types also need thickness and plenum height from the
                    // standard construction data, while walls and floors stop at TypePlane.
                    if (constructionType == ConstructionType.FlatRoof ||
                        constructionType == ConstructionType.SlopingRoof)
                    {
                        var standardConstructionData =
                            opaqueConstructionData.StandardConstruction;
                        constructionElement.Add(new XElement("TotalThickness",
                            standardConstructionData.Thickness.Value));
                        constructionElement.Add(new XElement("HeightfalseCeiling",
                            standardConstructionData.PlenumThickness.Value));
                    }
                }
            }

            // Returns false for doors, panels and windows, so no TypePlane is written for them.
            // Types outside the listed values throw.
            static bool TryGetPlaneType(ConstructionType constructionType, out int planeType)
            {
                switch (constructionType)
                {
                    case ConstructionType.Wall:
                        planeType = 1;
                        return true;
                    case ConstructionType.FlatRoof:
                        planeType = 2;
                        return true;
                    case ConstructionType.SlopingRoof:
                        planeType = 3;
                        return true;
                    case ConstructionType.Floor:
                        planeType = 4;
                        return true;
                    case ConstructionType.Door:
                    case ConstructionType.Panel:
                    case ConstructionType.Window:
                        planeType = 0;
                        return false;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(constructionType), constructionType, null);
                }
            }
        }

        private static int GetMethodRcValue(bool isLayered)
        {
            return GetIntFromBool(isLayered);
        }

        /// <summary>
        /// Maps a flag to 1 or 0 by default. Other pairs can be passed, though every call here uses
        /// the defaults.
        /// </summary>
        private static int GetIntFromBool(bool value, int trueValue = 1, int falseValue = 0)
        {
            if (value)
            {
                return trueValue;
            }

            return falseValue;
        }

        /// <summary>
        /// Writes one layer as a Material element. The Type code tells which value the Lambda
        /// element carries: 2 means heat conductivity and 1 means heat resistance.
        /// </summary>
        private XElement GetMaterialSection(Material material, LengthInMilliMeter layerThickness,
            double sortNumber, bool isPartOfPlenum)
        {
            if (material != null)
            {
                var materialData = material.Data;

                var materialElement = new XElement("Material");
                materialElement.SetAttributeValue("order", sortNumber);

                materialElement.Add(new XElement("Description", FormattedWriter.CleanText(material.Name)));
                var hasHeatConductivity = materialData.HasHeatConductivity;
                materialElement.Add(new XElement("Type", hasHeatConductivity ? 2 : 1));
                materialElement.Add(new XElement("Thickness", layerThickness.Value));
                materialElement.Add(new XElement("Lambda",
                    hasHeatConductivity ? materialData.HeatConductivity.Value : materialData.HeatResistance.Value));

                // For conductive materials a density below 1 is treated as unset and replaced by
                // 2000, e.g. 0.4 becomes 2000, and the user is told the value used. Materials
                // without heat conductivity keep their stored density whatever it is.
                var density = materialData.SpecificMass.Value;
                if (hasHeatConductivity && density < 1)
                {
                    density = 2000;
                    Logger.NotifyUserFormat(material, (ErrorKey) 192, material, density);
                }

                materialElement.Add(new XElement("Density", density));

                // The same rule applies to specific heat: for conductive materials a value below 1
                // becomes 840, e.g. 0 becomes 840, with a user notification.
                var specificHeat = materialData.SpecificHeat.Value;
                if (hasHeatConductivity && specificHeat < 1)
                {
                    specificHeat = 840;
                    Logger.NotifyUserFormat(material, (ErrorKey) 193, material, specificHeat);
                }

                materialElement.Add(new XElement("SpecificHeat", specificHeat));

                materialElement.Add(new XElement("Plenum", isPartOfPlenum ? 1 : 0));

                return materialElement;
            }
            else
            {
                // A null material is reported as a diagnostic for the whole construction.
                throw new DiagnosticException((ErrorKey) 161, _construction);
            }
        }

        /// <summary>
        /// StonyWithInsulationCovering exports the same code as NotStony, 1, and only plain Stony
        /// gives 2.
        /// </summary>
        private static int GetCovering(CoveringType coveringType)
        {
            var covering = coveringType switch
            {
                CoveringType.Stony => 2,
                CoveringType.StonyWithInsulationCovering => 1,
                CoveringType.NotStony => 1,
                _ => throw new ArgumentOutOfRangeException(nameof(coveringType), coveringType,
                    Resources.ArgumentOutOfRangeException_UnhandledValue)
            };
            return covering;
        }

        private void FillTransparentProperties(XContainer constructionElement)
        {
            // A transparent construction must carry transparent data, otherwise a diagnostic is
            // raised.
            var transparentConstructionData = _constructionData.TransparentConstructionData ??
                                              throw new DiagnosticException((ErrorKey) 162, _construction);

            // Ordinary windows carry only the openable flag. Climate windows instead carry the
            // inner glazing U value, height code, air flow code and cavity width.
            if (!transparentConstructionData.IsClimateWindow)
            {
                constructionElement.Add(new XElement("IsOpenableWindow",
                    GetIntFromBool(transparentConstructionData.StandardWindow.IsOpenable)));
            }
            else
            {
                constructionElement.Add(new XElement("UvalueInnerWindow",
                    transparentConstructionData.ClimateWindow.GlazingInside.U.Value));

                constructionElement.Add(new XElement("HeightClimateWindow",
                    GetClimateWindowHeight(transparentConstructionData.ClimateWindow.Height)));
                constructionElement.Add(new XElement("AirVolumeFlowClimateWindow",
                    GetClimateWindowSpecificAirFlowRate(transparentConstructionData.ClimateWindow.SpecificAirFlowRate)));
                // Cavity width is scaled by 0.001, so a stored 120 is written as 0.12.
                constructionElement.Add(new XElement("CavityWidthClimateWindow",
                    transparentConstructionData.ClimateWindow.CavityWidth.Value * 0.001));
            }

            // Glazing, frame and Psi values are written for both window kinds, after the
            // kind-specific elements.
            constructionElement.Add(new XElement("UValueGlass", transparentConstructionData.UGlazing.Value));
            constructionElement.Add(new XElement("UValueFrame", transparentConstructionData.UFrame.Value));
            constructionElement.Add(new XElement("Psi", transparentConstructionData.Psi.Value));
        }

        /// <summary>
        /// Height codes run 0 to 4 in the enum order, from one to three metres in steps of half a metre.
        /// </summary>
        private static int GetClimateWindowHeight(ClimateWindowHeight height)
        {
            switch (height)
            {
                case ClimateWindowHeight.OneMeter:
                    return 0;
                case ClimateWindowHeight.OnePointFiveMeters:
                    return 1;
                case ClimateWindowHeight.TwoMeters:
                    return 2;
                case ClimateWindowHeight.TwoPointFiveMeters:
                    return 3;
                case ClimateWindowHeight.ThreeMeters:
                    return 4;
                default:
                    throw new ArgumentOutOfRangeException(nameof(height), height, null);
            }
        }

        /// <summary>
        /// The codes run in reverse order of flow: eighty is 0 and twenty is 3.
        /// </summary>
        private static int GetClimateWindowSpecificAirFlowRate(ClimateWindowAirFlowRate specificAirFlowRate)
        {
            switch (specificAirFlowRate)
            {
                case ClimateWindowAirFlowRate.EightyCubicMeterPerHourMeter:
                    return 0;
                case ClimateWindowAirFlowRate.SixtyCubicMeterPerHourMeter:
                    return 1;
                case ClimateWindowAirFlowRate.FortyCubicMeterPerHourMeter:
                    return 2;
                case ClimateWindowAirFlowRate.TwentyCubicMeterPerHourMeter:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException(nameof(specificAirFlowRate), specificAirFlowRate, null);
            }
        }

        /// <summary>
        /// Used only for the user notifications about skipped layers and replaced material values.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ConstructionExport));
    }
}
