/*
 * Holds a colour as hue, saturation and lightness, each checked by its setter to lie in 0–1
 * inclusive; hue is a fraction of the full circle rather than degrees. Equality compares the three
 * components within a small tolerance, and the hash code is computed once and cached. Clone gives
 * an independent copy for code that changes a colour derived from another.
 */
using System;
using System.Globalization;
using Gardavik.Elements.Views.Properties;

namespace Gardavik.Elements.Views
{
    public class HslColor : ICloneable
    {
        /// <summary>
        /// These tolerances are also used by HslColorExtensions.ToRgb to detect zero lightness and
        /// zero saturation.
        /// </summary>
        internal const double HueEpsilon = 0.000001;

        internal const double SaturationEpsilon = 0.000001;

        internal const double LightnessEpsilon = 0.000001;

        private double _hue;

        private double _saturation;

        private double _lightness;

        /// <summary>
        /// Null until GetHashCode first runs; later changes to Hue, Saturation or Lightness do not
        /// update it.
        /// </summary>
        private int? _hashCode;

        /// <summary>
        /// All components stay 0, which ToRgb turns into black.
        /// </summary>
        public HslColor()
        {
        }

        /// <summary>
        /// Assigns through the setters, so any argument outside 0–1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public HslColor(double hue, double saturation, double lightness)
        {
            Hue = hue;
            Saturation = saturation;
            Lightness = lightness;
        }

        public double Hue
        {
            get { return _hue; }

            set
            {
                // Bounds are inclusive: 0 and 1 are accepted, 1.0000001 is not. The message fills
                // a resource format with the bounds 0 and 1.
                if (value < 0 || value > 1)
                {
                    string exceptionMessage = string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.ArgumentOutOfRangeExceptionFormat,
                        0,
                        1);
                    throw new ArgumentOutOfRangeException("value", value, exceptionMessage);
                }

                _hue = value;
            }
        }

        public double Saturation
        {
            get { return _saturation; }

            set
            {
                if (value < 0 || value > 1)
                {
                    string exceptionMessage = string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.ArgumentOutOfRangeExceptionFormat,
                        0,
                        1);
                    throw new ArgumentOutOfRangeException("value", value, exceptionMessage);
                }

                _saturation = value;
            }
        }

        public double Lightness
        {
            get { return _lightness; }

            set
            {
                if (value < 0 || value > 1)
                {
                    string exception = string.Format(
                        CultureInfo.CurrentCulture,
                        Resources.ArgumentOutOfRangeExceptionFormat,
                        0,
                        1);
                    throw new ArgumentOutOfRangeException("value", value, exception);
                }

                _lightness = value;
            }
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "Color [H={0}, S={1}, L={2}]", Hue, Saturation, Lightness);
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        public HslColor Clone()
        {
            // MemberwiseClone copies every field, including the cached hash code.
            return (HslColor)MemberwiseClone();
        }
        #endregion

        /// <summary>
        /// Components match when they differ by less than 0.000001, so 0.5 and 0.5000005 compare
        /// equal.
        /// </summary>
        protected bool Equals(HslColor other)
        {
            return other != null
                && Math.Abs(_hue - other._hue) < HueEpsilon
                && Math.Abs(_saturation - other._saturation) < SaturationEpsilon
                && Math.Abs(_lightness - other._lightness) < LightnessEpsilon;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact type must match, so an instance of a derived type never equals a base
            // instance.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((HslColor)obj);
        }

        public override int GetHashCode()
        {
            if (!_hashCode.HasValue)
            {
                // Combines the hashes of the three exact doubles by multiplying by 397 and
                // applying xor.
                int hashCode = _hue.GetHashCode();
                hashCode = (hashCode * 397) ^ _saturation.GetHashCode();
                hashCode = (hashCode * 397) ^ _lightness.GetHashCode();

                _hashCode = hashCode;
            }

            return _hashCode.Value;
        }

        /// <summary>
        /// The static object.Equals returns true for two nulls and false when only one is null;
        /// otherwise it calls the overridden Equals.
        /// </summary>
        public static bool operator ==(HslColor left, HslColor right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(HslColor left, HslColor right)
        {
            return !Equals(left, right);
        }
    }
}
