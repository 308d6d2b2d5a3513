/*
 * An editor view for one ProjectDataA. Assigning DataItem rebinds a single BindingSource, and the
 * two text boxes push edits straight back into the object's Text and Number properties as they
 * change. Label text and placement come from the control's resource file.
 */
using System.Windows.Forms;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.PluginMock1
{
    public class ProjectDataAControl : UserControl, IDataView
    {
        /// <summary>
        /// Stays null until the host assigns DataItem.
        /// </summary>
        private ProjectDataA _dataItem;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.TextBox textBoxText;
        private System.Windows.Forms.BindingSource projectDataABindingSource;
        private System.Windows.Forms.TextBox textBoxNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.ComponentModel.IContainer components = null;

        public ProjectDataAControl()
        {
            InitializeComponent();
        }

        public object DataItem
        {
            get  => _dataItem;
            set
            {
                // Assigning the same reference again returns early, so the binding source is not
                // reset.
                if ((object)_dataItem == value)
                    return;
                // Any value that is neither null nor a ProjectDataA makes this cast throw
                // InvalidCastException.
                _dataItem = (ProjectDataA)value;
                // With null, the source takes the type instead, so the bindings stay attached
                // while the fields are empty.
                projectDataABindingSource.DataSource = (object)_dataItem ?? typeof(ProjectDataA);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Size, position and label text come from resources through ApplyResources, not from code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectDataAControl));
            this.labelText = new System.Windows.Forms.Label();
            this.textBoxText = new System.Windows.Forms.TextBox();
            this.projectDataABindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.projectDataABindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // labelText
            // 
            resources.ApplyResources(this.labelText, "labelText");
            this.labelText.Name = "labelText";
            // 
            // textBoxText
            // 
            this.textBoxText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.projectDataABindingSource, "Text", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBoxText, "textBoxText");
            this.textBoxText.Name = "textBoxText";
            // 
            // projectDataABindingSource
            // 
            this.projectDataABindingSource.DataSource = typeof(ProjectDataA);
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.projectDataABindingSource, "Number", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBoxNumber, "textBoxNumber");
            this.textBoxNumber.Name = "textBoxNumber";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // ProjectDataAControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxText);
            this.Controls.Add(this.labelText);
            this.Name = "ProjectDataAControl";
            ((System.ComponentModel.ISupportInitialize)(this.projectDataABindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
