/*
 * Turns the lines, polylines and arcs of one DXF layer into closed room polygons, and attaches
 * room names and door, window or panel inserts taken from linked layers. Process is the entry
 * point. It snaps entity points into a connected vector and line graph, splits lines where they
 * cross, and removes short, dangling and overlapping lines. It then walks the graph from both
 * sides of every line to trace faces, and wraps each face in an AcRoom. Problems are collected in
 * Errors rather than thrown. The KdTree of the previous building layer is passed in when the graph
 * is built.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using WW;
using WW.Math;
using WW.Math.Geometry;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using Gardavik.Elements.ExternalSystems.AutoCad.KdTree;
using Gardavik.Elements.ExternalSystems.Shared3D;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using Vector3D = Gardavik.Elements.ExternalSystems.Shared3D.Vector3D;
using Line3D = Gardavik.Elements.ExternalSystems.Shared3D.Line3D;
using Polygon3D = Gardavik.Elements.ExternalSystems.Shared3D.Polygon3D;

namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel
{
	public class AcDrawingLayer : IDomainSortable, INotifyPropertyChanged
	{
		#region Fields (9) 

		/// <summary>
		/// Starting value for LayerHeight, assigned in the constructor; nothing else in this class
		/// reads it.
		/// </summary>
		private const int DefaultLayerHeight = 3250;

		/// <summary>
		/// Upper bound, in degrees, for the span of each chord an arc is split into; the computed
		/// chord span is always strictly below it.
		/// </summary>
		private const int AngleForCircleSegments = 15;

		private bool _useAsBuildingLayer;

		private readonly AcDrawing _drawing;

		/// <summary>
		/// Filled by Process through _drawing.TryGetPreviousBuildingLayer; only its KdTree is used,
		/// as previousTree for ConnectedVectorCollection.
		/// </summary>
		private AcDrawingLayer _previousLayer;

		/// <summary>
		/// Set at the end of Process; afterwards Process returns the current error count without
		/// rebuilding Rooms.
		/// </summary>
		private bool _processed;

		/// <summary>
		/// Divided by _drawing.UnitConversionFactor in CleanupLines to get the threshold in drawing
		/// units, e.g. a factor of 0.001 gives about 20.
		/// </summary>
		private const double LineLengthMinimum = 0.02f;

		/// <summary>
		/// Filled on the first GetRoomName call and reused for every later polygon asked about on
		/// this layer.
		/// </summary>
		private List<AcText> _roomNames;

		/// <summary>
		/// Filled on the first GetChildFaces call; matched inserts are removed from it, so no later
		/// GetChildFaces call can return them again.
		/// </summary>
		private List<AcChildFace> _childFaces;

		#endregion Fields 

		#region Properties (7) 

		/// <summary>
		/// Two-dimensional tree handed to ConnectedVectorCollection as this layer's tree; a layer
		/// processed later may receive it as previousTree.
		/// </summary>
		public Tree KdTree { get; }

		public string Name { get { return DxfLayer.Name; } }

		public bool UseAsBuildingLayer
		{
			get { return _useAsBuildingLayer; }
			set
			{
				// An unchanged value returns before the links are reset and before any
				// notification is raised.
				if (value == _useAsBuildingLayer)
				{
					return;
				}
				
				_useAsBuildingLayer = value;
				NumberOfBuildingLayers = _useAsBuildingLayer ? 1 : 0;
				// The links are derived again from the drawing flags on every change, so any layer
				// assigned to these properties earlier is overwritten.
				LayerWithRoomNames =  _useAsBuildingLayer && _drawing.ImportRoomNames ? this : null;
				LayerWithWindowsAndDoors = _useAsBuildingLayer && _drawing.ImportSubfaces ? this :
					null;
				
				OnPropertyChanged(PropertyNames.Name);
				OnPropertyChanged(PropertyNames.NumberOfBuildingLayers);
				OnPropertyChanged(PropertyNames.LayerWithRoomNames);
				OnPropertyChanged(PropertyNames.LayerWithWindowsAndDoors);
			}
		}

		public virtual DxfLayer DxfLayer { get; }

		public int LayerHeight { get; set; }

		public double SortNumber { get; set; }

		public int NumberOfBuildingLayers { get; set; }

		public AcDrawingLayer LayerWithRoomNames { get; set; }

		public AcDrawingLayer LayerWithWindowsAndDoors { get; set; }

		public List<AcRoom> Rooms { get; }

		public List<AcImportError> Errors { get; }

		public Bounds2D Bounds { get; private set; }

		/// <summary>
		/// Property names resolved from lambda expressions and used as the names in PropertyChanged
		/// notifications.
		/// </summary>
		public static class PropertyNames
		{
			public static readonly string Name =
				PropertyNameRetriever<AcDrawingLayer>.GetPropertyName(x => x.Name);

			public static readonly string UseAsBuildingLayer =
				PropertyNameRetriever<AcDrawingLayer>.GetPropertyName(x => x.UseAsBuildingLayer);

			public static readonly string LayerHeight =
				PropertyNameRetriever<AcDrawingLayer>.GetPropertyName(x => x.LayerHeight);

			public static readonly string LayerWithRoomNames =
				PropertyNameRetriever<AcDrawingLayer>.GetPropertyName(x => x.LayerWithRoomNames);

			public static readonly string LayerWithWindowsAndDoors =
				PropertyNameRetriever<AcDrawingLayer>.GetPropertyName(x => x.LayerWithWindowsAndDoors);

			public static readonly string SortNumber =
				PropertyNameRetriever<AcDrawingLayer>.GetPropertyName(x => x.SortNumber);

			public static readonly string NumberOfBuildingLayers =
				PropertyNameRetriever<AcDrawingLayer>.GetPropertyName(x => x.NumberOfBuildingLayers);
		}

		#endregion Properties

		#region Ctors (1) 

		/// <summary>
		/// orderNumber becomes SortNumber; the layer starts unprocessed, with empty Rooms and
		/// Errors and the default height.
		/// </summary>
		public AcDrawingLayer(int orderNumber, DxfLayer dxfLayer, AcDrawing drawing)
		{
			SortNumber = orderNumber;
			DxfLayer = dxfLayer;
			_drawing = drawing;
			KdTree = new Tree(2);
			Rooms = new List<AcRoom>();
			Errors = new List<AcImportError>();

			_processed = false;
			LayerHeight = DefaultLayerHeight;
		}

		#endregion Ctors 

		#region Methods (22) 

		public event PropertyChangedEventHandler PropertyChanged;
		
		private void OnPropertyChanged(string name)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
		}
		
        /// <summary>
        /// Walks every entity of the whole model and keeps those on this layer. Each point goes
        /// through vectors.Add, so the collection decides which endpoints coincide. Texts,
        /// multiline texts and inserts are passed over here because other methods read them; any
        /// other unhandled type is logged as DxfEntityNotSupported.
        /// </summary>
        private void AutoCadEntitiesToLines(ConnectedVectorCollection vectors, ConnectedLineCollection lines)
        {
            foreach (var entity in DxfLayer.Model.Entities)
            {
                if (entity.Layer != DxfLayer)
                {
                    continue;
                }

                if (entity is DxfLine line)
                {
                    // A line with any NaN coordinate is skipped without an error being recorded.
                    if (double.IsNaN(line.Start.X) || double.IsNaN(line.Start.Y) || double.IsNaN(line.Start.Z) ||
                        double.IsNaN(line.End.X) || double.IsNaN(line.End.Y) || double.IsNaN(line.End.Z))
                        continue;
                    
                    var v1 = vectors.Add(line.Start.X, line.Start.Y, line.Start.Z);
                    var v2 = vectors.Add(line.End.X, line.End.Y, line.End.Z);
                    var l = new Line3D(v1, v2);
                    lines.Add(l);
                }
                else if (entity is DxfPolyline2D polyline2D)
                {
                    // Pairs each vertex with the next; the last vertex pairs with vertex 0 only
                    // when the polyline is closed. Four vertices give edges 0-1, 1-2, 2-3 and 3-0
                    // when closed, or the first three when open. Z is always written as 0.
                    for (var v = 0; v < polyline2D.Vertices.Count; v++)
                    {
                        var w = v + 1;
                        if (v == polyline2D.Vertices.Count - 1)
                        {
                            w = polyline2D.Closed ? 0 : -1;
                        }
                        if (w >= 0)
                        {
                            var v1 = vectors.Add(polyline2D.Vertices[v].X, polyline2D.Vertices[v].Y, 0);
                            var v2 = vectors.Add(polyline2D.Vertices[w].X, polyline2D.Vertices[w].Y, 0);
                            var l = new Line3D(v1, v2);
                            lines.Add(l);
                        }
                    }
                }
                else if (entity is DxfLwPolyline lwPolyline)
                {
                    for (var v = 0; v < lwPolyline.Vertices.Count; v++)
                    {
                        var w = v + 1;
                        if (v == lwPolyline.Vertices.Count - 1)
                        {
                            w = lwPolyline.Closed ? 0 : -1;
                        }
                        if (w >= 0)
                        {
                            var v1 = vectors.Add(lwPolyline.Vertices[v].X, lwPolyline.Vertices[v].Y, 0);
                                var v2 = vectors.Add(lwPolyline.Vertices[w].X, lwPolyline.Vertices[w].Y, 0);
                                var l = new Line3D(v1, v2);
                                lines.Add(l);
                        }
                    }
                }
                else if (entity is DxfArc arc)
                {
                    // Arc angles are in radians and are converted to degrees. A negative span
                    // means the arc crosses angle 0: start 350° and end 10° give -340, wrapped to
                    // 20.
                    var totalAngle = (arc.EndAngle - arc.StartAngle)*(180.0/Math.PI);

                    if (totalAngle < 0)
                    {
                        totalAngle = 360 + totalAngle;
                    }

                    // For a 90° arc, trunc(6)+1 gives 7 segments of about 12.86° each. The loop
                    // below then visits 8 points and emits 7 chords, and the last point lands on
                    // the end angle.
                    var segments = (int)Math.Truncate(totalAngle/AngleForCircleSegments) + 1;

                    var split = (totalAngle/segments)*Math.PI/180.0;
                    var startingAngle = arc.StartAngle;
                    Vector3D previousPoint = null;

                    for (var v = 0; v <= segments; v++)
                    {
                        var dx = Math.Cos(startingAngle)*arc.Radius;
                        var dy = Math.Sin(startingAngle)*arc.Radius;

                        var newVertex = new Vector3D(dx + arc.Center.X, dy + arc.Center.Y, 0.0 + arc.Center.Z);

                        // The first point only seeds previousPoint; each later point closes a
                        // chord with the one before it.
                        if (previousPoint != null)
                        {
                            var v1 = vectors.Add(previousPoint.X, previousPoint.Y, previousPoint.Z);
                                var v2 = vectors.Add(newVertex.X, newVertex.Y, newVertex.Z);
                            var l = new Line3D(v1, v2);
                            lines.Add(l);
                        }
                        
                        previousPoint = newVertex;
                        startingAngle += split;

                        // Keeps the running angle within 0 to 2π; the wrap does not change the
                        // cosine or sine used for the next point.
                        if (startingAngle > 2*Math.PI)
                        {
                            startingAngle -= 2*Math.PI;
                        }
                        if (startingAngle < 0)
                        {
                            startingAngle = 2*Math.PI + startingAngle;
                        }
                    }
                }
                else
                {
                    // Uses exact type comparison, so a subclass of these three types is reported
                    // as unsupported.
                    if (entity.GetType() != typeof(DxfText) && entity.GetType() != typeof(DxfMText) &&
                        entity.GetType() != typeof(DxfInsert))
                    {
                        Errors.Add(new AcImportError(AcImportErrorType.DxfEntityNotSupported, entity));
                    }
                }
            }
        }

		/// <summary>
		/// Order matters here. Lines are built first, then split at crossings, then cleaned, and
		/// lines.ResetConnectedVectors is called after each of the two passes that change the line
		/// set. Every edge of a face can trace that same face, so a polygon similar to one already
		/// found is dropped.
		/// </summary>
		private List<Polygon3D> AutoCadEntitiesToPolygons(double userGridLength)
		{
			var polygons = new List<Polygon3D>();
			Tree previousTree = null;
			if (_previousLayer != null)
			{
				previousTree = _previousLayer.KdTree;
			}
			var vectors = new ConnectedVectorCollection(KdTree, previousTree, userGridLength);
			var lines = new ConnectedLineCollection(vectors);
			AutoCadEntitiesToLines(vectors, lines);

            CalculateInterSections(vectors, lines);
			lines.ResetConnectedVectors();
			CleanupLines(vectors, lines);
			lines.ResetConnectedVectors();
		    
			for (var i = 0; i < lines.Count; i++)
			{
				var line = lines[i];
				var dy = line.V2.Y - line.V1.Y;
				var dx = line.V2.X - line.V1.X;
				// (dy, -dx) is perpendicular to the line. For the line (0,0)-(10,0) with grid
				// length 5, it normalises to (0,-1) and scales to 5.5, giving probe points
				// (5,-5.5) and (5,5.5) on either side of the midpoint.
				var normalVector = new Vector3D(dy, -dx, 0, vectors.GridLength);
				normalVector.Normalize();
				normalVector *= vectors.GridLength*1.10;
				var middle = (line.V1 + line.V2)/2;

				var vectorFaceAlong = new List<Vector3D>(2)
				{
					new Vector3D(middle.X + normalVector.X, middle.Y + normalVector.Y, 0, vectors.GridLength),
					new Vector3D(middle.X - normalVector.X, middle.Y - normalVector.Y, 0, vectors.GridLength)
				};

				foreach (var v in vectorFaceAlong)
				{
					var poly = GetPolygon(line, v, vectors);
					if (poly != null && !ContainsSimilarPolygon(polygons, poly))
					{
						polygons.Add(poly);
					}
				}
			}
			return polygons;
		}

		/// <summary>
		/// Traces the face that lies on the probe point's side of the line by following
		/// NextConnectedVector from vertex to vertex until the walk returns to its start. It
		/// returns null when a vertex cannot be found, when the walk repeats a vertex other than
		/// the start, or when the probe is not inside the traced loop.
		/// </summary>
		private static Polygon3D GetPolygon(Line3D line, Vector3D normalVector, ConnectedVectorCollection vectors)
		{
			var poly = new Polygon3D();
			var testline = new Line3D(line);
			
			var original2 = vectors.Find(testline.V1);
			var currentVector2 = vectors.Find(testline.V2);

			// If the probe is left of V1→V2, the walk starts at V2 and heads back to V1; a
			// collinear result leaves the direction unchanged.
			if (Orientation(line, normalVector) == Polygon3D.OrientationType.Left)
			{
				var tempVector = currentVector2;
				currentVector2 = original2;
				original2 = tempVector;
			}

			var first2 = original2;
			poly.Add(original2);
			while (true)
			{
				poly.Add(currentVector2);
				var polyNextvector = currentVector2.NextConnectedVector(testline);

				// If no next vector exists, currentVector2 stays on the vertex just added, so the
				// Contains check below ends the walk with no polygon.
				if (polyNextvector != null)
				{
					testline.V1 = currentVector2;
					testline.V2 = currentVector2 = vectors.Find(polyNextvector);
				}

				if (ConnectedVector3D.IsNull(currentVector2))
				{
					poly = null;
					break;
				}
				// Reaching the start closes the loop; meeting any other vertex again means the
				// walk has entered a loop that does not pass through the start.
				if (currentVector2 != first2)
				{
					if (poly.Vectors.Contains(currentVector2))
					{
						poly = null;
						break;
					}
				}
				else
				{
					break;
				}
			}

			if (poly != null)
			{
				// Only the loop that encloses the probe point is kept, which rejects the face
				// traced on the wrong side.
				var result = poly.PointInPolygon(normalVector);
				if (result != Polygon3D.PointInPolygonType.Inside)
				{
					poly = null;
				}
			}

			return poly;
		}

		/// <summary>
		/// Runs after CalculateInterSections, so lines already end at their crossings. Short and
		/// dangling lines are logged to Errors; lines replaced because of overlaps are not.
		/// </summary>
		private void CleanupLines(ConnectedVectorCollection vectors, ConnectedLineCollection lines)
		{
			var deleteLines = new List<Line3D>();

            // Delete lines that are too short based on LineLengthMinimum
			var lineLengthMinimum = LineLengthMinimum / _drawing.UnitConversionFactor;
			foreach (var l in lines.List)
			    {
			        if (l.V1.Distance(l.V2) < lineLengthMinimum)
			        {
			            deleteLines.Add(l);
			            Errors.Add(new AcImportError(AcImportErrorType.LineLengthTooSmall, l));
			        }
			    }

			lines.Remove(deleteLines);

            // Delete lines that are not connected by checking the number of lines connected to a point.
            // It is possible that a line is not connected as a result of a previous line having been 
            // deleted because it was too small.
			do
			{
				deleteLines.Clear();
				
				foreach (var l in lines.List)
				{
					// A chain of three stray segments hanging off a room loses one segment per
					// pass and needs a fourth, empty pass to stop the loop.
					if (vectors.Find(l.V1).Lines.Count == 1 || vectors.Find(l.V2).Lines.Count == 1)
					{
						deleteLines.Add(l);
						Errors.Add(new AcImportError(AcImportErrorType.LineNotConnected, l));
					}
				}
				lines.Remove(deleteLines);
			}
			while (deleteLines.Count > 0);

			deleteLines.Clear();

            // Check for lines that are completely or partly overlapping each other. 
            // When an overlap exist the lines will be split at the overlap point(s). 
            // The new line pieces will only be added if the length is larger than 0.001.
			var insertLines = new List<Line3D>();
			foreach (var l1 in lines.List)
			{
				foreach (var l2 in lines.List)
				{
					// For l1 (0,0)-(10,0) and l2 (5,0)-(15,0), the sorted ends 0, 5, 10, 15 give
					// pieces 0-5, 5-10 and 10-15. Two identical lines sort to 0, 0, 10, 10, and
					// only 0-10 survives the length check. Removals and insertions are applied
					// only after both loops finish.
					if (l1 != l2 && l1.IsOverlapLinePiece(l2))
					{
						deleteLines.Add(l1);
						deleteLines.Add(l2);

						var sortedVectors = new List<Vector3D>
	                                        {
	                                            l1.V1,
	                                            l1.V2,
	                                            l2.V1,
	                                            l2.V2
	                                        };

						sortedVectors.Sort(CompareVectorsOnLine);
                        
						for (var i = 0; i < sortedVectors.Count - 1; i++)
						{
							var l = new Line3D(sortedVectors[i], sortedVectors[i + 1]);
							if (l.V1.Distance(l.V2) > 0.001)
							{
								insertLines.Add(l);
							}
						}
					}
				}
			}

			lines.Remove(deleteLines);
			foreach (var l in insertLines)
			{
				lines.Add(l);
			}
		}

		/// <summary>
		/// Orders points by X, falling back to Y when the X values are within 0.001 of each other,
		/// and returns 0 when both are within 0.001. This gives a stable order along one straight
		/// line, including a vertical one; Z is ignored.
		/// </summary>
		private static int CompareVectorsOnLine(Vector3D v1, Vector3D v2)
		{
			var result = 0;

			if (Math.Abs(v1.X - v2.X) > 0.001)
			{
				result = Math.Sign(v1.X - v2.X);
			}
			else if (Math.Abs(v1.Y - v2.Y) > 0.001)
			{
				result = Math.Sign(v1.Y - v2.Y);
			}
			return result;
		}

		/// <summary>
		/// Linear scan that stops at the first polygon IsSimular accepts.
		/// </summary>
		private static bool ContainsSimilarPolygon(IEnumerable<Polygon3D> polygons, Polygon3D poly)
		{
			var match = false;
			foreach (var p in polygons)
			{
				if (p.IsSimular(poly))
				{
					match = true;
					break;
				}
			}
			return match;
		}

		/// <summary>
		/// Runs in two passes. The first adds every pairwise crossing point to vectors. The second
		/// checks every vector, not only the crossings, so an endpoint touching the middle of
		/// another line also splits that line.
		/// </summary>
		private static void CalculateInterSections(ConnectedVectorCollection vectors, ConnectedLineCollection lines)
		{
			//connect lines at intersection points
			Vector3D interSectionPoint = default(Vector3D);
			foreach (var l1 in lines.List)
			{
				foreach (var l2 in lines.List)
				{
					if (l1 != l2 && l1.IntersectionLinePiece(l2, out interSectionPoint))
					{
						vectors.Add(interSectionPoint.X, interSectionPoint.Y, interSectionPoint.Z);
					}
				}
			}

			foreach (var v in vectors.List)
			{
				Line3D lineNew1 = null;
				Line3D lineNew2 = null;
				Line3D lineOld = null;
				bool changed;
				do
				{
					changed = false;
					foreach (var l in lines.List)
					{
						// A line whose end equals v is skipped, so no line is split at its own
						// endpoints into a zero-length piece.
						if (v != l.V1 && v != l.V2 && l.IsPointOnLinePiece(v))
						{
							lineOld = l;
							lineNew1 = new Line3D(l.V1, v);
							lineNew2 = new Line3D(v, l.V2);
							changed = true;
							break;
						}
					}

					// After each split the scan restarts on the changed set, so a vector lying on
					// several lines splits each of them in turn.
					if (changed)
					{
						lines.Remove(lineOld);
						lines.Add(lineNew1);
						lines.Add(lineNew2);
					}
				}
				while (changed);
			}
		}

		/// <summary>
		/// Takes the sign of the cross product of the line direction and (point − V2), rounded to 6
		/// decimals. For the line (0,0)-(10,0) and the point (5,5.5), the area is 10·5.5 − (−5)·0 =
		/// 55, which is Left.
		/// </summary>
		private static Polygon3D.OrientationType Orientation(Line3D line, Vector3D normal)
		{
			var result = Polygon3D.OrientationType.Colinear;
			double dxa = line.V2.X - line.V1.X;
			double dya = line.V2.Y - line.V1.Y;
			double dxp = normal.X - line.V2.X;
			double dyp = normal.Y - line.V2.Y;
			double area = Math.Round(dxa*dyp - dxp*dya, 6);
			if (area > 0)
			{
				result = Polygon3D.OrientationType.Left;
			}
			else if (area < 0)
			{
				result = Polygon3D.OrientationType.Right;
			}
			return result;
		}

        /// <summary>
        /// Takes DxfText and DxfMText entities of this exact type on this layer; a text without an
        /// insertion point is logged as InsertionPointNotFound instead.
        /// </summary>
        private List<AcText> AutoCadEntitiesToText()
        {
            var texts = new List<AcText>();
            foreach (var e in DxfLayer.Model.Entities)
            {
                if (e.Layer != DxfLayer || (e.GetType() != typeof(DxfText) && e.GetType() != typeof(DxfMText)))
                {
                    continue;
                }
                var acText = e.GetType() == typeof(DxfText) ?
                    new AcText((DxfText)e) :
                    new AcText((DxfMText)e);
                if (acText.InsertionPoint != null)
                {
                    texts.Add(acText);
                }
                else
                {
                    Errors.Add(new AcImportError(AcImportErrorType.InsertionPointNotFound, e));
                }
            }

            return texts;
        }
		/// <summary>
		/// Called on the room-name layer from the Process of the layer being processed. The first
		/// non-empty text inside the polygon becomes the name. Any other text inside, including an
		/// empty one, is logged once per source entity, because the same text can fall inside
		/// several polygons across calls. These errors go to this layer's Errors.
		/// </summary>
		private AcText GetRoomName(Polygon3D polygon)
		{
			if (_roomNames == null)
			{
				_roomNames = AutoCadEntitiesToText();
			}
			AcText name = null;
			foreach (var acText in _roomNames)
			{
				if (polygon.PointInPolygon(acText.InsertionPoint) == Polygon3D.PointInPolygonType.Inside)
				{
					if (name == null && acText.Text != string.Empty)
					{
						name = acText;
					}
					else
					{
					    var currentText = acText;
						var alreadyText = Errors.Find(x => x.Error == AcImportErrorType.RoomAlreadyContainsText && x.Entity == currentText.source);
						if (alreadyText == null)
						{
							alreadyText = new AcImportError(AcImportErrorType.RoomAlreadyContainsText, acText.source);
							Errors.Add(alreadyText);
						}
					}
				}
			}
			return name;
		}

        /// <summary>
        /// Picks inserts on this layer whose block is the drawing's door, window or panel block. If
        /// one block is configured for more than one role, the later check wins, with panel last.
        /// </summary>
        private List<AcChildFace> AutoCadEntitiesToChildFaces()
        {
            var children = new List<AcChildFace>();
            foreach (var e in DxfLayer.Model.Entities)
            {
                if (e.Layer != DxfLayer || e.GetType() != typeof (DxfInsert))
                {
                    continue;
                }
                AcChildFace child = null;

                if (_drawing.DoorBlock != null && ((DxfInsert) e).Block == _drawing.DoorBlock.Source)
                {
                    child = new AcChildFace((DxfInsert) e, _drawing.DoorBlock, BuildingPartType.Door);
                }
                if (_drawing.WindowBlock != null && ((DxfInsert) e).Block == _drawing.WindowBlock.Source)
                {
                    child = new AcChildFace((DxfInsert) e, _drawing.WindowBlock, BuildingPartType.Window);
                }
                if (_drawing.PanelBlock != null && ((DxfInsert)e).Block == _drawing.PanelBlock.Source)
                {
                    child = new AcChildFace((DxfInsert)e, _drawing.PanelBlock, BuildingPartType.Panel);
                }
                if (child != null)
                {
                    if (child.InsertionPoint != null)
                    {
                        children.Add(child);
                    }
                    else
                    {
                        Errors.Add(new AcImportError(AcImportErrorType.InsertionPointNotFound, e));
                    }
                }
            }
            return children;
        }

		/// <summary>
		/// Accepts a child when its insertion point lies on an edge of the polygon and
		/// CalculateVertices succeeds for that edge. Accepted children leave the cache, so a
		/// neighbouring polygon sharing that edge cannot claim them again.
		/// </summary>
		private List<AcChildFace> GetChildFaces(Polygon3D polygon)
		{
			if (_childFaces == null)
			{
				_childFaces = AutoCadEntitiesToChildFaces();
			}
			var childs = new List<AcChildFace>();

			foreach (var child in _childFaces)
			{
				for (var i = 0; i < polygon.Vectors.Count; i++)
				{
					var v1 = polygon.Vectors[i];
					var v2 = i == polygon.Vectors.Count - 1 ? polygon.Vectors[0] : polygon.Vectors[i + 1];

					var l = new Line3D(v1, v2);
					if (l.IsPointOnLinePiece(child.InsertionPoint) && child.CalculateVertices(l, this))
					{
						childs.Add(child);
					}
				}
			}

			foreach (var child in childs)
			{
				_childFaces.Remove(child);
			}

			RemoveOverlappingChildFaces(childs);

			return childs;
		}

	    /// <summary>
	    /// Earlier children in the list win. A later child is dropped when its plan base segment
	    /// intersects the earlier one's and their height ranges overlap, with touching counted. For
	    /// example, [0,2100] and [2100,3000] count as overlapping.
	    /// </summary>
	    private void RemoveOverlappingChildFaces(IList<AcChildFace> children)
		{
			if (children.Count < 2)
			{
				return;
			}

			var removedFaces = new List<AcChildFace>();
			for (var i = 0; i < children.Count; i++)
			{
			    var mainChild = children[i];

				Segment1D mainHeight = CreateHeightSegment(mainChild);
				Segment2D mainBase = CreateBaseSegment2D(mainChild);

				for (var j = i + 1; j < children.Count; j++)
				{
					var otherChild = children[j];
					if (removedFaces.Contains(otherChild))
					{
						continue;
					}

					Segment1D mainOther = CreateHeightSegment(otherChild);
					Segment2D baseOther = CreateBaseSegment2D(otherChild);


					if (Segment2D.IntersectsInclusive(mainBase, baseOther) && mainHeight.OverlapsInclusive(mainOther))
					{
						removedFaces.Add(otherChild);
					}
				}
			}

			foreach (var faceToBeRemoved in removedFaces)
			{
				// The overlap is logged on this layer against the insert's source entity.
				Errors.Add(new AcImportError(AcImportErrorType.ChildFaceOverlap, faceToBeRemoved.Source));	
				children.Remove(faceToBeRemoved);

			}
		}

	    /// <summary>
	    /// The vertical range runs from VerticalOffset up by Height, e.g. an offset of 900 and a
	    /// height of 1200 give [900,2100].
	    /// </summary>
	    private static Segment1D CreateHeightSegment(AcChildFace child)
	    {
	        return new Segment1D(child.VerticalOffset, child.VerticalOffset + child.Height);
	    }

	    /// <summary>
	    /// Uses the first and last of AcVertices in plan, dropping Z, as the footprint of the
	    /// child.
	    /// </summary>
	    private static Segment2D CreateBaseSegment2D(AcChildFace child)
	    {
	        var begin = new Point2D(child.AcVertices.First().X, child.AcVertices.First().Y);
	        var end = new Point2D(child.AcVertices.Last().X, child.AcVertices.Last().Y);
	        return new Segment2D(begin, end);
	    }

        /// <summary>
        /// Runs once per instance and returns the number of errors. The previous building layer
        /// must be fetched first, because AutoCadEntitiesToPolygons reads _previousLayer.
        /// </summary>
        public int Process(double userGridLength)
        {
            if (_processed)
            {
                return Errors.Count;
            }

            _drawing.TryGetPreviousBuildingLayer(this, out _previousLayer);

			Rooms.Clear();
			Errors.Clear();
	    	// Sentinels for the bounds; with no polygons they stay inverted, with the minimum at
	    	// MaxValue and the maximum at MinValue.
	    	var maxPoint = new Point2D(double.MinValue, double.MinValue);
	        var minPoint = new Point2D(double.MaxValue, double.MaxValue);
            foreach (var polygon in AutoCadEntitiesToPolygons(userGridLength))
            {
                var name = LayerWithRoomNames?.GetRoomName(polygon);
                var faces = LayerWithWindowsAndDoors != null ? LayerWithWindowsAndDoors.GetChildFaces(polygon) : new List<AcChildFace>();
                Rooms.Add(new AcRoom(name, polygon, faces));
                foreach (var vector in polygon.Vectors)
                {
                    maxPoint.X = vector.X > maxPoint.X ? vector.X : maxPoint.X;
                    maxPoint.Y = vector.Y > maxPoint.Y ? vector.Y : maxPoint.Y;
                    minPoint.X = vector.X < minPoint.X ? vector.X : minPoint.X;
                    minPoint.Y = vector.Y < minPoint.Y ? vector.Y : minPoint.Y;
                }
            }
            // Copies the errors that the linked layers logged while matching this layer's
            // polygons; a link to this layer itself is skipped so its own list is not doubled.
            if (LayerWithWindowsAndDoors != null && LayerWithWindowsAndDoors != this)
            {
                Errors.AddRange(LayerWithWindowsAndDoors.Errors);
            }
            if (LayerWithRoomNames != null && LayerWithRoomNames != this)
            {
                Errors.AddRange(LayerWithRoomNames.Errors);
            }
            
            Bounds = new Bounds2D(minPoint, maxPoint);
            _processed = true;
            return Errors.Count;
		}

		#endregion Methods 
	}
}
