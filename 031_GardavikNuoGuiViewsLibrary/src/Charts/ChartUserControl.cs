/*
 * Wraps an UltraChart in a user control and feeds it from a one-row DataTable, where each new key
 * passed to SetValue adds a double column on first use. Mouse-wheel, Ctrl+numpad and context-menu
 * input all go through Zoom. When a Z axis is visible, Zoom scales the 3D transform; otherwise it
 * narrows or widens each axis's ScrollScale toward the pointer. A middle-button drag rotates the
 * view starting from the point recorded at MouseDown, and a double-click restores the rotations
 * captured in the constructor. The save menu items raise events, and chart saving falls back to an
 * image save when nothing is subscribed.
 */
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library.Charts
{
	using ChartType = Infragistics.UltraChart.Shared.Styles.ChartType;

	public partial class ChartUserControl : UserControl
	{
		/// <summary>
		/// Additive step for the 2D axis scale, and also its lower bound; for example, zooming in
		/// once from a full scale of 1 gives 0.95.
		/// </summary>
		private const double ZoomIncrement2D = 0.05D;
		/// <summary>
		/// Multiplicative step for the 3D scale: zooming in multiplies by it and zooming out
		/// divides by it.
		/// </summary>
		private const float ZoomIncrement3D = 1.05F;
		private const string LabelKey = "label";
		private readonly DataTable _tblChart = new DataTable();
		private readonly float _defaultX;
		private readonly float _defaultY;
		private readonly float _defaultZ;
		private Point _mousePoint = Point.Empty;
		private ChartDisplayType _chartDisplayType;

		public ChartUserControl()
		{
			InitializeComponent();
			// Registering the table in components ties its disposal to this control's Dispose.
			components.Add(_tblChart);

			chaMain.DataSource = _tblChart;
			chaMain.MouseWheel += ChaMainMouseWheel;

			chaMain.TitleBottom.HorizontalAlign = StringAlignment.Center;
			chaMain.TitleBottom.Visible = true;

			chaMain.TitleLeft.HorizontalAlign = StringAlignment.Center;
			chaMain.TitleLeft.Visible = true;

			chaMain.TitleRight.HorizontalAlign = StringAlignment.Center;
			chaMain.TitleRight.Visible = true;

			// These values are read after InitializeComponent has applied the designer's view
			// (YRotation 21), so a double-click returns the chart to that view.
			_defaultX = chaMain.Transform3D.XRotation;
			_defaultY = chaMain.Transform3D.YRotation;
			_defaultZ = chaMain.Transform3D.ZRotation;

			InitDataTable();
		}

		[Localizable(true)]
		public string TitleLeft
		{
			get { return chaMain.TitleLeft.Text; }
			set { chaMain.TitleLeft.Text = value; }
		}

		[Localizable(true)]
		public string TitleBottom
		{
			get { return chaMain.TitleBottom.Text; }
			set { chaMain.TitleBottom.Text = value; }
		}

		[Localizable(true)]
		public string TitleRight
		{
			get { return chaMain.TitleRight.Text; }
			set { chaMain.TitleRight.Text = value; }
		}

		[Localizable(true)]
		public string TooltipFormatString
		{
			get { return chaMain.Tooltips.FormatString; }
			set { chaMain.Tooltips.FormatString = value; }
		}

		public ChartDisplayType ChartDisplayType
		{
			get => _chartDisplayType;
			set
			{
				if (_chartDisplayType == value)
				{
					return;
				}

				_chartDisplayType = value;

				// Switching back to Bar3D leaves the extents of 50 that the 2D cases set on the X
				// and Y axes.
				switch (ChartDisplayType)
				{
					case ChartDisplayType.Bar3D:
						chaMain.ChartType = ChartType.Bar3D;
						break;
					case ChartDisplayType.Scatter2D:
						chaMain.ChartType = ChartType.ScatterChart;
						chaMain.Axis.X.Extent = 50;
						chaMain.Axis.Y.Extent = 50;
						break;
					case ChartDisplayType.Composite2D:
						chaMain.ChartType = ChartType.CompositeChart;
						chaMain.Axis.X.Extent = 50;
						chaMain.Axis.Y.Extent = 50;
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		public UltraChart Chart => chaMain;

		public bool SaveChartIsAllowed
		{
			get { return tsmSaveChart.Enabled; }
			set { tsmSaveChart.Enabled = value; }
		}

		public bool SaveTableIsAllowed
		{
			get { return tsmSaveTable.Enabled; }
			set { tsmSaveTable.Enabled = value; }
		}

		public event EventHandler SaveChartClick;
		public event EventHandler SaveTableClick;

		public void SaveChart(bool? openAfterSave = null) => chaMain.SaveToImageFile(openAfterSave);

		public void ChartToExcel(string worksheetName) => ((DataTable)chaMain.DataSource).ExportToExcel(worksheetName);

		/// <summary>
		/// Values always go into the last row, which InitDataTable guarantees exists; a repeated
		/// key overwrites its value, and a new key first gets a double column.
		/// </summary>
		public void SetValue(string key, double value)
		{
			if (!_tblChart.Columns.Contains(key))
			{
				Add(key);
			}
			_tblChart.Rows[_tblChart.Rows.Count - 1][key] = value;
		}

		public void ClearData()
		{
			// Clearing the columns also removes the label column, so InitDataTable must re-add it
			// and the row; without that, SetValue would index Rows[-1].
			_tblChart.Clear();
			_tblChart.Columns.Clear();
			InitDataTable();
		}

		private void InitDataTable()
		{
			_tblChart.Columns.Add(LabelKey, typeof(string));
			_tblChart.Rows.Add();
		}

		private void Zoom(bool zoomIn, Point position)
		{
			float scaleFactor;
			// Visibility of either Z axis is what selects the 3D zoom path.
			if (chaMain.Axis.Z.Visible || chaMain.Axis.Z2.Visible)
			{
				scaleFactor = zoomIn ? chaMain.Transform3D.Scale * ZoomIncrement3D : chaMain.Transform3D.Scale / ZoomIncrement3D;
				// Only an upper cap exists; repeated zoom-out keeps dividing the scale.
				if (scaleFactor > 100)
				{
					scaleFactor = 100;
				}

				chaMain.Transform3D.Scale = scaleFactor;
				return;
			}

			// A smaller Scale shows a smaller share of the axis, so zooming in subtracts.
			double zoom = zoomIn ? -ZoomIncrement2D : ZoomIncrement2D;
			double scrollX = (double)position.X / chaMain.Size.Width;
			// Screen Y grows downward, so it is inverted; a point at Y=0 on a chart 400 high gives
			// scrollY 1.
			double scrollY = 1 - (double)position.Y / chaMain.Size.Height;

			if (chaMain.ChartType == ChartType.CompositeChart)
			{
				foreach (ChartLayerAppearance chartLayer in chaMain.CompositeChart.ChartLayers)
				{
					if (chartLayer.AxisX != null)
					{
						SetScrollScale(chartLayer.AxisX.ScrollScale, zoom, scrollX);
					}
					if (chartLayer.AxisY != null)
					{
						SetScrollScale(chartLayer.AxisY.ScrollScale, zoom, scrollY);
					}

					if (chartLayer.AxisY2 != null)
					{
						SetScrollScale(chartLayer.AxisY2.ScrollScale, zoom, scrollY);
					}
				}
			}
			else
			{
				if (chaMain.Axis.X != null)
				{
					SetScrollScale(chaMain.Axis.X.ScrollScale, zoom, scrollX);
				}
				if (chaMain.Axis.Y != null)
				{
					SetScrollScale(chaMain.Axis.Y.ScrollScale, zoom, scrollY);
				}
			}
		}

		private void SetScrollScale(ScrollScaleAppearance scrollScale, double scale, double scroll)
		{
			// The result is clamped to the range 0.05 to 1; for example, 0.07 - 0.05 = 0.02
			// becomes 0.05.
			var newScale = scrollScale.Scale + scale;
			if (newScale > 1)
			{
				newScale = 1;
			}
			if (newScale < ZoomIncrement2D)
			{
				newScale = ZoomIncrement2D;
			}
			// A zero scroll, as from keyboard or menu zoom at (0,0), leaves the X scroll
			// unchanged, although Y still gets 1.
			if (scroll > 0)
			{
				scrollScale.Scroll = scroll;
			}
			// The scrollbar is shown only while the axis is zoomed in.
			scrollScale.Visible = newScale < 1;
			scrollScale.Scale = newScale;
		}

		private void Add(string key)
		{
			_tblChart.Columns.Add(key, typeof(double));
		}

		private void InvokeSaveChart(EventArgs e)
		{
			// With no subscriber, the chart is saved straight to an image file; any subscriber
			// replaces that default.
			if (SaveChartClick == null)
			{
				SaveChart(null);
			}
			else
			{
				SaveChartClick(this, e);
			}
		}

		private void InvokeSaveTable(EventArgs e) => SaveTableClick?.Invoke(this, e);

		private void ChaMainMouseDown(object sender, MouseEventArgs e)
		{
			_mousePoint.X = e.X;
			_mousePoint.Y = e.Y;
		}

		private void ChaMainMouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Middle)
			{
				return;
			}

			// Drag distance is turned into degrees relative to the chart size, and storing the new
			// location makes each move add only its own delta.
			chaMain.Transform3D.XRotation -= (_mousePoint.Y - e.Y) * 360.0f / chaMain.Width;
			chaMain.Transform3D.YRotation += (_mousePoint.X - e.X) * 360.0f / chaMain.Height;
			_mousePoint = e.Location;
		}

		private void ChaMainMouseDoubleClick(object sender, MouseEventArgs e)
		{
			chaMain.Transform3D.XRotation = _defaultX;
			chaMain.Transform3D.YRotation = _defaultY;
			chaMain.Transform3D.ZRotation = _defaultZ;
		}

		private void ChaMainMouseWheel(object sender, MouseEventArgs e)
		{
			Point position = e.Location;
			if (e.Delta < 0)
			{
				Zoom(false, position);
			}

			if (e.Delta > 0)
			{
				Zoom(true, position);
			}
		}

		private void ChaMainKeyDown(object sender, KeyEventArgs e)
		{
			// Only Ctrl with numpad plus or minus zooms, anchored at the origin like the menu
			// items.
			if (!e.Control) { return; }

			var position = new Point(0, 0);
			switch (e.KeyCode)
			{
				case Keys.Add:
					Zoom(true, position);
					break;
				case Keys.Subtract:
					Zoom(false, position);
					break;
			}
		}

		private void TsmSaveChartClick(object sender, EventArgs e) => InvokeSaveChart(e);

		private void TsmSaveTableClick(object sender, EventArgs e) => InvokeSaveTable(e);

		private void TsmZoomInClick(object sender, EventArgs e) => Zoom(true, new Point(0, 0));

		private void TsmZoomOutClick(object sender, EventArgs e) => Zoom(false, new Point(0, 0));
	}
}
