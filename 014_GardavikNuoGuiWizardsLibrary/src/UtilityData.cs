/*
 * Holds the inputs of a wizard for a building footprint with one of five shapes (rectangle, L, U,
 * X or Z) and paints a scaled preview of it. Setters store widths, hallway options and room and
 * hallway templates, and raise OnPropertyChanged only on a real change. Derived properties report
 * which sub-widths are shown and valid for the current shape. Paint fits the footprint into the
 * preview size with CalcMaxCoords and then CalcMargins, which fill shared pixel fields, and then
 * draws facade and dimension arrows, the hatched hallway with room divisions, and the thick
 * outline. Those shared coordinate fields hold the right values only after both calculation steps
 * of the current Paint call have run.
 */
namespace Gardavik.NuoGui.Wizards.Library {
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using System.Drawing.Drawing2D;
  using System.Windows.Forms;
  using DomainModel.Components.PluginFramework;
  using DomainModel.ProjectModel.ArchitecturalModel;
  using DomainModel.ProjectModel.EmissionModel;
  using DomainModel.ProjectModel.OrganisationModel;
  using DomainModel.ProjectModel.RoomRequirementsModel;
  using DomainModel.ProjectModel.VentilationModel;
  using Plugin.Framework;
  using Utility;

  /// <summary>
  /// Implements IDisposable because it owns the two preview pens, which the dispose methods below
  /// release.
  /// </summary>
  public class UtilityData : GeometryWizardDataObject, IDisposable {
    #region Constants

    /// <summary>
    /// Setters of the double properties ignore changes of 1e-5 or less, so setting WidthA from 15.0
    /// to 15.000001 raises no change notification.
    /// </summary>
    private const double Tolerance = 1e-5;
    #endregion Constants

    private UtilityShape _shape;
    /// <summary>
    /// Widths in metres: A is the depth of the bottom band (for X, the horizontal arm), B the width
    /// of the left wing (for X, the vertical arm), and C the width of the right wing.
    /// </summary>
    private double _widthA;
    private double _widthB;
    private double _widthC;
    private double _widthHallway;
    private bool _divideRooms;
    private double _widthRoom;
    /// <summary>
    /// HallwayLocation picks where the corridor runs. HallwayInCenter is read only by the rectangle
    /// preview, where it replaces the full-width band with a central square.
    /// </summary>
    private HallwayLocation _hallwayLocation;
    private bool _hallwayInCenter;

    /// <summary>
    /// Templates for the hallway zone; the fields ending in Rooms below hold the same six kinds for
    /// the rooms.
    /// </summary>
    private OrganizationTemplate _organisationTemplateHallway;
    private VentilationTemplate _ventilationTemplateHallway;
    private EmissionTemplate _emissionTemplateHallway;
    private EmissionDhwTemplate _emissionDhwTemplateHallway;
    private ArchitecturalTemplate _architecturalTemplateHallway;
    private RoomRequirementsTemplate _roomRequirementsTemplateHallway;

    private OrganizationTemplate _organisationTemplateRooms;
    private VentilationTemplate _ventilationTemplateRooms;
    private EmissionTemplate _emissionTemplateRooms;
    private EmissionDhwTemplate _emissionDhwTemplateRooms;
    private ArchitecturalTemplate _architecturalTemplateRooms;
    private RoomRequirementsTemplate _roomRequirementsTemplateRooms;

    /// <summary>
    /// These flags only steer the preview: HallwayVisible gates PaintHallway, and the other two
    /// choose which labels PaintArrows draws and how much padding CalcMaxCoords reserves. Their
    /// getters are private, so outside code can only switch them.
    /// </summary>
    private bool _hallwayVisible;
    private bool _windowValuesVisible;
    private bool _subWidthsVisible;
    private bool _disposed;

    /// <summary>
    /// Every setter in this class follows one pattern: assign and call OnPropertyChanged only when
    /// the new value differs, so writing the same value again raises nothing.
    /// </summary>
    public UtilityShape Shape {
      get { return _shape; }
      set {
        if(_shape != value) {
          _shape = value;
          OnPropertyChanged();
        }
      }
    }

    public double WidthA {
      get { return _widthA; }
      set {
        if(Math.Abs(_widthA - value) > Tolerance) {
          _widthA = value;
          OnPropertyChanged();
        }
      }
    }

    public double WidthB {
      get { return _widthB; }
      set {
        if(Math.Abs(_widthB - value) > Tolerance) {
          _widthB = value;
          OnPropertyChanged();
        }
      }
    }

    public double WidthC {
      get { return _widthC; }
      set {
        if(Math.Abs(_widthC - value) > Tolerance) {
          _widthC = value;
          OnPropertyChanged();
        }
      }
    }

    public double WidthHallway {
      get { return _widthHallway; }
      set {
        if(Math.Abs(_widthHallway - value) > Tolerance) {
          _widthHallway = value;
          OnPropertyChanged();
        }
      }
    }

    public bool DivideRooms {
      get { return _divideRooms; }
      set {
        if(_divideRooms != value) {
          _divideRooms = value;
          OnPropertyChanged();
        }
      }
    }

    public double WidthRoom {
      get { return _widthRoom; }
      set {
        if(Math.Abs(_widthRoom - value) > Tolerance) {
          _widthRoom = value;
          OnPropertyChanged();
        }
      }
    }

    public HallwayLocation HallwayLocation {
      get { return _hallwayLocation; }
      set {
        if(_hallwayLocation != value) {
          _hallwayLocation = value;
          OnPropertyChanged();
        }
      }
    }

    public bool HallwayInCenter {
      get { return _hallwayInCenter; }
      set {
        if(_hallwayInCenter != value) {
          _hallwayInCenter = value;
          OnPropertyChanged();
        }
      }
    }

    /// <summary>
    /// Template setters compare with ==, so assigning the same template again does nothing, and
    /// null is stored like any other value.
    /// </summary>
    public OrganizationTemplate OrganisationTemplateHallway {
      get { return _organisationTemplateHallway; }
      set {
        if(_organisationTemplateHallway == value) {
          return;
        }
        _organisationTemplateHallway = value;
        OnPropertyChanged();
      }
    }

    public VentilationTemplate VentilationTemplateHallway {
      get { return _ventilationTemplateHallway; }
      set {
        if(_ventilationTemplateHallway == value) {
          return;
        }
        _ventilationTemplateHallway = value;
        OnPropertyChanged();
      }
    }

    public EmissionTemplate EmissionTemplateHallway {
      get { return _emissionTemplateHallway; }
      set {
        if(_emissionTemplateHallway == value) {
          return;
        }
        _emissionTemplateHallway = value;
        OnPropertyChanged();
      }
    }

    public EmissionDhwTemplate EmissionDhwTemplateHallway {
      get { return _emissionDhwTemplateHallway; }
      set {
        if(_emissionDhwTemplateHallway == value) {
          return;
        }
        _emissionDhwTemplateHallway = value;
        OnPropertyChanged();
      }
    }

    public ArchitecturalTemplate ArchitecturalTemplateHallway {
      get { return _architecturalTemplateHallway; }
      set {
        if(_architecturalTemplateHallway == value) {
          return;
        }
        _architecturalTemplateHallway = value;
        OnPropertyChanged();
      }
    }

    public RoomRequirementsTemplate RoomRequirementsTemplateHallway {
      get { return _roomRequirementsTemplateHallway; }
      set {
        if(_roomRequirementsTemplateHallway == value) {
          return;
        }
        _roomRequirementsTemplateHallway = value;
        OnPropertyChanged();
      }
    }

    public OrganizationTemplate OrganisationTemplateRooms {
      get { return _organisationTemplateRooms; }
      set {
        if(_organisationTemplateRooms == value) {
          return;
        }
        _organisationTemplateRooms = value;
        OnPropertyChanged();
      }
    }

    public VentilationTemplate VentilationTemplateRooms {
      get { return _ventilationTemplateRooms; }
      set {
        if(_ventilationTemplateRooms == value) {
          return;
        }
        _ventilationTemplateRooms = value;
        OnPropertyChanged();
      }
    }

    public EmissionTemplate EmissionTemplateRooms {
      get { return _emissionTemplateRooms; }
      set {
        if(_emissionTemplateRooms == value) {
          return;
        }
        _emissionTemplateRooms = value;
        OnPropertyChanged();
      }
    }

    public EmissionDhwTemplate EmissionDhwTemplateRooms {
      get { return _emissionDhwTemplateRooms; }
      set {
        if(_emissionDhwTemplateRooms == value) {
          return;
        }
        _emissionDhwTemplateRooms = value;
        OnPropertyChanged();
      }
    }

    public ArchitecturalTemplate ArchitecturalTemplateRooms {
      get { return _architecturalTemplateRooms; }
      set {
        if(_architecturalTemplateRooms == value) {
          return;
        }
        _architecturalTemplateRooms = value;
        OnPropertyChanged();
      }
    }

    public RoomRequirementsTemplate RoomRequirementsTemplateRooms {
      get { return _roomRequirementsTemplateRooms; }
      set {
        if(_roomRequirementsTemplateRooms == value) {
          return;
        }
        _roomRequirementsTemplateRooms = value;
        OnPropertyChanged();
      }
    }

    public bool HallwayVisible {
      private get { return _hallwayVisible; }
      set {
        if(_hallwayVisible != value) {
          _hallwayVisible = value;
          OnPropertyChanged();
        }
      }
    }

    public bool WindowValuesVisible {
      private get { return _windowValuesVisible; }
      set {
        if(_windowValuesVisible != value) {
          _windowValuesVisible = value;
          OnPropertyChanged();
        }
      }
    }

    public bool SubWidthsVisible {
      private get { return _subWidthsVisible; }
      set {
        if(_subWidthsVisible != value) {
          _subWidthsVisible = value;
          OnPropertyChanged();
        }
      }
    }

    /// <summary>
    /// A and B give the bottom band and the left wing, which a rectangle does not have.
    /// </summary>
    public bool WidthAVisible {
      get { return !Shape.Equals(UtilityShape.Rectangle); }
    }

    public bool WidthBVisible {
      get { return !Shape.Equals(UtilityShape.Rectangle); }
    }

    /// <summary>
    /// C, the right wing width, exists only in the U and Z footprints.
    /// </summary>
    public bool WidthCVisible {
      get { return Shape.Equals(UtilityShape.UShape) || Shape.Equals(UtilityShape.ZShape); }
    }

    /// <summary>
    /// With Depth 30, WidthA 15 is valid and WidthA 30 is not, because the band would take the
    /// whole depth.
    /// </summary>
    public bool WidthAValid {
      get { return Shape.Equals(UtilityShape.Rectangle) || WidthA < Depth; }
    }

    /// <summary>
    /// Since &amp;&amp; binds tighter than ||, this is true for a rectangle, for L or X when B + C
    /// is below Depth, or for any shape when B is below Width. With the defaults (Width 30, B 10)
    /// it is true for every shape.
    /// </summary>
    public bool WidthBValid {
      get {
        return Shape.Equals(UtilityShape.Rectangle)
          || (Shape.Equals(UtilityShape.LShape) || Shape.Equals(UtilityShape.XShape))
            && WidthB + WidthC < Depth
          || WidthB < Width;
      }
    }

    /// <summary>
    /// Only U and Z are checked, because both of their wings must fit side by side: B 10 + C 10 =
    /// 20 &lt; Width 30 is valid, while B 20 + C 15 = 35 is not.
    /// </summary>
    public bool WidthCValid {
      get {
        return Shape.Equals(UtilityShape.Rectangle)
          || Shape.Equals(UtilityShape.LShape)
          || Shape.Equals(UtilityShape.XShape)
          || WidthB + WidthC < Width;
      }
    }

    /// <summary>
    /// Maps each aspect definition to its pair of rooms and hallway templates; this class exposes
    /// the dictionary but does not fill it.
    /// </summary>
    public Dictionary<AspectDefinitionBase, UtilityTemplates> ModuleTemplates { get; } =
      new Dictionary<AspectDefinitionBase, UtilityTemplates>();

    /// <summary>
    /// Resets to a 30 m square footprint, 4 m high with two storeys, with a centred 3.5 m hallway,
    /// 3.7 m rooms and windows on all four facades. With these values every validity check above
    /// holds for every shape.
    /// </summary>
    public override void SetDefaultValues() {
      base.SetDefaultValues();

      // The assignments sit between NoPropertyChanged true and false, and one OnPropertyChanged at
      // the end reports the whole reset. base.SetDefaultValues runs first, so these values
      // override the ones it sets.
      NoPropertyChanged = true;

      Shape = UtilityShape.Rectangle;
      Width = 30.0;
      Depth = 30.0;
      Height = 4.0;
      Storeys = 2;
      WidthA = 15.0;
      WidthB = 10.0;
      WidthC = 10.0;
      WidthHallway = 3.5;
      DivideRooms = true;
      WidthRoom = 3.7;
      HallwayLocation = HallwayLocation.Center;
      HallwayInCenter = true;

      WindowsFrontPresent = true;
      WindowsLeftPresent = true;
      WindowsRearPresent = true;
      WindowsRightPresent = true;

      NoPropertyChanged = false;

      OnPropertyChanged();
    }

    #region Dispose
    /// <summary>
    /// Follows the usual dispose pattern: Dispose(true) frees the pens, and SuppressFinalize
    /// removes the object from finalization.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// _disposed makes repeated calls do nothing. The pens are disposed only on the path from
    /// Dispose, not when disposing is false.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      if(!_disposed) {
        if(disposing) {
          P.Dispose();
          PDashed.Dispose();
        }
        _disposed = true;
      }
    }
    #endregion Dispose

    #region Private Fields

    /// <summary>
    /// P draws the hallway walls, the room lines and, through PaintShapeOutline, the outline.
    /// PDashed only gets its dash style set, in Paint.
    /// </summary>
    protected readonly Pen P = new Pen(Color.Black, 1.0f);
    protected readonly Pen PDashed = new Pen(Color.Black, 1.0f);

    #region Colors
    // Preview form blue
    protected Color CBlue = Color.FromArgb(0, 128, 255);
    protected Color CLightBlue = Color.FromArgb(190, 190, 255);
    #endregion Colors

    #region Padding
    /// <summary>
    /// FacadePadding leaves room for the facade arrows and SizePadding for the Width and Depth
    /// lines; neither changes during painting.
    /// </summary>
    protected PaddingF FacadePadding = new PaddingF(15.0f);
    protected PaddingF SizePadding = new PaddingF(15.0f, 0.0f, 0.0f, 15.0f);
    /// <summary>
    /// SubSizePadding is reassigned by CalcMaxCoords on each Paint to leave room for window or
    /// sub-width labels.
    /// </summary>
    protected PaddingF SubSizePadding = new PaddingF(0.0f);
    #endregion Padding

    /// <summary>
    /// Pixel size of the preview area, stored by Paint for CalcMaxCoords.
    /// </summary>
    private Size previewFormSize;
    #region Preview form coordinates
    /// <summary>
    /// Drawing area in pixels: Min and Max bound the scaled footprint, the Diff fields hold its
    /// size, and RatioPxMtr converts metres to pixels. X1, X2, Y1 and Y2 are break lines set by
    /// CalcMargins. For L, U and Z, X1 is the inner edge of the left wing, X2 the inner edge of the
    /// right wing and Y1 the top of the bottom band.
    /// </summary>
    protected float DiffX;
    protected float DiffY;
    protected float MaxX;
    protected float MaxY;
    protected float MinX;
    protected float MinY;
    protected float RatioPxMtr;
    protected float X1;
    protected float X2;
    protected float Y1;
    protected float Y2;
    #endregion Preview form coordinates
    #endregion Private Fields

    /// <summary>
    /// The order matters. CalcMaxCoords sets the available area, CalcMargins scales the footprint
    /// into it and sets the break lines, and only then can the paint steps use those fields. The
    /// outline is drawn last so it lies on top of the hatched hallway.
    /// </summary>
    public override void Paint(Graphics g, Size size, Viewpoint viewpoint) {
      previewFormSize = size;

      #region Pens and brushes
      PDashed.DashStyle = DashStyle.Dash;
      #endregion

      CalcMaxCoords();
      CalcMargins();

      PaintArrows(g);
      PaintHallway(g);
      PaintShapeOutline(g, P, new CoordinatesF(MinX, MinY, MaxX, MaxY, X1, X2, Y1, Y2), Shape);
    }

    /// <summary>
    /// Draws the corridor as a hatched polygon with its wall lines. If DivideRooms is set and
    /// WidthRoom is non-zero, it then adds partition lines spaced one room width apart. Nothing is
    /// drawn unless HallwayVisible is set.
    /// </summary>
    private void PaintHallway(Graphics g) {
      // The hatch is 50 percent light gray on a transparent background, so the footprint stays
      // visible under the hallway.
      HatchBrush brushHallwayBackground = new HatchBrush(HatchStyle.Percent50, Color.LightGray, Color.Transparent);

      // Converts metres to pixels; a 3.5 m hallway at 10 px/m becomes 35 px.
      float hw = (float)(WidthHallway * RatioPxMtr);
      float wa = (float)(WidthA * RatioPxMtr);
      float wb = (float)(WidthB * RatioPxMtr);
      float wc = (float)(WidthC * RatioPxMtr);

      float l;
      float r;
      float t;
      float b;
      float top;
      float bottom;
      float leftA;
      float rightA;
      // A shape not listed here gets no hallway.
      switch(Shape) {
        default:
          return;

        case UtilityShape.Rectangle: {
          if(HallwayVisible) {
            l = MinX;
            r = MaxX;
            // top and bottom start relative to MinY, for a full-width band centred vertically:
            // DiffY 300 and hw 35 give top 132.5.
            top = (DiffY - hw) / 2.0f;
            bottom = top + hw;

            // In centre mode the hallway is an hw-by-hw square in the middle of the footprint, and
            // l and r become its left and right edges.
            if(HallwayInCenter) {
              l = (DiffX - hw) / 2.0f;
              r = l + hw;
              l += MinX;
              r += MinX;
              top += MinY;
              bottom += MinY;

              g.FillRectangle(brushHallwayBackground, l, top, hw, hw);
              g.DrawRectangle(P, l, top, hw, hw);
            } else {
              // Off-centre, the relative top becomes DiffY - hw and bottom becomes hw. Left then
              // fills the band along the bottom edge (top to MaxY) and Right the band along the
              // top edge (MinY to bottom), and each draws only its inner wall line.
              if(HallwayLocation != HallwayLocation.Center) {
                top = DiffY - hw;
                bottom = hw;
              }

              top += MinY;
              bottom += MinY;

              switch(HallwayLocation) {
                case HallwayLocation.Left:
                  g.FillRectangle(brushHallwayBackground, MinX, top, DiffX, hw);
                  break;

                case HallwayLocation.Right:
                  g.FillRectangle(brushHallwayBackground, MinX, MinY, DiffX, hw);
                  break;

                default:
                  g.FillRectangle(brushHallwayBackground, MinX, top, DiffX, hw);
                  break;
              }

              if(HallwayLocation != HallwayLocation.Right) {
                // Hallway "east" (below)
                g.DrawLine(P, MinX, top, MaxX, top);
              }
              if(!HallwayLocation.Equals(HallwayLocation.Left)) {
                // Hallway "west" (above)
                g.DrawLine(P, MinX, bottom, MaxX, bottom);
              }
            }

            // move is the room width as a share of the building width, in pixels: 3.7 m of 30 m on
            // DiffX 300 gives 37 px. It then passes through Draw.NormalizeOffset with 5 and DiffX.
            if(DivideRooms && WidthRoom != 0.0) {
              float move = (float)(WidthRoom / Width) * DiffX;
              move = Draw.NormalizeOffset(move, 5.0f, DiffX);

              float xpos = l;
              // Comparing values rounded to one decimal absorbs float drift, so a step landing at
              // 299.98 against r = 300 still draws the last line. Lines are skipped on the side
              // where an off-centre hallway lies against the wall.
              while(Math.Round(xpos, 1) <= Math.Round(r, 1)) {
                if(HallwayInCenter || !HallwayLocation.Equals(HallwayLocation.Right)) {
                  g.DrawLine(P, xpos, MinY, xpos, top);
                }
                if(HallwayInCenter || !HallwayLocation.Equals(HallwayLocation.Left)) {
                  g.DrawLine(P, xpos, bottom, xpos, MaxY);
                }

                xpos += move;
              }

              // In centre mode the vertical lines span only the square's width, so horizontal
              // lines between top and bottom continue the division to the left and right of the
              // square.
              if(HallwayInCenter) {
                xpos = top;
                while(Math.Round(xpos, 1) <= Math.Round(bottom, 1)) {
                  if(HallwayInCenter || !HallwayLocation.Equals(HallwayLocation.Right)) {
                    g.DrawLine(P, MinX, xpos, l, xpos);
                  }
                  if(HallwayInCenter || !HallwayLocation.Equals(HallwayLocation.Left)) {
                    g.DrawLine(P, r, xpos, MaxX, xpos);
                  }
                  xpos += move;
                }
              }
            }
          }
        } break;

        // L footprint: the corridor runs down the left wing and along the bottom band, forming an
        // L. hw is first passed through Draw.NormalizeOffset against both wing sizes.
        case UtilityShape.LShape: {
          if(HallwayVisible) {
            hw = Draw.NormalizeOffset(hw, wb);
            hw = Draw.NormalizeOffset(hw, wa);

            // When centred, l and r centre the vertical strip in the left wing, and top and bottom
            // centre the horizontal strip in the band below Y1. With wb 100 and hw 35, l is 32.5
            // before MinX is added.
            l = (wb - hw) / 2.0f;
            r = l + hw;
            top = Y1 + (wa - hw) / 2.0f;
            bottom = top + hw;

            // Off-centre, Left hugs the outer walls (strips MinX..r and top..MaxY) and Right hugs
            // the inner corner (strips l..X1 and Y1..bottom), each hw wide.
            if(HallwayLocation != HallwayLocation.Center) {
              l = wb - hw;
              r = hw;
              top = MaxY - hw;
              bottom = MaxY - wa + hw;
            }

            l += MinX;
            r += MinX;

            // The polygon traces the L-shaped corridor; for Left and Right some of its corners lie
            // on the footprint outline.
            List<PointF> points = new List<PointF>();
            switch(HallwayLocation) {
              case HallwayLocation.Left: {
                  points.AddRange(new[] {
                    new PointF(MinX, MinY),
                    new PointF(MinX, MaxY),
                    new PointF(MaxX, MaxY),
                    new PointF(MaxX, top),
                    new PointF(r, top),
                    new PointF(r, MinY)
                  });
                } break;

              case HallwayLocation.Right: {
                  points.AddRange(new[] {
                    new PointF(l, MinY),
                    new PointF(l, bottom),
                    new PointF(MaxX, bottom),
                    new PointF(MaxX, Y1),
                    new PointF(X1, Y1),
                    new PointF(X1, MinY)
                  });
                } break;

              default: {
                  points.AddRange(new[] {
                    new PointF(l, MinY),
                    new PointF(l, bottom),
                    new PointF(MaxX, bottom),
                    new PointF(MaxX, top),
                    new PointF(r, top),
                    new PointF(r, MinY)
                  });
                } break;
            }

            g.FillPolygon(brushHallwayBackground, points.ToArray());

            if(!HallwayLocation.Equals(HallwayLocation.Left)) {
              g.DrawLine(P, l, MinY, l, bottom);
              // Other right line is drawn at the end so rooms do not block view
            }

            if(!HallwayLocation.Equals(HallwayLocation.Right)) {
              // Point B /-top line
              g.DrawLine(P, r, MinY, r, top);
              // Other top line is drawn at the end so rooms do not block view
            }

            if(!HallwayLocation.Equals(HallwayLocation.Right)) {
              // Hallway "north"
              g.DrawLine(P, r, top, MaxX, top);
            }

            if(!HallwayLocation.Equals(HallwayLocation.Left)) {
              // Hallway "south"
              g.DrawLine(P, l, bottom, MaxX, bottom);
            }

            // Horizontal lines cross the left wing beside the corridor, stepping down from MinY.
            // Vertical lines cross the bottom band, stepping left from MaxX so full rooms start at
            // the right end. The side where the corridor lies against the wall is skipped.
            if(DivideRooms && WidthRoom != 0.0) {
              float move = (float)(WidthRoom / Width) * DiffX;
              move = Draw.NormalizeOffset(move, 5.0f, Math.Max(DiffX, DiffY));

              float to;
              if(!HallwayLocation.Equals(HallwayLocation.Left)) {
                to = MinY + move;
                while(Math.Round(to, 1) <= Math.Round(bottom, 1)) {
                  g.DrawLine(P, MinX, to, l, to);

                  to += move;
                }
              }

              if(!HallwayLocation.Equals(HallwayLocation.Right)) {
                to = MinY + move;
                while(Math.Round(to, 1) <= Math.Round(Y1, 1)) {
                  g.DrawLine(P, r, to, X1, to);

                  to += move;
                }
              }

              if(!HallwayLocation.Equals(HallwayLocation.Left)) {
                to = MaxX - move;
                while(Math.Round(to, 1) >= Math.Round(l, 1)) {
                  g.DrawLine(P, to, bottom, to, MaxY);

                  to -= move;
                }
              }

              if(!HallwayLocation.Equals(HallwayLocation.Right)) {
                to = MaxX - move;
                while(Math.Round(to, 1) >= Math.Round(X1, 1)) {
                  g.DrawLine(P, to, Y1, to, top);

                  to -= move;
                }
              }
            }
          }
        } break;

        // U footprint: left wing B, right wing C and bottom band A, with a U-shaped corridor
        // through all three. hw is normalized against all three widths.
        case UtilityShape.UShape: {
          if(HallwayVisible) {
            hw = Draw.NormalizeOffset(hw, wb);
            hw = Draw.NormalizeOffset(hw, wc);
            hw = Draw.NormalizeOffset(hw, wa);

            // Here top and bottom hold x positions in the right wing once X2 is added, while leftA
            // and rightA hold the y positions of the strip in the bottom band.
            l = (wb - hw) / 2.0f;
            r = l + hw;
            top = (wc - hw) / 2.0f;
            bottom = top + hw;
            leftA = Y1 + (wa - hw) / 2.0f;
            rightA = leftA + hw;

            // Off-centre, Left hugs the outer walls (x below MinX + hw, x above MaxX - hw, y above
            // MaxY - hw), and Right hugs the inner walls next to X1, Y1 and X2.
            if(HallwayLocation != HallwayLocation.Center) {
              l = wb - hw;
              r = hw;
              top = wc - hw;
              bottom = hw;
              leftA = MaxY - hw;
              rightA = MaxY - wa + hw;
            }

            l += MinX;
            r += MinX;
            top += X2;
            bottom += X2;

            List<PointF> points = new List<PointF>();
            switch(HallwayLocation) {
              case HallwayLocation.Left: {
                  points.AddRange(new[] {
                    new PointF(MinX, MinY),
                    new PointF(MinX, MaxY),
                    new PointF(MaxX, MaxY),
                    new PointF(MaxX, MinY),
                    new PointF(top, MinY),
                    new PointF(top, leftA),
                    new PointF(r, leftA), new PointF(r, MinY)
                  });
                } break;

              case HallwayLocation.Right: {
                  points.AddRange(new[] {
                    new PointF(l, MinY),
                    new PointF(l, rightA),
                    new PointF(bottom, rightA),
                    new PointF(bottom, MinY),
                    new PointF(X2, MinY),
                    new PointF(X2, Y1),
                    new PointF(X1, Y1),
                    new PointF(X1, MinY)
                  });
                } break;

              default: {
                  points.AddRange(new[] {
                    new PointF(l, MinY),
                    new PointF(l, rightA),
                    new PointF(bottom, rightA),
                    new PointF(bottom, MinY),
                    new PointF(top, MinY),
                    new PointF(top, leftA),
                    new PointF(r, leftA),
                    new PointF(r, MinY)
                  });
                } break;
            }

            g.FillPolygon(brushHallwayBackground, points.ToArray());

            if(!HallwayLocation.Equals(HallwayLocation.Left)) {
              g.DrawLine(P, l, MinY, l, rightA); //Other left line is drawn at the end so rooms do not block view
            }

            if(HallwayLocation != HallwayLocation.Right) {
              // Point B /-left line
              g.DrawLine(P, r, MinY, r, leftA);
            }

            if(HallwayLocation != HallwayLocation.Right) {
              // Point B - top line
              g.DrawLine(P, r, leftA, top, leftA);
              // Other top line is drawn at the end so rooms do not block view
            }

            if(!HallwayLocation.Equals(HallwayLocation.Left)) {
              // Hallway "north"
              g.DrawLine(P, l, rightA, bottom, rightA);
            }

            if(!HallwayLocation.Equals(HallwayLocation.Left)) {
              // Point C 'right' line
              g.DrawLine(P, bottom, MinY, bottom, rightA);
            }

            if(HallwayLocation != HallwayLocation.Right) {
              // Point C 'left' line
              g.DrawLine(P, top, MinY, top, leftA);
            }

            // Horizontal room lines cross both wings, stepping down from MinY. Vertical lines
            // cross the bottom band: on the outer side from l to bottom, and on the inner side
            // from X1 to X2. If the first step falls short of the corridor edge, the start is
            // raised to that edge.
            if(DivideRooms && WidthRoom != 0.0) {
              float move = (float)(WidthRoom / Width) * DiffX;
              move = Draw.NormalizeOffset(move, 5.0f, Math.Max(DiffX, DiffY));

              float to;

              if(!HallwayLocation.Equals(HallwayLocation.Left)) {
                to = MinY + move;
                while(Math.Round(to, 1) <= Math.Round(rightA, 1)) {
                  g.DrawLine(P, MinX, to, l, to);
                  g.DrawLine(P, bottom, to, MaxX, to);

                  to += move;
                }
              }

              if(!HallwayLocation.Equals(HallwayLocation.Right)) {
                to = MinY + move;
                while(Math.Round(to, 1) <= Math.Round(Y1, 1)) {
                  g.DrawLine(P, r, to, X1, to);
                  g.DrawLine(P, X2, to, top, to);

                  to += move;
                }
              }

              if(!HallwayLocation.Equals(HallwayLocation.Left)) {
                to = MinX + move;
                if(to < l) {
                  to = l;
                }
                while(Math.Round(to, 1) <= Math.Round(bottom, 1)) {
                  g.DrawLine(P, to, rightA, to, MaxY);

                  to += move;
                }
              }

              if(!HallwayLocation.Equals(HallwayLocation.Right)) {
                to = r + move;
                if(to < X1) {
                  to = X1;
                }
                while(Math.Round(to, 1) <= Math.Round(X2, 1)) {
                  g.DrawLine(P, to, Y1, to, leftA);

                  to += move;
                }
              }
            }

          }
        } break;

        // X footprint: a cross made of a vertical arm B wide and a horizontal arm A deep. The
        // corridor is a plus sign centred in both arms, and HallwayLocation is not used.
        case UtilityShape.XShape: {
          if(HallwayVisible) {
            hw = Draw.NormalizeOffset(hw, wb);
            hw = Draw.NormalizeOffset(hw, wa);

            l = X1 + (wb - hw) / 2.0f;
            r = l + hw;
            top = Y1 + (wa - hw) / 2.0f;
            bottom = top + hw;

            // Traces the plus-shaped corridor clockwise from the top of its right edge.
            List<PointF> points = new List<PointF> {
              new PointF(r, MinY),
              new PointF(r, top),
              new PointF(MaxX, top),
              new PointF(MaxX, bottom),
              new PointF(r, bottom),
              new PointF(r, MaxY),
              new PointF(l, MaxY),
              new PointF(l, bottom),
              new PointF(MinX, bottom),
              new PointF(MinX, top),
              new PointF(l, top),
              new PointF(l, MinY),
              new PointF(X1, MinY)
            };
            g.FillPolygon(brushHallwayBackground, points.ToArray());

            g.DrawLine(P, l, MinY, l, top);
            g.DrawLine(P, r, MinY, r, top);
            g.DrawLine(P, l, bottom, l, MaxY);
            g.DrawLine(P, r, bottom, r, MaxY);

            // Left side
            g.DrawLine(P, MinX, top, l, top);
            g.DrawLine(P, MinX, bottom, l, bottom);
            // Right side
            g.DrawLine(P, r, top, MaxX, top);
            g.DrawLine(P, r, bottom, MaxX, bottom);

            // Room lines step inward from all four arm ends at once, mirrored about the centre.
            // Horizontal lines fill the vertical arm until they pass Y1, and vertical lines fill
            // the horizontal arm until they pass X1.
            if(DivideRooms && WidthRoom != 0.0) {
              float move = (float)(WidthRoom / Width) * DiffX;
              move = Draw.NormalizeOffset(move, 5.0f, Math.Max(DiffX, DiffY));

              float to = move;
              while(Math.Round(to, 1) <= Math.Round(Y1, 1) - MinY) {
                // Top left
                g.DrawLine(P, X1, MinY + to, l, MinY + to);
                // Top right
                g.DrawLine(P, r, MinY + to, X2, MinY + to);
                // Bottom left
                g.DrawLine(P, X1, MaxY - to, l, MaxY - to);
                // Bottom right
                g.DrawLine(P, r, MaxY - to, X2, MaxY - to);

                to += move;
              }

              to = move;
              while(Math.Round(to, 1) <= Math.Round(X1, 1) - MinX) {
                // Left top
                g.DrawLine(P, MinX + to, Y1, MinX + to, top);
                // Left bottom
                g.DrawLine(P, MinX + to, bottom, MinX + to, Y2);
                // Right top
                g.DrawLine(P, MaxX - to, Y1, MaxX - to, top);
                // Right bottom
                g.DrawLine(P, MaxX - to, bottom, MaxX - to, Y2);

                to += move;
              }
            }
          }
        } break;

        // Z footprint: an upper block from X1 to MaxX above Y1 and a lower block from MinX to X2
        // below it. hw is normalized against B, C and A.
        case UtilityShape.ZShape: {
          if(HallwayVisible) {
            hw = Draw.NormalizeOffset(hw, wb);
            hw = Draw.NormalizeOffset(hw, wc);
            hw = Draw.NormalizeOffset(hw, wa);

            // When centred, the corridor runs along the middle of the lower block (leftA..rightA)
            // from MinX to r, up the vertical strip l..r, and along the middle of the upper block
            // (top..bottom) to MaxX.
            l = X1 + (DiffX - wb - wc - hw) / 2.0f;
            r = l + hw;
            top = MinY + (DiffY - wa - hw) / 2.0f;
            bottom = top + hw;
            leftA = Y1 + (wa - hw) / 2.0f;
            rightA = leftA + hw;

            // Off-centre, r sits hw to the right of X1 and l hw to the left of X2, and the
            // horizontal strips move to the walls. Left runs along the bottom edge and just above
            // Y1 (top..Y1); Right runs along the top edge and just below Y1 (Y1..rightA).
            if(HallwayLocation != HallwayLocation.Center) {
              r = X1 + hw;
              l = X2 - hw;
              bottom = MinY + hw;
              top = Y1 - hw;
              rightA = Y1 + hw;
              leftA = MaxY - hw;
            }

            List<PointF> points = new List<PointF>();
            switch(HallwayLocation) {
              case HallwayLocation.Left: {
                  points.AddRange(new[] {
                    new PointF(MinX, leftA),
                    new PointF(l, leftA),
                    new PointF(l, top),
                    new PointF(MaxX, top),
                    new PointF(MaxX, Y1),
                    new PointF(X2, Y1),
                    new PointF(X2, MaxY),
                    new PointF(MinX, MaxY)
                  });
                } break;

              case HallwayLocation.Right: {
                  points.AddRange(new[] {
                    new PointF(MinX, Y1),
                    new PointF(X1, Y1),
                    new PointF(X1, MinY),
                    new PointF(MaxX, MinY),
                    new PointF(MaxX, bottom),
                    new PointF(r, bottom),
                    new PointF(r, rightA),
                    new PointF(MinX, rightA)
                  });
                } break;

              default: {
                  points.AddRange(new[] {
                    new PointF(MinX, leftA),
                    new PointF(l, leftA),
                    new PointF(l, top),
                    new PointF(MaxX, top),
                    new PointF(MaxX, bottom),
                    new PointF(r, bottom),
                    new PointF(r, rightA),
                    new PointF(MinX, rightA)
                  });
                } break;
            }

            g.FillPolygon(brushHallwayBackground, points.ToArray());

            if(HallwayLocation != HallwayLocation.Right) {
              g.DrawLine(P, MinX, leftA, l, leftA);
            }

            if(!HallwayLocation.Equals(HallwayLocation.Left)) {
              g.DrawLine(P, MinX, rightA, r, rightA);
            }

            if(HallwayLocation != HallwayLocation.Right) {
              // Left top line
              g.DrawLine(P, l, top, l, leftA);
            }

            if(!HallwayLocation.Equals(HallwayLocation.Left)) {
              // Right bottom line
              g.DrawLine(P, r, bottom, r, rightA);
            }

            if(HallwayLocation != HallwayLocation.Right) {
              g.DrawLine(P, l, top, MaxX, top);
            }

            if(!HallwayLocation.Equals(HallwayLocation.Left)) {
              g.DrawLine(P, r, bottom, MaxX, bottom);
            }

            // Vertical lines step right from MinX and left from MaxX, and the checks against X1
            // and X2 keep them inside the block they cross. The last two loops add horizontal
            // lines beside the vertical strip, stepping away from Y1.
            if(DivideRooms && WidthRoom != 0.0) {
              float move = (float)(WidthRoom / Width) * DiffX;
              move = Draw.NormalizeOffset(move, 5.0f, Math.Max(DiffX, DiffY));

              float to = MinX + move;
              while(Math.Round(to, 1) <= Math.Round(r, 1)) {
                if(HallwayLocation != HallwayLocation.Right) {
                  if(Math.Round(to, 1) <= Math.Round(X1, 1)) {
                    g.DrawLine(P, to, Y1, to, leftA);
                  }
                }

                if(!HallwayLocation.Equals(HallwayLocation.Left) && Math.Round(to, 1) <= Math.Round(r, 1)) {
                  g.DrawLine(P, to, rightA, to, MaxY);
                }

                to += move;
              }

              to = MaxX - move;
              while(Math.Round(to, 1) >= Math.Round(l, 1)) {
                if(!HallwayLocation.Equals(HallwayLocation.Right)) {
                  g.DrawLine(P, to, MinY, to, top);
                }
                if(!HallwayLocation.Equals(HallwayLocation.Left) && Math.Round(to, 1) >= Math.Round(X2, 1)) {
                  g.DrawLine(P, to, bottom, to, Y1);
                }

                to -= move;
              }

              to = Y1;
              while(Math.Round(to, 1) >= Math.Round(top, 1)) {
                if(!HallwayLocation.Equals(HallwayLocation.Right)) {
                  g.DrawLine(P, X1, to, l, to);
                }

                to -= move;
              }

              to = Y1;
              while(Math.Round(to, 1) <= Math.Round(rightA, 1)) {
                if(!HallwayLocation.Equals(HallwayLocation.Left)) {
                  g.DrawLine(P, r, to, X2, to);
                }

                to += move;
              }
            }
          }
        } break;
      }
    }

    /// <summary>
    /// Draws the dimension lines around the footprint: facade arrows outermost, blue Width and
    /// Depth lines inside them, then either the window values on the facade edges or the A, B and C
    /// sub-widths, never both.
    /// </summary>
    private void PaintArrows(Graphics g) {
      // Facade labels include the facade direction relative to OrientationAngle; with
      // OrientationAngle 0, rear, left, front and right get 360, 270, 180 and 90. Adding
      // SizePadding and SubSizePadding places them outside the inner lines.
      Draw.DrawUnitLine(
        g,
        MinX,
        MinY - (SizePadding.Top + SubSizePadding.Top),
        DiffX,
        StringLocation.Top,
        string.Format(UctrlWizardResources.FacadeRear, UctrlAngleSelector.GetStringFromAngle(360 - OrientationAngle)),
        UctrlWizardResources.Rear);
      Draw.DrawUnitLine(
        g,
        MinX - (SizePadding.Left + SubSizePadding.Left),
        MinY,
        DiffY,
        StringLocation.Left,
        string.Format(UctrlWizardResources.FacadeLeft, UctrlAngleSelector.GetStringFromAngle(270 - OrientationAngle)),
        UctrlWizardResources.Left);
      Draw.DrawUnitLine(
        g,
        MinX,
        MaxY + (SizePadding.Bottom + SubSizePadding.Bottom),
        DiffX,
        StringLocation.Bottom, string.Format(UctrlWizardResources.FacadeFront, UctrlAngleSelector.GetStringFromAngle(180 - OrientationAngle)),
        UctrlWizardResources.Front);
      Draw.DrawUnitLine(
        g,
        MaxX + (SizePadding.Right + SubSizePadding.Right),
        MinY,
        DiffY,
        StringLocation.Right,
        string.Format(UctrlWizardResources.FacadeRight, UctrlAngleSelector.GetStringFromAngle(90 - OrientationAngle)),
        UctrlWizardResources.Right);

      // Width and Depth in metres, offset only by SubSizePadding, so they sit between the
      // sub-width labels and the facade arrows.
      Draw.DrawUnitLine(g, MinX, MaxY + SubSizePadding.Bottom, DiffX, StringLocation.Bottom, string.Format("{0} m", Width), "", CBlue);
      Draw.DrawUnitLine(g, MaxX + SubSizePadding.Right, MinY, DiffY, StringLocation.Right, string.Format("{0} m", Depth), "", CBlue);
      if(WindowValuesVisible) {
        string s;
        if(WindowsRearPresent) {
          // Percentage and per-metre values are rounded to whole numbers before formatting.
          s = WindowInputTypeConverter.GetStringFromInput(WindowsRearInputType, (int)Math.Round(WindowsRearPercentage, 0), WindowsRearWidth, WindowsRearHeight, (int)Math.Round(WindowsRearPerMeter, 0));

          Draw.DrawUnitLine(g, MinX, MinY, DiffX, StringLocation.Top, s);
        }
        if(WindowsRightPresent) {
          s = WindowInputTypeConverter.GetStringFromInput(WindowsRightInputType, (int)Math.Round(WindowsRightPercentage, 0), WindowsRightWidth, WindowsRightHeight, (int)Math.Round(WindowsRightPerMeter, 0));

          Draw.DrawUnitLine(g, MaxX, MinY, DiffY, StringLocation.Right, s);
        }
        if(WindowsFrontPresent) {
          s = WindowInputTypeConverter.GetStringFromInput(WindowsFrontInputType, (int)Math.Round(WindowsFrontPercentage, 0), WindowsFrontWidth, WindowsFrontHeight, (int)Math.Round(WindowsFrontPerMeter, 0));

          Draw.DrawUnitLine(g, MinX, MaxY, DiffX, StringLocation.Bottom, s);
        }
        if(WindowsLeftPresent) {
          s = WindowInputTypeConverter.GetStringFromInput(WindowsLeftInputType, (int)Math.Round(WindowsLeftPercentage, 0), WindowsLeftWidth, WindowsLeftHeight, (int)Math.Round(WindowsLeftPerMeter, 0));

          Draw.DrawUnitLine(g, MinX, MinY, DiffY, StringLocation.Left, s);
        }
      } else if(SubWidthsVisible) {
        // A runs along the right edge from Y1 down (for X, only the arm between Y1 and Y2). B runs
        // along the top over the left wing (for X, over the vertical arm X1..X2). C runs over the
        // right wing from X2.
        if(WidthAVisible) {
          if(Shape.Equals(UtilityShape.XShape)) {
            Draw.DrawUnitLine(g, MaxX, Y1, Y2 - Y1, StringLocation.Right, string.Format("{0} A", UctrlWizardResources.Width), "A", CBlue);
          } else {
            Draw.DrawUnitLine(g, MaxX, Y1, MaxY - Y1, StringLocation.Right, string.Format("{0} A", UctrlWizardResources.Width), "A", CBlue);
          }
        }
        if(WidthBVisible) {
          if(Shape.Equals(UtilityShape.XShape)) {
            Draw.DrawUnitLine(g, X1, MinY, X2 - X1, StringLocation.Top, string.Format("{0} B", UctrlWizardResources.Width), "B", CBlue);
          } else {
            Draw.DrawUnitLine(g, MinX, MinY, X1 - MinX, StringLocation.Top, string.Format("{0} B", UctrlWizardResources.Width), "B", CBlue);
          }
        }
        if(WidthCVisible) {
          Draw.DrawUnitLine(g, X2, MinY, MaxX - X2, StringLocation.Top, string.Format("{0} C", UctrlWizardResources.Width), "C", CBlue);
        }
      }
    }

    /// <summary>
    /// Computes the drawing area from the stored preview size minus three paddings on each side,
    /// then shortens the longer axis so the area is close to square.
    /// </summary>
    private void CalcMaxCoords() {
      #region Preview form coordinates
      MinX = 0;
      MinY = 0;
      MaxX = previewFormSize.Width;
      MaxY = previewFormSize.Height;
      #endregion

      // Window values need labels on all four sides, so every sub-padding becomes 15. Otherwise
      // only Top and Right are reassigned: 15 when a B or C label (top) or an A label (right) is
      // drawn there, else 0.
      if(WindowValuesVisible) {
        SubSizePadding = new PaddingF(15.0f);
      } else {
        SubSizePadding.Top = SubWidthsVisible && (WidthBVisible || WidthCVisible) ? 15 : 0;
        SubSizePadding.Right = SubWidthsVisible && WidthAVisible ? 15 : 0;
      }

      #region Preview form coordinates
      MinX += FacadePadding.Left + SizePadding.Left + SubSizePadding.Left;
      MinY += FacadePadding.Top + SizePadding.Top + SubSizePadding.Top;
      MaxX -= FacadePadding.Right + SizePadding.Right + SubSizePadding.Right;
      MaxY -= FacadePadding.Bottom + SizePadding.Bottom + SubSizePadding.Bottom;
      DiffX = MaxX - MinX;
      DiffY = MaxY - MinY;
      #endregion Preview form coordinates

      #region Auto correction of coords in preview form
      // When the area is wider than tall, MaxX takes MaxY's value: MinX 30, MinY 15, MaxX 470 and
      // MaxY 270 give MaxX 270 and DiffX 240.
      if(DiffX > DiffY) {
        MaxX = MaxY;
      } else if(DiffY < DiffX) {
        MaxY = MaxX;
      }

      DiffX = MaxX - MinX;
      DiffY = MaxY - MinY;
      #endregion
    }

    /// <summary>
    /// Calculate the margins of the preview form based on width (X), depth(Y)
    /// and margin values.
    /// RatioPxMtr = Preview-px per mtr.
    /// </summary>
    protected void CalcMargins() {
      #region Values Preview form
      // One scale for both axes, the smaller of the two fits: DiffX 240 and DiffY 200 with a 30 by
      // 30 m footprint give min(6.67, 8) = 6.67 px/m. MaxX and MaxY then shrink to the scaled
      // footprint.
      RatioPxMtr = Math.Min((float)(DiffY / Depth), (float)(DiffX / Width));

      MaxX = (float)(MinX + Width * RatioPxMtr);
      MaxY = (float)(MinY + Depth * RatioPxMtr);
      DiffX = MaxX - MinX;
      DiffY = MaxY - MinY;

      // X1 lies B metres of pixels right of MinX, X2 lies C left of MaxX and Y1 lies A above MaxY.
      // Y2 is used only for the X shape.
      X1 = (float)(MinX + RatioPxMtr * WidthB); // Default shape = LShape
      X2 = (float)(MaxX - RatioPxMtr * WidthC);
      Y1 = (float)(MaxY - RatioPxMtr * WidthA);
      Y2 = (float)(MaxY - RatioPxMtr * ((Depth - WidthA) / 2.0));
      // X centres both arms: Width 30, Depth 30, A 10 and B 10 at 10 px/m with MinX = MinY = 0
      // give X1 100, X2 200, Y1 100 and Y2 200, so the horizontal arm spans Y1..Y2.
      if(_shape.Equals(UtilityShape.XShape)) {
        X1 = (float)(MinX + RatioPxMtr * ((Width - WidthB) / 2.0));
        X2 = (float)(MaxX - RatioPxMtr * ((Width - WidthB) / 2.0));
        Y1 = (float)(MinY + RatioPxMtr * ((Depth - WidthA) / 2.0));
      }
      #endregion
    }

    /// <summary>
    /// Static, so any caller can draw the same outline from its own coordinates. Each shape is
    /// drawn as a closed polyline through its break points, and an unlisted shape draws nothing.
    /// </summary>
    public static void PaintShapeOutline(Graphics g, Pen p, CoordinatesF coords, UtilityShape utilityShape) {
      // Sets the width on the passed pen itself, so the pen is still 2 px wide after the call.
      p.Width = 2.0f;

      float minX = coords.MinX;
      float minY = coords.MinY;
      float maxX = coords.MaxX;
      float maxY = coords.MaxY;
      float x1 = coords.X1;
      float x2 = coords.X2;
      float y1 = coords.Y1;
      float y2 = coords.Y2;

      switch(utilityShape) {
        default:
          return;

        case UtilityShape.Rectangle: {
          g.DrawRectangle(p, minX, minY, maxX - minX, maxY - minY);
        } break;

        // Left wing out to x1, then the bottom band below y1 across to maxX.
        case UtilityShape.LShape: {
          g.DrawLines(p, new[] {
            new PointF(minX, minY),
            new PointF(x1, minY),
            new PointF(x1, y1),
            new PointF(maxX, y1),
            new PointF(maxX, maxY),
            new PointF(minX, maxY),
            new PointF(minX, minY)
          });
        } break;

        // Between the wings, a notch from x1 to x2 reaching down to y1.
        case UtilityShape.UShape: {
          g.DrawLines(p, new[] {
            new PointF(minX, minY),
            new PointF(x1, minY),
            new PointF(x1, y1),
            new PointF(x2, y1),
            new PointF(x2, minY),
            new PointF(maxX, minY),
            new PointF(maxX, maxY),
            new PointF(minX, maxY),
            new PointF(minX, minY)
          });
        } break;

        // The twelve corners of the cross, starting at the left end of the top arm.
        case UtilityShape.XShape: {
          g.DrawLines(p, new[] {
            new PointF(x1, minY),
            new PointF(x2, minY),
            new PointF(x2, y1),
            new PointF(maxX, y1),
            new PointF(maxX, y2),
            new PointF(x2, y2),
            new PointF(x2, maxY),
            new PointF(x1, maxY),
            new PointF(x1, y2),
            new PointF(minX, y2),
            new PointF(minX, y1),
            new PointF(x1, y1),
            new PointF(x1, minY)
          });
        } break;

        // Upper block from x1 to maxX above y1, lower block from minX to x2 below it.
        case UtilityShape.ZShape: {
          g.DrawLines(p, new[] {
            new PointF(minX, y1),
            new PointF(x1, y1),
            new PointF(x1, minY),
            new PointF(maxX, minY),
            new PointF(maxX, y1),
            new PointF(x2, y1),
            new PointF(x2, maxY),
            new PointF(minX, maxY),
            new PointF(minX, y1)
          });
        } break;
      }
    }

    /// <summary>
    /// Read-only pair of rooms and hallway templates, stored per aspect in ModuleTemplates.
    /// </summary>
    public class UtilityTemplates {
      public UtilityTemplates(AspectTemplate roomsTemplate, AspectTemplate hallwayTemplate) {
        RoomsTemplate = roomsTemplate;
        HallwayTemplate = hallwayTemplate;
      }

      public AspectTemplate RoomsTemplate { get; }

      public AspectTemplate HallwayTemplate { get; }
    }
  }
}
