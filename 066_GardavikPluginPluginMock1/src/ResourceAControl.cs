/*
 * An editor view for one ResourceA. Setting DataItem rebinds the BindingSource, and the single
 * text box writes edits to Text as they are typed. Layout comes from the control's resources, and
 * the background is transparent.
 */
using System.Windows.Forms;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.PluginMock1
{
    public class ResourceAControl : UserControl, IDataView
    {
        private ResourceA _dataItem;
        private System.Windows.Forms.Label labelText;
        private System.Windows.Forms.TextBox textBoxText;
        private System.Windows.Forms.BindingSource resourceABindingSource;
        private System.ComponentModel.IContainer components = null;

        public ResourceAControl()
        {
            InitializeComponent();
        }

        public object DataItem
        {
            get => _dataItem;
            set
            {
                // Reassigning the same instance does nothing, so the binding is not reset.
                if ((object)_dataItem == value)
                    return;
                _dataItem = (ResourceA)value;
                // A value that is not a ResourceA fails the cast; null binds the type, so the
                // field stays empty.
                resourceABindingSource.DataSource = (object)_dataItem ?? typeof(ResourceA);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceAControl));
            this.labelText = new System.Windows.Forms.Label();
            this.textBoxText = new System.Windows.Forms.TextBox();
            this.resourceABindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.resourceABindingSource)).BeginInit();
            this.SuspendLayout();
            //
            // labelText
            //
            resources.ApplyResources(this.labelText, "labelText");
            this.labelText.Name = "labelText";
            //
            // textBoxText
            //
            resources.ApplyResources(this.textBoxText, "textBoxText");
            this.textBoxText.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.resourceABindingSource, "Text", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBoxText.Name = "textBoxText";
            //
            // resourceABindingSource
            //
            this.resourceABindingSource.DataSource = typeof(ResourceA);
            //
            // ResourceAControl
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.textBoxText);
            this.Controls.Add(this.labelText);
            this.Name = "ResourceAControl";
            ((System.ComponentModel.ISupportInitialize)(this.resourceABindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
