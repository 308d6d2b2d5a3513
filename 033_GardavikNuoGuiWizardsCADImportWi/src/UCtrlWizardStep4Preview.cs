/*
 * Previews a CAD drawing import one layer at a time and, on a forward save, writes the imported
 * geometry into the current project version. LoadData processes the shared model from the wizard
 * data object, prepares it for preview, lists the ordered building layers and selects the first
 * one. Each selection change enables only the chosen layer and its linked room-name and
 * window/door layers, then gives the model to the view control again and rebuilds the error list.
 * Error items group the layer's import errors by type, and checking or unchecking one shows or
 * hides those entities.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DxfViewExample;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Gardavik.Elements.Common;
using Gardavik.Elements.ExternalSystems.AutoCad.ImportModel;
using Gardavik.Elements.Views.Forms;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Localization;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Wizards.CADImport.Properties;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Wizards.Library;
using Keys = System.Windows.Forms.Keys;

#endregion

#pragma warning disable S107, S110

namespace Gardavik.NuoGui.Wizards.CADImport.WizardPages
{
    public class UctrlWizardStep4Preview : UctrlWizardStepBase
    {
        private IContainer components;
        private UltraPanel pnlLayerNavigation;
        private UltraComboEditor cmbLayers;
        private UltraButton btnNextLayer;
        private UltraLabel lblCurrentLayer;
        private UltraButton btnPrevLayer;
        private UltraGroupBox grbErrors;
        private UltraListView ulvError;
        private UltraPanel pnlResults;
        private Splitter splitter1;
        private UltraGroupBox grbCadControl;
        private AutoCadViewControl autoCadViewControl1;
        private HelpProvider helpProvider1;

        /// <summary>
        /// Cast on every access; the wizard data object must be a CADImportData, otherwise the cast
        /// throws InvalidCastException.
        /// </summary>
        private CADImportData CadImportData
        {
            get { return (CADImportData) WizardDataObject; }
        }

        public UctrlWizardStep4Preview()
        {
            InitializeComponent();

            ulvError.ViewSettingsList.ImageSize = System.Drawing.Size.Empty;
            // The handler runs on every SelectedIndex assignment, including those made by LoadData
            // and by the two navigation buttons.
            cmbLayers.SelectionChanged += CmbLayersOnSelectionChanged;
        }

        public override bool ShowPreview => false;

        public override void SaveData(bool previous)
        {
            // Going back imports nothing; only a forward save turns the model into an importer.
            if (previous)
            {
                return;
            }

            using (Cursors.WaitCursor.AsCurrent())
            using (ActivityIndicatorHelper.Show(Resources.CAD_import_is_busy, this))
            {
                // The importer is disposed right after its content is written into the current
                // variant's geometry, and the using blocks restore the cursor and close the busy
                // indicator even if the import throws.
                using (DataExchangeClr.Importer importer = CadImportData.ImportAgent.ModelToImporter(CadImportData.Model))
                {
                    CadImportData.ImportAgent.ImporterToGeometry(importer, CurrentProjectVersion.Geometry,
                                                                 CurrentProjectVersion.CurrentVariant);
                }
            }
        }

        public override void LoadData()
        {
            // Cleared first so that repeated loads do not stack duplicate layer entries.
            cmbLayers.Items.Clear();

            // Processing must come before preview preparation and before the building layers are
            // read from the model.
            CadImportData.ImportAgent.ProcessDrawing(CadImportData.Model);
            CadImportData.ImportAgent.PrepareForPreview(CadImportData.Model);

            foreach (AcDrawingLayer layer in CadImportData.Model.GetOrderedBuildingLayers())
            {
                cmbLayers.Items.Add(new ValueListItem(layer, layer.Name));
            }

            // The page can only be completed when at least one building layer was found.
            FormOk = cmbLayers.Items.Count > 0;

            // With a single layer, wrapping navigation would only reselect it, so the combo and
            // both buttons stay disabled; three layers enable them.
            cmbLayers.Enabled = btnPrevLayer.Enabled = btnNextLayer.Enabled = cmbLayers.Items.Count > 1;

            if (cmbLayers.Items.Count > 0)
            {
                // Selecting index 0 raises SelectionChanged, which filters the view and fills the
                // errors. The later explicit SetErrors also clears the list when no layer exists.
                cmbLayers.SelectedIndex = 0;
            }

            SetErrors();
        }

        /// <summary>
        /// Wraps around: at index 0, or with nothing selected (-1), it jumps to the last item, so
        /// three items at index 0 go to index 2.
        /// </summary>
        private void BtnPrevLayerOnClick(object sender, EventArgs e)
        {
            if (cmbLayers.SelectedIndex > 0)
            {
                cmbLayers.SelectedIndex--;
            }
            else
            {
                cmbLayers.SelectedIndex = cmbLayers.Items.Count - 1;
            }
        }

        /// <summary>
        /// Wraps to the first item, so three items at index 2 go to 0; with nothing selected, -1
        /// increments to 0.
        /// </summary>
        private void BtnNextLayerOnClick(object sender, EventArgs e)
        {
            if (cmbLayers.SelectedIndex < cmbLayers.Items.Count - 1)
            {
                cmbLayers.SelectedIndex++;
            }
            else
            {
                cmbLayers.SelectedIndex = 0;
            }
        }

        private void CmbLayersOnSelectionChanged(object sender, EventArgs e)
        {
            // If nothing is selected this is null and the loop below disables every layer.
            AcDrawingLayer currentLayer = cmbLayers.SelectedItem?.DataValue as AcDrawingLayer;

            foreach (AcDrawingLayer layer in CadImportData.Model.Layers)
            {
                layer.DxfLayer.Enabled = layer == currentLayer;
            }

            // Linked layers are enabled after the loop because the loop turns them off with every
            // other layer.
            if (currentLayer?.LayerWithRoomNames != null)
            {
                currentLayer.LayerWithRoomNames.DxfLayer.Enabled = true;
            }

            if (currentLayer?.LayerWithWindowsAndDoors != null)
            {
                currentLayer.LayerWithWindowsAndDoors.DxfLayer.Enabled = true;
            }

            autoCadViewControl1.Model = CadImportData.Model.AcModel;

            SetErrors();
        }

        /// <summary>
        /// Only items whose tag holds the entity list built in SetErrors change visibility; any
        /// other item only causes the model to be reassigned.
        /// </summary>
        private void UlvErrorOnItemCheckStateChanged(object sender, ItemCheckStateChangedEventArgs e)
        {
            if (e.Item.Tag is List<WW.Cad.Model.Entities.DxfEntity> entities)
            {
                foreach (WW.Cad.Model.Entities.DxfEntity dxfEntity in entities)
                {
                    dxfEntity.Visible = e.Item.CheckState == CheckState.Checked;
                }
            }

            autoCadViewControl1.Model = CadImportData.Model.AcModel;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // Wheel events reaching the page are passed on to the drawing view after the base
            // handling.
            autoCadViewControl1.DoMouseWheel(e);
        }

        /// <summary>
        /// For example, three errors of type A and one of type B give two items, "A - [3]" and "B -
        /// [1]", each tagged with its entities. The group heading shows the total error count, four
        /// here, not the number of groups.
        /// </summary>
        private void SetErrors()
        {
            ulvError.Items.Clear();

            if (cmbLayers.SelectedItem == null)
            {
                return;
            }

            AcDrawingLayer currentLayer = cmbLayers.SelectedItem.DataValue as AcDrawingLayer;

            if (currentLayer != null && currentLayer.Errors.Count > 0)
            {
                grbErrors.Text = string.Format(WizardCADImportFormResources.Notifications, currentLayer.Errors.Count);
            }
            else
            {
                grbErrors.Text = WizardCADImportFormResources.NoNotifications;
            }

            Dictionary<AcImportErrorType, List<WW.Cad.Model.Entities.DxfEntity>> errors =
                new Dictionary<AcImportErrorType, List<WW.Cad.Model.Entities.DxfEntity>>();

            if (currentLayer != null)
            {
                foreach (AcImportError error in currentLayer.Errors)
                {
                    if (!errors.ContainsKey(error.Error))
                    {
                        errors.Add(error.Error, new List<WW.Cad.Model.Entities.DxfEntity>());
                    }

                    errors[error.Error].Add(error.Entity);
                }
            }

            foreach (var item in errors)
            {
                var errorItem = new UltraListViewItem
                {
                    Key = item.Key.ToString(),
                    Value = $@"{ResourceEnumConverter.ConvertToString(item.Key)} - [{item.Value.Count}]",
                    Tag = item.Value
                };

                ulvError.Items.Add(errorItem);
            }
        }

        /// <summary>
        /// Resolved from the service container on every access, so SaveData writes into whichever
        /// project version is current at that moment.
        /// </summary>
        private ProjectVersion CurrentProjectVersion => ServiceLocator.Container.Resolve<IProjectManager>()
                                                                      .CurrentProjectVersion;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The button and error list handlers are attached here, while the layer combo's handler is
        /// attached in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UctrlWizardStep4Preview));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            pnlLayerNavigation = new UltraPanel();
            cmbLayers = new UltraComboEditor();
            btnNextLayer = new UltraButton();
            lblCurrentLayer = new UltraLabel();
            btnPrevLayer = new UltraButton();
            pnlResults = new UltraPanel();
            grbErrors = new UltraGroupBox();
            ulvError = new UltraListView();
            splitter1 = new Splitter();
            grbCadControl = new UltraGroupBox();
            autoCadViewControl1 = new AutoCadViewControl();
            helpProvider1 = new HelpProvider();
            pnlLayerNavigation.ClientArea.SuspendLayout();
            pnlLayerNavigation.SuspendLayout();
            ((ISupportInitialize) cmbLayers).BeginInit();
            pnlResults.ClientArea.SuspendLayout();
            pnlResults.SuspendLayout();
            ((ISupportInitialize) grbErrors).BeginInit();
            grbErrors.SuspendLayout();
            ((ISupportInitialize) ulvError).BeginInit();
            ((ISupportInitialize) grbCadControl).BeginInit();
            grbCadControl.SuspendLayout();
            SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(helpProvider1, "helpProvider1");
            // 
            // pnlLayerNavigation
            // 
            pnlLayerNavigation.ClientArea.Controls.Add(cmbLayers);
            pnlLayerNavigation.ClientArea.Controls.Add(btnNextLayer);
            pnlLayerNavigation.ClientArea.Controls.Add(lblCurrentLayer);
            pnlLayerNavigation.ClientArea.Controls.Add(btnPrevLayer);
            helpProvider1.SetShowHelp(pnlLayerNavigation.ClientArea, (bool) resources.GetObject("pnlLayerNavigation.ClientArea.ShowHelp"));
            resources.ApplyResources(pnlLayerNavigation, "pnlLayerNavigation");
            pnlLayerNavigation.Name = "pnlLayerNavigation";
            helpProvider1.SetShowHelp(pnlLayerNavigation, (bool) resources.GetObject("pnlLayerNavigation.ShowHelp"));
            // 
            // cmbLayers
            // 
            cmbLayers.DropDownListWidth = -1;
            cmbLayers.DropDownStyle = DropDownStyle.DropDown;
            helpProvider1.SetHelpKeyword(cmbLayers, resources.GetString("cmbLayers.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbLayers, (HelpNavigator) resources.GetObject("cmbLayers.HelpNavigator"));
            resources.ApplyResources(cmbLayers, "cmbLayers");
            cmbLayers.Name = "cmbLayers";
            helpProvider1.SetShowHelp(cmbLayers, (bool) resources.GetObject("cmbLayers.ShowHelp"));
            cmbLayers.SyncWithCurrencyManager = true;
            // 
            // btnNextLayer
            // 
            helpProvider1.SetHelpKeyword(btnNextLayer, resources.GetString("btnNextLayer.HelpKeyword"));
            helpProvider1.SetHelpNavigator(btnNextLayer, (HelpNavigator) resources.GetObject("btnNextLayer.HelpNavigator"));
            resources.ApplyResources(btnNextLayer, "btnNextLayer");
            btnNextLayer.Name = "btnNextLayer";
            helpProvider1.SetShowHelp(btnNextLayer, (bool) resources.GetObject("btnNextLayer.ShowHelp"));
            btnNextLayer.Click += BtnNextLayerOnClick;
            // 
            // lblCurrentLayer
            // 
            resources.ApplyResources(lblCurrentLayer, "lblCurrentLayer");
            lblCurrentLayer.Name = "lblCurrentLayer";
            helpProvider1.SetShowHelp(lblCurrentLayer, (bool) resources.GetObject("lblCurrentLayer.ShowHelp"));
            // 
            // btnPrevLayer
            // 
            helpProvider1.SetHelpKeyword(btnPrevLayer, resources.GetString("btnPrevLayer.HelpKeyword"));
            helpProvider1.SetHelpNavigator(btnPrevLayer, (HelpNavigator) resources.GetObject("btnPrevLayer.HelpNavigator"));
            resources.ApplyResources(btnPrevLayer, "btnPrevLayer");
            btnPrevLayer.Name = "btnPrevLayer";
            helpProvider1.SetShowHelp(btnPrevLayer, (bool) resources.GetObject("btnPrevLayer.ShowHelp"));
            btnPrevLayer.Click += BtnPrevLayerOnClick;
            // 
            // pnlResults
            // 
            pnlResults.ClientArea.Controls.Add(grbErrors);
            helpProvider1.SetShowHelp(pnlResults.ClientArea, (bool) resources.GetObject("pnlResults.ClientArea.ShowHelp"));
            resources.ApplyResources(pnlResults, "pnlResults");
            pnlResults.Name = "pnlResults";
            helpProvider1.SetShowHelp(pnlResults, (bool) resources.GetObject("pnlResults.ShowHelp"));
            // 
            // grbErrors
            // 
            grbErrors.Controls.Add(ulvError);
            resources.ApplyResources(grbErrors, "grbErrors");
            grbErrors.Name = "grbErrors";
            helpProvider1.SetShowHelp(grbErrors, (bool) resources.GetObject("grbErrors.ShowHelp"));
            // 
            // ulvError
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BackColor2 = System.Drawing.SystemColors.Control;
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            resources.ApplyResources(appearance1, "appearance1");
            appearance1.ForceApplyResources = "FontData|";
            ulvError.Appearance = appearance1;
            ulvError.BorderStyle = UIElementBorderStyle.None;
            resources.ApplyResources(ulvError, "ulvError");
            helpProvider1.SetHelpKeyword(ulvError, resources.GetString("ulvError.HelpKeyword"));
            helpProvider1.SetHelpNavigator(ulvError, (HelpNavigator) resources.GetObject("ulvError.HelpNavigator"));
            ulvError.ItemSettings.AllowEdit = DefaultableBoolean.False;
            ulvError.ItemSettings.SelectionType = Infragistics.Win.UltraWinListView.SelectionType.None;
            ulvError.Name = "ulvError";
            ulvError.ShowGroups = false;
            helpProvider1.SetShowHelp(ulvError, (bool) resources.GetObject("ulvError.ShowHelp"));
            ulvError.View = UltraListViewStyle.List;
            ulvError.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            ulvError.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            ulvError.ViewSettingsList.MultiColumn = false;
            ulvError.ItemCheckStateChanged += UlvErrorOnItemCheckStateChanged;
            // 
            // splitter1
            // 
            resources.ApplyResources(splitter1, "splitter1");
            splitter1.Name = "splitter1";
            helpProvider1.SetShowHelp(splitter1, (bool) resources.GetObject("splitter1.ShowHelp"));
            splitter1.TabStop = false;
            // 
            // grbCadControl
            // 
            grbCadControl.Controls.Add(autoCadViewControl1);
            resources.ApplyResources(grbCadControl, "grbCadControl");
            grbCadControl.Name = "grbCadControl";
            helpProvider1.SetShowHelp(grbCadControl, (bool) resources.GetObject("grbCadControl.ShowHelp"));
            // 
            // autoCadViewControl1
            // 
            autoCadViewControl1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(autoCadViewControl1, "autoCadViewControl1");
            autoCadViewControl1.Model = null;
            autoCadViewControl1.Name = "autoCadViewControl1";
            helpProvider1.SetShowHelp(autoCadViewControl1, (bool) resources.GetObject("autoCadViewControl1.ShowHelp"));
            // 
            // UctrlWizardStep4Preview
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(grbCadControl);
            Controls.Add(splitter1);
            Controls.Add(pnlResults);
            Controls.Add(pnlLayerNavigation);
            helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            helpProvider1.SetHelpNavigator(this, (HelpNavigator) resources.GetObject("$this.HelpNavigator"));
            Name = "UctrlWizardStep4Preview";
            helpProvider1.SetShowHelp(this, (bool) resources.GetObject("$this.ShowHelp"));
            pnlLayerNavigation.ClientArea.ResumeLayout(false);
            pnlLayerNavigation.ClientArea.PerformLayout();
            pnlLayerNavigation.ResumeLayout(false);
            ((ISupportInitialize) cmbLayers).EndInit();
            pnlResults.ClientArea.ResumeLayout(false);
            pnlResults.ResumeLayout(false);
            ((ISupportInitialize) grbErrors).EndInit();
            grbErrors.ResumeLayout(false);
            ((ISupportInitialize) ulvError).EndInit();
            ((ISupportInitialize) grbCadControl).EndInit();
            grbCadControl.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
