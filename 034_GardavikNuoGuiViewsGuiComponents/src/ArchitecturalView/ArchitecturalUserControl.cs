/*
 * Shows or hides the rows of the architectural view for intermediate floors, facades, inside
 * walls, envelope panels, inside panels and glazing, and sets the text color of each row's label.
 * Each private update method takes the architectural data and two module sets: IsVisible decides
 * visibility against the used-and-licensed set, and TextColor picks the color against the
 * highlighted-and-licensed set. Every group except floors first makes an "Extended" check on the
 * group object. That check chooses between one simple row and several per-orientation or
 * per-adjacency rows, so the two kinds never show at the same time. Each method ends by enabling
 * or disabling its group box from FollowTemplate, whatever rows are shown.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ArchitecturalView;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.BaseClasses;

namespace Gardavik.NuoGui.Views.GuiComponents.ArchitecturalView
{
    public partial class ArchitecturalUserControl : ViewComponentBase, IArchitecturalView
    {
        #region Private Functions
        /// <summary>
        /// Handles the intermediate floors group. It has a single row and no Extended switch, so
        /// its visibility rests only on the "Construction" check of
        /// architecturalData.Inside.Floors.
        /// </summary>
        private void UpdateInsideFloorsVisibility(ArchitecturalData architecturalData, CalculationModuleType usedAndLicensedModules, CalculationModuleType highlightedAndLicensedModules)
        {
            // A label and its lnk2 partner always get the same visibility, here and in every row
            // below, so each row is shown or hidden as a pair.
            bool isVisible = IsVisible(architecturalData.Inside.Floors, "Construction", usedAndLicensedModules);
            lblIntermediateFloors.Visible = isVisible;
            lnk2IntermediateFloors.Visible = isVisible;

            // The color uses the highlighted-and-licensed set, not the used-and-licensed set that
            // decides visibility. It is set whether or not the row is visible, so a hidden row
            // still has its color refreshed on each call.
            lblIntermediateFloors.Appearance.ForeColor = TextColor(architecturalData.Inside.Floors, "Construction", highlightedAndLicensedModules);

            // Enablement depends only on FollowTemplate. When FollowTemplate is true the whole
            // group box is disabled, even if rows inside it are visible.
            egbIntermediateFloors.Enabled = !FollowTemplate;
        }

        /// <summary>
        /// Handles the facades group: either one simple row for all orientations, or up to four
        /// extended rows for north, east, south and west.
        /// </summary>
        private void UpdateFacadesVisibility(ArchitecturalData architecturalData, CalculationModuleType usedAndLicensedModules, CalculationModuleType highlightedAndLicensedModules)
        {
            // The "Extended" check is made on the Facades object itself, not on its Simple or
            // Extended children, and its result gates every row in this method.
            bool isExtended = IsVisible(architecturalData.Envelope.Facades, "Extended", usedAndLicensedModules);

            // The simple row needs a non-extended group and a passing "Construction" check on
            // Simple. Example: if the Extended check is false and Simple's check is true, the
            // all-orientations row shows. The four orientation rows below are all hidden, because
            // each one is ANDed with isExtended.
            bool isVisible = !isExtended && IsVisible(architecturalData.Envelope.Facades.Simple, "Construction", usedAndLicensedModules);
            lblFacadesAllOrientations.Visible = isVisible;
            lnk2FacadesAllOrientations.Visible = isVisible;
            // The color comes from the same object and property name as the visibility check
            // above. It is computed even while the row is hidden.
            lblFacadesAllOrientations.Appearance.ForeColor = TextColor(architecturalData.Envelope.Facades.Simple, "Construction", highlightedAndLicensedModules);

            // Each orientation row reads Extended.Constructions under its own property name.
            // Example: if isExtended is true and only "ConstructionNorth" passes IsVisible, the
            // north row shows and east, south and west stay hidden. The all-orientations row is
            // hidden whatever its own check returns.
            isVisible = isExtended && IsVisible(architecturalData.Envelope.Facades.Extended.Constructions, "ConstructionNorth", usedAndLicensedModules);
            lblFacadesNorth.Visible = isVisible;
            lnk2FacadesNorth.Visible = isVisible;
            lblFacadesNorth.Appearance.ForeColor = TextColor(architecturalData.Envelope.Facades.Extended.Constructions, "ConstructionNorth", highlightedAndLicensedModules);

            // Property names reach IsVisible and TextColor as plain strings, so the compiler does
            // not check them. Each row passes the same name to both calls, which ties its
            // visibility and its color to one property.
            isVisible = isExtended && IsVisible(architecturalData.Envelope.Facades.Extended.Constructions, "ConstructionEast", usedAndLicensedModules);
            lblFacadesEast.Visible = isVisible;
            lnk2FacadesEast.Visible = isVisible;
            lblFacadesEast.Appearance.ForeColor = TextColor(architecturalData.Envelope.Facades.Extended.Constructions, "ConstructionEast", highlightedAndLicensedModules);

            isVisible = isExtended && IsVisible(architecturalData.Envelope.Facades.Extended.Constructions, "ConstructionSouth", usedAndLicensedModules);
            lblFacadesSouth.Visible = isVisible;
            lnk2FacadesSouth.Visible = isVisible;
            lblFacadesSouth.Appearance.ForeColor = TextColor(architecturalData.Envelope.Facades.Extended.Constructions, "ConstructionSouth", highlightedAndLicensedModules);

            isVisible = isExtended && IsVisible(architecturalData.Envelope.Facades.Extended.Constructions, "ConstructionWest", usedAndLicensedModules);
            lblFacadesWest.Visible = isVisible;
            lnk2FacadesWest.Visible = isVisible;
            lblFacadesWest.Appearance.ForeColor = TextColor(architecturalData.Envelope.Facades.Extended.Constructions, "ConstructionWest", highlightedAndLicensedModules);

            // This does not depend on any row above, so its position at the end of the method does
            // not affect the result.
            egbFacades.Enabled = !FollowTemplate;
        }

        /// <summary>
        /// Handles the inside walls group. The simple row is one construction. The extended rows
        /// split walls by what they separate: buildings, zones, habitable rooms, habitable and
        /// circulation rooms, circulation rooms, and other rooms.
        /// </summary>
        private void UpdateInsideWallsVisibility(ArchitecturalData architecturalData, CalculationModuleType usedAndLicensedModules, CalculationModuleType highlightedAndLicensedModules)
        {
            // Same switch as for facades, here taken from architecturalData.Inside.Walls.
            bool isExtended = IsVisible(architecturalData.Inside.Walls, "Extended", usedAndLicensedModules);

            // When walls are extended, this row is hidden even if Simple's "Construction" check
            // passes.
            bool isVisible = !isExtended && IsVisible(architecturalData.Inside.Walls.Simple, "Construction", usedAndLicensedModules);
            lblInsideWallsConstruction.Visible = isVisible;
            lnk2InsideWallsConstruction.Visible = isVisible;
            lblInsideWallsConstruction.Appearance.ForeColor = TextColor(architecturalData.Inside.Walls.Simple, "Construction", highlightedAndLicensedModules);

            // Each of the six extended rows is ANDed with isExtended. When the simple row can
            // show, all six are off. When isExtended is true, any subset of them may show,
            // including none, and then the group shows no wall row at all.
            isVisible = isExtended && IsVisible(architecturalData.Inside.Walls.Extended.Constructions, "ConstructionBetweenBuildings", usedAndLicensedModules);
            lblInsideWallsConstructionBetweenBuildings.Visible = isVisible;
            lnk2InsideWallsConstructionBetweenBuildings.Visible = isVisible;
            lblInsideWallsConstructionBetweenBuildings.Appearance.ForeColor = TextColor(architecturalData.Inside.Walls.Extended.Constructions, "ConstructionBetweenBuildings", highlightedAndLicensedModules);

            isVisible = isExtended && IsVisible(architecturalData.Inside.Walls.Extended.Constructions, "ConstructionBetweenZones", usedAndLicensedModules);
            lblInsideWallsConstructionBetweenZones.Visible = isVisible;
            lnk2InsideWallsConstructionBetweenZones.Visible = isVisible;
            lblInsideWallsConstructionBetweenZones.Appearance.ForeColor = TextColor(architecturalData.Inside.Walls.Extended.Constructions, "ConstructionBetweenZones", highlightedAndLicensedModules);

            isVisible = isExtended && IsVisible(architecturalData.Inside.Walls.Extended.Constructions, "ConstructionBetweenHabitableRooms", usedAndLicensedModules);
            lblInsideWallsConstructionBetweenHabitableRooms.Visible = isVisible;
            lnk2InsideWallsConstructionBetweenHabitableRooms.Visible = isVisible;
            lblInsideWallsConstructionBetweenHabitableRooms.Appearance.ForeColor = TextColor(architecturalData.Inside.Walls.Extended.Constructions, "ConstructionBetweenHabitableRooms", highlightedAndLicensedModules);

            isVisible = isExtended && IsVisible(architecturalData.Inside.Walls.Extended.Constructions, "ConstructionBetweenHabitableAndCirculationRoom", usedAndLicensedModules);
            lblInsideWallsConstructionBetweenHabitableAndCirculationRoom.Visible = isVisible;
            lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom.Visible = isVisible;
            lblInsideWallsConstructionBetweenHabitableAndCirculationRoom.Appearance.ForeColor = TextColor(architecturalData.Inside.Walls.Extended.Constructions, "ConstructionBetweenHabitableAndCirculationRoom", highlightedAndLicensedModules);

            isVisible = isExtended && IsVisible(architecturalData.Inside.Walls.Extended.Constructions, "ConstructionBetweenCirculationRooms", usedAndLicensedModules);
            lblInsideWallsConstructionBetweenCirculationRooms.Visible = isVisible;
            lnk2InsideWallsConstructionBetweenCirculationRooms.Visible = isVisible;
            lblInsideWallsConstructionBetweenCirculationRooms.Appearance.ForeColor = TextColor(architecturalData.Inside.Walls.Extended.Constructions, "ConstructionBetweenCirculationRooms", highlightedAndLicensedModules);

            isVisible = isExtended && IsVisible(architecturalData.Inside.Walls.Extended.Constructions, "ConstructionBetweenOtherRooms", usedAndLicensedModules);
            lblInsideWallsConstructionBetweenOtherRooms.Visible = isVisible;
            lnk2InsideWallsConstructionBetweenOtherRooms.Visible = isVisible;
            lblInsideWallsConstructionBetweenOtherRooms.Appearance.ForeColor = TextColor(architecturalData.Inside.Walls.Extended.Constructions, "ConstructionBetweenOtherRooms", highlightedAndLicensedModules);

            // Same rule as the other groups: only FollowTemplate decides this, even if every row
            // in the group is hidden.
            egbInsideWalls.Enabled = !FollowTemplate;
        }

        /// <summary>
        /// Handles envelope panels with the same simple versus north, east, south and west layout
        /// as facades, read from architecturalData.Envelope.Panels.
        /// </summary>
        private void UpdateEnvelopePanelsVisibility(ArchitecturalData architecturalData, CalculationModuleType usedAndLicensedModules, CalculationModuleType highlightedAndLicensedModules)
        {
            // Switch taken from the Panels object itself; it gates the simple row and the four
            // orientation rows below.
            bool isExtended = IsVisible(architecturalData.Envelope.Panels, "Extended", usedAndLicensedModules);

            // Example: if the Extended check is false and Simple's "Construction" check is true,
            // only the all-orientations panel row shows.
            bool isVisible = !isExtended && IsVisible(architecturalData.Envelope.Panels.Simple, "Construction", usedAndLicensedModules);
            lblPanelsAllOrientations.Visible = isVisible;
            lnk2PanelsAllOrientations.Visible = isVisible;
            lblPanelsAllOrientations.Appearance.ForeColor = TextColor(architecturalData.Envelope.Panels.Simple, "Construction", highlightedAndLicensedModules);

            // These rows read Extended.Constructions, so they are never shown while the simple row
            // is in use.
            isVisible = isExtended && IsVisible(architecturalData.Envelope.Panels.Extended.Constructions, "ConstructionNorth", usedAndLicensedModules);
            lblPanelsNorth.Visible = isVisible;
            lnk2PanelsNorth.Visible = isVisible;
            lblPanelsNorth.Appearance.ForeColor = TextColor(architecturalData.Envelope.Panels.Extended.Constructions, "ConstructionNorth", highlightedAndLicensedModules);

            isVisible = isExtended && IsVisible(architecturalData.Envelope.Panels.Extended.Constructions, "ConstructionEast", usedAndLicensedModules);
            lblPanelsEast.Visible = isVisible;
            lnk2PanelsEast.Visible = isVisible;
            lblPanelsEast.Appearance.ForeColor = TextColor(architecturalData.Envelope.Panels.Extended.Constructions, "ConstructionEast", highlightedAndLicensedModules);

            isVisible = isExtended && IsVisible(architecturalData.Envelope.Panels.Extended.Constructions, "ConstructionSouth", usedAndLicensedModules);
            lblPanelsSouth.Visible = isVisible;
            lnk2PanelsSouth.Visible = isVisible;
            lblPanelsSouth.Appearance.ForeColor = TextColor(architecturalData.Envelope.Panels.Extended.Constructions, "ConstructionSouth", highlightedAndLicensedModules);

            isVisible = isExtended && IsVisible(architecturalData.Envelope.Panels.Extended.Constructions, "ConstructionWest", usedAndLicensedModules);
            lblPanelsWest.Visible = isVisible;
            lnk2PanelsWest.Visible = isVisible;
            lblPanelsWest.Appearance.ForeColor = TextColor(architecturalData.Envelope.Panels.Extended.Constructions, "ConstructionWest", highlightedAndLicensedModules);

            // Set from FollowTemplate alone, as in every group here.
            egbPanels.Enabled = !FollowTemplate;
        }

        /// <summary>
        /// Handles inside panels in the same way as inside walls. It has five extended rows:
        /// buildings, habitable rooms, habitable and circulation rooms, circulation rooms, and
        /// other rooms.
        /// </summary>
        private void UpdateInsidePanelsVisibility(ArchitecturalData architecturalData, CalculationModuleType usedAndLicensedModules, CalculationModuleType highlightedAndLicensedModules)
        {
            // Switch taken from architecturalData.Inside.Panels; its result gates all six rows in
            // this method.
            bool isExtended = IsVisible(architecturalData.Inside.Panels, "Extended", usedAndLicensedModules);

            // The simple row is shown only when the group is not extended and Simple's
            // "Construction" check passes.
            bool isVisible = !isExtended && IsVisible(architecturalData.Inside.Panels.Simple, "Construction", usedAndLicensedModules);
            lblInsidePanelsConstruction.Visible = isVisible;
            lnk2InsidePanelsConstruction.Visible = isVisible;
            lblInsidePanelsConstruction.Appearance.ForeColor = TextColor(architecturalData.Inside.Panels.Simple, "Construction", highlightedAndLicensedModules);

            // Every extended row is ANDed with isExtended and reads its own property of
            // Extended.Constructions. If isExtended is false, all five stay hidden whatever their
            // own checks return.
            isVisible = isExtended && IsVisible(architecturalData.Inside.Panels.Extended.Constructions, "ConstructionBetweenBuildings", usedAndLicensedModules);
            lblInsidePanelsConstructionBetweenBuildings.Visible = isVisible;
            lnk2InsidePanelsConstructionBetweenBuildings.Visible = isVisible;
            lblInsidePanelsConstructionBetweenBuildings.Appearance.ForeColor = TextColor(architecturalData.Inside.Panels.Extended.Constructions, "ConstructionBetweenBuildings", highlightedAndLicensedModules);

            isVisible = isExtended && IsVisible(architecturalData.Inside.Panels.Extended.Constructions, "ConstructionBetweenHabitableRooms", usedAndLicensedModules);
            lblInsidePanelsConstructionBetweenHabitableRooms.Visible = isVisible;
            lnk2InsidePanelsConstructionBetweenHabitableRooms.Visible = isVisible;
            lblInsidePanelsConstructionBetweenHabitableRooms.Appearance.ForeColor = TextColor(architecturalData.Inside.Panels.Extended.Constructions, "ConstructionBetweenHabitableRooms", highlightedAndLicensedModules);

            isVisible = isExtended && IsVisible(architecturalData.Inside.Panels.Extended.Constructions, "ConstructionBetweenHabitableAndCirculationRoom", usedAndLicensedModules);
            lblInsidePanelsConstructionBetweenHabitableAndCirculationRoom.Visible = isVisible;
            lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom.Visible = isVisible;
            lblInsidePanelsConstructionBetweenHabitableAndCirculationRoom.Appearance.ForeColor = TextColor(architecturalData.Inside.Panels.Extended.Constructions, "ConstructionBetweenHabitableAndCirculationRoom", highlightedAndLicensedModules);

            isVisible = isExtended && IsVisible(architecturalData.Inside.Panels.Extended.Constructions, "ConstructionBetweenCirculationRooms", usedAndLicensedModules);
            lblInsidePanelsConstructionBetweenCirculationRooms.Visible = isVisible;
            lnk2InsidePanelsConstructionBetweenCirculationRooms.Visible = isVisible;
            lblInsidePanelsConstructionBetweenCirculationRooms.Appearance.ForeColor = TextColor(architecturalData.Inside.Panels.Extended.Constructions, "ConstructionBetweenCirculationRooms", highlightedAndLicensedModules);

            isVisible = isExtended && IsVisible(architecturalData.Inside.Panels.Extended.Constructions, "ConstructionBetweenOtherRooms", usedAndLicensedModules);
            lblInsidePanelsConstructionBetweenOtherRooms.Visible = isVisible;
            lnk2InsidePanelsConstructionBetweenOtherRooms.Visible = isVisible;
            lblInsidePanelsConstructionBetweenOtherRooms.Appearance.ForeColor = TextColor(architecturalData.Inside.Panels.Extended.Constructions, "ConstructionBetweenOtherRooms", highlightedAndLicensedModules);

            // Disabled whenever FollowTemplate is true, independent of the rows above.
            egbInsidePanels.Enabled = !FollowTemplate;
        }

        /// <summary>
        /// Handles glazing: one simple row, or up to four orientation rows, read from
        /// architecturalData.Envelope.Glazing. Its group box is egbFenestration.
        /// </summary>
        private void UpdateEnvelopeGlazingVisibility(ArchitecturalData architecturalData, CalculationModuleType usedAndLicensedModules, CalculationModuleType highlightedAndLicensedModules)
        {
            // Switch taken from the Glazing object itself, in the same way as facades and envelope
            // panels.
            bool isExtended = IsVisible(architecturalData.Envelope.Glazing, "Extended", usedAndLicensedModules);

            // Hidden when glazing is extended; otherwise it follows Simple's "Construction" check.
            bool isVisible = !isExtended && IsVisible(architecturalData.Envelope.Glazing.Simple, "Construction", usedAndLicensedModules);
            lblGlazingAllOrientations.Visible = isVisible;
            lnk2GlazingAllOrientation.Visible = isVisible;
            lblGlazingAllOrientations.Appearance.ForeColor = TextColor(architecturalData.Envelope.Glazing.Simple, "Construction", highlightedAndLicensedModules);

            // Example: if isExtended is true and "ConstructionNorth" and "ConstructionSouth" pass,
            // the north and south rows show. East, west and the all-orientations row stay hidden.
            isVisible = isExtended && IsVisible(architecturalData.Envelope.Glazing.Extended.Constructions, "ConstructionNorth", usedAndLicensedModules);
            lblGlazingNorth.Visible = isVisible;
            lnk2GlazingNorth.Visible = isVisible;
            lblGlazingNorth.Appearance.ForeColor = TextColor(architecturalData.Envelope.Glazing.Extended.Constructions, "ConstructionNorth", highlightedAndLicensedModules);

            isVisible = isExtended && IsVisible(architecturalData.Envelope.Glazing.Extended.Constructions, "ConstructionEast", usedAndLicensedModules);
            lblGlazingEast.Visible = isVisible;
            lnk2GlazingEast.Visible = isVisible;
            lblGlazingEast.Appearance.ForeColor = TextColor(architecturalData.Envelope.Glazing.Extended.Constructions, "ConstructionEast", highlightedAndLicensedModules);

            isVisible = isExtended && IsVisible(architecturalData.Envelope.Glazing.Extended.Constructions, "ConstructionSouth", usedAndLicensedModules);
            lblGlazingSouth.Visible = isVisible;
            lnk2GlazingSouth.Visible = isVisible;
            lblGlazingSouth.Appearance.ForeColor = TextColor(architecturalData.Envelope.Glazing.Extended.Constructions, "ConstructionSouth", highlightedAndLicensedModules);

            // The west row is the last orientation. Its color is set after its visibility, like
            // every row, so the order of these two assignments does not matter.
            isVisible = isExtended && IsVisible(architecturalData.Envelope.Glazing.Extended.Constructions, "ConstructionWest", usedAndLicensedModules);
            lblGlazingWest.Visible = isVisible;
            lnk2GlazingWest.Visible = isVisible;
            lblGlazingWest.Appearance.ForeColor = TextColor(architecturalData.Envelope.Glazing.Extended.Constructions, "ConstructionWest", highlightedAndLicensedModules);

            // As in every update method here, the group box is enabled only when FollowTemplate is
            // false.
            egbFenestration.Enabled = !FollowTemplate;
        }
        #endregion
    }
}
