namespace Gardavik.NuoGui.Views.Gui.ActivationView
{
  partial class LicenseDisclaimerUserControl
  {
    private System.ComponentModel.IContainer components = null;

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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseDisclaimerUserControl));
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      this.tblDisclaimers = new System.Windows.Forms.TableLayoutPanel();
      this.tblControl = new System.Windows.Forms.TableLayoutPanel();
      this.btnControl = new Infragistics.Win.Misc.UltraButton();
      this.btnGoToWebsiteControl = new Infragistics.Win.Misc.UltraButton();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
      this.picWarning = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
      this.tblSchool = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
      this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
      this.btnSchool = new Infragistics.Win.Misc.UltraButton();
      this.btnGoToWebsiteSchool = new Infragistics.Win.Misc.UltraButton();
      this.tblTrial = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
      this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
      this.btnTrial = new Infragistics.Win.Misc.UltraButton();
      this.btnGoToWebsiteTrial = new Infragistics.Win.Misc.UltraButton();
      this.tblDemo = new System.Windows.Forms.TableLayoutPanel();
      this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
      this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraPictureBox3 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
      this.btnLaunchDemo = new Infragistics.Win.Misc.UltraButton();
      this.btnActivateOldStyle = new Infragistics.Win.Misc.UltraButton();
      this.btnGoToWebsiteDemo = new Infragistics.Win.Misc.UltraButton();
      this.btnActivateNewStyle = new Infragistics.Win.Misc.UltraButton();
      this.tblDemoEmail = new System.Windows.Forms.TableLayoutPanel();
      this.txtEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.ultraLabel34 = new Infragistics.Win.Misc.UltraLabel();
      this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
      this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
      this.tblDisclaimers.SuspendLayout();
      this.tblControl.SuspendLayout();
      this.tableLayoutPanel1.SuspendLayout();
      this.tblSchool.SuspendLayout();
      this.tableLayoutPanel2.SuspendLayout();
      this.tblTrial.SuspendLayout();
      this.tableLayoutPanel3.SuspendLayout();
      this.tblDemo.SuspendLayout();
      this.tableLayoutPanel4.SuspendLayout();
      this.tblDemoEmail.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).BeginInit();
      this.SuspendLayout();
      // 
      // tblDisclaimers
      // 
      resources.ApplyResources(this.tblDisclaimers, "tblDisclaimers");
      this.tblDisclaimers.Controls.Add(this.tblControl, 0, 3);
      this.tblDisclaimers.Controls.Add(this.tblSchool, 0, 2);
      this.tblDisclaimers.Controls.Add(this.tblTrial, 0, 1);
      this.tblDisclaimers.Controls.Add(this.tblDemo, 0, 0);
      this.tblDisclaimers.Controls.Add(this.tblDemoEmail, 0, 5);
      this.tblDisclaimers.Name = "tblDisclaimers";
      // 
      // tblControl
      // 
      resources.ApplyResources(this.tblControl, "tblControl");
      this.tblControl.Controls.Add(this.btnControl, 0, 1);
      this.tblControl.Controls.Add(this.btnGoToWebsiteControl, 1, 1);
      this.tblControl.Controls.Add(this.tableLayoutPanel1, 0, 0);
      this.tblControl.Name = "tblControl";
      // 
      // btnControl
      // 
      resources.ApplyResources(this.btnControl, "btnControl");
      this.btnControl.Name = "btnControl";
      this.btnControl.Click += new System.EventHandler(this.BtnLaunchClick);
      // 
      // btnGoToWebsiteControl
      // 
      resources.ApplyResources(this.btnGoToWebsiteControl, "btnGoToWebsiteControl");
      this.btnGoToWebsiteControl.Name = "btnGoToWebsiteControl";
      this.btnGoToWebsiteControl.Click += new System.EventHandler(this.BtnGoToWebsiteClick);
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tblControl.SetColumnSpan(this.tableLayoutPanel1, 2);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel32, 0, 7);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel6, 0, 6);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel5, 0, 5);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel4, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.picWarning, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel1, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel2, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel3, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.ultraLabel31, 0, 3);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // ultraLabel32
      // 
      resources.ApplyResources(this.ultraLabel32, "ultraLabel32");
      this.tableLayoutPanel1.SetColumnSpan(this.ultraLabel32, 2);
      this.ultraLabel32.Name = "ultraLabel32";
      // 
      // ultraLabel6
      // 
      resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
      this.tableLayoutPanel1.SetColumnSpan(this.ultraLabel6, 2);
      this.ultraLabel6.Name = "ultraLabel6";
      // 
      // ultraLabel5
      // 
      resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
      this.tableLayoutPanel1.SetColumnSpan(this.ultraLabel5, 2);
      this.ultraLabel5.Name = "ultraLabel5";
      // 
      // ultraLabel4
      // 
      resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
      this.tableLayoutPanel1.SetColumnSpan(this.ultraLabel4, 2);
      this.ultraLabel4.Name = "ultraLabel4";
      // 
      // picWarning
      // 
      resources.ApplyResources(this.picWarning, "picWarning");
      this.picWarning.AllowDrop = true;
      this.picWarning.BorderShadowColor = System.Drawing.Color.Empty;
      this.picWarning.Image = resources.GetObject("picWarning.Image");
      this.picWarning.Name = "picWarning";
      this.tableLayoutPanel1.SetRowSpan(this.picWarning, 2);
      // 
      // ultraLabel1
      // 
      resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
      this.ultraLabel1.Name = "ultraLabel1";
      // 
      // ultraLabel2
      // 
      resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
      this.ultraLabel2.Name = "ultraLabel2";
      // 
      // ultraLabel3
      // 
      resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
      this.tableLayoutPanel1.SetColumnSpan(this.ultraLabel3, 2);
      this.ultraLabel3.Name = "ultraLabel3";
      // 
      // ultraLabel31
      // 
      resources.ApplyResources(this.ultraLabel31, "ultraLabel31");
      this.tableLayoutPanel1.SetColumnSpan(this.ultraLabel31, 2);
      this.ultraLabel31.Name = "ultraLabel31";
      // 
      // tblSchool
      // 
      resources.ApplyResources(this.tblSchool, "tblSchool");
      this.tblSchool.Controls.Add(this.tableLayoutPanel2, 0, 0);
      this.tblSchool.Controls.Add(this.btnSchool, 0, 1);
      this.tblSchool.Controls.Add(this.btnGoToWebsiteSchool, 1, 1);
      this.tblSchool.Name = "tblSchool";
      // 
      // tableLayoutPanel2
      // 
      resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
      this.tblSchool.SetColumnSpan(this.tableLayoutPanel2, 2);
      this.tableLayoutPanel2.Controls.Add(this.ultraLabel30, 0, 7);
      this.tableLayoutPanel2.Controls.Add(this.ultraLabel7, 0, 6);
      this.tableLayoutPanel2.Controls.Add(this.ultraLabel9, 0, 5);
      this.tableLayoutPanel2.Controls.Add(this.ultraPictureBox1, 0, 0);
      this.tableLayoutPanel2.Controls.Add(this.ultraLabel10, 1, 0);
      this.tableLayoutPanel2.Controls.Add(this.ultraLabel11, 1, 1);
      this.tableLayoutPanel2.Controls.Add(this.ultraLabel12, 0, 3);
      this.tableLayoutPanel2.Controls.Add(this.ultraLabel28, 0, 2);
      this.tableLayoutPanel2.Controls.Add(this.ultraLabel29, 0, 4);
      this.tableLayoutPanel2.Name = "tableLayoutPanel2";
      // 
      // ultraLabel30
      // 
      resources.ApplyResources(this.ultraLabel30, "ultraLabel30");
      this.tableLayoutPanel2.SetColumnSpan(this.ultraLabel30, 2);
      this.ultraLabel30.Name = "ultraLabel30";
      // 
      // ultraLabel7
      // 
      resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
      this.tableLayoutPanel2.SetColumnSpan(this.ultraLabel7, 2);
      this.ultraLabel7.Name = "ultraLabel7";
      // 
      // ultraLabel9
      // 
      resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
      this.tableLayoutPanel2.SetColumnSpan(this.ultraLabel9, 2);
      this.ultraLabel9.Name = "ultraLabel9";
      // 
      // ultraPictureBox1
      // 
      resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
      this.ultraPictureBox1.AllowDrop = true;
      this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
      this.ultraPictureBox1.Image = resources.GetObject("ultraPictureBox1.Image");
      this.ultraPictureBox1.Name = "ultraPictureBox1";
      this.tableLayoutPanel2.SetRowSpan(this.ultraPictureBox1, 2);
      // 
      // ultraLabel10
      // 
      resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
      this.ultraLabel10.Name = "ultraLabel10";
      // 
      // ultraLabel11
      // 
      resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
      this.ultraLabel11.Name = "ultraLabel11";
      // 
      // ultraLabel12
      // 
      resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
      this.tableLayoutPanel2.SetColumnSpan(this.ultraLabel12, 2);
      this.ultraLabel12.Name = "ultraLabel12";
      // 
      // ultraLabel28
      // 
      resources.ApplyResources(this.ultraLabel28, "ultraLabel28");
      this.tableLayoutPanel2.SetColumnSpan(this.ultraLabel28, 2);
      this.ultraLabel28.Name = "ultraLabel28";
      // 
      // ultraLabel29
      // 
      resources.ApplyResources(this.ultraLabel29, "ultraLabel29");
      this.tableLayoutPanel2.SetColumnSpan(this.ultraLabel29, 2);
      this.ultraLabel29.Name = "ultraLabel29";
      // 
      // btnSchool
      // 
      resources.ApplyResources(this.btnSchool, "btnSchool");
      this.btnSchool.Name = "btnSchool";
      this.btnSchool.Click += new System.EventHandler(this.BtnLaunchClick);
      // 
      // btnGoToWebsiteSchool
      // 
      resources.ApplyResources(this.btnGoToWebsiteSchool, "btnGoToWebsiteSchool");
      this.btnGoToWebsiteSchool.Name = "btnGoToWebsiteSchool";
      this.btnGoToWebsiteSchool.Click += new System.EventHandler(this.BtnGoToWebsiteClick);
      // 
      // tblTrial
      // 
      resources.ApplyResources(this.tblTrial, "tblTrial");
      this.tblTrial.Controls.Add(this.tableLayoutPanel3, 0, 0);
      this.tblTrial.Controls.Add(this.btnTrial, 0, 1);
      this.tblTrial.Controls.Add(this.btnGoToWebsiteTrial, 1, 1);
      this.tblTrial.Name = "tblTrial";
      // 
      // tableLayoutPanel3
      // 
      resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
      this.tblTrial.SetColumnSpan(this.tableLayoutPanel3, 2);
      this.tableLayoutPanel3.Controls.Add(this.ultraLabel27, 0, 7);
      this.tableLayoutPanel3.Controls.Add(this.ultraLabel8, 0, 6);
      this.tableLayoutPanel3.Controls.Add(this.ultraLabel13, 0, 5);
      this.tableLayoutPanel3.Controls.Add(this.ultraPictureBox2, 0, 0);
      this.tableLayoutPanel3.Controls.Add(this.ultraLabel14, 1, 0);
      this.tableLayoutPanel3.Controls.Add(this.ultraLabel15, 1, 1);
      this.tableLayoutPanel3.Controls.Add(this.ultraLabel16, 0, 2);
      this.tableLayoutPanel3.Controls.Add(this.ultraLabel25, 0, 3);
      this.tableLayoutPanel3.Controls.Add(this.ultraLabel26, 0, 4);
      this.tableLayoutPanel3.Name = "tableLayoutPanel3";
      // 
      // ultraLabel27
      // 
      resources.ApplyResources(this.ultraLabel27, "ultraLabel27");
      this.tableLayoutPanel3.SetColumnSpan(this.ultraLabel27, 2);
      this.ultraLabel27.Name = "ultraLabel27";
      // 
      // ultraLabel8
      // 
      resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
      this.tableLayoutPanel3.SetColumnSpan(this.ultraLabel8, 2);
      this.ultraLabel8.Name = "ultraLabel8";
      // 
      // ultraLabel13
      // 
      resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
      this.tableLayoutPanel3.SetColumnSpan(this.ultraLabel13, 2);
      this.ultraLabel13.Name = "ultraLabel13";
      // 
      // ultraPictureBox2
      // 
      resources.ApplyResources(this.ultraPictureBox2, "ultraPictureBox2");
      this.ultraPictureBox2.AllowDrop = true;
      this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
      this.ultraPictureBox2.Image = resources.GetObject("ultraPictureBox2.Image");
      this.ultraPictureBox2.Name = "ultraPictureBox2";
      this.tableLayoutPanel3.SetRowSpan(this.ultraPictureBox2, 2);
      // 
      // ultraLabel14
      // 
      resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
      this.ultraLabel14.Name = "ultraLabel14";
      // 
      // ultraLabel15
      // 
      resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
      this.ultraLabel15.Name = "ultraLabel15";
      // 
      // ultraLabel16
      // 
      resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
      this.tableLayoutPanel3.SetColumnSpan(this.ultraLabel16, 2);
      this.ultraLabel16.Name = "ultraLabel16";
      // 
      // ultraLabel25
      // 
      resources.ApplyResources(this.ultraLabel25, "ultraLabel25");
      this.tableLayoutPanel3.SetColumnSpan(this.ultraLabel25, 2);
      this.ultraLabel25.Name = "ultraLabel25";
      // 
      // ultraLabel26
      // 
      resources.ApplyResources(this.ultraLabel26, "ultraLabel26");
      this.tableLayoutPanel3.SetColumnSpan(this.ultraLabel26, 2);
      this.ultraLabel26.Name = "ultraLabel26";
      // 
      // btnTrial
      // 
      resources.ApplyResources(this.btnTrial, "btnTrial");
      this.btnTrial.Name = "btnTrial";
      this.btnTrial.Click += new System.EventHandler(this.BtnLaunchClick);
      // 
      // btnGoToWebsiteTrial
      // 
      resources.ApplyResources(this.btnGoToWebsiteTrial, "btnGoToWebsiteTrial");
      this.btnGoToWebsiteTrial.Name = "btnGoToWebsiteTrial";
      this.btnGoToWebsiteTrial.Click += new System.EventHandler(this.BtnGoToWebsiteClick);
      // 
      // tblDemo
      // 
      resources.ApplyResources(this.tblDemo, "tblDemo");
      this.tblDemo.Controls.Add(this.tableLayoutPanel4, 0, 0);
      this.tblDemo.Controls.Add(this.btnLaunchDemo, 0, 1);
      this.tblDemo.Controls.Add(this.btnActivateOldStyle, 1, 1);
      this.tblDemo.Controls.Add(this.btnGoToWebsiteDemo, 3, 1);
      this.tblDemo.Controls.Add(this.btnActivateNewStyle, 2, 1);
      this.tblDemo.Name = "tblDemo";
      // 
      // tableLayoutPanel4
      // 
      resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
      this.tblDemo.SetColumnSpan(this.tableLayoutPanel4, 4);
      this.tableLayoutPanel4.Controls.Add(this.ultraLabel23, 0, 6);
      this.tableLayoutPanel4.Controls.Add(this.ultraLabel17, 0, 5);
      this.tableLayoutPanel4.Controls.Add(this.ultraLabel18, 0, 4);
      this.tableLayoutPanel4.Controls.Add(this.ultraLabel19, 0, 3);
      this.tableLayoutPanel4.Controls.Add(this.ultraPictureBox3, 0, 0);
      this.tableLayoutPanel4.Controls.Add(this.ultraLabel20, 1, 0);
      this.tableLayoutPanel4.Controls.Add(this.ultraLabel21, 1, 1);
      this.tableLayoutPanel4.Controls.Add(this.ultraLabel22, 0, 2);
      this.tableLayoutPanel4.Controls.Add(this.ultraLabel24, 0, 7);
      this.tableLayoutPanel4.Name = "tableLayoutPanel4";
      // 
      // ultraLabel23
      // 
      resources.ApplyResources(this.ultraLabel23, "ultraLabel23");
      this.tableLayoutPanel4.SetColumnSpan(this.ultraLabel23, 2);
      this.ultraLabel23.Name = "ultraLabel23";
      // 
      // ultraLabel17
      // 
      resources.ApplyResources(this.ultraLabel17, "ultraLabel17");
      this.tableLayoutPanel4.SetColumnSpan(this.ultraLabel17, 2);
      this.ultraLabel17.Name = "ultraLabel17";
      // 
      // ultraLabel18
      // 
      resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
      this.tableLayoutPanel4.SetColumnSpan(this.ultraLabel18, 2);
      this.ultraLabel18.Name = "ultraLabel18";
      // 
      // ultraLabel19
      // 
      resources.ApplyResources(this.ultraLabel19, "ultraLabel19");
      this.tableLayoutPanel4.SetColumnSpan(this.ultraLabel19, 2);
      this.ultraLabel19.Name = "ultraLabel19";
      // 
      // ultraPictureBox3
      // 
      resources.ApplyResources(this.ultraPictureBox3, "ultraPictureBox3");
      this.ultraPictureBox3.AllowDrop = true;
      this.ultraPictureBox3.BorderShadowColor = System.Drawing.Color.Empty;
      this.ultraPictureBox3.Image = resources.GetObject("ultraPictureBox3.Image");
      this.ultraPictureBox3.Name = "ultraPictureBox3";
      this.tableLayoutPanel4.SetRowSpan(this.ultraPictureBox3, 2);
      // 
      // ultraLabel20
      // 
      resources.ApplyResources(this.ultraLabel20, "ultraLabel20");
      this.ultraLabel20.Name = "ultraLabel20";
      // 
      // ultraLabel21
      // 
      resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
      this.ultraLabel21.Name = "ultraLabel21";
      // 
      // ultraLabel22
      // 
      resources.ApplyResources(this.ultraLabel22, "ultraLabel22");
      this.tableLayoutPanel4.SetColumnSpan(this.ultraLabel22, 2);
      this.ultraLabel22.Name = "ultraLabel22";
      // 
      // ultraLabel24
      // 
      resources.ApplyResources(this.ultraLabel24, "ultraLabel24");
      this.tableLayoutPanel4.SetColumnSpan(this.ultraLabel24, 2);
      this.ultraLabel24.Name = "ultraLabel24";
      // 
      // btnLaunchDemo
      // 
      resources.ApplyResources(this.btnLaunchDemo, "btnLaunchDemo");
      this.btnLaunchDemo.Name = "btnLaunchDemo";
      this.btnLaunchDemo.Click += new System.EventHandler(this.BtnStartAsDemoClick);
      // 
      // btnActivateOldStyle
      // 
      resources.ApplyResources(this.btnActivateOldStyle, "btnActivateOldStyle");
      this.btnActivateOldStyle.Name = "btnActivateOldStyle";
      this.btnActivateOldStyle.Click += new System.EventHandler(this.BtnActivateOldStyleClick);
      // 
      // btnGoToWebsiteDemo
      // 
      resources.ApplyResources(this.btnGoToWebsiteDemo, "btnGoToWebsiteDemo");
      this.btnGoToWebsiteDemo.Name = "btnGoToWebsiteDemo";
      this.btnGoToWebsiteDemo.Click += new System.EventHandler(this.BtnGoToWebsiteClick);
      // 
      // btnActivateNewStyle
      // 
      resources.ApplyResources(this.btnActivateNewStyle, "btnActivateNewStyle");
      this.btnActivateNewStyle.Name = "btnActivateNewStyle";
      this.btnActivateNewStyle.Click += new System.EventHandler(this.BtnActivateNewStyleClick);
      // 
      // tblDemoEmail
      // 
      resources.ApplyResources(this.tblDemoEmail, "tblDemoEmail");
      this.tblDemoEmail.Controls.Add(this.txtEmail, 1, 1);
      this.tblDemoEmail.Controls.Add(this.ultraLabel34, 0, 1);
      this.tblDemoEmail.Controls.Add(this.ultraButton1, 0, 2);
      this.tblDemoEmail.Controls.Add(this.ultraLabel33, 1, 0);
      this.tblDemoEmail.Name = "tblDemoEmail";
      // 
      // txtEmail
      // 
      resources.ApplyResources(this.txtEmail, "txtEmail");
      this.txtEmail.Name = "txtEmail";
      // 
      // ultraLabel34
      // 
      resources.ApplyResources(this.ultraLabel34, "ultraLabel34");
      this.ultraLabel34.Name = "ultraLabel34";
      // 
      // ultraButton1
      // 
      resources.ApplyResources(this.ultraButton1, "ultraButton1");
      this.tblDemoEmail.SetColumnSpan(this.ultraButton1, 3);
      this.ultraButton1.Name = "ultraButton1";
      this.ultraButton1.Click += new System.EventHandler(this.BtnStartDemoClick);
      // 
      // ultraLabel33
      // 
      resources.ApplyResources(this.ultraLabel33, "ultraLabel33");
      resources.ApplyResources(appearance2, "appearance2");
      this.ultraLabel33.Appearance = appearance2;
      this.ultraLabel33.Name = "ultraLabel33";
      // 
      // LicenseDisclaimerUserControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tblDisclaimers);
      this.Name = "LicenseDisclaimerUserControl";
      this.tblDisclaimers.ResumeLayout(false);
      this.tblControl.ResumeLayout(false);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.tblSchool.ResumeLayout(false);
      this.tableLayoutPanel2.ResumeLayout(false);
      this.tableLayoutPanel2.PerformLayout();
      this.tblTrial.ResumeLayout(false);
      this.tableLayoutPanel3.ResumeLayout(false);
      this.tableLayoutPanel3.PerformLayout();
      this.tblDemo.ResumeLayout(false);
      this.tableLayoutPanel4.ResumeLayout(false);
      this.tableLayoutPanel4.PerformLayout();
      this.tblDemoEmail.ResumeLayout(false);
      this.tblDemoEmail.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.txtEmail)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.TableLayoutPanel tblDisclaimers;
    private System.Windows.Forms.TableLayoutPanel tblDemo;
    private Infragistics.Win.Misc.UltraButton btnLaunchDemo;
    private Infragistics.Win.Misc.UltraButton btnActivateOldStyle;
    private Infragistics.Win.Misc.UltraButton btnGoToWebsiteDemo;
    private System.Windows.Forms.TableLayoutPanel tblTrial;
    private Infragistics.Win.Misc.UltraButton btnTrial;
    private Infragistics.Win.Misc.UltraButton btnGoToWebsiteTrial;
    private System.Windows.Forms.TableLayoutPanel tblSchool;
    private Infragistics.Win.Misc.UltraButton btnSchool;
    private Infragistics.Win.Misc.UltraButton btnGoToWebsiteSchool;
    private System.Windows.Forms.TableLayoutPanel tblControl;
    private Infragistics.Win.Misc.UltraButton btnControl;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private Infragistics.Win.UltraWinEditors.UltraPictureBox picWarning;
    private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel2;
    private Infragistics.Win.Misc.UltraButton btnGoToWebsiteControl;
    private Infragistics.Win.Misc.UltraLabel ultraLabel6;
    private Infragistics.Win.Misc.UltraLabel ultraLabel5;
    private Infragistics.Win.Misc.UltraLabel ultraLabel4;
    private Infragistics.Win.Misc.UltraLabel ultraLabel3;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
    private Infragistics.Win.Misc.UltraLabel ultraLabel7;
    private Infragistics.Win.Misc.UltraLabel ultraLabel9;
    private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
    private Infragistics.Win.Misc.UltraLabel ultraLabel10;
    private Infragistics.Win.Misc.UltraLabel ultraLabel11;
    private Infragistics.Win.Misc.UltraLabel ultraLabel12;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
    private Infragistics.Win.Misc.UltraLabel ultraLabel8;
    private Infragistics.Win.Misc.UltraLabel ultraLabel13;
    private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox2;
    private Infragistics.Win.Misc.UltraLabel ultraLabel14;
    private Infragistics.Win.Misc.UltraLabel ultraLabel15;
    private Infragistics.Win.Misc.UltraLabel ultraLabel16;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
    private Infragistics.Win.Misc.UltraLabel ultraLabel17;
    private Infragistics.Win.Misc.UltraLabel ultraLabel18;
    private Infragistics.Win.Misc.UltraLabel ultraLabel19;
    private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox3;
    private Infragistics.Win.Misc.UltraLabel ultraLabel20;
    private Infragistics.Win.Misc.UltraLabel ultraLabel21;
    private Infragistics.Win.Misc.UltraLabel ultraLabel22;
    private Infragistics.Win.Misc.UltraLabel ultraLabel23;
    private Infragistics.Win.Misc.UltraLabel ultraLabel24;
    private Infragistics.Win.Misc.UltraLabel ultraLabel32;
    private Infragistics.Win.Misc.UltraLabel ultraLabel31;
    private Infragistics.Win.Misc.UltraLabel ultraLabel30;
    private Infragistics.Win.Misc.UltraLabel ultraLabel28;
    private Infragistics.Win.Misc.UltraLabel ultraLabel29;
    private Infragistics.Win.Misc.UltraLabel ultraLabel27;
    private Infragistics.Win.Misc.UltraLabel ultraLabel25;
    private Infragistics.Win.Misc.UltraLabel ultraLabel26;
    private System.Windows.Forms.TableLayoutPanel tblDemoEmail;
    private Infragistics.Win.Misc.UltraLabel ultraLabel33;
    private Infragistics.Win.Misc.UltraLabel ultraLabel34;
    private Infragistics.Win.Misc.UltraButton ultraButton1;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor txtEmail;
    private Infragistics.Win.Misc.UltraButton btnActivateNewStyle;
  }
}
