/*
 * Shows the points of the current water temperature curve in an editable grid with two columns,
 * outside temperature and water temperature. The curve comes from a binding source supplied by the
 * caller, and the points collection is read from that source's current item. When the grid lays
 * out, the columns get captions, colours, value ranges and an ascending sort on outside
 * temperature. A cell-update handler is attached at the same time to keep that sort current, and
 * Dispose removes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Gardavik.Elements.Presenters;

using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.Presenters.GuiComponents.DistributionView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Properties;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.GuiComponents.DistributionView
{
	public class WaterTemperatureGridListUserControl : GridListTControl<WaterTemperatureCurvePoint>, IWaterTemperatureGridListView
	{
		private readonly Color _outsideTemperatureColor = Color.Green;
		private readonly Color _waterTemperatureColor = Color.Blue;

		private readonly BindingSource _bsWaterTemperatureCurve;

		private const double WaterMinimumTemperature = 0;
		private const double WaterMaximumTemperature = 100;
		private const double OutsideMinimumTemperature = -40;
		private const double OutsideMaximumTemperature = 40;

		private IContainer components;

		public WaterTemperatureGridListUserControl(BindingSource bsWaterTemperatureCurve)
		{
			_bsWaterTemperatureCurve = bsWaterTemperatureCurve;

			InitializeComponent();

			EditContent = true;
			RowSelectors = true;
		}

		public IAssociationCollection<WaterTemperatureCurvePoint> WaterTemperatureCurvePoints
		{
			get
			{
				// Current is null when the binding source has no item, and the null-conditional
				// then returns null instead of throwing.
				var curPoint = (WaterTemperatureCurve)_bsWaterTemperatureCurve.Current;

				return curPoint?.WaterTemperatureCurvePoints;
			}
		}

		public void RefreshSort()
		{
			// Re-applies the existing column sort on the top band, so points changed elsewhere
			// fall back into ascending outside temperature order.
			grdList.DisplayLayout.Bands[0].SortedColumns.RefreshSort(true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The AfterCellUpdate handler is detached before the components are released so it
				// no longer references this control.
				UnsubscribeFromExternalEvents();

				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void GrdListInitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			// Set caption of Grid Columns
			SetHeaderCaption(new Dictionary<string, string>
			{
				{ "OutsideTemperature", Properties.Resources.OutsideTemperature },
				{ "WaterTemperature", Properties.Resources.WaterTemperature}
			});

			// Set color of Grid Column Header captions
			SetHeaderTextColor(new Dictionary<string, Color>
			{
				{ "OutsideTemperature", _outsideTemperatureColor },
				{ "WaterTemperature", _waterTemperatureColor }
			});

			// Set Width of Grid Columns
			SetColumnsWidth(new Dictionary<string, int>
			{
				{ "OutsideTemperature", 85 }
			});

			// Set Visibility of Grid Columns
			SetColumnsVisible(new List<string> {"OutsideTemperature", "WaterTemperature"});

			// Initialize Edits in Grid Columns
			SetColumnDomainValueTypeToDouble("OutsideTemperature", "##0.0", "-nnn.n", OutsideMinimumTemperature, OutsideMaximumTemperature);
			// Outside temperature accepts -40 to 40 and water temperature accepts 0 to 100, each
			// with one decimal place, for example -12.5 or 65.0.
			SetColumnDomainValueTypeToDouble("WaterTemperature", "##0.0", "-nnn.n", WaterMinimumTemperature, WaterMaximumTemperature);
			
			// Set header click action of Grid Columns
			HeaderClickAction = HeaderClickAction.Select;

			// Set initial display of Sorting indicators in Grid Column headers
			SetColumnsSortIndicators(new Dictionary<string, SortIndicator>
			{
				{ "OutsideTemperature", SortIndicator.Ascending }
			});

			// Attaching the handler here rather than in the constructor means sort refreshes start
			// only once the grid columns exist.
			SubscribeToExternalEvents();
		}

		private void GrdListAfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Only outside temperature edits trigger a re-sort. Changing a point from 5.0 to -10.0
			// moves its row above a 0.0 row, while water temperature edits leave row order
			// unchanged.
			if (e.Cell.Column.Key.Contains("OutsideTemperature"))
			{
				e.Cell.Band.SortedColumns.RefreshSort(true);
			}
		}

		private void SubscribeToExternalEvents()
		{
			grdList.AfterCellUpdate += GrdListAfterCellUpdate;
		}

		private void UnsubscribeFromExternalEvents()
		{
			grdList.AfterCellUpdate -= GrdListAfterCellUpdate;
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			((ISupportInitialize)(this.grdList)).BeginInit();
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
			this.grdList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grdList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grdList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.grdList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.grdList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grdList.Size = new System.Drawing.Size(284, 254);
			this.grdList.InitializeLayout += this.GrdListInitializeLayout;
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
			this.ultraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			// 
			// TemperatureGridListUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "TemperatureGridListUserControl";
			((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
