/*
 * Hosts a variant grid in one panel and an expandable properties group whose Name, Description and
 * CreationDate editors are bound to the grid's binding source, so they show and edit the grid's
 * current variant. Outside design mode, the constructor resolves its services from the service
 * locator, creates the grid for the current project version, and only then builds the presenter.
 * SetDataSource gives the grid its variants and then adds the editor bindings. The
 * designer-generated InitializeComponent must run first, because every step after it relies on the
 * panels and editors it creates.
 */
using System.Windows.Forms;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Misc;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.VariantsView;
using Gardavik.NuoGui.Views.GuiComponents.Properties;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.GuiComponents.VariantsView
{
    public class VariantManagementUserControl : UserControlBase, IVariantManagementView
    {
        private VariantGridListUserControl _grdVariants;
        private System.ComponentModel.IContainer components;
        private UltraPanel pnlVariants;
        private UltraPanel ultraPanelVariant;
        private UltraSplitter ultraSplitter1;
        private UltraExpandableGroupBox egbProperties;
        private UltraExpandableGroupBoxPanel egbpVariant;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelVariant;
        private UltraLabel ultraLabelCreationDate;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorDescription;
        private UltraLabel ultraLabelDescription;
        private UltraLabel ultraLabelName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorName;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor ultraDateTimeEditorCreationDate;
        private HelpProvider helpProvider1;

        public VariantManagementUserControl()
        {
            InitializeComponent();
            // In design mode no services are resolved and no grid is created, so the designer
            // shows only the layout from InitializeComponent.
            if (OperationInfoBase.IsInDesignMode == false)
            {
                var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
                var variantManager = ServiceLocator.Container.Resolve<VariantManager>();
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();

                // The grid is created before the presenter, so VariantsGridView already returns it
                // once the presenter holds this view.
                CreateVariantManagementGridListUserControl(projectManager.CurrentProjectVersion);

                Presenter = new VariantManagementPresenter(this, eventAggregator, variantManager,
                    projectManager.CurrentProjectVersion);

                Text = VariantManagementUserControlResources.Variants;
            }
        }

        public IVariantGridListView VariantsGridView => _grdVariants;

        /// <summary>
        /// Call this at most once. Each call adds new bindings to the same Value properties, and
        /// Windows Forms rejects a second binding on the same property with an exception.
        /// </summary>
        public void SetDataSource(IAssociationCollection<Variant> variants)
        {
            _grdVariants.SetDataSource(variants);
            // Bindings are added after the grid has its data, so they attach to a binding source
            // that is already populated.
            SetDataBindings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // _grdVariants is null when the constructor ran in design mode, hence the
                // null-conditional call.
                _grdVariants?.Dispose();
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void CreateVariantManagementGridListUserControl(ProjectVersion projectVersion)
        {
            // Layout is suspended while the grid is inserted and docked. ResumeLayout(false) then
            // resumes it without forcing an immediate layout pass.
            SuspendLayout();

            _grdVariants = new VariantGridListUserControl(projectVersion);

            pnlVariants.ClientArea.Controls.Add(_grdVariants);
            _grdVariants.Dock = DockStyle.Fill;

            ResumeLayout(false);
        }

         private void UltraTextEditorDescriptionKeyUp(object sender, KeyEventArgs e)
        {
            // HasFlag also matches Ctrl+Shift+A. Setting Handled stops the key from being
            // processed further after the text is selected.
            if (e.Modifiers.HasFlag(Keys.Control) && e.KeyCode == Keys.A)
            {
                ultraTextEditorDescription.SelectAll();
                e.Handled = true;
            }
        }

        private void SetDataBindings()
        {
            // Formatting is enabled, and OnPropertyChanged writes each edit back to the current
            // variant as it is typed rather than on validation.
            ultraTextEditorName.DataBindings.Add(
                new System.Windows.Forms.Binding("Value",
                    _grdVariants.BindingSource,
                    "Name",
                    true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));

            ultraTextEditorDescription.DataBindings.Add(
                new System.Windows.Forms.Binding("Value",
                    _grdVariants.BindingSource,
                    "Description",
                    true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));

            // The creation-date editor is set ReadOnly in InitializeComponent, so in practice this
            // binding only displays the value.
            ultraDateTimeEditorCreationDate.DataBindings.Add(
                new System.Windows.Forms.Binding("Value",
                    _grdVariants.BindingSource,
                    "CreationDate",
                    true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        }   
         
         #region Component Designer generated code

         /// <summary> 
         /// Required method for Designer support - do not modify 
         /// the contents of this method with the code editor.
         /// </summary>
         private void InitializeComponent()
         {
             Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
             System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariantManagementUserControl));
             this.pnlVariants = new Infragistics.Win.Misc.UltraPanel();
             this.ultraPanelVariant = new Infragistics.Win.Misc.UltraPanel();
             this.egbProperties = new Infragistics.Win.Misc.UltraExpandableGroupBox();
             this.egbpVariant = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
             this.tableLayoutPanelVariant = new System.Windows.Forms.TableLayoutPanel();
             this.ultraLabelCreationDate = new Infragistics.Win.Misc.UltraLabel();
             this.ultraTextEditorDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
             this.ultraLabelDescription = new Infragistics.Win.Misc.UltraLabel();
             this.ultraLabelName = new Infragistics.Win.Misc.UltraLabel();
             this.ultraTextEditorName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
             this.ultraDateTimeEditorCreationDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
             this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
             this.helpProvider1 = new System.Windows.Forms.HelpProvider();
             this.pnlVariants.SuspendLayout();
             this.ultraPanelVariant.ClientArea.SuspendLayout();
             this.ultraPanelVariant.SuspendLayout();
             ((System.ComponentModel.ISupportInitialize)(this.egbProperties)).BeginInit();
             this.egbProperties.SuspendLayout();
             this.egbpVariant.SuspendLayout();
             this.tableLayoutPanelVariant.SuspendLayout();
             ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorDescription)).BeginInit();
             ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorName)).BeginInit();
             ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorCreationDate)).BeginInit();
             this.SuspendLayout();
             // 
             // pnlVariants
             // 
             this.helpProvider1.SetShowHelp(this.pnlVariants.ClientArea, ((bool)(resources.GetObject("pnlVariants.ClientArea.ShowHelp"))));
             resources.ApplyResources(this.pnlVariants, "pnlVariants");
             this.pnlVariants.Name = "pnlVariants";
             this.helpProvider1.SetShowHelp(this.pnlVariants, ((bool)(resources.GetObject("pnlVariants.ShowHelp"))));
             // 
             // ultraPanelVariant
             // 
             this.ultraPanelVariant.AutoScroll = true;
             // 
             // ultraPanelVariant.ClientArea
             // 
             this.ultraPanelVariant.ClientArea.Controls.Add(this.egbProperties);
             this.helpProvider1.SetShowHelp(this.ultraPanelVariant.ClientArea, ((bool)(resources.GetObject("ultraPanelVariant.ClientArea.ShowHelp"))));
             resources.ApplyResources(this.ultraPanelVariant, "ultraPanelVariant");
             this.ultraPanelVariant.Name = "ultraPanelVariant";
             this.helpProvider1.SetShowHelp(this.ultraPanelVariant, ((bool)(resources.GetObject("ultraPanelVariant.ShowHelp"))));
             // 
             // egbProperties
             // 
             egbProperties.Controls.Add(this.egbpVariant);
             this.egbProperties.ExpandedSize = new System.Drawing.Size(653, 203);
             egbProperties.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
             this.helpProvider1.SetHelpKeyword(this.egbProperties, resources.GetString("egbProperties.HelpKeyword"));
             this.helpProvider1.SetHelpNavigator(this.egbProperties, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbProperties.HelpNavigator"))));
             resources.ApplyResources(this.egbProperties, "egbProperties");
             this.egbProperties.Name = "egbProperties";
             this.egbProperties.ShowFocus = false;
             this.helpProvider1.SetShowHelp(this.egbProperties, ((bool)(resources.GetObject("egbProperties.ShowHelp"))));
             this.egbProperties.TabStop = false;
             // 
             // egbpVariant
             // 
             this.egbpVariant.Controls.Add(this.tableLayoutPanelVariant);
             resources.ApplyResources(this.egbpVariant, "egbpVariant");
             this.egbpVariant.Name = "egbpVariant";
             this.helpProvider1.SetShowHelp(this.egbpVariant, ((bool)(resources.GetObject("egbpVariant.ShowHelp"))));
             // 
             // tableLayoutPanelVariant
             // 
             resources.ApplyResources(this.tableLayoutPanelVariant, "tableLayoutPanelVariant");
             this.tableLayoutPanelVariant.BackColor = System.Drawing.Color.Transparent;
             this.tableLayoutPanelVariant.Controls.Add(this.ultraLabelCreationDate, 0, 2);
             this.tableLayoutPanelVariant.Controls.Add(this.ultraTextEditorDescription, 1, 1);
             this.tableLayoutPanelVariant.Controls.Add(this.ultraLabelDescription, 0, 1);
             this.tableLayoutPanelVariant.Controls.Add(this.ultraLabelName, 0, 0);
             this.tableLayoutPanelVariant.Controls.Add(this.ultraTextEditorName, 1, 0);
             this.tableLayoutPanelVariant.Controls.Add(this.ultraDateTimeEditorCreationDate, 1, 2);
             this.tableLayoutPanelVariant.Name = "tableLayoutPanelVariant";
             this.helpProvider1.SetShowHelp(this.tableLayoutPanelVariant, ((bool)(resources.GetObject("tableLayoutPanelVariant.ShowHelp"))));
             // 
             // ultraLabelCreationDate
             // 
             resources.ApplyResources(this.ultraLabelCreationDate, "ultraLabelCreationDate");
             this.ultraLabelCreationDate.Name = "ultraLabelCreationDate";
             this.helpProvider1.SetShowHelp(this.ultraLabelCreationDate, ((bool)(resources.GetObject("ultraLabelCreationDate.ShowHelp"))));
             // 
             // ultraTextEditorDescription
             // 
             ultraTextEditorDescription.AlwaysInEditMode = true;
             this.helpProvider1.SetHelpKeyword(this.ultraTextEditorDescription, resources.GetString("ultraTextEditorDescription.HelpKeyword"));
             this.helpProvider1.SetHelpNavigator(this.ultraTextEditorDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTextEditorDescription.HelpNavigator"))));
             resources.ApplyResources(this.ultraTextEditorDescription, "ultraTextEditorDescription");
             this.ultraTextEditorDescription.Name = "ultraTextEditorDescription";
             this.ultraTextEditorDescription.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
             this.helpProvider1.SetShowHelp(this.ultraTextEditorDescription, ((bool)(resources.GetObject("ultraTextEditorDescription.ShowHelp"))));
             this.ultraTextEditorDescription.KeyUp += UltraTextEditorDescriptionKeyUp;
             // 
             // ultraLabelDescription
             // 
             resources.ApplyResources(this.ultraLabelDescription, "ultraLabelDescription");
             this.ultraLabelDescription.Name = "ultraLabelDescription";
             this.helpProvider1.SetShowHelp(this.ultraLabelDescription, ((bool)(resources.GetObject("ultraLabelDescription.ShowHelp"))));
             // 
             // ultraLabelName
             // 
             resources.ApplyResources(this.ultraLabelName, "ultraLabelName");
             this.ultraLabelName.Name = "ultraLabelName";
             this.helpProvider1.SetShowHelp(this.ultraLabelName, ((bool)(resources.GetObject("ultraLabelName.ShowHelp"))));
             // 
             // ultraTextEditorName
             // 
             this.helpProvider1.SetHelpKeyword(this.ultraTextEditorName, resources.GetString("ultraTextEditorName.HelpKeyword"));
             this.helpProvider1.SetHelpNavigator(this.ultraTextEditorName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTextEditorName.HelpNavigator"))));
             resources.ApplyResources(this.ultraTextEditorName, "ultraTextEditorName");
             this.ultraTextEditorName.Name = "ultraTextEditorName";
             this.helpProvider1.SetShowHelp(this.ultraTextEditorName, ((bool)(resources.GetObject("ultraTextEditorName.ShowHelp"))));
             // 
             // ultraDateTimeEditorCreationDate
             // 
             resources.ApplyResources(appearance1, "appearance1");
             this.ultraDateTimeEditorCreationDate.Appearance = appearance1;
             this.ultraDateTimeEditorCreationDate.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
             resources.ApplyResources(this.ultraDateTimeEditorCreationDate, "ultraDateTimeEditorCreationDate");
             this.ultraDateTimeEditorCreationDate.FormatString = "g";
             this.helpProvider1.SetHelpKeyword(this.ultraDateTimeEditorCreationDate, resources.GetString("ultraDateTimeEditorCreationDate.HelpKeyword"));
             this.helpProvider1.SetHelpNavigator(this.ultraDateTimeEditorCreationDate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraDateTimeEditorCreationDate.HelpNavigator"))));
             this.ultraDateTimeEditorCreationDate.MaskInput = "{date} {time}";
             this.ultraDateTimeEditorCreationDate.Name = "ultraDateTimeEditorCreationDate";
             this.ultraDateTimeEditorCreationDate.ReadOnly = true;
             this.helpProvider1.SetShowHelp(this.ultraDateTimeEditorCreationDate, ((bool)(resources.GetObject("ultraDateTimeEditorCreationDate.ShowHelp"))));
             this.ultraDateTimeEditorCreationDate.Value = null;
             // 
             // ultraSplitter1
             // 
             this.ultraSplitter1.BackColor = System.Drawing.SystemColors.Control;
             this.ultraSplitter1.CollapseUIType = Infragistics.Win.Misc.CollapseUIType.Default;
             resources.ApplyResources(this.ultraSplitter1, "ultraSplitter1");
             this.ultraSplitter1.Name = "ultraSplitter1";
             this.ultraSplitter1.RestoreExtent = 278;
             this.helpProvider1.SetShowHelp(this.ultraSplitter1, ((bool)(resources.GetObject("ultraSplitter1.ShowHelp"))));
             // 
             // VariantManagementUserControl
             resources.ApplyResources(this.helpProvider1, "helpProvider1");
             resources.ApplyResources(this, "$this");
             this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
             this.Controls.Add(this.ultraSplitter1);
             this.Controls.Add(this.ultraPanelVariant);
             this.Controls.Add(this.pnlVariants);
             this.Name = "VariantManagementUserControl";
             this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
             this.pnlVariants.ResumeLayout(false);
             this.ultraPanelVariant.ClientArea.ResumeLayout(false);
             this.ultraPanelVariant.ResumeLayout(false);
             ((System.ComponentModel.ISupportInitialize)(this.egbProperties)).EndInit();
             this.egbProperties.ResumeLayout(false);
             this.egbpVariant.ResumeLayout(false);
             this.egbpVariant.PerformLayout();
             this.tableLayoutPanelVariant.ResumeLayout(false);
             this.tableLayoutPanelVariant.PerformLayout();
             ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorDescription)).EndInit();
             ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorName)).EndInit();
             ((System.ComponentModel.ISupportInitialize)(this.ultraDateTimeEditorCreationDate)).EndInit();
             this.ResumeLayout(false);

         }
        #endregion
    }
}
