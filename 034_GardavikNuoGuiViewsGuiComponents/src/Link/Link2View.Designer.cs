namespace Gardavik.NuoGui.Views.GuiComponents.Link
{
    partial class Link2View
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Link2View));
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.tblLink2View = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.btnLink2View = new Infragistics.Win.Misc.UltraButton();
            this.tblBorder = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.cmbObjectItems = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tblLink2View.SuspendLayout();
            this.tblBorder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbObjectItems)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Elements2_Next_24x24-32.png");
            this.imageList.Images.SetKeyName(1, "Errors_24x24-32.png");
            // 
            // ultraToolTipManager
            // 
            this.ultraToolTipManager.ContainingControl = this;
            // 
            // tblLink2View
            // 
            this.tblLink2View.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblLink2View.AutoSize = true;
            this.tblLink2View.ColumnCount = 2;
            this.tblLink2View.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLink2View.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLink2View.Controls.Add(this.btnLink2View, 1, 0);
            this.tblLink2View.Controls.Add(this.tblBorder, 0, 0);
            this.tblLink2View.Location = new System.Drawing.Point(0, 0);
            this.tblLink2View.Margin = new System.Windows.Forms.Padding(0);
            this.tblLink2View.Name = "tblLink2View";
            this.tblLink2View.RowCount = 1;
            this.tblLink2View.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLink2View.Size = new System.Drawing.Size(259, 32);
            this.tblLink2View.TabIndex = 0;
            // 
            // btnLink2View
            // 
            appearance.Image = "Elements2_Next_24x24-32.png";
            this.btnLink2View.Appearance = appearance;
            this.btnLink2View.AutoSize = true;
            this.btnLink2View.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLink2View.ImageList = this.imageList;
            this.btnLink2View.Location = new System.Drawing.Point(230, 3);
            this.btnLink2View.Name = "btnLink2View";
            this.btnLink2View.Size = new System.Drawing.Size(26, 26);
            this.btnLink2View.TabIndex = 1;
            this.btnLink2View.Click += new System.EventHandler(this.BtnLink2ObjectClick);
            // 
            // tblBorder
            // 
            this.tblBorder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tblBorder.AutoSize = true;
            this.tblBorder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblBorder.BackColor = System.Drawing.SystemColors.Highlight;
            this.tblBorder.ColumnCount = 1;
            this.tblBorder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblBorder.Controls.Add(this.cmbObjectItems, 0, 0);
            this.tblBorder.Location = new System.Drawing.Point(2, 2);
            this.tblBorder.Margin = new System.Windows.Forms.Padding(2, 2, 0, 0);
            this.tblBorder.Name = "tblBorder";
            this.tblBorder.RowCount = 1;
            this.tblBorder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblBorder.Size = new System.Drawing.Size(225, 27);
            this.tblBorder.TabIndex = 0;
            // 
            // cmbObjectItems
            // 
            this.cmbObjectItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbObjectItems.DropDownListWidth = -1;
            this.cmbObjectItems.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbObjectItems.Location = new System.Drawing.Point(3, 3);
            this.cmbObjectItems.Name = "cmbObjectItems";
            this.cmbObjectItems.Size = new System.Drawing.Size(219, 21);
            this.cmbObjectItems.TabIndex = 0;
            this.cmbObjectItems.SelectionChangeCommitted += new System.EventHandler(this.CmbObjectItemsSelectionChangeCommitted);
            this.cmbObjectItems.ValueChanged += new System.EventHandler(this.CmbObjectItemsValueChanged);
            // 
            // Link2View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblLink2View);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "Link2View";
            this.Size = new System.Drawing.Size(259, 32);
            this.tblLink2View.ResumeLayout(false);
            this.tblLink2View.PerformLayout();
            this.tblBorder.ResumeLayout(false);
            this.tblBorder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbObjectItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbObjectItems;

        /* float panel with the lin button*/
        private Infragistics.Win.Misc.UltraButton btnLink2View;
        private System.Windows.Forms.ImageList imageList;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
        private Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel tblBorder;
        private Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel tblLink2View;
    }
}
