/*
 * Prepares and refreshes the construction editing control. FillComboBoxes loads the localized enum
 * choices into the combo boxes. CreateBindingSources builds a tree of child binding sources under
 * _bsConstruction, one per nested data member, and registers every one in _disposableControls. The
 * Update methods rewrite labels, captions and the layer view from the current construction, and
 * most leave things untouched when there is no current data. The remaining methods create the
 * aspect flow layout component and attach or detach the event handlers in matching pairs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Views.Plugin;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ConstructionView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library;
using ConstructionType = Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionType;

namespace Gardavik.NuoGui.Views.GuiComponents.ConstructionView
{
   public partial class ConstructionUserControl : BindingUserControl, IConstructionView
   {
      #region Initialize

      [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "Initialize function is long")]
      private void FillComboBoxes()
      {
         // The construction type combo lists every ConstructionType value, and
         // UpdateConstructionLayerText throws for any type it does not handle, so the two must be
         // kept in step.
         cmbType.BindLocalizedEnum(typeof(ConstructionType));
         cmbLoadBearing.BindLocalizedEnum(typeof(LoadBearingType));
         cmbMassType.BindLocalizedEnum(typeof(ThermalMassType));
         cmbCasingType.BindLocalizedEnum(typeof(FrameType));
         cmbGlassType.BindLocalizedEnum(typeof(WindowType));
         cmbBlind.BindLocalizedEnum(typeof(BlindsPosition));
         cmbControl.BindLocalizedEnum(typeof(BlindsControlType));
         // The inside and outside finishes offer the same covering choices from one enum.
         cmbFinishInsideType.BindLocalizedEnum(typeof(CoveringType));
         cmbFinishOutsideType.BindLocalizedEnum(typeof(CoveringType));
         cmbClimateWindowHeight.BindLocalizedEnum(typeof(ClimateWindowHeight));
         cmbClimateWindowAirFlowRate.BindLocalizedEnum(typeof(ClimateWindowAirFlowRate));
         // Window systems A and B choose from the same WindowType values as the main glazing combo
         // cmbGlassType.
         cmbEnvWinSysAGlassType.BindLocalizedEnum(typeof(WindowType));
         cmbEnvWinSysBGlassType.BindLocalizedEnum(typeof(WindowType));
         cmbEnvWinVentilationSource.BindLocalizedEnum(typeof(VentilationSource));
         cmbEnvWinVentilationSink.BindLocalizedEnum(typeof(VentilationSink));
         cmbBlindsDefaultType.BindLocalizedEnum(typeof(BlindsType));
         cmbFrameDimensionType.BindLocalizedEnum(typeof(FrameDimensionType));
      }

      [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502", Justification = "Initialize function is long")]
      private void CreateBindingSources()
      {
         // Root of the tree, bound to the Data member of _bsConstruction, which must already
         // exist. Every later source takes its parent as a constructor argument, so a parent has
         // to be created before its children or the child would receive an unassigned field.
         _bsConstructionData = new ChildBindingSource(_bsConstruction, "Data");
         _disposableControls.Add(_bsConstructionData);

         // Opaque branch: its layered construction, inside and outside finishes and standard
         // construction all hang below this source.
         _bsOpaqueConstructionData = new ChildBindingSource(_bsConstructionData, "OpaqueConstructionData");
         _disposableControls.Add(_bsOpaqueConstructionData);

         _bsOpaqueLayeredConstruction = new ChildBindingSource(_bsOpaqueConstructionData, "LayeredConstruction");
         _disposableControls.Add(_bsOpaqueLayeredConstruction);

         _bsOpaqueLayeredConstructionLayers = new ChildBindingSource(_bsOpaqueLayeredConstruction, "Layers");
         _disposableControls.Add(_bsOpaqueLayeredConstructionLayers);

         // The opaque finishes and the frame finishes further down use the same member names,
         // FinishInside and FinishOutside, but on different parents, so they are separate sources.
         _bsOpaqueFinishInside = new ChildBindingSource(_bsOpaqueConstructionData, "FinishInside");
         _disposableControls.Add(_bsOpaqueFinishInside);

         _bsOpaqueFinishOutside = new ChildBindingSource(_bsOpaqueConstructionData, "FinishOutside");
         _disposableControls.Add(_bsOpaqueFinishOutside);

         _bsOpaqueStandardConstruction = new ChildBindingSource(_bsOpaqueConstructionData, "StandardConstruction");
         _disposableControls.Add(_bsOpaqueStandardConstruction);

         // Transparent branch, holding the standard window, climate window, blinds and frame.
         _bsTransparentConstructionData = new ChildBindingSource(_bsConstructionData, "TransparentConstructionData");
         _disposableControls.Add(_bsTransparentConstructionData);

         _bsTransparentStandardWindow = new ChildBindingSource(_bsTransparentConstructionData, "StandardWindow");
         _disposableControls.Add(_bsTransparentStandardWindow);

         // A standard window has a single Glazing member, while the climate window below has
         // inside and outside glazing plus ventilation.
         _bsTransparentStandardWindowGlazing = new ChildBindingSource(_bsTransparentStandardWindow, "Glazing");
         _disposableControls.Add(_bsTransparentStandardWindowGlazing);

         _bsTransparentClimateWindow = new ChildBindingSource(_bsTransparentConstructionData, "ClimateWindow");
         _disposableControls.Add(_bsTransparentClimateWindow);
         _bsTransparentClimateWindowGlazingInside = new ChildBindingSource(_bsTransparentClimateWindow, "GlazingInside");
         _disposableControls.Add(_bsTransparentClimateWindowGlazingInside);

         _bsTransparentClimateWindowGlazingOutside = new ChildBindingSource(_bsTransparentClimateWindow, "GlazingOutside");
         _disposableControls.Add(_bsTransparentClimateWindowGlazingOutside);

         _bsTransparentClimateWindowVentilation = new ChildBindingSource(_bsTransparentClimateWindow, "Ventilation");
         _disposableControls.Add(_bsTransparentClimateWindowVentilation);

         _bsTransparentBlinds = new ChildBindingSource(_bsTransparentConstructionData, "Blinds");
         _disposableControls.Add(_bsTransparentBlinds);

         _bsFrame = new ChildBindingSource(_bsTransparentConstructionData, "Frame");
         _disposableControls.Add(_bsFrame);

         _bsFrameFinishInside = new ChildBindingSource(_bsFrame, "FinishInside");
         _disposableControls.Add(_bsFrameFinishInside);

         _bsFrameFinishOutside = new ChildBindingSource(_bsFrame, "FinishOutside");
         _disposableControls.Add(_bsFrameFinishOutside);
      }

      #endregion

      #region UpdateWhatever

      /// <summary>
      /// Does nothing when there is no current construction.
      /// </summary>
      private void UpdateConstructionLayerText()
      {
         ConstructionData constructionData = CurrentConstructionData;
         if (constructionData != null)
         {
            // The finish labels are shown if any of their type, absorption or emission controls is
            // visible, so this has to run after those controls have their visibility set.
            lblFinishInside.Visible = (cmbFinishInsideType.Visible || uneFinishInsideAbsorption.Visible || uneFinishInsideEmission.Visible);
            lblFinishOutside.Visible = (cmbFinishOutsideType.Visible || uneFinishOutsideAbsorption.Visible || uneFinishOutsideEmission.Visible);

            // Any type not listed throws ArgumentOutOfRangeException, so a new ConstructionType
            // value needs a case here.
            switch (constructionData.Type)
            {
               case ConstructionType.Wall:
               case ConstructionType.FlatRoof:
               case ConstructionType.SlopingRoof:
               case ConstructionType.Panel:
               case ConstructionType.Window:
               case ConstructionType.Door:
                  // The envelope labels put the side name into EnvelopeIndicationFormat, while the
                  // finish labels use the bare side name.
                  lblOutside.Text = string.Format(ConstructionUserControlResources.EnvelopeIndicationFormat, ConstructionUserControlResources.Outside);
                  lblInside.Text = string.Format(ConstructionUserControlResources.EnvelopeIndicationFormat, ConstructionUserControlResources.Inside);
                  lblFinishOutside.Text = ConstructionUserControlResources.Outside;
                  lblFinishInside.Text = ConstructionUserControlResources.Inside;
                  break;
               // Floors are labelled above and below instead of outside and inside; the
               // outside controls show the above side.
               case ConstructionType.Floor:
                  lblOutside.Text = string.Format(ConstructionUserControlResources.EnvelopeIndicationFormat, ConstructionUserControlResources.Above);
                  lblInside.Text = string.Format(ConstructionUserControlResources.EnvelopeIndicationFormat, ConstructionUserControlResources.Below);
                  lblFinishOutside.Text = ConstructionUserControlResources.Above;
                  lblFinishInside.Text = ConstructionUserControlResources.Below;
                  break;
               default:
                  throw new ArgumentOutOfRangeException("Type");
            }
         }
      }

      private void UpdateWindowPropertiesVisibility()
      {
         // Climate window fields are hidden when the module is licensed and active, as none of
         // the heat loss methods calculates climate windows. Nothing is made visible again here,
         // so showing them is left to other code.
         bool isClimateWindowModuleLicensedAndActive = ModuleIsLicensedAndActive(CalculationModuleType.ClimateWindow);
         // When the module is not licensed and active, nothing is changed.
         if (isClimateWindowModuleLicensedAndActive)
         {
            {
               chkIsOpenable.Visible = false;
               lblClimateWindowHeight.Visible = false;
               cmbClimateWindowHeight.Visible = false;
               lblClimateWindowAirFlowRate.Visible = false;
               cmbClimateWindowAirFlowRate.Visible = false;
               lblClimateWindowCavityWidth.Visible = false;
               uneClimateWindowCavityWidth.Visible = false;
               lblClimateWindowCavityWidthUnit.Visible = false;
            }
         }
      }

      private void UpdateWindowCasingAndBlindText()
      {
         ConstructionData constructionData = CurrentConstructionData;
         // Only transparent constructions update the captions. For null or opaque data, the
         // captions keep their previous text.
         if (constructionData != null && constructionData.IsTransparent)
         {
            bool isClimateWindow = constructionData.TransparentConstructionData.IsClimateWindow;
            string constructionName = isClimateWindow ? ConstructionUserControlResources.ClimateWindow : ConstructionUserControlResources.Window;

            // Each caption joins the construction name and a section name. For a climate window,
            // GroupBoxCaption is filled with ClimateWindow and CasingData.
            egbWindowCasing.Text = string.Format(ConstructionUserControlResources.GroupBoxCaption, constructionName, ConstructionUserControlResources.CasingData);
            egbWindowBlind.Text = string.Format(ConstructionUserControlResources.GroupBoxCaption, constructionName, ConstructionUserControlResources.Blinds);
         }
      }

      private void UpdateMaterialLayers()
      {
         OpaqueConstructionData opaqueConstructionData = CurrentOpaqueConstructionData;
         // Layers are passed on only for a layered opaque construction that has a current layered
         // construction.
         if (opaqueConstructionData != null && opaqueConstructionData.IsLayered && CurrentLayeredConstruction != null)
         {
            UctrlMaterialLayers.SetLayers(CurrentLayeredConstruction);
         }

         ConstructionData constructionData = CurrentConstructionData;
         if (constructionData != null)
         {
            // The construction type is set whenever construction data exists, even when the layers
            // above were not updated.
            UctrlMaterialLayers.ConstructionType = constructionData.Type;
         }
      }

      private void UpdateLayersSummaryText()
      {
         OpaqueConstructionData opaqueConstructionData = CurrentOpaqueConstructionData;
         // Rc and ThermalMass are read through Value only when IsValidConstruction holds.
         // Otherwise both labels show UnknownValue.
         if (opaqueConstructionData != null && opaqueConstructionData.IsValidConstruction)
         {
            // "f2" gives two decimals, so an Rc of 3.456 is shown as 3.46.
            lblLayersSummaryRcValue.Text = string.Format(ConstructionUserControlResources.RcValuePlusUnit, opaqueConstructionData.Rc.Value.ToString("f2"));
            lblLayersSummaryThermicMassValue.Text = string.Format(ConstructionUserControlResources.ThermalMassPlusUnit, opaqueConstructionData.ThermalMass.Value.ToString("f2"));
         }
         else
         {
            lblLayersSummaryRcValue.Text = ConstructionUserControlResources.UnknownValue;
            lblLayersSummaryThermicMassValue.Text = ConstructionUserControlResources.UnknownValue;
         }

         // Without a layered construction, the thickness label keeps its previous text.
         if (CurrentLayeredConstruction != null)
         {
            // Thicknesses are summed as doubles and shown with no decimals. Layers of 100 and 50.4
            // sum to 150.4 and are shown as 150, and an empty layer list shows 0.
            lblLayersSummaryTotalThicknessValue.Text = string.Format(
               ConstructionUserControlResources.ThicknessPlusUnit,
               CurrentLayeredConstruction.Layers.Sum(p => (double)p.Thickness).ToString("f0"));
         }
      }

      private void UpdateOpaqueRValueAndMassText()
      {
         // The caption mentions mass only while the mass combo is visible, so it depends on that
         // visibility having been set first.
         egbOpaqueRValueAndMass.Text = cmbMassType.Visible ? ConstructionUserControlResources.OpaqueRcMass : ConstructionUserControlResources.OpaqueRc;
      }

      #endregion

      #region Aspect FlowLayout

      /// <summary>
      /// Returns null in design mode, so callers must allow for a missing component.
      /// </summary>
      private AspectFlowLayoutComponent CreateAspectFlowLayoutComponent()
      {
         AspectFlowLayoutComponent component = null;

         if (!OperationInfoBase.IsInDesignMode)
         {
            // Create the AFL component proxy.
            CouplingSpecification couplingSpecification = CouplingSpecificationFactory.CreateCouplingSpecification(CouplingLevel.Construction);
            // The component is given the root _bsConstruction and the construction-level coupling
            // specification.
            component = new AspectFlowLayoutComponent(_bsConstruction, this, couplingSpecification, false) {Width = 850};

            // Add to disposable controls to make sure it self will be disposed in the future.
            _disposableControls.Add(component);
         }

         return component;
      }

      #endregion

      /// <summary>
      /// Six numeric edits, the g-fraction and transmission fields for the main glazing and for
      /// systems A and B, share one Leave handler.
      /// </summary>
      private void SubscribeToExternalEvents()
      {
         _grdConstructionLayer.AfterSelectChangeRequested += ConstructionLayerGridListAfterSelectChangeRequested;
         UctrlMaterialLayers.ConstructionLayerSelected += UctrlMaterialLayersMaterialSelected;
         uneGFraction.Leave += GFractionTransmissionLeave;
         uneEnvWinSysBGFraction.Leave += GFractionTransmissionLeave;
         uneEnvWinSysAGFraction.Leave += GFractionTransmissionLeave;
         uneTransmission.Leave += GFractionTransmissionLeave;
         uneEnvWinSysBTransmission.Leave += GFractionTransmissionLeave;
         uneEnvWinSysATransmission.Leave += GFractionTransmissionLeave;
      }

      /// <summary>
      /// Mirrors SubscribeToExternalEvents handler for handler. A subscription added without a
      /// matching removal here would stay attached, and its handler would run more than once if
      /// subscribing were repeated.
      /// </summary>
      private void UnsubscribeFromExternalEvents()
      {
         _grdConstructionLayer.AfterSelectChangeRequested -= ConstructionLayerGridListAfterSelectChangeRequested;
         UctrlMaterialLayers.ConstructionLayerSelected -= UctrlMaterialLayersMaterialSelected;
         uneGFraction.Leave -= GFractionTransmissionLeave;
         uneEnvWinSysBGFraction.Leave -= GFractionTransmissionLeave;
         uneEnvWinSysAGFraction.Leave -= GFractionTransmissionLeave;
         uneTransmission.Leave -= GFractionTransmissionLeave;
         uneEnvWinSysBTransmission.Leave -= GFractionTransmissionLeave;
         uneEnvWinSysATransmission.Leave -= GFractionTransmissionLeave;
      }
   }
}
