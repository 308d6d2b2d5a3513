/*
 * Edits a percentage time schedule in WinForms. It binds the name and description of the current
 * FractionSchedule from a supplied BindingSource, hosts an embedded TimeScheduleUserControl in a
 * panel, and shows an average percentage passed in through SetAveragePercentage. The constructor
 * builds the embedded control before InitializeComponent. Outside design mode it then puts that
 * control into the panel and creates a TimeSchedulePercentagePresenter around this view.
 * EndInitView must run afterwards: it builds and applies the binding, visibility and highlight
 * containers, raises ViewUpdated and subscribes to calculation module changes, and Dispose undoes
 * that subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule.TimeScheduleWindowsForms.Domain;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library.TimeSchedule;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.TimeScheduleView
{
    /// <summary>
    /// Besides its own controls, the class exposes the embedded schedule control as
    /// ITimeScheduleView, so callers can reach it without touching the panel.
    /// </summary>
    public class TimeSchedulePercentageUserControl : BindingUserControl, ITimeSchedulePercentageView, IView
    {
        /// <summary>
        /// Every binding, visibility and highlight container is keyed by this one source, and its
        /// Current item is read as the edited schedule.
        /// </summary>
        private readonly BindingSource _bsFractionSchedule;
        /// <summary>
        /// Owned by this control: it is created in the constructor and disposed in Dispose.
        /// </summary>
        private readonly TimeScheduleUserControl _timeScheduleUserControl;
        private IContainer components;
        private UltraExpandableGroupBox egbDescription;
        private UltraExpandableGroupBoxPanel egbpDescription;
        private TableLayoutPanelExtended tableLayoutPanel1;
        private UltraLabel lblName;
        private UltraLabel lblDescription;
        private UltraTextEditor txtDescription;
        private UltraTextEditor txtName;
        private UltraExpandableGroupBox egbTimeSchedule;
        private UltraExpandableGroupBoxPanel egbpTimeSchedule;
        private HelpProvider helpProvider1;
        private TableLayoutPanelExtended tblMain;
        private TableLayoutPanelExtended tblTimeSchedule;
        private UltraPanel pnlTimeSchedule;
        private UltraLabel lblCoolingNeedWarning;
        private UltraLabel lblAveragePercentage;

        public TimeSchedulePercentageUserControl(BindingSource bsFractionSchedule,
                                                 ComponentInputModeType componentInputModeType) : base(componentInputModeType)
        {
            // Created before InitializeComponent, so it exists even in design mode, but it is only
            // placed into the panel when not in design mode.
            _timeScheduleUserControl = new TimeScheduleUserControl(componentInputModeType, TimeScheduleType.Percentage, false);
            InitializeComponent();
            _bsFractionSchedule = bsFractionSchedule;

            // In the designer neither the panel hosting nor the presenter is set up.
            if (!OperationInfoBase.IsInDesignMode)
            {
                InitializeTimeSchedule();
                Presenter = new TimeSchedulePercentagePresenter(this);
            }
        }

        /// <summary>
        /// Resolved from the container on every access, so subscribing and unsubscribing each do
        /// their own lookup.
        /// </summary>
        private EventAggregator EventAggregator => ServiceLocator.Container.Resolve<EventAggregator>();

        /// <summary>
        /// True only when the CoolingNeed flag is set and the HeatLossCalculation flag is not. For
        /// example, CoolingNeed alone gives true, both flags give false, and neither flag gives
        /// false.
        /// </summary>
        private bool OnlyModuleCoolingNeed
        {
            get
            {
                CalculationModuleType calculationModuleType = LicensedAndActiveModules;
                var heatModuleActive = (calculationModuleType & CalculationModuleType.HeatLossCalculation) == CalculationModuleType.HeatLossCalculation;
                var coolingNeedModuleActive = (calculationModuleType & CalculationModuleType.CoolingNeed) == CalculationModuleType.CoolingNeed;

                return (!heatModuleActive && coolingNeedModuleActive);
            }
        }

        public event EventHandler ViewUpdated;

        public ITimeScheduleView TimeScheduleView => _timeScheduleUserControl;

        /// <summary>
        /// A null Current yields null, and a Current of another type makes the cast throw.
        /// </summary>
        public FractionSchedule PercentageSchedule => (FractionSchedule)_bsFractionSchedule.Current;

        /// <summary>
        /// The compose steps must come before the perform steps, because each perform step reads
        /// the container its compose step built. Layout stays suspended while all the bound values
        /// and visibilities are applied at once.
        /// </summary>
        public void EndInitView()
        {
            ComposeBindingControlContainer();
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeHighlightComponentControlContainer();

            OverallSuspendLayout();
            PerformBindingControlContainer();
            PerformVisibilityComponentControlContainer();
            PerformVisibilityGroupBoxControlContainer();
            PerformHighlightComponentControlContainer();
            UpdateTimeSchedule();
            UpdateCoolingNeedWarningVisibility();
            OverallResumeLayout();

            EventAggregator.GetEvent<CalculationModuleInfoChangedEvent>().Subscribe(CalculationModuleInfoChangedEventHandler);
        }

        /// <summary>
        /// The text is shown as given; no formatting happens here.
        /// </summary>
        public void SetAveragePercentage(string averagePercentage)
        {
            lblAveragePercentage.Text = averagePercentage;
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components",
            Justification = "Check on components is not null, but the code analyses doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            // Unsubscribing here stops the aggregator from calling the handler on a disposed
            // control.
            if (disposing)
            {
                EventAggregator.GetEvent<CalculationModuleInfoChangedEvent>().Unsubscribe(CalculationModuleInfoChangedEventHandler);

                _timeScheduleUserControl.Dispose();
                // components may be null, so the null-conditional guards the call.
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void ComposeBindingControlContainer()
        {
            // Binds each text editor's PropertyNameValue property to the schedule's Name and
            // Description members.
            BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
            {
                {
                    _bsFractionSchedule, new List<BindingControlSet>
                    {
                        new BindingControlSet(txtName, PropertyNameValue, "Name"),
                        new BindingControlSet(txtDescription, PropertyNameValue, "Description")
                    }
                }
            };
        }

        protected override void ComposeVisibilityComponentControlContainer()
        {
            // Each entry toggles its controls together by property name; "Data" covers both the
            // schedule panel and the average label.
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsFractionSchedule, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Name", new List<Control> { lblName, txtName }),
                        new ComponentControlSet("Description", new List<Control> { lblDescription, txtDescription }),
                        new ComponentControlSet("Data", new List<Control> { pnlTimeSchedule, lblAveragePercentage })
                    }
                }
            };
        }

        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            VisibilityGroupBoxControlContainer = new List<Control> { egbDescription, egbTimeSchedule };
        }

        protected override void ComposeHighlightComponentControlContainer()
        {
            // Only the labels are highlighted, never the editors or the schedule panel.
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsFractionSchedule, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Name", new List<Control> {lblName}),
                        new ComponentControlSet("Description", new List<Control> {lblDescription}),
                        new ComponentControlSet("Data", new List<Control> {lblAveragePercentage})
                    }
                }
            };
        }

        /// <summary>
        /// Unlike EndInitView, this does not rebuild the containers, rebind, reapply highlights or
        /// recheck the cooling warning. It refreshes visibility and raises ViewUpdated.
        /// </summary>
        public override void UpdateAll()
        {
            OverallSuspendLayout();
            PerformVisibilityComponentControlContainer();
            PerformVisibilityGroupBoxControlContainer();
            UpdateTimeSchedule();
            OverallResumeLayout();
        }

        private void InitializeTimeSchedule()
        {
            SuspendLayout();
            // The embedded control goes into the UltraPanel's ClientArea, the panel's content
            // surface.
            pnlTimeSchedule.ClientArea.Controls.Add(_timeScheduleUserControl);
            ResumeLayout(false);
        }

        private void UpdateTimeSchedule()
        {
            // Raises ViewUpdated with empty arguments; the null-conditional makes this a no-op
            // when nothing has subscribed.
            ViewUpdated?.Invoke(this, EventArgs.Empty);
        }

        private void UpdateCoolingNeedWarningVisibility()
        {
            // With HeatLossCalculation active, OnlyModuleCoolingNeed is false and the warning is
            // shown. With only CoolingNeed active, it is hidden.
            lblCoolingNeedWarning.Visible = !this.OnlyModuleCoolingNeed;
        }

        /// <summary>
        /// The payload is not read. Any module change redraws the embedded schedule and its legend,
        /// then rechecks the warning.
        /// </summary>
        private void CalculationModuleInfoChangedEventHandler(CalculationModuleInfoPayload payload)
        {
            _timeScheduleUserControl.UpdateTimeScheduleAndLegend();
            UpdateCoolingNeedWarningVisibility();
        }

        /// <summary>
        /// Reads four resource entries named by appending suffixes to resourceName. The
        /// HelpNavigator and ShowHelp entries are cast from objects, so those two entries must
        /// exist with the matching types.
        /// </summary>
        private void ApplyHelpResources(ComponentResourceManager resources, Control control, string resourceName)
        {
            helpProvider1.SetHelpKeyword(control, resources.GetString(resourceName + ".HelpKeyword"));
            helpProvider1.SetHelpNavigator(control, (HelpNavigator)resources.GetObject(resourceName + ".HelpNavigator"));
            helpProvider1.SetHelpString(control, resources.GetString(resourceName + ".HelpString"));
            helpProvider1.SetShowHelp(control, (bool)resources.GetObject(resourceName + ".ShowHelp"));
        }

        /// <summary>
        /// Creates every child, suspends layouts and begins initialization, applies resources and
        /// help to each control, then resumes in roughly reverse order. In tblTimeSchedule the
        /// schedule panel sits in row 0, the average label in row 1 and the cooling warning in row
        /// 2, and tblMain stacks the description box above the schedule box.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(TimeSchedulePercentageUserControl));
            var appearance1 = new Infragistics.Win.Appearance();
            this.pnlTimeSchedule = new UltraPanel();
            this.egbDescription = new UltraExpandableGroupBox();
            this.egbpDescription = new UltraExpandableGroupBoxPanel();
            this.tableLayoutPanel1 = new TableLayoutPanelExtended();
            this.lblName = new UltraLabel();
            this.lblDescription = new UltraLabel();
            this.txtDescription = new UltraTextEditor();
            this.txtName = new UltraTextEditor();
            this.egbTimeSchedule = new UltraExpandableGroupBox();
            this.egbpTimeSchedule = new UltraExpandableGroupBoxPanel();
            this.tblTimeSchedule = new TableLayoutPanelExtended();
            this.lblCoolingNeedWarning = new UltraLabel();
            this.lblAveragePercentage = new UltraLabel();
            this.helpProvider1 = new HelpProvider();
            this.tblMain = new TableLayoutPanelExtended();
            this.pnlTimeSchedule.SuspendLayout();
            ((ISupportInitialize)this.egbDescription).BeginInit();
            this.egbDescription.SuspendLayout();
            this.egbpDescription.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.txtDescription).BeginInit();
            ((ISupportInitialize)this.txtName).BeginInit();
            ((ISupportInitialize)this.egbTimeSchedule).BeginInit();
            this.egbTimeSchedule.SuspendLayout();
            this.egbpTimeSchedule.SuspendLayout();
            this.tblTimeSchedule.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTimeSchedule
            // 
            resources.ApplyResources(this.pnlTimeSchedule, "pnlTimeSchedule");
            this.pnlTimeSchedule.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            resources.ApplyResources(this.pnlTimeSchedule.ClientArea, "pnlTimeSchedule.ClientArea");
            ApplyHelpResources(resources, this.pnlTimeSchedule.ClientArea, "pnlTimeSchedule.ClientArea");
            ApplyHelpResources(resources, this.pnlTimeSchedule, "pnlTimeSchedule");
            this.pnlTimeSchedule.Name = "pnlTimeSchedule";
            // 
            // egbDescription
            // 
            resources.ApplyResources(this.egbDescription, "egbDescription");
            this.egbDescription.Controls.Add(this.egbpDescription);
            this.egbDescription.ExpandedSize = new System.Drawing.Size(800, 87);
            this.egbDescription.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            ApplyHelpResources(resources, this.egbDescription, "egbDescription");
            this.egbDescription.Name = "egbDescription";
            this.egbDescription.ShowFocus = false;
            this.egbDescription.TabStop = false;
            // 
            // egbpDescription
            // 
            resources.ApplyResources(this.egbpDescription, "egbpDescription");
            this.egbpDescription.Controls.Add(this.tableLayoutPanel1);
            ApplyHelpResources(resources, this.egbpDescription, "egbpDescription");
            this.egbpDescription.Name = "egbpDescription";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDescription, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDescription, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtName, 1, 0);
            ApplyHelpResources(resources, this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            ApplyHelpResources(resources, this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            ApplyHelpResources(resources, this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            ApplyHelpResources(resources, this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            ApplyHelpResources(resources, this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // egbTimeSchedule
            // 
            resources.ApplyResources(this.egbTimeSchedule, "egbTimeSchedule");
            this.egbTimeSchedule.Controls.Add(this.egbpTimeSchedule);
            this.egbTimeSchedule.ExpandedSize = new System.Drawing.Size(800, 82);
            this.egbTimeSchedule.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            ApplyHelpResources(resources, this.egbTimeSchedule, "egbTimeSchedule");
            this.egbTimeSchedule.Name = "egbTimeSchedule";
            this.egbTimeSchedule.ShowFocus = false;
            this.egbTimeSchedule.TabStop = false;
            // 
            // egbpTimeSchedule
            // 
            resources.ApplyResources(this.egbpTimeSchedule, "egbpTimeSchedule");
            this.egbpTimeSchedule.Controls.Add(this.tblTimeSchedule);
            ApplyHelpResources(resources, this.egbpTimeSchedule, "egbpTimeSchedule");
            this.egbpTimeSchedule.Name = "egbpTimeSchedule";
            // 
            // tblTimeSchedule
            // 
            resources.ApplyResources(this.tblTimeSchedule, "tblTimeSchedule");
            this.tblTimeSchedule.BackColor = System.Drawing.Color.Transparent;
            this.tblTimeSchedule.Controls.Add(this.pnlTimeSchedule, 0, 0);
            this.tblTimeSchedule.Controls.Add(this.lblCoolingNeedWarning, 0, 2);
            this.tblTimeSchedule.Controls.Add(this.lblAveragePercentage, 0, 1);
            ApplyHelpResources(resources, this.tblTimeSchedule, "tblTimeSchedule");
            this.tblTimeSchedule.Name = "tblTimeSchedule";
            // 
            // lblCoolingNeedWarning
            // 
            resources.ApplyResources(this.lblCoolingNeedWarning, "lblCoolingNeedWarning");
            appearance1.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance1.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString");
            appearance1.FontData.SizeInPoints = (float)resources.GetObject("resource.SizeInPoints");
            appearance1.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString");
            appearance1.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString");
            resources.ApplyResources(appearance1, "appearance1");
            this.lblCoolingNeedWarning.Appearance = appearance1;
            ApplyHelpResources(resources, this.lblCoolingNeedWarning, "lblCoolingNeedWarning");
            this.lblCoolingNeedWarning.Name = "lblCoolingNeedWarning";
            // 
            // lblAveragePercentage
            // 
            resources.ApplyResources(this.lblAveragePercentage, "lblAveragePercentage");
            ApplyHelpResources(resources, this.lblAveragePercentage, "lblAveragePercentage");
            this.lblAveragePercentage.Name = "lblAveragePercentage";
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.egbDescription, 0, 0);
            this.tblMain.Controls.Add(this.egbTimeSchedule, 0, 1);
            ApplyHelpResources(resources, this.tblMain, "tblMain");
            this.tblMain.Name = "tblMain";
            // 
            // TimeSchedulePercentageUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            ApplyHelpResources(resources, this, "$this");
            this.Name = "TimeSchedulePercentageUserControl";
            this.pnlTimeSchedule.ResumeLayout(false);
            this.pnlTimeSchedule.PerformLayout();
            ((ISupportInitialize)this.egbDescription).EndInit();
            this.egbDescription.ResumeLayout(false);
            this.egbDescription.PerformLayout();
            this.egbpDescription.ResumeLayout(false);
            this.egbpDescription.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)this.txtDescription).EndInit();
            ((ISupportInitialize)this.txtName).EndInit();
            ((ISupportInitialize)this.egbTimeSchedule).EndInit();
            this.egbTimeSchedule.ResumeLayout(false);
            this.egbTimeSchedule.PerformLayout();
            this.egbpTimeSchedule.ResumeLayout(false);
            this.egbpTimeSchedule.PerformLayout();
            this.tblTimeSchedule.ResumeLayout(false);
            this.tblTimeSchedule.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
