namespace Gardavik.NuoGui.Wizards.IFCImport.WizardPages
{
    using Gardavik.NuoGui.Wizards.Library;

    partial class UctrlWizardStep4Preview
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep4Preview));
            this.treeviewImport = new Infragistics.Win.UltraWinTree.UltraTree();
            this.pnlIFCViewHolder = new Infragistics.Win.Misc.UltraPanel();
            this.ultraSplitter2 = new Infragistics.Win.Misc.UltraSplitter();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.treeviewImport)).BeginInit();
            this.pnlIFCViewHolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // treeviewImport
            // 
            resources.ApplyResources(this.treeviewImport, "treeviewImport");
            this.treeviewImport.FullRowSelect = true;
            this.helpProvider1.SetHelpKeyword(this.treeviewImport, resources.GetString("treeviewImport.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.treeviewImport, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("treeviewImport.HelpNavigator"))));
            this.treeviewImport.Name = "treeviewImport";
            this.treeviewImport.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.Block;
            this.helpProvider1.SetShowHelp(this.treeviewImport, ((bool)(resources.GetObject("treeviewImport.ShowHelp"))));
            this.treeviewImport.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.TreeviewImportAfterSelect);
            this.treeviewImport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TreeviewImportMouseUp);
            // 
            // pnlIFCViewHolder
            // 
            resources.ApplyResources(this.pnlIFCViewHolder, "pnlIFCViewHolder");
            this.pnlIFCViewHolder.Name = "pnlIFCViewHolder";
            // 
            // ultraSplitter2
            // 
            resources.ApplyResources(this.ultraSplitter2, "ultraSplitter2");
            this.ultraSplitter2.Name = "ultraSplitter2";
            this.ultraSplitter2.RestoreExtent = 265;
            // 
            // UctrlWizardStep4Preview
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ultraSplitter2);
            this.Controls.Add(this.pnlIFCViewHolder);
            this.Controls.Add(this.treeviewImport);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UctrlWizardStep4Preview";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.treeviewImport)).EndInit();
            this.pnlIFCViewHolder.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTree.UltraTree treeviewImport;
        private Infragistics.Win.Misc.UltraPanel pnlIFCViewHolder;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter2;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
