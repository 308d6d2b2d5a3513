/*
 * A point of the model with X, Y and Z in metres, linked to the VertexNode objects that use it.
 * VertexNode's setter calls AddNode and RemoveNode here, and when the last node leaves, the vertex
 * drops itself from Geometry.Vertices. Equality is positional within 1 mm, and ==, != and
 * Geometry.FindVertexByXYZ all go through it. A coordinate change flags each cell face using this
 * vertex for orientation and slope recalculation.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
	/// <summary>
	/// Build model geometry vertex.
	/// </summary>
	[Serializable]
	public class Vertex : GeometryPart, IPosition, IEquatable<Vertex>
	{
		#region Properties

		private readonly DomainProperty<LengthInMeter> _x;

		/// <summary>
		/// Gets or sets X coordinate.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.Rc)]
		public virtual LengthInMeter X
		{
			get => _x.Value;
			set => _x.Value = value;
		}

		private readonly DomainProperty<LengthInMeter> _y;

		/// <summary>
		/// Gets or sets Y coordinate.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.Rc)]
		public virtual LengthInMeter Y
		{
			get => _y.Value;
			set => _y.Value = value;
		}

		private readonly DomainProperty<LengthInMeter> _z;

		/// <summary>
		/// Gets or sets Z coordinate.
		/// </summary>
		[CalculationModuleUsage(CalculationModuleType.Rc)]
		public virtual LengthInMeter Z
		{
			get => _z.Value;
			set => _z.Value = value;
		}
		
		private readonly DomainProperty<IAssociationCollection<VertexNode>> _nodes = new DomainProperty
			<IAssociationCollection<VertexNode>>("Nodes", isCompositeRelation: false, defaultvalue: new AssociationCollection<VertexNode>());

		/// <summary>
		/// Geometry nodes.
		/// </summary>
		[Persistence(false)]
		public virtual IAssociationCollection<VertexNode> Nodes
		{
			get => _nodes.Value;
			set => _nodes.Value = value;
		}

		/// <summary>
		/// Returns string that represents geometry vertex in format "[Id=[], X=[], Y=[], Z=[]]". 
		/// </summary>
		/// <returns> The string that represents geometry vertex. </returns>
		public override string ToString()
		{
			return $"[Id={ID}, X={X}, Y={Y}, Z={Z}]";
		}

		/// <summary>
		/// Radius for positional equality, in metres: vertices closer than 0.001 compare equal.
		/// </summary>
		private readonly LengthInMeter _equalsTolerance = 0.001;

		#endregion

		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public Vertex()
		{
			// Coordinates keep the DomainProperty default and Geometry is null, so coordinate
			// changes here flag no faces.
			_x = new DomainProperty<LengthInMeter>("X", isCompositeRelation: false);
			_y = new DomainProperty<LengthInMeter>("Y", isCompositeRelation: false);
			_z = new DomainProperty<LengthInMeter>("Z", isCompositeRelation: false);
		}

		/// <summary>
		/// Custom constructor.
		/// </summary>
		public Vertex(Geometry geometry, LengthInMeter x, LengthInMeter y, LengthInMeter z)
			: base(geometry)
		{
			_x = new DomainProperty<LengthInMeter>("X", isCompositeRelation: false, defaultvalue: x);
			_y = new DomainProperty<LengthInMeter>("Y", isCompositeRelation: false, defaultvalue: y);
			_z = new DomainProperty<LengthInMeter>("Z", isCompositeRelation: false, defaultvalue: z);
		}

		#endregion

		#region Event handling

		/// <inheritdoc />
		protected override void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (e == null) throw new ArgumentNullException(nameof(e));

			base.OnPropertyChanged(e);

			switch (e.PropertyName)
			{
				case "X":
				case "Y":
				case "Z":
					SetRecalculateOrientationSlopeForRelatedFaces();
					break;
			}
		}

		#endregion

		private void SetRecalculateOrientationSlopeForRelatedFaces()
		{
			if (Geometry == null) return;

			var changedFaces = new Collection<FaceGeometryEngine>();
			// Faces are collected first and flagged only after the whole scan; each face is added
			// at most once because the inner loop breaks on its first matching node.
			foreach (Cell cell in Geometry.Cells)
			{
				if (cell.Faces == null) continue;
				foreach (MainFace face in cell.Faces)
				{
					if (face.Cell == null) continue;
					foreach (VertexNode vertexNode in face.FaceGeometryEngine.Nodes)
					{
						// != here is the tolerance equality, so a node whose vertex lies within 1
						// mm of this one also marks its face.
						if (vertexNode.Vertex != this) continue;
						changedFaces.Add(face.FaceGeometryEngine);
						break;
					}
				}
			}

			foreach (FaceGeometryEngine faceGeometry in changedFaces)
				faceGeometry.RecalculateOrientationSlope = true;
		}

		public virtual void AddNode(VertexNode vertexNode)
		{
			Nodes.Add(vertexNode);
		}

		public virtual void RemoveNode(VertexNode vertexNode)
		{
			Nodes.Remove(vertexNode);
			// The non-generic IList.Remove takes ThisOrProxy as an object; this runs only when no
			// node is left.
			if (Nodes.Count == 0 && Geometry != null)
				((IList)Geometry.Vertices).Remove(ThisOrProxy);
		}

		/// <summary>
		/// Gets coordinate in selected direction.
		/// </summary>
		public virtual LengthInMeter GetCoordinate(Direction direction)
		{
			switch (direction)
			{
				case Direction.X: return X;
				case Direction.Y: return Y;
				case Direction.Z: return Z;
			}
			throw new ArgumentOutOfRangeException(nameof(direction));
		}

		/// <summary>
		/// Merges vertex object with this vertex object.
		/// </summary>
		public virtual void MergeVertex(Vertex vertex)
		{
			if (vertex == null) throw new ArgumentNullException(nameof(vertex));
			// Vertices sharing one Nodes collection, such as the same instance, need no merge.
			if (vertex.Nodes != Nodes)
			{
				while (vertex.Nodes.Count > 0)
				{
					var node = vertex.Nodes[0];
					// Clear detaches the node from the other vertex and shrinks vertex.Nodes,
					// which is what ends the loop; on its last node the other vertex also leaves
					// Geometry.Vertices.
					vertex.Nodes[0].Clear();
					// The node's Vertex is now null, so the setter skips removal and adds the node
					// to this vertex's Nodes.
					node.Vertex = (Vertex)ThisOrProxy;
					if (!Nodes.Contains(node))
						Nodes.Add(node);
				}
			}
		}

		/// <inheritdoc />
		public virtual bool Equals(Vertex other)
		{
			if (ReferenceEquals(null, other)) return false;
			if (ReferenceEquals(this, other)) return true;
			if (base.Equals(other)) return true;
			// Squared distances avoid a square root. Example: offsets of 0.0006 in X and Y give
			// 3.6e-7 + 3.6e-7 = 7.2e-7, below 1e-6, so vertices about 0.00085 m apart are equal.
			return Square(other.X - X) + Square(other.Y - Y) + Square(other.Z - Z) < Square(_equalsTolerance);
		}

		private static LengthInMeter Square(LengthInMeter x)
		{
			return (double)x * (double)x;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			return Equals(obj as Vertex);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Mixes the base hash with the exact coordinate hashes using the 397 multiplier;
				// unchecked lets the products wrap rather than throw.
				var hashCode = base.GetHashCode();
				hashCode = (hashCode * 397) ^ X.GetHashCode();
				hashCode = (hashCode * 397) ^ Y.GetHashCode();
				hashCode = (hashCode * 397) ^ Z.GetHashCode();
				return hashCode;
			}
		}

		public static bool operator ==(Vertex left, Vertex right)
		{
			// Equals resolves to object.Equals(object, object), which handles nulls and then calls
			// the tolerance-based override.
			return Equals(left, right);
		}

		public static bool operator !=(Vertex left, Vertex right)
		{
			return !Equals(left, right);
		}
	}
}
