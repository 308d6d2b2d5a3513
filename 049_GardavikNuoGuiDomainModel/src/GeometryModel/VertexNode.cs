using System;
using System.Collections.Generic;
using System.Globalization;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
	/// <summary>
	/// Geometry vertex node.
	/// </summary>
	[Serializable]
	public class VertexNode : GeometryPart
	{
		#region Properties

		/// <summary> Vertex. </summary>
		private readonly DomainProperty<Vertex> _vertex;

		/// <summary> Gets or sets the vertex. </summary>
		/// <value> The vertex. </value>
		virtual public Vertex Vertex
		{
			get => _vertex.Value;
			set
			{
				// When the vertex changes, the node leaves the old vertex's Nodes and joins the
				// new one's, so both sides stay consistent.
				if (Vertex != value)
				{
					// The proxy is used so that node lists hold the same object that callers see.
					var self = (VertexNode)ThisOrProxy;
					Vertex?.RemoveNode(self);
					_vertex.Value = value;
					Vertex?.AddNode(self);
				}
			}
		}

		/// <summary> Sequence number of this vertex node. </summary>
		private readonly DomainProperty<int> _orderNumber;

		/// <summary> Gets or sets the order number. </summary>
		/// <value> The order number. </value>
		public virtual int OrderNumber
		{
			get => _orderNumber.Value;
			set => _orderNumber.Value = value;
		}

		#endregion
		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public VertexNode() : base()
		{
			_orderNumber = new DomainProperty<int>("OrderNumber", isCompositeRelation: false, defaultvalue: 0);
			_vertex = new DomainProperty<Vertex>("Vertex", isCompositeRelation: false);
		}

		/// <summary>
		/// Custom constructor.
		/// </summary>
		public VertexNode(Vertex vertex, int orderNumber) : base(vertex?.Geometry)
		{
			if (vertex == null) throw new ArgumentNullException(nameof(vertex));

			// A vertex that is near an existing vertex in the geometry is swapped for that stored
			// one, so nearby points end up shared.
			_orderNumber = new DomainProperty<int>("OrderNumber", isCompositeRelation: false, defaultvalue: orderNumber);
			if (vertex.Geometry != null)
			{
				var v = vertex.Geometry.FindVertexByXYZ(vertex);
				if (v != null)
				{
					_vertex = new DomainProperty<Vertex>("Vertex", isCompositeRelation: false, defaultvalue: v);
				}
				else
				{
					_vertex = new DomainProperty<Vertex>("Vertex", isCompositeRelation: false, defaultvalue: vertex);
					// A new position is added to the geometry's vertex list so later nodes can
					// find it and reuse it.
					vertex.Geometry.Vertices.Add(vertex);
				}
			}
			else
			{
				_vertex = new DomainProperty<Vertex>("Vertex", isCompositeRelation: false, defaultvalue: vertex);
			}
			// Registers this node with the chosen vertex, which may be the stored match rather
			// than the argument.
			_vertex.Value.AddNode(this);
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Returns string that represents geometry vertex node in format "[Id=[], OrderNumber=[], Vertex=[]]". 
		/// </summary>
		/// <returns> The string that represents geometry vertex node. </returns>
		public override string ToString()
		{
			return string.Format(CultureInfo.CurrentCulture, "[Id={0}, OrderNumber={1}, Vertex={2}]", ID, OrderNumber, Vertex);
		}

		/// <summary>
		/// Clears object.
		/// </summary>
		public virtual void Clear()
		{
			// Detaching may remove the vertex from the geometry if this was its last node; setting
			// null afterwards finds no vertex left to detach from.
			Vertex?.RemoveNode((VertexNode)ThisOrProxy);
			Vertex = null;
		}

		/// <summary>
		/// Handler for the DomainObject.DoDomainCopySecondPass event.
		///	Replaces/resolves referenced objects in the cloned domain object.
		/// </summary>
		public override void DoDomainCopySecondPass(List<DomainObject> replaceList,
		                                            IDomainObjectContainer destination)
		{
			if (replaceList == null) throw new ArgumentNullException(nameof(replaceList));
			if (destination == null) throw new ArgumentNullException(nameof(destination));

			base.DoDomainCopySecondPass(replaceList, destination);

			// A vertex that was itself copied and has no CloneFrom is swapped for its clone in the
			// destination container, so the copied node points at the copied vertex.
			if (replaceList.Contains(Vertex) && Vertex.CloneFrom == null)
			{
				var c = destination.GetContainerByType(typeof(Vertex));
				// ForceSetValue is set before the assignment so the property accepts the clone.
				_vertex.ForceSetValue = true;
				// The clone may compare equal to the original, so the swap bypasses the setter's check.
				var clone = c.FindClone(Vertex) as Vertex;
				var self = (VertexNode)ThisOrProxy;
				Vertex?.RemoveNode(self);
				_vertex.Value = clone;
				clone?.AddNode(self);
				_vertex.ForceSetValue = true;
			}
		}

		#endregion
	}
}
