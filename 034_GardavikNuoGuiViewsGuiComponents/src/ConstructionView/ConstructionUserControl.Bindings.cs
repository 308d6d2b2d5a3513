/*
 * Finishes setting up the construction editor once its controls exist, and tears it down again on
 * disposal. EndInitView runs a fixed sequence. It first composes the binding, visibility,
 * group-box visibility, enabled and highlight containers, then performs them with layout
 * suspended, then refreshes the derived texts and material layers, and only at the end subscribes
 * to external events. ComposeBindingControlContainer builds the table that pairs each binding
 * source with its controls and data members, and it runs before the binding perform step. Dispose
 * works in the reverse order: it unsubscribes from external events first, then disposes the
 * collected controls and the designer container.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.Presenters.GuiComponents.ConstructionView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;

namespace Gardavik.NuoGui.Views.GuiComponents.ConstructionView
{
    public partial class ConstructionUserControl : BindingUserControl, IConstructionView
    {
        /// <summary>
        /// Every Compose call runs before any Perform call, so each container exists before any
        /// container is applied. Nothing in the method guards against a second call, so calling it
        /// again would compose every container anew and call SubscribeToExternalEvents once more.
        /// </summary>
        public void EndInitView()
        {
            // The null-conditional call skips initialization when the field is null; when it is
            // present, it is initialized before any container is composed or performed.
            _aspectFlowLayoutComponent?.Initialize();

            // ComposeBindingControlContainer, shown below, only assigns a dictionary and binds
            // nothing itself; PerformBindingControlContainer is the step that runs later with that
            // dictionary in place.
            ComposeBindingControlContainer();
            // The group-box visibility container is composed here with the others, but it is
            // performed last, after the text and layer updates.
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeEnabledComponentControlContainer();
            ComposeHighlightComponentControlContainer();

            // This call is paired with OverallResumeLayout further down; all the Perform and
            // Update calls sit between the two. Any new step that changes many controls belongs
            // inside this pair, and the two calls must stay paired.
            OverallSuspendLayout();
            // This runs after all five Compose calls, so BindingControlContainer already holds the
            // dictionary assigned in ComposeBindingControlContainer.
            PerformBindingControlContainer();
            // The performs run in a fixed order: binding first, then component visibility, then
            // enabled, then highlight.
            PerformVisibilityComponentControlContainer();
            PerformEnabledComponentControlContainer();
            PerformHighlightComponentControlContainer();

            // The five refreshes run after the binding, visibility, enabled and highlight
            // containers are performed, and while layout is still suspended.
            UpdateConstructionLayerText();
            UpdateWindowCasingAndBlindText();
            UpdateMaterialLayers();
            UpdateLayersSummaryText();
            UpdateOpaqueRValueAndMassText();

            // Unlike the other Perform calls, this one comes after the text and layer updates.
            // Group-box visibility is therefore the last container applied before layout resumes.
            PerformVisibilityGroupBoxControlContainer();
            // This closes the pair opened by OverallSuspendLayout, so the group-box visibility
            // step above still runs inside it.
            OverallResumeLayout();

            // Subscribing comes last, after every container has been composed and performed and
            // the texts updated. Dispose undoes this step first.
            SubscribeToExternalEvents();
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components",
            Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only when disposing is true, that is, from an explicit Dispose
            // call. When disposing is false, as the standard Dispose pattern passes from a
            // finalizer, only the base class call below runs.
            if (disposing)
            {
                // Unsubscribing happens before any control or component is disposed, reversing
                // EndInitView, where subscribing is the final step.
                UnsubscribeFromExternalEvents();

                // Null entries are filtered out, so _disposableControls may hold nulls without
                // failing here. The list itself must not be null, because Where throws
                // ArgumentNullException on a null source.
                foreach (IDisposable disposableControl in _disposableControls.Where(disposableControl =>
                    disposableControl != null))
                {
                    // Dispose is called once per occurrence, so an entry that appears twice in
                    // _disposableControls is disposed twice.
                    disposableControl.Dispose();
                }

                // The null-conditional call skips this step when components is null.
                components?.Dispose();
            }

            // This is called for both values of disposing, so the base class runs its own cleanup
            // on the finalizer path as well as the explicit one.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BindingSource maps to the controls it feeds. Each BindingControlSet names a
        /// control, the control property to bind and the data member on that source. The chk
        /// controls and ultraCheckEditorReflectingFoil use PropertyNameChecked; every other control
        /// uses PropertyNameValue. The data member names are plain strings, so renaming a property
        /// on a bound type is not caught by the compiler and must be matched here by hand.
        /// </summary>
        protected override void ComposeBindingControlContainer()
        {
            // A new dictionary is assigned on each call, replacing any earlier
            // BindingControlContainer. The collection initializer calls Add for each entry, so a
            // null source field throws ArgumentNullException, and two fields holding the same
            // BindingSource throw ArgumentException. Because the keys are separate sources, the
            // same member name can appear under several of them. For example, AbsorptionFraction
            // binds to uneFinishInsideAbsorption through _bsOpaqueFinishInside and to
            // uneFinishOutsideAbsorption through _bsOpaqueFinishOutside. In the climate-window
            // glazing entries, the inside source feeds the EnvWinSysB controls and the outside
            // source feeds the EnvWinSysA controls.
            BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
            {
                {
                    _bsConstruction,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(txtName, PropertyNameValue, "Name"),
                        new BindingControlSet(txtDescription, PropertyNameValue, "Description"),
                        new BindingControlSet(colVisualisation, PropertyNameValue, "Colour")
                    }
                },
                {
                    _bsConstructionData,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(cmbType, PropertyNameValue, "Type"),
                        new BindingControlSet(cmbLoadBearing, PropertyNameValue, "LoadBearing")
                    }
                },
                {
                    _bsTransparentStandardWindow,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(chkIsOpenable, PropertyNameChecked, "IsOpenable")
                    }
                },
                {
                    _bsOpaqueConstructionData,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(cmbInputOpaque, PropertyNameValue,
                            "IsLayered"),
                        new BindingControlSet(ultraCheckEditorReflectingFoil, PropertyNameChecked, 
                            "HasReflectingFoil"),
                        new BindingControlSet(chkIncreasedConvection, PropertyNameChecked,
                            "HasIncreasedConvectionAtCeiling")
                    }
                },
                {
                    _bsOpaqueFinishInside,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(uneFinishInsideAbsorption, PropertyNameValue,
                            "AbsorptionFraction"),
                        new BindingControlSet(uneFinishInsideEmission, PropertyNameValue,
                            "EmissionFraction")
                    }
                },
                {
                    _bsOpaqueFinishOutside,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(uneFinishOutsideAbsorption, PropertyNameValue,
                            "AbsorptionFraction"),
                        new BindingControlSet(uneFinishOutsideEmission, PropertyNameValue,
                            "EmissionFraction")
                    }
                },
                {
                    _bsOpaqueStandardConstruction,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(chkStandardIsThermalActive, PropertyNameChecked,
                            "IsThermalActive"),
                        new BindingControlSet(cmbFinishInsideType, PropertyNameValue,
                            "CoveringTypeInside"),
                        new BindingControlSet(cmbFinishOutsideType, PropertyNameValue,
                            "CoveringTypeOutside"),
                        new BindingControlSet(uneRValue, PropertyNameValue, "RcValue"),
                        new BindingControlSet(cmbMassType, PropertyNameValue, "ThermalMassType"),
                        new BindingControlSet(uneMassCustom, PropertyNameValue,
                            "ThermalMass"),
                        new BindingControlSet(uneThickness, PropertyNameValue, "Thickness"),
                        new BindingControlSet(unePlenumThickness, PropertyNameValue,
                            "PlenumThickness")
                    }
                },
                {
                    _bsTransparentConstructionData,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(cmbInputTransparent, PropertyNameValue,
                            "IsClimateWindow"),
                        new BindingControlSet(unePsi, PropertyNameValue, "Psi"),
                        new BindingControlSet(chkBlind, PropertyNameChecked, "HasBlinds"),
                        new BindingControlSet(chkHasFixedExternalBlinds, PropertyNameChecked,
                            "HasFixedExternalBlinds"),
                        new BindingControlSet(chkGlazingIsDispersive, PropertyNameChecked,
                            "GlazingIsDispersive"),
                        new BindingControlSet(uneGFractionGlazingAltitude, PropertyNameValue,
                            "GFractionGlazingAltitude"),
                        new BindingControlSet(uneGFractionGlazingDiffuse, PropertyNameValue,
                            "GFractionGlazingDiffuse"),
                        new BindingControlSet(chkDutchClimateFacade, PropertyNameChecked,
                            "IsDutchClimateFacade")
                    }
                },
                {
                    _bsTransparentStandardWindowGlazing,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(cmbGlassType, PropertyNameValue, "Type"),
                        new BindingControlSet(uneUGlass, PropertyNameValue, "U"),
                        new BindingControlSet(uneGFraction, PropertyNameValue, "GFraction"),
                        new BindingControlSet(uneTransmission, PropertyNameValue,
                            "TransmissionFraction"),
                        new BindingControlSet(uneAbsorption, PropertyNameValue,
                            "AbsorptionFraction"),
                        new BindingControlSet(uneReflection, PropertyNameValue,
                            "ReflectionFraction"),
                        new BindingControlSet(uneLuminousTransmission, PropertyNameValue,
                            "LuminousTransmissionFraction"),
                        new BindingControlSet(uneLuminousOutsideReflection, PropertyNameValue,
                            "LuminousOutsideReflectionFraction"),
                        new BindingControlSet(uneLuminousAbsorption, PropertyNameValue,
                            "LuminousAbsorptionFraction")
                    }
                },
                {
                    _bsTransparentClimateWindow,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(chkEnvWinVentilation, PropertyNameChecked,
                            "HasVentilation"),
                        new BindingControlSet(cmbClimateWindowHeight, PropertyNameValue, 
                            "Height"),
                        new BindingControlSet(cmbClimateWindowAirFlowRate, PropertyNameValue, 
                            "SpecificAirFlowRate"),
                        new BindingControlSet(uneClimateWindowCavityWidth, PropertyNameValue, 
                            "CavityWidth")
                    }
                },
                {
                    _bsTransparentClimateWindowGlazingInside,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(cmbEnvWinSysBGlassType, PropertyNameValue,
                            "Type"),
                        new BindingControlSet(uneEnvWinSysBUGlass, PropertyNameValue,
                            "U"),
                        new BindingControlSet(uneEnvWinSysBGFraction, PropertyNameValue,
                            "GFraction"),
                        new BindingControlSet(uneEnvWinSysBTransmission, PropertyNameValue,
                            "TransmissionFraction"),
                        new BindingControlSet(uneEnvWinSysBAbsorption, PropertyNameValue,
                            "AbsorptionFraction"),
                        new BindingControlSet(uneEnvWinSysBReflection, PropertyNameValue,
                            "ReflectionFraction"),
                        new BindingControlSet(uneEnvWinSysBLuminousTransmission, PropertyNameValue,
                            "LuminousTransmissionFraction"),
                        new BindingControlSet(uneEnvWinSysBLuminousOutsideReflection, PropertyNameValue,
                            "LuminousOutsideReflectionFraction"),
                        new BindingControlSet(uneEnvWinSysBLuminousAbsorption, PropertyNameValue,
                            "LuminousAbsorptionFraction")
                    }
                },
                {
                    _bsTransparentClimateWindowGlazingOutside,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(cmbEnvWinSysAGlassType, PropertyNameValue,
                            "Type"),
                        new BindingControlSet(uneEnvWinSysAUGlass, PropertyNameValue,
                            "U"),
                        new BindingControlSet(uneEnvWinSysAGFraction, PropertyNameValue,
                            "GFraction"),
                        new BindingControlSet(uneEnvWinSysATransmission, PropertyNameValue,
                            "TransmissionFraction"),
                        new BindingControlSet(uneEnvWinSysAAbsorption, PropertyNameValue,
                            "AbsorptionFraction"),
                        new BindingControlSet(uneEnvWinSysAReflection, PropertyNameValue,
                            "ReflectionFraction"),
                        new BindingControlSet(uneEnvWinSysALuminousTransmission, PropertyNameValue,
                            "LuminousTransmissionFraction"),
                        new BindingControlSet(uneEnvWinSysALuminousOutsideReflection, PropertyNameValue,
                            "LuminousOutsideReflectionFraction"),
                        new BindingControlSet(uneEnvWinSysALuminousAbsorption, PropertyNameValue,
                            "LuminousAbsorptionFraction")
                    }
                },
                {
                    _bsTransparentClimateWindowVentilation,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(cmbEnvWinVentilationSource, PropertyNameValue,
                            "VentilationSource"),
                        new BindingControlSet(cmbEnvWinVentilationSink, PropertyNameValue,
                            "VentilationSink")
                    }
                },
                {
                    _bsTransparentBlinds,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(cmbBlind, PropertyNameValue,
                            "BlindsPosition"),
                        new BindingControlSet(cmbControl, PropertyNameValue,
                            "BlindsControlType"),
                        new BindingControlSet(uneConvectionFactorLighting, PropertyNameValue,
                            "ConvectionFactorLighting"),
                        new BindingControlSet(cmbBlindsDefaultType, PropertyNameValue,
                            "Type"),
                        new BindingControlSet(txtBlindsDescription, PropertyNameValue,
                            "Description"),
                        new BindingControlSet(txtBlindsDescriptionDependingOnBlindsType, PropertyNameValue,
                            "DescriptionDependingOnBlindsType"),
                        new BindingControlSet(uneBlindsTransmission, PropertyNameValue,
                            "TransmissionFraction"),
                        new BindingControlSet(uneBlindsAbsorption, PropertyNameValue,
                            "AbsorptionFraction"),
                        new BindingControlSet(uneBlindsReflection, PropertyNameValue,
                            "ReflectionFraction"),
                        new BindingControlSet(uneBlindsLuminousTransmission, PropertyNameValue,
                            "LuminousTransmissionFraction"),
                        new BindingControlSet(uneBlindsLuminousOutsideReflection, PropertyNameValue,
                            "LuminousOutsideReflectionFraction"),
                        new BindingControlSet(uneBlindsLuminousAbsorption, PropertyNameValue,
                            "LuminousAbsorptionFraction")
                    }
                },
                {
                    _bsFrame,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(cmbFrameDimensionType, PropertyNameValue,
                            "DimensionType"),
                        new BindingControlSet(uneFrameWidth, PropertyNameValue, "FrameWidth"),
                        new BindingControlSet(uneCasingPercentage, PropertyNameValue,
                            "FramePercentage"),
                        new BindingControlSet(cmbCasingType, PropertyNameValue,
                            "Type"),
                        new BindingControlSet(uneUCasingCustom, PropertyNameValue,
                            "U")
                    }
                },
                {
                    _bsFrameFinishInside,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(uneFrameFinishInsideAbsorption, PropertyNameValue,
                            "AbsorptionFraction"),
                        new BindingControlSet(uneFrameFinishInsideEmission, PropertyNameValue,
                            "EmissionFraction")
                    }
                },
                {
                    _bsFrameFinishOutside,
                    new List<BindingControlSet>
                    {
                        new BindingControlSet(uneFrameFinishOutsideAbsorption, PropertyNameValue,
                            "AbsorptionFraction"),
                        new BindingControlSet(uneFrameFinishOutsideEmission, PropertyNameValue,
                            "EmissionFraction")
                    }
                }
            };
        }
    }
}
