/*
 * Converts one construction into a "Construction" XML element for the cooling need calculation,
 * taking its number and names from the UniqueNumbers passed in. The constructor reads the
 * construction's native data once. GetConstructionSection writes the number, description and type,
 * then branches on transparency. Opaque constructions get covering codes, absorptions, and either
 * material layers or Rc and mass. Transparent ones get glazing, blinds and, when framed, a
 * separate frame Construction element returned through an out parameter. Domain enums map to fixed
 * integer codes, and unmapped values throw ArgumentOutOfRangeException. Absent required data
 * throws CoolingNeedCalculationException, while a missing finish or layer only logs a warning.
 */
using System;
using System.Xml.Linq;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using ConstructionType = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionType;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.CoolingNeedCalculation
{
   internal class ConstructionExport
   {
      private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(ConstructionExport));

      private readonly ConstructionBase _construction;
      private readonly ConstructionData _constructionData;
      private readonly UniqueNumbers _uniqueNumbers;
      private readonly int _constructionNumber;
      private readonly string _constructionName;

      public ConstructionExport(ConstructionBase construction, UniqueNumbers uniqueNumbers, CalculationProcessBase calculationProcess)
      {
         _construction = construction;
         // Read once here. Every later method works from this data instead of going back to the
         // construction.
         _constructionData = _construction.GetAspectData<Elements.PluginHost.HostPluginModule.NativeConstructionData>(calculationProcess).Data;

         _uniqueNumbers = uniqueNumbers;
         _constructionNumber = _uniqueNumbers.GetUniqueConstructionNumber(_construction);
         // The unique name is cleaned once and reused in the opaque description and in every error
         // and warning message.
         _constructionName = FormattedWriter.CleanText(_uniqueNumbers.GetUniqueConstructionName(_construction));
      }

      /// <summary>
      /// Gets the construction section XML element and returns it.
      /// </summary>
      /// <returns>The <see cref="XElement"/> Construction element (including 'Materials'), and optionally the frame construction element</returns>
      public XElement GetConstructionSection(out XElement frameConstructionElement)
      {
         var constructionElement = new XElement("Construction");
         // The out parameter must be set on every path. The opaque branch never assigns it, so it
         // stays null there.
         frameConstructionElement = null;

         // Order number
         constructionElement.Add(new XElement("Number", _constructionNumber));

         // Description
         var isTransparent = _constructionData.IsTransparent;
         // A framed transparent construction is described by its glazing name, because the frame
         // is exported as its own element under the frame name.
         var description = isTransparent && _constructionData.TransparentConstructionData.HasFrame ? FormattedWriter.CleanText(_uniqueNumbers.GetUniqueGlazingConstructionName(_construction)) : _constructionName;
         constructionElement.Add(new XElement("Description", description));

         // Type
         var constructionType = GetConstructionType(_constructionData.Type, false);
         constructionElement.Add(new XElement("Type", constructionType));

         if (!isTransparent)
            FillOpaqueProperties(constructionElement);
         else
            FillTransparentProperties(constructionElement, out frameConstructionElement);

         return constructionElement;
      }

      /// <summary>
      /// Only Window depends on isFrame. Every other type maps to the same code
      /// either way, and an unknown type throws.
      /// </summary>
      internal static int GetConstructionType(ConstructionType constructionType, bool isFrame)
      {
         switch (constructionType)
         {
            case ConstructionType.Wall:
            case ConstructionType.FlatRoof:
            case ConstructionType.SlopingRoof:
            case ConstructionType.Floor:
            case ConstructionType.Panel:
            case ConstructionType.Door:
               return 1;
            case ConstructionType.Window:
               if (!isFrame)
                  return 2; // transparent
               return 4; // frame
            default:
               throw new ArgumentOutOfRangeException(nameof(constructionType));
         }
      }

      /// <summary>
      /// Adds the element containing the opaque properties.
      /// </summary>
      private void FillOpaqueProperties(XContainer constructionElement)
      {
         // Fill all opaque properties
         var opaqueData = _constructionData.OpaqueConstructionData;
         if (opaqueData == null)
            throw new CoolingNeedCalculationException($"Opaque construction '{_constructionName}' has no data");

         // Doors and panels skip the covering and absorption elements. They are also exempt from
         // the warning about missing layers further down.
         if (!_constructionData.IsDoorOrPanel)
         {
            var coveringOutside = _constructionData.GetCoveringTypeOutside();
            constructionElement.Add(new XElement("CoveringOutside", GetCovering(coveringOutside)));
            var finishOutside = opaqueData.FinishOutside;
            // Without a finish, the default absorption fraction is exported and a warning is
            // logged instead of failing.
            var absorptionOutside = (double)Finish.DefaultAbsorptionFraction;
            if (finishOutside != null)
               absorptionOutside = finishOutside.AbsorptionFraction;
            else
               Logger.Warn($"Opaque construction '{_constructionName}' has no outside finish");
            constructionElement.Add(new XElement("AbsorptionOutside", absorptionOutside));

            var coveringInside = _constructionData.GetCoveringTypeInside();
            constructionElement.Add(new XElement("CoveringInside", GetCovering(coveringInside)));
            var finishInside = opaqueData.FinishInside;
            var absorptionInside = (double)Finish.DefaultAbsorptionFraction;
            if (finishInside != null)
               absorptionInside = finishInside.AbsorptionFraction;
            else
               Logger.Warn($"Opaque construction '{_constructionName}' has no inside finish");
            constructionElement.Add(new XElement("AbsorptionInside", absorptionInside));
         }

         // Layered constructions are exported as one Material element per layer, in the order
         // returned by GetSortedLayers. Otherwise the lumped Rc and thermal mass values are
         // written.
         if (opaqueData.IsLayered)
         {
            if (opaqueData.LayeredConstruction == null)
               throw new CoolingNeedCalculationException($"Layered construction '{_constructionName}' does not contain layer information");

            foreach (var layer in opaqueData.LayeredConstruction.GetSortedLayers(_constructionName))
            {
               // A null layer, or one without material, is skipped with a warning rather than
               // stopping the export.
               if (layer != null && layer.Material != null)
               {
                  var materialSection = GetMaterialSection(layer.Material, layer.Thickness, layer.SortNumber);
                  if (materialSection != null)
                     constructionElement.Add(materialSection);
               }
               else
                  Logger.Warn($"Layered construction '{_constructionName}' has an undefined layer");
            }
         }
         else
         {
            // Every non-layered opaque construction logs this warning, except doors and panels.
            if (!_constructionData.IsDoorOrPanel)
               Logger.Warn($"Opaque construction '{_constructionName}' is not specified with layers; the mapping uses the Rc and mass values, however this is not the preferred way");
            constructionElement.Add(new XElement("RcValue", opaqueData.IsLayered ? 0.0 : opaqueData.Rc.Value));
            constructionElement.Add(new XElement("Mass", opaqueData.IsLayered ? 0.0 : opaqueData.ThermalMass.Value));
         }
      }

      /// <summary>
      /// Gets the XML element of the construction's material and returns it.
      /// </summary>
      private XElement GetMaterialSection(Material material, Gardavik.NuoGui.DomainModel.QuantityTypeModel.LengthInMilliMeter layerThickness, double sortNumber)
      {
         XElement materialElement;

         if (material != null)
         {
            var data = material.Data;
            materialElement = new XElement("Material");
            // The order attribute carries the layer's sort number, so the layer sequence survives
            // in the XML.
            materialElement.SetAttributeValue("order", sortNumber);

            // Description
            materialElement.Add(new XElement("Description", FormattedWriter.CleanText(material.Name)));

            // Material type
            var hasHeatConductivity = data.HasHeatConductivity;
            // Type 2 means the material has a known heat conductivity and Lambda holds it. Type 1
            // means Lambda holds the heat resistance instead.
            materialElement.Add(new XElement("Type", hasHeatConductivity ? 2 : 1));

            // Thickness
            materialElement.Add(new XElement("Thickness", layerThickness.Value));

            // Conductivity or Heat Resistance
            materialElement.Add(new XElement("Lambda", hasHeatConductivity ? data.HeatConductivity.Value : data.HeatResistance.Value));

            // Specific mass
            var specificMass = data.SpecificMass.Value;
            // For conductivity materials a specific mass below 1.0 counts as missing. For example,
            // 0.5 is exported as 2000.0. Resistance-only materials keep their value as is.
            if (hasHeatConductivity && specificMass < 1.0)
            {
               specificMass = 2000.0;
               Logger.Warn($"Specific mass of material '{material.Name}' is 0.0. The mapping assumes 2000.0 kg/m3.");
            }
            materialElement.Add(new XElement("Rho", specificMass));

            // Specific heat
            var specificHeat = data.SpecificHeat.Value;
            // Same rule as specific mass: below 1.0 on a conductivity material is replaced by
            // 840.0 and logged.
            if (hasHeatConductivity && specificHeat < 1.0)
            {
               specificHeat = 840.0;
               Logger.Warn($"Specific heat of material '{material.Name}' is 0.0. The mapping assumes 840.0 J/(m3.K).");
            }
            materialElement.Add(new XElement("Cap", specificHeat));
         }
         else
            throw new CoolingNeedCalculationException($"Layered construction '{_constructionName}' has a layer with unknown material");

         return materialElement;
      }

      /// <summary>
      /// Maps the covering type to code 1 for stony, 2 for stony with insulation covering and 3 for
      /// not stony.
      /// </summary>
      private static int GetCovering(CoveringType coveringType)
      {
         switch (coveringType)
         {
            case CoveringType.Stony:
               return 1;
            case CoveringType.StonyWithInsulationCovering:
               return 2;
            case CoveringType.NotStony:
               return 3;
            default:
               throw new ArgumentOutOfRangeException(nameof(coveringType));
         }
      }

      /// <summary>
      /// Adds the element containing the transparent properties.
      /// </summary>
      private void FillTransparentProperties(XElement constructionElement, out XElement frameConstructionElement)
      {
         // Fill all transparent properties
         TransparentConstructionData transparentData = _constructionData.TransparentConstructionData;
         if (transparentData == null)
            throw new CoolingNeedCalculationException($"Transparent construction '{_constructionName}' has no data");

         // A climate window exports two glazing sections, outside and inside. A standard window
         // exports a single Glazing section.
         if (transparentData.IsClimateWindow)
         {
            var climateWindowElement = new XElement("ClimateWindow");
            climateWindowElement.Add(GetGlazingSection("GlazingOutside", transparentData.ClimateWindow.GlazingOutside));
            climateWindowElement.Add(GetGlazingSection("GlazingInside", transparentData.ClimateWindow.GlazingInside));
            constructionElement.Add(climateWindowElement);
         }
         else
         {
            var standardWindowElement = new XElement("StandardWindow");
            standardWindowElement.Add(GetGlazingSection("Glazing", transparentData.StandardWindow.Glazing));
            constructionElement.Add(standardWindowElement);
         }

         var hasBlinds = transparentData.HasBlinds;
         // 0 means no blinds. Otherwise the position code is 1 for internal, 2 for external or 3
         // for between the panes, and the blind properties follow.
         constructionElement.Add(new XElement("Blinds", hasBlinds ? GetBlindPosition(transparentData.Blinds.BlindsPosition) : 0));
         if (hasBlinds)
            FillBlindsProperties(constructionElement, transparentData.Blinds);

         if (transparentData.HasFrame)
         {
            var frame = transparentData.Frame;
            frameConstructionElement = GetFrameConstructionSection(frame);
         }
         else
            frameConstructionElement = null;
      }

      private static XElement GetGlazingSection(string name, Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.Glazing glazing)
      {
         var element = new XElement(name);

         element.Add(new XElement("UValue", glazing.U.Value));

         element.Add(new XElement("GValue", glazing.GFraction.Value));

         element.Add(new XElement("Transmission", glazing.TransmissionFraction.Value));

         element.Add(new XElement("Absorption", glazing.AbsorptionFraction.Value));

         element.Add(new XElement("Reflection", glazing.ReflectionFraction.Value));

         return element;
      }

      private void FillBlindsProperties(XElement element, Blinds blinds)
      {
         if (blinds == null)
            throw new CoolingNeedCalculationException($"Transparent construction '{_constructionName}' has no blinds data");

         element.Add(new XElement("TransmissionB", blinds.TransmissionFraction.Value));

         element.Add(new XElement("AbsorptionB", blinds.AbsorptionFraction.Value));

         element.Add(new XElement("ReflectionB", blinds.ReflectionFraction.Value));

         element.Add(new XElement("BlindsSwitch", GetBlindsControlType(blinds.BlindsControlType)));

         // The convection factor is written only for blinds between the panes.
         if (blinds.BlindsPosition == BlindsPosition.BlindsBetweenPanes)
         {
            element.Add(new XElement("CFValueBlinds", blinds.ConvectionFactorLighting));
         }
      }

      private static int GetBlindPosition(BlindsPosition blindsPosition)
      {
         switch (blindsPosition)
         {
            case BlindsPosition.InternalBlinds:
               return 1;
            case BlindsPosition.ExternalBlinds:
               return 2;
            case BlindsPosition.BlindsBetweenPanes:
               return 3;
            default:
               throw new ArgumentOutOfRangeException(nameof(blindsPosition));
         }
      }

      /// <summary>
      /// Manual control maps to 1 and automatic control to 2.
      /// </summary>
      private static int GetBlindsControlType(BlindsControlType blindsControlType)
      {
         switch (blindsControlType)
         {
            case BlindsControlType.ManualControl:
               return 1;
            case BlindsControlType.AutomaticControl:
               return 2;
            default:
               throw new ArgumentOutOfRangeException(nameof(blindsControlType));
         }
      }

      /// <summary>
      /// Builds a second, minimal Construction element for a window frame: number, description,
      /// type and U-value. It uses frame-specific numbers and names from UniqueNumbers, and passes
      /// isFrame true so a window gets type 4.
      /// </summary>
      private XElement GetFrameConstructionSection(Frame frame)
      {
         var frameConstructionElement = new XElement("Construction");

         // Order number
         var frameNumber = _uniqueNumbers.GetUniqueFrameConstructionNumber(_construction);
         frameConstructionElement.Add(new XElement("Number", frameNumber));

         // Description
         var name = _uniqueNumbers.GetUniqueFrameConstructionName(_construction);
         frameConstructionElement.Add(new XElement("Description", FormattedWriter.CleanText(name)));

         // Type
         frameConstructionElement.Add(new XElement("Type", GetConstructionType(_constructionData.Type, true)));

         // U-Value
         frameConstructionElement.Add(new XElement("UValue", frame.U.Value));

         return frameConstructionElement;
      }
   }
}
