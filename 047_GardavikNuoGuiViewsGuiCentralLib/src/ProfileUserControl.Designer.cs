namespace Gardavik.NuoGui.Views.GuiCentralLibraries
{
    public class ProfileUserControl : Gardavik.NuoGui.Views.Library.BaseClasses.ViewComponentBase
    {
        private readonly Gardavik.NuoGui.Views.Library.ControlBinding.ControlContainer _viewControlContainer;

        private System.ComponentModel.IContainer components;

        private Library.CentralLibrary.CopyLibraryUserControl UctrlCopy;

        private Infragistics.Win.Misc.UltraFlowLayoutManager ultraFlowLayoutManager1;

        private Infragistics.Win.Misc.UltraExpandableGroupBox egbDescription;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Library.InheritedControls.TableLayoutPanelExtended tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.Misc.UltraLabel lblDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbExtendedDevices;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel9;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileUserControl));
            this.UctrlCopy = new Gardavik.NuoGui.Views.Library.CentralLibrary.CopyLibraryUserControl();
            this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tableLayoutPanel1 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.egbExtendedDevices = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel9 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).BeginInit();
            this.egbDescription.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbExtendedDevices)).BeginInit();
            this.egbExtendedDevices.SuspendLayout();
            this.ultraExpandableGroupBoxPanel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // UctrlCopy
            // 
            this.UctrlCopy.AccessibleDescription = null;
            this.UctrlCopy.AccessibleName = null;
            resources.ApplyResources(this.UctrlCopy, "UctrlCopy");
            this.UctrlCopy.BackgroundImage = null;
            this.UctrlCopy.BindingSourceSelection = null;
            this.UctrlCopy.CurrentProject = null;
            this.UctrlCopy.Font = null;
            this.UctrlCopy.TreeHeaderRight = "Profiel";
            this.UctrlCopy.CentralLibrary = null;
            this.UctrlCopy.Name = "UctrlCopy";
            // 
            // ultraFlowLayoutManager1
            // 
            this.ultraFlowLayoutManager1.ContainerControl = this;
            this.ultraFlowLayoutManager1.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.ultraFlowLayoutManager1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ultraFlowLayoutManager1.VerticalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.ultraFlowLayoutManager1.WrapItems = false;
            // 
            // egbDescription
            // 
            this.egbDescription.AccessibleDescription = null;
            this.egbDescription.AccessibleName = null;
            resources.ApplyResources(this.egbDescription, "egbDescription");
            this.egbDescription.BackgroundImage = null;
            this.egbDescription.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.egbDescription.ExpandedSize = new System.Drawing.Size(547, 85);
            this.egbDescription.Font = null;
            this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.egbDescription.Name = "egbDescription";
            this.egbDescription.ShowFocus = false;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.AccessibleDescription = null;
            this.ultraExpandableGroupBoxPanel1.AccessibleName = null;
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tableLayoutPanel1);
            this.ultraExpandableGroupBoxPanel1.Font = null;
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDescription, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDescription, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtName, 1, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblName
            // 
            this.lblName.AccessibleDescription = null;
            this.lblName.AccessibleName = null;
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.BackgroundImage = null;
            this.lblName.Font = null;
            this.lblName.Name = "lblName";
            // 
            // lblDescription
            // 
            this.lblDescription.AccessibleDescription = null;
            this.lblDescription.AccessibleName = null;
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.BackgroundImage = null;
            this.lblDescription.Font = null;
            this.lblDescription.Name = "lblDescription";
            // 
            // txtDescription
            // 
            this.txtDescription.AccessibleDescription = null;
            this.txtDescription.AccessibleName = null;
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.BackgroundImage = null;
            this.txtDescription.Font = null;
            this.txtDescription.Name = "txtDescription";
            // 
            // txtName
            // 
            this.txtName.AccessibleDescription = null;
            this.txtName.AccessibleName = null;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.BackgroundImage = null;
            this.txtName.Font = null;
            this.txtName.Name = "txtName";
            // 
            // egbExtendedDevices
            // 
            this.egbExtendedDevices.AccessibleDescription = null;
            this.egbExtendedDevices.AccessibleName = null;
            resources.ApplyResources(this.egbExtendedDevices, "egbExtendedDevices");
            this.egbExtendedDevices.BackgroundImage = null;
            this.egbExtendedDevices.Controls.Add(this.ultraExpandableGroupBoxPanel9);
            this.egbExtendedDevices.ExpandedSize = new System.Drawing.Size(547, 404);
            this.egbExtendedDevices.Font = null;
            this.egbExtendedDevices.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.egbExtendedDevices.Name = "egbExtendedDevices";
            this.egbExtendedDevices.ShowFocus = false;
            // 
            // ultraExpandableGroupBoxPanel9
            // 
            this.ultraExpandableGroupBoxPanel9.AccessibleDescription = null;
            this.ultraExpandableGroupBoxPanel9.AccessibleName = null;
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel9, "ultraExpandableGroupBoxPanel9");
            this.ultraExpandableGroupBoxPanel9.Controls.Add(this.UctrlCopy);
            this.ultraExpandableGroupBoxPanel9.Font = null;
            this.ultraExpandableGroupBoxPanel9.Name = "ultraExpandableGroupBoxPanel9";
            // 
            // ProfileUserControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.egbDescription);
            this.Controls.Add(this.egbExtendedDevices);
            this.Font = null;
            this.Name = "ProfileUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).EndInit();
            this.egbDescription.ResumeLayout(false);
            this.egbDescription.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbExtendedDevices)).EndInit();
            this.egbExtendedDevices.ResumeLayout(false);
            this.egbExtendedDevices.PerformLayout();
            this.ultraExpandableGroupBoxPanel9.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public ProfileUserControl(Presenters.Library.ComponentInputModeType inputMode)
            : base(inputMode, null)
        {
            InitializeComponent();

            SetSource(CentralLibrary.CentralLibrariesSelections);

            this._viewControlContainer = new Gardavik.NuoGui.Views.Library.ControlBinding.ControlContainer(this.ViewBindingSource, this.BindingContext);
            this._viewControlContainer.Init(null);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "components is disposed below, but Code Analysis does not recognize the new .? concept of C# 6.0.")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_viewControlContainer", Justification = "_viewControlContainer is disposed below, but Code Analysis does not recognize the new .? concept of C# 6.0.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.components?.Dispose();
                this._viewControlContainer?.Dispose();
            }

            base.Dispose(disposing);
        }

        public override void Init()
        {
            base.Init();

            this.SetBindings();
        }

        void SetBindings()
        {
            this._viewControlContainer.Set =
                new Views.Library.ControlBinding.ControlSet(
                    new Views.Library.ControlBinding.ControlSet(this.egbDescription,
                        new Views.Library.ControlBinding.ControlSet(
                            new Views.Library.ControlBinding.ControlInfo(this.lblName),
                            new Views.Library.ControlBinding.ControlInfo(this.txtName, "Name")),
                        new Views.Library.ControlBinding.ControlSet(
                            new Views.Library.ControlBinding.ControlInfo(this.lblDescription),
                            new Views.Library.ControlBinding.ControlInfo(this.txtDescription, "Description"))));

            this.UctrlCopy.BindingSourceSelection = base.ViewBindingSource;
            this.UctrlCopy.CentralLibrary = this.CentralLibrary;
            this.UctrlCopy.Init();
        }

        DomainModel.ProjectManagementModel.CentralLibrary CentralLibrary => Elements.Common.ServiceLocator.Container
            .Resolve<DomainModel.Interfaces.IProjectManager>().CentralLibrary;
    }
}
