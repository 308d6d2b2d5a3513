/*
 * An abstract user control that edits day and night temperature settings through a type combo,
 * numeric editors and a scatter chart for each side. Subclasses supply the enum type, the day and
 * night data tables, the axis ranges and the axis label colors. SetBinding stores the binding
 * source and data member and then calls Init. The overridden InitializeControls and UpdateControls
 * hooks fill the combo, rebind both charts, recolor the labels and reapply the axes.
 */
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library.TemperatureGrid;
using ISetBinding = Gardavik.NuoGui.Views.Library.ISetBinding;

namespace Gardavik.NuoGui.Views.Library.TemperatureGrid
{
	public abstract partial class TemperatureGridUserControl : ViewComponentBase, ISetBinding, IHighlight
	{
		// Events
		public event System.EventHandler TemperatureSelectionChanged;

		// Colors
		private Color highlightColor = Color.Empty;

		// Base class specific fields.
		protected System.String dataPathPrefix = "";

		public TemperatureGridUserControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Forwards the combo's selection change with the combo as sender. When no handler is
		/// attached, nothing is raised.
		/// </summary>
		private void cmbTemperatures_SelectionChanged(object sender, System.EventArgs e)
		{
			if (TemperatureSelectionChanged != null)
			{
				TemperatureSelectionChanged(sender, e);
			}
		}

		protected override void InitializeControls()
		{
			base.InitializeControls();

            // Fills the combo with localized values of the enum type that the subclass returns.
            ControlsHelper.BindLocalizedEnum(cmbTemperatures, getTemperatureType());

			// Gives each chart a one-color palette of blue.
			chaDay.ColorModel.CustomPalette = new Color[] { Color.Blue };
			chaNight.ColorModel.CustomPalette = new Color[] { Color.Blue };

		}

		protected override void UpdateControls()
		{
			base.UpdateControls();
			// Each chart gets a fresh table from the subclass. DataBind must follow setting
			// DataSource before the new rows are drawn.
			chaDay.Data.DataSource = getTable(DayType.Day);

			chaDay.Data.DataBind();


			// Night
			chaNight.Data.DataSource = getTable(DayType.Night);

			chaNight.Data.DataBind();

			UpdateHighlightedLabels();

			// Runs last so the subclass ranges replace the fixed -10 to 30 axis ranges set in the
			// designer.
			SetAxisProperties();
		}

		public void SetBinding(object dataSource, string dataMember)
		{
			// dataSource must be a BindingSource, because any other type makes this cast throw.
			// dataMember is kept in dataPathPrefix for subclasses to use.
			ViewBindingSource = (System.Windows.Forms.BindingSource)dataSource;

			dataPathPrefix = dataMember;

			ViewControlContainer.BindingSource = ViewBindingSource;

			Init();
		}

		public Color HighlightColor
		{
			get { return highlightColor; }
			set
			{
				highlightColor = value;
				// The labels are recolored as soon as the color is assigned, not on the next
				// update.
				UpdateHighlightedLabels();
			}
		}

		private void UpdateHighlightedLabels()
		{
			// Color.Empty means no highlight, so the labels fall back to black. Only these five
			// labels change; the default-value labels keep their color.
			Color color = (HighlightColor != Color.Empty ? HighlightColor : Color.Black);
			lblTemperatures.Appearance.ForeColor = color;

			lblDayOperation.Appearance.ForeColor = color;
			lblDayOperationUnit.Appearance.ForeColor = color;

			lblNightOperation.Appearance.ForeColor = color;
			lblNightOperationUnit.Appearance.ForeColor = color;
		}

		public void SetAxisProperties()
		{
			chaDay.Axis.X.RangeMin = TemperatureDayXAxisRangeMin;
			chaDay.Axis.X.RangeMax = TemperatureDayXAxisRangeMax;
			chaDay.Axis.Y.RangeMin = TemperatureDayYAxisRangeMin;
			chaDay.Axis.Y.RangeMax = TemperatureDayYAxisRangeMax;
			// The chained assignment sets both axes to Custom, so the chart uses the minimum and
			// maximum just assigned.
			chaDay.Axis.X.RangeType =
			chaDay.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
			chaNight.Axis.X.RangeMin = TemperatureNightXAxisRangeMin;
			chaNight.Axis.X.RangeMax = TemperatureNightXAxisRangeMax;
			chaNight.Axis.Y.RangeMin = TemperatureNightYAxisRangeMin;
			chaNight.Axis.Y.RangeMax = TemperatureNightYAxisRangeMax;
			chaNight.Axis.X.RangeType =
			chaNight.Axis.Y.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;

			chaDay.Axis.X.Labels.FontColor = XAxisColor;
			chaDay.Axis.Y.Labels.FontColor = YAxisColor;
			chaNight.Axis.X.Labels.FontColor = XAxisColor;
			chaNight.Axis.Y.Labels.FontColor = YAxisColor;
		}

		/// <summary>
		/// Subclasses return the rows for one day type. Column 0 is plotted as X and column 1 as Y,
		/// per the scatter settings.
		/// </summary>
		protected abstract System.Data.DataTable getTable(DayType dayType);

		protected abstract System.Type getTemperatureType();

		protected abstract double TemperatureDayXAxisRangeMin { get; }
		protected abstract double TemperatureDayXAxisRangeMax { get; }
		protected abstract double TemperatureDayYAxisRangeMin { get; }
		protected abstract double TemperatureDayYAxisRangeMax { get; }
		protected abstract double TemperatureNightXAxisRangeMin { get; }
		protected abstract double TemperatureNightXAxisRangeMax { get; }
		protected abstract double TemperatureNightYAxisRangeMin { get; }
		protected abstract double TemperatureNightYAxisRangeMax { get; }

		protected abstract Color XAxisColor { get; }
		protected abstract Color YAxisColor { get; }

		/// <summary>
		/// Controls the visibility of default values for Day and Night operations.
		/// </summary>
		public void VisibleTemperatureTypeDefault(bool visible)
		{
			// Shows or hides the read-only default editors and their labels for both day and night
			// together.
			lblDayOperationDefault.Visible = visible;
			uneDayOperationDefault.Visible = visible;

			lblDayOperationUnitDefault.Visible = visible;

			lblNightOperationDefault.Visible = visible;
			uneNightOperationDefault.Visible = visible;

			lblNightOperationUnitDefault.Visible = visible;
		}
	}
}
