/*
 * Shows generators in a read-only grid with two unbound image columns: one marks the preferent
 * generator and one shows an icon for each generator type. The layout handler adds these columns
 * and sets their captions, visibility, widths and scaling. The row handler then fills the images
 * from each row's bound "IsPreferentGenerator" and "Type" cells. GenerationData reads the current
 * item of the binding source passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.GenerationView;
using Gardavik.NuoGui.Views.GuiComponents.Properties;
using Gardavik.NuoGui.Views.Library.List;
using Binding = System.Windows.Forms.Binding;
using BindingSource = System.Windows.Forms.BindingSource;
using ContainerControl = System.Windows.Forms.ContainerControl;
using Control = System.Windows.Forms.Control;
using HelpNavigator = System.Windows.Forms.HelpNavigator;
using HelpProvider = System.Windows.Forms.HelpProvider;
using PublicResources = Gardavik.NuoGui.DomainModel.Properties.PublicResources;
using Resources = Gardavik.NuoGui.Views.GuiComponents.Properties.Resources;

namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
	public class GeneratorGridListUserControl : GridListTControl<Generator>, IGeneratorGridListView
	{
		private readonly BindingSource _bsGenerationData;
		private const string UnboundPreferentKey = "UnboundPreferent";
		private const string UnboundTypeKey = "UnboundType";
		private IContainer components;
		private HelpProvider helpProvider1;

		/// <summary>
		/// One icon per generator type, shared by every row that shows it; a type missing here
		/// makes the row handler throw KeyNotFoundException.
		/// </summary>
		private readonly IDictionary<GeneratorType, Bitmap> _bitmapByGeneratorType =
			new Dictionary<GeneratorType, Bitmap>
			{
				{ GeneratorType.HeatGenerator, new Bitmap(Resources.GenHeating.ToBitmap()) },
				{ GeneratorType.ColdGenerator, new Bitmap(Resources.GenCooling.ToBitmap()) },
				{ GeneratorType.DomesticHotWaterGenerator,     new Bitmap(Resources.GenDHW.ToBitmap()) },
				{ GeneratorType.CombiHeatGenerator, new Bitmap(Resources.GenHeatingDHW.ToBitmap()) }
			};

		public GeneratorGridListUserControl(BindingSource bsGenerationData)
		{
			_bsGenerationData = bsGenerationData;
			InitializeComponent();
		}

		public GenerationData GenerationData
		{
			// Yields null when the source has no current item, and throws InvalidCastException if
			// the current item is not GenerationData.
			get { return (GenerationData) _bsGenerationData.Current; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Only the shared type icons are disposed here; the grid cells just reference
				// them.
				foreach (var kvp in _bitmapByGeneratorType)
				{
					kvp.Value.Dispose();
				}
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void GrdListInitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			// The unbound columns must exist before the caption, visibility and width calls below
			// refer to their keys, and before the row handler writes to them.
			AddImageColumn(e.Layout.Bands[0].Columns, UnboundPreferentKey);
			AddImageColumn(e.Layout.Bands[0].Columns, UnboundTypeKey);

			SetHeaderCaption(new Dictionary<string, string>
			{
				{ UnboundPreferentKey, string.Empty },
				{ UnboundTypeKey, string.Empty },
				{ "SubtypeAsText", PublicResources.Type },
				{ "Name", PublicResources.Brand }
			});

			SetColumnsVisible(new List<string>(new[]
				{ UnboundPreferentKey, UnboundTypeKey, "SubtypeAsText", "Name" }));
			SetColumnsWidth(new Dictionary<string, int>
				{
					{ UnboundPreferentKey, 25 },
					{ UnboundTypeKey, 25 }
				});
			SetColumnsScalable(new List<string>(new[]
				{
					"SubtypeAsText",
					"Name"
				}));
		}

		private void GrdListInitializeRow(object sender, InitializeRowEventArgs e)
		{
			// Only top-level data rows carry the bound cells, so group-by rows and child rows get
			// no images.
			if (e.Row.IsGroupByRow || e.Row.HasParent())
				return;
			// Non-preferent rows get null, leaving the cell blank.
			e.Row.Cells[UnboundPreferentKey].Value = (bool) e.Row.Cells["IsPreferentGenerator"].Value
					       ? new Bitmap(Resources.Default.ToBitmap())
					       : null;
			e.Row.Cells[UnboundTypeKey].Value = _bitmapByGeneratorType[(GeneratorType) e.Row.Cells["Type"].Value];
		}

		private void AddImageColumn(ColumnsCollection columns, string columnKey)
		{
			// Adding by key creates an unbound column; the Image type and style make the grid draw
			// the cell value as a picture.
			var column = columns.Add(columnKey);
			column.DataType = typeof(Image);
			column.Style = ColumnStyle.Image;
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneratorGridListUserControl));
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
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
			this.grdList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.grdList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grdList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.grdList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grdList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.helpProvider1.SetHelpKeyword(this.grdList, resources.GetString("grdList.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.grdList, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grdList.HelpNavigator"))));
			this.helpProvider1.SetShowHelp(this.grdList, ((bool)(resources.GetObject("grdList.ShowHelp"))));
			resources.ApplyResources(this.grdList, "grdList");
			this.grdList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GrdListInitializeLayout);
			this.grdList.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GrdListInitializeRow);
			// 
			// ultraToolbarsManager
			// 
			this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
			this.ultraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			this.ultraToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// GeneratorGridListUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.Name = "GeneratorGridListUserControl";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
