/*
 * Ties the architectural editor's controls to dotted property paths built from Prefix.
 * InitializeLink2ViewDictionary puts each construction link control into _dctLink2Views, paired
 * with the path of the construction it edits and the ConstructionType that applies, then gives
 * every registered link the same Key and the control's ViewInputMode. SetBindings builds a nested
 * ControlSet tree and stores it in ViewControlContainer.Set. The tree groups labels with their
 * input controls and binds input controls to paths such as the IsExtended and IsRotated45Degrees
 * flags. Both methods read Prefix and ViewInputMode when they run, so those must hold their final
 * values before either is called.
 */
using System;
using System.Windows.Forms;
using Tuple = System.Tuple<string, Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.ConstructionType>;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ArchitecturalView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.GuiComponents.Link;
using Gardavik.NuoGui.Views.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.ControlBinding;

namespace Gardavik.NuoGui.Views.GuiComponents.ArchitecturalView
{
    public partial class ArchitecturalUserControl : ViewComponentBase, IArchitecturalView
    {
        /// <summary>
        /// Builds every construction path by adding one segment at a time to Prefix, then registers
        /// each link control with a tuple of that path and a ConstructionType. Each link control is
        /// added once as a key below, so the adds never repeat a key within one call.
        /// </summary>
        private void InitializeLink2ViewDictionary()
        {
            // Prefix is read once, and every string below is built from this copy. Paths already
            // stored in _dctLink2Views do not follow a later change to Prefix.
            var prf = Prefix;
            // Each envelope group except floors and roofs has a Simple branch with one
            // Construction and an Extended branch whose Constructions hold one entry per compass
            // direction. For example, with Prefix "P", fcd2CnsNth becomes
            // "P.Envelope.Facades.Extended.Constructions.ConstructionNorth".
            var evl = prf + ".Envelope";

            // Floors, flat roofs and sloping roofs have a single Construction path, with no Simple
            // or Extended split, so each is reached by exactly one link.
            var flr = evl + ".Floors";
            var flrCon = flr + ".Construction";

            var flr2 = evl + ".FlatRoofs";
            var flr2Con = flr2 + ".Construction";

            var flr23 = evl + ".SlopingRoofs";
            var flr23Con = flr23 + ".Construction";

            var fcd = evl + ".Facades";

            var fcd1 = fcd + ".Simple";
            var fcd1Con = fcd1 + ".Construction";

            var fcd2 = fcd + ".Extended";
            var fcd2Cns = fcd2 + ".Constructions";
            var fcd2CnsNth = fcd2Cns + ".ConstructionNorth";
            var fcd2CnsEst = fcd2Cns + ".ConstructionEast";
            var fcd2CnsSth = fcd2Cns + ".ConstructionSouth";
            var fcd2CnsWst = fcd2Cns + ".ConstructionWest";

            var pnl = evl + ".Panels";

            var pnl1 = pnl + ".Simple";
            var pnl1Con = pnl1 + ".Construction";

            var pnl2 = pnl + ".Extended";
            var pnl2Cns = pnl2 + ".Constructions";
            var pnl2CnsNth = pnl2Cns + ".ConstructionNorth";
            var pnl2CnsEst = pnl2Cns + ".ConstructionEast";
            var pnl2CnsSth = pnl2Cns + ".ConstructionSouth";
            var pnl2CnsWst = pnl2Cns + ".ConstructionWest";

            var gls = evl + ".Glazing";

            var gls1 = gls + ".Simple";
            var gls1Con = gls1 + ".Construction";

            var gls2 = gls + ".Extended";
            var gls2Cns = gls2 + ".Constructions";
            var gls2CnsNth = gls2Cns + ".ConstructionNorth";
            var gls2CnsEst = gls2Cns + ".ConstructionEast";
            var gls2CnsSth = gls2Cns + ".ConstructionSouth";
            var gls2CnsWst = gls2Cns + ".ConstructionWest";

            var dor = evl + ".Doors";

            var dor1 = dor + ".Simple";
            var dor1Con = dor1 + ".Construction";

            var dor2 = dor + ".Extended";
            var dor2Cns = dor2 + ".Constructions";
            var dor2CnsNth = dor2Cns + ".ConstructionNorth";
            var dor2CnsEst = dor2Cns + ".ConstructionEast";
            var dor2CnsSth = dor2Cns + ".ConstructionSouth";
            var dor2CnsWst = dor2Cns + ".ConstructionWest";

            // Inside groups follow the same Simple/Extended shape, but the Extended entries are
            // keyed by what the element separates rather than by orientation. Only walls carry a
            // BetweenZones entry.
            var inS = prf + ".Inside";

            var iflr = inS + ".Floors";
            var iflrCon = iflr + ".Construction";

            var iwal = inS + ".Walls";

            var iwal1 = iwal + ".Simple";
            var iwal1Con = iwal1 + ".Construction";

            var iwal2 = iwal + ".Extended";
            var iwal2Cns = iwal2 + ".Constructions";
            var iwal2CnsBet = iwal2Cns + ".ConstructionBetweenBuildings";
            var iwal2CnsZon = iwal2Cns + ".ConstructionBetweenZones";
            var iwal2CnsHbH = iwal2Cns + ".ConstructionBetweenHabitableRooms";
            var iwal2CnsHbC = iwal2Cns + ".ConstructionBetweenHabitableAndCirculationRoom";
            var iwal2CnsCrc = iwal2Cns + ".ConstructionBetweenCirculationRooms";
            var iwal2CnsOth = iwal2Cns + ".ConstructionBetweenOtherRooms";

            var ipnl = inS + ".Panels";

            var ipnl1 = ipnl + ".Simple";
            var ipnl1Con = ipnl1 + ".Construction";

            var ipnl2 = ipnl + ".Extended";
            var ipnl2Cns = ipnl2 + ".Constructions";
            var ipnl2CnsBet = ipnl2Cns + ".ConstructionBetweenBuildings";
            var ipnl2CnsHbH = ipnl2Cns + ".ConstructionBetweenHabitableRooms";
            var ipnl2CnsHbC = ipnl2Cns + ".ConstructionBetweenHabitableAndCirculationRoom";
            var ipnl2CnsCrc = ipnl2Cns + ".ConstructionBetweenCirculationRooms";
            var ipnl2CnsOth = ipnl2Cns + ".ConstructionBetweenOtherRooms";

            var igls = inS + ".Glazing";

            var igls1 = igls + ".Simple";
            var igls1Con = igls1 + ".Construction";

            var igls2 = igls + ".Extended";
            var igls2Cns = igls2 + ".Constructions";
            var igls2CnsBet = igls2Cns + ".ConstructionBetweenBuildings";
            var igls2CnsHbH = igls2Cns + ".ConstructionBetweenHabitableRooms";
            var igls2CnsHbC = igls2Cns + ".ConstructionBetweenHabitableAndCirculationRoom";
            var igls2CnsCrc = igls2Cns + ".ConstructionBetweenCirculationRooms";
            var igls2CnsOth = igls2Cns + ".ConstructionBetweenOtherRooms";

            var idor = inS + ".Doors";

            var idor1 = idor + ".Simple";
            var idor1Con = idor1 + ".Construction";

            var idor2 = idor + ".Extended";
            var idor2Cns = idor2 + ".Constructions";
            var idor2CnsBet = idor2Cns + ".ConstructionBetweenBuildings";
            var idor2CnsHbH = idor2Cns + ".ConstructionBetweenHabitableRooms";
            var idor2CnsHbC = idor2Cns + ".ConstructionBetweenHabitableAndCirculationRoom";
            var idor2CnsCrc = idor2Cns + ".ConstructionBetweenCirculationRooms";
            var idor2CnsOth = idor2Cns + ".ConstructionBetweenOtherRooms";

            // Ground floors and intermediate floors both open the Floor picker. Flat and
            // sloping roofs each get their own type.
            _dctLink2Views.Add(lnk2ConstructionFloors, new Tuple(flrCon, ConstructionType.Floor));
            _dctLink2Views.Add(lnk2ConstructionFlatRoofs, new Tuple(flr2Con, ConstructionType.FlatRoof));
            _dctLink2Views.Add(lnk2ConstructionSlopingRoofs, new Tuple(flr23Con, ConstructionType.SlopingRoof));
            _dctLink2Views.Add(lnk2IntermediateFloors, new Tuple(iflrCon, ConstructionType.Floor));

            // The AllOrientations link edits the single Simple construction, and the four compass
            // links edit the per-direction Extended entries. Panels, glazing and doors repeat this
            // pairing below.
            _dctLink2Views.Add(lnk2FacadesAllOrientations, new Tuple(fcd1Con, ConstructionType.Wall));
            _dctLink2Views.Add(lnk2FacadesNorth, new Tuple(fcd2CnsNth, ConstructionType.Wall));
            _dctLink2Views.Add(lnk2FacadesEast, new Tuple(fcd2CnsEst, ConstructionType.Wall));
            _dctLink2Views.Add(lnk2FacadesSouth, new Tuple(fcd2CnsSth, ConstructionType.Wall));
            _dctLink2Views.Add(lnk2FacadesWest, new Tuple(fcd2CnsWst, ConstructionType.Wall));

            // Inside walls use Wall like facades. Panels use Panel both on the
            // envelope and inside.
            _dctLink2Views.Add(lnk2InsideWallsConstruction, new Tuple(iwal1Con, ConstructionType.Wall));
            _dctLink2Views.Add(lnk2InsideWallsConstructionBetweenBuildings, new Tuple(iwal2CnsBet, ConstructionType.Wall));
            _dctLink2Views.Add(lnk2InsideWallsConstructionBetweenZones, new Tuple(iwal2CnsZon, ConstructionType.Wall));
            _dctLink2Views.Add(lnk2InsideWallsConstructionBetweenHabitableRooms, new Tuple(iwal2CnsHbH, ConstructionType.Wall));
            _dctLink2Views.Add(lnk2InsideWallsConstructionBetweenHabitableAndCirculationRoom, new Tuple(iwal2CnsHbC, ConstructionType.Wall));
            _dctLink2Views.Add(lnk2InsideWallsConstructionBetweenCirculationRooms, new Tuple(iwal2CnsCrc, ConstructionType.Wall));
            _dctLink2Views.Add(lnk2InsideWallsConstructionBetweenOtherRooms, new Tuple(iwal2CnsOth, ConstructionType.Wall));

            _dctLink2Views.Add(lnk2PanelsAllOrientations, new Tuple(pnl1Con, ConstructionType.Panel));
            _dctLink2Views.Add(lnk2PanelsNorth, new Tuple(pnl2CnsNth, ConstructionType.Panel));
            _dctLink2Views.Add(lnk2PanelsEast, new Tuple(pnl2CnsEst, ConstructionType.Panel));
            _dctLink2Views.Add(lnk2PanelsSouth, new Tuple(pnl2CnsSth, ConstructionType.Panel));
            _dctLink2Views.Add(lnk2PanelsWest, new Tuple(pnl2CnsWst, ConstructionType.Panel));

            // Inside panels have no BetweenZones link, so the five Extended links map to the five
            // inside panel paths built above.
            _dctLink2Views.Add(lnk2InsidePanelsConstruction, new Tuple(ipnl1Con, ConstructionType.Panel));
            _dctLink2Views.Add(lnk2InsidePanelsConstructionBetweenBuildings, new Tuple(ipnl2CnsBet, ConstructionType.Panel));
            _dctLink2Views.Add(lnk2InsidePanelsConstructionBetweenHabitableRooms, new Tuple(ipnl2CnsHbH, ConstructionType.Panel));
            _dctLink2Views.Add(lnk2InsidePanelsConstructionBetweenHabitableAndCirculationRoom, new Tuple(ipnl2CnsHbC, ConstructionType.Panel));
            _dctLink2Views.Add(lnk2InsidePanelsConstructionBetweenCirculationRooms, new Tuple(ipnl2CnsCrc, ConstructionType.Panel));
            _dctLink2Views.Add(lnk2InsidePanelsConstructionBetweenOtherRooms, new Tuple(ipnl2CnsOth, ConstructionType.Panel));

            // Glazing uses Window and doors use Door on both the envelope and the inside.
            _dctLink2Views.Add(lnk2GlazingAllOrientation, new Tuple(gls1Con, ConstructionType.Window));
            _dctLink2Views.Add(lnk2GlazingNorth, new Tuple(gls2CnsNth, ConstructionType.Window));
            _dctLink2Views.Add(lnk2GlazingEast, new Tuple(gls2CnsEst, ConstructionType.Window));
            _dctLink2Views.Add(lnk2GlazingSouth, new Tuple(gls2CnsSth, ConstructionType.Window));
            _dctLink2Views.Add(lnk2GlazingWest, new Tuple(gls2CnsWst, ConstructionType.Window));

             // Inside glazing mirrors inside panels: one Simple link and five Extended links, none
             // for zones.
             _dctLink2Views.Add(lnk2InsideGlazingConstruction, new Tuple(igls1Con, ConstructionType.Window));
            _dctLink2Views.Add(lnk2InsideGlazingConstructionBetweenBuildings, new Tuple(igls2CnsBet, ConstructionType.Window));
            _dctLink2Views.Add(lnk2InsideGlazingConstructionBetweenHabitableRooms, new Tuple(igls2CnsHbH, ConstructionType.Window));
            _dctLink2Views.Add(lnk2InsideGlazingConstructionBetweenHabitableAndCirculationRoom, new Tuple(igls2CnsHbC, ConstructionType.Window));
            _dctLink2Views.Add(lnk2InsideGlazingConstructionBetweenCirculationRooms, new Tuple(igls2CnsCrc, ConstructionType.Window));
            _dctLink2Views.Add(lnk2InsideGlazingConstructionBetweenOtherRooms, new Tuple(igls2CnsOth, ConstructionType.Window));

            _dctLink2Views.Add(lnk2DoorsAllOrientation, new Tuple(dor1Con, ConstructionType.Door));
            _dctLink2Views.Add(lnk2DoorsNorth, new Tuple(dor2CnsNth, ConstructionType.Door));
            _dctLink2Views.Add(lnk2DoorsEast, new Tuple(dor2CnsEst, ConstructionType.Door));
            _dctLink2Views.Add(lnk2DoorsSouth, new Tuple(dor2CnsSth, ConstructionType.Door));
            _dctLink2Views.Add(lnk2DoorsWest, new Tuple(dor2CnsWst, ConstructionType.Door));

            // Inside doors follow the same one-Simple, five-Extended layout as inside glazing and
            // panels.
            _dctLink2Views.Add(lnk2InsideDoorsConstruction, new Tuple(idor1Con, ConstructionType.Door));
            _dctLink2Views.Add(lnk2InsideDoorsConstructionBetweenBuildings, new Tuple(idor2CnsBet, ConstructionType.Door));
            _dctLink2Views.Add(lnk2InsideDoorsConstructionBetweenHabitableRooms, new Tuple(idor2CnsHbH, ConstructionType.Door));
            _dctLink2Views.Add(lnk2InsideDoorsConstructionBetweenHabitableAndCirculationRoom, new Tuple(idor2CnsHbC, ConstructionType.Door));
            _dctLink2Views.Add(lnk2InsideDoorsConstructionBetweenCirculationRooms, new Tuple(idor2CnsCrc, ConstructionType.Door));
            _dctLink2Views.Add(lnk2InsideDoorsConstructionBetweenOtherRooms, new Tuple(idor2CnsOth, ConstructionType.Door));

            // This runs after all adds, so only the links registered above receive the shared Key
            // and the current ViewInputMode. The loop changes properties of the key objects, not
            // the collection itself, which keeps the enumeration valid.
            foreach (var lnk2View in _dctLink2Views)
            {
                lnk2View.Key.Key = "Constructions";
                lnk2View.Key.ComponentInputModeType = ViewInputMode;
            }
        }

        /// <summary>
        /// Builds the control tree from two parts. The description fields are bound to plain names,
        /// and each element group's input-mode and rotation controls are bound to Prefix-based
        /// paths. The construction links themselves are not bound here; they reach their paths
        /// through _dctLink2Views.
        /// </summary>
        private void SetBindings()
        {
            // Only flag paths are derived here. IsExtended sits at the group level beside the
            // Simple and Extended branches, while IsRotated45Degrees sits inside
            // Extended.Constructions.
            var prf = Prefix;
            var evl = prf + ".Envelope";

            var fcd = evl + ".Facades";
            // For example, with Prefix "P", fcdIsExt is "P.Envelope.Facades.IsExtended" and
            // fcdExtCnsIsRtt is "P.Envelope.Facades.Extended.Constructions.IsRotated45Degrees".
            var fcdIsExt = fcd + ".IsExtended";
            var fcdExt = fcd + ".Extended";
            var fcdExtCns = fcdExt + ".Constructions";
            var fcdExtCnsIsRtt = fcdExtCns + ".IsRotated45Degrees";

            var pnl = evl + ".Panels";
            var pnlIsExt = pnl + ".IsExtended";
            var pnlExt = pnl + ".Extended";
            var pnlExtCns = pnlExt + ".Constructions";
            var pnlExtCnsIsRtt = pnlExtCns + ".IsRotated45Degrees";

            var gls = evl + ".Glazing";
            var glsIsExt = gls + ".IsExtended";
            var glsExt = gls + ".Extended";
            var glsExtCns = glsExt + ".Constructions";
            var glsExtCnsIsRtt = glsExtCns + ".IsRotated45Degrees";

            var dor = evl + ".Doors";
            var dorIsExt = dor + ".IsExtended";
            var dorExt = dor + ".Extended";
            var dorExtCns = dorExt + ".Constructions";
            var dorExtCnsIsRtt = dorExtCns + ".IsRotated45Degrees";

            // Inside groups get only an IsExtended path, because the inside sections below have no
            // rotation controls.
            var inS = prf + ".Inside";

            var iwal = inS + ".Walls";
            var iwalIsExt = iwal + ".IsExtended";

            var ipnl = inS + ".Panels";
            var ipnlIsExt = ipnl + ".IsExtended";

            var igls = inS + ".Glazing";
            var iglsIsExt = igls + ".IsExtended";

            var idor = inS + ".Doors";
            var idorIsExt = idor + ".IsExtended";

            // Each ControlSet takes a leading control followed by child sets, and a ControlInfo
            // with a string binds its control to that path. A ControlInfo without a path places a
            // label only. Name, Description and Colour are passed without the Prefix, unlike every
            // other path here. The boolean passed with egbDescription is true only when
            // ViewInputMode is OnlyVisualizationInput. In each envelope group, the checkbox and
            // its companion control share one IsRotated45Degrees path.
            ViewControlContainer.Set = new ControlSet(
                new ControlSet(this.egbDescription, ViewInputMode == ComponentInputModeType.OnlyVisualizationInput, new ControlSet(new[] { new ControlInfo(this.lblName), new ControlInfo(this.txtName, "Name") }),
                                                                                                                   new ControlSet(new[] { new ControlInfo(this.lblDescription), new ControlInfo(this.txtDescription, "Description") }),
                                                                                                                   new ControlSet(new[] { new ControlInfo(this.lblVisualisation), new ControlInfo(this.colVisualisation, "Colour") })),
                new ControlSet(this.lblStructuralMembersOfTheThermicEnvelope,
                    //facades
                    new ControlSet(this.egbFacades, new ControlSet(new[] { new ControlInfo(this.lblFacadesInput), new ControlInfo(this.lvlFacadesInput, fcdIsExt) }),
                                                   new ControlSet(new[] { new ControlInfo(this.chkFacadesTurnOrientationsOneEighth, fcdExtCnsIsRtt), new ControlInfo(this.dirFacadesTurnOrientationsOneEighth, fcdExtCnsIsRtt) })),
                    //panels
                    new ControlSet(this.egbPanels, new ControlSet(new[] { new ControlInfo(this.lblPanelsInput), new ControlInfo(this.lvlPanelsInput, pnlIsExt) }),
                                                  new ControlSet(new[] { new ControlInfo(this.chkPanelsTurnOrientationsOneEighth, pnlExtCnsIsRtt), new ControlInfo(this.dirPanelsTurnOrientationsOneEighth, pnlExtCnsIsRtt) })),
                    //fenes
                    new ControlSet(this.egbFenestration, new ControlSet(new[] { new ControlInfo(this.lblGlazingInput), new ControlInfo(this.lvlGlazingInput, glsIsExt) }),
                                                        new ControlSet(new[] { new ControlInfo(this.chkGlazingTurnOrientationsOneEighth, glsExtCnsIsRtt), new ControlInfo(this.dirGlazingTurnOrientationsOneEighth, glsExtCnsIsRtt) })),
                    //doors
                    new ControlSet(this.egbDoors, new ControlSet(new[] { new ControlInfo(this.lblDoorsInput), new ControlInfo(this.lvlDoorsInput, dorIsExt) }),
                                                 new ControlSet(new[] { new ControlInfo(this.chkDoorsTurnOrientationsOneEighth, dorExtCnsIsRtt), new ControlInfo(this.dirDoorsTurnOrientationsOneEighth, dorExtCnsIsRtt) }))),

                new ControlSet(this.lblStructuralMembersInsideTheThermicEnvelope,
                    //walls
                    new ControlSet(this.egbInsideWalls, new ControlSet(new[] { new ControlInfo(this.lblInsideWallsInput), new ControlInfo(this.lvlInsideWallsInput, iwalIsExt) })),
                    //panels
                    new ControlSet(this.egbInsidePanels, new ControlSet(new[] { new ControlInfo(this.lblInsidePanelsInput), new ControlInfo(this.lvlInsidePanelsInput, ipnlIsExt) })),
                    //fenes
                    new ControlSet(this.egbInsideGlazing, new ControlSet(new[] { new ControlInfo(this.lblInsideGlazingInput), new ControlInfo(this.lvlInsideGlazingInput, iglsIsExt) })),
                    //doors
                    new ControlSet(this.egbInsideDoors, new ControlSet(new[] { new ControlInfo(this.lblInsideDoorsInput), new ControlInfo(this.lvlInsideDoorsInput, idorIsExt) }))));
        }

        /// <summary>
        /// Follows the designer dispose pattern: the components container is released only on an
        /// explicit dispose, and the base class always gets its turn.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from finalization, where other managed
            // objects must not be touched. The null check covers a form whose designer created no
            // components container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Called outside the if, so the base class releases its own resources on both the
            // explicit and the finalizer path.
            base.Dispose(disposing);
        }
    }
}
