using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Views.GuiComponents.BuildingPartView
{
    partial class BuildingPartsGridListUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ImageList imageList;

        #region Component Designer generated code
        private void InitializeComponent() 
		{ 
			this.components = new System.ComponentModel.Container(); 
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( BuildingPartsGridListUserControl ) ); 
			this.imageList = new System.Windows.Forms.ImageList( this.components );
			((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
			this.SuspendLayout();
			// 
			// grdList
			// 
			this.grdList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			this.grdList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.grdList.DisplayLayout.MaxBandDepth = 1;
			this.grdList.DisplayLayout.MaxColScrollRegions = 1;
			this.grdList.DisplayLayout.MaxRowScrollRegions = 1;
			this.grdList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.grdList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.grdList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.grdList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grdList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grdList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.grdList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grdList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			resources.ApplyResources(this.grdList, "grdList");
			this.grdList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GrdListInitializeLayout);
			this.grdList.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GrdListInitializeRow);
			this.grdList.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GrdListCellChange);
			this.grdList.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GrdListClickCellButton);
			this.grdList.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrdListOnKeyDown);
			this.grdList.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.GrdListAfterSelectChange);
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
			this.ultraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			// 
			// imageList
		    // 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "PencilImage");
			// 
            // BuildingPartsGridListUserControl
            // 
			resources.ApplyResources(this, "$this");
			this.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.Name = "BuildingPartsGridListUserControl";
			((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
    }
}
