namespace Gardavik.NuoGui.Views.Library.ValueGrid
{
    partial class ValueGridYearInputUserControl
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValueGridYearInputUserControl));
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.UctrlValueGridYear = new ValueGridUserControlYear();
            this.uneYear = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblYear = new Infragistics.Win.Misc.UltraLabel();
            this.lblJuly = new Infragistics.Win.Misc.UltraLabel();
            this.lblSeptember = new Infragistics.Win.Misc.UltraLabel();
            this.lblAugust = new Infragistics.Win.Misc.UltraLabel();
            this.lblJune = new Infragistics.Win.Misc.UltraLabel();
            this.lblMay = new Infragistics.Win.Misc.UltraLabel();
            this.lblApril = new Infragistics.Win.Misc.UltraLabel();
            this.lblMarch = new Infragistics.Win.Misc.UltraLabel();
            this.lblFebruary = new Infragistics.Win.Misc.UltraLabel();
            this.lblJanuary = new Infragistics.Win.Misc.UltraLabel();
            this.lblNovember = new Infragistics.Win.Misc.UltraLabel();
            this.lblDecember = new Infragistics.Win.Misc.UltraLabel();
            this.lblOktober = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.uneYear)).BeginInit();
            this.SuspendLayout();
            // 
            // UctrlValueGridYear
            // 
            this.UctrlValueGridYear.AccessibleDescription = null;
            this.UctrlValueGridYear.AccessibleName = null;
            resources.ApplyResources(this.UctrlValueGridYear, "UctrlValueGridYear");
            this.UctrlValueGridYear.BackgroundImage = null;
            this.UctrlValueGridYear.Font = null;
            this.UctrlValueGridYear.Name = "UctrlValueGridYear";
            this.UctrlValueGridYear.ReadOnly = false;
            this.UctrlValueGridYear.StartValue = 1;
            this.UctrlValueGridYear.Year = 1900;
            // 
            // uneYear
            // 
            this.uneYear.AccessibleDescription = null;
            this.uneYear.AccessibleName = null;
            resources.ApplyResources(this.uneYear, "uneYear");
            this.uneYear.BackgroundImage = null;
            this.uneYear.Font = null;
            this.uneYear.MaskInput = "nnnn";
            this.uneYear.MinValue = 1900;
            this.uneYear.Name = "uneYear";
            this.uneYear.Value = 1964;
            this.uneYear.ValueChanged += new System.EventHandler(this.uneYear_ValueChanged);
            // 
            // lblYear
            // 
            this.lblYear.AccessibleDescription = null;
            this.lblYear.AccessibleName = null;
            resources.ApplyResources(this.lblYear, "lblYear");
            this.lblYear.BackgroundImage = null;
            this.lblYear.Font = null;
            this.lblYear.Name = "lblYear";
            // 
            // lblJuly
            // 
            this.lblJuly.AccessibleDescription = null;
            this.lblJuly.AccessibleName = null;
            resources.ApplyResources(this.lblJuly, "lblJuly");
            resources.ApplyResources(appearance10, "appearance10");
            resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
            appearance10.ForceApplyResources = "FontData|";
            this.lblJuly.Appearance = appearance10;
            this.lblJuly.BackgroundImage = null;
            this.lblJuly.Font = null;
            this.lblJuly.Name = "lblJuly";
            this.lblJuly.Tag = "July";
            // 
            // lblSeptember
            // 
            this.lblSeptember.AccessibleDescription = null;
            this.lblSeptember.AccessibleName = null;
            resources.ApplyResources(this.lblSeptember, "lblSeptember");
            resources.ApplyResources(appearance11, "appearance11");
            resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
            appearance11.ForceApplyResources = "FontData|";
            this.lblSeptember.Appearance = appearance11;
            this.lblSeptember.BackgroundImage = null;
            this.lblSeptember.Font = null;
            this.lblSeptember.Name = "lblSeptember";
            this.lblSeptember.Tag = "September";
            // 
            // lblAugust
            // 
            this.lblAugust.AccessibleDescription = null;
            this.lblAugust.AccessibleName = null;
            resources.ApplyResources(this.lblAugust, "lblAugust");
            resources.ApplyResources(appearance12, "appearance12");
            resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
            appearance12.ForceApplyResources = "FontData|";
            this.lblAugust.Appearance = appearance12;
            this.lblAugust.BackgroundImage = null;
            this.lblAugust.Font = null;
            this.lblAugust.Name = "lblAugust";
            this.lblAugust.Tag = "August";
            // 
            // lblJune
            // 
            this.lblJune.AccessibleDescription = null;
            this.lblJune.AccessibleName = null;
            resources.ApplyResources(this.lblJune, "lblJune");
            resources.ApplyResources(appearance4, "appearance4");
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            appearance4.ForceApplyResources = "FontData|";
            this.lblJune.Appearance = appearance4;
            this.lblJune.BackgroundImage = null;
            this.lblJune.Font = null;
            this.lblJune.Name = "lblJune";
            this.lblJune.Tag = "June";
            // 
            // lblMay
            // 
            this.lblMay.AccessibleDescription = null;
            this.lblMay.AccessibleName = null;
            resources.ApplyResources(this.lblMay, "lblMay");
            resources.ApplyResources(appearance5, "appearance5");
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            appearance5.ForceApplyResources = "FontData|";
            this.lblMay.Appearance = appearance5;
            this.lblMay.BackgroundImage = null;
            this.lblMay.Font = null;
            this.lblMay.Name = "lblMay";
            this.lblMay.Tag = "May";
            // 
            // lblApril
            // 
            this.lblApril.AccessibleDescription = null;
            this.lblApril.AccessibleName = null;
            resources.ApplyResources(this.lblApril, "lblApril");
            resources.ApplyResources(appearance6, "appearance6");
            resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
            appearance6.ForceApplyResources = "FontData|";
            this.lblApril.Appearance = appearance6;
            this.lblApril.BackgroundImage = null;
            this.lblApril.Font = null;
            this.lblApril.Name = "lblApril";
            this.lblApril.Tag = "April";
            // 
            // lblMarch
            // 
            this.lblMarch.AccessibleDescription = null;
            this.lblMarch.AccessibleName = null;
            resources.ApplyResources(this.lblMarch, "lblMarch");
            resources.ApplyResources(appearance7, "appearance7");
            resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
            appearance7.ForceApplyResources = "FontData|";
            this.lblMarch.Appearance = appearance7;
            this.lblMarch.BackgroundImage = null;
            this.lblMarch.Font = null;
            this.lblMarch.Name = "lblMarch";
            this.lblMarch.Tag = "March";
            // 
            // lblFebruary
            // 
            this.lblFebruary.AccessibleDescription = null;
            this.lblFebruary.AccessibleName = null;
            resources.ApplyResources(this.lblFebruary, "lblFebruary");
            resources.ApplyResources(appearance8, "appearance8");
            resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
            appearance8.ForceApplyResources = "FontData|";
            this.lblFebruary.Appearance = appearance8;
            this.lblFebruary.BackgroundImage = null;
            this.lblFebruary.Font = null;
            this.lblFebruary.Name = "lblFebruary";
            this.lblFebruary.Tag = "February";
            // 
            // lblJanuary
            // 
            this.lblJanuary.AccessibleDescription = null;
            this.lblJanuary.AccessibleName = null;
            resources.ApplyResources(this.lblJanuary, "lblJanuary");
            resources.ApplyResources(appearance9, "appearance9");
            resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
            appearance9.ForceApplyResources = "FontData|";
            this.lblJanuary.Appearance = appearance9;
            this.lblJanuary.BackgroundImage = null;
            this.lblJanuary.Font = null;
            this.lblJanuary.Name = "lblJanuary";
            this.lblJanuary.Tag = "January";
            // 
            // lblNovember
            // 
            this.lblNovember.AccessibleDescription = null;
            this.lblNovember.AccessibleName = null;
            resources.ApplyResources(this.lblNovember, "lblNovember");
            resources.ApplyResources(appearance3, "appearance3");
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            appearance3.ForceApplyResources = "FontData|";
            this.lblNovember.Appearance = appearance3;
            this.lblNovember.BackgroundImage = null;
            this.lblNovember.Font = null;
            this.lblNovember.Name = "lblNovember";
            this.lblNovember.Tag = "November";
            // 
            // lblDecember
            // 
            this.lblDecember.AccessibleDescription = null;
            this.lblDecember.AccessibleName = null;
            resources.ApplyResources(this.lblDecember, "lblDecember");
            resources.ApplyResources(appearance2, "appearance2");
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            appearance2.ForceApplyResources = "FontData|";
            this.lblDecember.Appearance = appearance2;
            this.lblDecember.BackgroundImage = null;
            this.lblDecember.Font = null;
            this.lblDecember.Name = "lblDecember";
            this.lblDecember.Tag = "December";
            // 
            // lblOktober
            // 
            this.lblOktober.AccessibleDescription = null;
            this.lblOktober.AccessibleName = null;
            resources.ApplyResources(this.lblOktober, "lblOktober");
            resources.ApplyResources(appearance1, "appearance1");
            resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
            appearance1.ForceApplyResources = "FontData|";
            this.lblOktober.Appearance = appearance1;
            this.lblOktober.BackgroundImage = null;
            this.lblOktober.Font = null;
            this.lblOktober.Name = "lblOktober";
            this.lblOktober.Tag = "Oktober";
            // 
            // ValueGridYearInputUserControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.lblOktober);
            this.Controls.Add(this.lblDecember);
            this.Controls.Add(this.lblJuly);
            this.Controls.Add(this.lblNovember);
            this.Controls.Add(this.lblSeptember);
            this.Controls.Add(this.lblAugust);
            this.Controls.Add(this.lblJune);
            this.Controls.Add(this.lblMay);
            this.Controls.Add(this.lblApril);
            this.Controls.Add(this.lblMarch);
            this.Controls.Add(this.lblFebruary);
            this.Controls.Add(this.lblJanuary);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.uneYear);
            this.Controls.Add(this.UctrlValueGridYear);
            this.Font = null;
            this.Name = "ValueGridYearInputUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.uneYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ValueGridUserControlYear UctrlValueGridYear;
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor uneYear;
        private Infragistics.Win.Misc.UltraLabel lblYear;
        private Infragistics.Win.Misc.UltraLabel lblJuly;
        private Infragistics.Win.Misc.UltraLabel lblSeptember;
        private Infragistics.Win.Misc.UltraLabel lblAugust;
        private Infragistics.Win.Misc.UltraLabel lblJune;
        private Infragistics.Win.Misc.UltraLabel lblMay;
        private Infragistics.Win.Misc.UltraLabel lblApril;
        private Infragistics.Win.Misc.UltraLabel lblMarch;
        private Infragistics.Win.Misc.UltraLabel lblFebruary;
        private Infragistics.Win.Misc.UltraLabel lblJanuary;
        private Infragistics.Win.Misc.UltraLabel lblNovember;
        private Infragistics.Win.Misc.UltraLabel lblDecember;
        private Infragistics.Win.Misc.UltraLabel lblOktober;
    }
}
