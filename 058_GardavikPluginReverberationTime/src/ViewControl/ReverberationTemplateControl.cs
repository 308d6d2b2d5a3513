/*
 * A user control that edits one reverberation template object through WinForms data binding. A
 * root binding source holds the template, and two child binding sources expose its interior finish
 * and extra absorption material lists to two grids and their material editors. Setting DataItem
 * rebinds the root source, recomputes which sections are visible and selects the first row of each
 * grid. After load, changes to the requirement, interior finish and hard objects editors recompute
 * only the sections that depend on them. The add, copy and delete buttons edit the extra
 * absorption list and then reselect its last row.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Plugin.Common.Internal;
using Gardavik.Plugin.Framework;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using Gardavik.Plugin.ReverberationTime.Model;
using Gardavik.NuoGui.Views.Library;
using Appearance = Infragistics.Win.Appearance;

namespace Gardavik.Plugin.ReverberationTime.ViewControl
{
    public partial class ReverberationTemplateControl : UserControl, IDataView
    {
        /// <summary>
        /// Root source for the edited template; the two child sources are created from it, so they
        /// follow whatever object it currently holds.
        /// </summary>
        private BindingSource _bsReverberationTemplate;
        private BindingSource _bsInteriorFinishMaterials;
        private BindingSource _bsExtraAbsorptionsMaterials;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReverberationTemplateControl"/> class.
        /// </summary>
        public ReverberationTemplateControl()
        {
            // Order matters: the designer controls must exist before bindings are added, and the
            // binding sources must exist before the editors, material controls and grids are bound
            // to them.
            InitializeComponent();
            CreateBindingSources();
            CreateDataBindings();
            ctrInteriorFinishMaterial.CreateDataBindings(_bsInteriorFinishMaterials);
            ctrExtraAbsorptionMaterial.CreateDataBindings(_bsExtraAbsorptionsMaterials);
            InitializeInteriorFinishMaterials();
            InitializeExtraAbsorptionMaterials();
            // Tooltip texts come from the resource class; each button gets an info icon and no
            // title.
            AddToolTip(btnAddAbsorption, ReverberationTemplateResource.AddAbsorptionTooltip);
            AddToolTip(btnCopyAbsorption, ReverberationTemplateResource.CopyAbsorptionTooltip);
            AddToolTip(btnDeleteAbsorption, ReverberationTemplateResource.DeleteAbsorptionTooltip);
        }

        #region IDataView implementation

        /// <summary>
        /// Gets or sets the data item.
        /// </summary>
        /// <value>The data item.</value>
        public object DataItem
        {
            get { return _bsReverberationTemplate.DataSource; }
            set
            {
                // A null item falls back to the template type, so the bindings keep the template's
                // property shape with no object behind them.
                _bsReverberationTemplate.DataSource = value ?? typeof(ReverberationTemplate);
                // Visibility is recomputed after rebinding because each check reads the combo
                // selections, checkbox state or current material that the new data has just set.
                SuspendLayout();
                AbsorptionRequirementVisibility();
                ReverberationTimeRequirementVisibility();
                HasHardObjectsAreaVisibility();
                RoomPropertiesVisibility();
                InteriorFinishVisibility();
                ExtraAbsorptionMaterialVisibility();
                ExtraAbsorptionVisibility();

                // Selecting the first row of each grid makes it the current item for the material
                // editors; an empty list yields null and leaves the grid unselected.
                ActivateAndSelectInteriorFinishMaterial(grdInteriorFinish.Rows.FirstOrDefault());
                ActivateAndSelectExtraAbsorptionMaterial(grdExtraAbsorption.Rows.FirstOrDefault());
                
                ResumeLayout(false);
                PerformLayout();
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components", Justification = "components is properly disposed, but CA does not recognize the new C# 6.0 Elvis operator syntax.")]
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup only runs when disposing explicitly: binding sources first, then
            // handler removal, then the designer container.
            if (disposing)
            {
                DisposeBindingSources();
                UnsubscribeFromEvents();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region OnLoad

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Handlers are attached only at runtime, after load; removing them in Dispose is
            // harmless even when they were never added.
            if (!OperationInfoBase.IsInDesignMode)
            {
                SubscribeToEvents();
            }
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// The absorption requirement drives its own value editor and, through HasRequirements, the
        /// room properties, interior finish and extra absorption sections.
        /// </summary>
        private void CmbAbsorptionRequirementSelectionChanged(object sender, EventArgs e)
        {
            SuspendLayout();
            AbsorptionRequirementVisibility();
            RoomPropertiesVisibility();
            InteriorFinishVisibility();
            ExtraAbsorptionVisibility();
            ResumeLayout(false);
            PerformLayout();
        }

        private void CmbReverberationTimeRequirementSelectionChanged(object sender, EventArgs e)
        {
            SuspendLayout();
            ReverberationTimeRequirementVisibility();
            RoomPropertiesVisibility();
            InteriorFinishVisibility();
            ExtraAbsorptionVisibility();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Only the interior finish group depends on this combo.
        /// </summary>
        private void CmbInteriorFinishDeterminedSelectionChanged(object sender, EventArgs e)
        {
            SuspendLayout();
            InteriorFinishVisibility();
            ResumeLayout(false);
            PerformLayout();
        }

        private void ChkHasHardObjectsCheckedValueChanged(object sender, EventArgs e)
        {
            SuspendLayout();
            HasHardObjectsAreaVisibility();
            ResumeLayout(false);
            PerformLayout();
        }

        private void BtnAddAbsorptionClick(object sender, EventArgs e)
        {
            // The new material is appended to the child list; selecting the last row makes it
            // current, so the material editor and the copy and delete buttons become available.
            _bsExtraAbsorptionsMaterials.Add(new Material { Name = ReverberationTemplateResource.NewAbsorption });
            ActivateAndSelectAbsorptionRow(grdExtraAbsorption.Rows.LastOrDefault());
            SuspendLayout();
            ExtraAbsorptionMaterialVisibility();
            ResumeLayout(false);
            PerformLayout();
        }

        private void BtnCopyAbsorptionClick(object sender, EventArgs e)
        {
            // Each selected material is cloned in selection order, renamed through the copy format
            // and appended at the end of the list.
            SelectedRowsCollection selectedRows = grdExtraAbsorption.Selected.Rows;

            // With nothing selected the click does nothing.
            if (selectedRows.Count <= 0) return;

            foreach (UltraGridRow selectedRow in selectedRows)
            {
                Material sourceMaterial = (Material) selectedRow.ListObject;
                Material cloneMaterial = (Material) sourceMaterial.Clone();
                cloneMaterial.Name = string.Format(ReverberationTemplateResource.CopyAbsorptionFormat, sourceMaterial.Name);

                _bsExtraAbsorptionsMaterials.Add(cloneMaterial);
            }

            ActivateAndSelectAbsorptionRow(grdExtraAbsorption.Rows.LastOrDefault());
            
        }

        private void BtnDeleteAbsorptionClick(object sender, EventArgs e)
        {
            // The false argument deletes without a confirmation prompt. If the list becomes empty,
            // no row is selected, Current becomes null, and the material group hides while copy
            // and delete are disabled.
            if (grdExtraAbsorption.Selected.Rows.Count <= 0) return;

            grdExtraAbsorption.DeleteSelectedRows(false);
            ActivateAndSelectAbsorptionRow(grdExtraAbsorption.Rows.LastOrDefault());
            SuspendLayout();
            ExtraAbsorptionMaterialVisibility();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Creates the binding sources.
        /// </summary>
        private void CreateBindingSources()
        {
            // A type as data source gives the bindings a schema before any template is set; the
            // child sources bind to the list properties by name.
            _bsReverberationTemplate = new BindingSource { DataSource = typeof(ReverberationTemplate) };
            _bsInteriorFinishMaterials = new ChildBindingSource(_bsReverberationTemplate, nameof(ReverberationTemplate.InteriorFinishMaterials));
            _bsExtraAbsorptionsMaterials = new ChildBindingSource(_bsReverberationTemplate, nameof(ReverberationTemplate.ExtraAbsorptionMaterials));
        }

        /// <summary>
        /// Disposes the binding sources.
        /// </summary>
        private void DisposeBindingSources()
        {
            // Children are disposed before the parent they were created from.
            _bsExtraAbsorptionsMaterials?.Dispose();
            _bsInteriorFinishMaterials?.Dispose();
            _bsReverberationTemplate?.Dispose();
        }

        /// <summary>
        /// Creates the data bindings.
        /// </summary>
        private void CreateDataBindings()
        {
            // Each binding enables formatting and writes to the template as soon as the editor
            // value changes, not on validation.
            cmbAbsorptionRequirement.DataBindings.Add(nameof(UltraComboEditor.Value),
                _bsReverberationTemplate, nameof(ReverberationTemplate.AbsorptionRequirement), true,
                DataSourceUpdateMode.OnPropertyChanged);
            numAbsorptionRequirement.DataBindings.Add(nameof(UltraComboEditor.Value),
                _bsReverberationTemplate, nameof(ReverberationTemplate.AbsorptionRequirementValue), true,
                DataSourceUpdateMode.OnPropertyChanged);
            cmbReverberationTimeRequirement.DataBindings.Add(nameof(UltraComboEditor.Value),
                _bsReverberationTemplate, nameof(ReverberationTemplate.ReverberationTimeRequirement), true,
                DataSourceUpdateMode.OnPropertyChanged);
            // The numeric editors bind to the same "Value" property name; taking it from
            // UltraComboEditor only yields that string.
            numReverberationTime.DataBindings.Add(nameof(UltraComboEditor.Value),
                _bsReverberationTemplate, nameof(ReverberationTemplate.ReverberationTimeRequirementValue), true,
                DataSourceUpdateMode.OnPropertyChanged);
            cmbTemperatureAndHumidity.DataBindings.Add(nameof(UltraComboEditor.Value),
                _bsReverberationTemplate, nameof(ReverberationTemplate.TemperatureAndHumidity), true,
                DataSourceUpdateMode.OnPropertyChanged);
            // The checkbox binds its Checked state instead of a Value.
            chkHasHardObjects.DataBindings.Add(nameof(UltraCheckEditor.Checked),
                _bsReverberationTemplate, nameof(ReverberationTemplate.HasHardObjects), true,
                DataSourceUpdateMode.OnPropertyChanged);
            numHardObjectsArea.DataBindings.Add(nameof(UltraComboEditor.Value),
                _bsReverberationTemplate, nameof(ReverberationTemplate.HardObjectsArea), true,
                DataSourceUpdateMode.OnPropertyChanged);
            cmbInteriorFinish.DataBindings.Add(nameof(UltraComboEditor.Value),
                _bsReverberationTemplate, nameof(ReverberationTemplate.InteriorFinish), true,
                DataSourceUpdateMode.OnPropertyChanged);
        }

        private void InitializeInteriorFinishMaterials()
        {
            // Only columns whose key contains "Name" stay visible; the last column stretches to
            // fill the width, and a click selects the whole row.
            grdInteriorFinish.DataSource = _bsInteriorFinishMaterials;
            grdInteriorFinish.DisplayLayout.Bands[0].ColHeadersVisible = false;
            grdInteriorFinish.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            grdInteriorFinish.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            grdInteriorFinish.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            foreach (UltraGridColumn column in grdInteriorFinish.DisplayLayout.Bands[0].Columns)
            {
                column.Hidden = !column.Key.Contains(nameof(Material.Name));
            }
        }

        private void InitializeExtraAbsorptionMaterials()
        {
            grdExtraAbsorption.DataSource = _bsExtraAbsorptionsMaterials;
            // The extra absorption editor is told to use its name and area fields; the interior
            // finish editor gets no such settings here.
            ctrExtraAbsorptionMaterial.PropertyNameIsUsed = true;
            ctrExtraAbsorptionMaterial.PropertyAreaIsUsed = true;
            grdExtraAbsorption.DisplayLayout.Bands[0].ColHeadersVisible = false;
            grdExtraAbsorption.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            grdExtraAbsorption.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            grdExtraAbsorption.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            foreach (UltraGridColumn column in grdExtraAbsorption.DisplayLayout.Bands[0].Columns)
            {
                column.Hidden = !column.Key.Contains(nameof(Material.Name));
            }
        }

        private void SubscribeToEvents()
        {
            // Each subscription has a matching removal in UnsubscribeFromEvents, which must be
            // kept in step.
            cmbAbsorptionRequirement.SelectionChanged += CmbAbsorptionRequirementSelectionChanged;
            cmbReverberationTimeRequirement.SelectionChanged += CmbReverberationTimeRequirementSelectionChanged;
            cmbInteriorFinish.SelectionChanged += CmbInteriorFinishDeterminedSelectionChanged;
            chkHasHardObjects.CheckedValueChanged += ChkHasHardObjectsCheckedValueChanged;
        }

        private void UnsubscribeFromEvents()
        {
            cmbAbsorptionRequirement.SelectionChanged -= CmbAbsorptionRequirementSelectionChanged;
            cmbReverberationTimeRequirement.SelectionChanged -= CmbReverberationTimeRequirementSelectionChanged;
            cmbInteriorFinish.SelectionChanged -= CmbInteriorFinishDeterminedSelectionChanged;
            chkHasHardObjects.CheckedValueChanged -= ChkHasHardObjectsCheckedValueChanged;
        }

        private void AbsorptionRequirementVisibility()
        {
            bool showControl = false;
            if (cmbAbsorptionRequirement.SelectedItem != null)
            {
                // The combo items carry enum names as strings, so "UserDefined" shows the value
                // editor and its unit, while "NoRequirement" or no selection hides both.
                showControl = ((string) cmbAbsorptionRequirement.SelectedItem.DataValue).Equals(AbsorptionRequirementType.UserDefined.ToString());
            }
            numAbsorptionRequirement.Visible = showControl;
            lblAbsorptionRequirementUnit.Visible = showControl;
        }

        private void ReverberationTimeRequirementVisibility()
        {
            bool showControl = false;
            if (cmbReverberationTimeRequirement.SelectedItem != null)
            {
                showControl = ((string) cmbReverberationTimeRequirement.SelectedItem.DataValue).Equals(ReverberationTimeRequirementType.UserDefined.ToString());
            }
            numReverberationTime.Visible = showControl;
            lblReverberationTimeRequirementUnit.Visible = showControl;
        }

        private void RoomPropertiesVisibility()
        {
            // Room properties appear only when at least one requirement is set.
            egbRoomProperties.Visible = HasRequirements;
        }

        private void ExtraAbsorptionVisibility()
        {
            egbExtraAbsorption.Visible = HasRequirements;
        }

        private void HasHardObjectsAreaVisibility()
        {
            // The area editor and its unit follow the checkbox directly.
            bool showControl = chkHasHardObjects.Checked;
            numHardObjectsArea.Visible = showControl;
            lblHardObjectsAreaUnit.Visible = showControl;
        }

        private void InteriorFinishVisibility()
        {
            bool showControl = false;
            if (cmbInteriorFinish.SelectedItem != null)
            {
                // The group is shown only for "SimpleByTemplate" and only when a requirement
                // exists; "DetailedAccordingFinishBuildingPart" or no selection hides it.
                showControl = ((string)cmbInteriorFinish.SelectedItem.DataValue).Equals(InteriorFinishType.SimpleByTemplate.ToString()) && HasRequirements;
            }
            egbInteriorFinish.Visible = showControl;
        }

        private void ExtraAbsorptionMaterialVisibility()
        {
            // Current of the extra absorption source, which follows the active grid row, gates
            // both the material editor and the buttons that need a selected material.
            bool hasCurrentAbsorption = _bsExtraAbsorptionsMaterials.Current != null;
            egbExtraAbsorptionMaterial.Visible = hasCurrentAbsorption;
            btnCopyAbsorption.Enabled = hasCurrentAbsorption;
            btnDeleteAbsorption.Enabled = hasCurrentAbsorption;
        }

        private bool HasRequirements
        {
            get
            {
                bool hasRequirements = false;
                // Both combos need a selection; the result is true if either is not
                // "NoRequirement". For example, absorption "NoRequirement" with reverberation
                // "UserDefined" gives true, both "NoRequirement" gives false, and either
                // unselected gives false.
                if (cmbAbsorptionRequirement.SelectedItem != null && cmbReverberationTimeRequirement.SelectedItem != null)
                {
                    hasRequirements =
                        !((string) cmbAbsorptionRequirement.SelectedItem.DataValue).Equals(AbsorptionRequirementType.NoRequirement.ToString()) ||
                        !((string) cmbReverberationTimeRequirement.SelectedItem.DataValue).Equals(ReverberationTimeRequirementType.NoRequirement.ToString());
                }
                return hasRequirements;
            }
        }

        private void ActivateAndSelectAbsorptionRow(UltraGridRow row)
        {
            if (row == null) return;
            // The active row and the selection are cleared first, so afterwards the given row is
            // the only selected row and the active one.
            grdExtraAbsorption.ActiveRow = null;
            grdExtraAbsorption.Selected.Rows.Clear();
            grdExtraAbsorption.ActiveRow = row;
            row.Selected = true;
        }

        private void AddToolTip(Control control, string toolTipText)
        {
            // GetUltraToolTip returns the tooltip settings the manager keeps for this control, and
            // they are filled in place.
            UltraToolTipInfo toolTipInfo = ultraToolTipManager.GetUltraToolTip(control);
            toolTipInfo.ToolTipText = toolTipText;
            toolTipInfo.ToolTipImage = ToolTipImage.Info;
            toolTipInfo.ToolTipTitle = string.Empty;
            toolTipInfo.Enabled = DefaultableBoolean.Default;
        }

        private void ActivateAndSelectInteriorFinishMaterial(UltraGridRow row)
        {
            // Unlike ActivateAndSelectAbsorptionRow, this does not clear rows that were selected
            // before.
            if (row == null) return;
            row.Activate();
            row.Selected = true;
        }

        private void ActivateAndSelectExtraAbsorptionMaterial(UltraGridRow row)
        {
            if (row == null) return;
            row.Activate();
            row.Selected = true;
        }
        #endregion
    }
}
