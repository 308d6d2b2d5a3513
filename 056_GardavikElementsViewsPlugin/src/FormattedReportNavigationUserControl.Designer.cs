namespace Gardavik.Elements.Views.Plugin
{
    partial class FormattedReportNavigationUserControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            this.ultraTreeNavigation = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeNavigation)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTreeNavigation
            // 
            this.ultraTreeNavigation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTreeNavigation.HideSelection = false;
            this.ultraTreeNavigation.Location = new System.Drawing.Point(0, 0);
            this.ultraTreeNavigation.Name = "ultraTreeNavigation";
            _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.None;
            this.ultraTreeNavigation.Override = _override1;
            this.ultraTreeNavigation.Size = new System.Drawing.Size(340, 559);
            this.ultraTreeNavigation.TabIndex = 1;
            this.ultraTreeNavigation.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.UltraTreeNavigationOnAfterSelect);
            // 
            // FormattedReportNavigationUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraTreeNavigation);
            this.Name = "FormattedReportNavigationUserControl";
            this.Size = new System.Drawing.Size(358, 553);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTreeNavigation)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinTree.UltraTree ultraTreeNavigation;
    }
}
