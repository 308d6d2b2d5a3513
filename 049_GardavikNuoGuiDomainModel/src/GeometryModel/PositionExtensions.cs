/*
 * Turns a position's local X and Y into east and north coordinates using the sine and cosine of
 * its geometry's north orientation, passes Z through as vertical, and offers the same values under
 * older names.
 */
using System;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.GeometryModel
{
	public static class PositionExtensions
	{
		#region Static Methods

		public static double EastCoordinate(this IPosition position)
		{
			if (position == null)
			{
				throw new ArgumentNullException("position");
			}
			// With cos = 0 and sin = 1, X = 2 and Y = 3 give east = 0·2 − 1·3 = −3 and north = 1·2
			// + 0·3 = 2.
			return position.Geometry.CosNorthOrientation * position.X - position.Geometry.SinNorthOrientation * position.Y;
		}

		public static double NorthCoordinate(this IPosition position)
		{
			if (position == null)
			{
				throw new ArgumentNullException("position");
			}
			return position.Geometry.SinNorthOrientation * position.X + position.Geometry.CosNorthOrientation * position.Y;
		}

		public static double VerticalCoordinate(this IPosition position)
		{
			if (position == null)
			{
				throw new ArgumentNullException("position");
			}
			return position.Z;
		}

		public static LengthInMeter GetCoordinate(this IPosition position, AbsoluteDirection direction)
		{
			switch (direction)
			{
				case AbsoluteDirection.East:
					return EastCoordinate(position);
				case AbsoluteDirection.North:
					return NorthCoordinate(position);
				case AbsoluteDirection.Vertical:
					return VerticalCoordinate(position);
				default:
					// A null position throws from the helper that is called, not here; an
					// undefined enum value throws here.
					throw new ArgumentOutOfRangeException("direction");
			}
		}

		//Backwards compatibility.
		public static double Zbs(this IPosition position)
		{
			// North is negated, so a north coordinate of 2 gives Zbs −2.
			return -NorthCoordinate(position);
		}

		//Backwards compatibility.
		public static double Xbs(this IPosition position)
		{
			return EastCoordinate(position);
		}

		//Backwards compatibility.
		public static double Ybs(this IPosition position)
		{
			return VerticalCoordinate(position);
		}

		#endregion Static Methods
	}
}
