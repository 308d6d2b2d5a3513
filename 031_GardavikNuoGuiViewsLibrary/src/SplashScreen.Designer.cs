namespace Gardavik.NuoGui.Views.Library
{
  partial class SplashScreen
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreen));
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      this.ultraPictureBoxLogo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.ultraLabelVersion = new Infragistics.Win.Misc.UltraLabel();
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // ultraPictureBoxLogo
      // 
      this.ultraPictureBoxLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.ultraPictureBoxLogo.BackColor = System.Drawing.Color.Transparent;
      this.ultraPictureBoxLogo.BorderShadowColor = System.Drawing.Color.Empty;
      this.ultraPictureBoxLogo.Image = resources.GetObject("ultraPictureBoxLogo.Image");
      this.ultraPictureBoxLogo.ImageTransparentColor = System.Drawing.Color.White;
      this.ultraPictureBoxLogo.Location = new System.Drawing.Point(807, 15);
      this.ultraPictureBoxLogo.Margin = new System.Windows.Forms.Padding(3, 15, 30, 3);
      this.ultraPictureBoxLogo.Name = "ultraPictureBoxLogo";
      this.ultraPictureBoxLogo.Size = new System.Drawing.Size(179, 69);
      this.ultraPictureBoxLogo.TabIndex = 3;
      // 
      // ultraLabelVersion
      // 
      this.ultraLabelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      appearance1.BackColor = System.Drawing.Color.Transparent;
      appearance1.TextHAlignAsString = "Right";
      this.ultraLabelVersion.Appearance = appearance1;
      this.ultraLabelVersion.AutoSize = true;
      this.ultraLabelVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.ultraLabelVersion.Location = new System.Drawing.Point(812, 93);
      this.ultraLabelVersion.Margin = new System.Windows.Forms.Padding(3, 6, 30, 3);
      this.ultraLabelVersion.Name = "ultraLabelVersion";
      this.ultraLabelVersion.Size = new System.Drawing.Size(174, 19);
      this.ultraLabelVersion.TabIndex = 4;
      this.ultraLabelVersion.Text = "Elements versie x, x, x,x";
      // 
      // tableLayoutPanel
      // 
      this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
      this.tableLayoutPanel.ColumnCount = 2;
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel.Controls.Add(this.ultraPictureBoxLogo, 1, 0);
      this.tableLayoutPanel.Controls.Add(this.ultraLabelVersion, 1, 1);
      this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      this.tableLayoutPanel.RowCount = 3;
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableLayoutPanel.Size = new System.Drawing.Size(1016, 624);
      this.tableLayoutPanel.TabIndex = 5;
      // 
      // SplashScreen
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackgroundImage = global::Gardavik.NuoGui.Views.Library.Properties.Resources.Elements_background_1024x630;
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.ClientSize = new System.Drawing.Size(1016, 624);
      this.Controls.Add(this.tableLayoutPanel);
      this.DoubleBuffered = true;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SplashScreen";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Gardavik Elements";
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SplashScreenKeyDown);
      this.tableLayoutPanel.ResumeLayout(false);
      this.tableLayoutPanel.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxLogo;
    private Infragistics.Win.Misc.UltraLabel ultraLabelVersion;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
  }
}
