/*
 * Defines a Windows Forms user control that edits one construction, which can be opaque,
 * transparent or an envelope window, using many designer-declared editors grouped into expandable
 * group boxes. The caller supplies the construction binding source, and the constructor builds the
 * rest of the editing setup: designer controls first, then combo box contents, binding sources,
 * the layer grid and a ConstructionPresenter that receives this view. Outside design mode the
 * presenter is built from services resolved through ServiceLocator. The private Current*
 * properties read typed objects from the binding sources, and ConstructionName and
 * ConstructionLayerGridListView expose data to the presenter through IConstructionView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.Elements.Views.Plugin;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ConstructionView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.Materials;

namespace Gardavik.NuoGui.Views.GuiComponents.ConstructionView
{
    /// <summary>
    /// Control that represents a construction that can either be opaque, transparent or envelope window.
    /// </summary>
    public partial class ConstructionUserControl : BindingUserControl, IConstructionView, IView
    {
        #region Constants

        private const double GFractionTransmissionDifference = 0.02;

        #endregion

        #region Fields

        /// <summary>
        /// Readonly and assigned at the end of the constructor, outside the design-mode check, so
        /// it is set both at run time and when a designer creates the control.
        /// </summary>
        private readonly AspectFlowLayoutComponent _aspectFlowLayoutComponent;
        /// <summary>
        /// Binding source passed in by the caller; its Current item is cast to Construction by
        /// ConstructionName, so the caller must position it on a Construction before that property
        /// is read.
        /// </summary>
        private readonly BindingSource _bsConstruction;

        /// <summary>
        /// These binding sources are not assigned in the constructor body itself.
        /// CurrentLayeredConstruction reads _bsOpaqueLayeredConstruction with a null-conditional,
        /// so a null value is tolerated there. CurrentConstructionData and
        /// CurrentOpaqueConstructionData dereference theirs directly and throw
        /// NullReferenceException while theirs is still null.
        /// </summary>
        private BindingSource _bsConstructionData;
        private BindingSource _bsFrame;
        private BindingSource _bsFrameFinishInside;
        private BindingSource _bsFrameFinishOutside;
        private BindingSource _bsOpaqueConstructionData;
        private BindingSource _bsOpaqueFinishInside;
        private BindingSource _bsOpaqueFinishOutside;
        private BindingSource _bsOpaqueLayeredConstruction;
        private BindingSource _bsOpaqueLayeredConstructionLayers;
        private BindingSource _bsOpaqueStandardConstruction;
        private BindingSource _bsTransparentBlinds;
        private BindingSource _bsTransparentClimateWindow;
        private BindingSource _bsTransparentClimateWindowGlazingInside;
        private BindingSource _bsTransparentClimateWindowGlazingOutside;
        private BindingSource _bsTransparentClimateWindowVentilation;
        private BindingSource _bsTransparentConstructionData;
        private BindingSource _bsTransparentStandardWindow;
        private BindingSource _bsTransparentStandardWindowGlazing;
        /// <summary>
        /// Holds the layer grid returned by ConstructionLayerGridListView; the constructor calls
        /// CreateConstructionLayerGridList only outside design mode.
        /// </summary>
        private ConstructionLayerGridListUserControl _grdConstructionLayer;
        /// <summary>
        /// Designer component container, set up through InitializeComponent.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Description group: name, type, input mode and description editors. Each expandable group
        /// box below follows the same pattern of a box, its inner panel and usually a
        /// TableLayoutPanelExtended holding label/editor pairs.
        /// </summary>
        private UltraExpandableGroupBox egbDescription;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private TableLayoutPanelExtended tblDescription;
        private UltraLabel lblName;
        private UltraTextEditor txtName;
        private UltraLabel lblType;
        private UltraComboEditor cmbType;
        private UltraLabel lblInput;
        private UltraLabel lblInputWindow;

        /// <summary>
        /// Opaque construction inputs: R-value, mass type and a custom mass value, each numeric
        /// editor paired with a unit label.
        /// </summary>
        private UltraExpandableGroupBox egbOpaqueRValueAndMass;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private TableLayoutPanelExtended tblOpaqueRValueAndMass;
        private UltraLabel lblRValue;
        private UltraLabel lblMass;
        private UltraLabel lblRValueUnit;
        private UltraComboEditor cmbMassType;
        private SelectOnTabNumericEditor uneRValue;
        private SelectOnTabNumericEditor uneMassCustom;
        private UltraLabel lblMassCustomUnit;

        /// <summary>
        /// Group box for the opaque material layers; its panel hosts the layer-related controls.
        /// </summary>
        private UltraExpandableGroupBox egbOpaqueMaterialLayers;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;

        private UltraLabel lblInside;
        private UltraLabel lblOutside;

        /// <summary>
        /// Window casing inputs: casing percentage, casing type and a custom casing U-value.
        /// </summary>
        private UltraExpandableGroupBox egbWindowCasing;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private TableLayoutPanelExtended tblWindowCasing;
        private UltraLabel lblCasingPercentage;
        private UltraLabel lblUCasing;
        private UltraLabel lblCasingPercentageUnit;
        private SelectOnTabNumericEditor uneCasingPercentage;
        private UltraLabel lblCasingType;
        private UltraLabel lblUCasingCustomUnit;
        private SelectOnTabNumericEditor uneUCasingCustom;

        /// <summary>
        /// Glass data for a standard window: glass type, U-value, g-fraction, transmission,
        /// absorption and luminous values.
        /// </summary>
        private UltraExpandableGroupBox egbWindowGlassData;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel5;
        private TableLayoutPanelExtended tblWindowGlassData;
        private UltraLabel lblAbsorption;
        private UltraLabel lblTransmission;
        private UltraLabel lblGlassType;
        private UltraComboEditor cmbGlassType;
        private UltraLabel lblUGlass;
        private SelectOnTabNumericEditor uneUGlass;
        private UltraLabel lblGFraction;
        private SelectOnTabNumericEditor uneGFraction;
        private UltraLabel lblUGlassUnit;
        private SelectOnTabNumericEditor uneTransmission;
        private SelectOnTabNumericEditor uneAbsorption;
        private UltraLabel lblLuminousTransmission;
        private SelectOnTabNumericEditor uneLuminousTransmission;

        /// <summary>
        /// Blind settings: blind choice, control mode and the blinds' transmission and absorption.
        /// </summary>
        private UltraExpandableGroupBox egbWindowBlind;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel6;
        private TableLayoutPanelExtended tblWindowBlind;
        private UltraLabel lblBlindsAbsorption;
        private UltraLabel lblBlindsTransmission;
        private UltraComboEditor cmbBlind;
        private UltraLabel lblControl;
        private UltraComboEditor cmbControl;
        private SelectOnTabNumericEditor uneBlindsTransmission;
        private SelectOnTabNumericEditor uneBlindsAbsorption;
        private UltraCheckEditor chkBlind;

        /// <summary>
        /// Envelope window glass system A, which mirrors the glass data group with its own set of
        /// editors.
        /// </summary>
        private UltraExpandableGroupBox egbEnvWindowGlassSystemA;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel8;
        private TableLayoutPanelExtended tblEnvWindowGlassSystemA;
        private UltraLabel lblEnvWinSysAAbsorption;
        private UltraLabel lblEnvWinSysATransmission;
        private UltraLabel lblEnvWinSysAGlassType;
        private UltraComboEditor cmbEnvWinSysAGlassType;
        private UltraLabel lblEnvWinSysAUGlass;
        private SelectOnTabNumericEditor uneEnvWinSysAUGlass;
        private UltraLabel lblEnvWinSysAGFraction;
        private SelectOnTabNumericEditor uneEnvWinSysAGFraction;
        private UltraLabel lblEnvWinSysAUGlassUnit;
        private UltraLabel lblEnvWinSysALuminousTransmission;
        private SelectOnTabNumericEditor uneEnvWinSysAAbsorption;
        private SelectOnTabNumericEditor uneEnvWinSysATransmission;
        private SelectOnTabNumericEditor uneEnvWinSysALuminousTransmission;

        /// <summary>
        /// Envelope window glass system B, with the same layout as system A.
        /// </summary>
        private UltraExpandableGroupBox egbEnvWindowGlassSystemB;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel10;
        private TableLayoutPanelExtended tblEnvWindowGlassSystemB;
        private UltraLabel lblEnvWinSysBAbsorption;
        private UltraLabel lblEnvWinSysBTransmission;
        private UltraLabel lblEnvWinSysBGlassType;
        private UltraComboEditor cmbEnvWinSysBGlassType;
        private UltraLabel lblEnvWinSysBUGlass;
        private SelectOnTabNumericEditor uneEnvWinSysBUGlass;
        private UltraLabel lblEnvWinSysBGFraction;
        private SelectOnTabNumericEditor uneEnvWinSysBGFraction;
        private UltraLabel lblEnvWinSysBUGlassUnit;
        private UltraLabel lblEnvWinSysBLuminousTransmission;
        private SelectOnTabNumericEditor uneEnvWinSysBAbsorption;
        private SelectOnTabNumericEditor uneEnvWinSysBTransmission;
        private SelectOnTabNumericEditor uneEnvWinSysBLuminousTransmission;

        /// <summary>
        /// Ventilation options for an envelope window: an enable check box plus source and sink
        /// selections.
        /// </summary>
        private UltraExpandableGroupBox egbEnvWindowVentilation;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel11;
        private TableLayoutPanelExtended tblEnvWindowVentilation;
        private UltraLabel lblEnvWinVentilationSink;
        private UltraComboEditor cmbEnvWinVentilationSink;
        private UltraCheckEditor chkEnvWinVentilation;
        private UltraLabel lblEnvWinVentilationSource;
        private UltraComboEditor cmbEnvWinVentilationSource;

        private UltraComboEditor cmbInputOpaque;
        private UltraComboEditor cmbInputTransparent;
        private UltraLabel lblThickness;
        private UltraLabel lblPlenumThickness;
        private SelectOnTabNumericEditor uneThickness;
        private SelectOnTabNumericEditor unePlenumThickness;
        private UltraLabel lblThicknessUnit;
        private UltraLabel lblPlenumThicknessUnit;
        private UltraComboEditor cmbCasingType;
        private UltraLabel lblVisualisation;
        private UltraColorPicker colVisualisation;
        private UltraExpandableGroupBox ultraExpandableGroupBox1;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel7;
        private UltraComboEditor cmbMaintenance;
        private UltraLabel lblBlindsAbsorptionUnit;
        private UltraLabel lblBlindsTransmissionUnit;
        private MaterialLayersUserControl UctrlMaterialLayers;

        /// <summary>
        /// Opaque finish inputs, with type, absorption and emission for the inside and the outside
        /// surfaces.
        /// </summary>
        private UltraExpandableGroupBox egbOpaqueFinish;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel9;
        private TableLayoutPanelExtended tblOpaqeFinish;
        private UltraLabel lblFinishInside;
        private UltraLabel lblFinishOutside;
        private SelectOnTabNumericEditor uneFinishOutsideAbsorption;
        private UltraLabel lblFinishEmission;
        private SelectOnTabNumericEditor uneFinishInsideAbsorption;
        private SelectOnTabNumericEditor uneFinishInsideEmission;
        private UltraComboEditor cmbFinishInsideType;
        private UltraLabel lblFinishType;
        private UltraComboEditor cmbFinishOutsideType;
        private UltraLabel lblFinishAbsorption;
        private SelectOnTabNumericEditor uneFinishOutsideEmission;
        /// <summary>
        /// Summary labels for the layer set: Rc value, thermal mass and total thickness, each as a
        /// caption/value label pair.
        /// </summary>
        private UltraGroupBox ugbSummary;
        private UltraLabel lblLayersSummaryRcValue;
        private UltraLabel lblLayersSummaryThermicMassValue;
        private UltraLabel lblLayersSummaryRc;
        private UltraLabel lblLayersSummaryThermicMass;

        private UltraLabel lblBlindsDefaultType;

        private UltraLabel lblBlindsLuminousTransmission;
        private UltraLabel lblBlindsLuminousOutsideReflection;

        private SelectOnTabNumericEditor uneBlindsLuminousTransmission;
        private SelectOnTabNumericEditor uneBlindsLuminousOutsideReflection;
        private UltraComboEditor cmbBlindsDefaultType;
        /// <summary>
        /// Frame finish editors, with absorption and emission for inside and outside, each paired
        /// with a unit label.
        /// </summary>
        private UltraLabel lblFrameFinishOutside;
        private UltraLabel lblFrameFinishAbsorption;
        private SelectOnTabNumericEditor uneFrameFinishOutsideAbsorption;
        private SelectOnTabNumericEditor uneFrameFinishOutsideEmission;
        private SelectOnTabNumericEditor uneFrameFinishInsideAbsorption;
        private UltraLabel lblFrameFinishEmission;
        private SelectOnTabNumericEditor uneFrameFinishInsideEmission;
        private UltraLabel lblFrameFinishInside;

        private UltraLabel lblBlindsLuminousTransmissionUnit;
        private UltraLabel lblBlindsLuminousOutsideReflectionUnit;

        private UltraLabel lblConvectionFactorLighting;
        private SelectOnTabNumericEditor uneConvectionFactorLighting;
        private UltraLabel lblConvectionFactorLightingUnit;

        private UltraLabel lblLuminousOutsideReflection;
        private SelectOnTabNumericEditor uneLuminousOutsideReflection;
        private UltraLabel lblEnvWinSysALuminousOutsideReflection;
        private SelectOnTabNumericEditor uneEnvWinSysALuminousOutsideReflection;
        private UltraLabel lblEnvWinSysBLuminousOutsideReflection;
        private SelectOnTabNumericEditor uneEnvWinSysBLuminousOutsideReflection;
        private UltraCheckEditor chkStandardIsThermalActive;
        private UltraLabel lblFrame;
        private UltraComboEditor cmbFrameDimensionType;
        private UltraLabel lblFrameWidth;
        private SelectOnTabNumericEditor uneFrameWidth;
        private UltraLabel lblFrameWidthUnit;
        private UltraLabel lblLayersSummaryTotalThicknessValue;
        private UltraLabel lblLayersSummaryTotalThickness;
        private UltraLabel lblFrameFinishOutsideAbsorptionUnit;
        private UltraLabel lblFrameFinishInsideAbsorptionUnit;
        private UltraLabel lblFrameFinishOutsideEmissionUnit;
        private UltraLabel lblFrameFinishInsideEmissionUnit;
        private UltraLabel lblGFractionUnit;
        private UltraLabel lblAbsorptionUnit;
        private UltraLabel lblTransmissionUnit;
        private UltraLabel lblLuminousTransmissionUnit;
        private UltraLabel lblLuminousOutsideReflectionUnit;
        private UltraLabel lblEnvWinSysAGFractionUnit;
        private UltraLabel lblEnvWinSysAAbsorptionUnit;
        private UltraLabel lblEnvWinSysATransmissionUnit;
        private UltraLabel lblEnvWinSysALuminousTransmissionUnit;
        private UltraLabel lblEnvWinSysALuminousOutsideReflectionUnit;
        private UltraLabel lblEnvWinSysBGFractionUnit;
        private UltraLabel lblEnvWinSysBTransmissionUnit;
        private UltraLabel lblEnvWinSysBAbsorptionUnit;
        private UltraLabel lblEnvWinSysBLuminousTransmissionUnit;
        private UltraLabel lblEnvWinSysBLuminousOutsideReflectionUnit;
        private UltraLabel lblFinishOutsideAbsorptionUnit;
        private UltraLabel lblFinishInsideAbsorptionUnit;
        private UltraLabel lblFinishOutsideEmissionUnit;
        private UltraLabel lblFinishInsideEmissionUnit;
        private HelpProvider helpProvider1;
        private HelpProvider helpProvider2;
        private UltraExpandableGroupBox egbResult;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel13;
        private UltraTextEditor txtDescription;
        private UltraLabel lblDescription;
        private UltraCheckEditor chkGlazingIsDispersive;
        private UltraCheckEditor chkHasFixedExternalBlinds;
        private UltraLabel lblGFractionGlazingAltitudeUnit;
        private UltraLabel lblGFractionGlazingDiffuseUnit;
        private SelectOnTabNumericEditor uneGFractionGlazingAltitude;
        private SelectOnTabNumericEditor uneGFractionGlazingDiffuse;
        private UltraLabel lblGFractionGlazingDiffuse;
        private UltraLabel lblGFractionGlazingAltitude;
        private SelectOnTabNumericEditor unePsi;
        private UltraLabel lblPsi;
        private UltraLabel lblPsiUnit;
        private UltraExpandableGroupBox ultraExpandableGroupBoxAirGap;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel14;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel1;
        private UltraCheckEditor ultraCheckEditorReflectingFoil;
        private TableLayoutPanelExtended tblConstrucion;
        private UltraPanel pnlConstructionLayer;
        private UltraLabel lblReflectionUnit;
        private SelectOnTabNumericEditor uneReflection;
        private UltraLabel lblReflection;
        /// <summary>
        /// Energy and light column headers for the standard glass data, next to the reflection and
        /// luminous absorption editors.
        /// </summary>
        private UltraLabel lblEnergy;
        private UltraLabel lblLight;
        private UltraLabel lblLuminousAbsorption;
        private SelectOnTabNumericEditor uneLuminousAbsorption;
        private UltraLabel lblLuminousAbsorptionUnit;
        /// <summary>
        /// The same energy/light split for the blinds, with reflection and luminous absorption
        /// editors.
        /// </summary>
        private UltraLabel lblBlindsReflectionUnit;
        private UltraLabel lblBlindsEnergy;
        private UltraLabel lblBlindsLight;
        private UltraLabel lblBlindsReflection;
        private SelectOnTabNumericEditor uneBlindsReflection;
        private UltraLabel lblBlindsLuminousAbsorption;
        private SelectOnTabNumericEditor uneBlindsLuminousAbsorption;
        private UltraLabel lblBlindsLuminousAbsorptionUnit;
        private UltraLabel lblBlindsDescription;
        private UltraTextEditor txtBlindsDescription;
        private UltraCheckEditor chkDutchClimateFacade;
        /// <summary>
        /// Reflection and luminous absorption editors for envelope window glass systems A and B,
        /// laid out like the standard glass ones.
        /// </summary>
        private SelectOnTabNumericEditor uneEnvWinSysAReflection;
        private UltraLabel lblEnvWinSysAReflection;
        private UltraLabel lblEnvWinSysAEnergy;
        private UltraLabel lblEnvWinSysALight;
        private UltraLabel lblEnvWinSysAReflectionUnit;
        private UltraLabel lblEnvWinSysALuminousAbsorption;
        private SelectOnTabNumericEditor uneEnvWinSysALuminousAbsorption;
        private UltraLabel lblEnvWinSysALuminousAbsorptionUnit;
        private UltraLabel lblEnvWinSysBEnergy;
        private UltraLabel lblEnvWinSysBLight;
        private UltraLabel lblEnvWinSysBReflection;
        private SelectOnTabNumericEditor uneEnvWinSysBReflection;
        private UltraLabel lblEnvWinSysBReflectionUnit;
        private UltraLabel lblEnvWinSysBLuminousAbsorption;
        private SelectOnTabNumericEditor uneEnvWinSysBLuminousAbsorption;
        private UltraLabel lblEnvWinSysBLuminousAbsorptionUnit;
        private UltraTextEditor txtBlindsDescriptionDependingOnBlindsType;
        private UltraLabel lblBlindsDescriptionDependingOnBlindsType;
        private UltraComboEditor cmbLoadBearing;
        private UltraLabel lblLoadBearing;
        private UltraCheckEditor chkIncreasedConvection;
        private UltraCheckEditor chkIsOpenable;
        /// <summary>
        /// Climate window inputs: height, air flow rate and cavity width.
        /// </summary>
        private UltraLabel lblClimateWindowHeight;
        private UltraComboEditor cmbClimateWindowHeight;
        private UltraLabel lblClimateWindowAirFlowRate;
        private UltraComboEditor cmbClimateWindowAirFlowRate;
        private UltraLabel lblClimateWindowCavityWidth;
        private SelectOnTabNumericEditor uneClimateWindowCavityWidth;
        private UltraLabel lblClimateWindowCavityWidthUnit;
        /// <summary>
        /// Initialised at declaration, so the list exists before the constructor body and
        /// InitializeComponent run, in design mode as well.
        /// </summary>
        private readonly List<IDisposable> _disposableControls = new List<IDisposable>();
        #endregion

        #region Constructors

        /// <summary>
        /// Takes the construction binding source and an input mode; the input mode goes straight to
        /// the BindingUserControl base constructor.
        /// </summary>
        public ConstructionUserControl(BindingSource bsConstruction, ComponentInputModeType componentInputModeType)
            : base(componentInputModeType)
        {
            // Runs first so that every designer control exists before the combo boxes are filled
            // and bindings are created against them.
            InitializeComponent();
            // Assigned after InitializeComponent, so it is null during that call; the binding
            // setup steps below run only after it is set.
            _bsConstruction = bsConstruction;

            // In design mode the combo filling, binding creation, grid creation and service
            // lookups are skipped. A designer can then create the control without a configured
            // container, but the binding source fields and the presenter are left unset.
            if (OperationInfoBase.IsInDesignMode == false)
            {
                // Order matters here: combo boxes are filled before bindings are created, the
                // layer grid is created next, and the presenter is created last. When the
                // presenter receives this view, its controls and binding sources already exist.
                FillComboBoxes();
                CreateBindingSources();
                CreateConstructionLayerGridList();

                // Both dependencies come from the global ServiceLocator container. Resolution
                // happens only at run time, which is why it sits inside the design-mode check.
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
                // Stored in the base class Presenter property. The private Presenter property
                // below reads it back cast to ConstructionPresenter.
                base.Presenter = new ConstructionPresenter(this, projectManager, undoRedoArea);
            }

            // Runs in both modes, after the optional presenter setup; the result goes into the
            // readonly field, which can only be assigned in a constructor.
            _aspectFlowLayoutComponent = CreateAspectFlowLayoutComponent();
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Hides the base Presenter with a typed view of the same object. A null base value casts
        /// to null, and any other presenter type throws InvalidCastException.
        /// </summary>
        private ConstructionPresenter Presenter
        {
            // Explicit cast instead of "as", so a wrong presenter type fails immediately instead
            // of showing up later as a null.
            get { return (ConstructionPresenter)base.Presenter; }
        }

        #endregion

        #region IConstructionView Members

        /// <summary>
        /// Read-only name of the construction currently selected in _bsConstruction.
        /// </summary>
        public string ConstructionName
        {
            // Throws NullReferenceException when the binding source has no current item, and
            // InvalidCastException when the current item is not a Construction.
            get { return ((Construction)_bsConstruction.Current).Name; }

        }

        /// <summary>
        /// Layered construction currently selected in the opaque layered binding source, or null.
        /// </summary>
        private LayeredConstruction CurrentLayeredConstruction
        {
            get
            {
                // The null-conditional returns null when the binding source is unset, for example
                // in design mode. A null Current also casts to null, so callers must check for
                // null before use.
                return (LayeredConstruction)_bsOpaqueLayeredConstruction?.Current;
            }
        }

        /// <summary>
        /// Unlike CurrentLayeredConstruction, this dereferences the binding source directly, so
        /// reading it while _bsConstructionData is null throws NullReferenceException.
        /// </summary>
        private ConstructionData CurrentConstructionData
        {
            get { return (ConstructionData)_bsConstructionData.Current; }
        }

        /// <summary>
        /// Same rule as CurrentConstructionData: the binding source must be assigned, and a
        /// non-null Current must be an OpaqueConstructionData or the cast throws.
        /// </summary>
        private OpaqueConstructionData CurrentOpaqueConstructionData
        {
            get { return (OpaqueConstructionData)_bsOpaqueConstructionData.Current; }
        }

        /// <summary>
        /// Gets the construction layer grid list view
        /// </summary>
        public IConstructionLayerGridListView ConstructionLayerGridListView
        {
            // Returns the same grid instance held in _grdConstructionLayer, typed as the interface
            // so callers see only its interface members; it is null if
            // CreateConstructionLayerGridList was not run.
            get { return _grdConstructionLayer; }
        }

        #endregion

    }
}
