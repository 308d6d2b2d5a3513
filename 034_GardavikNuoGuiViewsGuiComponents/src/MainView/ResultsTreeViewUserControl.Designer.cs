namespace Gardavik.NuoGui.Views.GuiComponents.MainView
{
    partial class ResultsTreeViewUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsTreeViewUserControl));
            this.mainTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.imageListNodes = new System.Windows.Forms.ImageList();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.mainTree)).BeginInit();
            this.SuspendLayout();
            // 
            // mainTree
            // 
            resources.ApplyResources(this.mainTree, "mainTree");
            this.mainTree.HideSelection = false;
            this.mainTree.ImageList = this.imageListNodes;
            this.mainTree.Name = "mainTree";
            this.mainTree.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
            this.helpProvider1.SetShowHelp(this.mainTree, ((bool)(resources.GetObject("mainTree.ShowHelp"))));
            this.mainTree.AfterActivate += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.mainTree_AfterActivate);
            this.mainTree.AfterCheck += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.mainTree_AfterCheck);
            this.mainTree.AfterCollapse += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.mainTree_AfterCollapse);
            this.mainTree.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.mainTree_AfterExpand);
            // 
            // imageListNodes
            // 
            this.imageListNodes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListNodes.ImageStream")));
            this.imageListNodes.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListNodes.Images.SetKeyName(0, "folder.png");
            this.imageListNodes.Images.SetKeyName(1, "openfolder.png");
            this.imageListNodes.Images.SetKeyName(2, "file_new.png");
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ResultsTreeViewUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTree);
            this.Name = "ResultsTreeViewUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.mainTree)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinTree.UltraTree mainTree;
        private System.Windows.Forms.ImageList imageListNodes;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
