using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.NuoGui.Views.GuiComponents.Properties;

namespace Gardavik.NuoGui.Views.GuiComponents.CalculationControlPanel
{
    partial class CalculationControlUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CalculationControlUserControl));
            SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "CalculationControlUserControl";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
