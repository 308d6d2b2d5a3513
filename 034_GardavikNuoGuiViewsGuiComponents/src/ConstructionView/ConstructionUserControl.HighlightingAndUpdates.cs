/*
 * Maps the construction editor's binding sources to the labels and editors that show each bound
 * property, and refreshes the whole construction view in one fixed sequence. It also creates the
 * construction-layer grid, keeps that grid and the material-layers control on the same layer, and
 * keeps the transmission value within a limit derived from the g-fraction. The highlight map is
 * handed to the base class through an override. UpdateAll and the transmission handler wrap their
 * work in OverallSuspendLayout and OverallResumeLayout. The grid field that UpdateAll and the
 * material-selection handler use is only assigned in CreateConstructionLayerGridList, so that
 * method must run before either of them.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.Presenters;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.GuiComponents.ConstructionView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library.Materials;
namespace Gardavik.NuoGui.Views.GuiComponents.ConstructionView
{
    public partial class ConstructionUserControl : BindingUserControl, IConstructionView, Gardavik.Elements.Presenters.IView
    {
        #region (De)serialization
        
        /// <summary>
        /// Builds the lookup the base class uses for highlighting: per binding source, a list of
        /// property names, each paired with the controls that belong to it. The method only builds
        /// the map; the base class decides when it runs and how it reads the map. Because it
        /// overrides a base member, the base class can rebuild the map by calling it again, which
        /// replaces the whole dictionary rather than merging into it.
        /// </summary>
        protected override void ComposeHighlightComponentControlContainer()
        {
            // The collection initializer calls Dictionary.Add once per entry. A binding-source
            // field that is still null throws ArgumentNullException, and the same binding source
            // listed twice throws ArgumentException, so every _bs field must exist and be distinct
            // before this runs. Property names repeat across sources, for example
            // AbsorptionFraction, Type and U. They are only unique within one source's list, and
            // the outer binding-source key tells them apart. Some sets hold a caption and its unit
            // label, others a single label or check editor. The inside-finish sets list only unit
            // labels, while the outside-finish sets list caption and unit.
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
                                                     {
                                                        { _bsConstruction, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("Name",
                                                                       new List<Control>{ lblName }),
                                                                   new ComponentControlSet("Description",
                                                                       new List<Control>{ lblDescription }),
                                                                   new ComponentControlSet("Colour",
                                                                       new List<Control>{ lblVisualisation }),
                                                               }
                                                         },
                                                        { _bsConstructionData, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("Type",
                                                                       new List<Control>{ lblType }),
                                                                   new ComponentControlSet("LoadBearing",
                                                                       new List<Control>{ lblLoadBearing }),
                                                               }
                                                         },
                                                        { _bsTransparentStandardWindow, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("IsOpenable",
                                                                       new List<Control>{ chkIsOpenable }),
                                                               }
                                                         },
                                                        { _bsOpaqueConstructionData, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("IsLayered",
                                                                       new List<Control>{ lblInput }),
                                                                   new ComponentControlSet("HasReflectingFoil",
                                                                       new List<Control>{ ultraCheckEditorReflectingFoil }),
                                                                   new ComponentControlSet("HasIncreasedConvectionAtCeiling",
                                                                       new List<Control>{ chkIncreasedConvection }),
                                                               }
                                                         },
                                                        { _bsOpaqueFinishInside, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("AbsorptionFraction",
                                                                       new List<Control>{ lblFinishInsideAbsorptionUnit }),
                                                                   new ComponentControlSet("EmissionFraction",
                                                                       new List<Control>{ lblFinishInsideEmissionUnit }),
                                                               }
                                                         },
                                                        { _bsOpaqueFinishOutside, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("AbsorptionFraction",
                                                                       new List<Control>{ lblFinishAbsorption, lblFinishOutsideAbsorptionUnit }),
                                                                   new ComponentControlSet("EmissionFraction",
                                                                       new List<Control>{ lblFinishEmission, lblFinishOutsideEmissionUnit }),
                                                               }
                                                         },
                                                        { _bsOpaqueStandardConstruction, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("IsThermalActive",
                                                                       new List<Control>{ chkStandardIsThermalActive }),
                                                                   new ComponentControlSet("CoveringTypeOutside",
                                                                       new List<Control>{ lblFinishType }),
                                                                   new ComponentControlSet("RcValue",
                                                                       new List<Control>{ lblRValue, lblRValueUnit }),
                                                                   new ComponentControlSet("ThermalMassType",
                                                                       new List<Control>{ lblMass }),
                                                                   new ComponentControlSet("ThermalMass",
                                                                       new List<Control>{ lblMassCustomUnit }),
                                                                   new ComponentControlSet("Thickness",
                                                                       new List<Control>{ lblThickness, lblThicknessUnit }),
                                                                   new ComponentControlSet("PlenumThickness",
                                                                       new List<Control>{ lblPlenumThickness, lblPlenumThicknessUnit }),
                                                               }
                                                         },
                                                        { _bsTransparentConstructionData, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("IsClimateWindow",
                                                                       new List<Control>{ lblInputWindow }),
                                                                   new ComponentControlSet("Psi",
                                                                       new List<Control>{ lblPsi, lblPsiUnit }),
                                                                   new ComponentControlSet("HasBlinds",
                                                                       new List<Control>{ chkBlind }),
                                                                   new ComponentControlSet("HasFixedExternalBlinds",
                                                                       new List<Control>{ chkHasFixedExternalBlinds }),
                                                                   new ComponentControlSet("GlazingIsDispersive",
                                                                       new List<Control>{ chkGlazingIsDispersive }),
                                                                   new ComponentControlSet("GFractionGlazingAltitude",
                                                                       new List<Control>{ lblGFractionGlazingAltitude, lblGFractionGlazingAltitudeUnit }),
                                                                   new ComponentControlSet("GFractionGlazingDiffuse",
                                                                       new List<Control>{ lblGFractionGlazingDiffuse, lblGFractionGlazingDiffuseUnit }),
                                                                   new ComponentControlSet("IsDutchClimateFacade",
                                                                       new List<Control>{ chkDutchClimateFacade }),
                                                               }
                                                         },
                                                        { _bsTransparentStandardWindowGlazing, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("Type",
                                                                       new List<Control>{ lblGlassType }),
                                                                   new ComponentControlSet("U",
                                                                       new List<Control>{ lblUGlass, lblUGlassUnit }),
                                                                   new ComponentControlSet("GFraction",
                                                                       new List<Control>{ lblGFraction, lblGFractionUnit }),
                                                                   new ComponentControlSet("TransmissionFraction",
                                                                       new List<Control>{ lblTransmission, lblTransmissionUnit }),
                                                                   new ComponentControlSet("AbsorptionFraction",
                                                                       new List<Control>{ lblAbsorption, lblAbsorptionUnit }),
                                                                   new ComponentControlSet("ReflectionFraction",
                                                                       new List<Control>{ lblReflection, lblReflectionUnit }),
                                                                   new ComponentControlSet("LuminousTransmissionFraction",
                                                                       new List<Control>{ lblLuminousTransmission, lblLuminousTransmissionUnit }),
                                                                   new ComponentControlSet("LuminousOutsideReflectionFraction",
                                                                       new List<Control>{ lblLuminousOutsideReflection, lblLuminousOutsideReflectionUnit }),
                                                                   new ComponentControlSet("LuminousAbsorptionFraction",
                                                                       new List<Control>{ lblLuminousAbsorption, lblLuminousAbsorptionUnit }),
                                                               }
                                                         },
                                                        { _bsTransparentClimateWindowGlazingInside, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("Type",
                                                                       new List<Control>{ lblEnvWinSysBGlassType }),
                                                                   new ComponentControlSet("U",
                                                                       new List<Control>{ lblEnvWinSysBUGlass, lblEnvWinSysBUGlassUnit }),
                                                                   new ComponentControlSet("GFraction",
                                                                       new List<Control>{ lblEnvWinSysBGFraction, lblEnvWinSysBGFractionUnit }),
                                                                   new ComponentControlSet("TransmissionFraction",
                                                                       new List<Control>{ lblEnvWinSysBTransmission, lblEnvWinSysBTransmissionUnit }),
                                                                   new ComponentControlSet("AbsorptionFraction",
                                                                       new List<Control>{ lblEnvWinSysBAbsorption, lblEnvWinSysBAbsorptionUnit }),
                                                                   new ComponentControlSet("ReflectionFraction",
                                                                       new List<Control>{ lblEnvWinSysBReflection, lblEnvWinSysBReflectionUnit }),
                                                                   new ComponentControlSet("LuminousTransmissionFraction",
                                                                       new List<Control>{ lblEnvWinSysBLuminousTransmission, lblEnvWinSysBLuminousTransmissionUnit }),
                                                                   new ComponentControlSet("LuminousOutsideReflectionFraction",
                                                                       new List<Control>{ lblEnvWinSysBLuminousOutsideReflection, lblEnvWinSysBLuminousOutsideReflectionUnit }),
                                                                   new ComponentControlSet("LuminousAbsorptionFraction",
                                                                       new List<Control>{ lblEnvWinSysBLuminousAbsorption, lblEnvWinSysBLuminousAbsorptionUnit }),
                                                               }
                                                         },
                                                        { _bsTransparentClimateWindowGlazingOutside, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("Type",
                                                                       new List<Control>{ lblEnvWinSysAGlassType }),
                                                                   new ComponentControlSet("U",
                                                                       new List<Control>{ lblEnvWinSysAUGlass, lblEnvWinSysAUGlassUnit }),
                                                                   new ComponentControlSet("GFraction",
                                                                       new List<Control>{ lblEnvWinSysAGFraction, lblEnvWinSysAGFractionUnit }),
                                                                   new ComponentControlSet("TransmissionFraction",
                                                                       new List<Control>{ lblEnvWinSysATransmission, lblEnvWinSysATransmissionUnit }),
                                                                   new ComponentControlSet("AbsorptionFraction",
                                                                       new List<Control>{ lblEnvWinSysAAbsorption, lblEnvWinSysAAbsorptionUnit }),
                                                                   new ComponentControlSet("ReflectionFraction",
                                                                       new List<Control>{ lblEnvWinSysAReflection, lblEnvWinSysAReflectionUnit }),
                                                                   new ComponentControlSet("LuminousTransmissionFraction",
                                                                       new List<Control>{ lblEnvWinSysALuminousTransmission, lblEnvWinSysALuminousTransmissionUnit }),
                                                                   new ComponentControlSet("LuminousOutsideReflectionFraction",
                                                                       new List<Control>{ lblEnvWinSysALuminousOutsideReflection, lblEnvWinSysALuminousOutsideReflectionUnit }),
                                                                   new ComponentControlSet("LuminousAbsorptionFraction",
                                                                       new List<Control>{ lblEnvWinSysALuminousAbsorption, lblEnvWinSysALuminousAbsorptionUnit }),
                                                               }
                                                         },
                                                        { _bsTransparentClimateWindow, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("HasVentilation",
                                                                       new List<Control>{ chkEnvWinVentilation }),
                                                                   new ComponentControlSet("Height",
                                                                       new List<Control>{ lblClimateWindowHeight }),
                                                                   new ComponentControlSet("SpecificAirFlowRate",
                                                                       new List<Control>{ lblClimateWindowAirFlowRate }),
                                                                   new ComponentControlSet("CavityWidth",
                                                                       new List<Control>{ lblClimateWindowCavityWidth }),
                                                               }
                                                         },
                                                        { _bsTransparentClimateWindowVentilation, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("VentilationSource",
                                                                       new List<Control>{ lblEnvWinVentilationSource }),
                                                                   new ComponentControlSet("VentilationSink",
                                                                       new List<Control>{ lblEnvWinVentilationSink }),
                                                               }
                                                         },
                                                        { _bsTransparentBlinds, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("ConvectionFactorLighting",
                                                                       new List<Control>{ lblConvectionFactorLighting, lblConvectionFactorLightingUnit }),
                                                                   new ComponentControlSet("BlindsControlType",
                                                                       new List<Control>{ lblControl }),
                                                                   new ComponentControlSet("Type",
                                                                       new List<Control>{ lblBlindsDefaultType }),
                                                                   new ComponentControlSet("Description",
                                                                       new List<Control>{ lblBlindsDescription }),
                                                                   new ComponentControlSet("DescriptionDependingOnBlindsType",
                                                                       new List<Control>{ lblBlindsDescriptionDependingOnBlindsType }),
                                                                   new ComponentControlSet("TransmissionFraction",
                                                                       new List<Control>{ lblBlindsTransmission, lblBlindsTransmissionUnit }),
                                                                   new ComponentControlSet("AbsorptionFraction",
                                                                       new List<Control>{ lblBlindsAbsorption, lblBlindsAbsorptionUnit }),
                                                                   new ComponentControlSet("ReflectionFraction",
                                                                       new List<Control>{ lblBlindsReflection, lblBlindsReflectionUnit }),
                                                                   new ComponentControlSet("LuminousTransmissionFraction",
                                                                       new List<Control>{ lblBlindsLuminousTransmission, lblBlindsLuminousTransmissionUnit }),
                                                                   new ComponentControlSet("LuminousOutsideReflectionFraction",
                                                                       new List<Control>{ lblBlindsLuminousOutsideReflection, lblBlindsLuminousOutsideReflectionUnit }),
                                                                   new ComponentControlSet("LuminousAbsorptionFraction",
                                                                       new List<Control>{ lblBlindsLuminousAbsorption, lblBlindsLuminousAbsorptionUnit }),
                                                               }
                                                         },
                                                        { _bsFrame, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("DimensionType",
                                                                       new List<Control>{ lblFrame }),
                                                                   new ComponentControlSet("FrameWidth",
                                                                       new List<Control>{ lblFrameWidth, lblFrameWidthUnit }),
                                                                   new ComponentControlSet("FramePercentage",
                                                                       new List<Control>{ lblCasingPercentage, lblCasingPercentageUnit }),
                                                                   new ComponentControlSet("Type",
                                                                       new List<Control>{ lblCasingType }),
                                                                   new ComponentControlSet("U",
                                                                       new List<Control>{ lblUCasing, lblUCasingCustomUnit }),
                                                               }
                                                         },
                                                        { _bsFrameFinishInside, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("AbsorptionFraction",
                                                                       new List<Control>{ lblFrameFinishInsideAbsorptionUnit }),
                                                                   new ComponentControlSet("EmissionFraction",
                                                                       new List<Control>{ lblFrameFinishInsideEmissionUnit }),
                                                               }
                                                         },
                                                        { _bsFrameFinishOutside, new List<ComponentControlSet>
                                                               {
                                                                   new ComponentControlSet("AbsorptionFraction",
                                                                       new List<Control>{ lblFrameFinishAbsorption, lblFrameFinishOutsideAbsorptionUnit }),
                                                                   new ComponentControlSet("EmissionFraction",
                                                                       new List<Control>{ lblFrameFinishEmission, lblFrameFinishOutsideEmissionUnit }),
                                                               }
                                                         },
                                                     };
        }
        #endregion

        #region Update-methods

        /// <summary>
        /// Performs an update of all controls at once.
        /// </summary>
        public override void UpdateAll()
        {
            // Opens the layout bracket that OverallResumeLayout closes at the end. No try/finally
            // surrounds the steps in between, so an exception from any update leaves the closing
            // call unreached.
            OverallSuspendLayout();
            // The base-class visibility and enabled passes run before the section-specific updates
            // below. Those updates therefore start from the state these passes leave, and can
            // still change it.
            PerformVisibilityComponentControlContainer();
            PerformEnabledComponentControlContainer();

            // The section updates run in this order and each depends only on the current data.
            // Material layers are refreshed before the layers summary and the opaque R-value and
            // mass text, so those texts follow the layer contents just loaded.
            UpdateConstructionLayerText();
            // Window property visibility is set before the casing and blind text, so that text is
            // written after the window panels have their visibility for the current data.
            UpdateWindowPropertiesVisibility();
            UpdateWindowCasingAndBlindText();
            UpdateMaterialLayers();
            UpdateLayersSummaryText();
            UpdateOpaqueRValueAndMassText();

            // Dereferences the grid built in CreateConstructionLayerGridList. If UpdateAll is
            // reached before that method has run, the field is null and this throws
            // NullReferenceException. It comes after UpdateMaterialLayers so the column reset
            // reflects the refreshed layers.
            _grdConstructionLayer.ResetColumnsVisibility();

            // The group-box visibility pass runs last, after every section update. Whatever those
            // updates changed about their controls is therefore in place when this pass is
            // applied.
            PerformVisibilityGroupBoxControlContainer();
            // Closes the bracket opened at the start of the method. Keep any new update step
            // between the two calls so it is covered by the same suspended layout.
            OverallResumeLayout();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Composes the construction-layer grid.
        /// </summary>
        private void CreateConstructionLayerGridList()
        {
            // Standard WinForms layout suspension for this control while a child is created, added
            // and docked. The matching ResumeLayout(false) at the end resumes layout without
            // forcing an immediate layout pass.
            SuspendLayout();

            // The grid gets this view, the current ComponentInputMode and the layered-construction
            // binding source at construction time. Changing the input mode later does not reach an
            // already created grid through this call. Each call replaces the field with a new grid
            // and adds another control to the panel and the disposal list.
            _grdConstructionLayer = new ConstructionLayerGridListUserControl(this, ComponentInputMode, _bsOpaqueLayeredConstruction);
            // The grid is bound to the layers binding source, separate from the construction
            // source passed to its constructor. Its rows follow the layer list, while the
            // construction itself is reached through the constructor argument.
            _grdConstructionLayer.SetDataSource(_bsOpaqueLayeredConstructionLayers);
            // Registers the grid in _disposableControls so it is tracked together with the view's
            // other created controls.
            _disposableControls.Add(_grdConstructionLayer);
            // Adds the grid to the Infragistics panel's ClientArea, not to the panel itself.
            // ClientArea is the container that hosts child controls.
            pnlConstructionLayer.ClientArea.Controls.Add(_grdConstructionLayer);
            // Docking to Fill makes the grid take the whole client area. It is set after adding,
            // while layout is still suspended, so the grid is sized once when layout resumes.
            _grdConstructionLayer.Dock = DockStyle.Fill;

            // Passing false resumes layout without an immediate pass. The pending layout then
            // happens on the next normal layout cycle of this control.
            ResumeLayout(false);
        }
        #endregion

        #region GUI-event subscriptions
        /// <summary>
        /// Pushes the grid's selection into the material-layers control. Together with
        /// UctrlMaterialLayersMaterialSelected this keeps both controls on the same construction
        /// layer in both directions. Sender is not used, so any source raising this event is
        /// treated alike.
        /// </summary>
        private void ConstructionLayerGridListAfterSelectChangeRequested(object sender, ObjectsEventArgs e)
        {
            // With an empty selection the active layer of the material-layers control is left
            // unchanged rather than cleared. The guard also means FirstOrDefault below never falls
            // back to the default caused by an empty sequence.
            if (e.Objects.Any())
            {
                // Only the first selected object is passed on. With three layers selected, the
                // material-layers control shows just the first. The explicit cast throws
                // InvalidCastException if that object is not a ConstructionLayer, and a null first
                // element sets the active layer to null.
                UctrlMaterialLayers.ActiveConstructionLayer = (ConstructionLayer) e.Objects.FirstOrDefault();
            }
        }

        /// <summary>
        /// The reverse path: when a material is chosen in the material-layers control, the grid is
        /// moved to the layer carrying that material. It uses _grdConstructionLayer directly, so it
        /// needs CreateConstructionLayerGridList to have run first.
        /// </summary>
        void UctrlMaterialLayersMaterialSelected(object sender, ConstructionLayerEventArgs e)
        {
            // The active item is set before the selection, so the grid's current row and its
            // selected rows both point at the same layer.
            _grdConstructionLayer.SetActiveItem(e.ConstructionLayer);
            // Replaces any previous selection with exactly one layer, wrapped in a read-only
            // collection over a one-element list. Selecting one material therefore drops a
            // multi-row selection in the grid.
            _grdConstructionLayer.SetSelectedItems(new ReadOnlyCollection<ConstructionLayer>(new List<ConstructionLayer>{ e.ConstructionLayer }));
        }

        /// <summary>
        /// Caps the transmission editor at the g-fraction minus GFractionTransmissionDifference,
        /// and never lets it fall below the editor's own MinValue. Sender is not used, so it acts
        /// the same whichever editor's leave event calls it.
        /// </summary>
        private void GFractionTransmissionLeave(object sender, EventArgs e)
        {
            // The visibility toggle and value change below run inside one suspended layout. The
            // temporary change does not trigger its own layout pass.
            OverallSuspendLayout();

            // The current visibility is saved here and restored afterwards, so the handler leaves
            // the editor's visibility as it found it, even though it is forced visible while the
            // value is written.
            bool tempVisibility = uneTransmission.Visible;
            uneTransmission.Visible = true;

            // Both Value properties are unboxed to double. A null Value throws
            // NullReferenceException, and a boxed value of another type throws
            // InvalidCastException. For a difference of 0.1 and a g-fraction of 0.6, the limit is
            // 0.5.
            double newMaxValue = (double)uneGFraction.Value - GFractionTransmissionDifference;
            // A transmission equal to the limit is kept. Only a strictly greater value is changed,
            // and a value already below the limit is left untouched. For example, with a limit of
            // 0.5, 0.4 and 0.5 stay and 0.7 is lowered.
            if ((double)uneTransmission.Value > newMaxValue)
            {
                // The new value is the limit, unless the limit lies below MinValue; then MinValue
                // is used. For a difference of 0.1, a g-fraction of 0.05 gives -0.05, so a
                // MinValue of 0 wins. MinValue is typed object, so newMaxValue is boxed to let
                // both branches of the conditional share that type.
                uneTransmission.Value = (newMaxValue < (double)uneTransmission.MinValue) ? uneTransmission.MinValue : (object)newMaxValue;
            }

            // Puts back the visibility saved before the value was written. A transmission editor
            // that was hidden is hidden again, now holding the clamped value.
            uneTransmission.Visible = tempVisibility;

            // Matches OverallSuspendLayout at the start of the handler. An exception from the
            // casts above skips this call, just as in UpdateAll.
            OverallResumeLayout();
        }
        #endregion
    }
}
