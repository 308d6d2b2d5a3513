using System.Linq;
using Gardavik.NuoGui.Presenters.GuiComponents.MaterialView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;

// ReSharper disable RedundantNameQualifier

namespace Gardavik.NuoGui.Views.GuiComponents.MaterialView
{
	/// <summary>
	/// View for editing a material and its material data.
	/// </summary>
	public class MaterialUserControl : BindingUserControl, IMaterialView
	{
		#region Fields

		private readonly System.Windows.Forms.BindingSource _bsMaterial;

		private System.Windows.Forms.BindingSource _bsMaterialData;

		/// <summary>
		/// The components.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private Infragistics.Win.Misc.UltraExpandableGroupBox egbDescription;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpDescription;
		private Views.Library.InheritedControls.TableLayoutPanelExtended tblDescription;
		private Infragistics.Win.Misc.UltraLabel lblName;
		private Infragistics.Win.Misc.UltraLabel lblDescription;
		private System.Windows.Forms.ComboBox cmbMaterialIcon;
		private Infragistics.Win.Misc.UltraLabel lblMaterialIcon;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
		private Infragistics.Win.Misc.UltraExpandableGroupBox egbMaterialData;
		private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel egbpMaterialData;
		private Views.Library.InheritedControls.TableLayoutPanelExtended tblMaterialData;
		private Infragistics.Win.Misc.UltraLabel lblSpecificHeatUnit;
		private Infragistics.Win.Misc.UltraLabel lblDensityUnit;
		private Views.Library.InheritedControls.SelectOnTabNumericEditor uneSpecificHeat;
		private Infragistics.Win.Misc.UltraLabel lblDensity;
		private Infragistics.Win.Misc.UltraLabel lblSpecificHeat;
		private Views.Library.InheritedControls.SelectOnTabNumericEditor uneDensity;
		private Views.Library.InheritedControls.SelectOnTabNumericEditor uneThermalConduction;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbMaterialDataInput;
		private Infragistics.Win.Misc.UltraLabel lblThermalConduction;
		private Infragistics.Win.Misc.UltraLabel lblMaterialDataInput;
		private Infragistics.Win.Misc.UltraLabel lblThermalConductionUnit;
		private Infragistics.Win.Misc.UltraLabel lblThermalResistance;
		private Views.Library.InheritedControls.SelectOnTabNumericEditor uneThermalResistance;
		private Infragistics.Win.Misc.UltraLabel lblThermalResistanceUnit;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private Views.Library.InheritedControls.TableLayoutPanelExtended tblMaterial;
		private Infragistics.Win.Misc.UltraLabel lblEnthalpyOfFusion;
		private Views.Library.InheritedControls.SelectOnTabNumericEditor uneEnthalpyOfFusion;
		private Infragistics.Win.Misc.UltraLabel lblEnthalpyOfFusionUnit;
		private Infragistics.Win.Misc.UltraLabel lblMaximumTemperatureMeltingRange;
		private Views.Library.InheritedControls.SelectOnTabNumericEditor uneMaximumTemperatureMeltingRange;
		private Infragistics.Win.Misc.UltraLabel lblMaximumTemperatureMeltingRangeUnit;
		private Infragistics.Win.Misc.UltraLabel lblMinimumTemperatureMeltingRange;
		private Views.Library.InheritedControls.SelectOnTabNumericEditor uneMinimumTemperatureMeltingRange;
		private Infragistics.Win.Misc.UltraLabel lblMinimumTemperatureMeltingRangeUnit;
		private Infragistics.Win.Misc.UltraLabel lblPhaseChangeMaterialType;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPhaseChangeMaterialType;

		private readonly System.Collections.Generic.IList<System.IDisposable> _disposableControls = new System.Collections.Generic.List<System.IDisposable>();

		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="MaterialUserControl" /> class.
		/// </summary>
		/// <param name="bsMaterial">The BindingSource that has a Material as the Current object.</param>
		/// <param name="componentInputModeType">ComponentInputMode.</param>
		public MaterialUserControl(System.Windows.Forms.BindingSource bsMaterial, Presenters.Library.ComponentInputModeType componentInputModeType) : base(componentInputModeType)
		{
			this.InitializeComponent();
			_bsMaterial = bsMaterial;

			if (!Elements.Common.OperationInfoBase.IsInDesignMode)
			{
				this.FillComboBoxes();
				this.CreateBindingSources();
				var phaseChangeMaterialDataPath = Elements.Common.ServiceLocator.Container.Resolve<Elements.Config.ApplicationSettings>().PhaseChangeMaterialDataPath;
				base.Presenter = new MaterialPresenter(this, phaseChangeMaterialDataPath, Elements.Common.ServiceLocator.Container.Resolve<DomainModel.Library.UndoRedo.UndoRedoArea>());
			}
		}

		#endregion

		#region Properties

		private MaterialPresenter Presenter => (MaterialPresenter) base.Presenter;

		#endregion

		#region Public Methods and Operators

		/// <summary>
		/// Ends the initialize the view.
		/// </summary>
		public void EndInitView()
		{
			this.ComposeBindingControlContainer();
			this.ComposeVisibilityComponentControlContainer();
			this.ComposeVisibilityGroupBoxControlContainer();
			this.ComposeEnabledComponentControlContainer();
			this.ComposeHighlightComponentControlContainer();

			this.OverallSuspendLayout();
			this.PerformBindingControlContainer();
			this.PerformVisibilityComponentControlContainer();
			this.PerformVisibilityGroupBoxControlContainer();
			this.PerformHighlightComponentControlContainer();
			this.OverallResumeLayout();

			this.SubscribeToExternalEvents();
		}

		public void SetPhaseChangeMaterialTypes(System.Collections.Generic.IList<string> phaseChangeMaterialTypes)
		{
			this.cmbPhaseChangeMaterialType.DataSource = phaseChangeMaterialTypes;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.UserControl" /> and its child controls and optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.UnsubscribeFromExternalEvents();
				foreach (var disposableControl in
					this._disposableControls.Where(disposableControl => disposableControl != null).Reverse())
				{
					disposableControl.Dispose();
				}
				components?.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Composes the binding control container.
		/// Use BindingControlSet.ComposeObject().
		/// </summary>
		protected override void ComposeBindingControlContainer()
		{
			this.BindingControlContainer =
				new System.Collections.Generic.Dictionary
					<System.Windows.Forms.BindingSource,
						System.Collections.Generic.IList<BindingControlSet>>
				{
					{
						_bsMaterial,
						new System.Collections.Generic.List<BindingControlSet>
						{
							new BindingControlSet(this.txtName, PropertyNameValue, "Name"),
							new BindingControlSet(this.txtDescription, PropertyNameValue, "Description"),
						}
					},
					{
						_bsMaterialData,
						new System.Collections.Generic.List<BindingControlSet>
						{
							new BindingControlSet(this.cmbMaterialIcon, PropertyNameSelectedItem, "MaterialSymbol"),
							new BindingControlSet(this.cmbMaterialDataInput, PropertyNameValue, "MaterialType"),
							new BindingControlSet(this.uneThermalConduction, PropertyNameValue, "HeatConductivity"),
							new BindingControlSet(this.uneThermalResistance, PropertyNameValue, "HeatResistance"),
							new BindingControlSet(this.uneSpecificHeat, PropertyNameValue, "SpecificHeat"),
							new BindingControlSet(this.uneDensity, PropertyNameValue, "SpecificMass"),
							new BindingControlSet(this.cmbPhaseChangeMaterialType, PropertyNameValue, "PhaseChangeMaterialType"),
							new BindingControlSet(this.uneEnthalpyOfFusion, PropertyNameValue, "EnthalpyOfFusion"),
							new BindingControlSet(this.uneMinimumTemperatureMeltingRange, PropertyNameValue, "MinimumTemperatureMeltingRange"),
							new BindingControlSet(this.uneMaximumTemperatureMeltingRange, PropertyNameValue, "MaximumTemperatureMeltingRange"),
						}
					},
				};
		}

		protected override void ComposeVisibilityComponentControlContainer()
		{
			this.VisibilityComponentControlContainer =
				new System.Collections.Generic.Dictionary
					<System.Windows.Forms.BindingSource, System.Collections.Generic.IList<ComponentControlSet>>
				{
					{
						_bsMaterial,
						new System.Collections.Generic.List<ComponentControlSet>
						{
							new ComponentControlSet
							(
								"Name",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblName,
									this.txtName,
								}
							),
							new ComponentControlSet
							(
								"Description",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblDescription,
									this.txtDescription,
								}
							),
						}
					},
					{
						_bsMaterialData,
						new System.Collections.Generic.List<ComponentControlSet>
						{
							new ComponentControlSet
							(
								"MaterialSymbol",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblMaterialIcon,
									this.cmbMaterialIcon,
								}
							),
							new ComponentControlSet
							(
								"MaterialType",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblMaterialDataInput,
									this.cmbMaterialDataInput,
								}
							),
							new ComponentControlSet
							(
								"HeatConductivity",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblThermalConduction,
									this.uneThermalConduction,
									this.lblThermalConductionUnit,
								}
							),
							new ComponentControlSet
							(
								"HeatResistance",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblThermalResistance,
									this.uneThermalResistance,
									this.lblThermalResistanceUnit,
								}
							),
							new ComponentControlSet
							(
								"SpecificHeat",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblSpecificHeat,
									this.uneSpecificHeat,
									this.lblSpecificHeatUnit
								}
							),
							new ComponentControlSet
							(
								"SpecificMass",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblDensity,
									this.uneDensity,
									this.lblDensityUnit
								}
							),
							new ComponentControlSet
							(
								"PhaseChangeMaterialType",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblPhaseChangeMaterialType,
									this.cmbPhaseChangeMaterialType,
								}
							),
							new ComponentControlSet
							(
								"EnthalpyOfFusion",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblEnthalpyOfFusion,
									this.uneEnthalpyOfFusion,
									this.lblEnthalpyOfFusionUnit
								}
							),
							new ComponentControlSet
							(
								"MinimumTemperatureMeltingRange",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblMinimumTemperatureMeltingRange,
									this.uneMinimumTemperatureMeltingRange,
									this.lblMinimumTemperatureMeltingRangeUnit
								}
							),
							new ComponentControlSet
							(
								"MaximumTemperatureMeltingRange",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblMaximumTemperatureMeltingRange,
									this.uneMaximumTemperatureMeltingRange,
									this.lblMaximumTemperatureMeltingRangeUnit
								}
							),
						}
					},
				};
		}

		protected override void ComposeVisibilityGroupBoxControlContainer()
		{
			this.VisibilityGroupBoxControlContainer =
				new System.Collections.Generic.List<System.Windows.Forms.Control>
				{
					this.egbDescription,
					this.egbMaterialData,
				};
		}

		/// <summary>
		/// Composes the enabled component control container.
		/// </summary>
		protected override void ComposeEnabledComponentControlContainer()
		{
			this.EnabledComponentControlContainer =
				new System.Collections.Generic.Dictionary
					<System.Windows.Forms.BindingSource, System.Collections.Generic.IList<ComponentControlSet>>
				{
					{
						_bsMaterialData,
						new System.Collections.Generic.List<ComponentControlSet>
						{
							new ComponentControlSet
							(
								"HeatConductivity",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblThermalConduction,
									this.uneThermalConduction,
									this.lblThermalConductionUnit,
								}
							),
							new ComponentControlSet
							(
								"HeatResistance",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblThermalResistance,
									this.uneThermalResistance,
									this.lblThermalResistanceUnit,
								}
							),
							new ComponentControlSet
							(
								"SpecificHeat",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblSpecificHeat,
									this.uneSpecificHeat,
									this.lblSpecificHeatUnit
								}
							),
							new ComponentControlSet
							(
								"SpecificMass",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblDensity,
									this.uneDensity,
									this.lblDensityUnit
								}
							),
							new ComponentControlSet
							(
								"EnthalpyOfFusion",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblEnthalpyOfFusion,
									this.uneEnthalpyOfFusion,
									this.lblEnthalpyOfFusionUnit
								}
							),
							new ComponentControlSet
							(
								"MinimumTemperatureMeltingRange",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblMinimumTemperatureMeltingRange,
									this.uneMinimumTemperatureMeltingRange,
									this.lblMinimumTemperatureMeltingRangeUnit
								}
							),
							new ComponentControlSet
							(
								"MaximumTemperatureMeltingRange",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblMaximumTemperatureMeltingRange,
									this.uneMaximumTemperatureMeltingRange,
									this.lblMaximumTemperatureMeltingRangeUnit
								}
							),
						}
					}
				};
		}

		/// <summary>
		/// Composes the highlight component control container.
		/// </summary>
		protected override void ComposeHighlightComponentControlContainer()
		{
			this.HighlightComponentControlContainer =
				new System.Collections.Generic.Dictionary
					<System.Windows.Forms.BindingSource, System.Collections.Generic.IList<ComponentControlSet>>
				{
					{
						_bsMaterial,
						new System.Collections.Generic.List<ComponentControlSet>
						{
							new ComponentControlSet
							(
								"Name",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblName,
								}
							),
							new ComponentControlSet
							(
								"Description",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblDescription,
								}
							),
						}
					},
					{
						_bsMaterialData,
						new System.Collections.Generic.List<ComponentControlSet>
						{
							new ComponentControlSet
							(
								"MaterialSymbol",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblMaterialIcon,
								}
							),
							new ComponentControlSet
							(
								"MaterialType",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblMaterialDataInput,
								}
							),
							new ComponentControlSet
							(
								"HeatConductivity",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblThermalConduction,
									this.lblThermalConductionUnit,
								}
							),
							new ComponentControlSet
							(
								"HeatResistance",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblThermalResistance,
									this.lblThermalResistanceUnit,
								}
							),
							new ComponentControlSet
							(
								"SpecificHeat",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblSpecificHeat,
									this.lblSpecificHeatUnit
								}
							),
							new ComponentControlSet
							(
								"SpecificMass",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblDensity,
									this.lblDensityUnit
								}
							),
							new ComponentControlSet
							(
								"PhaseChangeMaterialType",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblPhaseChangeMaterialType,
								}
							),
							new ComponentControlSet
							(
								"EnthalpyOfFusion",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblEnthalpyOfFusion,
									this.lblEnthalpyOfFusionUnit
								}
							),
							new ComponentControlSet
							(
								"MinimumTemperatureMeltingRange",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblMinimumTemperatureMeltingRange,
									this.lblMinimumTemperatureMeltingRangeUnit
								}
							),
							new ComponentControlSet
							(
								"MaximumTemperatureMeltingRange",
								new System.Collections.Generic.List<System.Windows.Forms.Control>
								{
									this.lblMaximumTemperatureMeltingRange,
									this.lblMaximumTemperatureMeltingRangeUnit
								}
							),
						}
					},
				};
		}

		/// <summary>
		/// Updates from view. Call Update on all objects in the control.
		/// </summary>
		public override void UpdateAll()
		{
			this.OverallSuspendLayout();
			this.PerformVisibilityComponentControlContainer();
			this.PerformEnabledComponentControlContainer();
			this.PerformVisibilityGroupBoxControlContainer();
			this.OverallResumeLayout();
		}

		#endregion

		#region Eventhandlers

		/// <summary>
		/// Handles the ListChanged event of the BindingSource control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.ComponentModel.ListChangedEventArgs" /> instance containing the event data.</param>
		private void BindingSourceListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
		{
			this.OverallSuspendLayout();
			this.PerformVisibilityComponentControlContainer((System.Windows.Forms.BindingSource) sender);
			this.PerformVisibilityGroupBoxControlContainer();
			this.OverallResumeLayout();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Fills the combo boxes.
		/// </summary>
		private void FillComboBoxes()
		{
			Library.ControlsHelper.BindEnum(this.cmbMaterialIcon, typeof(DomainModel.ProjectModel.ArchitecturalModel.MaterialSymbol));
			Library.ControlsHelper.BindLocalizedEnum(this.cmbMaterialDataInput, typeof(DomainModel.ProjectModel.ArchitecturalModel.ConstructionMaterialType));
		}
		
		/// <summary>
		/// Creates the BindingSources.
		/// </summary>
		private void CreateBindingSources()
		{
			_bsMaterialData = new Gardavik.NuoGui.Views.Library.ChildBindingSource(_bsMaterial, "Data");
			_disposableControls.Add(_bsMaterialData);
		}

		/// <summary>
		/// Draws the contents of an owner-drawn list item.
		/// </summary>
		/// <param name="sender">The event source.</param>
		/// <param name="e">The event data.</param>
		private void MaterialIconOnDrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			if (e.Index == -1)
			{
				return;
			}

			e.DrawBackground();
			Library.Materials.DrawMaterial.BackColor = System.Drawing.Color.Transparent;
			Library.Materials.DrawMaterial.ForeColor = e.ForeColor;
			Library.Materials.DrawMaterial.Draw(e.Graphics, (DomainModel.ProjectModel.ArchitecturalModel.MaterialSymbol) this.cmbMaterialIcon.Items[e.Index], e.Bounds);
			e.DrawFocusRectangle();
		}
		
		/// <summary>
		/// Subscribe to the events.
		/// </summary>
		private void SubscribeToExternalEvents()
		{
			this._bsMaterial.ListChanged += this.BindingSourceListChanged;
			this._bsMaterialData.ListChanged += this.BindingSourceListChanged;
			this.cmbPhaseChangeMaterialType.ValueChanged += this.CmbPhaseChangeMaterialTypeOnSelectionChanged;
		}

		/// <summary>
		/// Unsubscribe from the events.
		/// </summary>
		private void UnsubscribeFromExternalEvents()
		{
			this._bsMaterial.ListChanged -= this.BindingSourceListChanged;
			this._bsMaterialData.ListChanged -= this.BindingSourceListChanged;
			this.cmbPhaseChangeMaterialType.ValueChanged -= this.CmbPhaseChangeMaterialTypeOnSelectionChanged;
		}

		private void CmbPhaseChangeMaterialTypeOnSelectionChanged(object sender, System.EventArgs e)
		{
			var materialData = (DomainModel.ProjectModel.ArchitecturalModel.MaterialData) this._bsMaterialData.Current;
			this.Presenter.UpdatePhaseChangeMaterialData(materialData, this.cmbPhaseChangeMaterialType.Text);
		}

		#endregion

		/// <summary>
		/// Initializes the component.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaterialUserControl));
			this.egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.egbpDescription = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tblDescription = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.lblName = new Infragistics.Win.Misc.UltraLabel();
			this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
			this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.lblMaterialIcon = new Infragistics.Win.Misc.UltraLabel();
			this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.cmbMaterialIcon = new System.Windows.Forms.ComboBox();
			this.egbMaterialData = new Infragistics.Win.Misc.UltraExpandableGroupBox();
			this.egbpMaterialData = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
			this.tblMaterialData = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.lblMaximumTemperatureMeltingRange = new Infragistics.Win.Misc.UltraLabel();
			this.uneMaximumTemperatureMeltingRange = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblMaximumTemperatureMeltingRangeUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblSpecificHeatUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblDensityUnit = new Infragistics.Win.Misc.UltraLabel();
			this.uneSpecificHeat = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblDensity = new Infragistics.Win.Misc.UltraLabel();
			this.lblSpecificHeat = new Infragistics.Win.Misc.UltraLabel();
			this.uneDensity = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.uneThermalConduction = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.cmbMaterialDataInput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.lblThermalConduction = new Infragistics.Win.Misc.UltraLabel();
			this.lblMaterialDataInput = new Infragistics.Win.Misc.UltraLabel();
			this.lblThermalResistance = new Infragistics.Win.Misc.UltraLabel();
			this.uneThermalResistance = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblThermalConductionUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblThermalResistanceUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblEnthalpyOfFusion = new Infragistics.Win.Misc.UltraLabel();
			this.uneEnthalpyOfFusion = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblEnthalpyOfFusionUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblMinimumTemperatureMeltingRange = new Infragistics.Win.Misc.UltraLabel();
			this.uneMinimumTemperatureMeltingRange = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
			this.lblMinimumTemperatureMeltingRangeUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblPhaseChangeMaterialType = new Infragistics.Win.Misc.UltraLabel();
			this.cmbPhaseChangeMaterialType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.tblMaterial = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			((System.ComponentModel.ISupportInitialize)(this.egbDescription)).BeginInit();
			this.egbDescription.SuspendLayout();
			this.egbpDescription.SuspendLayout();
			this.tblDescription.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.egbMaterialData)).BeginInit();
			this.egbMaterialData.SuspendLayout();
			this.egbpMaterialData.SuspendLayout();
			this.tblMaterialData.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneMaximumTemperatureMeltingRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSpecificHeat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDensity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneThermalConduction)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbMaterialDataInput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneThermalResistance)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneEnthalpyOfFusion)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneMinimumTemperatureMeltingRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPhaseChangeMaterialType)).BeginInit();
			this.tblMaterial.SuspendLayout();
			this.SuspendLayout();
			// 
			// egbDescription
			// 
			resources.ApplyResources(this.egbDescription, "egbDescription");
			this.egbDescription.Controls.Add(this.egbpDescription);
			this.egbDescription.ExpandedSize = new System.Drawing.Size(467, 129);
			this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
			this.helpProvider1.SetHelpKeyword(this.egbDescription, resources.GetString("egbDescription.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.egbDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbDescription.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.egbDescription, resources.GetString("egbDescription.HelpString"));
			this.egbDescription.Name = "egbDescription";
			this.egbDescription.ShowFocus = false;
			this.helpProvider1.SetShowHelp(this.egbDescription, ((bool)(resources.GetObject("egbDescription.ShowHelp"))));
			this.egbDescription.TabStop = false;
			// 
			// egbpDescription
			// 
			resources.ApplyResources(this.egbpDescription, "egbpDescription");
			this.egbpDescription.Controls.Add(this.tblDescription);
			this.helpProvider1.SetHelpKeyword(this.egbpDescription, resources.GetString("egbpDescription.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.egbpDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbpDescription.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.egbpDescription, resources.GetString("egbpDescription.HelpString"));
			this.egbpDescription.Name = "egbpDescription";
			this.helpProvider1.SetShowHelp(this.egbpDescription, ((bool)(resources.GetObject("egbpDescription.ShowHelp"))));
			// 
			// tblDescription
			// 
			resources.ApplyResources(this.tblDescription, "tblDescription");
			this.tblDescription.BackColor = System.Drawing.Color.Transparent;
			this.tblDescription.Controls.Add(this.lblName, 0, 0);
			this.tblDescription.Controls.Add(this.lblDescription, 0, 1);
			this.tblDescription.Controls.Add(this.txtDescription, 1, 1);
			this.tblDescription.Controls.Add(this.lblMaterialIcon, 0, 2);
			this.tblDescription.Controls.Add(this.txtName, 1, 0);
			this.tblDescription.Controls.Add(this.cmbMaterialIcon, 1, 2);
			this.helpProvider1.SetHelpKeyword(this.tblDescription, resources.GetString("tblDescription.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.tblDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblDescription.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.tblDescription, resources.GetString("tblDescription.HelpString"));
			this.tblDescription.Name = "tblDescription";
			this.helpProvider1.SetShowHelp(this.tblDescription, ((bool)(resources.GetObject("tblDescription.ShowHelp"))));
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.helpProvider1.SetHelpKeyword(this.lblName, resources.GetString("lblName.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblName.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblName, resources.GetString("lblName.HelpString"));
			this.lblName.Name = "lblName";
			this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
			// 
			// lblDescription
			// 
			resources.ApplyResources(this.lblDescription, "lblDescription");
			this.helpProvider1.SetHelpKeyword(this.lblDescription, resources.GetString("lblDescription.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDescription.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblDescription, resources.GetString("lblDescription.HelpString"));
			this.lblDescription.Name = "lblDescription";
			this.helpProvider1.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
			// 
			// txtDescription
			// 
			resources.ApplyResources(this.txtDescription, "txtDescription");
			this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.txtDescription, resources.GetString("txtDescription.HelpString"));
			this.txtDescription.Name = "txtDescription";
			this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
			// 
			// lblMaterialIcon
			// 
			resources.ApplyResources(this.lblMaterialIcon, "lblMaterialIcon");
			this.helpProvider1.SetHelpKeyword(this.lblMaterialIcon, resources.GetString("lblMaterialIcon.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblMaterialIcon, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblMaterialIcon.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblMaterialIcon, resources.GetString("lblMaterialIcon.HelpString"));
			this.lblMaterialIcon.Name = "lblMaterialIcon";
			this.helpProvider1.SetShowHelp(this.lblMaterialIcon, ((bool)(resources.GetObject("lblMaterialIcon.ShowHelp"))));
			// 
			// txtName
			// 
			resources.ApplyResources(this.txtName, "txtName");
			this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.txtName, resources.GetString("txtName.HelpString"));
			this.txtName.Name = "txtName";
			this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
			// 
			// cmbMaterialIcon
			// 
			resources.ApplyResources(this.cmbMaterialIcon, "cmbMaterialIcon");
			this.cmbMaterialIcon.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.cmbMaterialIcon.DropDownHeight = 500;
			this.cmbMaterialIcon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMaterialIcon.DropDownWidth = 100;
			this.cmbMaterialIcon.FormattingEnabled = true;
			this.helpProvider1.SetHelpKeyword(this.cmbMaterialIcon, resources.GetString("cmbMaterialIcon.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbMaterialIcon, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbMaterialIcon.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.cmbMaterialIcon, resources.GetString("cmbMaterialIcon.HelpString"));
			this.cmbMaterialIcon.Name = "cmbMaterialIcon";
			this.helpProvider1.SetShowHelp(this.cmbMaterialIcon, ((bool)(resources.GetObject("cmbMaterialIcon.ShowHelp"))));
			this.cmbMaterialIcon.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MaterialIconOnDrawItem);
			// 
			// egbMaterialData
			// 
			resources.ApplyResources(this.egbMaterialData, "egbMaterialData");
			this.egbMaterialData.Controls.Add(this.egbpMaterialData);
			this.egbMaterialData.ExpandedSize = new System.Drawing.Size(467, 276);
			this.egbMaterialData.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
			this.helpProvider1.SetHelpKeyword(this.egbMaterialData, resources.GetString("egbMaterialData.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.egbMaterialData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbMaterialData.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.egbMaterialData, resources.GetString("egbMaterialData.HelpString"));
			this.egbMaterialData.Name = "egbMaterialData";
			this.egbMaterialData.ShowFocus = false;
			this.helpProvider1.SetShowHelp(this.egbMaterialData, ((bool)(resources.GetObject("egbMaterialData.ShowHelp"))));
			this.egbMaterialData.TabStop = false;
			// 
			// egbpMaterialData
			// 
			resources.ApplyResources(this.egbpMaterialData, "egbpMaterialData");
			this.egbpMaterialData.Controls.Add(this.tblMaterialData);
			this.helpProvider1.SetHelpKeyword(this.egbpMaterialData, resources.GetString("egbpMaterialData.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.egbpMaterialData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbpMaterialData.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.egbpMaterialData, resources.GetString("egbpMaterialData.HelpString"));
			this.egbpMaterialData.Name = "egbpMaterialData";
			this.helpProvider1.SetShowHelp(this.egbpMaterialData, ((bool)(resources.GetObject("egbpMaterialData.ShowHelp"))));
			// 
			// tblMaterialData
			// 
			resources.ApplyResources(this.tblMaterialData, "tblMaterialData");
			this.tblMaterialData.BackColor = System.Drawing.Color.Transparent;
			this.tblMaterialData.Controls.Add(this.lblMaximumTemperatureMeltingRange, 0, 8);
			this.tblMaterialData.Controls.Add(this.uneMaximumTemperatureMeltingRange, 0, 8);
			this.tblMaterialData.Controls.Add(this.lblMaximumTemperatureMeltingRangeUnit, 0, 8);
			this.tblMaterialData.Controls.Add(this.lblSpecificHeatUnit, 2, 5);
			this.tblMaterialData.Controls.Add(this.lblDensityUnit, 2, 4);
			this.tblMaterialData.Controls.Add(this.uneSpecificHeat, 1, 5);
			this.tblMaterialData.Controls.Add(this.lblDensity, 0, 4);
			this.tblMaterialData.Controls.Add(this.lblSpecificHeat, 0, 5);
			this.tblMaterialData.Controls.Add(this.uneDensity, 1, 4);
			this.tblMaterialData.Controls.Add(this.uneThermalConduction, 1, 2);
			this.tblMaterialData.Controls.Add(this.cmbMaterialDataInput, 1, 0);
			this.tblMaterialData.Controls.Add(this.lblThermalConduction, 0, 2);
			this.tblMaterialData.Controls.Add(this.lblMaterialDataInput, 0, 0);
			this.tblMaterialData.Controls.Add(this.lblThermalResistance, 0, 3);
			this.tblMaterialData.Controls.Add(this.uneThermalResistance, 1, 3);
			this.tblMaterialData.Controls.Add(this.lblThermalConductionUnit, 2, 2);
			this.tblMaterialData.Controls.Add(this.lblThermalResistanceUnit, 2, 3);
			this.tblMaterialData.Controls.Add(this.lblEnthalpyOfFusion, 0, 6);
			this.tblMaterialData.Controls.Add(this.uneEnthalpyOfFusion, 1, 6);
			this.tblMaterialData.Controls.Add(this.lblEnthalpyOfFusionUnit, 2, 6);
			this.tblMaterialData.Controls.Add(this.lblMinimumTemperatureMeltingRange, 0, 7);
			this.tblMaterialData.Controls.Add(this.uneMinimumTemperatureMeltingRange, 1, 7);
			this.tblMaterialData.Controls.Add(this.lblMinimumTemperatureMeltingRangeUnit, 2, 7);
			this.tblMaterialData.Controls.Add(this.lblPhaseChangeMaterialType, 0, 1);
			this.tblMaterialData.Controls.Add(this.cmbPhaseChangeMaterialType, 1, 1);
			this.helpProvider1.SetHelpKeyword(this.tblMaterialData, resources.GetString("tblMaterialData.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.tblMaterialData, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblMaterialData.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.tblMaterialData, resources.GetString("tblMaterialData.HelpString"));
			this.tblMaterialData.Name = "tblMaterialData";
			this.helpProvider1.SetShowHelp(this.tblMaterialData, ((bool)(resources.GetObject("tblMaterialData.ShowHelp"))));
			// 
			// lblMaximumTemperatureMeltingRange
			// 
			resources.ApplyResources(this.lblMaximumTemperatureMeltingRange, "lblMaximumTemperatureMeltingRange");
			this.helpProvider1.SetHelpKeyword(this.lblMaximumTemperatureMeltingRange, resources.GetString("lblMaximumTemperatureMeltingRange.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblMaximumTemperatureMeltingRange, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblMaximumTemperatureMeltingRange.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblMaximumTemperatureMeltingRange, resources.GetString("lblMaximumTemperatureMeltingRange.HelpString"));
			this.lblMaximumTemperatureMeltingRange.Name = "lblMaximumTemperatureMeltingRange";
			this.helpProvider1.SetShowHelp(this.lblMaximumTemperatureMeltingRange, ((bool)(resources.GetObject("lblMaximumTemperatureMeltingRange.ShowHelp"))));
			// 
			// uneMaximumTemperatureMeltingRange
			// 
			resources.ApplyResources(this.uneMaximumTemperatureMeltingRange, "uneMaximumTemperatureMeltingRange");
			this.helpProvider1.SetHelpKeyword(this.uneMaximumTemperatureMeltingRange, resources.GetString("uneMaximumTemperatureMeltingRange.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneMaximumTemperatureMeltingRange, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneMaximumTemperatureMeltingRange.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneMaximumTemperatureMeltingRange, resources.GetString("uneMaximumTemperatureMeltingRange.HelpString"));
			this.uneMaximumTemperatureMeltingRange.MaskInput = "nn.n";
			this.uneMaximumTemperatureMeltingRange.MaxValue = ((object)(99.9D));
			this.uneMaximumTemperatureMeltingRange.MinValue = 0;
			this.uneMaximumTemperatureMeltingRange.Name = "uneMaximumTemperatureMeltingRange";
			this.uneMaximumTemperatureMeltingRange.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneMaximumTemperatureMeltingRange.PromptChar = ' ';
			this.uneMaximumTemperatureMeltingRange.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.uneMaximumTemperatureMeltingRange, ((bool)(resources.GetObject("uneMaximumTemperatureMeltingRange.ShowHelp"))));
			this.uneMaximumTemperatureMeltingRange.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblMaximumTemperatureMeltingRangeUnit
			// 
			resources.ApplyResources(this.lblMaximumTemperatureMeltingRangeUnit, "lblMaximumTemperatureMeltingRangeUnit");
			this.helpProvider1.SetHelpKeyword(this.lblMaximumTemperatureMeltingRangeUnit, resources.GetString("lblMaximumTemperatureMeltingRangeUnit.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblMaximumTemperatureMeltingRangeUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblMaximumTemperatureMeltingRangeUnit.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblMaximumTemperatureMeltingRangeUnit, resources.GetString("lblMaximumTemperatureMeltingRangeUnit.HelpString"));
			this.lblMaximumTemperatureMeltingRangeUnit.Name = "lblMaximumTemperatureMeltingRangeUnit";
			this.helpProvider1.SetShowHelp(this.lblMaximumTemperatureMeltingRangeUnit, ((bool)(resources.GetObject("lblMaximumTemperatureMeltingRangeUnit.ShowHelp"))));
			// 
			// lblSpecificHeatUnit
			// 
			resources.ApplyResources(this.lblSpecificHeatUnit, "lblSpecificHeatUnit");
			this.helpProvider1.SetHelpKeyword(this.lblSpecificHeatUnit, resources.GetString("lblSpecificHeatUnit.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblSpecificHeatUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSpecificHeatUnit.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblSpecificHeatUnit, resources.GetString("lblSpecificHeatUnit.HelpString"));
			this.lblSpecificHeatUnit.Name = "lblSpecificHeatUnit";
			this.helpProvider1.SetShowHelp(this.lblSpecificHeatUnit, ((bool)(resources.GetObject("lblSpecificHeatUnit.ShowHelp"))));
			// 
			// lblDensityUnit
			// 
			resources.ApplyResources(this.lblDensityUnit, "lblDensityUnit");
			this.helpProvider1.SetHelpKeyword(this.lblDensityUnit, resources.GetString("lblDensityUnit.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblDensityUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDensityUnit.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblDensityUnit, resources.GetString("lblDensityUnit.HelpString"));
			this.lblDensityUnit.Name = "lblDensityUnit";
			this.helpProvider1.SetShowHelp(this.lblDensityUnit, ((bool)(resources.GetObject("lblDensityUnit.ShowHelp"))));
			// 
			// uneSpecificHeat
			// 
			resources.ApplyResources(this.uneSpecificHeat, "uneSpecificHeat");
			this.helpProvider1.SetHelpKeyword(this.uneSpecificHeat, resources.GetString("uneSpecificHeat.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneSpecificHeat, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSpecificHeat.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneSpecificHeat, resources.GetString("uneSpecificHeat.HelpString"));
			this.uneSpecificHeat.MaskInput = "nnnn";
			this.uneSpecificHeat.MaxValue = ((object)(9999));
			this.uneSpecificHeat.MinValue = 0;
			this.uneSpecificHeat.Name = "uneSpecificHeat";
			this.uneSpecificHeat.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneSpecificHeat.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneSpecificHeat, ((bool)(resources.GetObject("uneSpecificHeat.ShowHelp"))));
			this.uneSpecificHeat.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblDensity
			// 
			resources.ApplyResources(this.lblDensity, "lblDensity");
			this.helpProvider1.SetHelpKeyword(this.lblDensity, resources.GetString("lblDensity.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblDensity, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDensity.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblDensity, resources.GetString("lblDensity.HelpString"));
			this.lblDensity.Name = "lblDensity";
			this.helpProvider1.SetShowHelp(this.lblDensity, ((bool)(resources.GetObject("lblDensity.ShowHelp"))));
			// 
			// lblSpecificHeat
			// 
			resources.ApplyResources(this.lblSpecificHeat, "lblSpecificHeat");
			this.helpProvider1.SetHelpKeyword(this.lblSpecificHeat, resources.GetString("lblSpecificHeat.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblSpecificHeat, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSpecificHeat.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblSpecificHeat, resources.GetString("lblSpecificHeat.HelpString"));
			this.lblSpecificHeat.Name = "lblSpecificHeat";
			this.helpProvider1.SetShowHelp(this.lblSpecificHeat, ((bool)(resources.GetObject("lblSpecificHeat.ShowHelp"))));
			// 
			// uneDensity
			// 
			resources.ApplyResources(this.uneDensity, "uneDensity");
			this.helpProvider1.SetHelpKeyword(this.uneDensity, resources.GetString("uneDensity.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneDensity, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDensity.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneDensity, resources.GetString("uneDensity.HelpString"));
			this.uneDensity.MaskInput = "nnnnn";
			this.uneDensity.MaxValue = ((object)(99999));
			this.uneDensity.MinValue = 0;
			this.uneDensity.Name = "uneDensity";
			this.uneDensity.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneDensity.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneDensity, ((bool)(resources.GetObject("uneDensity.ShowHelp"))));
			this.uneDensity.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// uneThermalConduction
			// 
			resources.ApplyResources(this.uneThermalConduction, "uneThermalConduction");
			this.helpProvider1.SetHelpKeyword(this.uneThermalConduction, resources.GetString("uneThermalConduction.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneThermalConduction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneThermalConduction.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneThermalConduction, resources.GetString("uneThermalConduction.HelpString"));
			this.uneThermalConduction.MaskInput = "nnn.nnn";
			this.uneThermalConduction.MaxValue = ((object)(400D));
			this.uneThermalConduction.MinValue = ((object)(0.001D));
			this.uneThermalConduction.Name = "uneThermalConduction";
			this.uneThermalConduction.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneThermalConduction.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneThermalConduction, ((bool)(resources.GetObject("uneThermalConduction.ShowHelp"))));
			this.uneThermalConduction.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// cmbMaterialDataInput
			// 
			resources.ApplyResources(this.cmbMaterialDataInput, "cmbMaterialDataInput");
			this.tblMaterialData.SetColumnSpan(this.cmbMaterialDataInput, 2);
			this.cmbMaterialDataInput.DropDownListWidth = -1;
			this.cmbMaterialDataInput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.helpProvider1.SetHelpKeyword(this.cmbMaterialDataInput, resources.GetString("cmbMaterialDataInput.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbMaterialDataInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbMaterialDataInput.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.cmbMaterialDataInput, resources.GetString("cmbMaterialDataInput.HelpString"));
			this.cmbMaterialDataInput.Name = "cmbMaterialDataInput";
			this.helpProvider1.SetShowHelp(this.cmbMaterialDataInput, ((bool)(resources.GetObject("cmbMaterialDataInput.ShowHelp"))));
			// 
			// lblThermalConduction
			// 
			resources.ApplyResources(this.lblThermalConduction, "lblThermalConduction");
			this.helpProvider1.SetHelpKeyword(this.lblThermalConduction, resources.GetString("lblThermalConduction.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblThermalConduction, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblThermalConduction.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblThermalConduction, resources.GetString("lblThermalConduction.HelpString"));
			this.lblThermalConduction.Name = "lblThermalConduction";
			this.helpProvider1.SetShowHelp(this.lblThermalConduction, ((bool)(resources.GetObject("lblThermalConduction.ShowHelp"))));
			// 
			// lblMaterialDataInput
			// 
			resources.ApplyResources(this.lblMaterialDataInput, "lblMaterialDataInput");
			this.helpProvider1.SetHelpKeyword(this.lblMaterialDataInput, resources.GetString("lblMaterialDataInput.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblMaterialDataInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblMaterialDataInput.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblMaterialDataInput, resources.GetString("lblMaterialDataInput.HelpString"));
			this.lblMaterialDataInput.Name = "lblMaterialDataInput";
			this.helpProvider1.SetShowHelp(this.lblMaterialDataInput, ((bool)(resources.GetObject("lblMaterialDataInput.ShowHelp"))));
			// 
			// lblThermalResistance
			// 
			resources.ApplyResources(this.lblThermalResistance, "lblThermalResistance");
			this.helpProvider1.SetHelpKeyword(this.lblThermalResistance, resources.GetString("lblThermalResistance.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblThermalResistance, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblThermalResistance.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblThermalResistance, resources.GetString("lblThermalResistance.HelpString"));
			this.lblThermalResistance.Name = "lblThermalResistance";
			this.helpProvider1.SetShowHelp(this.lblThermalResistance, ((bool)(resources.GetObject("lblThermalResistance.ShowHelp"))));
			// 
			// uneThermalResistance
			// 
			resources.ApplyResources(this.uneThermalResistance, "uneThermalResistance");
			this.helpProvider1.SetHelpKeyword(this.uneThermalResistance, resources.GetString("uneThermalResistance.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneThermalResistance, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneThermalResistance.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneThermalResistance, resources.GetString("uneThermalResistance.HelpString"));
			this.uneThermalResistance.MaskInput = "n.nnn";
			this.uneThermalResistance.MaxValue = ((object)(1D));
			this.uneThermalResistance.MinValue = ((object)(0.001D));
			this.uneThermalResistance.Name = "uneThermalResistance";
			this.uneThermalResistance.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneThermalResistance.PromptChar = ' ';
			this.helpProvider1.SetShowHelp(this.uneThermalResistance, ((bool)(resources.GetObject("uneThermalResistance.ShowHelp"))));
			this.uneThermalResistance.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblThermalConductionUnit
			// 
			resources.ApplyResources(this.lblThermalConductionUnit, "lblThermalConductionUnit");
			this.helpProvider1.SetHelpKeyword(this.lblThermalConductionUnit, resources.GetString("lblThermalConductionUnit.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblThermalConductionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblThermalConductionUnit.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblThermalConductionUnit, resources.GetString("lblThermalConductionUnit.HelpString"));
			this.lblThermalConductionUnit.Name = "lblThermalConductionUnit";
			this.helpProvider1.SetShowHelp(this.lblThermalConductionUnit, ((bool)(resources.GetObject("lblThermalConductionUnit.ShowHelp"))));
			// 
			// lblThermalResistanceUnit
			// 
			resources.ApplyResources(this.lblThermalResistanceUnit, "lblThermalResistanceUnit");
			this.helpProvider1.SetHelpKeyword(this.lblThermalResistanceUnit, resources.GetString("lblThermalResistanceUnit.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblThermalResistanceUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblThermalResistanceUnit.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblThermalResistanceUnit, resources.GetString("lblThermalResistanceUnit.HelpString"));
			this.lblThermalResistanceUnit.Name = "lblThermalResistanceUnit";
			this.helpProvider1.SetShowHelp(this.lblThermalResistanceUnit, ((bool)(resources.GetObject("lblThermalResistanceUnit.ShowHelp"))));
			// 
			// lblEnthalpyOfFusion
			// 
			resources.ApplyResources(this.lblEnthalpyOfFusion, "lblEnthalpyOfFusion");
			this.helpProvider1.SetHelpKeyword(this.lblEnthalpyOfFusion, resources.GetString("lblEnthalpyOfFusion.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblEnthalpyOfFusion, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnthalpyOfFusion.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblEnthalpyOfFusion, resources.GetString("lblEnthalpyOfFusion.HelpString"));
			this.lblEnthalpyOfFusion.Name = "lblEnthalpyOfFusion";
			this.helpProvider1.SetShowHelp(this.lblEnthalpyOfFusion, ((bool)(resources.GetObject("lblEnthalpyOfFusion.ShowHelp"))));
			// 
			// uneEnthalpyOfFusion
			// 
			resources.ApplyResources(this.uneEnthalpyOfFusion, "uneEnthalpyOfFusion");
			this.helpProvider1.SetHelpKeyword(this.uneEnthalpyOfFusion, resources.GetString("uneEnthalpyOfFusion.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneEnthalpyOfFusion, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneEnthalpyOfFusion.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneEnthalpyOfFusion, resources.GetString("uneEnthalpyOfFusion.HelpString"));
			this.uneEnthalpyOfFusion.MaskInput = "nnnnnn";
			this.uneEnthalpyOfFusion.MaxValue = ((object)(999999D));
			this.uneEnthalpyOfFusion.MinValue = 0;
			this.uneEnthalpyOfFusion.Name = "uneEnthalpyOfFusion";
			this.uneEnthalpyOfFusion.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneEnthalpyOfFusion.PromptChar = ' ';
			this.uneEnthalpyOfFusion.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.uneEnthalpyOfFusion, ((bool)(resources.GetObject("uneEnthalpyOfFusion.ShowHelp"))));
			this.uneEnthalpyOfFusion.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblEnthalpyOfFusionUnit
			// 
			resources.ApplyResources(this.lblEnthalpyOfFusionUnit, "lblEnthalpyOfFusionUnit");
			this.helpProvider1.SetHelpKeyword(this.lblEnthalpyOfFusionUnit, resources.GetString("lblEnthalpyOfFusionUnit.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblEnthalpyOfFusionUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblEnthalpyOfFusionUnit.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblEnthalpyOfFusionUnit, resources.GetString("lblEnthalpyOfFusionUnit.HelpString"));
			this.lblEnthalpyOfFusionUnit.Name = "lblEnthalpyOfFusionUnit";
			this.helpProvider1.SetShowHelp(this.lblEnthalpyOfFusionUnit, ((bool)(resources.GetObject("lblEnthalpyOfFusionUnit.ShowHelp"))));
			// 
			// lblMinimumTemperatureMeltingRange
			// 
			resources.ApplyResources(this.lblMinimumTemperatureMeltingRange, "lblMinimumTemperatureMeltingRange");
			this.helpProvider1.SetHelpKeyword(this.lblMinimumTemperatureMeltingRange, resources.GetString("lblMinimumTemperatureMeltingRange.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblMinimumTemperatureMeltingRange, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblMinimumTemperatureMeltingRange.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblMinimumTemperatureMeltingRange, resources.GetString("lblMinimumTemperatureMeltingRange.HelpString"));
			this.lblMinimumTemperatureMeltingRange.Name = "lblMinimumTemperatureMeltingRange";
			this.helpProvider1.SetShowHelp(this.lblMinimumTemperatureMeltingRange, ((bool)(resources.GetObject("lblMinimumTemperatureMeltingRange.ShowHelp"))));
			// 
			// uneMinimumTemperatureMeltingRange
			// 
			resources.ApplyResources(this.uneMinimumTemperatureMeltingRange, "uneMinimumTemperatureMeltingRange");
			this.helpProvider1.SetHelpKeyword(this.uneMinimumTemperatureMeltingRange, resources.GetString("uneMinimumTemperatureMeltingRange.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.uneMinimumTemperatureMeltingRange, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneMinimumTemperatureMeltingRange.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.uneMinimumTemperatureMeltingRange, resources.GetString("uneMinimumTemperatureMeltingRange.HelpString"));
			this.uneMinimumTemperatureMeltingRange.MaskInput = "nn.n";
			this.uneMinimumTemperatureMeltingRange.MaxValue = ((object)(99.9D));
			this.uneMinimumTemperatureMeltingRange.MinValue = 0;
			this.uneMinimumTemperatureMeltingRange.Name = "uneMinimumTemperatureMeltingRange";
			this.uneMinimumTemperatureMeltingRange.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneMinimumTemperatureMeltingRange.PromptChar = ' ';
			this.uneMinimumTemperatureMeltingRange.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.uneMinimumTemperatureMeltingRange, ((bool)(resources.GetObject("uneMinimumTemperatureMeltingRange.ShowHelp"))));
			this.uneMinimumTemperatureMeltingRange.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
			// 
			// lblMinimumTemperatureMeltingRangeUnit
			// 
			resources.ApplyResources(this.lblMinimumTemperatureMeltingRangeUnit, "lblMinimumTemperatureMeltingRangeUnit");
			this.helpProvider1.SetHelpKeyword(this.lblMinimumTemperatureMeltingRangeUnit, resources.GetString("lblMinimumTemperatureMeltingRangeUnit.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblMinimumTemperatureMeltingRangeUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblMinimumTemperatureMeltingRangeUnit.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblMinimumTemperatureMeltingRangeUnit, resources.GetString("lblMinimumTemperatureMeltingRangeUnit.HelpString"));
			this.lblMinimumTemperatureMeltingRangeUnit.Name = "lblMinimumTemperatureMeltingRangeUnit";
			this.helpProvider1.SetShowHelp(this.lblMinimumTemperatureMeltingRangeUnit, ((bool)(resources.GetObject("lblMinimumTemperatureMeltingRangeUnit.ShowHelp"))));
			// 
			// lblPhaseChangeMaterialType
			// 
			resources.ApplyResources(this.lblPhaseChangeMaterialType, "lblPhaseChangeMaterialType");
			this.helpProvider1.SetHelpKeyword(this.lblPhaseChangeMaterialType, resources.GetString("lblPhaseChangeMaterialType.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblPhaseChangeMaterialType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPhaseChangeMaterialType.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblPhaseChangeMaterialType, resources.GetString("lblPhaseChangeMaterialType.HelpString"));
			this.lblPhaseChangeMaterialType.Name = "lblPhaseChangeMaterialType";
			this.helpProvider1.SetShowHelp(this.lblPhaseChangeMaterialType, ((bool)(resources.GetObject("lblPhaseChangeMaterialType.ShowHelp"))));
			// 
			// cmbPhaseChangeMaterialType
			// 
			resources.ApplyResources(this.cmbPhaseChangeMaterialType, "cmbPhaseChangeMaterialType");
			this.tblMaterialData.SetColumnSpan(this.cmbPhaseChangeMaterialType, 2);
			this.cmbPhaseChangeMaterialType.DropDownListWidth = -1;
			this.cmbPhaseChangeMaterialType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.helpProvider1.SetHelpKeyword(this.cmbPhaseChangeMaterialType, resources.GetString("cmbPhaseChangeMaterialType.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.cmbPhaseChangeMaterialType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbPhaseChangeMaterialType.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.cmbPhaseChangeMaterialType, resources.GetString("cmbPhaseChangeMaterialType.HelpString"));
			this.cmbPhaseChangeMaterialType.Name = "cmbPhaseChangeMaterialType";
			this.helpProvider1.SetShowHelp(this.cmbPhaseChangeMaterialType, ((bool)(resources.GetObject("cmbPhaseChangeMaterialType.ShowHelp"))));
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// tblMaterial
			// 
			resources.ApplyResources(this.tblMaterial, "tblMaterial");
			this.tblMaterial.Controls.Add(this.egbDescription, 0, 0);
			this.tblMaterial.Controls.Add(this.egbMaterialData, 0, 1);
			this.helpProvider1.SetHelpKeyword(this.tblMaterial, resources.GetString("tblMaterial.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.tblMaterial, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblMaterial.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.tblMaterial, resources.GetString("tblMaterial.HelpString"));
			this.tblMaterial.Name = "tblMaterial";
			this.helpProvider1.SetShowHelp(this.tblMaterial, ((bool)(resources.GetObject("tblMaterial.ShowHelp"))));
			// 
			// MaterialUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tblMaterial);
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "MaterialUserControl";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			((System.ComponentModel.ISupportInitialize)(this.egbDescription)).EndInit();
			this.egbDescription.ResumeLayout(false);
			this.egbDescription.PerformLayout();
			this.egbpDescription.ResumeLayout(false);
			this.egbpDescription.PerformLayout();
			this.tblDescription.ResumeLayout(false);
			this.tblDescription.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.egbMaterialData)).EndInit();
			this.egbMaterialData.ResumeLayout(false);
			this.egbMaterialData.PerformLayout();
			this.egbpMaterialData.ResumeLayout(false);
			this.egbpMaterialData.PerformLayout();
			this.tblMaterialData.ResumeLayout(false);
			this.tblMaterialData.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.uneMaximumTemperatureMeltingRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneSpecificHeat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneDensity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneThermalConduction)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbMaterialDataInput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneThermalResistance)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneEnthalpyOfFusion)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneMinimumTemperatureMeltingRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbPhaseChangeMaterialType)).EndInit();
			this.tblMaterial.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
