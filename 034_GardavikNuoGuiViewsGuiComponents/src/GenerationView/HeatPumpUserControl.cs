/*
 * Shows and edits one heat pump record through four enum combo boxes, three check boxes and four
 * numeric editors, all tied to a single BindingSource passed in by the caller. The constructor
 * builds the controls, fills the combo lists and creates the presenter. After that, the caller
 * must call EndInitView, which assigns the binding, visibility and highlight containers and then
 * runs the inherited binding, visibility and highlight passes in a fixed order inside one
 * suspended layout. UpdateAll controls visibility: the group box is shown only when the current
 * HeatPumpData exists and its GeneratorData reports a heat pump; otherwise the whole box is
 * hidden.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DomainModel.Library;
    using DomainModel.ProjectModel.EmissionModel;
    using Forms;
    using Library;
    using Presenters.GuiComponents.GenerationView;
    using Presenters.Library;

    /// <summary>
    /// Implements IHeatPumpView and passes itself to HeatPumpPresenter. The containers and passes
    /// it relies on come from BindingUserControl, configured with the input mode given to the
    /// constructor.
    /// </summary>
    public class HeatPumpUserControl : BindingUserControl, IHeatPumpView {
        /// <summary>
        /// The only binding source this control uses. It is the single key in the binding,
        /// visibility and highlight dictionaries, and UpdateAll reads its Current item to decide
        /// whether anything is shown.
        /// </summary>
        private readonly BindingSource _bsHeatPump;

        /// <summary>
        /// Only disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private HelpProvider helpProvider1;
        /// <summary>
        /// Grid holding every label, editor and unit label. Rows 0 to 9 follow the order of the
        /// fields in the binding container, and some editors span several columns.
        /// </summary>
        private Library.InheritedControls.TableLayoutPanelExtended tblHeatPump;
        private Infragistics.Win.Misc.UltraLabel lblEnergyFractionDhw;
        /// <summary>
        /// Accepts a double from 0 to 9.999 with the mask n.nnn, the same range and mask as
        /// uneEnergyFraction.
        /// </summary>
        private Library.InheritedControls.SelectOnTabNumericEditor uneEnergyFractionDhw;
        private Infragistics.Win.Misc.UltraLabel lblEnergyFractionDhwUnit;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasReheating;
        private Infragistics.Win.Misc.UltraLabel lblMinimumAirFlowUnit;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkMinimumAirFlow;
        /// <summary>
        /// Accepts a double from 0 to 999 with the integer mask nnn. It shares row 5 with
        /// chkMinimumAirFlow and its unit label.
        /// </summary>
        private Library.InheritedControls.SelectOnTabNumericEditor uneMinimumAirFlow;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbReheatingType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbSource;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbHeatPumpType;
        private Infragistics.Win.Misc.UltraLabel lblSource;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkCompliesToMinimumCop;
        private Infragistics.Win.Misc.UltraLabel lblHeatPumpType;
        private Infragistics.Win.Misc.UltraLabel lblEnergyFraction;
        /// <summary>
        /// Accepts a double from 0 to 9.999 with the mask n.nnn, placed in row 8 beside its label
        /// and unit.
        /// </summary>
        private Library.InheritedControls.SelectOnTabNumericEditor uneEnergyFraction;
        private Infragistics.Win.Misc.UltraLabel lblEnergyFractionUnit;
        private Infragistics.Win.Misc.UltraLabel lblBoosterHeatPumpSource;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbBoosterHeatPumpSource;
        private Infragistics.Win.Misc.UltraLabel lblBoosterHeatPumpAuxiliaryEnergy;
        /// <summary>
        /// Accepts a double from 0 to 999999.9 with the mask nnnnnn.n, the widest range of the four
        /// numeric editors.
        /// </summary>
        private Library.InheritedControls.SelectOnTabNumericEditor numBoosterHeatPumpAuxiliaryEnergy;
        private Infragistics.Win.Misc.UltraLabel lblBoosterHeatPumpAuxiliaryEnergyUnit;
        /// <summary>
        /// Outermost container of the control and the only entry in
        /// VisibilityGroupBoxControlContainer. UpdateAll also hides it directly when there is no
        /// heat pump to show.
        /// </summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbHeatPump;
        /// <summary>
        /// Inner panel of the expandable group box; it holds tblHeatPump.
        /// </summary>
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpHeatPump;

        public HeatPumpUserControl(BindingSource bsHeatPump, ComponentInputModeType componentInputModeType)
            : base(componentInputModeType) {
            // Runs before the binding source is stored, so the designer-built controls exist
            // before anything else touches them.
            this.InitializeComponent();
            this._bsHeatPump = bsHeatPump;
            // In the designer the constructor stops after building the controls, so no combo lists
            // are filled and no presenter is created.
            if (Gardavik.Elements.Common.OperationInfoBase.IsInDesignMode) {
                return;
            }

            // Fills the combo lists here so they already hold their enum items when EndInitView
            // later binds their Value properties.
            this.FillComboBoxes();
            // Created last, after the controls, the binding source and the combo lists are in
            // place, because the presenter receives this fully built view.
            this.Presenter = new HeatPumpPresenter(this);
        }

        /// <summary>
        /// Second stage of setup, called by the caller after construction. It is not called by the
        /// constructor, so until it runs the controls are unbound and nothing is shown or hidden by
        /// data.
        /// </summary>
        public void EndInitView() {
            // All four Compose calls run first, so every container is assigned before any Perform
            // step or UpdateAll uses it.
            ComposeBindingControlContainer();
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeHighlightComponentControlContainer();
            // Layout stays suspended from here to OverallResumeLayout, so the binding, visibility
            // and highlight changes below are laid out together once.
            OverallSuspendLayout();
            PerformBindingControlContainer();
            // Runs after the binding pass and before the highlight pass, so visibility is decided
            // on the freshly bound data.
            UpdateAll();
            PerformHighlightComponentControlContainer();
            OverallResumeLayout();
        }

        /// <summary>
        /// Maps the one binding source to eleven control-to-property pairs. Check boxes bind
        /// through PropertyNameChecked and combos and numeric editors through PropertyNameValue.
        /// The quoted names are the same keys used in the visibility and highlight containers, so
        /// renaming one means changing it in all three.
        /// </summary>
        protected override void ComposeBindingControlContainer() {
            // Replaces the whole dictionary each call, so a second call discards the previous sets
            // instead of adding to them.
            BindingControlContainer = new Dictionary<BindingSource, System.Collections.Generic.IList<BindingControlSet>> {
                                                                                                                              {
                                                                                                                                  this._bsHeatPump, 
                                                                                                                                  new List<BindingControlSet> {
                                                                                                                                      new BindingControlSet(this.chkCompliesToMinimumCop, PropertyNameChecked, "CompliesToMinimumCop"), 
                                                                                                                                      new BindingControlSet(this.cmbHeatPumpType, PropertyNameValue, "HeatPumpType"), 
                                                                                                                                      new BindingControlSet(this.chkHasReheating, PropertyNameChecked, "HasReheating"), 
                                                                                                                                      new BindingControlSet(this.cmbReheatingType, PropertyNameValue, "ReheatingType"), 
                                                                                                                                      new BindingControlSet(this.cmbSource, PropertyNameValue, "Source"), 
                                                                                                                                      new BindingControlSet(this.chkMinimumAirFlow, PropertyNameChecked, "HasMinimumAirFlow"), 
                                                                                                                                      new BindingControlSet(this.uneMinimumAirFlow, PropertyNameValue, "MinimumAirFlow"), 
                                                                                                                                      new BindingControlSet(this.cmbBoosterHeatPumpSource, PropertyNameValue, "BoosterHeatPumpSource"), 
                                                                                                                                      new BindingControlSet(this.numBoosterHeatPumpAuxiliaryEnergy, PropertyNameValue, "BoosterHeatPumpAuxiliaryEnergyUse"), 
                                                                                                                                      new BindingControlSet(this.uneEnergyFraction, PropertyNameValue, "EnergyFractionRoomHeating"), 
                                                                                                                                      new BindingControlSet(this.uneEnergyFractionDhw, PropertyNameValue, "EnergyFractionDhw")
                                                                                                                                  }
                                                                                                                              }
                                                                                                                          };
        }

        /// <summary>
        /// Groups each editor with its label and unit label under the same property key used for
        /// binding. A whole row of controls is therefore shown or hidden together, for example
        /// lblEnergyFractionDhw, uneEnergyFractionDhw and lblEnergyFractionDhwUnit under
        /// EnergyFractionDhw.
        /// </summary>
        protected override void ComposeVisibilityComponentControlContainer() {
            // Holds eleven sets, one for every bound property, including ReheatingType, whose
            // combo has no separate label.
            VisibilityComponentControlContainer = new Dictionary<BindingSource, System.Collections.Generic.IList<ComponentControlSet>> {
                                                                                                                                            {
                                                                                                                                                this._bsHeatPump, 
                                                                                                                                                new List<ComponentControlSet> {
                                                                                                                                                    new ComponentControlSet("CompliesToMinimumCop", new List<Control> {
                                                                                                                                                        this.chkCompliesToMinimumCop
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("HeatPumpType", new List<Control> {
                                                                                                                                                        this.lblHeatPumpType, 
                                                                                                                                                        this.cmbHeatPumpType
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("HasReheating", new List<Control> {
                                                                                                                                                        this.chkHasReheating
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("ReheatingType", new List<Control> {
                                                                                                                                                        this.cmbReheatingType
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("Source", new List<Control> {
                                                                                                                                                        this.lblSource, 
                                                                                                                                                        this.cmbSource
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("HasMinimumAirFlow", new List<Control> {
                                                                                                                                                        this.chkMinimumAirFlow
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("MinimumAirFlow", new List<Control> {
                                                                                                                                                        this.uneMinimumAirFlow, 
                                                                                                                                                        this.lblMinimumAirFlowUnit
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("BoosterHeatPumpSource", new List<Control> {
                                                                                                                                                        this.lblBoosterHeatPumpSource, 
                                                                                                                                                        this.cmbBoosterHeatPumpSource
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("BoosterHeatPumpAuxiliaryEnergyUse", new List<Control> {
                                                                                                                                                        this.lblBoosterHeatPumpAuxiliaryEnergy, 
                                                                                                                                                        this.numBoosterHeatPumpAuxiliaryEnergy, 
                                                                                                                                                        this.lblBoosterHeatPumpAuxiliaryEnergyUnit
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("EnergyFractionRoomHeating", new List<Control> {
                                                                                                                                                        this.lblEnergyFraction, 
                                                                                                                                                        this.uneEnergyFraction, 
                                                                                                                                                        this.lblEnergyFractionUnit
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("EnergyFractionDhw", new List<Control> {
                                                                                                                                                        this.lblEnergyFractionDhw, 
                                                                                                                                                        this.uneEnergyFractionDhw, 
                                                                                                                                                        this.lblEnergyFractionDhwUnit
                                                                                                                                                    })
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        };
        }

        /// <summary>
        /// Only egbHeatPump is listed. UpdateAll runs this container's pass only when a heat pump
        /// is present, and otherwise sets the box's visibility directly.
        /// </summary>
        protected override void ComposeVisibilityGroupBoxControlContainer() {
            // collection of groupboxes shown on criteria, set in this collection
            VisibilityGroupBoxControlContainer = new List<Control> {
                                                                       this.egbHeatPump
                                                                   };
        }

        /// <summary>
        /// Same keys as the visibility container, but only labels, unit labels and check boxes are
        /// listed, never a combo box or numeric editor. For MinimumAirFlow only the unit label is
        /// listed. ReheatingType has no entry here, so ten sets are built.
        /// </summary>
        protected override void ComposeHighlightComponentControlContainer() {
            // Assigned before PerformHighlightComponentControlContainer runs in EndInitView.
            HighlightComponentControlContainer = new Dictionary<BindingSource, System.Collections.Generic.IList<ComponentControlSet>> {
                                                                                                                                            {
                                                                                                                                                this._bsHeatPump, 
                                                                                                                                                new List<ComponentControlSet> {
                                                                                                                                                    new ComponentControlSet("CompliesToMinimumCop", new List<Control> {
                                                                                                                                                        this.chkCompliesToMinimumCop
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("HeatPumpType", new List<Control> {
                                                                                                                                                        this.lblHeatPumpType
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("HasReheating", new List<Control> {
                                                                                                                                                        this.chkHasReheating
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("Source", new List<Control> {
                                                                                                                                                        this.lblSource
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("HasMinimumAirFlow", new List<Control> {
                                                                                                                                                        this.chkMinimumAirFlow
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("MinimumAirFlow", new List<Control> {
                                                                                                                                                        this.lblMinimumAirFlowUnit
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("BoosterHeatPumpSource", new List<Control> {
                                                                                                                                                        this.lblBoosterHeatPumpSource
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("BoosterHeatPumpAuxiliaryEnergyUse", new List<Control> {
                                                                                                                                                        this.lblBoosterHeatPumpAuxiliaryEnergy, 
                                                                                                                                                        this.lblBoosterHeatPumpAuxiliaryEnergyUnit
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("EnergyFractionRoomHeating", new List<Control> {
                                                                                                                                                        this.lblEnergyFraction, 
                                                                                                                                                        this.lblEnergyFractionUnit
                                                                                                                                                    }), 
                                                                                                                                                    new ComponentControlSet("EnergyFractionDhw", new List<Control> {
                                                                                                                                                        this.lblEnergyFractionDhw, 
                                                                                                                                                        this.lblEnergyFractionDhwUnit
                                                                                                                                                    })
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                        };
        }

        /// <summary>
        /// Runs during EndInitView and may also be called through the view at other times. It does
        /// not touch bindings or highlights, only visibility.
        /// </summary>
        public override void UpdateAll() {
            // A direct cast, so an item of any other type in the binding source throws
            // InvalidCastException instead of yielding null. An empty binding source gives a null
            // Current, which takes the else branch.
            var heatPumpData = (HeatPumpData) this._bsHeatPump.Current;
            // Both conditions must hold to show anything. With no current item, or with
            // GeneratorData.HasHeatPump false, the per-property visibility rules are skipped
            // entirely.
            if ((heatPumpData != null) && heatPumpData.GeneratorData.HasHeatPump) {
                // Controls are shown or hidden per property first, then the group box pass runs on
                // the result.
                PerformVisibilityComponentControlContainer();
                PerformVisibilityGroupBoxControlContainer();
            }
            else {
                // Hides the whole heat pump section in one step. The individual controls inside
                // keep whatever visibility they last had.
                this.egbHeatPump.Visible = false;
            }
        }

        /// <summary>
        /// Each combo box gets the localized items of one enum type: HeatPumpType,
        /// HeatPumpReheatingType, HeatPumpSource and BoosterHeatPumpSource. These combos are then
        /// bound through PropertyNameValue, so each enum must match the type of the data property
        /// the combo is bound to.
        /// </summary>
        private void FillComboBoxes() {
            ControlsHelper.BindLocalizedEnum(this.cmbHeatPumpType, typeof (HeatPumpType));
            ControlsHelper.BindLocalizedEnum(this.cmbReheatingType, typeof (HeatPumpReheatingType));
            ControlsHelper.BindLocalizedEnum(this.cmbSource, typeof (HeatPumpSource));
            ControlsHelper.BindLocalizedEnum(this.cmbBoosterHeatPumpSource, typeof (BoosterHeatPumpSource));
        }

        /// <summary>
        /// Disposes components when called with disposing true and components is set, then always
        /// hands over to the base class so the child controls are released too.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: the control holds egbHeatPump, which holds egbpHeatPump, which
        /// holds tblHeatPump with all the editors. Text, layout and help settings for each control
        /// are read from this control's resources by name, and each numeric editor's range and
        /// input mask is set here. Layout and ISupportInitialize are opened on the containers and
        /// editors before configuration and closed at the end, so the settings are applied as one
        /// batch. The group box expands to 525 by 291 and toggles when its header is clicked.
        /// </summary>
        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (HeatPumpUserControl));
            this.helpProvider1 = new HelpProvider();
            this.tblHeatPump = new Library.InheritedControls.TableLayoutPanelExtended();
            this.lblEnergyFractionDhw = new Infragistics.Win.Misc.UltraLabel();
            this.uneEnergyFractionDhw = new Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblEnergyFractionDhwUnit = new Infragistics.Win.Misc.UltraLabel();
            this.chkHasReheating = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblMinimumAirFlowUnit = new Infragistics.Win.Misc.UltraLabel();
            this.chkMinimumAirFlow = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uneMinimumAirFlow = new Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbReheatingType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbSource = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbHeatPumpType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblSource = new Infragistics.Win.Misc.UltraLabel();
            this.chkCompliesToMinimumCop = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblHeatPumpType = new Infragistics.Win.Misc.UltraLabel();
            this.lblEnergyFraction = new Infragistics.Win.Misc.UltraLabel();
            this.uneEnergyFraction = new Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblEnergyFractionUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblBoosterHeatPumpSource = new Infragistics.Win.Misc.UltraLabel();
            this.cmbBoosterHeatPumpSource = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblBoosterHeatPumpAuxiliaryEnergy = new Infragistics.Win.Misc.UltraLabel();
            this.numBoosterHeatPumpAuxiliaryEnergy = new Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblBoosterHeatPumpAuxiliaryEnergyUnit = new Infragistics.Win.Misc.UltraLabel();
            this.egbHeatPump = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpHeatPump = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblHeatPump.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uneEnergyFractionDhw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.chkHasReheating)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.chkMinimumAirFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.uneMinimumAirFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.cmbReheatingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.cmbSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.cmbHeatPumpType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.chkCompliesToMinimumCop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.uneEnergyFraction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.cmbBoosterHeatPumpSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.numBoosterHeatPumpAuxiliaryEnergy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.egbHeatPump)).BeginInit();
            this.egbHeatPump.SuspendLayout();
            this.egbpHeatPump.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // tblHeatPump
            // 
            resources.ApplyResources(this.tblHeatPump, "tblHeatPump");
            this.tblHeatPump.BackColor = System.Drawing.Color.Transparent;
            this.tblHeatPump.Controls.Add(this.lblEnergyFractionDhw, 0, 9);
            this.tblHeatPump.Controls.Add(this.uneEnergyFractionDhw, 0, 9);
            this.tblHeatPump.Controls.Add(this.lblEnergyFractionDhwUnit, 0, 9);
            this.tblHeatPump.Controls.Add(this.chkHasReheating, 0, 2);
            this.tblHeatPump.Controls.Add(this.lblMinimumAirFlowUnit, 3, 5);
            this.tblHeatPump.Controls.Add(this.chkMinimumAirFlow, 0, 5);
            this.tblHeatPump.Controls.Add(this.uneMinimumAirFlow, 2, 5);
            this.tblHeatPump.Controls.Add(this.cmbReheatingType, 1, 3);
            this.tblHeatPump.Controls.Add(this.cmbSource, 1, 4);
            this.tblHeatPump.Controls.Add(this.cmbHeatPumpType, 1, 1);
            this.tblHeatPump.Controls.Add(this.lblSource, 0, 4);
            this.tblHeatPump.Controls.Add(this.chkCompliesToMinimumCop, 0, 0);
            this.tblHeatPump.Controls.Add(this.lblHeatPumpType, 0, 1);
            this.tblHeatPump.Controls.Add(this.lblEnergyFraction, 0, 8);
            this.tblHeatPump.Controls.Add(this.uneEnergyFraction, 1, 8);
            this.tblHeatPump.Controls.Add(this.lblEnergyFractionUnit, 2, 8);
            this.tblHeatPump.Controls.Add(this.lblBoosterHeatPumpSource, 0, 6);
            this.tblHeatPump.Controls.Add(this.cmbBoosterHeatPumpSource, 1, 6);
            this.tblHeatPump.Controls.Add(this.lblBoosterHeatPumpAuxiliaryEnergy, 0, 7);
            this.tblHeatPump.Controls.Add(this.numBoosterHeatPumpAuxiliaryEnergy, 1, 7);
            this.tblHeatPump.Controls.Add(this.lblBoosterHeatPumpAuxiliaryEnergyUnit, 2, 7);
            this.helpProvider1.SetHelpKeyword(this.tblHeatPump, resources.GetString("tblHeatPump.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblHeatPump, ((HelpNavigator) (resources.GetObject("tblHeatPump.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblHeatPump, resources.GetString("tblHeatPump.HelpString"));
            this.tblHeatPump.Name = "tblHeatPump";
            this.helpProvider1.SetShowHelp(this.tblHeatPump, ((bool) (resources.GetObject("tblHeatPump.ShowHelp"))));
            // 
            // lblEnergyFractionDhw
            // 
            resources.ApplyResources(this.lblEnergyFractionDhw, "lblEnergyFractionDhw");
            this.helpProvider1.SetHelpKeyword(this.lblEnergyFractionDhw, resources.GetString("lblEnergyFractionDhw.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblEnergyFractionDhw, ((HelpNavigator) (resources.GetObject("lblEnergyFractionDhw.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblEnergyFractionDhw, resources.GetString("lblEnergyFractionDhw.HelpString"));
            this.lblEnergyFractionDhw.Name = "lblEnergyFractionDhw";
            this.helpProvider1.SetShowHelp(this.lblEnergyFractionDhw, ((bool) (resources.GetObject("lblEnergyFractionDhw.ShowHelp"))));
            // 
            // uneEnergyFractionDhw
            // 
            resources.ApplyResources(this.uneEnergyFractionDhw, "uneEnergyFractionDhw");
            this.helpProvider1.SetHelpKeyword(this.uneEnergyFractionDhw, resources.GetString("uneEnergyFractionDhw.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneEnergyFractionDhw, ((HelpNavigator) (resources.GetObject("uneEnergyFractionDhw.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneEnergyFractionDhw, resources.GetString("uneEnergyFractionDhw.HelpString"));
            this.uneEnergyFractionDhw.MaskInput = "n.nnn";
            this.uneEnergyFractionDhw.MaxValue = 9.999D;
            this.uneEnergyFractionDhw.MinValue = 0;
            this.uneEnergyFractionDhw.Name = "uneEnergyFractionDhw";
            this.uneEnergyFractionDhw.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneEnergyFractionDhw.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneEnergyFractionDhw, ((bool) (resources.GetObject("uneEnergyFractionDhw.ShowHelp"))));
            // 
            // lblEnergyFractionDhwUnit
            // 
            resources.ApplyResources(this.lblEnergyFractionDhwUnit, "lblEnergyFractionDhwUnit");
            this.helpProvider1.SetHelpKeyword(this.lblEnergyFractionDhwUnit, resources.GetString("lblEnergyFractionDhwUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblEnergyFractionDhwUnit, ((HelpNavigator) (resources.GetObject("lblEnergyFractionDhwUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblEnergyFractionDhwUnit, resources.GetString("lblEnergyFractionDhwUnit.HelpString"));
            this.lblEnergyFractionDhwUnit.Name = "lblEnergyFractionDhwUnit";
            this.helpProvider1.SetShowHelp(this.lblEnergyFractionDhwUnit, ((bool) (resources.GetObject("lblEnergyFractionDhwUnit.ShowHelp"))));
            // 
            // chkHasReheating
            // 
            resources.ApplyResources(this.chkHasReheating, "chkHasReheating");
            this.tblHeatPump.SetColumnSpan(this.chkHasReheating, 3);
            this.helpProvider1.SetHelpKeyword(this.chkHasReheating, resources.GetString("chkHasReheating.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasReheating, ((HelpNavigator) (resources.GetObject("chkHasReheating.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkHasReheating, resources.GetString("chkHasReheating.HelpString"));
            this.chkHasReheating.Name = "chkHasReheating";
            this.helpProvider1.SetShowHelp(this.chkHasReheating, ((bool) (resources.GetObject("chkHasReheating.ShowHelp"))));
            // 
            // lblMinimumAirFlowUnit
            // 
            resources.ApplyResources(this.lblMinimumAirFlowUnit, "lblMinimumAirFlowUnit");
            this.helpProvider1.SetHelpKeyword(this.lblMinimumAirFlowUnit, resources.GetString("lblMinimumAirFlowUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblMinimumAirFlowUnit, ((HelpNavigator) (resources.GetObject("lblMinimumAirFlowUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblMinimumAirFlowUnit, resources.GetString("lblMinimumAirFlowUnit.HelpString"));
            this.lblMinimumAirFlowUnit.Name = "lblMinimumAirFlowUnit";
            this.helpProvider1.SetShowHelp(this.lblMinimumAirFlowUnit, ((bool) (resources.GetObject("lblMinimumAirFlowUnit.ShowHelp"))));
            // 
            // chkMinimumAirFlow
            // 
            resources.ApplyResources(this.chkMinimumAirFlow, "chkMinimumAirFlow");
            this.tblHeatPump.SetColumnSpan(this.chkMinimumAirFlow, 2);
            this.helpProvider1.SetHelpKeyword(this.chkMinimumAirFlow, resources.GetString("chkMinimumAirFlow.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkMinimumAirFlow, ((HelpNavigator) (resources.GetObject("chkMinimumAirFlow.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkMinimumAirFlow, resources.GetString("chkMinimumAirFlow.HelpString"));
            this.chkMinimumAirFlow.Name = "chkMinimumAirFlow";
            this.helpProvider1.SetShowHelp(this.chkMinimumAirFlow, ((bool) (resources.GetObject("chkMinimumAirFlow.ShowHelp"))));
            // 
            // uneMinimumAirFlow
            // 
            resources.ApplyResources(this.uneMinimumAirFlow, "uneMinimumAirFlow");
            this.helpProvider1.SetHelpKeyword(this.uneMinimumAirFlow, resources.GetString("uneMinimumAirFlow.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneMinimumAirFlow, ((HelpNavigator) (resources.GetObject("uneMinimumAirFlow.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneMinimumAirFlow, resources.GetString("uneMinimumAirFlow.HelpString"));
            this.uneMinimumAirFlow.MaskInput = "nnn";
            this.uneMinimumAirFlow.MaxValue = 999;
            this.uneMinimumAirFlow.MinValue = 0;
            this.uneMinimumAirFlow.Name = "uneMinimumAirFlow";
            this.uneMinimumAirFlow.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneMinimumAirFlow.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneMinimumAirFlow, ((bool) (resources.GetObject("uneMinimumAirFlow.ShowHelp"))));
            // 
            // cmbReheatingType
            // 
            resources.ApplyResources(this.cmbReheatingType, "cmbReheatingType");
            this.tblHeatPump.SetColumnSpan(this.cmbReheatingType, 3);
            this.cmbReheatingType.DropDownListWidth = -1;
            this.cmbReheatingType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbReheatingType, resources.GetString("cmbReheatingType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbReheatingType, ((HelpNavigator) (resources.GetObject("cmbReheatingType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbReheatingType, resources.GetString("cmbReheatingType.HelpString"));
            this.cmbReheatingType.Name = "cmbReheatingType";
            this.helpProvider1.SetShowHelp(this.cmbReheatingType, ((bool) (resources.GetObject("cmbReheatingType.ShowHelp"))));
            // 
            // cmbSource
            // 
            resources.ApplyResources(this.cmbSource, "cmbSource");
            this.tblHeatPump.SetColumnSpan(this.cmbSource, 3);
            this.cmbSource.DropDownListWidth = -1;
            this.cmbSource.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbSource, resources.GetString("cmbSource.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbSource, ((HelpNavigator) (resources.GetObject("cmbSource.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbSource, resources.GetString("cmbSource.HelpString"));
            this.cmbSource.Name = "cmbSource";
            this.helpProvider1.SetShowHelp(this.cmbSource, ((bool) (resources.GetObject("cmbSource.ShowHelp"))));
            // 
            // cmbHeatPumpType
            // 
            resources.ApplyResources(this.cmbHeatPumpType, "cmbHeatPumpType");
            this.tblHeatPump.SetColumnSpan(this.cmbHeatPumpType, 3);
            this.cmbHeatPumpType.DropDownListWidth = -1;
            this.cmbHeatPumpType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbHeatPumpType, resources.GetString("cmbHeatPumpType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbHeatPumpType, ((HelpNavigator) (resources.GetObject("cmbHeatPumpType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbHeatPumpType, resources.GetString("cmbHeatPumpType.HelpString"));
            this.cmbHeatPumpType.Name = "cmbHeatPumpType";
            this.helpProvider1.SetShowHelp(this.cmbHeatPumpType, ((bool) (resources.GetObject("cmbHeatPumpType.ShowHelp"))));
            // 
            // lblSource
            // 
            resources.ApplyResources(this.lblSource, "lblSource");
            this.helpProvider1.SetHelpKeyword(this.lblSource, resources.GetString("lblSource.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSource, ((HelpNavigator) (resources.GetObject("lblSource.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblSource, resources.GetString("lblSource.HelpString"));
            this.lblSource.Name = "lblSource";
            this.helpProvider1.SetShowHelp(this.lblSource, ((bool) (resources.GetObject("lblSource.ShowHelp"))));
            // 
            // chkCompliesToMinimumCop
            // 
            resources.ApplyResources(this.chkCompliesToMinimumCop, "chkCompliesToMinimumCop");
            this.tblHeatPump.SetColumnSpan(this.chkCompliesToMinimumCop, 3);
            this.helpProvider1.SetHelpKeyword(this.chkCompliesToMinimumCop, resources.GetString("chkCompliesToMinimumCop.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkCompliesToMinimumCop, ((HelpNavigator) (resources.GetObject("chkCompliesToMinimumCop.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkCompliesToMinimumCop, resources.GetString("chkCompliesToMinimumCop.HelpString"));
            this.chkCompliesToMinimumCop.Name = "chkCompliesToMinimumCop";
            this.helpProvider1.SetShowHelp(this.chkCompliesToMinimumCop, ((bool) (resources.GetObject("chkCompliesToMinimumCop.ShowHelp"))));
            // 
            // lblHeatPumpType
            // 
            resources.ApplyResources(this.lblHeatPumpType, "lblHeatPumpType");
            this.helpProvider1.SetHelpKeyword(this.lblHeatPumpType, resources.GetString("lblHeatPumpType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHeatPumpType, ((HelpNavigator) (resources.GetObject("lblHeatPumpType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHeatPumpType, resources.GetString("lblHeatPumpType.HelpString"));
            this.lblHeatPumpType.Name = "lblHeatPumpType";
            this.helpProvider1.SetShowHelp(this.lblHeatPumpType, ((bool) (resources.GetObject("lblHeatPumpType.ShowHelp"))));
            // 
            // lblEnergyFraction
            // 
            resources.ApplyResources(this.lblEnergyFraction, "lblEnergyFraction");
            this.helpProvider1.SetHelpKeyword(this.lblEnergyFraction, resources.GetString("lblEnergyFraction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblEnergyFraction, ((HelpNavigator) (resources.GetObject("lblEnergyFraction.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblEnergyFraction, resources.GetString("lblEnergyFraction.HelpString"));
            this.lblEnergyFraction.Name = "lblEnergyFraction";
            this.helpProvider1.SetShowHelp(this.lblEnergyFraction, ((bool) (resources.GetObject("lblEnergyFraction.ShowHelp"))));
            // 
            // uneEnergyFraction
            // 
            resources.ApplyResources(this.uneEnergyFraction, "uneEnergyFraction");
            this.helpProvider1.SetHelpKeyword(this.uneEnergyFraction, resources.GetString("uneEnergyFraction.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneEnergyFraction, ((HelpNavigator) (resources.GetObject("uneEnergyFraction.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.uneEnergyFraction, resources.GetString("uneEnergyFraction.HelpString"));
            this.uneEnergyFraction.MaskInput = "n.nnn";
            this.uneEnergyFraction.MaxValue = 9.999D;
            this.uneEnergyFraction.MinValue = 0;
            this.uneEnergyFraction.Name = "uneEnergyFraction";
            this.uneEnergyFraction.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneEnergyFraction.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneEnergyFraction, ((bool) (resources.GetObject("uneEnergyFraction.ShowHelp"))));
            // 
            // lblEnergyFractionUnit
            // 
            resources.ApplyResources(this.lblEnergyFractionUnit, "lblEnergyFractionUnit");
            this.helpProvider1.SetHelpKeyword(this.lblEnergyFractionUnit, resources.GetString("lblEnergyFractionUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblEnergyFractionUnit, ((HelpNavigator) (resources.GetObject("lblEnergyFractionUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblEnergyFractionUnit, resources.GetString("lblEnergyFractionUnit.HelpString"));
            this.lblEnergyFractionUnit.Name = "lblEnergyFractionUnit";
            this.helpProvider1.SetShowHelp(this.lblEnergyFractionUnit, ((bool) (resources.GetObject("lblEnergyFractionUnit.ShowHelp"))));
            // 
            // lblBoosterHeatPumpSource
            // 
            resources.ApplyResources(this.lblBoosterHeatPumpSource, "lblBoosterHeatPumpSource");
            this.helpProvider1.SetHelpKeyword(this.lblBoosterHeatPumpSource, resources.GetString("lblBoosterHeatPumpSource.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBoosterHeatPumpSource, ((HelpNavigator) (resources.GetObject("lblBoosterHeatPumpSource.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblBoosterHeatPumpSource, resources.GetString("lblBoosterHeatPumpSource.HelpString"));
            this.lblBoosterHeatPumpSource.Name = "lblBoosterHeatPumpSource";
            this.helpProvider1.SetShowHelp(this.lblBoosterHeatPumpSource, ((bool) (resources.GetObject("lblBoosterHeatPumpSource.ShowHelp"))));
            // 
            // cmbBoosterHeatPumpSource
            // 
            resources.ApplyResources(this.cmbBoosterHeatPumpSource, "cmbBoosterHeatPumpSource");
            this.tblHeatPump.SetColumnSpan(this.cmbBoosterHeatPumpSource, 3);
            this.cmbBoosterHeatPumpSource.DropDownListWidth = -1;
            this.cmbBoosterHeatPumpSource.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbBoosterHeatPumpSource, resources.GetString("cmbBoosterHeatPumpSource.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbBoosterHeatPumpSource, ((HelpNavigator) (resources.GetObject("cmbBoosterHeatPumpSource.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbBoosterHeatPumpSource, resources.GetString("cmbBoosterHeatPumpSource.HelpString"));
            this.cmbBoosterHeatPumpSource.Name = "cmbBoosterHeatPumpSource";
            this.helpProvider1.SetShowHelp(this.cmbBoosterHeatPumpSource, ((bool) (resources.GetObject("cmbBoosterHeatPumpSource.ShowHelp"))));
            // 
            // lblBoosterHeatPumpAuxiliaryEnergy
            // 
            resources.ApplyResources(this.lblBoosterHeatPumpAuxiliaryEnergy, "lblBoosterHeatPumpAuxiliaryEnergy");
            this.helpProvider1.SetHelpKeyword(this.lblBoosterHeatPumpAuxiliaryEnergy, resources.GetString("lblBoosterHeatPumpAuxiliaryEnergy.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBoosterHeatPumpAuxiliaryEnergy, ((HelpNavigator) (resources.GetObject("lblBoosterHeatPumpAuxiliaryEnergy.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblBoosterHeatPumpAuxiliaryEnergy, resources.GetString("lblBoosterHeatPumpAuxiliaryEnergy.HelpString"));
            this.lblBoosterHeatPumpAuxiliaryEnergy.Name = "lblBoosterHeatPumpAuxiliaryEnergy";
            this.helpProvider1.SetShowHelp(this.lblBoosterHeatPumpAuxiliaryEnergy, ((bool) (resources.GetObject("lblBoosterHeatPumpAuxiliaryEnergy.ShowHelp"))));
            // 
            // numBoosterHeatPumpAuxiliaryEnergy
            // 
            resources.ApplyResources(this.numBoosterHeatPumpAuxiliaryEnergy, "numBoosterHeatPumpAuxiliaryEnergy");
            this.helpProvider1.SetHelpKeyword(this.numBoosterHeatPumpAuxiliaryEnergy, resources.GetString("numBoosterHeatPumpAuxiliaryEnergy.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numBoosterHeatPumpAuxiliaryEnergy, ((HelpNavigator) (resources.GetObject("numBoosterHeatPumpAuxiliaryEnergy.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.numBoosterHeatPumpAuxiliaryEnergy, resources.GetString("numBoosterHeatPumpAuxiliaryEnergy.HelpString"));
            this.numBoosterHeatPumpAuxiliaryEnergy.MaskInput = "nnnnnn.n";
            this.numBoosterHeatPumpAuxiliaryEnergy.MaxValue = 999999.9D;
            this.numBoosterHeatPumpAuxiliaryEnergy.MinValue = 0;
            this.numBoosterHeatPumpAuxiliaryEnergy.Name = "numBoosterHeatPumpAuxiliaryEnergy";
            this.numBoosterHeatPumpAuxiliaryEnergy.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numBoosterHeatPumpAuxiliaryEnergy.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numBoosterHeatPumpAuxiliaryEnergy, ((bool) (resources.GetObject("numBoosterHeatPumpAuxiliaryEnergy.ShowHelp"))));
            // 
            // lblBoosterHeatPumpAuxiliaryEnergyUnit
            // 
            resources.ApplyResources(this.lblBoosterHeatPumpAuxiliaryEnergyUnit, "lblBoosterHeatPumpAuxiliaryEnergyUnit");
            this.helpProvider1.SetHelpKeyword(this.lblBoosterHeatPumpAuxiliaryEnergyUnit, resources.GetString("lblBoosterHeatPumpAuxiliaryEnergyUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBoosterHeatPumpAuxiliaryEnergyUnit, ((HelpNavigator) (resources.GetObject("lblBoosterHeatPumpAuxiliaryEnergyUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblBoosterHeatPumpAuxiliaryEnergyUnit, resources.GetString("lblBoosterHeatPumpAuxiliaryEnergyUnit.HelpString"));
            this.lblBoosterHeatPumpAuxiliaryEnergyUnit.Name = "lblBoosterHeatPumpAuxiliaryEnergyUnit";
            this.helpProvider1.SetShowHelp(this.lblBoosterHeatPumpAuxiliaryEnergyUnit, ((bool) (resources.GetObject("lblBoosterHeatPumpAuxiliaryEnergyUnit.ShowHelp"))));
            // 
            // egbHeatPump
            // 
            resources.ApplyResources(this.egbHeatPump, "egbHeatPump");
            this.egbHeatPump.Controls.Add(this.egbpHeatPump);
            this.egbHeatPump.ExpandedSize = new System.Drawing.Size(525, 291);
            this.egbHeatPump.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbHeatPump, resources.GetString("egbHeatPump.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbHeatPump, ((HelpNavigator) (resources.GetObject("egbHeatPump.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbHeatPump, resources.GetString("egbHeatPump.HelpString"));
            this.egbHeatPump.Name = "egbHeatPump";
            this.egbHeatPump.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbHeatPump, ((bool) (resources.GetObject("egbHeatPump.ShowHelp"))));
            this.egbHeatPump.TabStop = false;
            // 
            // egbpHeatPump
            // 
            resources.ApplyResources(this.egbpHeatPump, "egbpHeatPump");
            this.egbpHeatPump.Controls.Add(this.tblHeatPump);
            this.helpProvider1.SetHelpKeyword(this.egbpHeatPump, resources.GetString("egbpHeatPump.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbpHeatPump, ((HelpNavigator) (resources.GetObject("egbpHeatPump.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.egbpHeatPump, resources.GetString("egbpHeatPump.HelpString"));
            this.egbpHeatPump.Name = "egbpHeatPump";
            this.helpProvider1.SetShowHelp(this.egbpHeatPump, ((bool) (resources.GetObject("egbpHeatPump.ShowHelp"))));
            // 
            // HeatPumpUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.egbHeatPump);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((HelpNavigator) (resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "HeatPumpUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool) (resources.GetObject("$this.ShowHelp"))));
            this.tblHeatPump.ResumeLayout(false);
            this.tblHeatPump.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.uneEnergyFractionDhw)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.chkHasReheating)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.chkMinimumAirFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.uneMinimumAirFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.cmbReheatingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.cmbSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.cmbHeatPumpType)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.chkCompliesToMinimumCop)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.uneEnergyFraction)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.cmbBoosterHeatPumpSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numBoosterHeatPumpAuxiliaryEnergy)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.egbHeatPump)).EndInit();
            this.egbHeatPump.ResumeLayout(false);
            this.egbHeatPump.PerformLayout();
            this.egbpHeatPump.ResumeLayout(false);
            this.egbpHeatPump.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
