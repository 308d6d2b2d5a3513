using Infragistics.Win.UltraWinTree;

namespace Gardavik.NuoGui.Views.Library.ProjectChooser
{
    partial class ProjectsBuildingsTreeUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UltraTree treProjectsBuildings;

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
            this.treProjectsBuildings = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this.treProjectsBuildings)).BeginInit();
            this.SuspendLayout();
            // 
            // treProjectsBuildings
            // 
            this.treProjectsBuildings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treProjectsBuildings.Location = new System.Drawing.Point(0, 0);
            this.treProjectsBuildings.Name = "treProjectsBuildings";
            this.treProjectsBuildings.Size = new System.Drawing.Size(133, 110);
            this.treProjectsBuildings.TabIndex = 0;
            this.treProjectsBuildings.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.treProjectsBuildings_AfterCheck);
            // 
            // ProjectsBuildingsTreeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treProjectsBuildings);
            this.Name = "ProjectsBuildingsTreeUserControl";
            this.Size = new System.Drawing.Size(133, 110);
            ((System.ComponentModel.ISupportInitialize)(this.treProjectsBuildings)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
