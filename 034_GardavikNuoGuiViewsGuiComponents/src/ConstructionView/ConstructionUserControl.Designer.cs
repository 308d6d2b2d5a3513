using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Gardavik.NuoGui.Views.GuiComponents.Forms;

namespace Gardavik.NuoGui.Views.GuiComponents.ConstructionView
{
	partial class ConstructionUserControl
	{
		protected override void ComposeVisibilityComponentControlContainer()
		{
			VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
			{
				{
					_bsConstruction, new List<ComponentControlSet>
					{
						new ComponentControlSet("Name", 
							new List<Control>
							{
								lblName,
								txtName
							}),
						new ComponentControlSet("Description", 
							new List<Control>
							{
								lblDescription,
								txtDescription
							}),
						new ComponentControlSet("Colour", 
							new List<Control>
							{
								lblVisualisation, colVisualisation
							})
					}
				},
				{
					_bsConstructionData, new List<ComponentControlSet>
					{
						new ComponentControlSet("Type", 
							new List<Control>
							{
								lblType, cmbType
							}),
						new ComponentControlSet("LoadBearing", 
							new List<Control>
							{
								lblLoadBearing, 
								cmbLoadBearing
							})
					}
				},
				{
					_bsTransparentStandardWindow, new List<ComponentControlSet>
					{
						new ComponentControlSet("IsOpenable",
							new List<Control>
							{
								chkIsOpenable
							})
					}
				},
				{
					_bsOpaqueConstructionData, new List<ComponentControlSet>
					{
						new ComponentControlSet("IsLayered",
							new List<Control>
							{
								lblInput,
								cmbInputOpaque
							}),
						new ComponentControlSet("LayeredConstruction",
							new List<Control>
							{
								egbResult,
								egbOpaqueMaterialLayers
							}),
						new ComponentControlSet("HasReflectingFoil",
							new List<Control>
							{
								ultraCheckEditorReflectingFoil,
								ultraExpandableGroupBoxAirGap
							}),
						new ComponentControlSet("HasIncreasedConvectionAtCeiling",
							new List<Control>
							{
								chkIncreasedConvection
							})
					}
				},
				{
					_bsOpaqueFinishInside, new List<ComponentControlSet>
					{
						new ComponentControlSet("AbsorptionFraction",
							new List<Control>
							{
								uneFinishInsideAbsorption,
								lblFinishInsideAbsorptionUnit
							}),
						new ComponentControlSet("EmissionFraction",
							new List<Control>
							{
								uneFinishInsideEmission,
								lblFinishInsideEmissionUnit
							})
					}
				},
				{
					_bsOpaqueFinishOutside, new List<ComponentControlSet>
					{
						new ComponentControlSet("AbsorptionFraction",
							new List<Control>
							{
								lblFinishAbsorption,
								uneFinishOutsideAbsorption,
								lblFinishOutsideAbsorptionUnit
							}),
						new ComponentControlSet("EmissionFraction",
							new List<Control>
							{
								lblFinishEmission,
								uneFinishOutsideEmission,
								lblFinishOutsideEmissionUnit
							})
					}
				},
				{
					_bsOpaqueStandardConstruction, new List<ComponentControlSet>
					{
						new ComponentControlSet("IsThermalActive",
							new List<Control>
							{
								chkStandardIsThermalActive
							}),
						new ComponentControlSet("CoveringTypeInside",
							new List<Control>
							{
								cmbFinishInsideType
							}),
						new ComponentControlSet("CoveringTypeOutside",
							new List<Control>
							{
								lblFinishType,
								cmbFinishOutsideType
							}),
						new ComponentControlSet("RcValue",
							new List<Control>
							{
								lblRValue,
								uneRValue,
								lblRValueUnit
							}),
						new ComponentControlSet("ThermalMassType",
							new List<Control>
							{
								lblMass,
								cmbMassType
							}),
						new ComponentControlSet("Thickness",
							new List<Control>
							{
								lblThickness,
								uneThickness,
								lblThicknessUnit
							}),
						new ComponentControlSet("PlenumThickness",
							new List<Control>
							{
								lblPlenumThickness,
								unePlenumThickness,
								lblPlenumThicknessUnit
							})
					}
				},
				{
					_bsTransparentConstructionData, new List<ComponentControlSet>
					{
						new ComponentControlSet("IsClimateWindow",
							new List<Control>
							{
								lblInputWindow,
								cmbInputTransparent
							}),
						new ComponentControlSet("Psi",
							new List<Control>
							{
								lblPsi,
								unePsi,
								lblPsiUnit
							}),
						new ComponentControlSet("HasBlinds",
							new List<Control>
							{
								chkBlind
							}),
						new ComponentControlSet("HasFixedExternalBlinds",
							new List<Control>
							{
								chkHasFixedExternalBlinds
							}),
						new ComponentControlSet("GlazingIsDispersive",
							new List<Control>
							{
								chkGlazingIsDispersive
							}),
						new ComponentControlSet("GFractionGlazingAltitude",
							new List<Control>
							{
								lblGFractionGlazingAltitude,
								uneGFractionGlazingAltitude,
								lblGFractionGlazingAltitudeUnit
							}),
						new ComponentControlSet("GFractionGlazingDiffuse",
							new List<Control>
							{
								lblGFractionGlazingDiffuse,
								uneGFractionGlazingDiffuse,
								lblGFractionGlazingDiffuseUnit
							}),
						new ComponentControlSet("IsDutchClimateFacade",
							new List<Control>
							{
								chkDutchClimateFacade
							})
					}
				},
				{
					_bsTransparentStandardWindowGlazing, new List<ComponentControlSet>
					{
						new ComponentControlSet("Type",
							new List<Control>
							{
								lblGlassType,
								cmbGlassType
							}),
						new ComponentControlSet("U",
							new List<Control>
							{
								lblUGlass,
								uneUGlass,
								lblUGlassUnit
							}),
						new ComponentControlSet("GFraction",
							new List<Control>
							{
								lblGFraction,
								uneGFraction,
								lblGFractionUnit
							}),
						new ComponentControlSet("TransmissionFraction",
							new List<Control>
							{
								lblTransmission,
								uneTransmission,
								lblTransmissionUnit,
								lblEnergy
							}),
						new ComponentControlSet("AbsorptionFraction",
							new List<Control>
							{
								lblAbsorption,
								uneAbsorption,
								lblAbsorptionUnit
							}),
						new ComponentControlSet("ReflectionFraction",
							new List<Control>
							{
								lblReflection,
								uneReflection,
								lblReflectionUnit
							}),
						new ComponentControlSet("LuminousTransmissionFraction",
							new List<Control>
							{
								lblLuminousTransmission,
								uneLuminousTransmission,
								lblLuminousTransmissionUnit,
								lblLight
							}),
						new ComponentControlSet("LuminousOutsideReflectionFraction",
							new List<Control>
							{
								lblLuminousOutsideReflection,
								uneLuminousOutsideReflection,
								lblLuminousOutsideReflectionUnit
							}),
						new ComponentControlSet("LuminousAbsorptionFraction",
							new List<Control>
							{
								lblLuminousAbsorption,
								uneLuminousAbsorption,
								lblLuminousAbsorptionUnit
							})
					}
				},
				{
					_bsTransparentClimateWindow, new List<ComponentControlSet>
					{
						new ComponentControlSet("HasVentilation",
							new List<Control>
							{
								chkEnvWinVentilation
							}),
						new ComponentControlSet("Height",
							new List<Control>
							{
								lblClimateWindowHeight,
								cmbClimateWindowHeight
							}),
						new ComponentControlSet("SpecificAirFlowRate",
							new List<Control>
							{
								lblClimateWindowAirFlowRate,
								cmbClimateWindowAirFlowRate
							}),
						new ComponentControlSet("CavityWidth",
							new List<Control>
							{
								lblClimateWindowCavityWidth,
								uneClimateWindowCavityWidth,
								lblClimateWindowCavityWidthUnit
							})
					}
				},
				{
					_bsTransparentClimateWindowGlazingInside, new List<ComponentControlSet>
					{
						new ComponentControlSet("Type",
							new List<Control>
							{
								lblEnvWinSysBGlassType,
								cmbEnvWinSysBGlassType
							}),
						new ComponentControlSet("U",
							new List<Control>
							{
								lblEnvWinSysBUGlass,
								uneEnvWinSysBUGlass,
								lblEnvWinSysBUGlassUnit
							}),
						new ComponentControlSet("GFraction",
							new List<Control>
							{
								lblEnvWinSysBGFraction,
								uneEnvWinSysBGFraction,
								lblEnvWinSysBGFractionUnit
							}),
						new ComponentControlSet("TransmissionFraction",
							new List<Control>
							{
								lblEnvWinSysBTransmission,
								uneEnvWinSysBTransmission,
								lblEnvWinSysBTransmissionUnit,
								lblEnvWinSysBEnergy
							}),
						new ComponentControlSet("AbsorptionFraction",
							new List<Control>
							{
								lblEnvWinSysBAbsorption,
								uneEnvWinSysBAbsorption,
								lblEnvWinSysBAbsorptionUnit
							}),
						new ComponentControlSet("ReflectionFraction",
							new List<Control>
							{
								lblEnvWinSysBReflection,
								uneEnvWinSysBReflection,
								lblEnvWinSysBReflectionUnit
							}),
						new ComponentControlSet("LuminousTransmissionFraction",
							new List<Control>
							{
								lblEnvWinSysBLuminousTransmission,
								uneEnvWinSysBLuminousTransmission,
								lblEnvWinSysBLuminousTransmissionUnit,
								lblEnvWinSysBLight
							}),
						new ComponentControlSet("LuminousOutsideReflectionFraction",
							new List<Control>
							{
								lblEnvWinSysBLuminousOutsideReflection,
								uneEnvWinSysBLuminousOutsideReflection,
								lblEnvWinSysBLuminousOutsideReflectionUnit
							}),
						new ComponentControlSet("LuminousAbsorptionFraction",
							new List<Control>
							{
								lblEnvWinSysBLuminousAbsorption,
								uneEnvWinSysBLuminousAbsorption,
								lblEnvWinSysBLuminousAbsorptionUnit
							})
					}
				},
				{
					_bsTransparentClimateWindowGlazingOutside, new List<ComponentControlSet>
					{
						new ComponentControlSet("Type",
							new List<Control>
							{
								lblEnvWinSysAGlassType,
								cmbEnvWinSysAGlassType
							}),
						new ComponentControlSet("U",
							new List<Control>
							{
								lblEnvWinSysAUGlass,
								uneEnvWinSysAUGlass,
								lblEnvWinSysAUGlassUnit
							}),
						new ComponentControlSet("GFraction",
							new List<Control>
							{
								lblEnvWinSysAGFraction,
								uneEnvWinSysAGFraction,
								lblEnvWinSysAGFractionUnit
							}),
						new ComponentControlSet("TransmissionFraction",
							new List<Control>
							{
								lblEnvWinSysATransmission,
								uneEnvWinSysATransmission,
								lblEnvWinSysATransmissionUnit,
								lblEnvWinSysAEnergy
							}),
						new ComponentControlSet("AbsorptionFraction",
							new List<Control>
							{
								lblEnvWinSysAAbsorption,
								uneEnvWinSysAAbsorption,
								lblEnvWinSysAAbsorptionUnit
							}),
						new ComponentControlSet("ReflectionFraction",
							new List<Control>
							{
								lblEnvWinSysAReflection,
								uneEnvWinSysAReflection,
								lblEnvWinSysAReflectionUnit
							}),
						new ComponentControlSet("LuminousTransmissionFraction",
							new List<Control>
							{
								lblEnvWinSysALuminousTransmission,
								uneEnvWinSysALuminousTransmission,
								lblEnvWinSysALuminousTransmissionUnit,
								lblEnvWinSysALight
							}),
						new ComponentControlSet("LuminousOutsideReflectionFraction",
							new List<Control>
							{
								lblEnvWinSysALuminousOutsideReflection,
								uneEnvWinSysALuminousOutsideReflection,
								lblEnvWinSysALuminousOutsideReflectionUnit
							}),
						new ComponentControlSet("LuminousAbsorptionFraction",
							new List<Control>
							{
								lblEnvWinSysALuminousAbsorption,
								uneEnvWinSysALuminousAbsorption,
								lblEnvWinSysALuminousAbsorptionUnit
							})
					}
				},
				{
					_bsTransparentClimateWindowVentilation, new List<ComponentControlSet>
					{
						new ComponentControlSet("VentilationSource",
							new List<Control>
							{
								lblEnvWinVentilationSource,
								cmbEnvWinVentilationSource
							}),
						new ComponentControlSet("VentilationSink",
							new List<Control>
							{
								lblEnvWinVentilationSink,
								cmbEnvWinVentilationSink
							})
					}
				},
				{
					_bsTransparentBlinds, new List<ComponentControlSet>
					{
						new ComponentControlSet("BlindsPosition",
							new List<Control>
							{
								cmbBlind
							}),
						new ComponentControlSet("ConvectionFactorLighting",
							new List<Control>
							{
								lblConvectionFactorLighting,
								uneConvectionFactorLighting,
								lblConvectionFactorLightingUnit
							}),
						new ComponentControlSet("BlindsControlType",
							new List<Control>
							{
								lblControl,
								cmbControl
							}),
						new ComponentControlSet("Type",
							new List<Control>
							{
								lblBlindsDefaultType,
								cmbBlindsDefaultType
							}),
						new ComponentControlSet("Description",
							new List<Control>
							{
								lblBlindsDescription,
								txtBlindsDescription
							}),
						new ComponentControlSet("DescriptionDependingOnBlindsType",
							new List<Control>
							{
								lblBlindsDescriptionDependingOnBlindsType,
								txtBlindsDescriptionDependingOnBlindsType
							}),
						new ComponentControlSet("AbsorptionFraction",
							new List<Control>
							{
								lblBlindsAbsorption,
								uneBlindsAbsorption,
								lblBlindsAbsorptionUnit
							}),
						new ComponentControlSet("TransmissionFraction",
							new List<Control>
							{
								lblBlindsTransmission,
								uneBlindsTransmission,
								lblBlindsTransmissionUnit,
								lblBlindsEnergy
							}),
						new ComponentControlSet("ReflectionFraction",
							new List<Control>
							{
								lblBlindsReflection,
								uneBlindsReflection,
								lblBlindsReflectionUnit
							}),
						new ComponentControlSet("LuminousTransmissionFraction",
							new List<Control>
							{
								lblBlindsLuminousTransmission,
								uneBlindsLuminousTransmission,
								lblBlindsLuminousTransmissionUnit,
								lblBlindsLight
							}),
						new ComponentControlSet("LuminousOutsideReflectionFraction",
							new List<Control>
							{
								lblBlindsLuminousOutsideReflection,
								uneBlindsLuminousOutsideReflection,
								lblBlindsLuminousOutsideReflectionUnit
							}),
						new ComponentControlSet("LuminousAbsorptionFraction",
							new List<Control>
							{
								lblBlindsLuminousAbsorption,
								uneBlindsLuminousAbsorption,
								lblBlindsLuminousAbsorptionUnit
							})
					}
				},
				{
					_bsFrame, new List<ComponentControlSet>
					{
						new ComponentControlSet("DimensionType",
							new List<Control>
							{
								lblFrame,
								cmbFrameDimensionType
							}),
						new ComponentControlSet("FrameWidth",
							new List<Control>
							{
								lblFrameWidth,
								uneFrameWidth,
								lblFrameWidthUnit
							}),
						new ComponentControlSet("FramePercentage",
							new List<Control>
							{
								lblCasingPercentage,
								uneCasingPercentage,
								lblCasingPercentageUnit
							}),
						new ComponentControlSet("Type",
							new List<Control>
							{
								lblCasingType,
								cmbCasingType
							}),
						new ComponentControlSet("U",
							new List<Control>
							{
								lblUCasing,
								uneUCasingCustom,
								lblUCasingCustomUnit
							})
					}
				},
				{
					_bsFrameFinishInside, new List<ComponentControlSet>
					{
						new ComponentControlSet("AbsorptionFraction",
							new List<Control>
							{
								lblFrameFinishInside,
								uneFrameFinishInsideAbsorption,
								lblFrameFinishInsideAbsorptionUnit
							}),
						new ComponentControlSet("EmissionFraction",
							new List<Control>
							{
								uneFrameFinishInsideEmission,
								lblFrameFinishInsideEmissionUnit
							})
					}
				},
				{
					_bsFrameFinishOutside, new List<ComponentControlSet>
					{
						new ComponentControlSet("AbsorptionFraction",
							new List<Control>
							{
								lblFrameFinishOutside,
								lblFrameFinishAbsorption,
								uneFrameFinishOutsideAbsorption,
								lblFrameFinishOutsideAbsorptionUnit
							}),
						new ComponentControlSet("EmissionFraction",
							new List<Control>
							{
								lblFrameFinishEmission,
								uneFrameFinishOutsideEmission,
								lblFrameFinishOutsideEmissionUnit
							})
					}
				}
			};
		}
	}
}
