using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.Link
{
	public partial class Link2ViewUserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Link2ViewUserControl));
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.ultraToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			this.tblLink2View = new TableLayoutPanelExtended();
			this.cmbObjectItems = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.btnLink2View = new Infragistics.Win.Misc.UltraButton();
			this.tblLink2View.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbObjectItems)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Arrow Next.ico");
			// 
			// ultraToolTipManager
			// 
			this.ultraToolTipManager.ContainingControl = this;
			// 
			// tblLink2View
			// 
			this.tblLink2View.AutoSize = true;
			this.tblLink2View.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblLink2View.BackColor = System.Drawing.SystemColors.Highlight;
			this.tblLink2View.ColumnCount = 2;
			this.tblLink2View.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblLink2View.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tblLink2View.Controls.Add(this.cmbObjectItems, 0, 0);
			this.tblLink2View.Controls.Add(this.btnLink2View, 1, 0);
			this.tblLink2View.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblLink2View.Location = new System.Drawing.Point(0, 0);
			this.tblLink2View.Margin = new System.Windows.Forms.Padding(0);
			this.tblLink2View.Name = "tblLink2View";
			this.tblLink2View.RowCount = 1;
			this.tblLink2View.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tblLink2View.Size = new System.Drawing.Size(300, 27);
			this.tblLink2View.TabIndex = 2;
			// 
			// cmbObjectItems
			// 
			this.cmbObjectItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmbObjectItems.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.cmbObjectItems.Location = new System.Drawing.Point(3, 3);
			this.cmbObjectItems.Name = "cmbObjectItems";
			this.cmbObjectItems.DropDownListWidth = -1;
			this.cmbObjectItems.Size = new System.Drawing.Size(267, 21);
			this.cmbObjectItems.TabIndex = 0;
			// 
			// btnLink2View
			// 
			appearance6.BackColor = System.Drawing.SystemColors.Control;
			appearance6.Image = "Arrow Next.ico";
			appearance6.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance6.ImageVAlign = Infragistics.Win.VAlign.Middle;
			this.btnLink2View.Appearance = appearance6;
			this.btnLink2View.ImageList = this.imageList;
			this.btnLink2View.Location = new System.Drawing.Point(273, 0);
			this.btnLink2View.Margin = new System.Windows.Forms.Padding(0);
			this.btnLink2View.Name = "btnLink2View";
			this.btnLink2View.Size = new System.Drawing.Size(27, 27);
			this.btnLink2View.TabIndex = 1;
			// 
			// Link2ViewUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tblLink2View);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "Link2ViewUserControl";
			this.Size = new System.Drawing.Size(300, 27);
			this.tblLink2View.ResumeLayout(false);
			this.tblLink2View.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbObjectItems)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ImageList imageList;
	    private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager;
		private TableLayoutPanelExtended tblLink2View;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbObjectItems;
		private Infragistics.Win.Misc.UltraButton btnLink2View;
	}
}
