/*
 * Immutable width value that pairs a number with a TypographyWidthUnit, with conversion to points
 * and value equality. TryGetValueInPoint maps each base unit to points and uses the total
 * available width only for Relative. Auto gives false and zero. Equality compares number and unit
 * exactly, so one inch and 72 points are not equal even though both convert to 72 points.
 */
using System;
using System.Globalization;

using Gardavik.ComponentModel.DataAnnotations.Properties;

namespace Gardavik.ComponentModel.DataAnnotations
{
    public struct TypographyWidth : IEquatable<TypographyWidth>
    {
        public TypographyWidth( double width, TypographyWidthUnit unit )
        {
            Value = width;
            Unit = unit;
        }

        public double Value { get; }

        public TypographyWidthUnit Unit { get; }

        /// <summary>
        /// Any unit value outside the six base members, such as an integer cast to the enum,
        /// reaches the default branch and throws.
        /// </summary>
        public bool TryGetValueInPoint( double totalWidth, out double value )
        {
            switch ( Unit )
            {
                case TypographyWidthUnit.Auto:
                    value = 0;
                    return false;

                case TypographyWidthUnit.Relative:
                    value = Value * totalWidth;
                    return true;

                case TypographyWidthUnit.AbsoluteInPoint:
                    value = Value;
                    return true;

                case TypographyWidthUnit.AbsoluteInTwip:
                    // Twentieth of a point: 1440 twips gives 72 points.
                    value = Value * 0.05;
                    return true;

                case TypographyWidthUnit.AbsoluteInCm:
                    // 2.54 cm per inch and 72 points per inch: 5 cm gives (5 / 2.54) * 72, about
                    // 141.7 points.
                    value = ( Value / 2.54 ) * 72;
                    return true;

                case TypographyWidthUnit.AbsoluteInInch:
                    value = Value * 72;
                    return true;

                default:
                    throw new InvalidOperationException( string.Format( CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled, Unit ) );
            }
        }

        public bool Equals( TypographyWidth other )
        {
            // Uses double.Equals, so a NaN value equals another NaN here, unlike the == operator
            // on doubles.
            return Value.Equals( other.Value ) && Unit == other.Unit;
        }

        public override bool Equals( object obj )
        {
            if ( !( obj is TypographyWidth ) )
            {
                return false;
            }

            var typographyWidth = (TypographyWidth)obj;

            return Equals( typographyWidth );
        }

        /// <summary>
        /// Combines the number's hash with the unit so that equal widths hash alike; 397 spreads
        /// the bits before the XOR.
        /// </summary>
        public override int GetHashCode() => ( Value.GetHashCode() * 397 ) ^ (int)Unit;

        public static bool operator ==( TypographyWidth left, TypographyWidth right ) => left.Equals( right );

        public static bool operator !=( TypographyWidth left, TypographyWidth right ) => !left.Equals( right );
    }
}
