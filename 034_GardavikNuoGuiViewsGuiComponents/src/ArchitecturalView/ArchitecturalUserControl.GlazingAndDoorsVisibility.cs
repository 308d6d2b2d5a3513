/*
 * Shows or hides the label-and-link rows for inside glazing, envelope doors and inside doors in
 * the architectural view, and creates the view's presenter. Each update method first asks
 * IsVisible about the group's "Extended" member. That answer decides whether the single simple
 * construction row or the extended construction rows may appear. Each row's visibility comes from
 * IsVisible with usedAndLicensedModules, and its label text colour comes from TextColor with
 * highlightedAndLicensedModules. Each method ends by enabling or disabling the group's container
 * according to FollowTemplate.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.ArchitecturalView
{
    using System.Windows.Forms;
    using Gardavik.NuoGui.Presenters.GuiComponents.ArchitecturalView;
    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
    using Gardavik.NuoGui.Views.Library.BaseClasses;
    using Infragistics.Win.Misc;
    using Gardavik.Elements.Common;

    public partial class ArchitecturalUserControl : ViewComponentBase, IArchitecturalView
    {
        /// <summary>
        /// Sets visibility and label colour for the inside glazing rows, then the enabled state of
        /// their group box; the two module arguments are used separately, one for visibility and
        /// one for colour.
        /// </summary>
        private void UpdateInsideGlazingVisibility(ArchitecturalData architecturalData, CalculationModuleType usedAndLicensedModules, CalculationModuleType highlightedAndLicensedModules)
        {
            // This flag selects which layout is offered: when true only the extended rows can
            // show, when false only the simple row can.
            bool visible = IsVisible(architecturalData.Inside.Glazing, "Extended", usedAndLicensedModules);

            // The simple row needs both the flag to be false and its own IsVisible check to pass.
            // For example, with visible false and the Simple "Construction" check true, the label
            // and its link are shown and every extended row below is hidden.
            bool show = !visible && IsVisible(architecturalData.Inside.Glazing.Simple, "Construction", usedAndLicensedModules);
            this.lblInsideGlazingConstruction.Visible = show;
            this.lnk2InsideGlazingConstruction.Visible = show;
            // The colour is set even when the row is hidden, so a row that appears later already
            // carries the colour from the current module state.
            this.lblInsideGlazingConstruction.Appearance.ForeColor = TextColor(architecturalData.Inside.Glazing.Simple, "Construction", highlightedAndLicensedModules);

            // Each extended row repeats one pattern: AND the flag with its own check, apply the
            // result to both the label and its link so they never disagree, then colour the label.
            // The same member string goes to both calls in a row, so a rename must change both.
            show = visible && IsVisible(architecturalData.Inside.Glazing.Extended.Constructions, "ConstructionBetweenBuildings", usedAndLicensedModules);
            this.lblInsideGlazingConstructionBetweenBuildings.Visible = show;
            this.lnk2InsideGlazingConstructionBetweenBuildings.Visible = show;
            this.lblInsideGlazingConstructionBetweenBuildings.Appearance.ForeColor = TextColor(architecturalData.Inside.Glazing.Extended.Constructions, "ConstructionBetweenBuildings", highlightedAndLicensedModules);

            show = visible && IsVisible(architecturalData.Inside.Glazing.Extended.Constructions, "ConstructionBetweenHabitableRooms", usedAndLicensedModules);
            this.lblInsideGlazingConstructionBetweenHabitableRooms.Visible = show;
            this.lnk2InsideGlazingConstructionBetweenHabitableRooms.Visible = show;
            this.lblInsideGlazingConstructionBetweenHabitableRooms.Appearance.ForeColor = TextColor(architecturalData.Inside.Glazing.Extended.Constructions, "ConstructionBetweenHabitableRooms", highlightedAndLicensedModules);

            show = visible && IsVisible(architecturalData.Inside.Glazing.Extended.Constructions, "ConstructionBetweenHabitableAndCirculationRoom", usedAndLicensedModules);
            this.lblInsideGlazingConstructionBetweenHabitableAndCirculationRoom.Visible = show;
            this.lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom.Visible = show;
            this.lblInsideGlazingConstructionBetweenHabitableAndCirculationRoom.Appearance.ForeColor = TextColor(architecturalData.Inside.Glazing.Extended.Constructions, "ConstructionBetweenHabitableAndCirculationRoom", highlightedAndLicensedModules);

            show = visible && IsVisible(architecturalData.Inside.Glazing.Extended.Constructions, "ConstructionBetweenCirculationRooms", usedAndLicensedModules);
            this.lblInsideGlazingConstructionBetweenCirculationRooms.Visible = show;
            this.lnk2InsideGlazingConstructionBetweenCirculationRooms.Visible = show;
            this.lblInsideGlazingConstructionBetweenCirculationRooms.Appearance.ForeColor = TextColor(architecturalData.Inside.Glazing.Extended.Constructions, "ConstructionBetweenCirculationRooms", highlightedAndLicensedModules);

            show = visible && IsVisible(architecturalData.Inside.Glazing.Extended.Constructions, "ConstructionBetweenOtherRooms", usedAndLicensedModules);
            this.lblInsideGlazingConstructionBetweenOtherRooms.Visible = show;
            this.lnk2InsideGlazingConstructionBetweenOtherRooms.Visible = show;
            this.lblInsideGlazingConstructionBetweenOtherRooms.Appearance.ForeColor = TextColor(architecturalData.Inside.Glazing.Extended.Constructions, "ConstructionBetweenOtherRooms", highlightedAndLicensedModules);

            // The group box is enabled only when FollowTemplate is false, independent of which
            // rows were shown above.
            this.egbInsideGlazing.Enabled = !FollowTemplate;
        }

        /// <summary>
        /// Applies the same simple-or-extended scheme to envelope doors, where the extended rows
        /// are split by orientation (north, east, south, west) instead of by room pairing.
        /// </summary>
        private void UpdateEnvelopeDoorsVisibility(ArchitecturalData architecturalData, CalculationModuleType usedAndLicensedModules, CalculationModuleType highlightedAndLicensedModules)
        {
            // Both the simple row and the four orientation rows depend on this one result, so at
            // most one of the two layouts can be visible at a time.
            bool visible = IsVisible(architecturalData.Envelope.Doors, "Extended", usedAndLicensedModules);

            // The simple row stands for all orientations together and appears only when the
            // extended layout is off and its own check passes.
            bool show = !visible && IsVisible(architecturalData.Envelope.Doors.Simple, "Construction", usedAndLicensedModules);
            this.lblDoorsAllOrientations.Visible = show;
            this.lnk2DoorsAllOrientation.Visible = show;
            this.lblDoorsAllOrientations.Appearance.ForeColor = TextColor(architecturalData.Envelope.Doors.Simple, "Construction", highlightedAndLicensedModules);

            // For example, with the flag true and the "ConstructionNorth" check false, the north
            // label and link stay hidden while the other orientations are still decided by their
            // own checks.
            show = visible && IsVisible(architecturalData.Envelope.Doors.Extended.Constructions, "ConstructionNorth", usedAndLicensedModules);
            this.lblDoorsNorth.Visible = show;
            this.lnk2DoorsNorth.Visible = show;
            this.lblDoorsNorth.Appearance.ForeColor = TextColor(architecturalData.Envelope.Doors.Extended.Constructions, "ConstructionNorth", highlightedAndLicensedModules);

            show = visible && IsVisible(architecturalData.Envelope.Doors.Extended.Constructions, "ConstructionEast", usedAndLicensedModules);
            this.lblDoorsEast.Visible = show;
            this.lnk2DoorsEast.Visible = show;
            this.lblDoorsEast.Appearance.ForeColor = TextColor(architecturalData.Envelope.Doors.Extended.Constructions, "ConstructionEast", highlightedAndLicensedModules);

            show = visible && IsVisible(architecturalData.Envelope.Doors.Extended.Constructions, "ConstructionSouth", usedAndLicensedModules);
            this.lblDoorsSouth.Visible = show;
            this.lnk2DoorsSouth.Visible = show;
            this.lblDoorsSouth.Appearance.ForeColor = TextColor(architecturalData.Envelope.Doors.Extended.Constructions, "ConstructionSouth", highlightedAndLicensedModules);

            show = visible && IsVisible(architecturalData.Envelope.Doors.Extended.Constructions, "ConstructionWest", usedAndLicensedModules);
            this.lblDoorsWest.Visible = show;
            this.lnk2DoorsWest.Visible = show;
            this.lblDoorsWest.Appearance.ForeColor = TextColor(architecturalData.Envelope.Doors.Extended.Constructions, "ConstructionWest", highlightedAndLicensedModules);

            // As with the other groups, the doors box follows FollowTemplate only and is set after
            // every row has been handled.
            this.egbDoors.Enabled = !FollowTemplate;
        }

        /// <summary>
        /// Same structure as the inside glazing update, but it reads from Inside.Doors and drives
        /// the inside-door controls and their group box.
        /// </summary>
        private void UpdateInsideDoorsVisibility(ArchitecturalData architecturalData, CalculationModuleType usedAndLicensedModules, CalculationModuleType highlightedAndLicensedModules)
        {
            // Decides between the single inside-door construction row and the five extended
            // room-pairing rows.
            bool visible = IsVisible(architecturalData.Inside.Doors, "Extended", usedAndLicensedModules);

            // When the extended layout is active, this simple row is hidden even if its own check
            // would pass.
            bool show = !visible && IsVisible(architecturalData.Inside.Doors.Simple, "Construction", usedAndLicensedModules);
            this.lblInsideDoorsConstruction.Visible = show;
            this.lnk2InsideDoorsConstruction.Visible = show;
            this.lblInsideDoorsConstruction.Appearance.ForeColor = TextColor(architecturalData.Inside.Doors.Simple, "Construction", highlightedAndLicensedModules);

            // Extended rows follow the pattern: the flag ANDed with the row's own check sets the
            // label and link together, and TextColor sets the label colour regardless of the
            // outcome.
            show = visible && IsVisible(architecturalData.Inside.Doors.Extended.Constructions, "ConstructionBetweenBuildings", usedAndLicensedModules);
            this.lblInsideDoorsConstructionBetweenBuildings.Visible = show;
            this.lnk2InsideDoorsConstructionBetweenBuildings.Visible = show;
            this.lblInsideDoorsConstructionBetweenBuildings.Appearance.ForeColor = TextColor(architecturalData.Inside.Doors.Extended.Constructions, "ConstructionBetweenBuildings", highlightedAndLicensedModules);

            show = visible && IsVisible(architecturalData.Inside.Doors.Extended.Constructions, "ConstructionBetweenHabitableRooms", usedAndLicensedModules);
            this.lblInsideDoorsConstructionBetweenHabitableRooms.Visible = show;
            this.lnk2InsideDoorsConstructionBetweenHabitableRooms.Visible = show;
            this.lblInsideDoorsConstructionBetweenHabitableRooms.Appearance.ForeColor = TextColor(architecturalData.Inside.Doors.Extended.Constructions, "ConstructionBetweenHabitableRooms", highlightedAndLicensedModules);

            show = visible && IsVisible(architecturalData.Inside.Doors.Extended.Constructions, "ConstructionBetweenHabitableAndCirculationRoom", usedAndLicensedModules);
            this.lblInsideDoorsConstructionBetweenHabitableAndCirculationRoom.Visible = show;
            this.lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom.Visible = show;
            this.lblInsideDoorsConstructionBetweenHabitableAndCirculationRoom.Appearance.ForeColor = TextColor(architecturalData.Inside.Doors.Extended.Constructions, "ConstructionBetweenHabitableAndCirculationRoom", highlightedAndLicensedModules);

            show = visible && IsVisible(architecturalData.Inside.Doors.Extended.Constructions, "ConstructionBetweenCirculationRooms", usedAndLicensedModules);
            this.lblInsideDoorsConstructionBetweenCirculationRooms.Visible = show;
            this.lnk2InsideDoorsConstructionBetweenCirculationRooms.Visible = show;
            this.lblInsideDoorsConstructionBetweenCirculationRooms.Appearance.ForeColor = TextColor(architecturalData.Inside.Doors.Extended.Constructions, "ConstructionBetweenCirculationRooms", highlightedAndLicensedModules);

            show = visible && IsVisible(architecturalData.Inside.Doors.Extended.Constructions, "ConstructionBetweenOtherRooms", usedAndLicensedModules);
            this.lblInsideDoorsConstructionBetweenOtherRooms.Visible = show;
            this.lnk2InsideDoorsConstructionBetweenOtherRooms.Visible = show;
            this.lblInsideDoorsConstructionBetweenOtherRooms.Appearance.ForeColor = TextColor(architecturalData.Inside.Doors.Extended.Constructions, "ConstructionBetweenOtherRooms", highlightedAndLicensedModules);

            // Enabled state is set last and only reflects FollowTemplate.
            this.egbInsideDoors.Enabled = !FollowTemplate;
        }

        /// <summary>
        /// Builds the presenter for this view from three services resolved from the shared service
        /// locator container and stores it in the base class's ViewPresenter.
        /// </summary>
        private void CreatePresenter()
        {
            // The presenter is not created in design mode, so the designer never has to resolve
            // services from the container.
            if (OperationInfoBase.IsInDesignMode) return;
            // The three services are resolved in this order and passed to the presenter
            // constructor in that same order along with this view.
            var projectManager = Gardavik.Elements.Common.ServiceLocator.Container.Resolve<Gardavik.NuoGui.DomainModel.Interfaces.IProjectManager>();
            var pluginModuleInfoContainer = Gardavik.Elements.Common.ServiceLocator.Container.Resolve<Gardavik.Elements.PluginHost.PluginModuleInfoContainer>();
            var licenseProvider = Gardavik.Elements.Common.ServiceLocator.Container.Resolve<Gardavik.NuoGui.DomainModel.Interfaces.LicenseProvider>();
            // The view passes itself as the first argument so the presenter can work with it
            // through IArchitecturalView.
            base.ViewPresenter = new ArchitecturalViewPresenter(this, projectManager, pluginModuleInfoContainer, licenseProvider);
        }
    }
}
