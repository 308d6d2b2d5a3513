/*
 * Dialog for deleting a template that can offer another template to replace it. The caller passes
 * the template and the full list, optionally sets ReplacementType, texts and bindings, and reads
 * ReplaceTemplate and NewItem for the user's choice. ReplacementType decides which replacement
 * controls are shown. The checkbox and the type together decide whether the combo is enabled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Components;

namespace Gardavik.NuoGui.Views.Library
{
    public partial class DeleteTemplateForm : Form
    {
        private ReplacementType replacementType;

        public DeleteTemplateForm(NamedDomainObject templateItem, IBindingList templates)
        {
            InitializeComponent();
            cmbReplacingTemplate.Items.Clear();
            foreach (object template in templates)
            {
                // Excludes the template being deleted, compared by Equals, so it cannot be offered
                // as its own replacement.
                if (!template.Equals(templateItem))
                    cmbReplacingTemplate.Items.Add(template, ((NamedDomainObject)template).Name);
            }
            // Preselects the first remaining template so NewItem has a value even if the user
            // changes nothing.
            cmbReplacingTemplate.SelectedIndex = 0;
            UpdateControls();
        }

        public bool ReplaceTemplate
        {
            get { return chkUseReplacingTemplate.Checked; }
        }

        public NamedDomainObject NewItem
        {
            get
            {
                // Returns null when nothing is selected; otherwise it returns the selected item's
                // DataValue, which the constructor set to the template object itself.
                if (cmbReplacingTemplate.SelectedItem == null)
                    return null;
                return (NamedDomainObject)cmbReplacingTemplate.SelectedItem.DataValue;
            }
        }

        public string InfoText
        {
            get { return lblInfoText.Text; }
            set { lblInfoText.Text = value; }
        }

        public string CheckboxText
        {
            get { return chkUseReplacingTemplate.Text; }
            set { chkUseReplacingTemplate.Text = value; }
        }

        public ReplacementType ReplacementType
        {
            get { return replacementType; }
            set
            {
                replacementType = value;
                // Setting the type refreshes visibility and enabled state right away.
                UpdateControls();
            }
        }

        public void SetListBindings(object dataSource, string dataMember)
        {
            ControlsHelper.AddBindings(cmbReplacingTemplate, dataSource, dataMember, true);
        }

        private void UpdateControls()
        {
            // The combo is usable whenever replacement is forced, or when the checkbox is checked;
            // under NoReplace it is hidden in any case.
            cmbReplacingTemplate.Enabled = ReplacementType == ReplacementType.ForceReplace || chkUseReplacingTemplate.Checked;
            switch (ReplacementType)
            {
                case ReplacementType.NoReplace:
                    chkUseReplacingTemplate.Visible = false;
                    lblReplaceItem.Visible = false;
                    cmbReplacingTemplate.Visible = false;
                    break;
                case ReplacementType.OptionalReplace:
                    chkUseReplacingTemplate.Visible = true;
                    lblReplaceItem.Visible = false;
                    cmbReplacingTemplate.Visible = true;
                    break;
                case ReplacementType.ForceReplace:
                    chkUseReplacingTemplate.Visible = false;
                    lblReplaceItem.Visible = true;
                    cmbReplacingTemplate.Visible = true;
                    break;
                default:
                    // Any ReplacementType value other than the three handled ones throws.
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void ultraCheckEditor1_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }
    }
}
