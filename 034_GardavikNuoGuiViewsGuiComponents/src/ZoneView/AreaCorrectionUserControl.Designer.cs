using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.ZoneView
{
    partial class AreaCorrectionUserControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AreaCorrectionUserControl));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.pnlUnderlineAbove = new Infragistics.Win.Misc.UltraPanel();
            this.pnlUnderlineUnder = new Infragistics.Win.Misc.UltraPanel();
            this.tblAreaCorrection = new TableLayoutPanelExtended();
            this.lblAreaCorrectionMinPlus = new Infragistics.Win.Misc.UltraLabel();
            this.lblAreaVentilationMin = new Infragistics.Win.Misc.UltraLabel();
            this.lblAreaEnvelopeWallMin = new Infragistics.Win.Misc.UltraLabel();
            this.lblAreaInsideWallMin = new Infragistics.Win.Misc.UltraLabel();
            this.uneAreaSpecified = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneAreaCorrectionDelta = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneCalculatedArea = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneAreaVentilation = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneAreaInsideWall = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneAreaEnvelopeWall = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneCalculatedAreaCentreToCentre = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblAreaCorrectionUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblCalculatedAreaUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblAreaVentilationUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblAreaInsideWallUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblAreaEnvelopeWallUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblAreaCorrection = new Infragistics.Win.Misc.UltraLabel();
            this.lblCalculatedAreaCentreToCentreUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblAreaSpecifiedUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblCalculatedArea = new Infragistics.Win.Misc.UltraLabel();
            this.lblAreaEnvelopeWall = new Infragistics.Win.Misc.UltraLabel();
            this.lblAreaVentilation = new Infragistics.Win.Misc.UltraLabel();
            this.lblAreaInsideWall = new Infragistics.Win.Misc.UltraLabel();
            this.lblCalculatedAreaCentreToCentre = new Infragistics.Win.Misc.UltraLabel();
            this.chkAreaSpecified = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.pnlUnderlineAbove.SuspendLayout();
            this.pnlUnderlineUnder.SuspendLayout();
            this.tblAreaCorrection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneAreaSpecified)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAreaCorrectionDelta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCalculatedArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAreaVentilation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAreaInsideWall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAreaEnvelopeWall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCalculatedAreaCentreToCentre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAreaSpecified)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlUnderlineAbove
            // 
            appearance4.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
            resources.ApplyResources(appearance4, "appearance4");
            appearance4.ForceApplyResources = "FontData|";
            this.pnlUnderlineAbove.Appearance = appearance4;
            this.helpProvider1.SetShowHelp(this.pnlUnderlineAbove.ClientArea, ((bool)(resources.GetObject("pnlUnderlineAbove.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.pnlUnderlineAbove, "pnlUnderlineAbove");
            this.pnlUnderlineAbove.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlUnderlineAbove.Name = "pnlUnderlineAbove";
            this.helpProvider1.SetShowHelp(this.pnlUnderlineAbove, ((bool)(resources.GetObject("pnlUnderlineAbove.ShowHelp"))));
            // 
            // pnlUnderlineUnder
            // 
            appearance5.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.ForceApplyResources = "FontData|";
            this.pnlUnderlineUnder.Appearance = appearance5;
            this.helpProvider1.SetShowHelp(this.pnlUnderlineUnder.ClientArea, ((bool)(resources.GetObject("pnlUnderlineUnder.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.pnlUnderlineUnder, "pnlUnderlineUnder");
            this.pnlUnderlineUnder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlUnderlineUnder.Name = "pnlUnderlineUnder";
            this.helpProvider1.SetShowHelp(this.pnlUnderlineUnder, ((bool)(resources.GetObject("pnlUnderlineUnder.ShowHelp"))));
            // 
            // tblAreaCorrection
            // 
            resources.ApplyResources(this.tblAreaCorrection, "tblAreaCorrection");
            // After the table's resources: Mono keeps a span in the table's settings, which its LayoutSettings entry replaces.
            this.tblAreaCorrection.SetColumnSpan(this.pnlUnderlineAbove, 3);
            this.tblAreaCorrection.SetColumnSpan(this.pnlUnderlineUnder, 3);
            this.tblAreaCorrection.Controls.Add(this.lblAreaCorrectionMinPlus, 1, 6);
            this.tblAreaCorrection.Controls.Add(this.lblAreaVentilationMin, 1, 3);
            this.tblAreaCorrection.Controls.Add(this.lblAreaEnvelopeWallMin, 1, 1);
            this.tblAreaCorrection.Controls.Add(this.lblAreaInsideWallMin, 1, 2);
            this.tblAreaCorrection.Controls.Add(this.pnlUnderlineAbove, 1, 4);
            this.tblAreaCorrection.Controls.Add(this.uneAreaSpecified, 2, 8);
            this.tblAreaCorrection.Controls.Add(this.uneAreaCorrectionDelta, 2, 6);
            this.tblAreaCorrection.Controls.Add(this.uneCalculatedArea, 2, 5);
            this.tblAreaCorrection.Controls.Add(this.uneAreaVentilation, 2, 3);
            this.tblAreaCorrection.Controls.Add(this.uneAreaInsideWall, 2, 2);
            this.tblAreaCorrection.Controls.Add(this.uneAreaEnvelopeWall, 2, 1);
            this.tblAreaCorrection.Controls.Add(this.uneCalculatedAreaCentreToCentre, 2, 0);
            this.tblAreaCorrection.Controls.Add(this.lblAreaCorrectionUnit, 3, 6);
            this.tblAreaCorrection.Controls.Add(this.lblCalculatedAreaUnit, 3, 5);
            this.tblAreaCorrection.Controls.Add(this.lblAreaVentilationUnit, 3, 3);
            this.tblAreaCorrection.Controls.Add(this.lblAreaInsideWallUnit, 3, 2);
            this.tblAreaCorrection.Controls.Add(this.lblAreaEnvelopeWallUnit, 3, 1);
            this.tblAreaCorrection.Controls.Add(this.lblAreaCorrection, 0, 6);
            this.tblAreaCorrection.Controls.Add(this.lblCalculatedAreaCentreToCentreUnit, 3, 0);
            this.tblAreaCorrection.Controls.Add(this.lblAreaSpecifiedUnit, 3, 8);
            this.tblAreaCorrection.Controls.Add(this.lblCalculatedArea, 0, 5);
            this.tblAreaCorrection.Controls.Add(this.lblAreaEnvelopeWall, 0, 1);
            this.tblAreaCorrection.Controls.Add(this.lblAreaVentilation, 0, 3);
            this.tblAreaCorrection.Controls.Add(this.lblAreaInsideWall, 0, 2);
            this.tblAreaCorrection.Controls.Add(this.lblCalculatedAreaCentreToCentre, 0, 0);
            this.tblAreaCorrection.Controls.Add(this.chkAreaSpecified, 0, 8);
            this.tblAreaCorrection.Controls.Add(this.pnlUnderlineUnder, 1, 7);
            this.helpProvider1.SetHelpKeyword(this.tblAreaCorrection, resources.GetString("tblAreaCorrection.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblAreaCorrection, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblAreaCorrection.HelpNavigator"))));
            this.tblAreaCorrection.Name = "tblAreaCorrection";
            this.helpProvider1.SetShowHelp(this.tblAreaCorrection, ((bool)(resources.GetObject("tblAreaCorrection.ShowHelp"))));
            // 
            // lblAreaCorrectionMinPlus
            // 
            resources.ApplyResources(this.lblAreaCorrectionMinPlus, "lblAreaCorrectionMinPlus");
            this.lblAreaCorrectionMinPlus.Name = "lblAreaCorrectionMinPlus";
            this.helpProvider1.SetShowHelp(this.lblAreaCorrectionMinPlus, ((bool)(resources.GetObject("lblAreaCorrectionMinPlus.ShowHelp"))));
            // 
            // lblAreaVentilationMin
            // 
            resources.ApplyResources(this.lblAreaVentilationMin, "lblAreaVentilationMin");
            this.lblAreaVentilationMin.Name = "lblAreaVentilationMin";
            this.helpProvider1.SetShowHelp(this.lblAreaVentilationMin, ((bool)(resources.GetObject("lblAreaVentilationMin.ShowHelp"))));
            // 
            // lblAreaEnvelopeWallMin
            // 
            resources.ApplyResources(this.lblAreaEnvelopeWallMin, "lblAreaEnvelopeWallMin");
            this.lblAreaEnvelopeWallMin.Name = "lblAreaEnvelopeWallMin";
            this.helpProvider1.SetShowHelp(this.lblAreaEnvelopeWallMin, ((bool)(resources.GetObject("lblAreaEnvelopeWallMin.ShowHelp"))));
            // 
            // lblAreaInsideWallMin
            // 
            resources.ApplyResources(this.lblAreaInsideWallMin, "lblAreaInsideWallMin");
            this.lblAreaInsideWallMin.Name = "lblAreaInsideWallMin";
            this.helpProvider1.SetShowHelp(this.lblAreaInsideWallMin, ((bool)(resources.GetObject("lblAreaInsideWallMin.ShowHelp"))));
            // 
            // uneAreaSpecified
            // 
            this.helpProvider1.SetHelpKeyword(this.uneAreaSpecified, resources.GetString("uneAreaSpecified.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneAreaSpecified, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAreaSpecified.HelpNavigator"))));
            resources.ApplyResources(this.uneAreaSpecified, "uneAreaSpecified");
            this.uneAreaSpecified.MaskInput = "nnnnnnn.n";
            this.uneAreaSpecified.MaxValue = ((object)(999999.90000000002));
            this.uneAreaSpecified.MinValue = 0;
            this.uneAreaSpecified.Name = "uneAreaSpecified";
            this.uneAreaSpecified.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneAreaSpecified.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneAreaSpecified, ((bool)(resources.GetObject("uneAreaSpecified.ShowHelp"))));
            this.uneAreaSpecified.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneAreaSpecified.ValueChanged += new System.EventHandler(this.UneAreaSpecifiedOnValueChanged);
            // 
            // uneAreaCorrectionDelta
            // 
            resources.ApplyResources(this.uneAreaCorrectionDelta, "uneAreaCorrectionDelta");
            this.helpProvider1.SetHelpKeyword(this.uneAreaCorrectionDelta, resources.GetString("uneAreaCorrectionDelta.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneAreaCorrectionDelta, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAreaCorrectionDelta.HelpNavigator"))));
            this.uneAreaCorrectionDelta.MaskInput = "-nnnnnnn.n";
            this.uneAreaCorrectionDelta.MaxValue = ((object)(999999.90000000002));
            this.uneAreaCorrectionDelta.MinValue = ((object)(-999999.90000000002));
            this.uneAreaCorrectionDelta.Name = "uneAreaCorrectionDelta";
            this.uneAreaCorrectionDelta.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneAreaCorrectionDelta.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneAreaCorrectionDelta, ((bool)(resources.GetObject("uneAreaCorrectionDelta.ShowHelp"))));
            this.uneAreaCorrectionDelta.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneCalculatedArea
            // 
            resources.ApplyResources(this.uneCalculatedArea, "uneCalculatedArea");
            this.helpProvider1.SetHelpKeyword(this.uneCalculatedArea, resources.GetString("uneCalculatedArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCalculatedArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCalculatedArea.HelpNavigator"))));
            this.uneCalculatedArea.MaskInput = "nnnnnnn.n";
            this.uneCalculatedArea.MaxValue = ((object)(999999.90000000002));
            this.uneCalculatedArea.MinValue = 0;
            this.uneCalculatedArea.Name = "uneCalculatedArea";
            this.uneCalculatedArea.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCalculatedArea.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCalculatedArea, ((bool)(resources.GetObject("uneCalculatedArea.ShowHelp"))));
            this.uneCalculatedArea.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneAreaVentilation
            // 
            resources.ApplyResources(this.uneAreaVentilation, "uneAreaVentilation");
            this.helpProvider1.SetHelpKeyword(this.uneAreaVentilation, resources.GetString("uneAreaVentilation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneAreaVentilation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAreaVentilation.HelpNavigator"))));
            this.uneAreaVentilation.MaskInput = "nnnnnnn.n";
            this.uneAreaVentilation.MaxValue = ((object)(999999.90000000002));
            this.uneAreaVentilation.MinValue = 0;
            this.uneAreaVentilation.Name = "uneAreaVentilation";
            this.uneAreaVentilation.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneAreaVentilation.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneAreaVentilation, ((bool)(resources.GetObject("uneAreaVentilation.ShowHelp"))));
            this.uneAreaVentilation.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneAreaInsideWall
            // 
            resources.ApplyResources(this.uneAreaInsideWall, "uneAreaInsideWall");
            this.helpProvider1.SetHelpKeyword(this.uneAreaInsideWall, resources.GetString("uneAreaInsideWall.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneAreaInsideWall, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAreaInsideWall.HelpNavigator"))));
            this.uneAreaInsideWall.MaskInput = "nnnnnnn.n";
            this.uneAreaInsideWall.MaxValue = ((object)(999999.90000000002));
            this.uneAreaInsideWall.MinValue = 0;
            this.uneAreaInsideWall.Name = "uneAreaInsideWall";
            this.uneAreaInsideWall.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneAreaInsideWall.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneAreaInsideWall, ((bool)(resources.GetObject("uneAreaInsideWall.ShowHelp"))));
            this.uneAreaInsideWall.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneAreaEnvelopeWall
            // 
            resources.ApplyResources(this.uneAreaEnvelopeWall, "uneAreaEnvelopeWall");
            this.helpProvider1.SetHelpKeyword(this.uneAreaEnvelopeWall, resources.GetString("uneAreaEnvelopeWall.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneAreaEnvelopeWall, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneAreaEnvelopeWall.HelpNavigator"))));
            this.uneAreaEnvelopeWall.MaskInput = "nnnnnnn.n";
            this.uneAreaEnvelopeWall.MaxValue = ((object)(999999.90000000002));
            this.uneAreaEnvelopeWall.MinValue = 0;
            this.uneAreaEnvelopeWall.Name = "uneAreaEnvelopeWall";
            this.uneAreaEnvelopeWall.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneAreaEnvelopeWall.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneAreaEnvelopeWall, ((bool)(resources.GetObject("uneAreaEnvelopeWall.ShowHelp"))));
            this.uneAreaEnvelopeWall.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneCalculatedAreaCentreToCentre
            // 
            resources.ApplyResources(this.uneCalculatedAreaCentreToCentre, "uneCalculatedAreaCentreToCentre");
            this.helpProvider1.SetHelpKeyword(this.uneCalculatedAreaCentreToCentre, resources.GetString("uneCalculatedAreaCentreToCentre.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneCalculatedAreaCentreToCentre, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneCalculatedAreaCentreToCentre.HelpNavigator"))));
            this.uneCalculatedAreaCentreToCentre.MaskInput = "nnnnnnn.n";
            this.uneCalculatedAreaCentreToCentre.MaxValue = ((object)(999999.90000000002));
            this.uneCalculatedAreaCentreToCentre.MinValue = 0;
            this.uneCalculatedAreaCentreToCentre.Name = "uneCalculatedAreaCentreToCentre";
            this.uneCalculatedAreaCentreToCentre.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCalculatedAreaCentreToCentre.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneCalculatedAreaCentreToCentre, ((bool)(resources.GetObject("uneCalculatedAreaCentreToCentre.ShowHelp"))));
            this.uneCalculatedAreaCentreToCentre.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblAreaCorrectionUnit
            // 
            resources.ApplyResources(this.lblAreaCorrectionUnit, "lblAreaCorrectionUnit");
            this.lblAreaCorrectionUnit.Name = "lblAreaCorrectionUnit";
            this.helpProvider1.SetShowHelp(this.lblAreaCorrectionUnit, ((bool)(resources.GetObject("lblAreaCorrectionUnit.ShowHelp"))));
            // 
            // lblCalculatedAreaUnit
            // 
            resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
            resources.ApplyResources(appearance3, "appearance3");
            appearance3.ForceApplyResources = "FontData|";
            this.lblCalculatedAreaUnit.Appearance = appearance3;
            resources.ApplyResources(this.lblCalculatedAreaUnit, "lblCalculatedAreaUnit");
            this.lblCalculatedAreaUnit.Name = "lblCalculatedAreaUnit";
            this.helpProvider1.SetShowHelp(this.lblCalculatedAreaUnit, ((bool)(resources.GetObject("lblCalculatedAreaUnit.ShowHelp"))));
            // 
            // lblAreaVentilationUnit
            // 
            resources.ApplyResources(this.lblAreaVentilationUnit, "lblAreaVentilationUnit");
            this.lblAreaVentilationUnit.Name = "lblAreaVentilationUnit";
            this.helpProvider1.SetShowHelp(this.lblAreaVentilationUnit, ((bool)(resources.GetObject("lblAreaVentilationUnit.ShowHelp"))));
            // 
            // lblAreaInsideWallUnit
            // 
            resources.ApplyResources(this.lblAreaInsideWallUnit, "lblAreaInsideWallUnit");
            this.lblAreaInsideWallUnit.Name = "lblAreaInsideWallUnit";
            this.helpProvider1.SetShowHelp(this.lblAreaInsideWallUnit, ((bool)(resources.GetObject("lblAreaInsideWallUnit.ShowHelp"))));
            // 
            // lblAreaEnvelopeWallUnit
            // 
            resources.ApplyResources(this.lblAreaEnvelopeWallUnit, "lblAreaEnvelopeWallUnit");
            this.lblAreaEnvelopeWallUnit.Name = "lblAreaEnvelopeWallUnit";
            this.helpProvider1.SetShowHelp(this.lblAreaEnvelopeWallUnit, ((bool)(resources.GetObject("lblAreaEnvelopeWallUnit.ShowHelp"))));
            // 
            // lblAreaCorrection
            // 
            resources.ApplyResources(this.lblAreaCorrection, "lblAreaCorrection");
            this.lblAreaCorrection.Name = "lblAreaCorrection";
            this.helpProvider1.SetShowHelp(this.lblAreaCorrection, ((bool)(resources.GetObject("lblAreaCorrection.ShowHelp"))));
            // 
            // lblCalculatedAreaCentreToCentreUnit
            // 
            resources.ApplyResources(this.lblCalculatedAreaCentreToCentreUnit, "lblCalculatedAreaCentreToCentreUnit");
            this.lblCalculatedAreaCentreToCentreUnit.Name = "lblCalculatedAreaCentreToCentreUnit";
            this.helpProvider1.SetShowHelp(this.lblCalculatedAreaCentreToCentreUnit, ((bool)(resources.GetObject("lblCalculatedAreaCentreToCentreUnit.ShowHelp"))));
            // 
            // lblAreaSpecifiedUnit
            // 
            resources.ApplyResources(this.lblAreaSpecifiedUnit, "lblAreaSpecifiedUnit");
            this.lblAreaSpecifiedUnit.Name = "lblAreaSpecifiedUnit";
            this.helpProvider1.SetShowHelp(this.lblAreaSpecifiedUnit, ((bool)(resources.GetObject("lblAreaSpecifiedUnit.ShowHelp"))));
            // 
            // lblCalculatedArea
            // 
            resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
            resources.ApplyResources(appearance2, "appearance2");
            appearance2.ForceApplyResources = "FontData|";
            this.lblCalculatedArea.Appearance = appearance2;
            resources.ApplyResources(this.lblCalculatedArea, "lblCalculatedArea");
            this.lblCalculatedArea.Name = "lblCalculatedArea";
            this.helpProvider1.SetShowHelp(this.lblCalculatedArea, ((bool)(resources.GetObject("lblCalculatedArea.ShowHelp"))));
            // 
            // lblAreaEnvelopeWall
            // 
            resources.ApplyResources(this.lblAreaEnvelopeWall, "lblAreaEnvelopeWall");
            this.lblAreaEnvelopeWall.Name = "lblAreaEnvelopeWall";
            this.helpProvider1.SetShowHelp(this.lblAreaEnvelopeWall, ((bool)(resources.GetObject("lblAreaEnvelopeWall.ShowHelp"))));
            // 
            // lblAreaVentilation
            // 
            resources.ApplyResources(this.lblAreaVentilation, "lblAreaVentilation");
            this.lblAreaVentilation.Name = "lblAreaVentilation";
            this.helpProvider1.SetShowHelp(this.lblAreaVentilation, ((bool)(resources.GetObject("lblAreaVentilation.ShowHelp"))));
            // 
            // lblAreaInsideWall
            // 
            resources.ApplyResources(this.lblAreaInsideWall, "lblAreaInsideWall");
            this.lblAreaInsideWall.Name = "lblAreaInsideWall";
            this.helpProvider1.SetShowHelp(this.lblAreaInsideWall, ((bool)(resources.GetObject("lblAreaInsideWall.ShowHelp"))));
            // 
            // lblCalculatedAreaCentreToCentre
            // 
            resources.ApplyResources(this.lblCalculatedAreaCentreToCentre, "lblCalculatedAreaCentreToCentre");
            this.lblCalculatedAreaCentreToCentre.Name = "lblCalculatedAreaCentreToCentre";
            this.helpProvider1.SetShowHelp(this.lblCalculatedAreaCentreToCentre, ((bool)(resources.GetObject("lblCalculatedAreaCentreToCentre.ShowHelp"))));
            // 
            // chkAreaSpecified
            // 
            resources.ApplyResources(this.chkAreaSpecified, "chkAreaSpecified");
            this.helpProvider1.SetHelpKeyword(this.chkAreaSpecified, resources.GetString("chkAreaSpecified.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkAreaSpecified, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkAreaSpecified.HelpNavigator"))));
            this.chkAreaSpecified.Name = "chkAreaSpecified";
            this.helpProvider1.SetShowHelp(this.chkAreaSpecified, ((bool)(resources.GetObject("chkAreaSpecified.ShowHelp"))));
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // AreaCorrectionUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tblAreaCorrection);
            this.Name = "AreaCorrectionUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.pnlUnderlineAbove.ResumeLayout(false);
            this.pnlUnderlineUnder.ResumeLayout(false);
            this.tblAreaCorrection.ResumeLayout(false);
            this.tblAreaCorrection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneAreaSpecified)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAreaCorrectionDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCalculatedArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAreaVentilation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAreaInsideWall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneAreaEnvelopeWall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneCalculatedAreaCentreToCentre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAreaSpecified)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TableLayoutPanelExtended tblAreaCorrection;
        private Infragistics.Win.Misc.UltraLabel lblAreaInsideWall;
        private Infragistics.Win.Misc.UltraLabel lblCalculatedAreaCentreToCentre;
        private Infragistics.Win.Misc.UltraLabel lblAreaCorrection;
        private Infragistics.Win.Misc.UltraLabel lblCalculatedAreaCentreToCentreUnit;
        private Infragistics.Win.Misc.UltraLabel lblAreaSpecifiedUnit;
        private Infragistics.Win.Misc.UltraLabel lblCalculatedArea;
        private Infragistics.Win.Misc.UltraLabel lblAreaEnvelopeWall;
        private Infragistics.Win.Misc.UltraLabel lblAreaVentilation;
        private Infragistics.Win.Misc.UltraLabel lblAreaEnvelopeWallUnit;
        private Infragistics.Win.Misc.UltraLabel lblAreaCorrectionUnit;
        private Infragistics.Win.Misc.UltraLabel lblCalculatedAreaUnit;
        private Infragistics.Win.Misc.UltraLabel lblAreaVentilationUnit;
        private Infragistics.Win.Misc.UltraLabel lblAreaInsideWallUnit;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkAreaSpecified;
        private SelectOnTabNumericEditor uneCalculatedAreaCentreToCentre;
        private SelectOnTabNumericEditor uneAreaEnvelopeWall;
        private SelectOnTabNumericEditor uneAreaSpecified;
        private SelectOnTabNumericEditor uneAreaCorrectionDelta;
        private SelectOnTabNumericEditor uneCalculatedArea;
        private SelectOnTabNumericEditor uneAreaVentilation;
        private SelectOnTabNumericEditor uneAreaInsideWall;
        private Infragistics.Win.Misc.UltraPanel pnlUnderlineUnder;
        private Infragistics.Win.Misc.UltraPanel pnlUnderlineAbove;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private Infragistics.Win.Misc.UltraLabel lblAreaInsideWallMin;
        private Infragistics.Win.Misc.UltraLabel lblAreaCorrectionMinPlus;
        private Infragistics.Win.Misc.UltraLabel lblAreaVentilationMin;
        private Infragistics.Win.Misc.UltraLabel lblAreaEnvelopeWallMin;
        private System.Windows.Forms.HelpProvider helpProvider1;
    }
}
