/*
 * Reads a DXF or DWG file into an AcDrawing, then either marks the drawing up for preview or turns
 * its building layers into a project model. For preview, PrepareForPreview processes the drawing,
 * hides every entity, and re-shows room outlines in blue and import errors in colours set by
 * severity. For import, ModelToImporter processes each ordered building layer with the drawing's
 * grid length, stacks the repetitions of each layer along Z, and builds one ModelCell per room per
 * repetition from floor, ceiling, side walls and child faces. ImporterToGeometry then hands the
 * resulting Importer to a WorldBuilder tied to the target geometry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DataExchangeClr;
using Gardavik.Elements.ExternalSystems.AutoCad.ImportModel;
using Gardavik.Elements.ExternalSystems.Shared3D;
using Gardavik.Elements.ExternalSystems.WorldBuilder;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using WW.Cad.IO;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Cad.Model.Tables;
using WW.Math;
using Vector3D = Gardavik.Elements.ExternalSystems.Shared3D.Vector3D;

namespace Gardavik.Elements.ExternalSystems.AutoCad
{
	public class ImportAgent
	{
		/// <summary>
		/// The reader is chosen by extension, ignoring case. Any other extension leaves the model
		/// null.
		/// </summary>
		public AcDrawing OpenFile(string filename)
		{
			DxfModel dxfModel = null;

			try
			{
				// FileShare.ReadWrite lets the file open even while another process holds it open
				// for writing.
				using (var stream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
				{
					switch (Path.GetExtension(filename).ToUpper())
					{
						case ".DXF":
							dxfModel = DxfReader.Read(stream);

							break;

						case ".DWG":
							dxfModel = DwgReader.Read(stream);

							break;
					}
				}

				// Only an unsupported extension or a reader returning null gets here.
				if (dxfModel == null)
				{
					throw new FileLoadException(AutoCadImport.OpenFile_UnableToReadFile, filename);
				}
			}
			catch (Exception e)
			{
				// This catch also wraps the exception thrown just above, so callers always see
				// UnableToOpenFile, with the cause as the inner exception.
				throw new FileLoadException(AutoCadImport.OpenFile_UnableToOpenFile, filename, e);
			}

			return new AcDrawing(dxfModel);
		}

		/// <summary>
		/// Wraps drawing.Process between a 0% and a 100% progress event and returns its result
		/// unchanged. It raises the event directly, not through OnUpdateProgress.
		/// </summary>
		public int ProcessDrawing(AcDrawing drawing)
		{
			UpdateProgress?.Invoke(this, new ProgressEventArgs(AutoCadImport.ProcessDrawing, 0));

			var result = drawing.Process();

			UpdateProgress?.Invoke(this, new ProgressEventArgs(AutoCadImport.ProcessDrawing, 100));

			return result;
		}

		/// <summary>
		/// Hides every entity first, so that afterwards only the room outlines and error markers
		/// added per building layer are visible.
		/// </summary>
		public void PrepareForPreview(AcDrawing autocadDrawing)
		{
			autocadDrawing.Process();

			foreach (var layerEntity in autocadDrawing.AcModel.Entities)
			{
				layerEntity.Visible = false;
			}

			foreach (var acDrawingLayer in autocadDrawing.GetOrderedBuildingLayers())
			{
				foreach (var acRoom in acDrawingLayer.Rooms)
				{
					AddToPreview(acDrawingLayer.DxfLayer, acRoom);
				}

				foreach (var acImportError in acDrawingLayer.Errors)
				{
					AddToPreview(acDrawingLayer.DxfLayer, acImportError);
				}
			}
		}

		/// <summary>
		/// Each edge runs from vertex i to vertex i+1, and the last edge closes back to vertex 0;
		/// for example, 4 vertices give edges 0-1, 1-2, 2-3 and 3-0. The label and child faces are
		/// restyled inside the edge loop, so this repeats once per edge with the same outcome.
		/// </summary>
		private void AddToPreview(DxfLayer resultLayer, AcRoom acRoom)
		{
			var color = EntityColors.Blue;

			for (var i = 0; i < acRoom.Cell.Vectors.Count; i++)
			{
				var vectorA = acRoom.Cell.Vectors[i];
				var vectorB = i < acRoom.Cell.Count - 1 ? acRoom.Cell.Vectors[i + 1] : acRoom.Cell.Vectors[0];

				var line1 = new DxfLine(new Point2D(vectorA.X, vectorA.Y), new Point2D(vectorB.X, vectorB.Y))
				{
					Color = color, Visible = true, Layer = resultLayer
				};
				resultLayer.Model.Entities.Add(line1);

				// Only labels with non-empty text are shown, and plain DxfText labels get
				// thickness 5.
				if (acRoom.Text != null && acRoom.Text.Text != string.Empty)
				{
					acRoom.Text.source.Color = color;

					if (acRoom.Text.source is DxfText dxfText)
					{
						dxfText.Thickness = 5;
					}

					acRoom.Text.source.Visible = true;
				}

				foreach (var childFace in acRoom.ChildFaces)
				{
					childFace.Source.Color = color;
					childFace.Source.Visible = true;
				}
			}
		}

		/// <summary>
		/// When the error has its own entity, that entity takes the severity colour, and the added
		/// markers switch to warning orange with a circle radius of 100 instead of 200. A line
		/// error draws the segment at weight 100 plus a circle at each end. If there was no entity,
		/// the drawn line is stored as the error's entity.
		/// </summary>
		private void AddToPreview(DxfLayer dxfLayer, AcImportError error)
		{
			var color = GetEntityErrorColor(AcImportErrorTypeSettings.SettingsByType(error.Error).Severity);

			var red = 200;
			if (error.Entity != null)
			{
				error.Entity.Color = color;
				error.Entity.Visible = true;
				color = GetEntityErrorColor(AcImportErrorSeverity.Warning);
				red /= 2;
			}

			if (error.Line != null)
			{
				var errorLine = new DxfLine(color, new Point2D(error.Line.V1.X, error.Line.V1.Y),
					new Point2D(error.Line.V2.X, error.Line.V2.Y)) { Layer = dxfLayer, LineWeight = 100 };
				var errorCircle1 = new DxfCircle(color, new Point2D(error.Line.V1.X, error.Line.V1.Y), red) { Layer = dxfLayer };
				var errorCircle2 = new DxfCircle(color, new Point2D(error.Line.V2.X, error.Line.V2.Y), red) { Layer = dxfLayer };

				dxfLayer.Model.Entities.Add(errorLine);
				dxfLayer.Model.Entities.Add(errorCircle1);
				dxfLayer.Model.Entities.Add(errorCircle2);

				if (error.Entity == null)
				{
					error.Entity = errorLine;
				}
			}
		}

		/// <summary>
		/// Error maps to red, Warning to orange, and any other severity to white.
		/// </summary>
		private static EntityColor GetEntityErrorColor(AcImportErrorSeverity severity)
		{
			if (severity == AcImportErrorSeverity.Error)
			{
				return EntityColors.Red;
			}

			return severity == AcImportErrorSeverity.Warning ? EntityColors.Orange : EntityColors.White;
		}

		/// <summary>
		/// The first pass processes every layer and counts rooms × NumberOfBuildingLayers, which
		/// gives the progress total. The second pass stacks the repetitions: a layer of height 300
		/// repeated twice, followed by a layer of height 250, spans 0–300, 300–600 and 600–850.
		/// Progress is currentCell/nrCells rounded; for example, 3 of 8 gives 37.5, which rounds to
		/// 38.
		/// </summary>
		public Importer ModelToImporter(AcDrawing autocadDrawing)
		{
			int nrCells = 0;
			var currentCell = 0;

			foreach (var layer in autocadDrawing.GetOrderedBuildingLayers())
			{
				layer.Process(autocadDrawing.GridLength);
				nrCells += layer.Rooms.Count * layer.NumberOfBuildingLayers;
			}

			var model = new ModelProject();
			var building = new ModelBuilding();
			model.Buildings.Add(building);

			var startZ = 0;

			foreach (var layer in autocadDrawing.GetOrderedBuildingLayers())
			{
				for (var nrBuildingLayer = 0; nrBuildingLayer < layer.NumberOfBuildingLayers; nrBuildingLayer++)
				{
					var thisStartZ = startZ;
					startZ += layer.LayerHeight;
					var thisEndZ = startZ;
					foreach (var acRoom in layer.Rooms)
					{
						++currentCell;
						var cell = ImportRoom(acRoom, currentCell, thisStartZ, thisEndZ, autocadDrawing.Center, autocadDrawing.UnitConversionFactor);

						building.Cells.Add(cell);
						DoUpdateProgress(Properties.Resources.CreatingRooms,(int) Math.Round((double)currentCell/nrCells*100));
					}
				}
			}

			DoUpdateProgress(Properties.Resources.GeneratingBuildingParts, 100);

			var importer = new Importer();
			importer.setProject(model);
			return importer;
		}

		public event EventHandler<ProgressEventArgs> UpdateProgress;

		private void DoUpdateProgress(string caption, int percentage)
		{
			OnUpdateProgress(new ProgressEventArgs(caption,percentage));
		}

		/// <summary>
		/// This is a virtual hook, so subclasses can observe or replace how DoUpdateProgress raises
		/// the event.
		/// </summary>
		protected virtual void OnUpdateProgress(ProgressEventArgs e)
		{
			UpdateProgress?.Invoke(this, e);
		}

		/// <summary>
		/// If FirstOrCreate returns null, nothing is imported. Otherwise the variant is set before
		/// the import runs.
		/// </summary>
		public void ImporterToGeometry(Importer importer, Geometry gardavikGeometry, Variant variant)
		{
			var wb = WorldBuilderManager.Instance.FirstOrCreate(gardavikGeometry);
			wb?.SetVariant(variant);

			if (wb == null) return;
			wb.Importer(importer);
		}

		/// <summary>
		/// An empty room number falls back to the running cell index written in invariant culture,
		/// for example "7".
		/// </summary>
		private static ModelCell ImportRoom(AcRoom acRoom, int nrroom, int startZ, int endZ, Vector3D center, double conversionFactor)
		{
			var strCellNumber = acRoom.RoomNumber;
			if (strCellNumber.Length == 0)
			{
				strCellNumber = nrroom.ToString(CultureInfo.InvariantCulture);
			}

			var cell = new ModelCell
			{
				Name = acRoom.RoomName,
				Number = strCellNumber,
				Faces = CreateFaces(acRoom, startZ, endZ, center, conversionFactor)
			};

			return cell;
		}

		/// <summary>
		/// X and Y are shifted by the drawing centre and then scaled, and Z is scaled too. For
		/// example, vertex (1200, 800) with centre (1000, 500) and factor 0.001 becomes (0.2, 0.3).
		/// Each edge yields a four-point side wall, and the bottom and top caps close the prism.
		/// </summary>
		private static List<Polygon3d> CreateFaces(AcRoom acRoom, int startZ, int endZ, Vector3D center, double conversionFactor)
		{
			var faces = new List<Polygon3d>();
			var cellVectors = acRoom.Cell.Vectors;

			var polygonStartZ = new Polygon3d();
			var polygonEndZ = new Polygon3d();

			for (var i = 0; i < cellVectors.Count; i++)
			{
				var endr = i < cellVectors.Count - 1 ? (i + 1) : 0;

				var cellVectorA = cellVectors[i];
				var cellVectorB = cellVectors[endr];

				var vectorAstart = new Vector3((cellVectorA.X - center.X) * conversionFactor, (cellVectorA.Y - center.Y) * conversionFactor, startZ * conversionFactor);
				var vectorBstart = new Vector3((cellVectorB.X - center.X) * conversionFactor, (cellVectorB.Y - center.Y) * conversionFactor, startZ * conversionFactor);

				var vectorAend = new Vector3((cellVectorA.X - center.X) * conversionFactor, (cellVectorA.Y - center.Y) * conversionFactor, endZ * conversionFactor);
				var vectorBend = new Vector3((cellVectorB.X - center.X) * conversionFactor, (cellVectorB.Y - center.Y) * conversionFactor, endZ * conversionFactor);

				polygonStartZ.Outer.Points.Add(vectorAstart);
				polygonEndZ.Outer.Points.Add(vectorAend);

				var sidewall = new Polygon3d();

				//the order of these vertices is weird but this is 
				//the order they need to be in to make only one manifold surface
				sidewall.Outer.Points.AddRange(new List<Vector3> { vectorAstart, vectorAend, vectorBend, vectorBstart });

				foreach (var acChildFace in acRoom.ChildFaces)
				{
					// A child face attaches only to the edge whose base line matches exactly in
					// the same direction, V1 to V2.
					if(cellVectorA == acChildFace.BaseLine.V1 && cellVectorB == acChildFace.BaseLine.V2)
					{
						var childface = CreateChildFace(acChildFace, startZ, endZ, center, conversionFactor);

						faces.Add(childface);

						// Added with reversed winding, the child face's outline becomes a hole in
						// the side wall.
						var reversedPoints = childface.Outer.Points.AsEnumerable().Reverse().ToList();
						sidewall.Inners.Add(new Polygon3dRing { Points = reversedPoints });
					}
				}

				faces.Add(sidewall);
			}

			// Reversing the top cap gives it the opposite winding to the bottom cap.
			polygonEndZ.Outer.Points.Reverse();
			faces.Add(polygonStartZ);
			faces.Add(polygonEndZ);

			return faces;
		}

		/// <summary>
		/// Each vertex Z is offset by startZ and capped at endZ before scaling. With startZ 300 and
		/// endZ 600, a vertex Z of 100 gives 400, while 350 gives 650 and is capped to 600. Any
		/// type not listed leaves the default construction.
		/// </summary>
		private static Polygon3d CreateChildFace(AcChildFace childFace, int startZ , int endZ, Vector3D center, double conversionFactor)
		{  
			var polygon = new Polygon3d();

			foreach (var acVector in childFace.AcVertices)
			{
				var z = ((acVector.Z + startZ) < (endZ)) ? (acVector.Z + startZ) * conversionFactor : endZ * conversionFactor;
				var vector = new Vector3((acVector.X - center.X) * conversionFactor, (acVector.Y - center.Y) * conversionFactor, z);
				polygon.Outer.Points.Add(vector);
			}

			switch(childFace.ChildFaceType)
			{
				case BuildingPartType.Wall:
					polygon.Outer.Construction = Polygon3dRing.ConstructionType.Wall;
					break;
				case BuildingPartType.FlatRoof: case BuildingPartType.SlopingRoof:
					polygon.Outer.Construction = Polygon3dRing.ConstructionType.Roof;
					break;
				case BuildingPartType.Floor:
					polygon.Outer.Construction = Polygon3dRing.ConstructionType.Floor;
					break;
			}

			return polygon;
		}
	}
}
