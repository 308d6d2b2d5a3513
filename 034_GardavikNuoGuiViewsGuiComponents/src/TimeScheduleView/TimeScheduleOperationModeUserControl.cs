/*
 * A WinForms control for editing an operation mode schedule, with name and description editors
 * bound to a caller-supplied BindingSource and a nested time schedule control hosted in a panel.
 * The constructor builds the nested control and the layout, keeps the binding source, and outside
 * design mode places the nested control in its panel and creates a presenter for this view.
 * EndInitView builds the binding, visibility, group-box and highlight maps, all keyed by that one
 * binding source, then applies them while layout is suspended and raises ViewUpdated. UpdateAll
 * repeats only the visibility steps and the event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.TimeSchedule;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule.TimeScheduleWindowsForms.Domain;

namespace Gardavik.NuoGui.Views.GuiComponents.TimeScheduleView
{
    public class TimeScheduleOperationModeUserControl : BindingUserControl, ITimeScheduleOperationModeView
    {
        #region Fields

        /// <summary>
        /// Supplied by the caller. Its Current item is the edited schedule, and it is the sole key
        /// of every map built below.
        /// </summary>
        private readonly BindingSource _bsOperationModeSchedule;
        /// <summary>
        /// Built in every mode, but added to the panel only outside design mode. It is disposed
        /// explicitly in Dispose.
        /// </summary>
        private readonly TimeScheduleUserControl _timeScheduleUserControl;
        private IContainer components;

        private UltraExpandableGroupBox egbDescription;
        private UltraExpandableGroupBoxPanel egbpDescription;
        private TableLayoutPanelExtended tblDescription;
        private UltraLabel lblName;
        private UltraLabel lblDescription;
        private UltraTextEditor txtDescription;
        private UltraTextEditor txtName;
        private UltraExpandableGroupBox egbTimeSchedule;
        private UltraExpandableGroupBoxPanel egbpTimeSchedule;
        private TableLayoutPanelExtended tblTimeSchedule;
        private HelpProvider helpProvider1;
        private UltraPanel pnlTimeSchedule;
        private TableLayoutPanelExtended tblMain;
        private UltraLabel lblAveragePercentage;

        #endregion

        #region Constructors

        public TimeScheduleOperationModeUserControl(BindingSource bsOperationModeSchedule,
            ComponentInputModeType componentInputModeType) : base(componentInputModeType)
        {
            _timeScheduleUserControl =
                new TimeScheduleUserControl(componentInputModeType, TimeScheduleType.Operation, false);

            InitializeComponent();

            _bsOperationModeSchedule = bsOperationModeSchedule;

            // In design mode the nested control is not placed and no presenter exists, so only the
            // designer layout is shown.
            if (!OperationInfoBase.IsInDesignMode)
            {
                InitializeTimeSchedule();
                // Created last, so the presenter receives a view whose panel already hosts the
                // time schedule control.
                Presenter = new TimeScheduleOperationModePresenter(this);
            }
        }
        #endregion Constructors

        #region Events

        public event EventHandler ViewUpdated;
        #endregion Events

        #region Public Properties

        public ITimeScheduleView TimeScheduleView { get { return _timeScheduleUserControl; } }

        public DomainModel.GeneralModel.OperationModeSchedule OperationModeSchedule
        {
            // BindingSource.Current is null when the source has no current item, so this also
            // returns null then. Any other item type makes the cast throw.
            get { return (DomainModel.GeneralModel.OperationModeSchedule) _bsOperationModeSchedule.Current; }
        }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// All four maps must be composed before any Perform call reads them. The ViewUpdated event
        /// fires while layout is still suspended.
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
            OverallResumeLayout();
        }

        /// <summary>
        /// The string is shown exactly as given; any formatting of the percentage happens in the
        /// caller.
        /// </summary>
        public void SetAveragePercentage(string averagePercentage)
        {
            lblAveragePercentage.Text = averagePercentage;
        }
        #endregion Public Methods

        #region Protected and Internal Methods

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed",
            MessageId = "components", Justification = "Check on components is not null, but the code analyses doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timeScheduleUserControl.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void ComposeBindingControlContainer()
        {
            // Binds PropertyNameValue of each editor to the Name and Description properties of the
            // source's current item.
            BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
            {
                {
                    _bsOperationModeSchedule, new List<BindingControlSet>
                    {
                        new BindingControlSet(txtName, PropertyNameValue, "Name"),
                        new BindingControlSet(txtDescription, PropertyNameValue, "Description")
                    }
                }
            };
        }

        protected override void ComposeVisibilityComponentControlContainer()
        {
            // Each entry names a component and lists the controls shown or hidden together. "Data"
            // covers both the schedule panel and the average percentage label.
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsOperationModeSchedule, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Name", new List<Control> {lblName, txtName}),
                        new ComponentControlSet("Description", new List<Control> {lblDescription, txtDescription}),
                        new ComponentControlSet("Data", new List<Control>
                        {
                            pnlTimeSchedule,
                            lblAveragePercentage
                        })
                    }
                }
            };
        }

        /// <summary>
        /// These group boxes are handled as whole units by the base class's group-box visibility
        /// pass.
        /// </summary>
        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            VisibilityGroupBoxControlContainer = new List<Control>
            {
                egbDescription,
                egbTimeSchedule
            };
        }

        protected override void ComposeHighlightComponentControlContainer()
        {
            // Only labels are listed here, so highlighting affects captions and leaves the editors
            // and the schedule panel unchanged.
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsOperationModeSchedule, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Name", new List<Control> {lblName}),
                        new ComponentControlSet("Description", new List<Control> {lblDescription}),
                        new ComponentControlSet("Data", new List<Control>
                        {
                            lblAveragePercentage})
                    }
                }
            };
        }

        /// <summary>
        /// Unlike EndInitView, this does not reapply bindings or highlights. It relies on the maps
        /// that EndInitView composed earlier.
        /// </summary>
        public override void UpdateAll()
        {
            OverallSuspendLayout();
            PerformVisibilityComponentControlContainer();
            PerformVisibilityGroupBoxControlContainer();
            UpdateTimeSchedule();
            OverallResumeLayout();
        }
        #endregion Protected and Internal Methods

        #region Private Methods

        private void InitializeTimeSchedule()
        {
            SuspendLayout();
            pnlTimeSchedule.ClientArea.Controls.Add(_timeScheduleUserControl);

            // Passing false resumes layout without forcing an immediate layout pass.
            ResumeLayout(false);
        }

        private void UpdateTimeSchedule()
        {
            // With no subscribers, nothing happens.
            ViewUpdated?.Invoke(this, EventArgs.Empty);
        }
        #endregion Private Methods

        /// <summary>
        /// Builds the control tree and reads most sizes, texts and help settings from the
        /// resources. tblDescription puts the labels in column 0 and the editors in column 1, with
        /// name on row 0 and description on row 1. tblTimeSchedule stacks the schedule panel above
        /// the average label, and tblMain stacks the two group boxes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(TimeScheduleOperationModeUserControl));
            this.pnlTimeSchedule = new Infragistics.Win.Misc.UltraPanel();
            this.egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpDescription = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblDescription = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.egbTimeSchedule = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.egbpTimeSchedule = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblTimeSchedule = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblAveragePercentage = new Infragistics.Win.Misc.UltraLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblMain = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.pnlTimeSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).BeginInit();
            this.egbDescription.SuspendLayout();
            this.egbpDescription.SuspendLayout();
            this.tblDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbTimeSchedule)).BeginInit();
            this.egbTimeSchedule.SuspendLayout();
            this.egbpTimeSchedule.SuspendLayout();
            this.tblTimeSchedule.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTimeSchedule
            // 
            resources.ApplyResources(this.pnlTimeSchedule, "pnlTimeSchedule");
            this.pnlTimeSchedule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.helpProvider1.SetShowHelp(this.pnlTimeSchedule.ClientArea, ((bool)(resources.GetObject("pnlTimeSchedule.ClientArea.ShowHelp"))));
            this.pnlTimeSchedule.Name = "pnlTimeSchedule";
            this.helpProvider1.SetShowHelp(this.pnlTimeSchedule, ((bool)(resources.GetObject("pnlTimeSchedule.ShowHelp"))));
            // 
            // egbDescription
            // 
            this.egbDescription.Controls.Add(this.egbpDescription);
            this.egbDescription.ExpandedSize = new System.Drawing.Size(800, 87);
            this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbDescription, "egbDescription");
            this.egbDescription.Name = "egbDescription";
            this.egbDescription.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbDescription, ((bool)(resources.GetObject("egbDescription.ShowHelp"))));
            this.egbDescription.TabStop = false;
            // 
            // egbpDescription
            // 
            resources.ApplyResources(this.egbpDescription, "egbpDescription");
            this.egbpDescription.Controls.Add(this.tblDescription);
            this.egbpDescription.Name = "egbpDescription";
            this.helpProvider1.SetShowHelp(this.egbpDescription, ((bool)(resources.GetObject("egbpDescription.ShowHelp"))));
            // 
            // tblDescription
            // 
            resources.ApplyResources(this.tblDescription, "tblDescription");
            this.tblDescription.BackColor = System.Drawing.Color.Transparent;
            this.tblDescription.Controls.Add(this.lblName, 0, 0);
            this.tblDescription.Controls.Add(this.lblDescription, 0, 1);
            this.tblDescription.Controls.Add(this.txtDescription, 1, 1);
            this.tblDescription.Controls.Add(this.txtName, 1, 0);
            this.tblDescription.Name = "tblDescription";
            this.helpProvider1.SetShowHelp(this.tblDescription, ((bool)(resources.GetObject("tblDescription.ShowHelp"))));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            this.helpProvider1.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
            // 
            // txtDescription
            // 
            this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            // 
            // txtName
            // 
            this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // egbTimeSchedule
            // 
            this.egbTimeSchedule.Controls.Add(this.egbpTimeSchedule);
            this.egbTimeSchedule.ExpandedSize = new System.Drawing.Size(800, 59);
            this.egbTimeSchedule.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbTimeSchedule, "egbTimeSchedule");
            this.egbTimeSchedule.Name = "egbTimeSchedule";
            this.egbTimeSchedule.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbTimeSchedule, ((bool)(resources.GetObject("egbTimeSchedule.ShowHelp"))));
            this.egbTimeSchedule.TabStop = false;
            // 
            // egbpTimeSchedule
            // 
            resources.ApplyResources(this.egbpTimeSchedule, "egbpTimeSchedule");
            this.egbpTimeSchedule.Controls.Add(this.tblTimeSchedule);
            this.egbpTimeSchedule.Name = "egbpTimeSchedule";
            this.helpProvider1.SetShowHelp(this.egbpTimeSchedule, ((bool)(resources.GetObject("egbpTimeSchedule.ShowHelp"))));
            // 
            // tblTimeSchedule
            // 
            resources.ApplyResources(this.tblTimeSchedule, "tblTimeSchedule");
            this.tblTimeSchedule.BackColor = System.Drawing.Color.Transparent;
            this.tblTimeSchedule.Controls.Add(this.pnlTimeSchedule, 0, 0);
            this.tblTimeSchedule.Controls.Add(this.lblAveragePercentage, 0, 1);
            this.tblTimeSchedule.Name = "tblTimeSchedule";
            this.helpProvider1.SetShowHelp(this.tblTimeSchedule, ((bool)(resources.GetObject("tblTimeSchedule.ShowHelp"))));
            // 
            // lblAveragePercentage
            // 
            resources.ApplyResources(this.lblAveragePercentage, "lblAveragePercentage");
            this.lblAveragePercentage.Name = "lblAveragePercentage";
            this.helpProvider1.SetShowHelp(this.lblAveragePercentage, ((bool)(resources.GetObject("lblAveragePercentage.ShowHelp"))));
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
            this.tblMain.Name = "tblMain";
            this.helpProvider1.SetShowHelp(this.tblMain, ((bool)(resources.GetObject("tblMain.ShowHelp"))));
            // 
            // TimeScheduleOperationModeUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "TimeScheduleOperationModeUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.pnlTimeSchedule.ResumeLayout(false);
            this.pnlTimeSchedule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).EndInit();
            this.egbDescription.ResumeLayout(false);
            this.egbDescription.PerformLayout();
            this.egbpDescription.ResumeLayout(false);
            this.egbpDescription.PerformLayout();
            this.tblDescription.ResumeLayout(false);
            this.tblDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbTimeSchedule)).EndInit();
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
