namespace Gardavik.NuoGui.Wizards.IFCImport.WizardPages
{
	partial class UctrlWizardStep5Results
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep5Results));
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint1 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint2 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint3 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint4 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint5 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint6 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint14 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint15 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint16 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint17 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint7 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint8 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint9 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint10 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint11 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint12 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint13 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint18 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint19 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint20 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Layout.GridBagConstraint gridBagConstraint21 = new Infragistics.Win.Layout.GridBagConstraint();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraGridBagLayoutPanel1 = new Infragistics.Win.Misc.UltraGridBagLayoutPanel();
			this.textElementsSubfaces = new Infragistics.Win.Misc.UltraLabel();
			this.textIfcSubfaces = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.textErrorCount = new Infragistics.Win.Misc.UltraLabel();
			this.textWarningCount = new Infragistics.Win.Misc.UltraLabel();
			this.textInfoCount = new Infragistics.Win.Misc.UltraLabel();
			this.labelDummy = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.textElementsRooms = new Infragistics.Win.Misc.UltraLabel();
			this.textIfcRooms = new Infragistics.Win.Misc.UltraLabel();
			this.textElementsZones = new Infragistics.Win.Misc.UltraLabel();
			this.textIfcZones = new Infragistics.Win.Misc.UltraLabel();
			this.textElementsBuildings = new Infragistics.Win.Misc.UltraLabel();
			this.textIfcBuildings = new Infragistics.Win.Misc.UltraLabel();
			this.labelRooms = new Infragistics.Win.Misc.UltraLabel();
			this.labelElements = new Infragistics.Win.Misc.UltraLabel();
			this.labelZones = new Infragistics.Win.Misc.UltraLabel();
			this.labelBuildings = new Infragistics.Win.Misc.UltraLabel();
			this.labelIFC = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.grdStatusInfo = new Gardavik.NuoGui.Wizards.IFCImport.MessageGridListUserControl();
			this.pnlOgreCadHolder = new Infragistics.Win.Misc.UltraPanel();
			this.pnlSummary = new Infragistics.Win.Misc.UltraPanel();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.pnlViews = new Infragistics.Win.Misc.UltraPanel();
			this.previewSplitter = new Infragistics.Win.Misc.UltraSplitter();
			this.pnlIFCViewHolder = new Infragistics.Win.Misc.UltraPanel();
			this.infoSplitter = new Infragistics.Win.Misc.UltraSplitter();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridBagLayoutPanel1)).BeginInit();
			this.ultraGridBagLayoutPanel1.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdStatusInfo)).BeginInit();
			this.pnlOgreCadHolder.SuspendLayout();
			this.pnlSummary.ClientArea.SuspendLayout();
			this.pnlSummary.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.pnlViews.ClientArea.SuspendLayout();
			this.pnlViews.SuspendLayout();
			this.pnlIFCViewHolder.SuspendLayout();
			this.SuspendLayout();
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(ultraGridBagLayoutPanel1);
			this.helpProvider1.SetHelpKeyword(this.ultraTabPageControl1, resources.GetString("ultraTabPageControl1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ultraTabPageControl1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTabPageControl1.HelpNavigator"))));
			resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.helpProvider1.SetShowHelp(this.ultraTabPageControl1, ((bool)(resources.GetObject("ultraTabPageControl1.ShowHelp"))));
			// 
			// ultraGridBagLayoutPanel1
			// 
			this.ultraGridBagLayoutPanel1.Controls.Add(this.textElementsSubfaces);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.textIfcSubfaces);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.ultraLabel1);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.textErrorCount);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.textWarningCount);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.textInfoCount);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.labelDummy);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.ultraLabel5);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.ultraLabel4);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.ultraLabel3);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.textElementsRooms);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.textIfcRooms);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.textElementsZones);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.textIfcZones);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.textElementsBuildings);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.textIfcBuildings);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.labelRooms);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.labelElements);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.labelZones);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.labelBuildings);
			this.ultraGridBagLayoutPanel1.Controls.Add(this.labelIFC);
			resources.ApplyResources(this.ultraGridBagLayoutPanel1, "ultraGridBagLayoutPanel1");
			this.ultraGridBagLayoutPanel1.ExpandToFitHeight = true;
			this.ultraGridBagLayoutPanel1.ExpandToFitWidth = true;
			this.helpProvider1.SetHelpKeyword(this.ultraGridBagLayoutPanel1, resources.GetString("ultraGridBagLayoutPanel1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ultraGridBagLayoutPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraGridBagLayoutPanel1.HelpNavigator"))));
			this.ultraGridBagLayoutPanel1.Name = "ultraGridBagLayoutPanel1";
			this.helpProvider1.SetShowHelp(this.ultraGridBagLayoutPanel1, ((bool)(resources.GetObject("ultraGridBagLayoutPanel1.ShowHelp"))));
			// 
			// textElementsSubfaces
			// 
			resources.ApplyResources(appearance9, "appearance9");
			resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
			appearance9.ForceApplyResources = "FontData|";
			this.textElementsSubfaces.Appearance = appearance9;
			this.textElementsSubfaces.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint1.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint1.OriginX = 2;
			gridBagConstraint1.OriginY = 4;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.textElementsSubfaces, gridBagConstraint1);
			resources.ApplyResources(this.textElementsSubfaces, "textElementsSubfaces");
			this.textElementsSubfaces.Name = "textElementsSubfaces";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.textElementsSubfaces, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.textElementsSubfaces, ((bool)(resources.GetObject("textElementsSubfaces.ShowHelp"))));
			// 
			// textIfcSubfaces
			// 
			resources.ApplyResources(appearance10, "appearance10");
			resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
			appearance10.ForceApplyResources = "FontData|";
			this.textIfcSubfaces.Appearance = appearance10;
			this.textIfcSubfaces.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint2.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint2.OriginX = 1;
			gridBagConstraint2.OriginY = 4;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.textIfcSubfaces, gridBagConstraint2);
			resources.ApplyResources(this.textIfcSubfaces, "textIfcSubfaces");
			this.textIfcSubfaces.Name = "textIfcSubfaces";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.textIfcSubfaces, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.textIfcSubfaces, ((bool)(resources.GetObject("textIfcSubfaces.ShowHelp"))));
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(appearance11, "appearance11");
			resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
			appearance11.ForceApplyResources = "FontData|";
			this.ultraLabel1.Appearance = appearance11;
			this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint3.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint3.OriginX = 0;
			gridBagConstraint3.OriginY = 4;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.ultraLabel1, gridBagConstraint3);
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.ultraLabel1, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.ultraLabel1, ((bool)(resources.GetObject("ultraLabel1.ShowHelp"))));
			// 
			// textErrorCount
			// 
			resources.ApplyResources(appearance12, "appearance12");
			resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
			appearance12.ForceApplyResources = "FontData|";
			this.textErrorCount.Appearance = appearance12;
			this.textErrorCount.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint4.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint4.OriginX = 9;
			gridBagConstraint4.OriginY = 4;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.textErrorCount, gridBagConstraint4);
			resources.ApplyResources(this.textErrorCount, "textErrorCount");
			this.textErrorCount.Name = "textErrorCount";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.textErrorCount, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.textErrorCount, ((bool)(resources.GetObject("textErrorCount.ShowHelp"))));
			// 
			// textWarningCount
			// 
			resources.ApplyResources(appearance15, "appearance15");
			resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
			appearance15.ForceApplyResources = "FontData|";
			this.textWarningCount.Appearance = appearance15;
			this.textWarningCount.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint5.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint5.OriginX = 9;
			gridBagConstraint5.OriginY = 3;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.textWarningCount, gridBagConstraint5);
			resources.ApplyResources(this.textWarningCount, "textWarningCount");
			this.textWarningCount.Name = "textWarningCount";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.textWarningCount, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.textWarningCount, ((bool)(resources.GetObject("textWarningCount.ShowHelp"))));
			// 
			// textInfoCount
			// 
			resources.ApplyResources(appearance16, "appearance16");
			resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
			appearance16.ForceApplyResources = "FontData|";
			this.textInfoCount.Appearance = appearance16;
			this.textInfoCount.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint6.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint6.OriginX = 9;
			gridBagConstraint6.OriginY = 2;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.textInfoCount, gridBagConstraint6);
			resources.ApplyResources(this.textInfoCount, "textInfoCount");
			this.textInfoCount.Name = "textInfoCount";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.textInfoCount, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.textInfoCount, ((bool)(resources.GetObject("textInfoCount.ShowHelp"))));
			// 
			// labelDummy
			// 
			gridBagConstraint14.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint14.OriginX = 3;
			gridBagConstraint14.OriginY = 0;
			gridBagConstraint14.SpanY = 5;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.labelDummy, gridBagConstraint14);
			resources.ApplyResources(this.labelDummy, "labelDummy");
			this.labelDummy.Name = "labelDummy";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.labelDummy, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.labelDummy, ((bool)(resources.GetObject("labelDummy.ShowHelp"))));
			// 
			// ultraLabel5
			// 
			resources.ApplyResources(appearance14, "appearance14");
			resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
			appearance14.ForceApplyResources = "FontData|";
			this.ultraLabel5.Appearance = appearance14;
			this.ultraLabel5.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint15.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint15.OriginX = 4;
			gridBagConstraint15.OriginY = 3;
			gridBagConstraint15.SpanX = 5;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.ultraLabel5, gridBagConstraint15);
			resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
			this.ultraLabel5.Name = "ultraLabel5";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.ultraLabel5, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.ultraLabel5, ((bool)(resources.GetObject("ultraLabel5.ShowHelp"))));
			// 
			// ultraLabel4
			// 
			resources.ApplyResources(appearance13, "appearance13");
			resources.ApplyResources(appearance13.FontData, "appearance13.FontData");
			appearance13.ForceApplyResources = "FontData|";
			this.ultraLabel4.Appearance = appearance13;
			this.ultraLabel4.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint16.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint16.OriginX = 4;
			gridBagConstraint16.OriginY = 4;
			gridBagConstraint16.SpanX = 5;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.ultraLabel4, gridBagConstraint16);
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.ultraLabel4, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.ultraLabel4, ((bool)(resources.GetObject("ultraLabel4.ShowHelp"))));
			// 
			// ultraLabel3
			// 
			resources.ApplyResources(appearance17, "appearance17");
			resources.ApplyResources(appearance17.FontData, "appearance17.FontData");
			appearance17.ForceApplyResources = "FontData|";
			this.ultraLabel3.Appearance = appearance17;
			this.ultraLabel3.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint17.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint17.OriginX = 4;
			gridBagConstraint17.OriginY = 2;
			gridBagConstraint17.SpanX = 5;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.ultraLabel3, gridBagConstraint17);
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.ultraLabel3, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.ultraLabel3, ((bool)(resources.GetObject("ultraLabel3.ShowHelp"))));
			// 
			// textElementsRooms
			// 
			resources.ApplyResources(appearance20, "appearance20");
			resources.ApplyResources(appearance20.FontData, "appearance20.FontData");
			appearance20.ForceApplyResources = "FontData|";
			this.textElementsRooms.Appearance = appearance20;
			this.textElementsRooms.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint7.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint7.OriginX = 2;
			gridBagConstraint7.OriginY = 3;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.textElementsRooms, gridBagConstraint7);
			resources.ApplyResources(this.textElementsRooms, "textElementsRooms");
			this.textElementsRooms.Name = "textElementsRooms";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.textElementsRooms, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.textElementsRooms, ((bool)(resources.GetObject("textElementsRooms.ShowHelp"))));
			// 
			// textIfcRooms
			// 
			resources.ApplyResources(appearance19, "appearance19");
			resources.ApplyResources(appearance19.FontData, "appearance19.FontData");
			appearance19.ForceApplyResources = "FontData|";
			this.textIfcRooms.Appearance = appearance19;
			this.textIfcRooms.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint8.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint8.OriginX = 1;
			gridBagConstraint8.OriginY = 3;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.textIfcRooms, gridBagConstraint8);
			resources.ApplyResources(this.textIfcRooms, "textIfcRooms");
			this.textIfcRooms.Name = "textIfcRooms";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.textIfcRooms, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.textIfcRooms, ((bool)(resources.GetObject("textIfcRooms.ShowHelp"))));
			// 
			// textElementsZones
			// 
			resources.ApplyResources(appearance8, "appearance8");
			resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
			appearance8.ForceApplyResources = "FontData|";
			this.textElementsZones.Appearance = appearance8;
			this.textElementsZones.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint9.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint9.OriginX = 2;
			gridBagConstraint9.OriginY = 2;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.textElementsZones, gridBagConstraint9);
			resources.ApplyResources(this.textElementsZones, "textElementsZones");
			this.textElementsZones.Name = "textElementsZones";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.textElementsZones, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.textElementsZones, ((bool)(resources.GetObject("textElementsZones.ShowHelp"))));
			// 
			// textIfcZones
			// 
			resources.ApplyResources(appearance7, "appearance7");
			resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
			appearance7.ForceApplyResources = "FontData|";
			this.textIfcZones.Appearance = appearance7;
			this.textIfcZones.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint10.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint10.OriginX = 1;
			gridBagConstraint10.OriginY = 2;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.textIfcZones, gridBagConstraint10);
			resources.ApplyResources(this.textIfcZones, "textIfcZones");
			this.textIfcZones.Name = "textIfcZones";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.textIfcZones, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.textIfcZones, ((bool)(resources.GetObject("textIfcZones.ShowHelp"))));
			// 
			// textElementsBuildings
			// 
			resources.ApplyResources(appearance4, "appearance4");
			resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
			appearance4.ForceApplyResources = "FontData|";
			this.textElementsBuildings.Appearance = appearance4;
			this.textElementsBuildings.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint11.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint11.OriginX = 2;
			gridBagConstraint11.OriginY = 1;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.textElementsBuildings, gridBagConstraint11);
			resources.ApplyResources(this.textElementsBuildings, "textElementsBuildings");
			this.textElementsBuildings.Name = "textElementsBuildings";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.textElementsBuildings, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.textElementsBuildings, ((bool)(resources.GetObject("textElementsBuildings.ShowHelp"))));
			// 
			// textIfcBuildings
			// 
			resources.ApplyResources(appearance5, "appearance5");
			resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
			appearance5.ForceApplyResources = "FontData|";
			this.textIfcBuildings.Appearance = appearance5;
			this.textIfcBuildings.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint12.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint12.OriginX = 1;
			gridBagConstraint12.OriginY = 1;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.textIfcBuildings, gridBagConstraint12);
			resources.ApplyResources(this.textIfcBuildings, "textIfcBuildings");
			this.textIfcBuildings.Name = "textIfcBuildings";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.textIfcBuildings, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.textIfcBuildings, ((bool)(resources.GetObject("textIfcBuildings.ShowHelp"))));
			// 
			// labelRooms
			// 
			resources.ApplyResources(appearance18, "appearance18");
			resources.ApplyResources(appearance18.FontData, "appearance18.FontData");
			appearance18.ForceApplyResources = "FontData|";
			this.labelRooms.Appearance = appearance18;
			this.labelRooms.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint13.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint13.OriginX = 0;
			gridBagConstraint13.OriginY = 3;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.labelRooms, gridBagConstraint13);
			resources.ApplyResources(this.labelRooms, "labelRooms");
			this.labelRooms.Name = "labelRooms";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.labelRooms, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.labelRooms, ((bool)(resources.GetObject("labelRooms.ShowHelp"))));
			// 
			// labelElements
			// 
			resources.ApplyResources(appearance3, "appearance3");
			resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
			appearance3.ForceApplyResources = "FontData|";
			this.labelElements.Appearance = appearance3;
			this.labelElements.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint18.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint18.OriginX = 2;
			gridBagConstraint18.OriginY = 0;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.labelElements, gridBagConstraint18);
			resources.ApplyResources(this.labelElements, "labelElements");
			this.labelElements.Name = "labelElements";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.labelElements, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.labelElements, ((bool)(resources.GetObject("labelElements.ShowHelp"))));
			// 
			// labelZones
			// 
			resources.ApplyResources(appearance6, "appearance6");
			resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
			appearance6.ForceApplyResources = "FontData|";
			this.labelZones.Appearance = appearance6;
			this.labelZones.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint19.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint19.OriginX = 0;
			gridBagConstraint19.OriginY = 2;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.labelZones, gridBagConstraint19);
			resources.ApplyResources(this.labelZones, "labelZones");
			this.labelZones.Name = "labelZones";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.labelZones, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.labelZones, ((bool)(resources.GetObject("labelZones.ShowHelp"))));
			// 
			// labelBuildings
			// 
			resources.ApplyResources(appearance1, "appearance1");
			resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
			appearance1.ForceApplyResources = "FontData|";
			this.labelBuildings.Appearance = appearance1;
			this.labelBuildings.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint20.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint20.OriginX = 0;
			gridBagConstraint20.OriginY = 1;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.labelBuildings, gridBagConstraint20);
			resources.ApplyResources(this.labelBuildings, "labelBuildings");
			this.labelBuildings.Name = "labelBuildings";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.labelBuildings, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.labelBuildings, ((bool)(resources.GetObject("labelBuildings.ShowHelp"))));
			// 
			// labelIFC
			// 
			resources.ApplyResources(appearance2, "appearance2");
			resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
			appearance2.ForceApplyResources = "FontData|";
			this.labelIFC.Appearance = appearance2;
			this.labelIFC.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			gridBagConstraint21.Fill = Infragistics.Win.Layout.FillType.Both;
			gridBagConstraint21.OriginX = 1;
			gridBagConstraint21.OriginY = 0;
			ultraGridBagLayoutPanel1.SetGridBagConstraint(this.labelIFC, gridBagConstraint21);
			resources.ApplyResources(this.labelIFC, "labelIFC");
			this.labelIFC.Name = "labelIFC";
			ultraGridBagLayoutPanel1.SetPreferredSize(this.labelIFC, new System.Drawing.Size(100, 23));
			this.helpProvider1.SetShowHelp(this.labelIFC, ((bool)(resources.GetObject("labelIFC.ShowHelp"))));
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.grdStatusInfo);
			this.helpProvider1.SetHelpKeyword(this.ultraTabPageControl2, resources.GetString("ultraTabPageControl2.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ultraTabPageControl2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTabPageControl2.HelpNavigator"))));
			resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.helpProvider1.SetShowHelp(this.ultraTabPageControl2, ((bool)(resources.GetObject("ultraTabPageControl2.ShowHelp"))));
			// 
			// grdStatusInfo
			// 
			this.grdStatusInfo.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.grdStatusInfo.DisplayLayout.MaxColScrollRegions = 1;
			this.grdStatusInfo.DisplayLayout.MaxRowScrollRegions = 1;
			this.grdStatusInfo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grdStatusInfo.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.grdStatusInfo.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			resources.ApplyResources(this.grdStatusInfo, "grdStatusInfo");
			this.helpProvider1.SetHelpKeyword(this.grdStatusInfo, resources.GetString("grdStatusInfo.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.grdStatusInfo, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grdStatusInfo.HelpNavigator"))));
			this.grdStatusInfo.Name = "grdStatusInfo";
			this.helpProvider1.SetShowHelp(this.grdStatusInfo, ((bool)(resources.GetObject("grdStatusInfo.ShowHelp"))));
			this.grdStatusInfo.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.GrdStatusInfoAfterSelectChange);
			// 
			// pnlOgreCadHolder
			// 
			this.helpProvider1.SetShowHelp(this.pnlOgreCadHolder.ClientArea, ((bool)(resources.GetObject("pnlOgreCadHolder.ClientArea.ShowHelp"))));
			resources.ApplyResources(this.pnlOgreCadHolder, "pnlOgreCadHolder");
			this.helpProvider1.SetHelpKeyword(this.pnlOgreCadHolder, resources.GetString("pnlOgreCadHolder.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.pnlOgreCadHolder, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlOgreCadHolder.HelpNavigator"))));
			this.pnlOgreCadHolder.Name = "pnlOgreCadHolder";
			this.helpProvider1.SetShowHelp(this.pnlOgreCadHolder, ((bool)(resources.GetObject("pnlOgreCadHolder.ShowHelp"))));
			// 
			// pnlSummary
			// 
			// 
			// pnlSummary.ClientArea
			// 
			this.pnlSummary.ClientArea.Controls.Add(this.ultraTabControl1);
			this.helpProvider1.SetShowHelp(this.pnlSummary.ClientArea, ((bool)(resources.GetObject("pnlSummary.ClientArea.ShowHelp"))));
			resources.ApplyResources(this.pnlSummary, "pnlSummary");
			this.helpProvider1.SetHelpKeyword(this.pnlSummary, resources.GetString("pnlSummary.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.pnlSummary, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlSummary.HelpNavigator"))));
			this.pnlSummary.Name = "pnlSummary";
			this.helpProvider1.SetShowHelp(this.pnlSummary, ((bool)(resources.GetObject("pnlSummary.ShowHelp"))));
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
			this.helpProvider1.SetHelpKeyword(this.ultraTabControl1, resources.GetString("ultraTabControl1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ultraTabControl1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTabControl1.HelpNavigator"))));
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.helpProvider1.SetShowHelp(this.ultraTabControl1, ((bool)(resources.GetObject("ultraTabControl1.ShowHelp"))));
			ultraTab3.TabPage = this.ultraTabPageControl1;
			resources.ApplyResources(ultraTab3, "ultraTab3");
			ultraTab3.ForceApplyResources = "";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			resources.ApplyResources(ultraTab2, "ultraTab2");
			ultraTab2.ForceApplyResources = "";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			ultraTab3,
			ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.helpProvider1.SetHelpKeyword(this.ultraTabSharedControlsPage1, resources.GetString("ultraTabSharedControlsPage1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ultraTabSharedControlsPage1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTabSharedControlsPage1.HelpNavigator"))));
			resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.helpProvider1.SetShowHelp(this.ultraTabSharedControlsPage1, ((bool)(resources.GetObject("ultraTabSharedControlsPage1.ShowHelp"))));
			// 
			// pnlViews
			// 
			// 
			// pnlViews.ClientArea
			// 
			this.pnlViews.ClientArea.Controls.Add(this.pnlOgreCadHolder);
			this.pnlViews.ClientArea.Controls.Add(this.previewSplitter);
			this.pnlViews.ClientArea.Controls.Add(this.pnlIFCViewHolder);
			this.helpProvider1.SetShowHelp(this.pnlViews.ClientArea, ((bool)(resources.GetObject("pnlViews.ClientArea.ShowHelp"))));
			resources.ApplyResources(this.pnlViews, "pnlViews");
			this.helpProvider1.SetHelpKeyword(this.pnlViews, resources.GetString("pnlViews.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.pnlViews, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlViews.HelpNavigator"))));
			this.pnlViews.Name = "pnlViews";
			this.helpProvider1.SetShowHelp(this.pnlViews, ((bool)(resources.GetObject("pnlViews.ShowHelp"))));
			// 
			// previewSplitter
			// 
			this.previewSplitter.BackColor = System.Drawing.SystemColors.Control;
			this.helpProvider1.SetHelpKeyword(this.previewSplitter, resources.GetString("previewSplitter.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.previewSplitter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("previewSplitter.HelpNavigator"))));
			resources.ApplyResources(this.previewSplitter, "previewSplitter");
			this.previewSplitter.Name = "previewSplitter";
			this.previewSplitter.RestoreExtent = 403;
			this.helpProvider1.SetShowHelp(this.previewSplitter, ((bool)(resources.GetObject("previewSplitter.ShowHelp"))));
			// 
			// pnlIFCViewHolder
			// 
			this.helpProvider1.SetShowHelp(this.pnlIFCViewHolder.ClientArea, ((bool)(resources.GetObject("pnlIFCViewHolder.ClientArea.ShowHelp"))));
			resources.ApplyResources(this.pnlIFCViewHolder, "pnlIFCViewHolder");
			this.helpProvider1.SetHelpKeyword(this.pnlIFCViewHolder, resources.GetString("pnlIFCViewHolder.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.pnlIFCViewHolder, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlIFCViewHolder.HelpNavigator"))));
			this.pnlIFCViewHolder.Name = "pnlIFCViewHolder";
			this.helpProvider1.SetShowHelp(this.pnlIFCViewHolder, ((bool)(resources.GetObject("pnlIFCViewHolder.ShowHelp"))));
			// 
			// infoSplitter
			// 
			this.infoSplitter.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.infoSplitter, "infoSplitter");
			this.helpProvider1.SetHelpKeyword(this.infoSplitter, resources.GetString("infoSplitter.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.infoSplitter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("infoSplitter.HelpNavigator"))));
			this.infoSplitter.Name = "infoSplitter";
			this.infoSplitter.RestoreExtent = 97;
			this.helpProvider1.SetShowHelp(this.infoSplitter, ((bool)(resources.GetObject("infoSplitter.ShowHelp"))));
			// 
			// UctrlWizardStep5Results
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.pnlViews);
			this.Controls.Add(this.infoSplitter);
			this.Controls.Add(this.pnlSummary);
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.Name = "UctrlWizardStep5Results";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ultraTabPageControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGridBagLayoutPanel1)).EndInit();
			this.ultraGridBagLayoutPanel1.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdStatusInfo)).EndInit();
			this.pnlOgreCadHolder.ResumeLayout(false);
			this.pnlSummary.ClientArea.ResumeLayout(false);
			this.pnlSummary.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.pnlViews.ClientArea.ResumeLayout(false);
			this.pnlViews.ResumeLayout(false);
			this.pnlIFCViewHolder.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.Misc.UltraPanel pnlOgreCadHolder;
		private Infragistics.Win.Misc.UltraPanel pnlSummary;
		private Infragistics.Win.Misc.UltraSplitter infoSplitter;
		private Infragistics.Win.Misc.UltraPanel pnlViews;
		private Infragistics.Win.Misc.UltraSplitter previewSplitter;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.Misc.UltraPanel pnlIFCViewHolder;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.Misc.UltraGridBagLayoutPanel ultraGridBagLayoutPanel1;
		private Infragistics.Win.Misc.UltraLabel labelRooms;
		private Infragistics.Win.Misc.UltraLabel labelElements;
		private Infragistics.Win.Misc.UltraLabel labelZones;
		private Infragistics.Win.Misc.UltraLabel labelBuildings;
		private Infragistics.Win.Misc.UltraLabel labelIFC;
		private Infragistics.Win.Misc.UltraLabel textElementsRooms;
		private Infragistics.Win.Misc.UltraLabel textIfcRooms;
		private Infragistics.Win.Misc.UltraLabel textElementsZones;
		private Infragistics.Win.Misc.UltraLabel textIfcZones;
		private Infragistics.Win.Misc.UltraLabel textElementsBuildings;
		private Infragistics.Win.Misc.UltraLabel textIfcBuildings;
		private Infragistics.Win.Misc.UltraLabel textErrorCount;
		private Infragistics.Win.Misc.UltraLabel textWarningCount;
		private Infragistics.Win.Misc.UltraLabel textInfoCount;
		private Infragistics.Win.Misc.UltraLabel labelDummy;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel textElementsSubfaces;
		private Infragistics.Win.Misc.UltraLabel textIfcSubfaces;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private MessageGridListUserControl grdStatusInfo;
		private System.Windows.Forms.HelpProvider helpProvider1;
	}

}
