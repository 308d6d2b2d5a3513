namespace Gardavik.NuoGui.Views.GuiComponents.TimeScheduleView
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;
    using Infragistics.Win.Misc;
    using Gardavik.NuoGui.DomainModel.GeneralModel;
    using Gardavik.NuoGui.Presenters.Library;
    using Gardavik.NuoGui.Presenters.Library.TimeSchedule;
    using Gardavik.NuoGui.Presenters.Library.TimeSchedule.TimeScheduleWindowsForms.Domain;
    using Gardavik.NuoGui.Presenters.GuiComponents.TimeScheduleView;
    using Gardavik.NuoGui.Views.GuiComponents.Forms;
    using Gardavik.NuoGui.Views.Library.InheritedControls;
    using Gardavik.NuoGui.Views.Library.TimeSchedule;

    public class TimeScheduleStateUserControl : BindingUserControl, ITimeScheduleStateView
    {
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "Check on components is not null, but the code analyses doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timeScheduleUserControl.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private readonly BindingSource _bsStateSchedule;
        private readonly TimeScheduleUserControl _timeScheduleUserControl;
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private global::System.Windows.Forms.HelpProvider helpProvider1;
        private TableLayoutPanelExtended tblMain;
        private UltraExpandableGroupBox egbDescription;
        private UltraExpandableGroupBoxPanel egbpDescription;
        private TableLayoutPanelExtended tblDescription;
        private global::Infragistics.Win.Misc.UltraLabel lblName;
        private global::Infragistics.Win.Misc.UltraLabel lblDescription;
        private global::Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private global::Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private UltraExpandableGroupBox egbTimeSchedule;
        private UltraExpandableGroupBoxPanel egbpTimeSchedule;
        private TableLayoutPanelExtended tblTimeSchedule;
        private global::Infragistics.Win.Misc.UltraPanel pnlTimeSchedule;
        private global::Infragistics.Win.Misc.UltraLabel lblAveragePercentage;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeScheduleStateUserControl));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblMain = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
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
            this.pnlTimeSchedule = new Infragistics.Win.Misc.UltraPanel();
            this.lblAveragePercentage = new Infragistics.Win.Misc.UltraLabel();
            this.tblMain.SuspendLayout();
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
            this.pnlTimeSchedule.SuspendLayout();
            this.SuspendLayout();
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
            // pnlTimeSchedule
            // 
            resources.ApplyResources(this.pnlTimeSchedule, "pnlTimeSchedule");
            this.pnlTimeSchedule.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.helpProvider1.SetShowHelp(this.pnlTimeSchedule.ClientArea, ((bool)(resources.GetObject("pnlTimeSchedule.ClientArea.ShowHelp"))));
            this.pnlTimeSchedule.Name = "pnlTimeSchedule";
            this.helpProvider1.SetShowHelp(this.pnlTimeSchedule, ((bool)(resources.GetObject("pnlTimeSchedule.ShowHelp"))));
            // 
            // lblAveragePercentage
            // 
            resources.ApplyResources(this.lblAveragePercentage, "lblAveragePercentage");
            this.lblAveragePercentage.Name = "lblAveragePercentage";
            this.helpProvider1.SetShowHelp(this.lblAveragePercentage, ((bool)(resources.GetObject("lblAveragePercentage.ShowHelp"))));
            // 
            // TimeScheduleStateUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblMain);
            this.Name = "TimeScheduleStateUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tblMain.ResumeLayout(false);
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
            this.pnlTimeSchedule.ResumeLayout(false);
            this.pnlTimeSchedule.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public event EventHandler ViewUpdated;

        public ITimeScheduleView TimeScheduleView
        {
            get { return _timeScheduleUserControl; }
        }

        public StateSchedule StateSchedule
        {
            get { return ((StateSchedule) _bsStateSchedule.Current); }
        }

        public TimeScheduleStateUserControl(BindingSource bsStateSchedule, ComponentInputModeType componentInputModeType) : base(componentInputModeType)
        {
            _timeScheduleUserControl = new TimeScheduleUserControl(componentInputModeType, TimeScheduleType.State, false);
            InitializeComponent();
            _bsStateSchedule = bsStateSchedule;
            if (!Elements.Common.OperationInfoBase.IsInDesignMode)
            {
                InitializeTimeSchedule();
                Presenter = new TimeScheduleStatePresenter(this);
            }
        }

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

        public void SetAveragePercentage(string averagePercentage)
        {
            lblAveragePercentage.Text = averagePercentage; 
        }

        protected override void ComposeBindingControlContainer()
        {
            BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
                                      {
                                          {
                                              _bsStateSchedule, new List<BindingControlSet>
                                                                {
                                                                    new BindingControlSet(txtName, PropertyNameValue, "Name"),
                                                                    new BindingControlSet(txtDescription, PropertyNameValue, "Description")
                                                                }
                                          }
                                      };
        }

        protected override void ComposeVisibilityComponentControlContainer()
        {
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
                                                  {
                                                      {
                                                          _bsStateSchedule, new List<ComponentControlSet>
                                                                            {
                                                                                new ComponentControlSet("Name", new List<Control>
                                                                                                                {
                                                                                                                    lblName,
                                                                                                                    txtName
                                                                                                                }),
                                                                                new ComponentControlSet("Description", new List<Control>
                                                                                                                {
                                                                                                                    lblDescription,
                                                                                                                    txtDescription
                                                                                                                }),
                                                                                new ComponentControlSet("Data", new List<Control>
                                                                                                                {
                                                                                                                    pnlTimeSchedule,
                                                                                                                    lblAveragePercentage
                                                                                                                })
                                                                            }
                                                      }
                                                  };
        }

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
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
                                                 {
                                                     {
                                                         _bsStateSchedule, new List<ComponentControlSet>
                                                                           {
                                                                               new ComponentControlSet("Name", new List<Control>
                                                                                                               {
                                                                                                                   lblName
                                                                                                               }),
                                                                               new ComponentControlSet("Description", new List<Control>
                                                                                                               {
                                                                                                                   lblDescription
                                                                                                               }),
                                                                               new ComponentControlSet("Data", new List<Control>
                                                                                                               {
                                                                                                                   lblAveragePercentage
                                                                                                               })
                                                                           }
                                                     }
                                                 };
        }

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
            pnlTimeSchedule.ClientArea.Controls.Add(_timeScheduleUserControl);
            ResumeLayout(false);
        }

        private void UpdateTimeSchedule()
        {
            ViewUpdated?.Invoke(this, System.EventArgs.Empty);
        }
    }
}
