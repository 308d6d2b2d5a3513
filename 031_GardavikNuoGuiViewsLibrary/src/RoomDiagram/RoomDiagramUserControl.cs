/*
 * Draws a schematic room cross-section: outer wall with a window opening, ceiling and floor slabs
 * and an inner wall, plus optional components such as blind, plenum, lights, radiator, fan coil,
 * person and equipment. Each component is governed by a ComponentStatus that decides whether it is
 * drawn, whether it uses the green highlight and which label it shows. OnPaint fits a 513 by 287
 * design space into the control through ScaleDraw, then calls the Paint methods in a fixed order
 * so later shapes cover earlier ones. Clickable components clear and refill their status's
 * LstRegions while painting, and the MouseDown handler tests those regions to raise
 * ComponentMouseDown with a component name.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library.RoomDiagram {
    /// <summary>
    /// All drawing is recomputed on each paint from the status objects, Blind and ShowLabels; the
    /// only thing kept between paints is the regions written into each status's LstRegions.
    /// </summary>
    public class RoomDiagramUserControl : UserControl {
        #region Brushes and pens
        /// <summary>
        /// Green is used instead of a component's normal black whenever its status is Highlighted;
        /// the constructor copies it into the Active pens and brushes.
        /// </summary>
        private readonly Color CHighlight = Color.FromArgb(0, 192, 0);

        /// <summary>
        /// Black pens for unhighlighted outlines; the 3-wide one draws only the overhang.
        /// </summary>
        private readonly Pen p1 = new Pen ( Color.Black, 1 );
        private readonly Pen p3 = new Pen ( Color.Black, 3 );
        /// <summary>
        /// These are created blue but recolored to CHighlight in the constructor, because a field
        /// initializer cannot read the instance field CHighlight.
        /// </summary>
        private readonly Pen p1Active = new Pen(Color.Blue, 1);
        private readonly Pen p2Active = new Pen(Color.Blue, 2);
        private readonly Pen p3Active = new Pen(Color.Blue, 3);
        /// <summary>
        /// Red pens draw only the radiator's pipe lines, and they stay red when the radiator is
        /// highlighted; the constructor makes the second one dashed.
        /// </summary>
        private readonly Pen p1Red = new Pen(Color.Red, 1);
        private readonly Pen p1RedDashed = new Pen(Color.Red, 1);

        /// <summary>
        /// Solid black fills labels, arrow heads and the person figure when they are not
        /// highlighted.
        /// </summary>
        private readonly Brush bSolid = new SolidBrush(Color.Black);
        /// <summary>
        /// The Active brushes are readonly but assigned in the constructor, since they need
        /// CHighlight.
        /// </summary>
        private readonly Brush bSolidActive;
        /// <summary>
        /// Control-colored fill paints over hatching to blank out areas, such as the unhighlighted
        /// source-construction circles and the gaps in the person figure.
        /// </summary>
        private readonly Brush bControl = new SolidBrush(SystemColors.Control);

        /// <summary>
        /// Hatch brushes use the control color as background, so hatched walls, slabs, blinds and
        /// the device blend with the control face; the backward hatch marks walls and an outside
        /// blind, the forward hatch an inside blind.
        /// </summary>
        private readonly Brush bDiagonalBackward = new System.Drawing.Drawing2D.HatchBrush(HatchStyle.BackwardDiagonal, Color.Black, SystemColors.Control);
        private readonly Brush bDiagonalBackwardActive;
        private readonly Brush bDiagonalForward = new System.Drawing.Drawing2D.HatchBrush(HatchStyle.ForwardDiagonal, Color.Black, SystemColors.Control);
        private readonly Brush bDiagonalForwardActive;
        private readonly Brush bPercent = new System.Drawing.Drawing2D.HatchBrush(HatchStyle.Percent50, Color.Black, SystemColors.Control);
        private readonly Brush bPercentActive;
        private readonly Brush bPercent25 = new System.Drawing.Drawing2D.HatchBrush(HatchStyle.Percent25, Color.Black, SystemColors.Control);
        private readonly Brush bPercent25Active;
        #endregion
        #region Fields and Colors

        /// <summary>
        /// The mix-section status starts null, while the others start with fresh status objects
        /// built with the same arguments as the paint methods' fallbacks. These initial objects are
        /// assigned directly, bypassing the setters, so the control is not subscribed to their
        /// ComponentStatusChanged events.
        /// </summary>
        private ComponentStatus statusMixSection;
        private ComponentStatus statusWindow = new ComponentStatus(true, false, "");
        private ComponentStatus statusSourceInConstructionFloor = new ComponentStatus(true, false, "");
        private ComponentStatus statusSourceInConstructionCeiling = new ComponentStatus(true, false, "");
        private ComponentStatus statusBlind = new ComponentStatus(true, false, "");
        private ComponentStatus statusPlenum = new ComponentStatus(true, false, "");
        private ComponentStatus statusLighting = new ComponentStatus(true, false, "");
        private ComponentStatus statusAirInletGrille = new ComponentStatus(true, false, "");
        private ComponentStatus statusRadiator = new ComponentStatus(true, false, "");
        private ComponentStatus statusFanCoil = new ComponentStatus(true, false, "");
        private ComponentStatus statusOverhang = new ComponentStatus(true, false, "");
        private ComponentStatus statusPerson = new ComponentStatus(true, false, "");
        private ComponentStatus statusEquipment = new ComponentStatus(true, false, "");
        /// <summary>
        /// Replaced on every paint by a font scaled to the diagram; the constructor seeds it with
        /// the control font.
        /// </summary>
        private Font StringFont;

        /// <summary>
        /// Read during each paint to decide whether labels are drawn; because it is a plain field,
        /// setting it does not trigger a repaint by itself.
        /// </summary>
        public bool ShowLabels = true;

        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// InitializeComponent runs first, so the control's Font and the event wiring exist before
        /// StringFont copies Font.
        /// </summary>
        public RoomDiagramUserControl() {
            InitializeComponent();
            p1RedDashed.DashStyle = DashStyle.Dash;
            StringFont = Font;
            p1Active.Color = CHighlight;
            p2Active.Color = CHighlight;
            p3Active.Color = CHighlight;
            // Each Active hatch repeats its plain counterpart's style, with CHighlight as
            // foreground and the same control-colored background.
            bSolidActive = new SolidBrush(CHighlight);
            bDiagonalBackwardActive = new System.Drawing.Drawing2D.HatchBrush(HatchStyle.BackwardDiagonal, CHighlight, SystemColors.Control);
            bDiagonalForwardActive = new System.Drawing.Drawing2D.HatchBrush(HatchStyle.ForwardDiagonal, CHighlight, SystemColors.Control);
            bPercentActive = new System.Drawing.Drawing2D.HatchBrush(HatchStyle.Percent50, CHighlight, SystemColors.Control);
            bPercent25Active = new System.Drawing.Drawing2D.HatchBrush(HatchStyle.Percent25, CHighlight, SystemColors.Control);
        }

        #region Properties
        #region Status Properties
        /// <summary>
        /// Each status setter detaches the handler from the old object before attaching it to the
        /// new one, so a replaced status no longer triggers repaints; null is allowed on either
        /// side.
        /// </summary>
        public ComponentStatus StatusMixSection {
            get { return statusMixSection; }
            set {
                if (statusMixSection != null) {
                    statusMixSection.ComponentStatusChanged -= ComponentStatusChanged;
                }
                statusMixSection = value;
                if (statusMixSection != null) {
                    statusMixSection.ComponentStatusChanged += ComponentStatusChanged;
                }
            }
        }
        public ComponentStatus StatusWindow {
            get { return statusWindow; }
            set {
                if (statusWindow != null) {
                    statusWindow.ComponentStatusChanged -= ComponentStatusChanged;
                }
                statusWindow = value;
                if (statusWindow != null) {
                    statusWindow.ComponentStatusChanged += ComponentStatusChanged;
                }
                // Repaints at once, because the new status may differ from the old one in Enabled,
                // Highlighted or Label.
                Invalidate();
            }
        }
        public ComponentStatus StatusSourceInConstructionFloor {
            get { return statusSourceInConstructionFloor; }
            set {
                if (statusSourceInConstructionFloor != null) {
                    statusSourceInConstructionFloor.ComponentStatusChanged -= ComponentStatusChanged;
                }
                statusSourceInConstructionFloor = value;
                if (statusSourceInConstructionFloor != null) {
                    statusSourceInConstructionFloor.ComponentStatusChanged += ComponentStatusChanged;
                }
                Invalidate();
            }
        }
        public ComponentStatus StatusSourceInConstructionCeiling {
            get { return statusSourceInConstructionCeiling; }
            set {
                if (statusSourceInConstructionCeiling != null) {
                    statusSourceInConstructionCeiling.ComponentStatusChanged -= ComponentStatusChanged;
                }
                statusSourceInConstructionCeiling = value;
                if (statusSourceInConstructionCeiling != null) {
                    statusSourceInConstructionCeiling.ComponentStatusChanged += ComponentStatusChanged;
                }
                Invalidate();
            }
        }
        public ComponentStatus StatusBlind {
            get { return statusBlind; }
            set {
                if (statusBlind != null) {
                    statusBlind.ComponentStatusChanged -= ComponentStatusChanged;
                }
                statusBlind = value;
                if (statusBlind != null) {
                    statusBlind.ComponentStatusChanged += ComponentStatusChanged;
                }
                Invalidate();
            }
        }
        public ComponentStatus StatusPlenum {
            get { return statusPlenum; }
            set {
                if (statusPlenum != null) {
                    statusPlenum.ComponentStatusChanged -= ComponentStatusChanged;
                }
                statusPlenum = value;
                if (statusPlenum != null) {
                    statusPlenum.ComponentStatusChanged += ComponentStatusChanged;
                }
                Invalidate();
            }
        }
        public ComponentStatus StatusLighting {
            get { return statusLighting; }
            set {
                if (statusLighting != null) {
                    statusLighting.ComponentStatusChanged -= ComponentStatusChanged;
                }
                statusLighting = value;
                if (statusLighting != null) {
                    statusLighting.ComponentStatusChanged += ComponentStatusChanged;
                }
                Invalidate();
            }
        }
        /// <summary>
        /// Assigning null still leaves a default grille drawn, but MouseDown skips null statuses,
        /// so the grille can no longer be clicked.
        /// </summary>
        public ComponentStatus StatusAirInletGrille {
            get { return statusAirInletGrille; }
            set {
                if (statusAirInletGrille != null) {
                    statusAirInletGrille.ComponentStatusChanged -= ComponentStatusChanged;
                }
                statusAirInletGrille = value;
                if (statusAirInletGrille != null) {
                    statusAirInletGrille.ComponentStatusChanged += ComponentStatusChanged;
                }
                Invalidate();
            }
        }
        public ComponentStatus StatusRadiator {
            get { return statusRadiator; }
            set {
                if (statusRadiator != null) {
                    statusRadiator.ComponentStatusChanged -= ComponentStatusChanged;
                }
                statusRadiator = value;
                if (statusRadiator != null) {
                    statusRadiator.ComponentStatusChanged += ComponentStatusChanged;
                }
                Invalidate();
            }
        }
        public ComponentStatus StatusFanCoil {
            get { return statusFanCoil; }
            set {
                if (statusFanCoil != null) {
                    statusFanCoil.ComponentStatusChanged -= ComponentStatusChanged;
                }
                statusFanCoil = value;
                if (statusFanCoil != null) {
                    statusFanCoil.ComponentStatusChanged += ComponentStatusChanged;
                }
                Invalidate();
            }
        }
        public ComponentStatus StatusOverhang {
            get { return statusOverhang; }
            set {
                if (statusOverhang != null) {
                    statusOverhang.ComponentStatusChanged -= ComponentStatusChanged;
                }
                statusOverhang = value;
                if (statusOverhang != null) {
                    statusOverhang.ComponentStatusChanged += ComponentStatusChanged;
                }
                Invalidate();
            }
        }
        public ComponentStatus StatusPerson {
            get { return statusPerson; }
            set {
                if (statusPerson != null) {
                    statusPerson.ComponentStatusChanged -= ComponentStatusChanged;
                }
                statusPerson = value;
                if (statusPerson != null) {
                    statusPerson.ComponentStatusChanged += ComponentStatusChanged;
                }
                Invalidate();
            }
        }
        public ComponentStatus StatusEquipment {
            get { return statusEquipment; }
            set {
                if (statusEquipment != null) {
                    statusEquipment.ComponentStatusChanged -= ComponentStatusChanged;
                }
                statusEquipment = value;
                if (statusEquipment != null) {
                    statusEquipment.ComponentStatusChanged += ComponentStatusChanged;
                }
                Invalidate();
            }
        }
        #endregion

        /// <summary>
        /// Read directly by PaintBlind, and through Blind by PaintWindow, to choose the blind's
        /// side and the side of both labels.
        /// </summary>
        private BlindLocation blind;
        /// <summary>
        /// DefaultValue only tells the designer and serializer which value counts as the default;
        /// it does not assign the field.
        /// </summary>
        [System.ComponentModel.DefaultValue ( BlindLocation.Inside )]
        public BlindLocation Blind {
            get { return blind; }
            set {
                blind = value;
                Invalidate();
            }
        }
        #endregion
        #region Helper functions
        /// <summary>
        /// Scale, font and every shape are recomputed each time. The call order matters: later
        /// Paint calls cover earlier ones, and PaintPerson leaves antialiasing on for PaintDevice.
        /// </summary>
        protected override void OnPaint ( PaintEventArgs e )
        {
            base.OnPaint ( e );
            // Per-axis factors against the 513 by 287 design size; below, the smaller one is used
            // for both axes so the diagram keeps its proportions.
            ScaleDraw.FactorX = Width / 513d;
            ScaleDraw.FactorY = Height/ 287d;

            // Centering uses the factors while they still differ. Example: a 1026 by 287 control
            // gives FactorX 2 and FactorY 1, so OffsetX is (1026 - 513) / 2 = 256.5, OffsetY is 0,
            // and both factors end at 1.
            if ( ScaleDraw.FactorX > ScaleDraw.FactorY ) {
                ScaleDraw.OffsetX = ( Width - ( ScaleDraw.FactorY * 513 ) ) / 2;
            } else {
                ScaleDraw.OffsetX = 0;
            }
            if ( ScaleDraw.FactorX < ScaleDraw.FactorY ) {
                ScaleDraw.OffsetY = ( Height - ( ScaleDraw.FactorX * 287 ) ) / 2;
            } else {
                ScaleDraw.OffsetY = 0;
            }
            if ( ScaleDraw.FactorX > ScaleDraw.FactorY ) {
                ScaleDraw.FactorX = ScaleDraw.FactorY;
            } else if ( ScaleDraw.FactorY > ScaleDraw.FactorX ) {
                ScaleDraw.FactorY = ScaleDraw.FactorX;
            }
            // Below a factor of 0.25 the diagram stops shrinking and both axes stay at that scale.
            if ( ScaleDraw.FactorX < 0.25 ) {
                ScaleDraw.FactorX =
                ScaleDraw.FactorY = 0.25;
            }
            // Label size follows the scale: 9 points at factor 1, 2.25 at the 0.25 floor.
            StringFont = new Font( Font.FontFamily, ( float ) ( ScaleDraw.FactorX * 9 ) );
            // Walls and slabs are hatched before any component, so component fills such as the
            // source-construction circles cover the hatching.
            PaintOuterWall(e.Graphics);
            PaintCeiling(e.Graphics, bDiagonalBackward);
            PaintFloor(e.Graphics, bDiagonalBackward);
            PaintInnerWall(e.Graphics, bDiagonalBackward);
            PaintWindow(e.Graphics);
            PaintPlenum(e.Graphics);
            PaintAirInletGrille(e.Graphics);
            PaintLights(e.Graphics);
            PaintSourceContructionFloor(e.Graphics, bControl);
            PaintSourceContructionCeiling(e.Graphics, bControl);
            PaintOverhang(e.Graphics);
            PaintBlind(e.Graphics);
            PaintFanCoil(e.Graphics);
            PaintRadiator(e.Graphics);
            PaintPerson(e.Graphics);
            PaintDevice(e.Graphics);
        }
        /// <summary>
        /// With the window shown (status null or enabled), the wall is split into a hatched block
        /// above y 100 and one below y 170, with horizontal lines closing the opening; otherwise a
        /// single hatched strip runs from 0 to 285.
        /// </summary>
        private void PaintOuterWall(Graphics g) {
            if (StatusWindow == null || StatusWindow.Enabled) {
                ScaleDraw.FillRectangle(g, bDiagonalBackward, 40, 0, 20, 100);
                ScaleDraw.FillRectangle(g, bDiagonalBackward, 40, 170, 20, 115);
                ScaleDraw.DrawLine(g, p1, 40, 0, 40, 100);
                ScaleDraw.DrawLine(g, p1, 40, 170, 40, 285);
                ScaleDraw.DrawLine(g, p1, 60, 30, 60, 100);
                ScaleDraw.DrawLine(g, p1, 60, 170, 60, 220);

                ScaleDraw.DrawLine(g, p1, 40, 100, 60, 100);
                ScaleDraw.DrawLine(g, p1, 40, 170, 60, 170);
            } else {
                ScaleDraw.FillRectangle(g, bDiagonalBackward, 40, 0, 20, 285);
                ScaleDraw.DrawLine(g, p1, 40, 0, 40, 285);
                ScaleDraw.DrawLine(g, p1, 60, 30, 60, 285);
            }
            // These short pieces complete the inner face at x 60 above the ceiling slab and below
            // the floor slab; with the window shown, the face stays open from 20 to 30 and from
            // 220 to 230, where the slabs meet the wall.
            ScaleDraw.DrawLine(g, p1, 60, 0, 60, 20);
            ScaleDraw.DrawLine(g, p1, 60, 230, 60, 285);
        }

        /// <summary>
        /// The slab spans y 20 to 40 from the wall face to x 520; its underside is broken between
        /// 470 and 480 so the inner wall joins it without a line across.
        /// </summary>
        private void PaintCeiling(Graphics g, Brush bDiagonal) {
            ScaleDraw.FillRectangle(g, bDiagonal, 60, 20, 460, 20);
            ScaleDraw.DrawLine(g, p1, 60, 20, 520, 20);
            ScaleDraw.DrawLine(g, p1, 60, 40, 470, 40);
            ScaleDraw.DrawLine(g, p1, 480, 40, 520, 40);
        }

        /// <summary>
        /// Floor slab from y 220 to 240; its top edge has the same break between 470 and 480 for
        /// the inner wall.
        /// </summary>
        private void PaintFloor(Graphics g, Brush bDiagonal) {
            ScaleDraw.FillRectangle(g, bDiagonal, 60, 220, 460, 20);
            ScaleDraw.DrawLine(g, p1, 60, 220, 470, 220);
            ScaleDraw.DrawLine(g, p1, 480, 220, 520, 220);
            ScaleDraw.DrawLine(g, p1, 60, 240, 520, 240);
        }

        /// <summary>
        /// A 10-wide partition between the slab faces at y 40 and 220, filling the breaks left in
        /// their edges.
        /// </summary>
        private void PaintInnerWall(Graphics g, Brush bDiagonal) {
            ScaleDraw.FillRectangle(g, bDiagonal, 470, 40, 10, 180);
            ScaleDraw.DrawLine(g, p1, 470, 40, 470, 220);
            ScaleDraw.DrawLine(g, p1, 480, 40, 480, 220);
        }

        /// <summary>
        /// A small rectangle caps each end of the 100 to 170 opening, with three vertical lines
        /// between them. No hit region is recorded, so clicking the window raises no event.
        /// </summary>
        private void PaintWindow(Graphics g) {
            ComponentStatus currentStatus = StatusWindow;
            if (currentStatus == null || currentStatus.Enabled) {
                Pen currentPen = (currentStatus != null && currentStatus.Highlighted) ? p1Active : p1;
                ScaleDraw.DrawRectangle(g, currentPen, 48, 100, 4, 3);
                ScaleDraw.DrawRectangle(g, currentPen, 48, 167, 4, 3);
                ScaleDraw.DrawLine(g, currentPen, 48, 103, 48, 167);
                ScaleDraw.DrawLine(g, currentPen, 50, 103, 50, 167);
                ScaleDraw.DrawLine(g, currentPen, 52, 103, 52, 167);
                // The label normally starts 7 units right of x 48. An inside blind occupies x 52
                // to 57 and puts its label on the right, so here the offset becomes minus the
                // measured label width and the window label ends at x 48; a label 30 wide then
                // starts at 18.
                int offset = 7;
                if (StatusBlind == null || StatusBlind.Enabled) {
                    if (Blind == BlindLocation.Inside) {
                        offset = -Convert.ToInt32(g.MeasureString(currentStatus != null ? currentStatus.Label : "", StringFont).Width);
                    }
                }
                if (ShowLabels) {
                    ScaleDraw.DrawString(g, currentStatus != null ? currentStatus.Label : "", StringFont, (currentStatus != null && currentStatus.Highlighted ? bSolidActive : bSolid), 48 + offset, 120);
                }
            }
        }
        private void PaintAirInletGrille(Graphics g) {
            // A null status is replaced by a throwaway default, so the grille is still drawn, but
            // the regions added to that object are discarded.
            ComponentStatus currentStatus = StatusAirInletGrille ?? new ComponentStatus(true, false, "");
            // Regions are cleared before the plenum check, so a hidden plenum also leaves no
            // clickable grille.
            currentStatus.LstRegions.Clear();
            if (StatusPlenum == null || StatusPlenum.Enabled) {
                if (currentStatus.Enabled) {
                    Pen currentPen = (currentStatus.Highlighted ? p1Active : p1);
                    Brush currentBrush = (currentStatus.Highlighted ? bSolidActive : bSolid);
                    // Valve at the end of the pipe
                    ScaleDraw.DrawLine(g, currentPen, 65, 83, 65, 85);
                    ScaleDraw.DrawLine(g, currentPen, 72, 75, 72, 95);
                    ScaleDraw.FillPolygon(g, currentBrush, new [] { new Point(68, 75), new Point(76, 75), new Point(72, 65) });
                    // Air supply and grill
                    ScaleDraw.DrawRectangle(g, currentPen, 83, 81, 16, 2);
                    ScaleDraw.DrawLine(g, currentPen, 81, 83, 101, 83);
                    ScaleDraw.DrawLine(g, currentPen, 81, 85, 101, 85);
                    ScaleDraw.DrawLine(g, currentPen, 81, 83, 81, 85);
                    ScaleDraw.DrawBezier(g, currentPen, new Point(90, 85), new Point(90, 89), new Point(90, 94), new Point(100, 98));
                    ScaleDraw.FillPolygon(g, currentBrush, new [] { new Point(103, 95), new Point(97, 101), new Point(110, 104) });
                    // The hit box runs from x 65 to 110 and from y 65 to 104, covering the valve
                    // triangle down to the arrow tip.
                    currentStatus.LstRegions.Add(ScaleDraw.ConvertRectangle(65, 65, 45, 39));
                    if (ShowLabels) {
                        ScaleDraw.DrawString(g, currentStatus.Label, StringFont, currentBrush, 95, 106);
                    }
                }
            }
        }
        /// <summary>
        /// Two parallel lines at y 83 and 85 run from the outer wall to the inner wall, with gaps
        /// left where the grille and both light fittings draw their own shapes.
        /// </summary>
        private void PaintPlenum(Graphics g) {
            ComponentStatus currentStatus = StatusPlenum ?? new ComponentStatus(true, false, "");
            if (currentStatus == null || currentStatus.Enabled) {
                Pen currentPen = (currentStatus.Highlighted ? p1Active : p1);
                ScaleDraw.DrawLine(g, currentPen, 61, 83, 65, 83);
                ScaleDraw.DrawLine(g, currentPen, 61, 85, 65, 85);
                // The 65 to 101 stretch is drawn here only when a grille status exists and is
                // disabled; a null grille status still draws the grille, so the gap stays.
                if (StatusAirInletGrille != null && !StatusAirInletGrille.Enabled) {
                    ScaleDraw.DrawLine(g, currentPen, 65, 83, 101, 83);
                    ScaleDraw.DrawLine(g, currentPen, 65, 85, 101, 85);
                }
                ScaleDraw.DrawLine(g, currentPen, 101, 83, 132, 83);
                ScaleDraw.DrawLine(g, currentPen, 101, 85, 131, 85);
                ScaleDraw.DrawLine(g, currentPen, 170, 83, 327, 83);
                ScaleDraw.DrawLine(g, currentPen, 171, 85, 326, 85);
                ScaleDraw.DrawLine(g, currentPen, 365, 83, 469, 83);
                ScaleDraw.DrawLine(g, currentPen, 366, 85, 469, 85);
                // The gaps from 132 to 170 and from 327 to 365 match the fittings at x 131 and
                // 326; they are closed only when a lighting status exists and is disabled.
                if (statusLighting != null && !statusLighting.Enabled) {
                    ScaleDraw.DrawLine(g, currentPen, 132, 83, 170, 83);
                    ScaleDraw.DrawLine(g, currentPen, 131, 85, 171, 85);
                    ScaleDraw.DrawLine(g, currentPen, 327, 83, 365, 83);
                    ScaleDraw.DrawLine(g, currentPen, 326, 85, 366, 85);
                }
                if (ShowLabels) {
                    ScaleDraw.DrawString(g, currentStatus.Label, StringFont, (currentStatus.Highlighted ? bSolidActive : bSolid), 221, 70);
                }
            }
        }
        /// <summary>
        /// Two identical fittings share one status and one label. The offset is 0 on the first pass
        /// and 195 on the second, placing them at x 131 and 326.
        /// </summary>
        private void PaintLights(Graphics g) {
            int offset = 0;
            ComponentStatus currentStatus = StatusLighting ?? new ComponentStatus(true, false, "");
            currentStatus.LstRegions.Clear();
            if (currentStatus == null || currentStatus.Enabled) {
                Pen currentPen = (currentStatus.Highlighted ? p1Active : p1);
                for (int i = 0; i < 2; i++) {
                    // Each fitting rises from the duct line at y 85 to a flat top at 75 and back
                    // down across 40 units, with a rod up to the ceiling underside at 40 and a
                    // 7-wide circle below.
                    ScaleDraw.DrawLine(g, currentPen, 131 + offset, 85, 131 + offset + 10, 75);
                    ScaleDraw.DrawLine(g, currentPen, 131 + offset + 10, 75, 131 + offset + 30, 75);
                    ScaleDraw.DrawLine(g, currentPen, 131 + offset + 30, 75, 131 + offset + 40, 85);
                    if (StatusPlenum != null || StatusPlenum?.Enabled != true) {
                        ScaleDraw.DrawLine(g, currentPen, 131 + offset + 20, 40, 131 + offset + 20, 75);
                    }
                    ScaleDraw.DrawEllipse(g, currentPen, 131 + offset + 16, 79, 7, 7);
                    // One 40 by 46 region per fitting, from y 40 to 86, so a click on either
                    // fitting reports Lighting.
                    currentStatus.LstRegions.Add(ScaleDraw.ConvertRectangle(131 + offset, 40, 40, 46));
                    offset = 195;
                }
                if (ShowLabels) {
                    ScaleDraw.DrawString(g, currentStatus.Label, StringFont, (currentStatus.Highlighted ? bSolidActive : bSolid), 156, 60);
                }
            }
        }

        /// <summary>
        /// The red lines run from the radiator down x 67 to y 254 and along y 247 (solid) and y 252
        /// (dashed) to x 164; only the body outline switches to the highlight pen.
        /// </summary>
        private void PaintRadiator(Graphics g) {
            ComponentStatus currentStatus = StatusRadiator ?? new ComponentStatus(true, false, "");
            currentStatus.LstRegions.Clear();
            if (currentStatus == null || currentStatus.Enabled) {
                ScaleDraw.DrawLine(g, p1Red, 66, 177, 68, 177);
                ScaleDraw.DrawLine(g, p1Red, 67, 177, 67, 254);
                ScaleDraw.DrawLine(g, p1Red, 67, 247, 164, 247);
                ScaleDraw.DrawLine(g, p1RedDashed, 67, 252, 164, 252);
                ScaleDraw.DrawRectangle(g, currentStatus.Highlighted ? p1Active : p1, 64, 175, 6, 40);
                // The hit box pads the 6 by 40 body by 2 on each side: x 62 to 72, y 173 to 217.
                currentStatus.LstRegions.Add(ScaleDraw.ConvertRectangle(62, 173, 10, 44));

                if (ShowLabels) {
                    ScaleDraw.DrawString(g, currentStatus.Label, StringFont, currentStatus.Highlighted ? bSolidActive : bSolid, 66, 162);
                }
            }
        }
        private void PaintFanCoil(Graphics g) {
            // With the radiator shown, the fan coil sits at x 80, right of it, and its outlets run
            // at y 260, 265 and 270. With the radiator explicitly disabled, it moves to x 64 and
            // its outlets rise to 245, 250 and 255, taking the radiator's place.
            int xOffSet = 64 + (StatusRadiator == null || StatusRadiator.Enabled ? 16 : 0);
            int outletOffSet = StatusRadiator == null || StatusRadiator.Enabled ? 85 : 70;
            ComponentStatus currentStatus = StatusFanCoil ?? new ComponentStatus(true, false, "");
            currentStatus.LstRegions.Clear();
            if (currentStatus == null || currentStatus.Enabled) {
                currentStatus.LstRegions.Add(ScaleDraw.ConvertRectangle(xOffSet, 175, 12, 43));
                Pen currentPen = (currentStatus.Highlighted ? p1Active : p1);
                // Six short fins at xOffSet + 1, 3, ... 11 mark the top between y 175 and 181.
                for (int i = 0; i < 6; i++) {
                    ScaleDraw.DrawLine(g, currentPen, xOffSet + i * 2 + 1, 175, xOffSet + i * 2 + 1, 181);
                }
                ScaleDraw.DrawLine(g, currentPen, xOffSet, 178, xOffSet, 218);
                ScaleDraw.DrawLine(g, currentPen, xOffSet + 12, 178, xOffSet + 12, 218);
                ScaleDraw.DrawLine(g, currentPen, xOffSet, 218, xOffSet + 12, 218);
                // Three pipes leave the bottom at x + 3, 6 and 9 and turn right for 100 units. The
                // leftmost turns lowest, so the L shapes nest without crossing.
                ScaleDraw.DrawLine(g, currentPen, xOffSet + 3, 218, xOffSet + 3, 175 + outletOffSet + 10);
                ScaleDraw.DrawLine(g, currentPen, xOffSet + 3, 175 + outletOffSet + 10, xOffSet + 100, 175 + outletOffSet + 10);
                ScaleDraw.DrawLine(g, currentPen, xOffSet + 6, 218, xOffSet + 6, 175 + outletOffSet + 5);
                ScaleDraw.DrawLine(g, currentPen, xOffSet + 6, 175 + outletOffSet + 5, xOffSet + 100, 175 + outletOffSet + 5);
                ScaleDraw.DrawLine(g, currentPen, xOffSet + 9, 218, xOffSet + 9, 175 + outletOffSet);
                ScaleDraw.DrawLine(g, currentPen, xOffSet + 9, 175 + outletOffSet, xOffSet + 100, 175 + outletOffSet);
                if (ShowLabels) {
                    ScaleDraw.DrawString(g, currentStatus.Label, StringFont, currentStatus.Highlighted ? bSolidActive : bSolid, xOffSet + 14, 182);
                }
            }
        }
        /// <summary>
        /// Shared by the floor (y 224, inside the 220 to 240 slab) and the ceiling (y 24, inside
        /// the 20 to 40 slab). A null status gets a throwaway default, so it is drawn but not
        /// clickable.
        /// </summary>
        private void PaintSourceConstruction(Graphics g, ComponentStatus Status, int y) {
            int totalConnections = 10;
            int ovalDiameter = 12;
            if (Status == null) {
                Status = new ComponentStatus(true, false, "");
            }
            Status.LstRegions.Clear();
            if (Status.Enabled) {
                Pen currentPen = (Status.Highlighted ? p1Active : p1);
                // Highlighted circles are filled white and unhighlighted ones with the control
                // color, so both hide the slab hatching behind them.
                Brush currentBrush = Status.Highlighted ? new SolidBrush(Color.White) : bControl;
                Status.LstRegions.Add(ScaleDraw.ConvertRectangle(75, y, 390, 12));
                // 410 / 10 = 41.0, which rounds to 41; half of that by integer division is 20. The
                // circles start at x 80 and step by 41, so the last starts at 449 and ends at 461,
                // inside the 75 to 465 hit box.
                double spacing = ( 390 + 10 + 10 ) / ( double ) totalConnections;
                int intSpacing = ( int ) Math.Round ( spacing, 0 );
                spacing = intSpacing / 2;
                int startpoint = 60 + ( int ) Math.Round ( spacing );
                for ( int i = 0; i < totalConnections; i++ ) {
                    ScaleDraw.FillEllipse ( g, currentBrush, i * intSpacing + startpoint, y, ovalDiameter, ovalDiameter );
                    ScaleDraw.DrawEllipse ( g, currentPen, i * intSpacing + startpoint, y, ovalDiameter, ovalDiameter );
                }
                if (ShowLabels) {
                    // The label sits at x 410, 19 below the circles' top: y 243 under the floor
                    // slab, 43 under the ceiling slab.
                    ScaleDraw.DrawString(g, Status.Label, StringFont, Status.Highlighted ? bSolidActive : bSolid, startpoint + 330, y+19);
                }
            }
        }
        private void PaintSourceContructionFloor(Graphics g, Brush bControl) {
            PaintSourceConstruction(g, StatusSourceInConstructionFloor, 224);
        }
        private void PaintSourceContructionCeiling(Graphics g, Brush bControl) {
            PaintSourceConstruction(g, StatusSourceInConstructionCeiling, 24);
        }
        /// <summary>
        /// Shown only with the window. An outside blind fills x 42 to 47 with backward hatching and
        /// an inside one x 52 to 57 with forward hatching; both are 63 tall from y 103, inside the
        /// 100 to 170 opening.
        /// </summary>
        private void PaintBlind(Graphics g) {
            int ix = 42;
            int iy = 103;
            ComponentStatus currentStatus = StatusBlind ?? new ComponentStatus(true, false, "");
            if (currentStatus == null || currentStatus.Enabled) {
                if (StatusWindow == null || StatusWindow.Enabled) {
                    if (blind == BlindLocation.Outside) {
                        ScaleDraw.FillRectangle(g, currentStatus.Highlighted ? bDiagonalBackwardActive : bDiagonalBackward, ix, iy, 5, 63);
                    }
                    if (blind == BlindLocation.Inside) {
                        ScaleDraw.FillRectangle(g, currentStatus.Highlighted ? bDiagonalForwardActive : bDiagonalForward, ix + 10, iy, 5, 63);
                    }
                    // For an inside blind the label starts 18 right of x 42, past the wall face at
                    // 60. For an outside blind it ends 3 left of x 42. PaintWindow moves its own
                    // label to the opposite side.
                    int offset = 18;
                    if (Blind == BlindLocation.Outside) {
                        offset = -3 - Convert.ToInt32(g.MeasureString(currentStatus.Label, StringFont).Width);
                    }
                    if ( ShowLabels ) {
                        ScaleDraw.DrawString(g, currentStatus.Label, StringFont, currentStatus.Highlighted ? bSolidActive : bSolid, ix + offset, iy + 40);
                    }
                }
            }
        }
        /// <summary>
        /// A 3-wide line from x 0 to the window frame at 48, at y 101 just below the top of the
        /// opening. It is drawn only with the window and never hit-tested.
        /// </summary>
        private void PaintOverhang(Graphics g) {
            int ix = 0;
            int iy = 101;
            ComponentStatus currentStatus = StatusOverhang ?? new ComponentStatus(true, false, "");
            if ((StatusWindow == null || StatusWindow.Enabled) && currentStatus.Enabled) {
                ScaleDraw.DrawLine(g, currentStatus.Highlighted ? p3Active : p3, ix, iy, ix + 48, iy);
                if (ShowLabels) {
                    ScaleDraw.DrawString(g, currentStatus.Label, StringFont, currentStatus.Highlighted ? bSolidActive : bSolid, ix, iy - 15);
                }
            }
        }

        /// <summary>
        /// Built on the floor surface at y 220 around x 290: two 6 by 40 legs, a 78-wide top at y
        /// 174, a framed box with an inset panel in 50 percent hatch, and two lines meeting above
        /// the box.
        /// </summary>
        private void PaintDevice(Graphics g) {
            int ix = 290;
            int iy = 220;
            ComponentStatus currentStatus = StatusEquipment ?? new ComponentStatus(true, false, "");
            currentStatus.LstRegions.Clear();
            if (currentStatus == null || currentStatus.Enabled) {
                Pen currentPen = currentStatus.Highlighted ? p1Active : p1;
                Brush percentBrush = currentStatus.Highlighted ? bPercentActive : bPercent;
                Brush percent25Brush = currentStatus.Highlighted ? bPercent25Active : bPercent25;

                ScaleDraw.FillRectangle(g, percent25Brush, ix + 6, iy - 40, 6, 40);
                ScaleDraw.DrawRectangle(g, currentPen, ix + 6, iy - 40, 6, 40);

                ScaleDraw.FillRectangle(g, percent25Brush, ix + 66, iy - 40, 6, 40);
                ScaleDraw.DrawRectangle(g, currentPen, ix + 66, iy - 40, 6, 40);

                ScaleDraw.FillRectangle(g, percent25Brush, ix, iy - 46, 78, 6);
                ScaleDraw.DrawRectangle(g, currentPen, ix, iy - 46, 78, 6);

                ScaleDraw.DrawRectangle(g, currentPen, ix + 14, iy - 75, 50, 29);
                ScaleDraw.FillRectangle(g, percentBrush, ix + 18, iy - 71, 42, 21);
                ScaleDraw.DrawRectangle(g, currentPen, ix + 18, iy - 71, 42, 21);

                ScaleDraw.DrawLine(g, currentPen, ix + 24, iy - 90, ix + 39, iy - 75);
                ScaleDraw.DrawLine(g, currentPen, ix + 54, iy - 90, ix + 39, iy - 75);

                // The hit box is 72 by 90, spanning x 290 to 362 and y 130 to 220.
                currentStatus.LstRegions.Add(ScaleDraw.ConvertRectangle(ix, iy - 90, 72, 90));
                if (ShowLabels ) {
                    ScaleDraw.DrawString(g, currentStatus.Label, StringFont, currentStatus.Highlighted ? bSolidActive : bSolid, ix + 60, iy - 95);
                }
            }
        }
        /// <summary>
        /// Stands on the floor at y 220 around x 200. Painting order matters: the control-colored
        /// slivers at x 208 and 232 are drawn after the shoulder circles, to cut a gap between each
        /// arm and the torso.
        /// </summary>
        private void PaintPerson(Graphics g) {
            int ix = 200;
            int iy = 220;
            ComponentStatus currentStatus = StatusPerson ?? new ComponentStatus(true, false, "");
            currentStatus.LstRegions.Clear();
            if (currentStatus == null || currentStatus.Enabled) {
                Brush currentBrush = currentStatus.Highlighted ? bSolidActive : bSolid;
                // Antialiasing set here stays on the Graphics for the rest of this paint, so
                // PaintDevice, drawn afterwards, is smoothed, while shapes drawn earlier are not.
                g.SmoothingMode = SmoothingMode.AntiAlias;
                ScaleDraw.FillEllipse(g, currentBrush, ix + 10, iy - 10, 10, 10);
                ScaleDraw.FillRectangle(g, currentBrush, ix + 22, iy - 44, 10, 39);
                ScaleDraw.FillEllipse(g, currentBrush, ix + 22, iy - 10, 10, 10);
                ScaleDraw.FillRectangle(g, currentBrush, ix + 10, iy - 44, 10, 39);
                ScaleDraw.FillEllipse(g, currentBrush, ix + 0, iy - 52, 8, 8);
                ScaleDraw.FillRectangle(g, currentBrush, ix + 0, iy - 77, 8, 29);
                ScaleDraw.FillEllipse(g, currentBrush, ix + 34, iy - 52, 8, 8);
                ScaleDraw.FillRectangle(g, currentBrush, ix + 34, iy - 77, 8, 29);
                ScaleDraw.FillRectangle(g, currentBrush, ix + 10, iy - 87, 22, 44);
                ScaleDraw.FillEllipse(g, currentBrush, ix + 0, iy - 87, 20, 20);
                ScaleDraw.FillRectangle(g, bControl, ix + 8, iy - 73, 2, 7);
                ScaleDraw.FillEllipse(g, currentBrush, ix + 22, iy - 87, 20, 20);
                ScaleDraw.FillRectangle(g, bControl, ix + 32, iy - 73, 2, 7);
                ScaleDraw.FillEllipse(g, currentBrush, ix + 12, iy - 106, 18, 18);
                // The hit box runs from y 114 to 220 and is 34 wide from x 200.
                currentStatus.LstRegions.Add(ScaleDraw.ConvertRectangle(ix, iy - 106, 34, 106));
                if (ShowLabels) {
                    ScaleDraw.DrawString(g, currentStatus.Label, StringFont, currentBrush, ix + 37, iy - 105);
                }
            }
        }

        /// <summary>
        /// Subscribed to every status assigned through a setter, so any change on one of them
        /// schedules a repaint.
        /// </summary>
        private void ComponentStatusChanged(object sender, System.EventArgs e) {
            Invalidate();
        }

        /// <summary>
        /// Scale and offsets in OnPaint depend on the size, so any resize redraws.
        /// </summary>
        private void UctrlInstallationConcept_SizeChanged(object sender, EventArgs e) {
            Invalidate();
        }

        /// <summary>
        /// Subscribers are kept in componentMouseDownHandlers through explicit accessors, and
        /// MouseDown invokes that delegate directly.
        /// </summary>
        public delegate void ComponentEventHandler(object sender , ComponentEventArgs e);
        ComponentEventHandler componentMouseDownHandlers=null;
        public event ComponentEventHandler ComponentMouseDown {
            add { componentMouseDownHandlers = (ComponentEventHandler)Delegate.Combine(componentMouseDownHandlers, value); }
            remove { componentMouseDownHandlers = (ComponentEventHandler)Delegate.Remove(componentMouseDownHandlers, value); }
        }

        /// <summary>
        /// Runs only when someone has subscribed. Statuses are tested in a fixed order and only the
        /// first one whose regions contain the point is reported. Regions come from the last paint,
        /// so statuses that are null, disabled or never given regions (window, blind, plenum,
        /// overhang, mix section) cannot match.
        /// </summary>
        private void UctrlInstallationConcept_MouseDown ( object sender, MouseEventArgs e )
        {
            if ( componentMouseDownHandlers != null ) {
                if (StatusAirInletGrille != null && StatusAirInletGrille.RegionContains(e.X, e.Y)) {
                    componentMouseDownHandlers(this, new ComponentEventArgs("AirInletGrille"));
                } else if (StatusEquipment != null && StatusEquipment.RegionContains(e.X, e.Y)) {
                    componentMouseDownHandlers(this, new ComponentEventArgs ( "Equipment" ));
                } else if (StatusLighting != null && StatusLighting.RegionContains(e.X, e.Y)) {
                    componentMouseDownHandlers(this, new ComponentEventArgs ( "Lighting" ));
                } else if (StatusPerson != null && StatusPerson.RegionContains(e.X, e.Y)) {
                    componentMouseDownHandlers(this, new ComponentEventArgs ( "Person" ));
                } else if (StatusRadiator != null && StatusRadiator.RegionContains(e.X, e.Y)) {
                    componentMouseDownHandlers(this, new ComponentEventArgs("Radiator"));
                } else if (StatusFanCoil != null && StatusFanCoil.RegionContains(e.X, e.Y)) {
                    componentMouseDownHandlers(this, new ComponentEventArgs("FanCoil"));
                } else if ( StatusSourceInConstructionFloor != null && StatusSourceInConstructionFloor.RegionContains ( e.X , e.Y ) ) {
                    componentMouseDownHandlers ( this , new ComponentEventArgs ( "SourceInContructionFloor" ) );
                } else if ( StatusSourceInConstructionCeiling != null && StatusSourceInConstructionCeiling.RegionContains ( e.X , e.Y ) ) {
                    componentMouseDownHandlers ( this , new ComponentEventArgs ( "SourceInContructionCeiling" ) );
                }
            }
    }
        #endregion

        /// <summary>
        /// Releases the designer container, if one exists, before UserControl's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DoubleBuffered keeps the full redraw on each paint from flickering, and the 510 by 287
        /// default size gives a scale near 1. MouseDown and SizeChanged are wired here, so hit
        /// testing and the resize repaint depend on the constructor calling this method.
        /// </summary>
        private void InitializeComponent() {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            DoubleBuffered = true;
            Name = "UctrlInstallationConcept";
            Size = new Size(510, 287);
            MouseDown += new MouseEventHandler(UctrlInstallationConcept_MouseDown);
            SizeChanged += new EventHandler(UctrlInstallationConcept_SizeChanged);
            ResumeLayout(false);
        }
    }
}
