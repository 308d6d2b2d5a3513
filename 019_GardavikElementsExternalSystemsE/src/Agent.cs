using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataExchangeClr;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.ExternalSystems.ExportAutoCad.Properties;
using Gardavik.Elements.ExternalSystems.WorldBuilder;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using WW.Cad.IO;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using WW.Drawing;
using WW.Math;
using WW.Math.Geometry;

namespace Gardavik.Elements.ExternalSystems.ExportAutoCad
{
    /// <summary>
    /// The agent for exporting geometry to AutoCad format.
    /// </summary>
    public class Agent
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Agent));

        private const double MetersToMillimeters = 1000.0;
        /// <summary>
        /// This is the smallest positive normal double. VerySmallDouble is 1e9 times larger.
        /// </summary>
        public const double SmallestNormalisedDouble = 2.2250738585072014E-308;
        /// <summary>
        /// This value is used both as the near-zero cutoff and as the epsilon in vertex
        /// comparisons.
        /// </summary>
        public const double VerySmallDouble = 2.2250738585072014E-299;
        private enum VertexPointAxis { X, Y, Z }

        private static ProjectVersion CurrentProjectVersion
        {
            get { return ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion; }
        }

        /// <summary>
        /// Exports this instance.
        /// </summary>
        public void Export()
        {
            SaveFileDialog fd = new SaveFileDialog
            {
                Filter = Resources.ExportAutoCad_SaveDialogFilter,
                Title = Resources.ExportAutoCad_SaveDialog_Title,
                RestoreDirectory = true,
                OverwritePrompt = true
            };


            // Nothing is built or written unless the user confirms a file name. The dialog has
            // already asked about overwriting.
            if (fd.ShowDialog() == DialogResult.OK)
            {
                GeometryToFile(fd.FileName);
            }
        }

        private void GeometryToFile(string fileName)
        {
            using (DxfModel dxfModel = new DxfModel(DxfVersion.AutoCad2000))
            {
                DxfLayer roomsLayer = new DxfLayer("Gardavik_Rooms");
                dxfModel.Layers.Add(roomsLayer);


                //Pak de geometry van world builder
                var worldBuilder = WorldBuilderManager.Instance.FirstOrCreate(CurrentProjectVersion.Geometry);
                // The variant is set and parameters are synchronised before exporting, so the
                // geometry matches the current project version's active variant.
                worldBuilder.SetVariant(CurrentProjectVersion.CurrentVariant);
                worldBuilder.Synchronise(SyncType.ParametersOnly);

                //Maak een exporter
                Exporter exporter = new Exporter();
                //Exporter veld
                worldBuilder.Exporter(exporter);
                //Maak een block een vul deze met alle faces
                DxfBlock block = CreateGeometryBlock("Gardavik_Rooms_BLOCK", exporter.getProject());
                //Voeg block toe
                dxfModel.Blocks.Add(block);

                //Maak een entity aan die een instantie van de block voorstelt
                DxfEntityCollection entities = dxfModel.Entities;
                // The geometry lives in a block definition. Without this insert on the rooms
                // layer, nothing would appear in model space.
                DxfInsert dxfInsert = new DxfInsert
                {
                    Layer = roomsLayer,
                    Block = block
                };

                entities.Add(dxfInsert);

                // Writing happens inside the using block because the model is disposed on exit.
                WriteModelToFile(dxfModel, fileName);
            }
        }

        private void WriteModelToFile(DxfModel dxfModel, string fileName)
        {
            try
            {
                // The extension alone picks the format: ".dwg" in any case writes DWG, and
                // everything else writes DXF.
                if (String.Compare(Path.GetExtension(fileName), ".dwg", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    DwgWriter.Write(fileName, dxfModel);
                }
                else
                {
                    DxfWriter.Write(fileName, dxfModel, true);
                }

                Logger.NotifyUserFormat(ErrorKey.ExportAutoCad1, fileName);
            }
            catch (IOException ex)
            {
                // Only IOException is caught and reported to the user. Any other exception from
                // the writers propagates to the caller.
                Logger.NotifyUserFormat(ErrorKey.ExportAutoCad2, ex.Message);
            }
        }

        /// <summary>
        /// Creates the block and fills it with faces. Every block has an list of vertices 
        /// which is kept in the ModelObject class of every DataExchange object. For every
        /// block face add a Mesh build up by faces. First replicate/update all these points
        /// in the vertex-collection of the mesh. Finally add the mesh to the block.
        /// </summary>
        /// <param name="blockname">The blockname.</param>
        /// <param name="project">the cad model projetc from world builder</param>
        /// <returns></returns>
        private static DxfBlock CreateGeometryBlock(string blockname, ModelProject project)
        {
            DxfBlock block = new DxfBlock(blockname);

            foreach (ModelBuilding building in project.Buildings)
            {
                foreach (ModelCell cell in building.Cells)
                {
                    // Each cell (room) gets its own polyface mesh and vertex list, so vertices are
                    // only deduplicated within one room.
                    DxfPolyfaceMesh blockMesh = new DxfPolyfaceMesh();
                    List<DxfVertex3D> blockvertices = new List<DxfVertex3D>();

                    foreach (Polygon3d face in cell.Faces)
                    {
                        List<Vector3> pVertices = face.Outer.Points;

                        Color tmpColor = Color.White;
                        EntityColor color = EntityColor.CreateFrom(new ArgbColor(tmpColor.ToArgb()));

                        // Polygons with more than four points are triangulated. Triangles and
                        // quads go in as a single face.
                        if (pVertices.Count > 4)
                        {
                            if (!AddMeshFaceTriangulated(pVertices, color, ref blockvertices, ref blockMesh))
                            {
                                // This is reported once per failed face, so one room can produce
                                // several notices.
                                Logger.NotifyUserFormat(ErrorKey.ExportAutocad_NotAllFacesExported, cell.Number + " : " + cell.Name);
                            }
                        }
                        else
                        {
                            AddMeshFace(pVertices, color, ref blockvertices, ref blockMesh);
                        }
                        
                    }

                    // Vertices are added after all faces because faces only hold references to
                    // vertex objects. The mesh's vertex list must contain every vertex those faces
                    // use.
                    blockMesh.Vertices.AddRange(blockvertices);
                    block.Entities.Add(blockMesh);
                }
            }

            return block;
        }

        /// <summary>
        /// Adds one face that uses the polygon's points directly, in their given order. Points
        /// already in meshvertices are reused, so faces in the same cell share vertex objects.
        /// </summary>
        private static void AddMeshFace(IEnumerable<Vector3> vertices, EntityColor color, ref List<DxfVertex3D> meshvertices, ref DxfPolyfaceMesh mesh)
        {
            //Zet eerst de points in deze De
            List<DxfVertex3D> vertex3ds = new List<DxfVertex3D>();

            foreach (var vertex in vertices)
            {
                vertex3ds.Add(FindOrCreateDxfVertex3D(vertex, ref meshvertices));
            }

            //Voeg een face toe aan de mesh
            mesh.Faces.Add(new DxfMeshFace(color, vertex3ds.ToArray()));
        }

        /// <summary>
        /// Splits a polygon with more than four points into triangles and adds them to the mesh.
        /// Returns false if triangulation throws. Triangles added before the exception stay in the
        /// mesh, so the face can end up partly exported.
        /// </summary>
        private static bool AddMeshFaceTriangulated(IList<Vector3> vertices, EntityColor color, ref List<DxfVertex3D> meshvertices, ref DxfPolyfaceMesh mesh )
        {
            #region triangulations;
            //Nu wordt iedere polygoon met meer dan 4 punten getrangulariseerd. Winderviewer snapt dat blijkbaar niet anders. Daarom hierdoor gefixed.
            Vertex pNormalVector = GetNormalOfPolygon(vertices); //Haal eerst de normaalvector van het polygoon op ivm standpunt voor triangulering

            // Projecting onto the plane that drops the dominant normal axis keeps the 2D outline
            // from collapsing. A wall in the XZ plane has a normal mostly along Y, so it is
            // triangulated in X/Z.
            var maxVertexPoint = DetermineMaxVertexPoint(pNormalVector);    //Bepaald welk punt de grootste normaalvector heeft
            
            // There is a single contour, the outer ring, so holes are never passed to the
            // triangulator.
            IList<Point2D>[] points = { GetPoints(vertices, maxVertexPoint) };  //Bereken de punten op het vlak afhankelijk van welke normaalvector het grootste is
            
            //Voer nu de triangularisatie uit 
            List<Triangulator2D.Triangle> trianles = new List<Triangulator2D.Triangle>();
            List<Point2D> trivertices = new List<Point2D>();
            
            //Zet het verhaal in een try/catch ivm fouten tijdens de triangularisatie
            try
            {
                // Triangle indices I0..I2 refer to positions in the input point list. That lets
                // them index the original 3D vertices directly, because GetPoints keeps their
                // order.
                Triangulator2D.Triangulate(points, trianles, trivertices);

                foreach (Triangulator2D.Triangle triangle in trianles)
                {
                    //Zet eerst de points in deze De (in 3d)
                    DxfVertex3D da = FindOrCreateDxfVertex3D(vertices[triangle.I0], ref meshvertices);
                    // vertices[...] is the metre-based input, and FindOrCreateDxfVertex3D converts
                    // it to millimetres.
                    DxfVertex3D dB = FindOrCreateDxfVertex3D(vertices[triangle.I1], ref meshvertices);
                    DxfVertex3D dC = FindOrCreateDxfVertex3D(vertices[triangle.I2], ref meshvertices);
                    DxfMeshFace dTriangle = new DxfMeshFace(color, da, dB, dC);

                    //Voeg een face toe aan de mesh
                    mesh.Faces.Add(dTriangle);
                }
            }
            catch(Exception)
            {
                //geef aan dat de facae niet afgemaakt kon worden
                return false;
            }
            #endregion
            //Alles ging goed 
            return true;
        }
        
        /// <summary>
        /// Finds the or creates a DxfVertex3D. Checks if already there 
        /// there is a vertex which shares the exact same values. This way
        /// it prevents a vertex to be dublicated.
        /// </summary>
        /// <param name="vertex">The vertex.</param>
        /// <param name="vertices">The vertices.</param>
        /// <returns></returns>
        private static DxfVertex3D FindOrCreateDxfVertex3D(Vector3 vertex, ref List<DxfVertex3D> vertices)
        {
            // This is a linear search over every vertex already in the cell, so the cost grows
            // quadratically with the number of points per cell.
            foreach (DxfVertex3D meshVertex in vertices)
            {
                if (DxfVertex3DEqualsVertex(meshVertex, vertex))
                {
                    return meshVertex;
                }
            }

            // Model coordinates are in metres and the drawing is in millimetres, so 1.5 m becomes
            // 1500.
            DxfVertex3D newVertex = new DxfVertex3D(vertex.x * MetersToMillimeters, vertex.y * MetersToMillimeters, vertex.z * MetersToMillimeters);
            vertices.Add(newVertex);
            return newVertex;
        }

        private static bool DxfVertex3DEqualsVertex(DxfVertex3D v1, Vector3 v2)
        {
            // The stored DXF vertex is in millimetres, so the incoming point is scaled the same
            // way before comparing.
            return NearlyEqual(v1.X, v2.x * MetersToMillimeters, VerySmallDouble) &&
                NearlyEqual(v1.Y, v2.y * MetersToMillimeters, VerySmallDouble) &&
                NearlyEqual(v1.Z, v2.z * MetersToMillimeters, VerySmallDouble);
        }



        /// <summary>
        /// Determines the normal of a polygon by calculating all averages
        /// of the normalvectors of al polygons. First normal is the average 
        /// of the normal of (v0,v1,v2); second of normal of (v1,v2,v3); till 
        /// le last point with (vn,v1,v2).
        /// </summary>
        /// <param name="vertices">The vertices.</param>
        /// <returns></returns>
        private static Vertex GetNormalOfPolygon(IList<Vector3> vertices)
        {
            // This is Newell's method. Each edge adds to the sum, and the result is neither
            // averaged nor normalised, so its length is twice the polygon area. For the square
            // (0,0,0),(1,0,0),(1,1,0),(0,1,0) the result is (0,0,2). Reversing the winding flips
            // the sign.
            Vertex pNormal = new Vertex() { X = 0, Y = 0, Z = 0 };

            /*De normaal van een polygoon is het gemiddelde van de normaalvectoren van al zijn triangles.*/
            for (int i = 0; i < vertices.Count; i++)
            {
                Vector3 firstVertex = vertices[i];
                // The modulo closes the ring by pairing the last point with the first.
                Vector3 secondVertex = vertices[(i + 1) % vertices.Count];

                pNormal.X += (firstVertex.y - secondVertex.y) * (firstVertex.z + secondVertex.z);
                pNormal.Y += (firstVertex.z - secondVertex.z) * (firstVertex.x + secondVertex.x);
                pNormal.Z += (firstVertex.x - secondVertex.x) * (firstVertex.y + secondVertex.y);

            }
            return pNormal;
        }

        /// <summary>
        /// Gets the points needed for Triangulator2d.Triangulate. First 
        /// convert all polygon points to a 2d point plane. X and Y into 
        /// X and Z for example. This depending on the normalvalue of the 
        /// polygon.
        /// </summary>
        /// <param name="vertices">The vertices.</param>
        /// <param name="vertexPointAxis">The highest normalvalue axis</param>
        /// <returns></returns>
        private static Point2D[] GetPoints(IEnumerable<Vector3> vertices, VertexPointAxis vertexPointAxis)
        {
            List<Point2D> points = new List<Point2D>();
            // The projection keeps the input point order, which the triangle indices depend on.
            switch (vertexPointAxis)
            {
                case VertexPointAxis.X:
                    points.AddRange(vertices.Select(vertex => new Point2D(vertex.y, vertex.z)));
                    break;
                case VertexPointAxis.Y:
                    points.AddRange(vertices.Select(vertex => new Point2D(vertex.x, vertex.z)));
                    break;
                case VertexPointAxis.Z:
                    points.AddRange(vertices.Select(vertex => new Point2D(vertex.x, vertex.y)));
                    break;
            }
           return points.ToArray();
        }

        /// <summary>
        /// Determines the selected normalvalue axis. Of wich first (v(x), v(y), v(z))
        /// the highest is choosen. When v(x) has the highest normalvalue X will be 
        /// returned.
        /// </summary>
        /// <param name="vertex">The vertex.</param>
        /// <returns></returns>
        private static VertexPointAxis DetermineMaxVertexPoint(Vertex vertex) 
        {
            /*Punt van de plane waarin het polygoon zal worden opgeschaald (nodig voor de triangularisatie)*/
            vertex.X = Math.Abs(vertex.X);
            vertex.Y = Math.Abs(vertex.Y);
            vertex.Z = Math.Abs(vertex.Z);

            // Components are compared by absolute value. On ties X wins over Y and Y over Z, so a
            // zero normal from a degenerate polygon gives X.
            VertexPointAxis vertexPointAxis = vertex.X >= vertex.Y ? VertexPointAxis.X : VertexPointAxis.Y;

            if (vertexPointAxis == VertexPointAxis.X)
            {
                vertexPointAxis = vertex.X >= vertex.Z ? VertexPointAxis.X : VertexPointAxis.Z;
            }
            else
            {
                vertexPointAxis = vertex.Y >= vertex.Z ? VertexPointAxis.Y : VertexPointAxis.Z;
            }
            return vertexPointAxis;
        }

        /// <summary>
        /// Alternative to the == operator on doubles that works for some rounded off (decimal/0) doubles
        /// </summary>
        public static bool NearlyEqual(double a, double b, double epsilon)
        {
            // With epsilon = VerySmallDouble, the relative test diff/(|a|+|b|) < 1e-299 only
            // passes for values that are equal or differ in the last bits of tiny numbers. In
            // practice vertex matching is exact equality.
            double absA = Math.Abs(a);
            double absB = Math.Abs(b);
            double diff = Math.Abs(a - b);

            if (a == b)
            {
                // shortcut / exact equal
                return true;
            }

            // Near zero a relative error is meaningless: comparing 0 with 1e-300 would give a
            // ratio of 1. In that case an absolute threshold of epsilon * VerySmallDouble is used
            // instead.
            if (a == 0 || b == 0 || diff < VerySmallDouble)
            {
                // a or b is zero or both are extremely close to it (means rounding blackouts occur)
                // relative error is less meaningful here
                double defaultRounding = epsilon * VerySmallDouble;
                return diff < defaultRounding;
            }

            // use relative error
            return diff / (absA + absB) < epsilon;
        }
    }
}
