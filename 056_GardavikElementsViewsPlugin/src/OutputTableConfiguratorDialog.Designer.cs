namespace Gardavik.Elements.Views.Plugin
{
    partial class OutputTableConfiguratorDialog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputTableConfiguratorDialog));
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Properties", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DataDefinitionId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PropertyName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SortNumber", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColorScheme");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CloneFrom");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProxyAwareType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Caption", 0);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("MemberDefinition", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TypeId");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DataDefinition");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PluginModule");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Member");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MemberName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MemberType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Caption");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ShortCaption");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Category");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UnitOfMeasurement");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Reference");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DataFormatString");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NullDisplayText");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HorizontalAlign");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColumnWidth", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GetAllowEdit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsVisible");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ModuleName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DisplayMemberType");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColorScheme");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MinimumColorValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MaximumColorValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IsInput");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanelProperties = new System.Windows.Forms.TableLayoutPanel();
            this.ultraLabelTableName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelContainerLevel = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelGroupDefinition = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditorTableName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bindingSourceTableConfiguration = new System.Windows.Forms.BindingSource(this.components);
            this.ultraOptionSetContainerLevel = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.ultraComboEditorGroupDefinition = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tableLayoutPanelColumns = new System.Windows.Forms.TableLayoutPanel();
            this.ultraLabelSelectedColumns = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelAvailableColumns = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutPanelButtons = new System.Windows.Forms.TableLayoutPanel();
            this.ultraButtonAdd = new Infragistics.Win.Misc.UltraButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.ultraButtonRemove = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonMoveUp = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonMoveDown = new Infragistics.Win.Misc.UltraButton();
            this.ultraGridSelectedColumns = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraGridAvailableColumns = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bindingSourceMemberDefinitions = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.ultraButtonCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraButtonOk = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabControlMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.tableLayoutPanelProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorTableName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTableConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetContainerLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorGroupDefinition)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.tableLayoutPanelColumns.SuspendLayout();
            this.tableLayoutPanelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridSelectedColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridAvailableColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceMemberDefinitions)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlMain)).BeginInit();
            this.ultraTabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.ultraTabPageControl1.Controls.Add(this.tableLayoutPanelProperties);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            // 
            // tableLayoutPanelProperties
            // 
            resources.ApplyResources(this.tableLayoutPanelProperties, "tableLayoutPanelProperties");
            this.tableLayoutPanelProperties.Controls.Add(this.ultraLabelTableName, 0, 1);
            this.tableLayoutPanelProperties.Controls.Add(this.ultraLabelContainerLevel, 0, 2);
            this.tableLayoutPanelProperties.Controls.Add(this.ultraLabelGroupDefinition, 0, 3);
            this.tableLayoutPanelProperties.Controls.Add(this.ultraTextEditorTableName, 1, 1);
            this.tableLayoutPanelProperties.Controls.Add(this.ultraOptionSetContainerLevel, 1, 2);
            this.tableLayoutPanelProperties.Controls.Add(this.ultraComboEditorGroupDefinition, 1, 3);
            this.tableLayoutPanelProperties.Name = "tableLayoutPanelProperties";
            // 
            // ultraLabelTableName
            // 
            resources.ApplyResources(this.ultraLabelTableName, "ultraLabelTableName");
            this.ultraLabelTableName.Name = "ultraLabelTableName";
            // 
            // ultraLabelContainerLevel
            // 
            resources.ApplyResources(this.ultraLabelContainerLevel, "ultraLabelContainerLevel");
            this.ultraLabelContainerLevel.Name = "ultraLabelContainerLevel";
            // 
            // ultraLabelGroupDefinition
            // 
            resources.ApplyResources(this.ultraLabelGroupDefinition, "ultraLabelGroupDefinition");
            this.ultraLabelGroupDefinition.Name = "ultraLabelGroupDefinition";
            // 
            // ultraTextEditorTableName
            // 
            resources.ApplyResources(this.ultraTextEditorTableName, "ultraTextEditorTableName");
            this.ultraTextEditorTableName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceTableConfiguration, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraTextEditorTableName.Name = "ultraTextEditorTableName";
            // 
            // bindingSourceTableConfiguration
            // 
            this.bindingSourceTableConfiguration.DataSource = typeof(Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.TableConfiguration);
            // 
            // ultraOptionSetContainerLevel
            // 
            resources.ApplyResources(this.ultraOptionSetContainerLevel, "ultraOptionSetContainerLevel");
            this.ultraOptionSetContainerLevel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraOptionSetContainerLevel.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceTableConfiguration, "ContainerLevel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraOptionSetContainerLevel.Name = "ultraOptionSetContainerLevel";
            // 
            // ultraComboEditorGroupDefinition
            // 
            resources.ApplyResources(this.ultraComboEditorGroupDefinition, "ultraComboEditorGroupDefinition");
            this.ultraComboEditorGroupDefinition.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceTableConfiguration, "GroupDefinitionId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraComboEditorGroupDefinition.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditorGroupDefinition.Name = "ultraComboEditorGroupDefinition";
            // 
            // ultraTabPageControl2
            // 
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.ultraTabPageControl2.Controls.Add(this.tableLayoutPanelColumns);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            // 
            // tableLayoutPanelColumns
            // 
            resources.ApplyResources(this.tableLayoutPanelColumns, "tableLayoutPanelColumns");
            this.tableLayoutPanelColumns.Controls.Add(this.ultraLabelSelectedColumns, 2, 0);
            this.tableLayoutPanelColumns.Controls.Add(this.ultraLabelAvailableColumns, 0, 0);
            this.tableLayoutPanelColumns.Controls.Add(this.tableLayoutPanelButtons, 1, 1);
            this.tableLayoutPanelColumns.Controls.Add(this.ultraGridSelectedColumns, 2, 1);
            this.tableLayoutPanelColumns.Controls.Add(this.ultraGridAvailableColumns, 0, 1);
            this.tableLayoutPanelColumns.Name = "tableLayoutPanelColumns";
            // 
            // ultraLabelSelectedColumns
            // 
            resources.ApplyResources(this.ultraLabelSelectedColumns, "ultraLabelSelectedColumns");
            this.ultraLabelSelectedColumns.Name = "ultraLabelSelectedColumns";
            // 
            // ultraLabelAvailableColumns
            // 
            resources.ApplyResources(this.ultraLabelAvailableColumns, "ultraLabelAvailableColumns");
            this.ultraLabelAvailableColumns.Name = "ultraLabelAvailableColumns";
            // 
            // tableLayoutPanelButtons
            // 
            resources.ApplyResources(this.tableLayoutPanelButtons, "tableLayoutPanelButtons");
            this.tableLayoutPanelButtons.Controls.Add(this.ultraButtonAdd, 0, 0);
            this.tableLayoutPanelButtons.Controls.Add(this.ultraButtonRemove, 0, 1);
            this.tableLayoutPanelButtons.Controls.Add(this.ultraButtonMoveUp, 0, 2);
            this.tableLayoutPanelButtons.Controls.Add(this.ultraButtonMoveDown, 0, 3);
            this.tableLayoutPanelButtons.Name = "tableLayoutPanelButtons";
            // 
            // ultraButtonAdd
            // 
            resources.ApplyResources(this.ultraButtonAdd, "ultraButtonAdd");
            appearance10.Image = "Arrow Next.ico";
            resources.ApplyResources(appearance10, "appearance10");
            this.ultraButtonAdd.Appearance = appearance10;
            this.ultraButtonAdd.ImageList = this.imageList;
            this.ultraButtonAdd.Name = "ultraButtonAdd";
            this.ultraButtonAdd.Click += new System.EventHandler(this.UltraButtonAddOnClick);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Arrow Down.ico");
            this.imageList.Images.SetKeyName(1, "Arrow Next.ico");
            this.imageList.Images.SetKeyName(2, "Arrow Previous.ico");
            this.imageList.Images.SetKeyName(3, "Arrow up.ico");
            // 
            // ultraButtonRemove
            // 
            resources.ApplyResources(this.ultraButtonRemove, "ultraButtonRemove");
            appearance1.Image = "Arrow Previous.ico";
            resources.ApplyResources(appearance1, "appearance1");
            this.ultraButtonRemove.Appearance = appearance1;
            this.ultraButtonRemove.ImageList = this.imageList;
            this.ultraButtonRemove.Name = "ultraButtonRemove";
            this.ultraButtonRemove.Click += new System.EventHandler(this.UltraButtonRemoveOnClick);
            // 
            // ultraButtonMoveUp
            // 
            resources.ApplyResources(this.ultraButtonMoveUp, "ultraButtonMoveUp");
            appearance2.Image = "Arrow up.ico";
            resources.ApplyResources(appearance2, "appearance2");
            this.ultraButtonMoveUp.Appearance = appearance2;
            this.ultraButtonMoveUp.ImageList = this.imageList;
            this.ultraButtonMoveUp.Name = "ultraButtonMoveUp";
            this.ultraButtonMoveUp.Click += new System.EventHandler(this.UltraButtonMoveUpOnClick);
            // 
            // ultraButtonMoveDown
            // 
            resources.ApplyResources(this.ultraButtonMoveDown, "ultraButtonMoveDown");
            appearance3.Image = "Arrow Down.ico";
            resources.ApplyResources(appearance3, "appearance3");
            this.ultraButtonMoveDown.Appearance = appearance3;
            this.ultraButtonMoveDown.ImageList = this.imageList;
            this.ultraButtonMoveDown.Name = "ultraButtonMoveDown";
            this.ultraButtonMoveDown.Click += new System.EventHandler(this.UltraButtonMoveDownOnClick);
            // 
            // ultraGridSelectedColumns
            // 
            resources.ApplyResources(this.ultraGridSelectedColumns, "ultraGridSelectedColumns");
            this.ultraGridSelectedColumns.DataMember = "Properties";
            this.ultraGridSelectedColumns.DataSource = this.bindingSourceTableConfiguration;
            this.ultraGridSelectedColumns.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridBand1.ColHeadersVisible = false;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.InitialSortDirection = Infragistics.Win.UltraWinGrid.SortDirection.Ascending;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn11.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn11.Header.VisiblePosition = 7;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn11});
            this.ultraGridSelectedColumns.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridSelectedColumns.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridSelectedColumns.DisplayLayout.MaxBandDepth = 1;
            this.ultraGridSelectedColumns.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridSelectedColumns.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridSelectedColumns.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridSelectedColumns.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridSelectedColumns.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridSelectedColumns.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGridSelectedColumns.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            resources.ApplyResources(appearance4, "appearance4");
            this.ultraGridSelectedColumns.DisplayLayout.Override.RowAlternateAppearance = appearance4;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            appearance5.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance5, "appearance5");
            this.ultraGridSelectedColumns.DisplayLayout.Override.RowAppearance = appearance5;
            this.ultraGridSelectedColumns.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridSelectedColumns.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.ultraGridSelectedColumns.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridSelectedColumns.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridSelectedColumns.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.ultraGridSelectedColumns.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridSelectedColumns.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridSelectedColumns.Name = "ultraGridSelectedColumns";
            this.tableLayoutPanelColumns.SetRowSpan(this.ultraGridSelectedColumns, 2);
            this.ultraGridSelectedColumns.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.UltraGridSelectedColumnsOnInitializeRow);
            this.ultraGridSelectedColumns.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.UltraGridSelectedColumnsOnAfterSelectChange);
            // 
            // ultraGridAvailableColumns
            // 
            resources.ApplyResources(this.ultraGridAvailableColumns, "ultraGridAvailableColumns");
            this.ultraGridAvailableColumns.DataSource = this.bindingSourceMemberDefinitions;
            this.ultraGridAvailableColumns.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn12.Header.VisiblePosition = 0;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn13.Header.VisiblePosition = 1;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.VisiblePosition = 2;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 3;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 5;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.VisiblePosition = 7;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn9.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            resources.ApplyResources(ultraGridColumn9.Header, "ultraGridColumn9.Header");
            ultraGridColumn9.Header.VisiblePosition = 6;
            ultraGridColumn9.Width = 47;
            ultraGridColumn9.ForceApplyResources = "Header";
            ultraGridColumn18.Header.VisiblePosition = 8;
            ultraGridColumn18.Width = 48;
            resources.ApplyResources(ultraGridColumn30.Header, "ultraGridColumn30.Header");
            ultraGridColumn30.Header.VisiblePosition = 9;
            ultraGridColumn30.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn10.Header, "ultraGridColumn10.Header");
            ultraGridColumn10.Header.VisiblePosition = 10;
            ultraGridColumn10.Width = 47;
            ultraGridColumn10.ForceApplyResources = "Header";
            ultraGridColumn19.Header.VisiblePosition = 11;
            ultraGridColumn19.Width = 47;
            ultraGridColumn20.Header.VisiblePosition = 12;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 13;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn22.Header.VisiblePosition = 15;
            ultraGridColumn22.Width = 53;
            ultraGridColumn23.Header.VisiblePosition = 18;
            ultraGridColumn23.Width = 49;
            ultraGridColumn25.Header.VisiblePosition = 16;
            ultraGridColumn26.Header.VisiblePosition = 14;
            ultraGridColumn26.Hidden = true;
            resources.ApplyResources(ultraGridColumn8.Header, "ultraGridColumn8.Header");
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn8.Width = 45;
            ultraGridColumn8.ForceApplyResources = "Header";
            ultraGridColumn27.Header.VisiblePosition = 17;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn28.Header.VisiblePosition = 22;
            ultraGridColumn28.Width = 50;
            ultraGridColumn29.Header.VisiblePosition = 19;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn31.Header.VisiblePosition = 20;
            ultraGridColumn31.Hidden = true;
            resources.ApplyResources(ultraGridColumn24.Header, "ultraGridColumn24.Header");
            ultraGridColumn24.Header.VisiblePosition = 21;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn24.ForceApplyResources = "Header";
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn9,
            ultraGridColumn18,
            ultraGridColumn30,
            ultraGridColumn10,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn8,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn31,
            ultraGridColumn24});
            this.ultraGridAvailableColumns.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultraGridAvailableColumns.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridAvailableColumns.DisplayLayout.FilterDropDownButtonImage = ((System.Drawing.Image)(resources.GetObject("ultraGridAvailableColumns.DisplayLayout.FilterDropDownButtonImage")));
            this.ultraGridAvailableColumns.DisplayLayout.FilterDropDownButtonImageActive = ((System.Drawing.Image)(resources.GetObject("ultraGridAvailableColumns.DisplayLayout.FilterDropDownButtonImageActive")));
            this.ultraGridAvailableColumns.DisplayLayout.MaxBandDepth = 1;
            this.ultraGridAvailableColumns.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridAvailableColumns.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridAvailableColumns.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ultraGridAvailableColumns.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridAvailableColumns.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridAvailableColumns.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridAvailableColumns.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance6, "appearance6");
            this.ultraGridAvailableColumns.DisplayLayout.Override.HeaderAppearance = appearance6;
            this.ultraGridAvailableColumns.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridAvailableColumns.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            resources.ApplyResources(appearance7, "appearance7");
            this.ultraGridAvailableColumns.DisplayLayout.Override.RowAlternateAppearance = appearance7;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            appearance8.BorderColor = System.Drawing.Color.Silver;
            resources.ApplyResources(appearance8, "appearance8");
            this.ultraGridAvailableColumns.DisplayLayout.Override.RowAppearance = appearance8;
            this.ultraGridAvailableColumns.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridAvailableColumns.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.ultraGridAvailableColumns.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridAvailableColumns.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridAvailableColumns.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.ultraGridAvailableColumns.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridAvailableColumns.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridAvailableColumns.Name = "ultraGridAvailableColumns";
            this.tableLayoutPanelColumns.SetRowSpan(this.ultraGridAvailableColumns, 2);
            this.ultraGridAvailableColumns.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.UltraGridAvailableColumnsOnInitializeRow);
            this.ultraGridAvailableColumns.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.UltraGridAvailableColumnsOnAfterSelectChange);
            // 
            // bindingSourceMemberDefinitions
            // 
            this.bindingSourceMemberDefinitions.DataSource = typeof(Gardavik.Elements.PluginHost.MemberDefinition);
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.ultraButtonCancel, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.ultraButtonOk, 2, 1);
            this.tableLayoutPanelMain.Controls.Add(this.ultraTabControlMain, 0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // ultraButtonCancel
            // 
            resources.ApplyResources(this.ultraButtonCancel, "ultraButtonCancel");
            this.ultraButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ultraButtonCancel.Name = "ultraButtonCancel";
            this.ultraButtonCancel.Click += new System.EventHandler(this.UltraButtonCancelOnClick);
            // 
            // ultraButtonOk
            // 
            resources.ApplyResources(this.ultraButtonOk, "ultraButtonOk");
            this.ultraButtonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ultraButtonOk.Name = "ultraButtonOk";
            this.ultraButtonOk.Click += new System.EventHandler(this.UltraButtonOkOnClick);
            // 
            // ultraTabControlMain
            // 
            resources.ApplyResources(this.ultraTabControlMain, "ultraTabControlMain");
            this.tableLayoutPanelMain.SetColumnSpan(this.ultraTabControlMain, 3);
            this.ultraTabControlMain.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControlMain.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControlMain.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControlMain.Name = "ultraTabControlMain";
            this.ultraTabControlMain.SharedControlsPage = this.ultraTabSharedControlsPage1;
            ultraTab3.Key = "tabProperties";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            ultraTab4.Key = "tabColumns";
            ultraTab4.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "";
            this.ultraTabControlMain.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab4});
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // OutputTableConfiguratorDialog
            // 
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.ultraButtonCancel;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "OutputTableConfiguratorDialog";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OutputTableConfiguratorDialogOnFormClosed);
            this.Shown += new System.EventHandler(this.OutputTableConfiguratorDialogOnShown);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.tableLayoutPanelProperties.ResumeLayout(false);
            this.tableLayoutPanelProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditorTableName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTableConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraOptionSetContainerLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditorGroupDefinition)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.tableLayoutPanelColumns.ResumeLayout(false);
            this.tableLayoutPanelColumns.PerformLayout();
            this.tableLayoutPanelButtons.ResumeLayout(false);
            this.tableLayoutPanelButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridSelectedColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridAvailableColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceMemberDefinitions)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlMain)).EndInit();
            this.ultraTabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private Infragistics.Win.Misc.UltraButton ultraButtonCancel;
        private Infragistics.Win.Misc.UltraButton ultraButtonOk;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControlMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelProperties;
        private Infragistics.Win.Misc.UltraLabel ultraLabelTableName;
        private Infragistics.Win.Misc.UltraLabel ultraLabelContainerLevel;
        private Infragistics.Win.Misc.UltraLabel ultraLabelGroupDefinition;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditorTableName;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet ultraOptionSetContainerLevel;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditorGroupDefinition;
        private System.Windows.Forms.BindingSource bindingSourceTableConfiguration;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelColumns;
        private Infragistics.Win.Misc.UltraLabel ultraLabelSelectedColumns;
        private Infragistics.Win.Misc.UltraLabel ultraLabelAvailableColumns;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButtons;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridSelectedColumns;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridAvailableColumns;
        private System.Windows.Forms.BindingSource bindingSourceMemberDefinitions;
        private Infragistics.Win.Misc.UltraButton ultraButtonAdd;
        private Infragistics.Win.Misc.UltraButton ultraButtonRemove;
        private Infragistics.Win.Misc.UltraButton ultraButtonMoveUp;
        private Infragistics.Win.Misc.UltraButton ultraButtonMoveDown;
        private System.Windows.Forms.ImageList imageList;
    }
}
