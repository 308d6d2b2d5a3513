using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
	/// <summary>
	/// Domain class describing 3D model of the project.
	/// </summary>
	[Serializable]
	public class Geometry : DomainObject
	{
		#region Properties

		/// <summary>
		/// Project.
		/// </summary>
		private readonly DomainProperty<ProjectVersion> _project;
		
		/// <summary>
		/// Project.
		/// </summary>
		public virtual ProjectVersion Project
		{
			get => _project.Value;
			set => _project.Value = value;
		}

		/// <summary>
		/// Cells.
		/// </summary>
		private readonly DomainProperty<IAssociationCollection<Cell>> _cells =
			new DomainProperty<IAssociationCollection<Cell>>("Cells", isCompositeRelation: true);

		/// <summary>
		/// Cells collection.
		/// </summary>
		public virtual IAssociationCollection<Cell> Cells
		{
			get => _cells.Value;
			set => _cells.Value = value;
		}
		
		/// <summary>
		/// Reference point.
		/// </summary>
		private readonly DomainProperty<GeodeticPoint> _referencePoint =
			new DomainProperty<GeodeticPoint>("ReferencePoint", isCompositeRelation: true);

		/// <summary>
		/// Reference point.
		/// </summary>
		public virtual GeodeticPoint ReferencePoint
		{
			get => _referencePoint.Value;
			set => _referencePoint.Value = value;
		}
		
		/// <summary>
		/// Vertices.
		/// </summary>
		private readonly DomainProperty<IAssociationCollection<Vertex>> _vertices =
			new DomainProperty<IAssociationCollection<Vertex>>("Vertices", isCompositeRelation: true);

		/// <summary>
		/// Vertex collection.
		/// </summary>
		public virtual IAssociationCollection<Vertex> Vertices
		{
			get => _vertices.Value;
			set => _vertices.Value = value;
		}
		
		/// <summary>
		/// Shading faces.
		/// </summary>
		private readonly DomainProperty<IAssociationCollection<ShadingFace>> _shadingFaces =
			new DomainProperty<IAssociationCollection<ShadingFace>>("ShadingFaces", isCompositeRelation: true);

		/// <summary>
		/// Shading faces.
		/// </summary>
		public virtual IAssociationCollection<ShadingFace> ShadingFaces
		{
			get => _shadingFaces.Value;
			set => _shadingFaces.Value = value;
		}
		
		/// <summary>
		/// PvPanels.
		/// </summary>
		private readonly DomainProperty<IAssociationCollection<PvPanel>> _pvPanels =
			new DomainProperty<IAssociationCollection<PvPanel>>("PvPanels", isCompositeRelation: true);

		/// <summary>
		/// Pv panels.
		/// </summary>
		public virtual IAssociationCollection<PvPanel> PvPanels
		{
			get => _pvPanels.Value;
			set => _pvPanels.Value = value;
		}
		
		/// <summary>
		/// ComfortPoints.
		/// </summary>
		private readonly DomainProperty<IAssociationCollection<ComfortPoint>> _comfortpoints =
			new DomainProperty<IAssociationCollection<ComfortPoint>>("ComfortPoints", isCompositeRelation: true);

		/// <summary>
		/// ComfortPoints.
		/// </summary>
		public virtual IAssociationCollection<ComfortPoint> ComfortPoints
		{
			get => _comfortpoints.Value;
			set => _comfortpoints.Value = value;
		}
		
		/// <summary>
		/// ImageList.
		/// </summary>
		private readonly DomainProperty<IAssociationCollection<Image3D>> _image3DList =
			new DomainProperty<IAssociationCollection<Image3D>>("Image3DList", isCompositeRelation: true);

		/// <summary>
		/// ImageList.
		/// </summary>
		public virtual IAssociationCollection<Image3D> Image3DList
		{
			get => _image3DList.Value;
			set => _image3DList.Value = value;
		}

		/// <summary>
		/// LayerObjects.
		/// </summary>
		private readonly DomainProperty<IAssociationCollection<LayerObject>> _layerObjects =
			new DomainProperty<IAssociationCollection<LayerObject>>("LayerObjects", isCompositeRelation: true);

		/// <summary>
		/// LayerObjects.
		/// </summary>
		public virtual IAssociationCollection<LayerObject> LayerObjects
		{
			get => _layerObjects.Value;
			set => _layerObjects.Value = value;
		}

		/// <summary>
		/// Default North orientation.
		/// </summary>
		private readonly DomainProperty<OrientationAngle> _northOrientation =
			new DomainProperty<OrientationAngle>("NorthOrientation", isCompositeRelation: false, defaultvalue: 0);
		
		/// <summary>
		/// Default North orientation.
		/// </summary>
		public virtual OrientationAngle NorthOrientation
		{
			get => _northOrientation.Value;
			set => _northOrientation.Value = value;
		}

		/// <summary>
		/// Default height of ground level.
		/// </summary>
		public static readonly LengthInMeter DefaultGroundLevelHeight = 0;

		/// <summary>
		/// Ground level height.
		/// </summary>
		private readonly DomainProperty<LengthInMeter> _groundLevelHeight =
			new DomainProperty<LengthInMeter>("GroundLevelHeight", isCompositeRelation: false, defaultvalue: DefaultGroundLevelHeight);

		/// <summary>
		/// Ground level height.
		/// </summary>
		public virtual LengthInMeter GroundLevelHeight
		{
			get => _groundLevelHeight.Value;
			set => _groundLevelHeight.Value = value;
		}

		/// <inheritdoc />
		public override void LoadPropertiesWithCompositionRelation()
		{
			TreeLoader.LoadItemPropertiesWithCompositionRelation(Vertices);
			base.LoadPropertiesWithCompositionRelation();
		}
		
		/// <summary>
		/// Last modified DTM information.
		/// </summary>
		private readonly DomainProperty<LastModifiedDateInfo> _lastModifiedDateInfo =
			new DomainProperty<LastModifiedDateInfo>("LastModifiedDateInfo", isCompositeRelation: true);

		/// <summary>
		/// Last modified DTM information.
		/// </summary>
		public virtual LastModifiedDateInfo LastModifiedDateInfo
		{
			get => _lastModifiedDateInfo.Value;
			set => _lastModifiedDateInfo.Value = value;
		}

		private double _sinNorthOrientation;

		/// <summary>
		/// Sin of North orientation value.
		/// </summary>
		public virtual double SinNorthOrientation
		{
			get
			{
				// Sine and cosine are recomputed from NorthOrientation on every read, so they
				// never lag a change to the angle.
				RecalculateDerivedPropertiesOfNorthOrientation();
				return _sinNorthOrientation;
			}

			protected set => _sinNorthOrientation = value;
		}

		private double _cosNorthOrientation;

		/// <summary>
		/// Cos of North orientation value.
		/// </summary>
		public virtual double CosNorthOrientation
		{
			get
			{
				RecalculateDerivedPropertiesOfNorthOrientation();
				return _cosNorthOrientation;
			}
			
			protected set => _cosNorthOrientation = value;
		}

		private const double DegToRad = Math.PI / 180.0;

		/// <summary>
		/// Converts degrees to radians before the trig calls; for example 90 degrees gives sin 1
		/// and cos about 0.
		/// </summary>
		private void RecalculateDerivedPropertiesOfNorthOrientation()
		{
			SinNorthOrientation = Math.Sin(NorthOrientation.Value * DegToRad);
			CosNorthOrientation = Math.Cos(NorthOrientation.Value * DegToRad);
		}
		
		#endregion
		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public Geometry()
		{
			_project = new DomainProperty<ProjectVersion>("Project", isCompositeRelation: false);
		}
		
		/// <summary>
		/// Custom constructor.
		/// </summary>
		public Geometry(ProjectVersion project)
		{
			_project = new DomainProperty<ProjectVersion>("Project", isCompositeRelation: false, defaultvalue: project);
		}
		
		#endregion
		#region Public methods

		/// <summary>
		/// Adds cell.
		/// </summary>
		public virtual void AddCell(Cell cell)
		{
			// The room is created and added to the project before the cell joins Cells.
			CreateRoom(cell);
			Cells.Add(cell);
		}

		/// <summary>
		/// Builds a room for the cell, numbers its name against the existing project rooms, applies
		/// the project's default templates, then registers it with the project.
		/// </summary>
		private void CreateRoom(Cell cell)
		{
			var room = new Room(cell);
			// Naming happens before the room is added, so the numbering is checked only against
			// rooms already in the project.
			room.SetNumberedName(typeof(Room), Project.Rooms);
			SetDefaultTemplates(room);
			Project.Rooms.Add(room);
		}

		private void SetDefaultTemplates(Room room)
		{
			Project.SetDefaultTemplates(room);
		}

		/// <summary>
		/// Removes cell.
		/// </summary>
		public virtual void RemoveCell(Cell cell)
		{
			if (cell == null) throw new ArgumentNullException(nameof(cell));

			// The cell's room is removed from the project first, while the cell still refers to
			// it, before the cell is cleared.
			Project.Rooms.Remove(cell.Room);

			Cells.Remove(cell);
			// Clearing runs after removal from Cells, so the cell is already gone from the
			// collection when its own references are released.
			cell.Clear();
		}

		/// <summary>
		/// Finds vertex in <see cref="Vertices"/> collection.
		/// </summary>
		/// <param name="vertex"> The vertex. </param>
		/// <returns> The vertex from the collection or <c> null </c> if collection does not contain such vertex. </returns>
		public virtual Vertex FindVertexByXYZ(Vertex vertex)
		{
			// Uses the Vertex equality operator, which matches within a 1 mm tolerance, so this
			// returns a nearby stored vertex and not only the same instance.
			return Vertices.FirstOrDefault(p => p == vertex);
		}

		/// <summary>
		/// Clears geometry model.
		/// </summary>
		public virtual void ClearGeometryModel()
		{
			// Comfort points are cleared directly; shading faces, panels and cells go through
			// their Remove methods so that each one is also cleared.
			ComfortPoints.Clear();
			while (ShadingFaces.Any()) RemoveShadingFace(ShadingFaces.First());
			while (PvPanels.Any()) RemovePvPanel(PvPanels.First());

			while (Cells.Any()) RemoveCell(Cells.First());
			while (Project.Buildings.Any()) Project.Buildings.Remove(Project.Buildings.First());
		}

		/// <summary>
		/// Create <see cref="ShadingFace"/> based on list of vertices.
		/// </summary>
		/// <param name="vertices"> Vertices. </param>
		/// <returns>New <see cref="ShadingFace"/>.</returns>
		public virtual ShadingFace CreateShadingFace(IList<Vertex> vertices)
		{
			// ThisOrProxy is passed so the new face refers to the same object that callers use,
			// not the bare instance.
			var item = new ShadingFace((Geometry)ThisOrProxy, vertices);
			ShadingFaces.Add(item);
			return item;
		}

		/// <summary>
		/// Create <see cref="ShadingFace"/> based on list of vertices.
		/// </summary>
		/// <param name="vertices"> Vertices. </param>
		/// <param name="attachedToFace"> Face connected with this shading. </param>
		/// <returns>New <see cref="ShadingFace"/>.</returns>
		public virtual ShadingFace CreateShadingFace(IList<Vertex> vertices, CellFace attachedToFace)
		{
			var item = new ShadingFace((Geometry)ThisOrProxy, vertices, attachedToFace);
			ShadingFaces.Add(item);
			return item;
		}

		/// <summary>
		/// Removes shading face object.
		/// </summary>
		/// <param name="shadingFace">The shading face.</param>
		public virtual void RemoveShadingFace(ShadingFace shadingFace)
		{
			if (shadingFace == null) throw new ArgumentNullException(nameof(shadingFace));
			ShadingFaces.Remove(shadingFace);
			shadingFace.Clear();
		}

		/// <summary>
		/// Create <see cref="PvPanel"/> based on list of vertices.
		/// </summary>
		/// <param name="vertices"> Vertices. </param>
		/// <returns>New <see cref="PvPanel"/>.</returns>
		public virtual PvPanel CreatePvPanel(IList<Vertex> vertices)
		{
			var item = new PvPanel((Geometry)ThisOrProxy, vertices);
			PvPanels.Add(item);
			return item;
		}

		/// <summary>
		/// Removes <see cref="PvPanel"/> from the geometry model.
		/// </summary>
		/// <param name="pvPanel"> The pv panel. </param>
		/// <exception cref="System.ArgumentNullException">Throws if <paramref name="pvPanel"/> argument is null.</exception>
		public virtual void RemovePvPanel(PvPanel pvPanel)
		{
			if (pvPanel == null) throw new ArgumentNullException(nameof(pvPanel));
			PvPanels.Remove(pvPanel);
			pvPanel.Clear();
		}

		/// <summary>
		/// Creates new comfort point.
		/// </summary>
		public virtual ComfortPoint CreateComfortPoint(Cell cell, double x, double y, double z)
		{
			var comfortPoint = new ComfortPoint(CreateUniqueComfortPointsNumber(), cell, x, y, z);
			ComfortPoints.Add(comfortPoint);
			return comfortPoint;
		}
		
		#endregion

		#region Utility methods

		/// <summary>
		/// Returns one more than the highest number in use, or 1 when the list is empty; numbers 1,
		/// 2 and 5 give 6, and gaps are never reused.
		/// </summary>
		private int CreateUniqueComfortPointsNumber()
		{
			// Numbers are based on the current maximum, so removing the highest point lets its
			// number be handed out again.
			return ComfortPoints.Any() ? ComfortPoints.Max(p => p.Number) + 1 : 1;
		}

		#endregion
	}
}
