namespace Gardavik.NuoGui.Views.Library.List
{
    using System;

    [System.ComponentModel.DefaultEvent("InitializeLayout")]
    public class IconGridUserControl : System.Windows.Forms.UserControl, ISetBinding
    {
        private System.ComponentModel.IContainer components;

        public Infragistics.Win.UltraWinToolbars.UltraToolbar IconToolBar
        {
            get
            {
                return this.tlbrsmngrList.Toolbars["tlbrListHandling"];
            }
        }
        /// <summary>
        /// De popup
        /// </summary>
        public Infragistics.Win.UltraWinToolbars.PopupMenuTool Popup
        {
            get
            {
                return (Infragistics.Win.UltraWinToolbars.PopupMenuTool) this.tlbrsmngrList.Tools["PopupListHandling"];
            }
        }
        /// <summary>
        /// Constructor voor de IconGridUserControl. In deze constructor zit de initialize component. Ook is als defaultEvent InitializeLayout geplaatst,
        /// denk aan het feit dat de eerste keer dat het event loopt, de dataSource nog niet is gebind. Wanneer je dus in deze call een afhankelijkheid naar de dataSource hebt, faalt deze
        /// </summary>
        public IconGridUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Deze methode voegt een item aan de popup toe
        /// </summary>
        /// <param name="key">De key van de nieuwe button</param>
        /// <param name="text">Tekst die in de popup wordt gezien</param>
        public void AddPopupMenuItem(string key, string text)
        {
            this.AddPopupMenuItem(key, text, null as String, null as String);
        }
        /// <summary>
        /// Deze methode voegt een item aan de popup toe
        /// </summary>
        /// <param name="key">De key van de nieuwe button</param>
        /// <param name="text">Tekst die in de popup wordt gezien</param>
        /// <param name="strImageSmall">Waarde van appearance.Image voor de appearancesSmall </param>
        /// <param name="strImageLarge">Waarde van appearance.Image voor de appearancesLarge </param>
        public void AddPopupMenuItem(string key, string text, string strImageSmall, string strImageLarge)
        {
            // Gebruik de Caption om de gewenste tekst aan de toolbar toe te voegen
            Infragistics.Win.UltraWinToolbars.ButtonTool popup = new Infragistics.Win.UltraWinToolbars.ButtonTool(key);
            popup.SharedProps.Caption = text;

            if (!string.IsNullOrEmpty(strImageSmall))
            {
                var appearance = new Infragistics.Win.Appearance();
                appearance.Image = strImageSmall;
                popup.SharedProps.AppearancesSmall.Appearance = appearance;
            }
            if (!string.IsNullOrEmpty(strImageLarge))
            {
                var appearance = new Infragistics.Win.Appearance();
                appearance.Image = strImageLarge;
                popup.SharedProps.AppearancesLarge.Appearance = appearance;
            }

            // popup toevoegen aan de tools
            this.tlbrsmngrList.Tools.Add(popup);

            // popup toevoegen aan de toolbar
            this.IconToolBar.Tools.AddTool(key);

            this.Popup.Tools.AddTool(key);
        }

        /// <summary>
        /// Deze methode zet een knop aan of uit
        /// </summary>
        /// <param name="key">De key van het object, opgegeven bij het aanmaken door middel van AddPopupMenuItem</param>
        /// <param name="enabled">Wel of niet aangezet</param>
        public void SetToolEnabled(string key, bool enabled)
        {
            this.tlbrsmngrList.Tools[key].SharedProps.Enabled = enabled;
        }

        private void TlbrsmngrListToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            this.InvokeInitializeToolClick(e);
        }

        private void GrdMainInitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            this.InvokeInitializeLayout(e);
        }

        private void GrdMainInitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            this.InvokeInitializeRow(e);
        }

        private void GrdMainBeforeExitEditMode(object sender, Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e)
        {
            this.InvokeBeforeExitEditMode(e);
        }

        private void GrdMainAfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            this.InvokeAfterCellListCloseUp(e);
        }

        private void GrdMainBeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            this.InvokeBeforeCellUpdate(e);
        }

        private void GrdMainAfterRowActivate(object sender, EventArgs e)
        {
            this.InvokeAfterRowActivate(e);
        }

        #region Events

        /// <summary>
        /// Dit event wordt opgeroepen bij een klik op een tool van de toolbar
        /// </summary>
        public event Infragistics.Win.UltraWinToolbars.ToolClickEventHandler ToolClick;
        /// <summary>
        /// Deze methode zorgt dat het event 'ToolClick' wordt opgeroepen
        /// </summary>
        /// <param name="e">De argumenten van de toolclick</param>
        private void InvokeInitializeToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            var handler = this.ToolClick;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Dit event wordt opgeroepen bij de InitializeLayout van grdMain
        /// </summary>
        public event Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler InitializeLayout;

        /// <summary>
        /// Deze methode zorgt dat het event 'InitializeLayout' wordt opgeroepen
        /// </summary>
        /// <param name="e">De argumenten van InitializeLayout</param>
        private void InvokeInitializeLayout(Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            var handler = this.InitializeLayout;
            if (handler != null) handler(this, e);
        }
        /// <summary>
        /// Dit event wordt opgeroepen bij de InitializeRow van grdMain
        /// </summary>
        public event Infragistics.Win.UltraWinGrid.InitializeRowEventHandler InitializeRow;

        /// <summary>
        /// Deze methode zorgt dat het event 'InitializeRow' wordt opgeroepen
        /// </summary>
        /// <param name="e">De argumenten van InitializeRow</param>
        private void InvokeInitializeRow(Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            var handler = this.InitializeRow;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Deze methode handelt de grdMain.BeforeExitEditMode af!
        /// </summary>
        public event Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler BeforeExitEditMode;
        /// <summary>
        /// Deze methode zorgt dat het event 'BeforeExitEditMode' wordt opgeroepen
        /// </summary>
        /// <param name="e">De argumenten van BeforeExitEditMode</param>
        private void InvokeBeforeExitEditMode(Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventArgs e)
        {
            var handler = this.BeforeExitEditMode;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Dit event wordt opgeroepen bij de AfterCellListCloseUp van grdMain
        /// </summary>
        public event Infragistics.Win.UltraWinGrid.CellEventHandler AfterCellListCloseUp;
        /// <summary>
        /// Deze methode zorgt dat het event 'AfterCellListCloseUp' wordt opgeroepen
        /// </summary>
        /// <param name="e">De argumenten van AfterCellListCloseUp</param>

        private void InvokeAfterCellListCloseUp(Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            var handler = this.AfterCellListCloseUp;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Dit event wordt opgeroepen bij de BeforeCellUpdate van grdMain
        /// </summary>
        public event Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler BeforeCellUpdate;

        /// <summary>
        /// Deze methode zorgt dat het event 'BeforeCellUpdate' wordt opgeroepen
        /// </summary>
        /// <param name="e">De argumenten van BeforeCellUpdate</param>
        private void InvokeBeforeCellUpdate(Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            var handler = this.BeforeCellUpdate;
            if (handler != null) handler(this, e);
        }

        public event EventHandler AfterRowActivate;
        private void InvokeAfterRowActivate(EventArgs e)
        {
            var handler = this.AfterRowActivate;
            if (handler != null) handler(this, e);
        }
        #endregion

        public void SetBinding(object dataSource, string dataMember)
        {
            this.grdMain.SetDataBinding(dataSource, dataMember);
        }
        #region Component Designer generated code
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IconGridUserControl));
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tlbrListHandling");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupListHandling");
            this.UctrlList_Fill_Panel = new System.Windows.Forms.Panel();
            this.grdMain = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._UctrlList_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tlbrsmngrList = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this._UctrlList_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UctrlList_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UctrlList_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.UctrlList_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlbrsmngrList)).BeginInit();
            this.SuspendLayout();
            // 
            // UctrlList_Fill_Panel
            // 
            this.UctrlList_Fill_Panel.Controls.Add(this.grdMain);
            this.UctrlList_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.UctrlList_Fill_Panel, "UctrlList_Fill_Panel");
            this.UctrlList_Fill_Panel.Name = "UctrlList_Fill_Panel";
            // 
            // grdMain
            // 
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.grdMain.DisplayLayout.Appearance = appearance4;
            this.grdMain.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grdMain.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grdMain.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance5.BorderColor = System.Drawing.SystemColors.Window;
            this.grdMain.DisplayLayout.GroupByBox.Appearance = appearance5;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdMain.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
            this.grdMain.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdMain.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.grdMain.DisplayLayout.MaxBandDepth = 1;
            this.grdMain.DisplayLayout.MaxColScrollRegions = 1;
            this.grdMain.DisplayLayout.MaxRowScrollRegions = 1;
            appearance1.BackColor = System.Drawing.Color.DimGray;
            appearance1.BackColor2 = System.Drawing.Color.LightGray;
            appearance1.ForeColor = System.Drawing.Color.White;
            this.grdMain.DisplayLayout.Override.ActiveCardCaptionAppearance = appearance1;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grdMain.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdMain.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.grdMain.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.grdMain.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grdMain.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            this.grdMain.DisplayLayout.Override.CardAreaAppearance = appearance10;
            appearance11.BackColor = System.Drawing.Color.Silver;
            appearance11.BackColor2 = System.Drawing.Color.White;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.grdMain.DisplayLayout.Override.CardCaptionAppearance = appearance11;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.grdMain.DisplayLayout.Override.CellAppearance = appearance12;
            this.grdMain.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdMain.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.grdMain.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            resources.ApplyResources(appearance14, "appearance12");
            this.grdMain.DisplayLayout.Override.HeaderAppearance = appearance14;
            this.grdMain.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grdMain.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.grdMain.DisplayLayout.Override.RowAlternateAppearance = appearance16;
            appearance15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.grdMain.DisplayLayout.Override.RowAppearance = appearance15;
            this.grdMain.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.Color.DimGray;
            appearance17.BackColor2 = System.Drawing.Color.LightGray;
            this.grdMain.DisplayLayout.Override.SelectedCardCaptionAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdMain.DisplayLayout.Override.TemplateAddRowAppearance = appearance18;
            this.grdMain.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grdMain.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.grdMain, "grdMain");
            this.grdMain.Name = "grdMain";
            this.grdMain.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GrdMainInitializeLayout);
            this.grdMain.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GrdMainInitializeRow);
            this.grdMain.AfterRowActivate += new System.EventHandler(this.GrdMainAfterRowActivate);
            this.grdMain.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GrdMainAfterCellListCloseUp);
            this.grdMain.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.GrdMainBeforeExitEditMode);
            this.grdMain.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.GrdMainBeforeCellUpdate);
            // 
            // _UctrlList_Toolbars_Dock_Area_Left
            // 
            this._UctrlList_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlList_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._UctrlList_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UctrlList_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UctrlList_Toolbars_Dock_Area_Left, "_UctrlList_Toolbars_Dock_Area_Left");
            this._UctrlList_Toolbars_Dock_Area_Left.Name = "_UctrlList_Toolbars_Dock_Area_Left";
            this._UctrlList_Toolbars_Dock_Area_Left.ToolbarsManager = this.tlbrsmngrList;
            // 
            // tlbrsmngrList
            // 
            this.tlbrsmngrList.DesignerFlags = 1;
            this.tlbrsmngrList.DockWithinContainer = this;
            this.tlbrsmngrList.ImageListLarge = this.imageListLarge;
            this.tlbrsmngrList.ImageListSmall = this.imageListSmall;
            this.tlbrsmngrList.ShowFullMenusDelay = 500;
            this.tlbrsmngrList.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsStockToolbar = false;
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.tlbrsmngrList.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.tlbrsmngrList.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.tlbrsmngrList.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.tlbrsmngrList.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            resources.ApplyResources(((Infragistics.Win.UltraWinToolbars.ToolBase)popupMenuTool1).SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
            resources.ApplyResources(((Infragistics.Win.UltraWinToolbars.ToolBase)popupMenuTool1).SharedProps, "popupMenuTool1.SharedProps");
            ((Infragistics.Shared.SubObjectBase)popupMenuTool1).ForceApplyResources = "SharedProps|SharedPropsInternal";
            this.tlbrsmngrList.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1});
            this.tlbrsmngrList.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.TlbrsmngrListToolClick);
            // 
            // imageListLarge
            // 
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLarge.Images.SetKeyName(0, "Copy.ico");
            this.imageListLarge.Images.SetKeyName(1, "Delete.ico");
            this.imageListLarge.Images.SetKeyName(2, "New.ico");
            this.imageListLarge.Images.SetKeyName(3, "Arrow Down.ico");
            this.imageListLarge.Images.SetKeyName(4, "Arrow up.ico");
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSmall.Images.SetKeyName(0, "Copy.ico");
            this.imageListSmall.Images.SetKeyName(1, "Delete.ico");
            this.imageListSmall.Images.SetKeyName(2, "New.ico");
            this.imageListSmall.Images.SetKeyName(3, "Arrow Down.ico");
            this.imageListSmall.Images.SetKeyName(4, "Arrow up.ico");
            // 
            // _UctrlList_Toolbars_Dock_Area_Right
            // 
            this._UctrlList_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlList_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._UctrlList_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UctrlList_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UctrlList_Toolbars_Dock_Area_Right, "_UctrlList_Toolbars_Dock_Area_Right");
            this._UctrlList_Toolbars_Dock_Area_Right.Name = "_UctrlList_Toolbars_Dock_Area_Right";
            this._UctrlList_Toolbars_Dock_Area_Right.ToolbarsManager = this.tlbrsmngrList;
            // 
            // _UctrlList_Toolbars_Dock_Area_Top
            // 
            this._UctrlList_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlList_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._UctrlList_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UctrlList_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UctrlList_Toolbars_Dock_Area_Top, "_UctrlList_Toolbars_Dock_Area_Top");
            this._UctrlList_Toolbars_Dock_Area_Top.Name = "_UctrlList_Toolbars_Dock_Area_Top";
            this._UctrlList_Toolbars_Dock_Area_Top.ToolbarsManager = this.tlbrsmngrList;
            // 
            // _UctrlList_Toolbars_Dock_Area_Bottom
            // 
            this._UctrlList_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UctrlList_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(229)))), ((int)(((byte)(215)))));
            this._UctrlList_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UctrlList_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._UctrlList_Toolbars_Dock_Area_Bottom, "_UctrlList_Toolbars_Dock_Area_Bottom");
            this._UctrlList_Toolbars_Dock_Area_Bottom.Name = "_UctrlList_Toolbars_Dock_Area_Bottom";
            this._UctrlList_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tlbrsmngrList;
            // 
            // IconGridUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UctrlList_Fill_Panel);
            this.Controls.Add(this._UctrlList_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UctrlList_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UctrlList_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UctrlList_Toolbars_Dock_Area_Top);
            this.Name = "IconGridUserControl";
            this.UctrlList_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlbrsmngrList)).EndInit();
            this.ResumeLayout(false);

        }

        protected Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tlbrsmngrList;
        private System.Windows.Forms.Panel UctrlList_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlList_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlList_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlList_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UctrlList_Toolbars_Dock_Area_Bottom;
        public Infragistics.Win.UltraWinGrid.UltraGrid grdMain;
        private System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.ImageList imageListLarge;
        #endregion
    }
}
