/*
 * Lets the user edit one surface's material, either as a predefined entry picked from a list or as
 * their own material with typed absorption coefficients. On load, the type list is filled from a
 * CSV file through MaterialReader, the two combo handlers are attached, and the layout is set for
 * the current input choice. Picking a type copies its six coefficients into the predefined
 * editors. CreateDataBindings ties every editor to the caller's BindingSource and keeps that
 * source so Dispose can detach its CurrentItemChanged handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Gardavik.Plugin.ReverberationTime.Model;
using Gardavik.Plugin.Common.Internal;

namespace Gardavik.Plugin.ReverberationTime.ViewControl
{
    /// <summary>
    /// Control to input the material, area and absorption coefficients of a surface.
    /// </summary>
    public partial class MaterialControl : UserControl
    {
        #region Fields

        /// <summary>
        /// Resolves the CSV next to the executing assembly; when the directory comes back null, the
        /// relative path is resolved against the process's current directory instead.
        /// </summary>
        private string MaterialFilePath
        {
            get
            {
                string currentAssemblyDirectoryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                if (currentAssemblyDirectoryPath == null)
                    return @"Resources\Materialen.csv";
                else
                    return Path.Combine(currentAssemblyDirectoryPath, @"Resources\Materialen.csv");
            }
        }

        /// <summary>
        /// Null until CreateDataBindings runs; Dispose checks for null before removing the handler.
        /// </summary>
        private BindingSource _bsMaterials;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Visibility of the control which edits the name of the material
        /// </summary>
        public bool PropertyNameIsUsed
        {
            // Write-only; the label and editor are always shown or hidden together.
            set
            {
                txtName.Visible = value;
                lblName.Visible = value;
            }
        }

        /// <summary>
        /// Visibility of the control which edits the area of the material
        /// </summary>
        public bool PropertyAreaIsUsed
        {
            // The unit label is toggled with the editor so it never stands alone in column 2 of
            // row 6.
            set
            {
                numArea.Visible = value;
                lblArea.Visible = value;
                lblAreaUnit.Visible = value;
            }
        }
        
        #endregion Properties

        #region Constructor

        /// <summary>
        /// Constructor for the MaterialControl class
        /// </summary>
        public MaterialControl()
        {
            this.InitializeComponent();

            // Both are hidden only at run time so the designer still shows every control; a host
            // must set them to true after construction to show them.
            if (!OperationInfoBase.IsInDesignMode)
            {
                PropertyNameIsUsed = false;
                PropertyAreaIsUsed = false;
            }
        }
        #endregion Constructor

        #region Event Handlers

        /// <summary>
        /// Called when the control is loaded.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The CSV read and the handler wiring are skipped in the designer. The list is filled
            // before the handlers are attached, and MaterialVisibility runs last because no
            // selection change fires just from loading.
            if (!OperationInfoBase.IsInDesignMode)
            {
                //Fill the combobox with the material types.
                this.FillMaterialTypeCombobox();
                this.SubscribeToEvents();
                this.MaterialVisibility();
            }
        }
        
        private void cmbMaterial_SelectionChanged(object sender, EventArgs e)
        {
            this.MaterialVisibility();
        }

        private void cmbType_SelectionChanged(object sender, EventArgs e)
        {
            // DataValue is the KeyValuePair added in FillMaterialTypeCombobox. Indexes 0 to 5 map
            // to 125 through 4000 Hz, so for example Value[3] feeds the 1000 Hz editor. An array
            // with fewer than six entries throws here.
            if (this.cmbType.SelectedItem?.DataValue != null)
            {
                KeyValuePair<string, double[]> keyVal = (KeyValuePair<string, double[]>)this.cmbType.SelectedItem.DataValue;
                this.numPreDefined125Hz.Value = keyVal.Value[0];
                this.numPreDefined250Hz.Value = keyVal.Value[1];
                this.numPreDefined500Hz.Value = keyVal.Value[2];
                this.numPreDefined1000Hz.Value = keyVal.Value[3];
                this.numPreDefined2000Hz.Value = keyVal.Value[4];
                this.numPreDefined4000Hz.Value = keyVal.Value[5];
            }

            // Refreshes the layout after a type change, because this handler alone does not see
            // input-choice changes.
            this.MaterialVisibility();
        }

        private void SubscribeToEvents()
        {
            this.cmbMaterialInputChoice.SelectionChanged += this.cmbMaterial_SelectionChanged;
            this.cmbType.SelectionChanged += this.cmbType_SelectionChanged;
        }

        /// <summary>
        /// Called from Dispose; removing a handler that was never added, as happens when OnLoad
        /// never ran, has no effect.
        /// </summary>
        private void UnsubscribeFromEvents()
        {
            this.cmbMaterialInputChoice.SelectionChanged -= this.cmbMaterial_SelectionChanged;
            this.cmbType.SelectionChanged -= this.cmbType_SelectionChanged;
        }

        #endregion Event Handlers

        #region Methods

        /// <summary>
        /// Method to determine which materials should be visible.
        /// </summary>
        private void MaterialVisibility()
        {
            // True only when the choice's DataValue is the string "PreDefinedMaterial", as set in
            // the designer list. With no selection the own-material layout is used, and a
            // non-string DataValue would make the cast throw.
            bool isVisible = false;
            if (this.cmbMaterialInputChoice.SelectedItem != null)
                isVisible = ((string)this.cmbMaterialInputChoice.SelectedItem.DataValue).Equals(MaterialInputChoiceType.PreDefinedMaterial.ToString());

            // Suspending layout batches the many visibility changes into one layout pass at the
            // end.
            this.SuspendLayout();
            lblType.Visible = isVisible;
            cmbType.Visible = isVisible;

            lblDescription.Visible = !isVisible;
            txtDescription.Visible = !isVisible;

            // The frequency labels head both coefficient rows, so they stay visible and are only
            // greyed out in predefined mode.
            lbl125Hz.Enabled = !isVisible;
            lbl250Hz.Enabled = !isVisible;
            lbl500Hz.Enabled = !isVisible;
            lbl1000Hz.Enabled = !isVisible;
            lbl2000Hz.Enabled = !isVisible;
            lbl4000Hz.Enabled = !isVisible;

            // Own and predefined editors share a column per band, in rows 1 and 2 of the
            // coefficient table; only one of the two rows is visible at a time.
            num125Hz.Visible = !isVisible;
            num250Hz.Visible = !isVisible;
            num500Hz.Visible = !isVisible;
            num1000Hz.Visible = !isVisible;
            num2000Hz.Visible = !isVisible;
            num4000Hz.Visible = !isVisible;

            numPreDefined125Hz.Visible = isVisible;
            numPreDefined250Hz.Visible = isVisible;
            numPreDefined500Hz.Visible = isVisible;
            numPreDefined1000Hz.Visible = isVisible;
            numPreDefined2000Hz.Visible = isVisible;
            numPreDefined4000Hz.Visible = isVisible;

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Method to fill the combobox with the material options. 
        /// </summary>
        private void FillMaterialTypeCombobox()
        {
            // Each entry is added with its key as display text, which is what the Text binding of
            // cmbType matches against; repeated keys become separate items.
            var reader = new MaterialReader();

            reader.MaterialFilePath = this.MaterialFilePath;

            var valueList = reader.ReadFromFile();
            foreach (var pair in valueList)
                this.cmbType.ValueList.ValueListItems.Add(pair, pair.Key);
        }

        /// <summary>
        /// Method to set the databindings of this uc.
        /// </summary>
        /// <param name="bsMaterials">The bindingsource containing the material.</param>
        public void CreateDataBindings(BindingSource bsMaterials)
        {
            // Every binding formats values and writes back on each property change, not on
            // validation. Calling this method twice on one control throws, because a control
            // property can hold only one binding.
            this.txtName.DataBindings.Add(new Binding("Value", bsMaterials, "Name", true, DataSourceUpdateMode.OnPropertyChanged));
            this.cmbMaterialInputChoice.DataBindings.Add(new Binding("Value", bsMaterials, "MaterialInputChoice", true, DataSourceUpdateMode.OnPropertyChanged));
            // Bound by Text rather than Value, so the model's Type selects an entry only when it
            // equals a displayed key; otherwise SelectedItem stays null.
            this.cmbType.DataBindings.Add(new Binding("Text", bsMaterials, "Type", true, DataSourceUpdateMode.OnPropertyChanged));
            this.txtDescription.DataBindings.Add(new Binding("Value", bsMaterials, "Description", true, DataSourceUpdateMode.OnPropertyChanged));
            this.num125Hz.DataBindings.Add(new Binding("Value", bsMaterials, "AbsorptionCoefficients125Hz", true, DataSourceUpdateMode.OnPropertyChanged));
            this.num250Hz.DataBindings.Add(new Binding("Value", bsMaterials, "AbsorptionCoefficients250Hz", true, DataSourceUpdateMode.OnPropertyChanged));
            this.num500Hz.DataBindings.Add(new Binding("Value", bsMaterials, "AbsorptionCoefficients500Hz", true, DataSourceUpdateMode.OnPropertyChanged));
            this.num1000Hz.DataBindings.Add(new Binding("Value", bsMaterials, "AbsorptionCoefficients1000Hz", true, DataSourceUpdateMode.OnPropertyChanged));
            this.num2000Hz.DataBindings.Add(new Binding("Value", bsMaterials, "AbsorptionCoefficients2000Hz", true, DataSourceUpdateMode.OnPropertyChanged));
            this.num4000Hz.DataBindings.Add(new Binding("Value", bsMaterials, "AbsorptionCoefficients4000Hz", true, DataSourceUpdateMode.OnPropertyChanged));
            this.numPreDefined125Hz.DataBindings.Add(new Binding("Value", bsMaterials, "PreDefinedAbsorptionCoefficients125Hz", true, DataSourceUpdateMode.OnPropertyChanged));
            this.numPreDefined250Hz.DataBindings.Add(new Binding("Value", bsMaterials, "PreDefinedAbsorptionCoefficients250Hz", true, DataSourceUpdateMode.OnPropertyChanged));
            this.numPreDefined500Hz.DataBindings.Add(new Binding("Value", bsMaterials, "PreDefinedAbsorptionCoefficients500Hz", true, DataSourceUpdateMode.OnPropertyChanged));
            this.numPreDefined1000Hz.DataBindings.Add(new Binding("Value", bsMaterials, "PreDefinedAbsorptionCoefficients1000Hz", true, DataSourceUpdateMode.OnPropertyChanged));
            this.numPreDefined2000Hz.DataBindings.Add(new Binding("Value", bsMaterials, "PreDefinedAbsorptionCoefficients2000Hz", true, DataSourceUpdateMode.OnPropertyChanged));
            this.numPreDefined4000Hz.DataBindings.Add(new Binding("Value", bsMaterials, "PreDefinedAbsorptionCoefficients4000Hz", true, DataSourceUpdateMode.OnPropertyChanged));
            this.numArea.DataBindings.Add(new Binding("Value", bsMaterials, "Area", true, DataSourceUpdateMode.OnPropertyChanged));

            // Kept so Dispose can remove the handler; if a second source were passed, only the
            // last one would be unhooked.
            _bsMaterials = bsMaterials;
            _bsMaterials.CurrentItemChanged += bsMaterials_CurrentItemChanged;
        }

        private void bsMaterials_CurrentItemChanged(object sender, EventArgs e)
        {
            // When the current item changes to a predefined material and its Type text matches no
            // list entry, the first material is selected. That raises cmbType_SelectionChanged,
            // which fills all six predefined coefficients. With an empty material list nothing is
            // selected.
            if(this.cmbType.SelectedItem == null && this.cmbType.ValueList.ValueListItems.Count > 0
                && this.cmbMaterialInputChoice.SelectedItem != null
                && MaterialInputChoiceType.PreDefinedMaterial.ToString().Equals(this.cmbMaterialInputChoice.SelectedItem.DataValue as string))
            {
                this.cmbType.SelectedIndex = 0;
            }
        }

        #endregion Methods
    }
}
