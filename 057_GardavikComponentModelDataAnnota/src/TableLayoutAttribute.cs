/*
 * Defines the width units used by the layout attributes, and a class-level table layout attribute.
 * TableLayoutAttribute adds table flags, a row style name and four widths to LayoutAttribute. Each
 * width is stored as a number plus a unit and exposed as a new TypographyWidth on each read.
 * TypographyWidth.TryGetValueInPoint then turns it into points.
 */
using System;

namespace Gardavik.ComponentModel.DataAnnotations
{
    public enum TypographyWidthUnit
    {
        /// <summary>
        /// Auto is the zero value, so a width unit that is never set means no fixed width, and the
        /// matching width number is ignored.
        /// </summary>
        Auto,
        /// <summary>
        /// Relative values are fractions of the available width: 0.25 with 400 points available
        /// gives 100 points.
        /// </summary>
        Relative,
        AbsoluteInPoint,
        /// <summary>
        /// A twip is a twentieth of a point.
        /// </summary>
        AbsoluteInTwip,
        AbsoluteInCm,
        AbsoluteInInch,
        /// <summary>
        /// Only the six names above have their own values, and every name from here on is an alias.
        /// Most map to AbsoluteInCm, so a width given as Millimeter or Percent is still converted
        /// as centimetres: 10 Millimeter gives (10 / 2.54) * 72, about 283.5 points.
        /// </summary>
        Point = AbsoluteInPoint,
        Centimeter = AbsoluteInCm, Cm = AbsoluteInCm, Millimeter = AbsoluteInCm, MM = AbsoluteInCm, Am = AbsoluteInCm, Character = AbsoluteInCm,
        Em = AbsoluteInCm, EM = AbsoluteInCm, em = AbsoluteInCm, Em05 = AbsoluteInCm, Rem = AbsoluteInCm, rem = AbsoluteInCm, Px = AbsoluteInCm,
        Grid = AbsoluteInCm, Number = AbsoluteInCm, Percent = AbsoluteInCm, Percentage = AbsoluteInCm, Star = AbsoluteInCm, ViewWidth = AbsoluteInCm,
        Centimeters = AbsoluteInCm, Centimetre = AbsoluteInCm, cm = AbsoluteInCm, Inch = AbsoluteInInch, ChWidth = AbsoluteInCm, CharacterWidth = AbsoluteInCm, EmSize = AbsoluteInCm, EmWidth = AbsoluteInCm, FixedAmount = AbsoluteInPoint
    }


    [AttributeUsage( AttributeTargets.Class )]
    public sealed class TableLayoutAttribute : LayoutAttribute
    {
        public bool AllowEdit { get; set; }

        public bool Suppress3DVisualization { get; set; }

        public bool SuppressContainerColumns { get; set; }

        public bool SuppressColumnHeaders { get; set; }

        public bool UseShortColumnHeaders { get; set; }

        public bool SuppressReferences { get; set; }

        public bool ShowAsValueList { get; set; }

        public string RowStyle { get; set; }

        public double ContainerTagNumberColumnWidth { get; set; }

        /// <summary>
        /// Defaults to Auto, so setting ContainerTagNumberColumnWidth alone yields no converted
        /// width; the other unit properties below behave the same way.
        /// </summary>
        public TypographyWidthUnit ContainerTagNumberColumnWidthUnit { get; set; }

        public TypographyWidth ContainerTagNumberColumnTypographyWidth
        {
            get
            {
                return new TypographyWidth( ContainerTagNumberColumnWidth, ContainerTagNumberColumnWidthUnit );
            }
        }

        public double ContainerNameColumnWidth { get; set; }

        public TypographyWidthUnit ContainerNameColumnWidthUnit { get; set; }

        public TypographyWidth ContainerNameColumnTypographyWidth
        {
            get
            {
                return new TypographyWidth( ContainerNameColumnWidth, ContainerNameColumnWidthUnit );
            }
        }

        /// <summary>
        /// Converted as 0.8 with Relative and 500 points available gives 400 points.
        /// </summary>
        public double TableWidth { get; set; }

        public TypographyWidthUnit TableWidthUnit { get; set; }

        public TypographyWidth TableTypographyWidth
        {
            get
            {
                return new TypographyWidth( TableWidth, TableWidthUnit );
            }
        }

        public double TableHeaderWidth { get; set; }

        public TypographyWidthUnit TableHeaderWidthUnit { get; set; }

        public TypographyWidth TableHeaderTypographyWidth
        {
            get
            {
                return new TypographyWidth( TableHeaderWidth, TableHeaderWidthUnit );
            }
        }
    }
}
