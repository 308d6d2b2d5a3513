/*
 * A face geometry engine that keeps dimension type, length, width, orientation, slope, area,
 * perimeter and vertical position as separate stored values. Each property reads and writes the
 * Value of its own DomainProperty field, so nothing is computed from the others. Height above
 * ground comes from the stored vertical position alone. The nested PropertyNames class extends the
 * base name constants with the names of the properties added here.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
	public class FaceGeometryEngineSimple : FaceGeometryEngine
	{
		#region Constructor

		public FaceGeometryEngineSimple()
		{
		}

		public FaceGeometryEngineSimple(Face face) : base(face)
		{
		}

		#endregion Constructor

		#region Instance Properties

		public virtual DimensionType DimensionType	
		{
			get { return _DimensionType.Value; }
			set { _DimensionType.Value = value; }
		}
		public virtual LengthInMeter Length
		{
			get { return _Length.Value; }
			set { _Length.Value = value; }
		}
		public virtual LengthInMeter Width
		{
			get { return _Width.Value; }
			set { _Width.Value = value; }
		}
		public override OrientationAngle Orientation
		{
			get { return _Orientation.Value; }
			set { _Orientation.Value = value; }
		}
		public override SlopeAngle Slope
		{
			get { return _Slope.Value; }
			set { _Slope.Value = value; }
		}
		public override Area Area
		{
			get { return _Area.Value; }
			set { _Area.Value = value; }
		}
		public override LengthInMeter Perimeter
		{
			get { return _Perimeter.Value; }
			set { _Perimeter.Value = value; }
		}
		public virtual LengthInMeter VerticalPosition
		{
			get { return _VerticalPosition.Value; }
			set { _VerticalPosition.Value = value; }
		}

		#endregion

		#region Instance Fields

		protected readonly DomainProperty<DimensionType> _DimensionType = new DomainProperty<DimensionType>(PropertyNames.DimensionType, false);
		protected readonly DomainProperty<LengthInMeter> _Length = new DomainProperty<LengthInMeter>(PropertyNames.Length, false);
		protected readonly DomainProperty<LengthInMeter> _Width = new DomainProperty<LengthInMeter>(PropertyNames.Width, false);
		/// <summary>
		/// Orientation, slope, area and perimeter are named with string literals, while the other
		/// fields use the PropertyNames constants.
		/// </summary>
		protected readonly DomainProperty<OrientationAngle> _Orientation = new DomainProperty<OrientationAngle>("Orientation", false);
		protected readonly DomainProperty<SlopeAngle> _Slope = new DomainProperty<SlopeAngle>("Slope", false);
		protected readonly DomainProperty<Area> _Area = new DomainProperty<Area>("Area", false);
		protected readonly DomainProperty<LengthInMeter> _Perimeter = new DomainProperty<LengthInMeter>("Perimeter", false);
		protected readonly DomainProperty<LengthInMeter> _VerticalPosition = new DomainProperty<LengthInMeter>(PropertyNames.VerticalPosition, false);

		#endregion

		#region Instance Methods

		/// <summary>
		/// Clearing leaves every stored property as it is.
		/// </summary>
		public override void Clear()
		{
		}

		/// <summary>
		/// The result is the vertical position minus the given ground level height, with both
		/// converted to double.
		/// </summary>
		public override LengthInMeter GetHeightAboveGroundLevel(LengthInMeter groundLevelHeight, PositionIndication positionIndication)
		{
			double groundLevel = (double)groundLevelHeight;
			// For example, a vertical position of 5.0 and a ground level of 1.5 give 3.5, and a
			// ground level above the face gives a negative height.
			return (LengthInMeter) ((double)VerticalPosition - groundLevel);
		}

		#endregion

		#region Nested Type: PropertyNames

		/// <summary>
		/// The new modifier hides the base PropertyNames class, and the base constants stay
		/// reachable through inheritance.
		/// </summary>
		public new class PropertyNames : FaceGeometryEngine.PropertyNames
		{
			public const string DimensionType = "DimensionType";
			public const string Length = "Length";
			public const string Width = "Width";
			public const string VerticalPosition = "VerticalPosition";
		}

		#endregion
	}
}
