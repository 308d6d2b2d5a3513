/*
 * Turns one construction into "Construction" XML elements for the heat-loss calculation input. The
 * constructor looks up the construction's native data once for the given calculation process.
 * GetConstructionSection then writes the number, description and type, and branches. Opaque
 * constructions get coverings, absorptions, a heating flag, and either one Material element per
 * layer or Rc and mass totals. Transparent constructions get glazing U-values and, when framed, a
 * second Construction for the frame returned through an out parameter. Missing required data
 * throws DiagnosticException, while a missing finish or material property falls back to a default
 * and notifies the user.
 */
using System;
using System.Xml.Linq;
using log4net;
using Gardavik.Elements.Diagnostics;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;
using ConstructionType = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionType;
using FormattedWriter = Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared.FormattedWriter;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
	/// <summary>
	/// One instance serves one construction; the unique numbers and names come from the shared
	/// UniqueNumbers passed in.
	/// </summary>
	internal class ConstructionExport
	{
		private readonly UniqueNumbers _uniqueNumbers;
		private readonly ConstructionBase _construction;
		private readonly ConstructionData _constructionData;
		private static readonly log4net.ILog Logger = LogManager.GetLogger(typeof(ConstructionExport));

        public ConstructionExport(UniqueNumbers uniqueNumbers, ConstructionBase construction, CalculationProcessBase calculationProcess)
		{
			_uniqueNumbers = uniqueNumbers;
			_construction = construction;

            // The aspect data is fetched here and kept, so every section built later reads from
            // this one ConstructionData object.
            _constructionData = construction.GetAspectData<Elements.PluginHost.HostPluginModule.NativeConstructionData>(calculationProcess).Data;
		}

		/// <summary>
		/// Returns the main element; frameConstructionElement is non-null only for a transparent
		/// construction with a frame, and the caller must add that element separately.
		/// </summary>
		public XElement GetConstructionSection(out XElement frameConstructionElement)
		{
			var xElement = new XElement("Construction");
			// Set first because an out parameter must be assigned on every path; the opaque branch
			// never touches it, so it stays null there.
			frameConstructionElement = null;

			var uniqueConstructionNumber = _uniqueNumbers.GetUniqueConstructionNumber(_construction);
			xElement.Add(new XElement("Number", uniqueConstructionNumber));

			var isTransparent = _constructionData.IsTransparent;
			// Framed transparent constructions are described by the glazing name, because their
			// frame is exported as its own construction under the frame name; all other
			// constructions use the plain construction name. Both names go through CleanText.
			var constructionName = isTransparent && _constructionData.TransparentConstructionData.HasFrame ?
				FormattedWriter.CleanText(_uniqueNumbers.GetUniqueGlazingConstructionName(_construction)) :
				FormattedWriter.CleanText(_uniqueNumbers.GetUniqueConstructionName(_construction));

			xElement.Add(new XElement("Description", constructionName));

			var constructionType = GetConstructionType(_constructionData.Type, false);
			xElement.Add(new XElement("Type", constructionType));

			if (!isTransparent)
			{
				FillOpaqueProperties(xElement);
			}
			else
			{
				FillTransparentProperties(xElement, out frameConstructionElement);
			}

			return xElement;
		}

		/// <summary>
		/// isFrame only changes the Undefined case: Undefined gives 4 for a frame and 2 otherwise,
		/// while Window gives 5 either way. Any enum value not listed throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		internal static int GetConstructionType(ConstructionType constructionType, bool isFrame)
		{
			int typeNr;
			switch (constructionType)
			{
				case ConstructionType.Wall:
				case ConstructionType.FlatRoof: case ConstructionType.SlopingRoof:
				case ConstructionType.Floor:
				case ConstructionType.Panel:
					typeNr = 1;
					break;
				case ConstructionType.Window:
					typeNr = 5;
					break;
				case ConstructionType.Undefined:
					typeNr = isFrame ? 4 : 2;
					break;
				case ConstructionType.Door:
					typeNr = 3;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(constructionType), constructionType, Resources.ArgumentOutOfRangeException_UnhandledValue);
			}

			return typeNr;
		}

		/// <summary>
		/// Opaque data is required and throws when absent; the layered flag then decides between
		/// material elements and Rc/Mass values.
		/// </summary>
		private void FillOpaqueProperties(XContainer constructionElement)
		{
			OpaqueConstructionData opaqueConstructionData = _constructionData.OpaqueConstructionData;
			if (opaqueConstructionData == null)
			{
				throw new DiagnosticException(ErrorKey.ConstructionDataMissing, new[] { _construction }, _construction);
			}

			// Doors and panels skip coverings, absorptions and the heating flag, and get only
			// layers or Rc/Mass.
			if (_constructionData.IsDoorOrPanel == false)
			{
				var outsideCoveringType = _constructionData.GetCoveringTypeOutside();
				constructionElement.Add(new XElement("CoveringOutside", GetCovering(outsideCoveringType)));

				var outsideFinish = opaqueConstructionData.FinishOutside;
				// A missing finish is not fatal: the default absorption is written and the user is
				// notified, so the export goes on.
				double outsideAbsorption = Finish.DefaultAbsorptionFraction;
				if (outsideFinish != null)
				{
					outsideAbsorption = outsideFinish.AbsorptionFraction;
				}
				else
				{
					Logger.NotifyUserFormat(_construction, ErrorKey.MissingFinishOutside, _construction);
				}
				constructionElement.Add(new XElement("AbsorptionOutside", outsideAbsorption));

				var insideCoveringType = _constructionData.GetCoveringTypeInside();
				constructionElement.Add(new XElement("CoveringInside", GetCovering(insideCoveringType)));

				var insideFinish = opaqueConstructionData.FinishInside;
				double insideAbsorption = Finish.DefaultAbsorptionFraction;
				if (insideFinish != null)
				{
					insideAbsorption = insideFinish.AbsorptionFraction;
				}
				else
				{
					Logger.NotifyUserFormat(_construction, ErrorKey.MissingFinishInside, _construction);
				}
				constructionElement.Add(new XElement("AbsorptionInside", insideAbsorption));

				bool isThermalActive = opaqueConstructionData.IsThermalActive;
				// The engine expects 1 or 0 here, not a boolean.
				constructionElement.Add(new XElement("HeatingInConstruction", isThermalActive ? 1 : 0));
			}

			if (opaqueConstructionData.IsLayered)
			{
				if (opaqueConstructionData.LayeredConstruction == null)
				{
					throw new DiagnosticException(ErrorKey.LayeredConstructionDataMissing, new[] { _construction }, _construction);
				}

				// Layers come back sorted; a null layer or a layer without material is skipped
				// with a notification, so fewer Material elements than layers can be written.
				var layersSectionData = opaqueConstructionData.LayeredConstruction.GetSortedLayers(_construction.Name);
				foreach (var layer in layersSectionData)
				{
					if (layer != null && layer.Material != null)
					{
						var materialSection = GetMaterialSection(layer.Material, layer.Thickness, layer.SortNumber, layer.IsPartOfPlenum);
						if (materialSection != null)
						{
							constructionElement.Add(materialSection);
						}
					}
					else
					{
						Logger.NotifyUserFormat(ErrorKey.MaterialNotFound, new object[] { _construction }, _construction);
					}
				}
			}
			else
			{
				// Non-layered constructions export totals instead of layers: the Rc value and the
				// thermal mass.
				constructionElement.Add(new XElement("RcValue", opaqueConstructionData.IsLayered ? 0 : opaqueConstructionData.Rc.Value));
				constructionElement.Add(new XElement("Mass", opaqueConstructionData.IsLayered ? 0 : opaqueConstructionData.ThermalMass.Value));
			}
		}

		/// <summary>
		/// Type 2 means Lambda holds the heat conductivity, and type 1 means it holds the heat
		/// resistance; the other properties are written either way.
		/// </summary>
		private XElement GetMaterialSection(Material material, LengthInMilliMeter layerThickness, double sortNumber, bool isPartOfPlenum)
		{
			XElement xElement;
			if (material != null)
			{
				var materialData = material.Data;
				xElement = new XElement("Material");
				// The layer's sort number goes into the order attribute, keeping the layer
				// sequence in the output.
				xElement.SetAttributeValue("order", sortNumber);

				xElement.Add(new XElement("Description", FormattedWriter.CleanText(material.Name)));

				var hasHeatConductivity = materialData.HasHeatConductivity;
				xElement.Add(new XElement("Type", hasHeatConductivity ? 2 : 1));

				xElement.Add(new XElement("Thickness", layerThickness.Value));
				xElement.Add(new XElement("Lambda", hasHeatConductivity ? materialData.HeatConductivity.Value : materialData.HeatResistance.Value));

				var specificMass = materialData.SpecificMass.Value;
				// Only conductivity materials get this fallback: a density below 1, for example 0,
				// is replaced by 2000 and reported, while resistance-only materials keep their
				// value as is.
				if (hasHeatConductivity && specificMass < 1)
				{
					specificMass = 2000;
					Logger.NotifyUserFormat(material, ErrorKey.MaterialMassUnSpecified, material, specificMass);
				}

				xElement.Add(new XElement("Density", specificMass));

				var specificHeat = materialData.SpecificHeat.Value;
				// Same rule for heat capacity: a conductivity material with a value below 1 gets
				// 840 and the user is told.
				if (hasHeatConductivity && specificHeat < 1)
				{
					specificHeat = 840;
					Logger.NotifyUserFormat(material, ErrorKey.MaterialHeatCapacityUnSpecified, material, specificHeat);
				}

				xElement.Add(new XElement("SpecificHeat", specificHeat));
				xElement.Add(new XElement("Plenum", isPartOfPlenum ? 1 : 0));
			}
			else
			{
				throw new DiagnosticException(ErrorKey.MaterialDataMissing, new[] { _construction }, _construction);
			}

			return xElement;
		}

		/// <summary>
		/// Maps covering types to engine codes 1 to 3; any other value throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private static int GetCovering(CoveringType coveringType)
		{
			int number;

			switch (coveringType)
			{
				case CoveringType.Stony:
					number = 1;
					break;
				case CoveringType.StonyWithInsulationCovering:
					number = 2;
					break;
				case CoveringType.NotStony:
					number = 3;
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(coveringType), coveringType, Resources.ArgumentOutOfRangeException_UnhandledValue);
			}

			return number;
		}

		/// <summary>
		/// Transparent data is required. A climate window writes outside and inside glazing, and a
		/// standard window writes one glazing; the frame, if any, is built separately.
		/// </summary>
		private void FillTransparentProperties(XElement constructionElement, out XElement frameConstructionElement)
		{
			TransparentConstructionData transparentConstructionData = _constructionData.TransparentConstructionData;

			if (transparentConstructionData == null)
			{
				throw new DiagnosticException(ErrorKey.WindowDataMissing, new[] { _construction }, _construction);
			}

			if (transparentConstructionData.IsClimateWindow)
			{
				var climateWindow = new XElement("ClimateWindow");
				climateWindow.Add(GetGlazingSection("GlazingOutside", transparentConstructionData.ClimateWindow.GlazingOutside));
				climateWindow.Add(GetGlazingSection("GlazingInside", transparentConstructionData.ClimateWindow.GlazingInside));
				constructionElement.Add(climateWindow);
			}
			else
			{
				var standardWindow = new XElement("StandardWindow");
				standardWindow.Add(GetGlazingSection("Glazing",transparentConstructionData.StandardWindow.Glazing));
				constructionElement.Add(standardWindow);
			}

			if (transparentConstructionData.HasFrame)
			{
				var frame = transparentConstructionData.Frame;
				frameConstructionElement = GetFrameConstructionSection(frame);
			}
			else
			{
				frameConstructionElement = null;
			}
		}

		/// <summary>
		/// Only the glazing's U value is exported, under the element name the caller supplies.
		/// </summary>
		private static XElement GetGlazingSection(string name, Glazing glazing)
		{
			var glazingInside = new XElement(name);

			glazingInside.Add(new XElement("UValue", glazing.U.Value));
			return glazingInside;
		}

		/// <summary>
		/// The frame becomes a full Construction element with its own unique number and name; its
		/// type is computed with isFrame true, so an Undefined construction gets 4 here.
		/// </summary>
		private XElement GetFrameConstructionSection(Frame frame)
		{
			var xElement = new XElement("Construction");

			var uniqueConstructionNumber = _uniqueNumbers.GetUniqueFrameConstructionNumber(_construction);
			xElement.Add(new XElement("Number", uniqueConstructionNumber));

			string constructionName = _uniqueNumbers.GetUniqueFrameConstructionName(_construction);
			xElement.Add(new XElement("Description", FormattedWriter.CleanText(constructionName)));

			xElement.Add(new XElement("Type", GetConstructionType(_constructionData.Type, true)));

			FillFrameOpaqueProperties(frame, xElement);

			return xElement;
		}

		/// <summary>
		/// A frame carries only its U value; it has no layers, coverings or absorptions.
		/// </summary>
		private static void FillFrameOpaqueProperties(Frame frame, XContainer constructionElement)
		{
			double frameU = frame.U;
			constructionElement.Add(new XElement("UValue", frameU));
		}
	}
}
