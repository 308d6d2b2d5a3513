/*
 * Edits the boundary conditions of a building part: combo boxes are filled from localized enums,
 * and each input control is tied to a dotted property path under BoundaryConditions, relative to
 * the BuildingPart bound to ViewBindingSource. The control tree in SetBindings groups each editor
 * with its label and unit label, and some groups are nested. Changes made while the control is
 * active fall inside an undo step: InitializeControls starts it and DeInit commits it. A caller
 * supplies the real object through SetBinding, which also attaches the model-changed listeners.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.ControlBinding;

namespace Gardavik.NuoGui.Views.GuiComponents.BuildingPartView {
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class BoundaryConditionEditUserControl : ViewComponentBase, ISetBinding {
        #region Construction

        public BoundaryConditionEditUserControl() {
            InitializeComponent();

            // Giving the binding source the BuildingPart type instead of an instance lets the
            // property paths in SetBindings resolve against the type's schema before SetBinding
            // supplies a real object.
            ViewBindingSource.DataSource = typeof (BuildingPart);
        }

        #endregion

        #region ViewComponentBase

        /// <summary>
        /// The base teardown runs first, then the undo step opened in InitializeControls is
        /// committed.
        /// </summary>
        public override void DeInit() {
            base.DeInit();
            // Commits the edits made in this control as one undo step, paired with the Start call
            // in InitializeControls.
            UndoRedoManager.Instance.Commit();
        }

        #endregion

        #region Inherited protected members

        protected override void InitializeControls() {
            base.InitializeControls();

            // Each enum-backed combo gets its item list here, before any value is bound to it.
            cmbBoundary.BindLocalizedEnum(typeof(BoundaryConditionType));
            cmbUnheatedSpaceType.BindLocalizedEnum(typeof(UnheatedSpaceType));
            cmbBuildingType.BindLocalizedEnum(typeof(BuildingType));
            cmbGroundType.BindLocalizedEnum(typeof(GroundHeatConductionType));
            cmbGroundWaterLevel.BindLocalizedEnum(typeof(GroundWaterLevel));
            // Opens a named undo step that stays open until DeInit commits it.
            UndoRedoManager.Instance.Start("Begrenzing");
        }

        protected override void SetBindings() {
            base.SetBindings();

            // Each ControlInfo with a path binds that control to the dotted property under
            // BuildingPart, for example uneGroundTemperature to
            // BoundaryConditions.GroundHeatConduction.GroundTemperature. ControlInfo entries
            // without a path only add labels to their group. The temperature block nests the Day
            // and Night headers around the Summer and Winter rows, which mirrors the grid's header
            // row and header column. The heat conductivity group alone is given
            // RelevancyModeType.AllowOverride.
            ViewControlContainer.Set = new ControlSet(
              new ControlSet(
                new ControlInfo(chkBoundary, "HasBoundaryConditions")
              ),
              new ControlSet(
                new ControlInfo(cmbBoundary, "BoundaryConditions.Type")
              ),
              new ControlSet(
                new ControlInfo(lblUnheatedSpaceType),
                new ControlInfo(cmbUnheatedSpaceType, "BoundaryConditions.AdjacentUnheatedSpaceType")
              ),
              new ControlSet(
                new ControlInfo(lblBuildingType),
                new ControlInfo(cmbBuildingType, "BoundaryConditions.AdjacentBuildingType")
              ),
              new ControlSet(
                new ControlInfo(ultraLabelSpecificVentilationOpeningsArea),
                new ControlInfo(selectOnTabNumericEditorSpecificVentilationOpeningsArea,
                                "BoundaryConditions.SpecificVentilationOpeningsArea"),
                new ControlInfo(ultraLabelSpecificVentilationOpeningsAreaUnit)
              ),
              new ControlSet(
                new ControlSet(
                  new ControlInfo(lblGroundType),
                  new ControlInfo(cmbGroundType, "BoundaryConditions.GroundHeatConduction.Type")
                ),
                new ControlSet(RelevancyModeType.AllowOverride,
                  new ControlInfo(uneHeatConductivity, "BoundaryConditions.GroundHeatConduction.GroundHeatConductivity"),
                  new ControlInfo(lblHeatConductivityUnit)
                )
              ),
              new ControlSet(
                new ControlInfo(lblGroundWaterLevel),
                new ControlInfo(cmbGroundWaterLevel, "BoundaryConditions.GroundHeatConduction.GroundWaterLevel")
              ),
              new ControlSet(
                new ControlInfo(lblEquivalentUFloorOnGround),
                new ControlInfo(uneEquivalentUFloorOnGround, "BoundaryConditions.GroundHeatConduction.EquivalentUFloorOnGround"),
                new ControlInfo(lblEquivalentUFloorOnGroundUnit)
              ),
              new ControlSet(
                new ControlInfo(lblGroundTemperature),
                new ControlInfo(uneGroundTemperature, "BoundaryConditions.GroundHeatConduction.GroundTemperature"),
                new ControlInfo(lblGroundTemperatureUnit)
              ),
              new ControlSet(
                lblTemperatureDay,
                new ControlSet(
                  lblTemperatureNight,
                  new ControlSet(
                    lblTemperatureSummer,
                    new ControlSet(
                      new ControlInfo(uneTemperatureSummerDay, "BoundaryConditions.BoundaryTemperaturesSummer.TemperatureDay"),
                      new ControlInfo(lblTemperatureSummerDayUnit)
                    ),
                    new ControlSet(
                      new ControlInfo(uneTemperatureSummerNight, "BoundaryConditions.BoundaryTemperaturesSummer.TemperatureNight"),
                      new ControlInfo(lblTemperatureSummerNightUnit)
                    )
                  ),
                  new ControlSet(
                    lblTemperatureWinter,
                    new ControlSet(
                      new ControlInfo(uneTemperatureWinterDay, "BoundaryConditions.BoundaryTemperaturesWinter.TemperatureDay"),
                      new ControlInfo(lblTemperatureWinterDayUnit)
                    ),
                    new ControlSet(
                      new ControlInfo(uneTemperatureWinterNight, "BoundaryConditions.BoundaryTemperaturesWinter.TemperatureNight"),
                      new ControlInfo(lblTemperatureWinterNightUnit)
                    )
                  )
                )
              )
            );
        }

        #endregion

        private void BoundaryConditionEditUserControlOnLoad(object sender, EventArgs e) {
            // Refreshes the controls from the current binding once the control is loaded.
            UpdateView();
        }

        /// <summary>
        /// Rebinds the whole control to a new data source, with dataMember as the path from that
        /// source to the BuildingPart.
        /// </summary>
        public void SetBinding(object dataSource, string dataMember) {
            // DataMember is cleared before the new DataSource is set, so the old member path,
            // which might not exist on the new source, is never paired with it.
            ViewBindingSource.DataMember = String.Empty;
            ViewBindingSource.DataSource = dataSource;
            ViewBindingSource.DataMember = dataMember;
            // Listeners are attached only after DataSource and DataMember both point at the new
            // object.
            AddModelChangedListeners();
        }
    }
}
