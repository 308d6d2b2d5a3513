using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library
{
    public partial class ChooseAlternativeForm : Form
    {
        /// <summary>
        /// initializes a new instance of a choose alternative form
        /// </summary>
        /// <param name="infoText">text shown above the combo box</param>
        /// <param name="item">item in use</param>
        /// <param name="alternativeItems">items from which to choose a replacing alternative</param>
        public ChooseAlternativeForm(string infoText, object item, System.Collections.IEnumerable alternativeItems)
        {
            // all windows designer support code
            InitializeComponent();
            
            // set info text to text shown above combobox
            if (!string.IsNullOrEmpty(infoText))
            {
                // An empty or null text keeps the label text from the form's resources.
                lblInfoText.Text = infoText;
            }

            cmbReplacingTemplate.Items.Clear();
            foreach (object alternative in alternativeItems)
            {
                // exclude the current item
                if (!alternative.Equals(item))
                {
                    cmbReplacingTemplate.Items.Add(alternative, ((Gardavik.NuoGui.DomainModel.Library.DomainObject.INamedObject)alternative).Name);
                }
            }

            // select the first item in the combo box per default
            cmbReplacingTemplate.SelectedIndex = 0;
        }

        /// <summary>
        /// clean-up any resources being used.
        /// </summary>
        /// <param name="disposing"><c>true</c> if managed resources should be disposed; otherwise, <c>false</c></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public object NewItem
        {
            // Null when nothing is selected; otherwise the alternative object itself, not its
            // name.
            get { return cmbReplacingTemplate.SelectedItem?.DataValue; }
        }
    }
}
