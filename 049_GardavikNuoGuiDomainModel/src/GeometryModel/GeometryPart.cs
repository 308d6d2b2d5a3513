/*
 * Base for geometry elements: each instance gets its own Guid identifier and a reference to the
 * owning Geometry, both held as non-composite domain properties created in the protected
 * constructor. Subclasses pass their Geometry through base(geometry), and the parameterless
 * constructor chains with null, leaving the part detached from any Geometry.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
	/// <summary>
	/// Geometry part.
	/// </summary>
	[Serializable]
	public abstract class GeometryPart : DomainObject, IUniqueObject
	{
		#region Properties
		/// <summary>
		/// Guid of object definition.
		/// </summary>
		private readonly DomainProperty<Guid> _objectId;
		
		/// <summary>
		/// Object id.
		/// </summary>
		public virtual Guid ObjectId
		{
			get => _objectId.Value;
			set => _objectId.Value = value;
		}
		
		/// <summary>
		/// Geometry.
		/// </summary>
		private readonly DomainProperty<Geometry> _geometry;

		/// <summary>
		/// Geometry.
		/// </summary>
		public virtual Geometry Geometry
		{
			get => _geometry.Value;
			set => _geometry.Value = value;
		}

		#endregion
		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		protected GeometryPart() : this(null)
		{
		}

		/// <summary>
		/// Custom constructor.
		/// </summary>
		protected GeometryPart(Geometry geometry)
		{
			// Guid.NewGuid runs on every construction, so each part starts with a distinct
			// ObjectId, even one made by the parameterless constructor, until it is overwritten.
			_objectId = new DomainProperty<Guid>("ObjectId", isCompositeRelation: false, defaultvalue: Guid.NewGuid());
			_geometry = new DomainProperty<Geometry>("Geometry", isCompositeRelation: false, defaultvalue: geometry);
		}

		#endregion
		#region Public methods
		public override DomainObject DoDomainCopy(IDomainObjectContainer container, bool deepCopy)
		{
			// Copying any geometry part through DoDomainCopy throws, whether deep or shallow.
			throw new NotSupportedException(Properties.Resources.Exception_CloningNotSupported);
		}
		#endregion
	}
}
