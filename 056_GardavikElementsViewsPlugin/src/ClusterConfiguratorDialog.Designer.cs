using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

namespace Gardavik.Elements.Views.Plugin
{
    partial class ClusterConfiguratorDialog
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton ultraButtonOk;
        private BindingSource bindingSourceClusterConfiguration;
        private TableLayoutPanel tableLayoutPanelProperties;
        private Infragistics.Win.Misc.UltraLabel ultraLabelTableName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorTableName;

        [GeneratedCode("Component Designer", "x.x.x.x")]
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ClusterConfiguratorDialog));
            bindingSourceClusterConfiguration = new BindingSource(components);
            tableLayoutPanelMain = new TableLayoutPanel();
            ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            ultraButtonOk = new Infragistics.Win.Misc.UltraButton();
            tableLayoutPanelProperties = new TableLayoutPanel();
            ultraLabelTableName = new Infragistics.Win.Misc.UltraLabel();
            ultraTextEditorTableName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((ISupportInitialize)(bindingSourceClusterConfiguration)).BeginInit();
            tableLayoutPanelMain.SuspendLayout();
            tableLayoutPanelProperties.SuspendLayout();
            ((ISupportInitialize)(ultraTextEditorTableName)).BeginInit();
            SuspendLayout();
            // 
            // bindingSourceClusterConfiguration
            // 
            bindingSourceClusterConfiguration.DataSource = typeof(TableConfiguration);
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(tableLayoutPanelMain, "tableLayoutPanelMain");
            tableLayoutPanelMain.Controls.Add(ultraButtonCancel, 1, 1);
            tableLayoutPanelMain.Controls.Add(ultraButtonOk, 2, 1);
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelProperties, 0, 0);
            tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // ultraButtonCancel
            // 
            ultraButtonCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(ultraButtonCancel, "ultraButtonCancel");
            ultraButtonCancel.Name = "ultraButtonCancel";
            ultraButtonCancel.Click += UltraButtonCancelOnClick;
            // 
            // ultraButtonOk
            // 
            ultraButtonOk.DialogResult = DialogResult.OK;
            resources.ApplyResources(ultraButtonOk, "ultraButtonOk");
            ultraButtonOk.Name = "ultraButtonOk";
            ultraButtonOk.Click += UltraButtonOkOnClick;
            // 
            // tableLayoutPanelProperties
            // 
            resources.ApplyResources(tableLayoutPanelProperties, "tableLayoutPanelProperties");
            tableLayoutPanelProperties.Controls.Add(ultraLabelTableName, 0, 1);
            tableLayoutPanelProperties.Controls.Add(ultraTextEditorTableName, 1, 1);
            tableLayoutPanelProperties.Name = "tableLayoutPanelProperties";
            // 
            // ultraLabelTableName
            // 
            resources.ApplyResources(ultraLabelTableName, "ultraLabelTableName");
            ultraLabelTableName.Name = "ultraLabelTableName";
            // 
            // ultraTextEditorTableName
            // 
            resources.ApplyResources(ultraTextEditorTableName, "ultraTextEditorTableName");
            ultraTextEditorTableName.DataBindings.Add(new Binding("Text", bindingSourceClusterConfiguration, "Name", true, DataSourceUpdateMode.OnPropertyChanged));
            ultraTextEditorTableName.Name = "ultraTextEditorTableName";
            // 
            // ClusterConfiguratorDialog
            // 
            CancelButton = ultraButtonCancel;
            resources.ApplyResources(this, "$this");
            Controls.Add(tableLayoutPanelMain);
            Name = "ClusterConfiguratorDialog";
            FormClosed += ClusterConfiguratorDialogOnFormClosed;
            ((ISupportInitialize)(bindingSourceClusterConfiguration)).EndInit();
            tableLayoutPanelMain.ResumeLayout(false);
            tableLayoutPanelProperties.ResumeLayout(false);
            tableLayoutPanelProperties.PerformLayout();
            ((ISupportInitialize)(ultraTextEditorTableName)).EndInit();
            ResumeLayout(false);
        }
    }
}
