using Gardavik.Elements.Views.Plugin.Properties;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// Form which is visible when editing a plugin
    /// </summary>
    sealed partial class ModuleAppliedAspectForm
    {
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleAppliedAspectForm));
            this.moduleAspectUserControl = new Gardavik.Elements.Views.Plugin.ModuleAspectUserControl();
            this.SuspendLayout();
            // 
            // moduleAspectUserControl
            // 
            this.moduleAspectUserControl.AspectControl = null;
            resources.ApplyResources(this.moduleAspectUserControl, "moduleAspectUserControl");
            this.moduleAspectUserControl.Name = "moduleAspectUserControl";
            // 
            // ModuleAppliedAspectForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.moduleAspectUserControl);
            this.Name = "ModuleAppliedAspectForm";
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private ModuleAspectUserControl moduleAspectUserControl;

    }
}
